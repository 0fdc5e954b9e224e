/*
 * Lists the statuses an Ergebnis can carry: Ok, Fehler or Exception.
 */
namespace GlobaleDefinitionen
{
    public enum ErgebnisStatusEnum
    {
        Ok,
        Fehler,
        Exception
    }
}
