namespace GlobaleDefinitionen
{
    /// <summary>
    /// Eine Zeile der MwSt-Aufstellung eines Belegs: ein MwSt-Satz oder die Anzahlungen.
    /// </summary>
    public class MwStPosition
    {
        public decimal MwstSatz { get; set; }

        public decimal Netto { get; set; }

        public decimal Brutto { get; set; }

        public decimal MwstWert { get; set; }

        public bool IstZahlung { get; set; }
    }
}
