/*
 * Contract for copying a Beleg, with an optional Blga that defaults to null.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;

    public interface IBelegFabrikFuerBelegFortFuehrung
    {
        Beleg ErstelleKopie(ServerParameter parameter, Beleg beleg, Blga blga = null);
    }
}
