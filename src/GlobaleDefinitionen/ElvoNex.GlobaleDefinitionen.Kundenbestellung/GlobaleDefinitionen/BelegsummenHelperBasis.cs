/*
 * Base for tax-mode-specific helpers that derive document sums. The report method first builds one
 * VAT line per position rate plus at most one down-payment line. It then fills the report
 * properties in a fixed order from those lines and from header fields. Subclasses supply the
 * grouped net and gross sums, the discount values and the down-payment gross. The public sum
 * methods work from header fields alone. The properties are set only by the report method and hold
 * the values of the last document it processed.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung
{
    using System.Collections.Generic;
    using System.Linq;

    using global::GlobaleDefinitionen;
    using global::GlobaleDefinitionen.Extensions;

    public abstract class BelegsummenHelperBasis : IBelegsummenHelper
    {
        /// <summary>
        /// Converter used to derive the down-payment line's net amount from its gross.
        /// </summary>
        protected readonly INettoBruttoBerechner _NettoBruttoBerechner;

        /// <summary>
        /// Erfragt den OffenenBetrag.
        /// <returns>decimal</returns>
        /// </summary>
        public decimal OffenerBetrag
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt GesamtRechnungssummeMitZusatzkosten.
        /// <returns>decimal</returns>
        /// </summary>
        public decimal GesamtRechnungssummeMitZusatzkosten
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt GesamtRechnungssummeOhneZusatzkosten.
        /// <returns>decimal</returns>
        /// </summary>
        public decimal GesamtRechnungssummeOhneZusatzkosten
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt SummeFuerSkonto.
        /// </summary>
        public decimal SummeFuerSkonto
        {
            get;
            private set;
        }

        /// <summary>
        /// Erfragt die VersandkostenNetto des Kopfes.
        /// </summary>
        public decimal VersandkostenNetto
        {
            get;
            private set;
        }

        /// <summary>
        /// Erfragt die SummeInklMwst.
        /// </summary>
        public decimal SummeInklMwst
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt die MwStGesamt.
        /// <returns>decimal Die MwStGesamt.</returns>
        /// </summary>
        public decimal MwstGesamt
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt die GesamtRabattProzent.
        /// <returns>decimal Die GesamtRabatt.</returns>
        /// </summary>
        public decimal GesamtRabattProzent
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt den GesamtRabattWert.
        /// <returns>decimal Der GesamtRabattWert.</returns>
        /// </summary>
        public decimal GesamtRabattWert
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt die MwstVersandkosten.
        /// <returns>decimal</returns>
        /// </summary>
        public decimal MwstVersandkosten
        {
            get; private set;
        }

        /// <summary>
        /// Erfragt die MwStPositionen.
        /// <returns>List MwStPosition</returns>
        /// </summary>
        public List<MwStPosition> MwStPositionen
        {
            get; private set;
        }

        /// <summary>
        /// Default constructor uses a NettoBruttoBerechner for the net calculation.
        /// </summary>
        protected BelegsummenHelperBasis() : this(new NettoBruttoBerechner())
        {
        }

        protected BelegsummenHelperBasis(INettoBruttoBerechner nettoBruttoBerechner)
        {
            _NettoBruttoBerechner = nettoBruttoBerechner;
        }

        /// <summary>
        /// IBelegsummenHelper.ErmittleBenoetigteDatenFuerDenReportdruck
        /// </summary>
        public void ErmittleBenoetigteDatenFuerDenReportdruck(Beleg beleg)
        {
            _ErmittleBenoetigteDatenFuerDenReportdruck(beleg);
        }

        private void _ErmittleBenoetigteDatenFuerDenReportdruck(Beleg beleg)
        {
            // Must run first, because MwstGesamt and the total without extra costs both read
            // MwStPositionen.
            _BerechneMwstPositionen(beleg);

            VersandkostenNetto = beleg.Kopf.VersandkostenNetto;
            // Shipping VAT is blgk_reva_revk minus net shipping, so blgk_reva_revk is used as
            // gross shipping; e.g. 11.90 gross with 10.00 net gives 1.90.
            MwstVersandkosten = beleg.Kopf.blgk_reva_revk - VersandkostenNetto;
            // Only article VAT lines count here (IstZahlung false), plus shipping VAT.
            MwstGesamt = (MwStPositionen.Where(x => !x.IstZahlung).Sum(x => x.MwstWert)) + MwstVersandkosten;
            SummeInklMwst = _BerechneSummeInklMwst(beleg);

            GesamtRabattProzent = _BerechneGesamtRabattProzent(beleg.Positionen);
            GesamtRabattWert = _BerechneGesamtRabattWert(beleg.Positionen);
            GesamtRechnungssummeMitZusatzkosten = BerechneGesamtRechnungssummeMitZusatzkosten(beleg.Kopf);
            OffenerBetrag = BerechneOffenenBetrag(beleg.Kopf);
            // Built from the gross of the article VAT lines rather than the header gross, plus
            // shipping.
            GesamtRechnungssummeOhneZusatzkosten = _BerechneGesamtRechnungssummeOhneZusatzkosten(beleg);
            SummeFuerSkonto = BerechneSummeFuerSkonto(beleg.Kopf);
        }

        protected virtual decimal _BerechneSummeInklMwst(Beleg beleg)
        {
            return (beleg.Kopf.blgk_summe_vk_ist_brutto + beleg.Kopf.blgk_reva_revk);
        }

        protected virtual decimal _BerechneGesamtRechnungssummeOhneZusatzkosten(Beleg beleg)
        {
            return ((MwStPositionen.Where(x => !x.IstZahlung).Sum(x => x.Brutto)) + beleg.Kopf.blgk_reva_revk);
        }   

        /// <summary>
        /// Subclasses receive one rate group and the header's calculation mode, and return that
        /// group's gross or net sum.
        /// </summary>
        protected abstract decimal _BerechneGruppierteBruttoSumme(SteuerBerechnungsartEnum steuerBerechnungsart, IGrouping<decimal, Blgp> positionen);

        protected abstract decimal _BerechneGruppierteNettoSumme(SteuerBerechnungsartEnum steuerBerechnungsart, IGrouping<decimal, Blgp> position);

        protected abstract decimal _BerechneGesamtRabattProzent(IEnumerable<Blgp> positionen);

        protected abstract decimal _BerechneGesamtRabattWert(IEnumerable<Blgp> positionen);

        /// <summary>
        /// Erstellt für jede vorhandene MwStSatzgruppe eine MwStPosition.
        /// </summary>
        /// <param name="beleg">Der zu untersuchende Beleg.</param>
        private void _BerechneMwstPositionen(Beleg beleg)
        {
            // A new list is created on each call; article lines come first, then at most one
            // payment line.
            MwStPositionen = new List<MwStPosition>();
            MwStPositionen.AddRange(_ErzeugeArtikelMwstPositionen(beleg));
            MwStPositionen.AddRange(_ErzeugeZahlungenMwstPositionen(beleg));
        }

        private IEnumerable<MwStPosition> _ErzeugeZahlungenMwstPositionen(Beleg beleg)
        {
            // Without payment entries no payment line is added.
            if (!beleg.Zahlungen.HatElemente())
            {
                return new List<MwStPosition>();
            }

            // The payment line uses the highest VAT rate among the positions, so positions must
            // not be empty here, since Max over an empty sequence throws. Its gross comes only
            // from entries flagged as down payment.
            var zahlungenPositionen = new MwStPosition
            {
                MwstSatz = beleg.Positionen.Max(x => x.blgp_mwst_proz),
                Brutto = _BerechneGruppierteAnzahlungBrutto(beleg.Zahlungen.Where(x => x.blze_ist_anzahlung)),
                IstZahlung = true
            };
            // Net is derived from gross with rounding, and the VAT value is gross minus that net.
            zahlungenPositionen.Netto = _NettoBruttoBerechner.BerechneNettoMitRundung(zahlungenPositionen.MwstSatz, zahlungenPositionen.Brutto);
            zahlungenPositionen.MwstWert = zahlungenPositionen.Brutto - zahlungenPositionen.Netto;

            return new List<MwStPosition>{zahlungenPositionen};
        }

        protected abstract decimal _BerechneGruppierteAnzahlungBrutto(IEnumerable<Blze> zahlungen);

        private IEnumerable<MwStPosition> _ErzeugeArtikelMwstPositionen(Beleg beleg)
        {
            var mwstPositionen = new List<MwStPosition>();

            // One VAT line per distinct blgp_mwst_proz; GroupBy yields the groups in the order
            // their rates first appear in the positions.
            foreach (IGrouping<decimal, Blgp> position in beleg.Positionen.GroupBy(p => p.blgp_mwst_proz))
            {
                var mwstPosition = new MwStPosition
                {
                    MwstSatz = position.Key,
                    Netto = _BerechneGruppierteNettoSumme((SteuerBerechnungsartEnum)beleg.Kopf.blgk_mwst_berechnungsart, position),
                    Brutto = _BerechneGruppierteBruttoSumme((SteuerBerechnungsartEnum)beleg.Kopf.blgk_mwst_berechnungsart, position)
                };
                mwstPosition.MwstWert = mwstPosition.Brutto - mwstPosition.Netto;
                mwstPositionen.Add(mwstPosition);
            }

            return mwstPositionen;
        }

        /// <summary>
        /// IBelegsummenHelper.BerechneBruttoSumme
        /// </summary>
        public decimal BerechneBruttoSumme(Beleg beleg)
        {
            // Uses the same rate grouping as the VAT lines and sums the group gross values; no
            // positions gives 0. BelegPositionensummenBerechner stores this result as the actual
            // gross sum.
            return beleg.Positionen.GroupBy(p => p.blgp_mwst_proz).Sum(position => _BerechneGruppierteBruttoSumme((SteuerBerechnungsartEnum)beleg.Kopf.blgk_mwst_berechnungsart, position));
        }

        /// <summary>
        /// IBelegsummenHelper.BerechneSummeFuerMahnung(belegKopf)
        /// </summary>
        /// <param name="kopf">Der Beleg für den die SummeFürMahnung berechnet werden soll.</param>
        /// <returns>Die berechnete Belegsumme.</returns>
        public decimal BerechneSummeFuerMahnung(Blgk kopf)
        {
            // The dunning sum equals the total without extra costs from header fields, which
            // already has the paid amount deducted.
            return BerechneGesamtRechnungssummeOhneZusatzkosten(kopf);
        }

        /// <summary>
        /// IBelegsummenHelper.BerechneOffenenBetrag(belegKopf)
        /// </summary>
        /// <param name="belegKopf">Der trägt den Belegkopf.</param>
        /// <returns>Den berechneten offenen Betrag.</returns>
        public decimal BerechneOffenenBetrag(Blgk belegKopf)
        {
            // Goes through the virtual total, so subclass overrides apply; e.g. gross 100 +
            // shipping 5 + extra costs 3 − paid 50 = 58.
            return _BerechneGesamtRechnungssummeMitZusatzkosten(belegKopf) - belegKopf.blgk_summe_bezahlt;
        }

        public decimal BerechneGesamtRechnungssummeMitZusatzkosten(Blgk belegKopf)
        {
            return _BerechneGesamtRechnungssummeMitZusatzkosten(belegKopf);
        }

        protected virtual decimal _BerechneGesamtRechnungssummeMitZusatzkosten(Blgk belegKopf)
        {
            return (belegKopf.blgk_summe_vk_ist_brutto + belegKopf.blgk_reva_revk + belegKopf.blgk_zusatzkosten_brutto);
        }        

        /// <summary>
        /// Not virtual, works from header fields alone and deducts blgk_summe_bezahlt, unlike the
        /// protected report variant that sums VAT lines.
        /// </summary>
        public decimal BerechneGesamtRechnungssummeOhneZusatzkosten(Blgk belegKopf)
        {
            return (belegKopf.blgk_summe_vk_ist_brutto + belegKopf.blgk_reva_revk - belegKopf.blgk_summe_bezahlt);
        }

        /// <summary>
        /// Die BerechneSummeFuerSkonto.
        /// </summary>
        /// <param name="belegKopf">Der Belegkopf fuer den die SummeFuerSkonto berechnet werden soll.</param>
        /// <returns>Die berechnete SummeFürSkonto.</returns>
        public decimal BerechneSummeFuerSkonto(Blgk belegKopf)
        {
            return _BerechneSummeFuerSkonto(belegKopf);
        }

        protected virtual decimal _BerechneSummeFuerSkonto(Blgk belegKopf)
        {
            // Discount base: gross goods plus shipping, without extra costs and without deducting
            // payments.
            return (belegKopf.blgk_summe_vk_ist_brutto + belegKopf.blgk_reva_revk);
        }

        /// <summary>
        /// Returns a percentage; e.g. aktGes 200, istGes 150 gives 100 − 75 = 25. An aktGes of 0
        /// returns 0 and avoids dividing by zero.
        /// </summary>
        protected static decimal _GesamtRabattProzent(decimal aktGes, decimal istGes)
        {
            if (aktGes == 0)
                return 0;

            // Rabatt = 100 - ((istGes * 100) / aktGes)
            return 100 - ((istGes * 100) / aktGes);
        }        
    }
}
