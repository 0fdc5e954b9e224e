namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;

    /// <summary>
    /// ObjektKopierer is set by property, not constructor, and must be assigned before
    /// ErstelleKopie receives a non-null original.
    /// </summary>
    public class BlgkFabrik : IBlgkFabrik
    {
        /// <summary>
        /// Erfragt den ObjektKopierer.
        /// <returns>IObjektKopierer</returns>
        /// </summary>
        public IObjektKopierer ObjektKopierer
        { get; set; }

        /// <summary>
        /// Die ErstelleKopie.
        /// <param name="original">Die original.</param>
        /// <returns>Blgk.</returns>
        /// </summary>
        public Blgk ErstelleKopie(Blgk original)
        {
            if (original == null)
            {
                return null;
            }

            return ObjektKopierer.KopiereObjekt<Blgk>(original);
        }
    }
}
