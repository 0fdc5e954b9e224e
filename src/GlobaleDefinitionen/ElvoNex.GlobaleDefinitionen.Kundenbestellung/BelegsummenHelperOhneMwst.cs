/*
 * Derives from the plus-VAT helper and overrides the totals so that no VAT is added, making every
 * total a net sum. Example: net 100.00, shipping 5.90 and extra costs 2.00 give 107.90 as the full
 * total. The skonto base and the "incl. VAT" sum are both 105.90, because extra costs enter only
 * the full total.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung
{
    using System.Linq;

    using global::GlobaleDefinitionen;

    public class BelegsummenHelperOhneMwst : BelegsummenHelperZzglMwst
    {
        protected override decimal _BerechneGesamtRechnungssummeMitZusatzkosten(Blgk belegKopf)
        {
            return belegKopf.blgk_summe_vk_ist_netto + belegKopf.VersandkostenNetto + belegKopf.blgk_zusatzkosten_netto;
        }

        protected override decimal _BerechneSummeFuerSkonto(Blgk belegKopf)
        {
            return belegKopf.blgk_summe_vk_ist_netto + belegKopf.VersandkostenNetto;
        }

        protected override decimal _BerechneSummeInklMwst(Beleg beleg)
        {
            return beleg.Kopf.blgk_summe_vk_ist_netto + beleg.Kopf.VersandkostenNetto;
        }

        protected override decimal _BerechneGesamtRechnungssummeOhneZusatzkosten(Beleg beleg)
        {
            return this.MwStPositionen.Where(x => !x.IstZahlung).Sum(x => x.Netto) +
                beleg.Kopf.VersandkostenNetto;
        }
    }
}
