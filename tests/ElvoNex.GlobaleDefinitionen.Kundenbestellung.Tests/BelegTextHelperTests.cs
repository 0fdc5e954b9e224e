/*
 * Tests for BelegTextHelper, which replaces bracketed placeholders in the subject, header and
 * footer of a Beleg's text with values from the Kopf, conditions and delivery address. It also
 * builds the query filter for a Beleg's texts. The placeholder tests always fill the standard text
 * fields first and then resolve, through _FuelleUndLoeseAuf.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class BelegTextHelperTests
    {
        /// <summary>
        /// Fills the standard fields first and then resolves, which is the order both placeholder
        /// tests use.
        /// </summary>
        private static void _FuelleUndLoeseAuf(Beleg beleg)
        {
            var helper = new BelegTextHelper();
            helper.StandartTextFelderFuellen(beleg);
            helper.BelegTexteAufloesen(beleg);
        }

        [Fact]
        public void BelegTexteAufloesen_SetztDieWerteDesBelegsInDiePlatzhalter()
        {
            var beleg = new Beleg
            {
                BelegText = new Blgt
                {
                    blgt_betreff = "Rechnung [Rechnungsnummer] vom [Datum_Beleg]",
                    blgt_kopfzeile = "Lieferung an [Lieferadresse] per [Lief_Art]",
                    blgt_fusszeile = "[Kond1%] % Skonto in [Kond1T] Tagen, [Zahlungsart]. [Bemerkung] [PersonalNachname] [Kundennr]"
                }
            };
            beleg.Kopf.blgk_belegnummer = "R-2026-001";
            beleg.Kopf.blgk_belegdatum = new DateTime(2026, 5, 4);
            beleg.Kopf.blgk_reva_bez = "Spedition Müller";
            beleg.Kopf.blgk_zaar_bez = "Überweisung";
            beleg.Kopf.blgk_bemerkung = "Größe prüfen";
            beleg.Kopf.blgk_kund_kund = 1234;
            beleg.Kopf.PersonalNachname = "Jäger";
            // Skonto 3 and 10 days appear as "3" and "10" in the footer, with no decimal places.
            beleg.BelegKonditionen.blzk_skonto1 = 3;
            beleg.BelegKonditionen.blzk_tage1 = 10;
            beleg.Lieferanschrift.blan_name1 = "Jörg";
            beleg.Lieferanschrift.blan_name2 = "Weiß";
            beleg.Lieferanschrift.blan_strasse = "Hauptstraße";
            beleg.Lieferanschrift.blan_hausnummer = "5";
            beleg.Lieferanschrift.blan_land = "D";
            beleg.Lieferanschrift.blan_plz = "50667";
            beleg.Lieferanschrift.blan_ort = "Köln";

            _FuelleUndLoeseAuf(beleg);

            // The expected date is built with ToShortDateString, so the assertion follows the
            // current culture's short date format.
            Assert.Equal("Rechnung R-2026-001 vom " + new DateTime(2026, 5, 4).ToShortDateString(), beleg.BelegText.blgt_betreff);
            // Non-ASCII letters come out as numeric HTML character references, for example ö as
            // &#246; and ß as &#223;. Lieferadresse joins the names, then street and house number,
            // then land-plz and place, using <br> between the lines.
            Assert.Equal("Lieferung an J&#246;rg Wei&#223;<br>Hauptstra&#223;e 5<br>D-50667 K&#246;ln per Spedition M&#252;ller", beleg.BelegText.blgt_kopfzeile);
            Assert.Equal("3 % Skonto in 10 Tagen, &#220;berweisung. Gr&#246;&#223;e pr&#252;fen J&#228;ger 1234", beleg.BelegText.blgt_fusszeile);
        }

        [Fact]
        public void BelegTexteAufloesen_LeereFelderErgebenLeereTexte()
        {
            // No Kopf, address or condition values are set, so every placeholder resolves from
            // empty fields.
            var beleg = new Beleg { BelegText = new Blgt { blgt_betreff = "[Bemerkung][Belegname][Kundennr]", blgt_kopfzeile = "[Lieferadresse]" } };

            _FuelleUndLoeseAuf(beleg);

            Assert.Equal(string.Empty, beleg.BelegText.blgt_betreff);
            // An empty address still produces its line separators: two <br>, each followed by the
            // space that joins the empty parts.
            Assert.Equal("<br> <br> ", beleg.BelegText.blgt_kopfzeile);
            // A text field that was null and had no placeholders stays null.
            Assert.Null(beleg.BelegText.blgt_fusszeile);
        }

        [Fact]
        public void ErstelleFilterFuerBelegTexte_FiltertAufDenSchluesselDesBelegs()
        {
            // The Beleg key 42 becomes a single SelectIn filter on blgt_key_blgk. The value is the
            // string "42", not a number.
            var filter = Assert.Single(new BelegTextHelper().ErstelleFilterFuerBelegTexte(42));

            Assert.Equal(Filtertyp.StringFiltertyp, filter.Filtertyp);
            Assert.Equal(Operator.SelectIn, filter.Operator);
            Assert.Equal("blgt_key_blgk", filter.Tabellenfeld);
            Assert.Equal("42", filter.Wert);
        }
    }
}
