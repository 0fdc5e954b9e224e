/*
 * Contract for copying a single Blgt from an original.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;

    public interface IBelegtexteFabrik
    {
        Blgt ErstelleKopie(Blgt original);

    }
}
