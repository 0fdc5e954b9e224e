namespace GlobaleDefinitionen
{
    /// <summary>
    /// Eine Fehlermeldung, bei Bedarf mit ihrer Nummer.
    /// </summary>
    public class Fehler
    {
        public string Fehlermeldung { get; set; }

        public FehlerNummer? Fehlernummer { get; set; }
    }
}
