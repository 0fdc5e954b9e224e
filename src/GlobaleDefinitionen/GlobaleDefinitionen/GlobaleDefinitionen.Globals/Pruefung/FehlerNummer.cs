namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Nummern besonderer Fehler.
    /// </summary>
    public enum FehlerNummer
    {
        SchluesselNichtVorhanden
    }
}
