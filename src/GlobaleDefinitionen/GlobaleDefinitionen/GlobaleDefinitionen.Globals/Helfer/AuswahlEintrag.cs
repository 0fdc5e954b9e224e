namespace GlobaleDefinitionen.Helfer
{
    using GlobaleDefinitionen.Interfaces;

    /// <summary>
    /// Ein Eintrag einer Auswahlliste mit Schlüssel und Anzeigetext.
    /// </summary>
    public class AuswahlEintrag<TSchluessel> : IAbbildungBasis
    {
        public TSchluessel Schluessel { get; set; }

        public string Anzeigetext { get; set; }
    }
}
