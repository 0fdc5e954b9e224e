/*
 * Copies a document text through the assigned object copier, returning null for null input.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;

    public class BelegtexteFabrik : IBelegtexteFabrik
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
        /// <returns>Blgt.</returns>
        /// </summary>
        public Blgt ErstelleKopie(Blgt original)
        {
            if (original == null)
            {
                return null;
            }

            // ObjektKopierer must be assigned before this call, as nothing here sets it.
            return ObjektKopierer.KopiereObjekt<Blgt>(original);
        }
    }
}
