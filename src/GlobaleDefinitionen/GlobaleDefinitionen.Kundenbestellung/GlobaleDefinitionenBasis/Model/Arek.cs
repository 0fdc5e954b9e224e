namespace GlobaleDefinitionen
{
    /// <summary>
    /// Einkaufspreis eines Artikels.
    /// </summary>
    public class Arek
    {
        public decimal? arek_netto { get; set; }

        public decimal? arek_brutto { get; set; }
    }
}
