/*
 * Exposes read-only gross and net overdraft costs. Calculation runs either for one Beleg or for a
 * mother Beleg paired with its continued Beleg.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;

    public interface IMahnBelegBerechner
    {
        decimal UeberziehungsKostenBrutto { get; }

        decimal UeberziehungsKostenNetto { get; }

        void BerechneWerteFuerBelege(Beleg mutterBeleg, Beleg fortgefuehrterBeleg);

        void BerechneWerteFuerBeleg(Beleg beleg);
    }
}
