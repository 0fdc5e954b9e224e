/*
 * Tests the dunning check of MahnungsErstellerPruefer and the cost calculation of
 * MahnBelegBerechner against two fixed dunning levels. _Rechnung builds an open, printed invoice
 * with status 1 and 14 days to pay, and each test changes it to cover one case. _Pruefe runs the
 * overall check for a given date. The date tests show which day counts: print date plus payment
 * days plus level 1's term for an invoice not yet dunned, and last dunning date plus the next
 * level's term once a level is set. One test sends the levels through DatenvertragHelfer and
 * expects the same results afterwards.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class MahnungTests
    {
        /// <summary>
        /// All due dates in the date tests are counted from this print date of 2 March 2026.
        /// </summary>
        private static readonly DateTime _Druckdatum = new DateTime(2026, 3, 2);

        private static readonly ServerParameter _Parameter = new ServerParameter { Mandant = 1, Editor = 7, Sprache = "de" };

        /// <summary>Stufe 1: 10 Tage, 5,00 Gebühr, 5 % Zinsen; Stufe 2: 7 Tage, 10,00 Gebühr, 8 % Zinsen.</summary>
        private static ObservableCollection<Mast> _Mahnstufen()
        {
            // Level 1's 5.00 fee and 5 % rate drive the first cost test, and level 2's 10.00 fee
            // and 8 % rate drive the second.
            return new ObservableCollection<Mast>
            {
                new Mast { mast_stufe = 1, mast_frist = 10, mast_gebuehr = 5m, mast_ueberziehungszinsen = 5m },
                new Mast { mast_stufe = 2, mast_frist = 7, mast_gebuehr = 10m, mast_ueberziehungszinsen = 8m }
            };
        }

        /// <summary>Eine gedruckte, veröffentlichte, offene Rechnung, fällig nach 14 Tagen.</summary>
        private static Faktura _Rechnung()
        {
            var faktura = new Faktura { Offen = 100m };
            // Document type Rechnung, status 1, a print date and an open amount make the invoice
            // eligible, and the eligibility test breaks each condition in turn.
            faktura.Kopf.blgk_key_blga = (byte)BelegArtEnum.Rechnung;
            faktura.Kopf.blgk_status = 1;
            faktura.Kopf.blgk_druckdatum = _Druckdatum;
            faktura.Konditionen.blzk_faelligkeit = 14;
            return faktura;
        }

        /// <summary>
        /// A new checker is built for each call, so no state carries over between calls of _Pruefe.
        /// </summary>
        private static Ergebnis<bool> _Pruefe(DateTime datum, params Faktura[] fakturas)
        {
            return new MahnungsErstellerPruefer().KoennenMahnungenErstelltWerdenFuer(_Parameter, fakturas, _Mahnstufen(), datum);
        }

        [Fact]
        public void KoennenMahnungenErstelltWerdenFuer_UeberfaelligeRechnungen_IstOk()
        {
            // Thirty days after printing is past 2 March + 14 + 10, so both invoices are overdue
            // and the content is true.
            var ergebnis = _Pruefe(_Druckdatum.AddDays(30), _Rechnung(), _Rechnung());

            Assert.Equal(ErgebnisStatusEnum.Ok, ergebnis.Status);
            Assert.True(ergebnis.Inhalt);
        }

        [Fact]
        public void Faelligkeit_InStufe0_DruckdatumPlusFaelligkeitPlusFristDerStufe1()
        {
            // 2.3. + 14 + 10 Tage = 26.3.: erst danach mahnbar
            Assert.Equal(ErgebnisStatusEnum.Fehler, _Pruefe(new DateTime(2026, 3, 25), _Rechnung()).Status);
            // The due day itself is still refused, and dunning is allowed only from the day after,
            // 27 March.
            Assert.Equal(ErgebnisStatusEnum.Fehler, _Pruefe(new DateTime(2026, 3, 26), _Rechnung()).Status);
            Assert.Equal(ErgebnisStatusEnum.Ok, _Pruefe(new DateTime(2026, 3, 27), _Rechnung()).Status);

            // ohne Mahnstufen zählt nur die Fälligkeit: 2.3. + 14 = 16.3.
            var pruefer = new MahnungsErstellerPruefer();
            // With null levels no term is added, so 17 March, the day after 16 March, already
            // passes.
            var ohneStufen = pruefer.KoennenMahnungenErstelltWerdenFuer(_Parameter, new[] { _Rechnung() }, null, new DateTime(2026, 3, 17));
            Assert.Equal(ErgebnisStatusEnum.Ok, ohneStufen.Status);
        }

        [Fact]
        public void Faelligkeit_InSpaetererStufe_MahndatumPlusFristDerNaechstenStufe()
        {
            var faktura = _Rechnung();
            faktura.Kopf.blgk_mahnstufe = 1;
            faktura.Kopf.blgk_mahndatum = new DateTime(2026, 4, 1);

            // 1.4. + 7 Tage der Stufe 2 = 8.4., die Fälligkeit zählt nicht mehr
            Assert.Equal(ErgebnisStatusEnum.Fehler, _Pruefe(new DateTime(2026, 4, 7), faktura).Status);
            Assert.Equal(ErgebnisStatusEnum.Fehler, _Pruefe(new DateTime(2026, 4, 8), faktura).Status);
            Assert.Equal(ErgebnisStatusEnum.Ok, _Pruefe(new DateTime(2026, 4, 9), faktura).Status);

            // Without a dunning date, an invoice at level 1 is refused even on 9 April.
            faktura.Kopf.blgk_mahndatum = null;
            Assert.Equal(ErgebnisStatusEnum.Fehler, _Pruefe(new DateTime(2026, 4, 9), faktura).Status);
        }

        [Fact]
        public void Faelligkeit_MitMahnstufenVomServer_ZaehltDieFristIhrerStufe()
        {
            // Round-trips the levels through DataContractSerializer, and the same dates must give
            // the same results as with the original list.
            var vomServer = DatenvertragHelfer.UeberDenVertrag(_Mahnstufen());
            var pruefer = new MahnungsErstellerPruefer();

            Assert.Equal(ErgebnisStatusEnum.Fehler, pruefer.KoennenMahnungenErstelltWerdenFuer(_Parameter, new[] { _Rechnung() }, vomServer, new DateTime(2026, 3, 26)).Status);
            Assert.Equal(ErgebnisStatusEnum.Ok, pruefer.KoennenMahnungenErstelltWerdenFuer(_Parameter, new[] { _Rechnung() }, vomServer, new DateTime(2026, 3, 27)).Status);
            // The second level's fee is still 10.00 after the round trip.
            Assert.Equal(10m, vomServer[1].mast_gebuehr);
        }

        [Fact]
        public void KannFakturaAlsMahnungFortgefuehrtWerden_NurOffeneGedruckteVeroeffentlichteUnerledigteRechnungen()
        {
            var pruefer = new MahnungsErstellerPruefer();
            // On this checker the overall check runs with the levels and a date 30 days after
            // printing before any single invoice is tested.
            pruefer.KoennenMahnungenErstelltWerdenFuer(_Parameter, new[] { _Rechnung() }, _Mahnstufen(), _Druckdatum.AddDays(30));
            Assert.True(pruefer.KannFakturaAlsMahnungFortgefuehrtWerden(_Rechnung()));

            // Each action breaks one condition of an eligible invoice: the settled flag, the print
            // date, the status, the open amount or the document type, and every variant must be
            // refused.
            var aenderungen = new List<Action<Faktura>>
            {
                f => f.Kopf.blgk_erledigt = true,
                f => f.Kopf.blgk_druckdatum = null,
                f => f.Kopf.blgk_status = 0,
                f => f.Offen = 0m,
                f => f.Kopf.blgk_key_blga = (byte)BelegArtEnum.Gutschrift
            };
            foreach (var aenderung in aenderungen)
            {
                var faktura = _Rechnung();
                aenderung(faktura);
                Assert.False(pruefer.KannFakturaAlsMahnungFortgefuehrtWerden(faktura));
            }
        }

        [Fact]
        public void KoennenMahnungenErstelltWerdenFuer_MeldetFehlendeUndNichtMahnbareRechnungen()
        {
            // With no invoices the status is Fehler, the content is false and the message says
            // none were passed.
            var keine = _Pruefe(_Druckdatum.AddDays(30));
            Assert.Equal(ErgebnisStatusEnum.Fehler, keine.Status);
            Assert.False(keine.Inhalt);
            Assert.Equal("Es wurden keine Rechnungen übergeben.", keine.Fehler.Fehlermeldungen[0].Fehlermeldung);

            var erledigt = _Rechnung();
            erledigt.Kopf.blgk_erledigt = true;
            // One eligible and one settled invoice: the single unfit invoice makes the whole check
            // fail with a message about some of the chosen invoices.
            var einige = _Pruefe(_Druckdatum.AddDays(30), _Rechnung(), erledigt);
            Assert.Equal(ErgebnisStatusEnum.Fehler, einige.Status);
            Assert.Equal("Für einige der gewählten Rechnungen kann keine Mahnung erstellt werden.", einige.Fehler.Fehlermeldungen[0].Fehlermeldung);
        }

        /// <summary>
        /// Parent document with 291.50 gross, 250 net, 5.95 shipping at 19 % VAT and 100 paid, from
        /// which the cost tests derive interest.
        /// </summary>
        private static Beleg _Mutterbeleg()
        {
            var beleg = new Beleg();
            beleg.Kopf.blgk_summe_vk_ist_brutto = 291.50m;
            beleg.Kopf.blgk_summe_vk_ist_netto = 250m;
            beleg.Kopf.blgk_reva_revk = 5.95m;
            beleg.Kopf.blgk_versandkosten_mwst_proz = 19m;
            beleg.Kopf.blgk_summe_bezahlt = 100m;
            return beleg;
        }

        [Fact]
        public void BerechneWerteFuerBelege_ErhoehtDieStufeUndSetztGebuehrUndZinsenInBeideBelege()
        {
            var mutter = _Mutterbeleg();
            var mahnung = new Beleg();
            mahnung.Kopf.blgk_belegdatum = new DateTime(2026, 5, 4);
            mahnung.Rechnungsanschrift.blan_key_blgk = 12;
            mahnung.Lieferanschrift.blan_key_blgk = 12;
            // The calculator keeps the levels, and its interest amounts can be read as properties
            // after the call.
            var berechner = new MahnBelegBerechner(_Mahnstufen());

            berechner.BerechneWerteFuerBelege(mutter, mahnung);

            // The parent moves from level 0 to level 1, and both documents take the dunning
            // document's date as their dunning date.
            Assert.Equal(1, mutter.Kopf.blgk_mahnstufe);
            Assert.Equal(new DateTime(2026, 5, 4), mutter.Kopf.blgk_mahndatum);
            Assert.Equal(1, mahnung.Kopf.blgk_mahnstufe);
            Assert.Equal(new DateTime(2026, 5, 4), mahnung.Kopf.blgk_mahndatum);
            Assert.Equal(0, mahnung.Rechnungsanschrift.blan_key_blgk + mahnung.Lieferanschrift.blan_key_blgk);
            // (291,50 + 5,95 - 100) x 5 % = 9,8725; netto (250 + 5,95 / 1,19 - 100) x 5 % = 7,75
            Assert.Equal(9.8725m, berechner.UeberziehungsKostenBrutto);
            Assert.Equal(7.75m, berechner.UeberziehungsKostenNetto);
            foreach (var kopf in new[] { mutter.Kopf, mahnung.Kopf })
            {
                // 14.87 is fee 5.00 + gross interest 9.8725, rounded to two places, and the net
                // field is expected to hold the same value.
                Assert.Equal(14.87m, kopf.blgk_zusatzkosten_brutto);
                Assert.Equal(14.87m, kopf.blgk_zusatzkosten_netto);
            }
        }

        [Fact]
        public void BerechneWerteFuerBeleg_RechnetDieKostenDerStufeDesBelegsOhneSieZuErhoehen()
        {
            var beleg = _Mutterbeleg();
            // Level 2 is set directly, and this single-document call must leave it unchanged.
            beleg.Kopf.blgk_mahnstufe = 2;

            new MahnBelegBerechner(_Mahnstufen()).BerechneWerteFuerBeleg(beleg);

            // 10,00 + 197,45 x 8 % = 25,796
            Assert.Equal(2, beleg.Kopf.blgk_mahnstufe);
            // 25.796 rounded to two places gives 25.80.
            Assert.Equal(25.80m, beleg.Kopf.blgk_zusatzkosten_brutto);
        }
    }
}
