namespace GlobaleDefinitionen
{
    /// <summary>
    /// Prüft eine Abbildung, ohne ihren Typ zu kennen.
    /// </summary>
    public interface IPruefung
    {
        FehlerObjekt FuehrePruefungenDurch(IAbbildung element, string propertyName);
    }
}
