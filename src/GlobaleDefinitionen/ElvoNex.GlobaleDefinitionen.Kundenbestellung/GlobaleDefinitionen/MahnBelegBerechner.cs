/*
 * Computes dunning charges for documents from a list of dunning-level records. For an original and
 * its new dunning document, it raises the original's level and date and carries them over. It then
 * looks up the record for the new level and derives the fee and overdue interest from the
 * original's unpaid amount. The rounded extra costs are written to both headers. Fee and interest
 * rate stay in fields, so when no record matches a level, values from an earlier call on the same
 * instance are reused, or zero on the first call.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using System.Collections.Generic;
    using System.Linq;

    using global::GlobaleDefinitionen;

    public class MahnBelegBerechner : IMahnBelegBerechner
    {
        /// <summary>
        /// Dunning-level records, searched by mast_stufe equal to the header's blgk_mahnstufe.
        /// </summary>
        private readonly IList<Mast> _MahnDaten;

        private decimal _Ueberziehungszinsen;

        private decimal _Mahngebuehren;

        private decimal _ZusatzkostenBrutto;

        private decimal _ZusatzkostenNetto;

        private decimal _UeberziehungsKostenBrutto;

        private decimal _UeberziehungsKostenNetto;

        /// <summary>
        /// Erfragt UeberziehungsKostenBrutto
        /// </summary>
        public decimal UeberziehungsKostenBrutto
        {
            get
            {
                return _UeberziehungsKostenBrutto;
            }
        }

        /// <summary>
        /// Erfragt UeberziehungsKostenNetto
        /// </summary>
        public decimal UeberziehungsKostenNetto
        {
            get
            {
                return _UeberziehungsKostenNetto;
            }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="MahnBelegBerechner"/> Klasse.
        /// </summary>
        public MahnBelegBerechner(IList<Mast> mahnDaten)
        {
            _MahnDaten = mahnDaten;
        }

        /// <summary>
        /// Die BerechneWerteFuerBelege.
        /// </summary>
        /// <param name="mutterBeleg">Der Originalbeleg der gemahnt werden soll.</param>
        /// <param name="fortgefuehrterBeleg">Der neu erzeugte Mahnbeleg.</param>
        public void BerechneWerteFuerBelege(Beleg mutterBeleg, Beleg fortgefuehrterBeleg)
        {
            // Order matters: the level is raised before the lookup, so the record for the new
            // level is used; e.g. a null level becomes 0, then 1, and the record with stufe 1
            // applies.
            _AktualisiereDenMutterbeleg(mutterBeleg, fortgefuehrterBeleg);
            _AktualisiereDenFortgefuehrtenBeleg(mutterBeleg, fortgefuehrterBeleg);

            _BerechneMahngebuehren(mutterBeleg);

            _AktualisiereZusatzkosten(mutterBeleg);
            // Both headers receive the same rounded extra costs.
            _AktualisiereZusatzkosten(fortgefuehrterBeleg);
        }

        /// <summary>
        /// Die BerechneWerteFuerBeleg.
        /// </summary>
        public void BerechneWerteFuerBeleg(Beleg beleg)
        {
            // Uses the document's current level as it is, without raising it.
            _BerechneMahngebuehren(beleg);
            _AktualisiereZusatzkosten(beleg);
        }

        private void _AktualisiereDenMutterbeleg(Beleg mutterBeleg, Beleg fortgefuehrterBeleg)
        {
            if (!mutterBeleg.Kopf.blgk_mahnstufe.HasValue)
            {
                mutterBeleg.Kopf.blgk_mahnstufe = 0;
            }

            mutterBeleg.Kopf.blgk_mahnstufe = mutterBeleg.Kopf.blgk_mahnstufe + 1;
            mutterBeleg.Kopf.blgk_mahndatum = fortgefuehrterBeleg.Kopf.blgk_belegdatum;
        }

        private void _AktualisiereDenFortgefuehrtenBeleg(Beleg mutterBeleg, Beleg fortgefuehrterBeleg)
        {
            // Clears the header key on both addresses of the new document.
            fortgefuehrterBeleg.Rechnungsanschrift.blan_key_blgk = 0;
            fortgefuehrterBeleg.Lieferanschrift.blan_key_blgk = 0;

            fortgefuehrterBeleg.Kopf.blgk_mahnstufe = mutterBeleg.Kopf.blgk_mahnstufe;
            fortgefuehrterBeleg.Kopf.blgk_mahndatum = fortgefuehrterBeleg.Kopf.blgk_belegdatum;
        }

        private void _AktualisiereZusatzkosten(Beleg beleg)
        {
            // Rounded to two decimals only when written; the fields keep full precision.
            beleg.Kopf.blgk_zusatzkosten_brutto = decimal.Round(_ZusatzkostenBrutto, 2);
            beleg.Kopf.blgk_zusatzkosten_netto = decimal.Round(_ZusatzkostenNetto, 2);
        }

        private void _BerechneMahngebuehren(Beleg mutterBeleg)
        {
            _ErmittleMahndaten(mutterBeleg);
            _BerechneZusatzkosten(mutterBeleg);
        }

        private void _ErmittleMahndaten(Beleg mutterBeleg)
        {
            Mast Mahndaten = _MahnDaten.Where(mast => mast.mast_stufe == mutterBeleg.Kopf.blgk_mahnstufe).FirstOrDefault();

            if (Mahndaten == null)
            {
                return;
            }

            _Mahngebuehren = Mahndaten.mast_gebuehr;
            // Converts a percent value to a factor; e.g. 5 becomes 0.05.
            _Ueberziehungszinsen = Mahndaten.mast_ueberziehungszinsen / 100;
        }

        private void _BerechneZusatzkosten(Beleg mutterBeleg)
        {
            // Net shipping from gross using the shipping VAT rate; e.g. 11.90 at 19 gives 11.90 ×
            // 100 / 119 = 10.00.
            decimal VersandkostenNetto = mutterBeleg.Kopf.blgk_reva_revk * 100 / (100 + mutterBeleg.Kopf.blgk_versandkosten_mwst_proz);

            decimal VersandkostenBrutto = mutterBeleg.Kopf.blgk_reva_revk;
            decimal SummeVkBrutto = mutterBeleg.Kopf.blgk_summe_vk_ist_brutto;
            decimal SummeVkNetto = mutterBeleg.Kopf.blgk_summe_vk_ist_netto;
            decimal SummeBezahlt = mutterBeleg.Kopf.blgk_summe_bezahlt;

            // Interest on the unpaid gross; e.g. (100 + 11.90 − 50) × 0.05 = 3.095. The net
            // variant deducts the same paid amount from the net sums.
            _UeberziehungsKostenBrutto = (SummeVkBrutto + VersandkostenBrutto - SummeBezahlt) * _Ueberziehungszinsen;
            _UeberziehungsKostenNetto = (SummeVkNetto + VersandkostenNetto - SummeBezahlt) * _Ueberziehungszinsen;

            _ZusatzkostenBrutto = _Mahngebuehren + _UeberziehungsKostenBrutto;
            // The net extra costs are set to the gross value.
            _ZusatzkostenNetto = _ZusatzkostenBrutto;
        }
    }
}
