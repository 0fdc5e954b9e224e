/*
 * Validates one Blgp position field by field and collects messages in a FehlerObjekt. With a
 * property name, only the check for that field runs; with a null or empty name, every check runs
 * and every failure is added, not just the first. Article and supplier fields require positive
 * keys or non-empty text, and the quantity must be non-zero. Prices must not be negative, and size
 * reference and size are required only when Bestellart is 0.
 */
namespace GlobaleDefinitionen
{
    public class BlgpPruefung:PruefungBasis<Blgp>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blgp element, string propertyName)
        {
            var  fehlerObjekt = new FehlerObjekt(); 

            // With an empty property name, blgp_key_agru 0, blgp_key_aaus 0 and blgp_anr empty,
            // Add is called three times with the Artikel_fehlt text, since these three checks
            // share one resource key.
            if (propertyName == "blgp_key_agru" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_key_agru <= 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Artikel_fehlt"]);   
                }
            }


            if (propertyName == "blgp_key_aaus" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_key_aaus <= 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Artikel_fehlt"]);
                }
            }


            if (propertyName == "blgp_anr" || string.IsNullOrEmpty(propertyName))
            {
                if (string.IsNullOrEmpty(element.blgp_anr))
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Artikel_fehlt"]);
                }
            }

            if (propertyName == "blgp_menge" || string.IsNullOrEmpty(propertyName))
            {
                // Only exactly zero is rejected; a negative quantity passes this check.
                if (element.blgp_menge == 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["BestellMenge_fehlt"] );
                }
            }


            if (propertyName == "blgp_vk_akt_brutto" || string.IsNullOrEmpty(propertyName))
            {
                // A price of 0 passes; only values below 0 add BestellPreis_fehlt. The same rule
                // repeats for the ist, soll and netto prices below.
                if (element.blgp_vk_akt_brutto < 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["BestellPreis_fehlt"]);
                }
            }


            if (propertyName == "blgp_vk_ist_brutto" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_vk_ist_brutto < 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["BestellPreis_fehlt"]);
                }
            }


            if (propertyName == "blgp_vk_soll_brutto" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_vk_soll_brutto < 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["BestellPreis_fehlt"]);
                }
            }


            if (propertyName == "blgp_vk_akt_netto" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_vk_akt_netto < 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["BestellPreis_fehlt"]);
                }
            }


            if (propertyName == "blgp_vk_ist_netto" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_vk_ist_netto < 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["BestellPreis_fehlt"]);
                }
            }


            if (propertyName == "blgp_vk_soll_netto" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_vk_soll_netto < 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["BestellPreis_fehlt"]);
                }
            }


            if (propertyName == "blgp_key_lief" || string.IsNullOrEmpty(propertyName))
            {
                // The supplier is checked through its key, blgp_lief_lief and short name, and
                // every one of these reports Hersteller_fehlt.
                if (element.blgp_key_lief <= 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Hersteller_fehlt"]);
                }
            }


            if (propertyName == "blgp_lief_lief" || string.IsNullOrEmpty(propertyName))
            {
                if (element.blgp_lief_lief <= 0)
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Hersteller_fehlt"]);
                }
            }


            if (propertyName == "blgp_lief_kurz" || string.IsNullOrEmpty(propertyName))
            {
                if (string.IsNullOrEmpty(element.blgp_lief_kurz))
                {
                    fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Hersteller_fehlt"]);
                }
            }
            
             if (propertyName == "blgp_pos_ref" || string.IsNullOrEmpty(propertyName))
             {
                 // Size rules apply only when Bestellart is 0; for any other value a position
                 // without size passes.
                 if (element.Bestellart == 0)
                 {
                        // Valid range is 1 to 99 inclusive: 0 and 100 both add
                        // Keine_Gueltige_Groesse.
                        if (element.blgp_pos_ref <= 0 || element.blgp_pos_ref > 99)
                        {
                            fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Keine_Gueltige_Groesse"]);
                        }
                 }
             }

            if (propertyName == "blgp_groesse" || string.IsNullOrEmpty(propertyName))
            {
                if (element.Bestellart == 0)
                {
                    if (string.IsNullOrEmpty(element.blgp_groesse ))
                    {
                        fehlerObjekt.Add(ElvoNex.Resourcen.StaticsResourcen.Resourcen["Groesse_fehlt"]);
                    }
                }
            }

            // A non-empty name that matches none of the fields runs no check and returns the
            // object with nothing added.
            return fehlerObjekt;
        }
    }
}
