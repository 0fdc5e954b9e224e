/*
 * Recomputes the header totals of a document from its positions. Every header sum and the position
 * count are first reset to zero, and the method stops there if there are no positions. Otherwise
 * each position adds quantity times unit price to the purchase and sales sums. A summary helper,
 * chosen by the header's tax setting, then computes the actual gross sum. The document and the
 * current helper are kept in fields, so each call overwrites them.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung
{
    using global::GlobaleDefinitionen;

    using System;

    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper;

    /// <summary>
    /// Die Klasse beinhaltet alle Methoden zur Berechnung der Positionen- und Belegsummen.
    /// </summary>
    public class BelegPositionensummenBerechner : IBelegPositionensummenBerechner
    {
        /// <summary>
        /// Document of the running call; set at the start of each calculation and read by every
        /// private step.
        /// </summary>
        private Beleg _Beleg;
        /// <summary>
        /// Current summary helper; on each non-empty calculation the factory either keeps it, when
        /// its type already fits the header's tax setting, or replaces it.
        /// </summary>
        private IBelegsummenHelper _BelegsummenHelper;
        private readonly IBelegsummenHelperFabrik _BelegsummenHelperFabrik;
        /// <summary>
        /// Standardkonstruktor der den BelegsummenHelper für die MwStBerechnungsart initialisiert.
        /// </summary>
        public BelegPositionensummenBerechner()
            : this(new BelegsummenHelperInklMwst(), new BelegsummenHelperFabrik())
        {
        }

        /// <summary>
        /// The helper given here is only a starting value; the factory may keep or replace it.
        /// </summary>
        public BelegPositionensummenBerechner(IBelegsummenHelper belegsummenHelper, IBelegsummenHelperFabrik belegsummenHelperFabrik)
        {
            _BelegsummenHelper = belegsummenHelper;
            _BelegsummenHelperFabrik = belegsummenHelperFabrik;
        }

        /// <summary>
        /// IBelegPositionensummenBerechner.BerechneUndAktualisiereSummen()
        /// </summary>
        /// <param name="beleg"></param>
        public void BerechneUndAktualisiereSummen(Beleg beleg)
        {
            _PruefeParameter(beleg);

            _Beleg = beleg;
            // The reset comes before the empty check, so a document without positions ends with
            // all sums and the count at zero rather than keeping old values.
            _Setze_blgk_Summen_auf_0();

            if (_IstDieListeLeer())
            {
                return;
            }

            _AktualisiereDieSummenImKopf();
        }

        private void _BestimmeBelegsummenHelper()
        {
            _BelegsummenHelper = _BelegsummenHelperFabrik.Erzeuge((SteuerEnum)_Beleg.Kopf.blgk_steuer, _BelegsummenHelper);
        }

        private void _PruefeParameter(Beleg beleg)
        {
            if (beleg == null)
                throw new ArgumentNullException("Beleg");
        }

        private void _Setze_blgk_Summen_auf_0()
        {
            _Beleg.Kopf.blgk_summe_ek_brutto = 0;
            _Beleg.Kopf.blgk_summe_ek_netto = 0;

            _Beleg.Kopf.blgk_summe_vk_akt_brutto = 0;
            _Beleg.Kopf.blgk_summe_vk_akt_netto = 0;

            _Beleg.Kopf.blgk_summe_vk_ist_brutto = 0;
            _Beleg.Kopf.blgk_summe_vk_ist_netto = 0;

            _Beleg.Kopf.blgk_anzahl_positionen = 0;
        }

        private bool _IstDieListeLeer()
        {
            return _Beleg.Positionen.Count == 0;
        }

        private void _AktualisiereDieSummenImKopf()
        {
            _AktualisiereDieSummenDerPreiseImKopf();
            _SetzeDieAnzahlDerPositionenImKopf();
        }

        private void _AktualisiereDieSummenDerPreiseImKopf()
        {
            foreach (Blgp position in _Beleg.Positionen)
            {
                _AddiereDieAktuellePositionAufDenKopf(position);
            }

            // The helper is chosen only after the loop, from blgk_steuer. Actual gross is not
            // summed per position but set here from the helper's rate-grouped calculation.
            _BestimmeBelegsummenHelper();
            _Beleg.Kopf.blgk_summe_vk_ist_brutto = _BelegsummenHelper.BerechneBruttoSumme(_Beleg);
        }

        private void _AddiereDieAktuellePositionAufDenKopf(Blgp pos)
        {
            // Each sum adds quantity times unit price; e.g. quantity 3 at 2.50 adds 7.50. Actual
            // gross is left out here because the helper sets it afterwards.
            _Beleg.Kopf.blgk_summe_ek_brutto += pos.blgp_menge * pos.blgp_ek_brutto;
            _Beleg.Kopf.blgk_summe_ek_netto += pos.blgp_menge * pos.blgp_ek_netto;

            _Beleg.Kopf.blgk_summe_vk_akt_brutto += pos.blgp_menge * pos.blgp_vk_akt_brutto;
            _Beleg.Kopf.blgk_summe_vk_akt_netto += pos.blgp_menge * pos.blgp_vk_akt_netto;

            _Beleg.Kopf.blgk_summe_vk_ist_netto += pos.blgp_menge * pos.blgp_vk_ist_netto;
        }

        private void _SetzeDieAnzahlDerPositionenImKopf()
        {
            _Beleg.Kopf.blgk_anzahl_positionen = _Beleg.Positionen.Count;
        }
    }
}
