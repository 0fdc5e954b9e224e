/*
 * Notification channels with explicit values from 0 (Keine) to 5 (Mobil), so each member's number
 * does not depend on declaration order.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    public enum KundenBenachrichtigungEnum
    {
        Keine = 0,
        Email = 1,
        Sms = 2,
        Telefon = 3,
        Fax = 4,
        Mobil = 5
    }
}
