namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Preise eines Artikels: Einkauf, Verkauf und ob der Preis reduziert werden darf.
    /// </summary>
    public class PreisPosition
    {
        public PreisPosition()
        {
            this.Ek = new Arek();
            this.Vk = new Arvk();
        }

        public Arek Ek { get; set; }

        public Arvk Vk { get; set; }

        public bool KannDieserPreisReduziertWerden { get; set; }
    }
}
