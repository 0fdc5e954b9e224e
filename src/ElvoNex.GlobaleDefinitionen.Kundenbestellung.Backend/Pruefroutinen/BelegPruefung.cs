/*
 * Validates a whole Beleg in two stages. First, structural checks look for a null document, header
 * or position list and an empty position list. Only if those add nothing does it run the header
 * check through BlgkPruefung and a check of each position through BlgpPruefung, merging all
 * messages into one FehlerObjekt. The sub-validators can be injected through the constructor; the
 * parameterless constructor creates new ones.
 */
namespace GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;
    using ElvoNex.Resourcen;

    public class BelegPruefung : PruefungBasis<Beleg>, IBelegPruefung
    {
        #region IBelegPruefung Members

        public BlgkPruefung BlgkPruefung { get; set; }

        public BlgpPruefung BlgpPruefung { get; set; }

        public BlzkPruefung BlzkPruefung { get; set; }

        #endregion


        public BelegPruefung():this(new BlgkPruefung(), new BlgpPruefung(), new BlzkPruefung()) {}


        public BelegPruefung(BlgkPruefung blgkPruefung, BlgpPruefung blgpPruefung, BlzkPruefung blzkPruefung)
        {
            this.BlgkPruefung = blgkPruefung;
            this.BlgpPruefung = blgpPruefung;
            this.BlzkPruefung = blzkPruefung;
        }

        /// <summary>
        /// propertyName is not passed on; the sub-checks receive String.Empty, so every field check
        /// runs.
        /// </summary>
        public override FehlerObjekt FuehrePruefungenDurch(Beleg beleg, String propertyName)
        {
            var fehlerObjektFuerDenKopf = new FehlerObjekt();
            this._PruefeBeleg(beleg, fehlerObjektFuerDenKopf);
            // Field checks run only after the structural checks succeed, which keeps them from
            // reading a null header or position list.
            if (fehlerObjektFuerDenKopf.Fehlermeldungen.Count == 0)
                this._PruefeBelegdaten(beleg, fehlerObjektFuerDenKopf);
            return fehlerObjektFuerDenKopf;
        }

        public bool SindDieBelegkopfdatenValide(Blgk kopf)
        {
            return BlgkPruefung.SindDieDatenValide(kopf);
        }

        public bool SindDiePositionsdatenValide(Blgp position)
        {
            return BlgpPruefung.SindDieDatenValide(position);
        }

        private void _PruefeBelegdaten(Beleg beleg, FehlerObjekt fehler)
        {
            // Messages are appended in order: header first, then each position in list order.
            fehler.Fehlermeldungen.AddRange(this.BlgkPruefung.FuehrePruefungenDurch(beleg.Kopf, String.Empty).Fehlermeldungen);
            foreach (var position in beleg.Positionen)
            {
                fehler.Fehlermeldungen.AddRange(this.BlgpPruefung.FuehrePruefungenDurch(position, String.Empty).Fehlermeldungen);
            }
        }

        private void _PruefeBeleg(Beleg beleg, FehlerObjekt fehler)
        {
            // A null document stops here; the other structural checks are independent, so several
            // of them can be reported together.
            if (beleg == null)
            {
                fehler.Add(StaticsResourcen.Resourcen["Der_Beleg_darf_nicht_null_sein"]);
                return;
            }
            if (beleg.Kopf == null)
            {
                fehler.Add(StaticsResourcen.Resourcen["Die_Belegkopfdaten_duerfen_nicht_null_sein"]);
            }
            if (beleg.Positionen == null)
            {
                fehler.Add(StaticsResourcen.Resourcen["Die_Belegpositionen_duerfen_nicht_null_sein"]);
            }
            // The non-null guard keeps a null list from being reported twice, once as null and
            // once as empty.
            if (beleg.Positionen != null && beleg.Positionen.Count == 0)
            {
                fehler.Add(StaticsResourcen.Resourcen["Die_Belegpositionen_duerfen_nicht_leer_sein"]);
            }
        }
    }
}
