/*
 * Fills and resolves placeholder text for a Beleg and builds the filter used to load its texts.
 * StandartTextFelderFuellen registers bracketed placeholders such as [Kundennr] through the
 * inherited _SetzeText. Their values come from the Beleg's head, conditions and addresses, or from
 * the current date. BelegTexteAufloesen rewrites the subject, footer and header through the
 * inherited TextAufloesen. ErstelleFilterFuerBelegTexte works on its own and returns a one-entry
 * criteria list.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung
{
    using Helper;

    using global::GlobaleDefinitionen;
    using global::GlobaleDefinitionen.Extensions;

    using System;
    using System.Collections.Generic;

    public class BelegTextHelper : BelegTextHelperBasis<Beleg>, IBelegTextHelper
    {
        public override void BelegTexteAufloesen(Beleg beleg)
        {
            // Each of the three fields is overwritten in place, so a second call works on text
            // that has already been resolved.
            beleg.BelegText.blgt_betreff = this.TextAufloesen(beleg.BelegText.blgt_betreff);
            beleg.BelegText.blgt_fusszeile = this.TextAufloesen(beleg.BelegText.blgt_fusszeile);
            beleg.BelegText.blgt_kopfzeile = this.TextAufloesen(beleg.BelegText.blgt_kopfzeile);
        }

        public override void StandartTextFelderFuellen(Beleg beleg)
        {
            // Text values pass through WandleSonderZeichenInHtmlZeichenFuer before they are
            // registered. Numeric values such as the skonto rates and the customer number only go
            // through ToString.
            this._SetzeText("[Belegname]", beleg.Kopf.blgk_belegnummer.WandleSonderZeichenInHtmlZeichenFuer()); //Auftragsnummer
            // Unlike [Datum_Beleg], the placeholders [Datum], [Lief_Datum], [Rechnungsdatum] and
            // [LetztesMahndatum] all take today's date from DateTime.Now, not a date stored on the
            // Beleg. ToShortDateString formats with the current culture.
            this._SetzeText("[Datum]", DateTime.Now.ToShortDateString());
            this._SetzeText("[Datum_Beleg]", beleg.Kopf.blgk_belegdatum.ToShortDateString());
            this._SetzeText("[Lief_Datum]", DateTime.Now.ToShortDateString());
            this._SetzeText("[Lief_Art]", beleg.Kopf.blgk_reva_bez.WandleSonderZeichenInHtmlZeichenFuer());
            // The four skonto rates and day counts map one-to-one to placeholders Kond1 to Kond4:
            // the % suffix takes the rate and the T suffix takes the days.
            this._SetzeText("[Kond1%]", beleg.BelegKonditionen.blzk_skonto1.ToString());
            this._SetzeText("[Kond2%]", beleg.BelegKonditionen.blzk_skonto2.ToString());
            this._SetzeText("[Kond3%]", beleg.BelegKonditionen.blzk_skonto3.ToString());
            this._SetzeText("[Kond4%]", beleg.BelegKonditionen.blzk_skonto4.ToString());
            this._SetzeText("[Kond1T]", beleg.BelegKonditionen.blzk_tage1.ToString());
            this._SetzeText("[Kond2T]", beleg.BelegKonditionen.blzk_tage2.ToString());
            this._SetzeText("[Kond3T]", beleg.BelegKonditionen.blzk_tage3.ToString());
            this._SetzeText("[Kond4T]", beleg.BelegKonditionen.blzk_tage4.ToString());
            // The due date counts from today, not from the Beleg date. A blzk_faelligkeit of 14 on
            // the 1st of a month gives the 15th, and 0 gives today.
            this._SetzeText("[Faellig_am]", DateTime.Now.AddDays(beleg.BelegKonditionen.blzk_faelligkeit).ToShortDateString());
            // [Rechnungsnummer] carries the same beleg number as [Belegname].
            this._SetzeText("[Rechnungsnummer]", beleg.Kopf.blgk_belegnummer.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[Lieferadresse]", this._ErstelleLieferadresse(beleg).WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[Zahlungsart]", beleg.Kopf.blgk_zaar_bez.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[Rechnungsdatum]", DateTime.Now.ToShortDateString());
            this._SetzeText("[LetztesMahndatum]", DateTime.Now.ToShortDateString());
            this._SetzeText("[Berater]", beleg.Kopf.blgk_pers_kurz.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[Kundennr]", beleg.Kopf.blgk_kund_kund.ToString());
            this._SetzeText("[KundenTelefon]", beleg.Rechnungsanschrift.blan_telefon.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[Bemerkung]", beleg.Kopf.blgk_bemerkung.WandleSonderZeichenInHtmlZeichenFuer());

            //#13765: Zur Belegkopfzeile neue Parameter einbauen für den Personal-Nachnamen...
            this._SetzeText("[PersonalNachname]", beleg.Kopf.PersonalNachname.WandleSonderZeichenInHtmlZeichenFuer()); //#12825 
            this._SetzeText("[PersonalVorname]", beleg.Kopf.PersonalVorname.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[PersonalAnrede]", beleg.Kopf.PersonalAnrede.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[PersonalEmail]", beleg.Kopf.PersonalEmail.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[PersonalTelefon]", beleg.Kopf.PersonalTelefon.WandleSonderZeichenInHtmlZeichenFuer());
            this._SetzeText("[UstId]", beleg.Kopf.blgk_kund_ust_ident.WandleSonderZeichenInHtmlZeichenFuer());

            //#13828: Parameter für die Belegkopfzeile für die Kundenauftragsnummer
            this._SetzeText("[KndAuftragsnummer]", beleg.Kopf.blgk_auftragsnr.WandleSonderZeichenInHtmlZeichenFuer());
        }

        /// <summary>
        /// Builds three lines joined by &lt;br&gt;: name, street with house number, and postcode
        /// with town. Example: land "D", plz "12345" and an empty name2 give
        /// "Name1&lt;br&gt;Strasse 5&lt;br&gt;D-12345 Ort".
        /// </summary>
        private string _ErstelleLieferadresse(Beleg beleg)
        {
            var plz = beleg.Lieferanschrift.blan_plz;
            // The country prefix is added only when both country and postcode are non-empty. With
            // an empty postcode, the third line starts with the space before the town.
            if (!string.IsNullOrEmpty(beleg.Lieferanschrift.blan_land) && !string.IsNullOrEmpty(plz))
            {
                plz = string.Format("{0}-{1}", beleg.Lieferanschrift.blan_land, plz);
            }

            return string.Format(
                "{0}{1}<br>{2} {3}<br>{4} {5}",
                beleg.Lieferanschrift.blan_name1,
                string.IsNullOrEmpty(beleg.Lieferanschrift.blan_name2) ? string.Empty : " " + beleg.Lieferanschrift.blan_name2,
                beleg.Lieferanschrift.blan_strasse,
                beleg.Lieferanschrift.blan_hausnummer,
                plz,
                beleg.Lieferanschrift.blan_ort);
        }

        public List<Filterkriterium> ErstelleFilterFuerBelegTexte(int blgkKeyBlgk)
        {
            // Builds a single SelectIn criterion on blgt_key_blgk. string.Join with one int yields
            // just its digits, so 42 becomes "42".
            var filterFuerBlgkKeyBlgk = new Filterkriterium
            {
                Filtertyp = Filtertyp.StringFiltertyp,
                Operator = Operator.SelectIn,
                Tabellenfeld = "blgt_key_blgk",
                Wert = string.Join(",", blgkKeyBlgk),
            };
            return new List<Filterkriterium> { filterFuerBlgkKeyBlgk };
        }
    }
}
