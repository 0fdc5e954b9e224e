/*
 * Computes Beleg sums for prices that already include VAT, working from gross unit prices and
 * deriving net where needed. Each sum skips positions whose Status is Geloescht. The group methods
 * receive positions grouped by a decimal key, which the netto branch divides by as the VAT rate.
 * The discount methods compare Ist and Akt gross totals.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::GlobaleDefinitionen;
    using global::GlobaleDefinitionen.Extensions;

    public class BelegsummenHelperInklMwst : BelegsummenHelperBasis
    {
        protected override decimal _BerechneGruppierteBruttoSumme(SteuerBerechnungsartEnum steuerBerechnungsart, IGrouping<decimal, Blgp> positionen)
        {
            return positionen.Where(x => x.Status != ElementStatus.Geloescht).Sum(p => p.blgp_menge * p.blgp_vk_ist_brutto);
        }

        protected override decimal _BerechneGruppierteNettoSumme(SteuerBerechnungsartEnum steuerBerechnungsart, IGrouping<decimal, Blgp> position)
        {
            if (steuerBerechnungsart != SteuerBerechnungsartEnum.AufGrundlageDesGesamtbrutto)
            {
                return position.Where(x => x.Status != ElementStatus.Geloescht).Sum(p => p.blgp_menge * p.blgp_vk_ist_netto);
            }
            // In the Gesamtbrutto mode, net is backed out of the group's gross sum and rounded
            // once per group. Gross 119.00 at key 19 gives 119.00 / 1.19 = 100.00, and gross 10.00
            // gives 8.4033, rounded to 8.40.
            return Math.Round(this._BerechneGruppierteBruttoSumme(steuerBerechnungsart, position) / (1 + (position.Key / 100)),2); //Key = Mwst-Wert
        }

        protected override decimal _BerechneGesamtRabattProzent(IEnumerable<Blgp> positionen)
        {
            var summeIstBrutto = positionen.Where(x => x.Status != ElementStatus.Geloescht).Select(s => s.VkIstGesBrutto).Sum();
            // Set positions add their Ist gross to both sums. They add nothing to the difference
            // but do enlarge the base: non-set positions at 100 Ist and 90 Akt, plus a set of 100,
            // give 200 against 190.
            var summeAktBrutto = this._ErmittleAktSummeBrutto(positionen) + this._ErmittleAktSummeBruttoSet(positionen);
            var proz = _GesamtRabattProzent(summeAktBrutto, summeIstBrutto);
            // Math.Round on decimal rounds half to even, so 12.25 becomes 12.2.
            return Math.Round(proz, 1);
        }

        protected override decimal _BerechneGesamtRabattWert(IEnumerable<Blgp> positionen)
        {
            var summeIstBrutto = this._ErmittleIstSummeBrutto(positionen);
            var summeAktBrutto = this._ErmittleAktSummeBrutto(positionen);
            // Only positions outside a set count here, so set positions never add to the discount
            // value.
            return summeIstBrutto - summeAktBrutto;
        }

        protected override decimal _BerechneGruppierteAnzahlungBrutto(IEnumerable<Blze> zahlungen)
        {
            if (zahlungen.HatElemente() == false)
            {
                return 0;
            }

            return zahlungen.Sum(x => x.blze_betrag).Value;
        }

        private decimal _ErmittleAktSummeBrutto(IEnumerable<Blgp> positionen)
        {
            return positionen.Where(x => x.blgp_setnr == Konstanten.NichtTeilVonSet && x.Status != ElementStatus.Geloescht).Select(s => s.VkAktGesBrutto).Sum();
        }

        private decimal _ErmittleAktSummeBruttoSet(IEnumerable<Blgp> positionen)
        {
            return positionen.Where(x => x.blgp_setnr != Konstanten.NichtTeilVonSet && x.Status != ElementStatus.Geloescht).Select(s => s.VkIstGesBrutto).Sum();
        }

        private decimal _ErmittleIstSummeBrutto(IEnumerable<Blgp> positionen)
        {
            return positionen.Where(x => x.blgp_setnr == Konstanten.NichtTeilVonSet && x.Status != ElementStatus.Geloescht).Select(s => s.VkIstGesBrutto).Sum();
        }
    }
}
