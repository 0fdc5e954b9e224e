/*
 * Tests the validation of the order document types through their Error property, their column
 * indexer and the Pruefung classes. Each type reports the problems of a column through the
 * indexer, and Error joins all of them one per line, with an empty string meaning valid.
 * _GueltigerKopf and _GueltigePosition build a header and a position that pass, and the tests
 * break single fields to see which message appears. A Beleg checks its own structure first and
 * then combines the messages of its header and positions.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class PruefungTests
    {
        /// <summary>
        /// Joins expected messages with Environment.NewLine, the separator the Error texts use
        /// between messages.
        /// </summary>
        private static string _Zeilen(params string[] meldungen)
        {
            return string.Join(Environment.NewLine, meldungen);
        }

        private static Blgk _GueltigerKopf()
        {
            // Type, branch, shipping method and payment method are the header fields an invoice
            // needs filled.
            return new Blgk { blgk_key_blga = (byte)BelegArtEnum.Rechnung, blgk_key_fili = 1, blgk_reva_reva = "DHL", blgk_zaar_zahlungsart = 1 };
        }

        private static Blgp _GueltigePosition()
        {
            return new Blgp
            {
                blgp_key_agru = 1,
                blgp_key_aaus = 1,
                blgp_anr = "4711",
                blgp_menge = 1,
                blgp_key_lief = 1,
                blgp_lief_lief = 1,
                blgp_lief_kurz = "LIEF",
                blgp_groesse = "M",
                blgp_pos_ref = 1
            };
        }

        [Fact]
        public void Beleg_Error_PrueftDenBelegDannKopfUndPositionenZusammen()
        {
            var beleg = new Beleg { Kopf = _GueltigerKopf(), Positionen = new ObservableCollection<Blgp> { _GueltigePosition() } };
            var pruefung = new BelegPruefung();
            // A valid document gives an empty Error, and each Pruefung method agrees.
            Assert.Equal(string.Empty, beleg.Error);
            Assert.True(pruefung.SindDieDatenValide(beleg));
            Assert.True(pruefung.SindDieBelegkopfdatenValide(beleg.Kopf));
            Assert.True(pruefung.SindDiePositionsdatenValide(beleg.Positionen[0]));

            beleg.Kopf.blgk_zaar_zahlungsart = 0;
            beleg.Positionen[0].blgp_menge = 0;
            // Header messages come before position messages in the combined text.
            var erwartet = _Zeilen("Die Zahlungsart ist nicht angegeben.", "Die Bestellmenge fehlt.");
            Assert.Equal(erwartet, beleg.Error);
            // For the header column blgk_key_blga, the document indexer returns the full combined
            // text, not only that column's messages.
            Assert.Equal(erwartet, beleg["blgk_key_blga"]);
            Assert.False(pruefung.SindDieDatenValide(beleg));
            Assert.False(pruefung.SindDieBelegkopfdatenValide(beleg.Kopf));
            Assert.False(pruefung.SindDiePositionsdatenValide(beleg.Positionen[0]));

            beleg.Positionen = new ObservableCollection<Blgp>();
            // With no positions only the structural message is returned, although the header's
            // payment method is still missing.
            Assert.Equal("Der Beleg braucht mindestens eine Position.", beleg.Error);
            beleg.Kopf = null;
            beleg.Positionen = null;
            // Null header and null positions are both reported, with the header first.
            Assert.Equal(_Zeilen("Die Belegkopfdaten dürfen nicht leer sein.", "Die Belegpositionen dürfen nicht fehlen."), beleg.Error);
            // Checking a null document returns a message instead of throwing.
            Assert.Equal("Der Beleg darf nicht leer sein.", pruefung.FuehrePruefungenDurch(null, string.Empty).Fehlermeldungen[0].Fehlermeldung);
        }

        [Fact]
        public void Blgk_JedeSpalteMeldetIhrenFehler()
        {
            // The address flag without an address key and the negative shipping costs add to the
            // four empty required fields, giving six messages in all.
            var kopf = new Blgk { blgk_abweichende_lieferanschrift = true, blgk_reva_revk = -1m };

            Assert.Equal("Die Belegart ist nicht angegeben.", kopf["blgk_key_blga"]);
            Assert.Equal("Die Filiale ist nicht angegeben.", kopf["blgk_key_fili"]);
            Assert.Equal("Die abweichende Lieferanschrift ist nicht angegeben.", kopf["blgk_key_kund_lieferanschrift"]);
            Assert.Equal("Die Versandart ist nicht angegeben.", kopf["blgk_reva_reva"]);
            Assert.Equal("Die Versandkosten sind ungültig.", kopf["blgk_reva_revk"]);
            Assert.Equal("Die Zahlungsart ist nicht angegeben.", kopf["blgk_zaar_zahlungsart"]);
            Assert.Equal(6, kopf.Error.Split(Environment.NewLine).Length);

            kopf.blgk_key_kund_lieferanschrift = 9;
            Assert.Equal(string.Empty, kopf["blgk_key_kund_lieferanschrift"]);
            // For a credit note negative shipping costs pass and positive ones are reported, while
            // for an invoice positive costs pass.
            kopf.blgk_key_blga = (byte)BelegArtEnum.Gutschrift;
            Assert.Equal(string.Empty, kopf["blgk_reva_revk"]);
            kopf.blgk_reva_revk = 4.95m;
            Assert.Equal("Die Versandkosten sind ungültig.", kopf["blgk_reva_revk"]);
            kopf.blgk_key_blga = (byte)BelegArtEnum.Rechnung;
            Assert.Equal(string.Empty, kopf["blgk_reva_revk"]);

            // Checking this column on a default header reports
            // FehlerNummer.SchluesselNichtVorhanden as its first error.
            var fehler = new BlgkPruefung().FuehrePruefungenDurch(new Blgk(), "blgk_reva_reva").Fehlermeldungen[0];
            Assert.Equal(FehlerNummer.SchluesselNichtVorhanden, fehler.Fehlernummer);
            Assert.Equal("Die Belegkopfdaten dürfen nicht leer sein.", new BlgkPruefung().FuehrePruefungenDurch(null, string.Empty).Fehlermeldungen[0].Fehlermeldung);
        }

        [Fact]
        public void Blgp_JedeSpalteMeldetIhrenFehler()
        {
            // Only the six prices are set, to -1, and every other field keeps its default, so each
            // listed column fails.
            var position = new Blgp { blgp_vk_akt_brutto = -1m, blgp_vk_ist_brutto = -1m, blgp_vk_soll_brutto = -1m, blgp_vk_akt_netto = -1m, blgp_vk_ist_netto = -1m, blgp_vk_soll_netto = -1m };
            var erwartet = new Dictionary<string, string>
            {
                { "blgp_key_agru", "Der Artikel fehlt." },
                { "blgp_key_aaus", "Der Artikel fehlt." },
                { "blgp_anr", "Der Artikel fehlt." },
                { "blgp_menge", "Die Bestellmenge fehlt." },
                { "blgp_vk_akt_brutto", "Der Bestellpreis fehlt oder ist negativ." },
                { "blgp_vk_ist_brutto", "Der Bestellpreis fehlt oder ist negativ." },
                { "blgp_vk_soll_brutto", "Der Bestellpreis fehlt oder ist negativ." },
                { "blgp_vk_akt_netto", "Der Bestellpreis fehlt oder ist negativ." },
                { "blgp_vk_ist_netto", "Der Bestellpreis fehlt oder ist negativ." },
                { "blgp_vk_soll_netto", "Der Bestellpreis fehlt oder ist negativ." },
                { "blgp_key_lief", "Der Hersteller fehlt." },
                { "blgp_lief_lief", "Der Hersteller fehlt." },
                { "blgp_lief_kurz", "Der Hersteller fehlt." },
                { "blgp_pos_ref", "Die Positionsreferenz der Größe muss zwischen 1 und 99 liegen." },
                { "blgp_groesse", "Die Größe fehlt." }
            };
            foreach (var spalte in erwartet)
            {
                Assert.Equal(spalte.Value, position[spalte.Key]);
            }
            // Each column adds its own line, so Error has as many lines as the dictionary has
            // entries, even where columns share a text.
            Assert.Equal(erwartet.Count, position.Error.Split(Environment.NewLine).Length);
        }

        [Fact]
        public void Blgp_GroesseUndPositionsreferenzNurBeiBestellart0()
        {
            var position = _GueltigePosition();
            Assert.Equal(string.Empty, position.Error);

            // 99 is the highest reference that passes, and 100 fails.
            position.blgp_pos_ref = 99;
            Assert.Equal(string.Empty, position["blgp_pos_ref"]);
            position.blgp_pos_ref = 100;
            Assert.Equal("Die Positionsreferenz der Größe muss zwischen 1 und 99 liegen.", position["blgp_pos_ref"]);
            position.blgp_groesse = null;
            Assert.Equal("Die Größe fehlt.", position["blgp_groesse"]);

            // With Bestellart 1, size and position reference are not checked, so the broken values
            // no longer count.
            position.Bestellart = 1;
            Assert.Equal(string.Empty, position.Error);
        }

        [Fact]
        public void Blzk_PrueftSkontostufenUndIhreKaskadierung()
        {
            // Only level 2 is filled, so Error reports a gap, and column blzk_skonto2 names the
            // empty level 1.
            var konditionen = new Blzk { blzk_skonto1 = 0m, blzk_skonto2 = 2m, blzk_skonto3 = 0m, blzk_skonto4 = 0m, blzk_tage1 = 0, blzk_tage2 = 10, blzk_tage3 = 0, blzk_tage4 = 0 };
            Assert.Equal("Die Skontostufen müssen lückenlos ab Stufe 1 gefüllt sein.", konditionen.Error);
            Assert.Equal("Skonto 1 ist nicht eingetragen.", konditionen["blzk_skonto2"]);

            konditionen.blzk_skonto4 = 1m;
            // A filled level 4 lists every empty level below it, level 1 before level 3.
            Assert.Equal(_Zeilen("Skonto 1 ist nicht eingetragen.", "Skonto 3 ist nicht eingetragen."), konditionen["blzk_skonto4"]);
            // Once level 4 is filled, the empty level 3 also reports the gap at level 1.
            Assert.Equal("Skonto 1 ist nicht eingetragen.", konditionen["blzk_skonto3"]);
            // Filling levels 1 and 3 closes every gap.
            konditionen.blzk_skonto1 = 3m;
            konditionen.blzk_skonto3 = 1.5m;
            Assert.Equal(string.Empty, konditionen.Error);

            konditionen.blzk_skonto2 = -1m;
            konditionen.blzk_tage3 = -1;
            konditionen.blzk_faelligkeit = -1;
            // Negative values are reported per field: percentages first, then days, then the due
            // days.
            Assert.Equal(_Zeilen("Skonto 2 ist ungültig.", "Die Anzahl Tage für Skonto 3 ist ungültig.", "Die Anzahl Tage für die Fälligkeit ist ungültig."), konditionen.Error);
            Assert.Equal("Die Anzahl Tage für Skonto 3 ist ungültig.", konditionen["blzk_tage3"]);
            Assert.Equal("Die Anzahl Tage für die Fälligkeit ist ungültig.", konditionen["blzk_faelligkeit"]);

            // A new Blzk, with none of these fields set, reports all eight percentage and day
            // fields as invalid.
            Assert.Equal(_Zeilen("Skonto 1 ist ungültig.", "Skonto 2 ist ungültig.", "Skonto 3 ist ungültig.", "Skonto 4 ist ungültig.",
                                 "Die Anzahl Tage für Skonto 1 ist ungültig.", "Die Anzahl Tage für Skonto 2 ist ungültig.",
                                 "Die Anzahl Tage für Skonto 3 ist ungültig.", "Die Anzahl Tage für Skonto 4 ist ungültig."), new Blzk().Error);
            Assert.Equal("Die Zahlungskonditionen dürfen nicht leer sein.", new BlzkPruefung().FuehrePruefungenDurch(null, string.Empty).Fehlermeldungen[0].Fehlermeldung);
        }

        [Fact]
        public void Mast_OhneFristKeineZinsenUndGebuehrUndNichtsNegativ()
        {
            var stufe = new Mast { mast_frist = 0, mast_ueberziehungszinsen = 5m, mast_gebuehr = 2m };
            var gemeldet = new List<string>();
            stufe.PropertyChanged += (s, e) => gemeldet.Add(e.PropertyName);

            // Without a term, interest and fee must be zero, and this rule is reported on
            // mast_frist rather than on the two fields.
            Assert.Equal(_Zeilen("Ohne Frist müssen die Verzugszinsen ebenfalls leer sein.", "Ohne Frist muss die Mahngebühr ebenfalls leer sein."), stufe["mast_frist"]);
            Assert.Equal(string.Empty, stufe["mast_gebuehr"]);
            // die Frist hängt an Zinsen und Gebühr: deren Prüfung meldet sie neu
            Assert.Equal(new[] { "mast_frist" }, gemeldet);

            // With a term set, negative interest and fee are each reported, interest first.
            stufe.mast_frist = 14;
            stufe.mast_ueberziehungszinsen = -1m;
            stufe.mast_gebuehr = -2m;
            Assert.Equal(_Zeilen("Die Verzugszinsen dürfen nicht negativ sein.", "Die Mahngebühr darf nicht negativ sein."), stufe.Error);
            Assert.Equal("Die Mahngebühr darf nicht negativ sein.", stufe["mast_gebuehr"]);
        }

        [Fact]
        public void LeerePruefungen_MeldenNichts()
        {
            // These types report nothing, giving an empty Error and an empty text for the tested
            // column.
            var uebersicht = new BelegUebersicht();
            Assert.Equal(string.Empty, uebersicht.Error);
            Assert.Equal(string.Empty, uebersicht["blgk_key_blga"]);
            Assert.Equal(string.Empty, new Blgt().Error + new Blze().Error + new Blsk().Error + new Blsp().Error + new Blrp().Error
                                       + new Faktura().Error + new Blan().Error + new Sponsor().Error);
            // Unlike the Beleg, Blgk and Blzk checks above, SponsorPruefung throws
            // ArgumentNullException on a null element.
            Assert.Throws<ArgumentNullException>(() => new SponsorPruefung().FuehrePruefungenDurch(null, string.Empty));
        }
    }
}
