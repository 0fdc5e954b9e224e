/*
 * Computes Beleg sums for net prices with VAT added on top. A group's gross is its net sum times
 * one plus the positions' own blgp_mwst_proz, rounded to two places. A group's net is the plain
 * net sum in every tax mode. Discount percent and value compare Ist and Akt net totals of
 * non-deleted positions outside a set, so both ignore set positions.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::GlobaleDefinitionen;
    using global::GlobaleDefinitionen.Extensions;

    public class BelegsummenHelperZzglMwst : BelegsummenHelperBasis
    {
        protected override decimal _BerechneGruppierteBruttoSumme(SteuerBerechnungsartEnum steuerBerechnungsart, IGrouping<decimal, Blgp> positionen)
        {
            // Unterscheiden sich die MwSt Sätze der Positionen => Fehler
            if (positionen.Select(p => p.blgp_mwst_proz).Distinct().Count() > 1)
            {
                throw new Exception("Belegsummen zzgl. MwSt. - MwSt-Satz nicht eindeutig.");
            }

            // The rate is read from the first position, which holds for all of them because the
            // check above left only one rate. Both the check and this read include deleted
            // positions.
            var mwstProz = positionen.First().blgp_mwst_proz;

            //KEY (GroupBy) = Mwst Wert
            var netto = positionen.Where(x => x.Status != ElementStatus.Geloescht).Sum(p => p.blgp_menge * p.blgp_vk_ist_netto);
            // Rounding happens once on the group's net sum: net 84.03 at 19 gives 99.9957, stored
            // as 100.00.
            return this._BerechneBrutto(netto, mwstProz);
        }

        protected override decimal _BerechneGruppierteNettoSumme(SteuerBerechnungsartEnum steuerBerechnungsart, IGrouping<decimal, Blgp> position)
        {
            return position.Where(x => x.Status != ElementStatus.Geloescht).Sum(p => p.blgp_menge * p.blgp_vk_ist_netto);
        }

        protected override decimal _BerechneGesamtRabattProzent(IEnumerable<Blgp> positionen)
        {
            var summeIstNetto = this._ErmittleIstSummeNetto(positionen);
            var summeAktNetto = this.ErmittleAktSummeNetto(positionen);
            var proz = _GesamtRabattProzent(summeAktNetto, summeIstNetto);
            // Rounds half to even to one decimal, so 3.45 becomes 3.4.
            return Math.Round(proz, 1);
        }

        protected override decimal _BerechneGesamtRabattWert(IEnumerable<Blgp> positionen)
        {
            var summeIstNetto = this._ErmittleIstSummeNetto(positionen);
            var summeAktNetto = this.ErmittleAktSummeNetto(positionen);
            return summeIstNetto - summeAktNetto;
        }

        protected override decimal _BerechneGruppierteAnzahlungBrutto(IEnumerable<Blze> zahlungen)
        {
            if (zahlungen.HatElemente() == false)
            {
                return 0;
            }

            // Sum skips null blze_betrag values. The guard above returns 0 when HatElemente
            // reports no entries.
            return zahlungen.Sum(x => x.blze_betrag).Value;
        }

        private decimal ErmittleAktSummeNetto(IEnumerable<Blgp> positionen)
        {
            return positionen.Where(x => x.blgp_setnr == Konstanten.NichtTeilVonSet && x.Status != ElementStatus.Geloescht).Select(s => s.VkAktGesNetto).Sum();
        }

        private decimal _ErmittleIstSummeNetto(IEnumerable<Blgp> positionen)
        {
            return positionen.Where(x => x.blgp_setnr == Konstanten.NichtTeilVonSet && x.Status != ElementStatus.Geloescht).Select(s => s.VkIstGesNetto).Sum();
        }

        private decimal _BerechneBrutto(decimal netto, decimal mwst)
        {
            return Math.Round(netto * (1 + (mwst / 100)), 2);
        }
    }
}
