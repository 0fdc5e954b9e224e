/*
 * Copies a Blzk through the assigned object copier; null input gives null, otherwise the copier
 * must be set.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;

    public class BlzkFabrik : IBlzkFabrik
    {
        public IObjektKopierer ObjektKopierer
        { get; set; }

        public Blzk ErstelleKopie(Blzk original)
        {
            if (original == null)
            {
                return null;
            }

            return ObjektKopierer.KopiereObjekt<Blzk>(original);
        }
    }
}
