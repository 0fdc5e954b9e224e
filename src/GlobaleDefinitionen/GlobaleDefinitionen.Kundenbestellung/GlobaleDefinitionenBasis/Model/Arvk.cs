namespace GlobaleDefinitionen
{
    /// <summary>
    /// Verkaufspreis eines Artikels.
    /// </summary>
    public class Arvk
    {
        public decimal? arvk_vk_soll { get; set; }

        public decimal arvk_vk_akt { get; set; }
    }
}
