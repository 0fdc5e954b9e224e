namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    /// <summary>
    /// Beinhaltet alle Beleganschriften Typen.
    /// </summary>
    public enum BeleganschriftenTyp
    {
        /// <summary>
        /// Absender Anschrift.
        /// </summary>
        Absender = 0,

        /// <summary>
        /// Rechnungsanschrift.
        /// </summary>
        Rechnungsanschrift = 1,

        /// <summary>
        /// Lieferanschrift.
        /// </summary>
        Lieferanschrift = 2,
    }
}
