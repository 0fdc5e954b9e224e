namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Parameter der Dispoplus-Buchung aus der Belegübersicht.
    /// </summary>
    public class BeleguebersichtDispoplusParameter
    {
    }
}
