/*
 * Validates payment conditions: four discount tiers, each with a percentage and a day count, plus
 * a due period. A null Blzk is reported and stops further checks. Otherwise a property name limits
 * the check to that field, while an empty name runs all field checks plus the rule that tiers are
 * filled from the first upward. Editing a discount tier also raises OnPropertyChanged for the next
 * tier in the ring 1, 2, 3, 4. The instance field _PropertyNames ends that ring, so an instance
 * carries state between calls.
 */
using System;
using System.Collections.Generic;
using ElvoNex.Resourcen;

namespace GlobaleDefinitionen
{
    public class BlzkPruefung : PruefungBasis<Blzk>
    {
        /// <summary>
        /// Only ever receives the skonto4 name, at most once; it marks a running chain of tier
        /// notifications and is cleared when the skonto4 branch finds it set.
        /// </summary>
        private readonly IList<string> _PropertyNames = new List<string>();
        private const string _LetzteSkontoOption = "blzk_skonto4";

        public override FehlerObjekt FuehrePruefungenDurch(Blzk blzk, string propertyName)
        {
            var ergebnis = new FehlerObjekt();

            _PruefeZahlungskonditionen(blzk, ergebnis);
            // The field checks read members of blzk, so they run only when the null check added
            // nothing.
            if (ergebnis.HatFehler() == false)
            {
                return _FuehrePruefungenDurchFuer(blzk, propertyName, ergebnis);
            }
            return ergebnis;
        }

        private void _PruefeZahlungskonditionen(Blzk konditionen, FehlerObjekt ergebnis)
        {
            if (konditionen == null)
            {
                ergebnis.Add(StaticsResourcen.Resourcen["Die_Zahlungskonditionen_duerfen_nicht_null_sein"]);
            }
        }

        private FehlerObjekt _FuehrePruefungenDurchFuer(Blzk blzk, string propertyName, FehlerObjekt ergebnis)
        {
            if (!string.IsNullOrEmpty(propertyName))
            {
                return _PruefeFeld(propertyName, blzk, ergebnis);
            }

            return _PruefeAlleFelder(blzk, ergebnis);
        }

        private FehlerObjekt _PruefeAlleFelder(Blzk blzk, FehlerObjekt ergebnis)
        {
            _PruefeSkontoKleinerNull(blzk.blzk_skonto1, "1", ergebnis);
            _PruefeSkontoKleinerNull(blzk.blzk_skonto2, "2", ergebnis);
            _PruefeSkontoKleinerNull(blzk.blzk_skonto3, "3", ergebnis);
            _PruefeSkontoKleinerNull(blzk.blzk_skonto4, "4", ergebnis);

            _PruefeTageKleinerNull(blzk.blzk_tage1, "1", ergebnis);
            _PruefeTageKleinerNull(blzk.blzk_tage2, "2", ergebnis);
            _PruefeTageKleinerNull(blzk.blzk_tage3, "3", ergebnis);
            _PruefeTageKleinerNull(blzk.blzk_tage4, "4", ergebnis);

            _PruefeTageFaelligkeitKleinerNull(blzk.blzk_faelligkeit, ergebnis);

            // Runs after the per-field checks, so an invalid cascade is reported in addition to
            // any negative or missing values.
            _PruefeKaskadierung(blzk, ergebnis);

            return ergebnis;
        }

        private FehlerObjekt _PruefeFeld(string propertyName, Blzk blzk, FehlerObjekt ergebnis)
        {
            if (propertyName == "blzk_skonto1")
            {
                _PruefeSkontoKleinerNull(blzk.blzk_skonto1, "1", ergebnis);

                // Every skonto branch ends with this call naming the next tier; skonto4 wraps
                // round to skonto1.
                _FuehreOnPropertyChangedBeiBedarfAus(propertyName, "blzk_skonto2", blzk);
            }
            if (propertyName == "blzk_skonto2")
            {
                _PruefeSkontoKleinerNull(blzk.blzk_skonto2, "2", ergebnis);
                // A later tier may only be set when the earlier ones are: with skonto2 5 and
                // skonto1 0, Skonto_nicht_eingetragen is added for tier 1.
                if (blzk.blzk_skonto2 > 0 || blzk.blzk_skonto3 > 0 || blzk.blzk_skonto4 > 0)
                {
                    _PruefeSkontoKleinerGleichNull(blzk.blzk_skonto1, "1", ergebnis);
                }
                _FuehreOnPropertyChangedBeiBedarfAus(propertyName, "blzk_skonto3", blzk);
            }

            if (propertyName == "blzk_skonto3")
            {
                _PruefeSkontoKleinerNull(blzk.blzk_skonto3, "3", ergebnis);
                if (blzk.blzk_skonto3 > 0 || blzk.blzk_skonto4 > 0)
                {
                    _PruefeSkontoKleinerGleichNull(blzk.blzk_skonto1, "1", ergebnis);
                    _PruefeSkontoKleinerGleichNull(blzk.blzk_skonto2, "2", ergebnis);
                }
                _FuehreOnPropertyChangedBeiBedarfAus(propertyName, _LetzteSkontoOption, blzk);
            }

            if (propertyName == _LetzteSkontoOption)
            {
                _PruefeSkontoKleinerNull(blzk.blzk_skonto4, "4", ergebnis);
                if (blzk.blzk_skonto4 > 0)
                {
                    _PruefeSkontoKleinerGleichNull(blzk.blzk_skonto1, "1", ergebnis);
                    _PruefeSkontoKleinerGleichNull(blzk.blzk_skonto2, "2", ergebnis);
                    _PruefeSkontoKleinerGleichNull(blzk.blzk_skonto3, "3", ergebnis);
                }
                _FuehreOnPropertyChangedBeiBedarfAus(propertyName, "blzk_skonto1", blzk);
                
            }

            if (propertyName == "blzk_tage1")
            {
                _PruefeTageKleinerNull(blzk.blzk_tage1, "1", ergebnis);
            }
            if (propertyName == "blzk_tage2")
            {
                _PruefeTageKleinerNull(blzk.blzk_tage2, "2", ergebnis);
            }
            if (propertyName == "blzk_tage3")
            {
                _PruefeTageKleinerNull(blzk.blzk_tage3, "3", ergebnis);
            }
            if (propertyName == "blzk_tage4")
            {
                _PruefeTageKleinerNull(blzk.blzk_tage4, "4", ergebnis);
            }

            if (propertyName == "blzk_faelligkeit")
            {
                _PruefeTageFaelligkeitKleinerNull(blzk.blzk_faelligkeit, ergebnis);
            }

            return ergebnis;
        }

        /// <summary>
        /// Trace, assuming raising the notification leads back into FuehrePruefungenDurch for that
        /// field. A change to skonto1 finds the list empty, adds skonto4 and raises skonto2;
        /// skonto2 raises skonto3, and skonto3 raises skonto4. The skonto4 branch finds its name
        /// listed, clears it and stops. A change starting at skonto4 goes round to skonto3, whose
        /// notification brings a second skonto4 check that finds the mark and stops.
        /// </summary>
        private void _FuehreOnPropertyChangedBeiBedarfAus(string propertyName, string naechsteProperty, Blzk blzk)
        {
            if (_PropertyNames.Contains(propertyName))
            {
                _EntferneOnPropertyChangedFuer(propertyName);
                return;
            }
            _FuehreOnPropertyChangedAusFuer(naechsteProperty, blzk);
        }

        private void _FuehreOnPropertyChangedAusFuer(string naechsteProperty, Blzk blzk)
        {
            // The marker is always the last tier's name, whatever naechsteProperty is, so only the
            // skonto4 branch can end a chain.
            if (_PropertyNames.Contains(_LetzteSkontoOption) == false)
            {
                _PropertyNames.Add(_LetzteSkontoOption);
            }
            blzk.OnPropertyChanged(naechsteProperty);
        }

        private void _EntferneOnPropertyChangedFuer(string propertyName)
        {
            // Removes every occurrence, leaving the list empty for the next edit.
            while (_PropertyNames.Contains(propertyName))
            {
                _PropertyNames.Remove(propertyName);
            }
        }

        private void _PruefeSkontoKleinerNull(decimal? skonto, string stufe, FehlerObjekt ergebnis)
        {
            // The explicit null test is needed because null < 0 is false for decimal?; a missing
            // percentage counts as invalid, while 0 passes.
            if (skonto < 0 || skonto == null)
            {
                ergebnis.Add(String.Format(StaticsResourcen.Resourcen["Skonto_ist_ungueltig"], stufe));
            }
        }

        private void _PruefeSkontoKleinerGleichNull(decimal? skonto, string stufe, FehlerObjekt ergebnis)
        {
            // Like the check above, except that 0 also fails; it is used for earlier tiers that
            // must be filled when a later one is.
            if (skonto <= 0 || skonto == null)
            {
                ergebnis.Add(String.Format(StaticsResourcen.Resourcen["Skonto_nicht_eingetragen"], stufe));
            }
        }

        private void _PruefeTageKleinerNull(short? tage, string stufe, FehlerObjekt ergebnis)
        {
            // Null or negative day counts fail; 0 passes.
            if (tage < 0 || tage == null)
            {
                ergebnis.Add(String.Format(StaticsResourcen.Resourcen["Die_Anzahl_Tage_fuer_Skonto_ist_ungueltig"], stufe));
            }
        }

        private void _PruefeTageFaelligkeitKleinerNull(short faelligkeit, FehlerObjekt ergebnis)
        {
            // The value is non-nullable, so only a negative number can fail.
            if (faelligkeit < 0)
            {
                ergebnis.Add(StaticsResourcen.Resourcen["Die_Anzahl_Tage_fuer_Faelligkeit_ist_ungueltig"]);
            }
        }

        private void _PruefeKaskadierung(Blzk blzk, FehlerObjekt ergebnis)
        {
            // The else-if chain adds at most one cascade message, checked from the highest tier
            // down. Only exact zeros count as gaps here, since null == 0 is false; nulls are
            // caught by the null checks above. Example: skonto1 2, skonto2 0, skonto3 1, skonto4 0
            // skips the first branch and fails the second.
            if (blzk.blzk_skonto4 > 0 && ((blzk.blzk_skonto3 == 0) || (blzk.blzk_skonto2 == 0) ||
                (blzk.blzk_skonto1 == 0)))
            {
                ergebnis.Add(StaticsResourcen.Resourcen["Die_Kaskadierung_der_Skontowerte_ist_ungueltig"]);
            }

            else if (blzk.blzk_skonto3 > 0 && ((blzk.blzk_skonto2 == 0) || (blzk.blzk_skonto1 == 0)))
            {
                ergebnis.Add(StaticsResourcen.Resourcen["Die_Kaskadierung_der_Skontowerte_ist_ungueltig"]);
            }

            else if (blzk.blzk_skonto2 > 0 && blzk.blzk_skonto1 == 0)
            {
                ergebnis.Add(StaticsResourcen.Resourcen["Die_Kaskadierung_der_Skontowerte_ist_ungueltig"]);
            }
        }
    }
}
