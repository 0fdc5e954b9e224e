/*
 * Tests for the Beleg total calculations. BelegPositionensummenBerechner writes position totals
 * into the Kopf, and BelegZahlungssummenBerechner writes payment totals into it.
 * BelegsummenHelperFabrik picks an incl-VAT, plus-VAT or no-VAT helper from blgk_steuer, and that
 * helper derives VAT lines, discounts, amounts due and report totals from those Kopf fields. The
 * sample invoice has 2 x 119.00 at 19 %, 1 x 53.50 at 7 %, shipping 5.95, extra costs 2.50/2.10
 * and payments 119.00 (a down payment) and 10.00. Most expected values below are traced from these
 * numbers.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class BelegsummenTests
    {
        /// <summary>
        /// Every price is a unit price. The calculator multiplies each by menge, so ek_netto 40
        /// with menge 2 gives 80.
        /// </summary>
        private static Blgp _Position(int menge, decimal ekNetto, decimal ekBrutto, decimal vkAktNetto, decimal vkAktBrutto, decimal vkIstNetto, decimal vkIstBrutto, decimal mwst)
        {
            return new Blgp
            {
                blgp_menge = menge,
                blgp_ek_netto = ekNetto,
                blgp_ek_brutto = ekBrutto,
                blgp_vk_akt_netto = vkAktNetto,
                blgp_vk_akt_brutto = vkAktBrutto,
                blgp_vk_ist_netto = vkIstNetto,
                blgp_vk_ist_brutto = vkIstBrutto,
                blgp_mwst_proz = mwst
            };
        }

        /// <summary>
        /// The tax mode is stored in the Kopf as a short. Both the calculator and the helper
        /// factory read it from there.
        /// </summary>
        private static Beleg _Beleg(SteuerEnum steuer, params Blgp[] positionen)
        {
            var beleg = new Beleg { Positionen = new ObservableCollection<Blgp>(positionen) };
            beleg.Kopf.blgk_steuer = (short)steuer;
            return beleg;
        }

        /// <summary>
        /// 2 x 119,00 (netto 100,00) zu 19 % und 1 x 53,50 (netto 50,00) zu 7 %, aktuelle Preise 130,90/110,00 und 64,20/60,00;
        /// Versand 5,95 zu 19 %, Zusatzkosten 2,50/2,10; Zahlungen: Anzahlung 119,00 und 10,00.
        /// </summary>
        private static Beleg _Rechnung(SteuerEnum steuer)
        {
            var beleg = _Beleg(steuer,
                _Position(2, 40m, 47.60m, 110m, 130.90m, 100m, 119m, 19m),
                _Position(1, 20m, 21.40m, 60m, 64.20m, 50m, 53.50m, 7m));
            beleg.Kopf.blgk_reva_revk = 5.95m;
            beleg.Kopf.blgk_versandkosten_mwst_proz = 19m;
            beleg.Kopf.blgk_zusatzkosten_brutto = 2.50m;
            beleg.Kopf.blgk_zusatzkosten_netto = 2.10m;
            beleg.Zahlungen = new ObservableCollection<Blze>
            {
                new Blze { blze_betrag = 119m, blze_ist_anzahlung = true },
                new Blze { blze_betrag = 10m }
            };
            // The position totals and then the payment totals must be filled before any total is
            // read. The helpers and the Beleg's sum properties work from these Kopf fields.
            new BelegPositionensummenBerechner().BerechneUndAktualisiereSummen(beleg);
            new BelegZahlungssummenBerechner().AktualisiereSummen(beleg.Kopf, beleg.Zahlungen);
            return beleg;
        }

        private static IBelegsummenHelper _ErmittleReportdaten(Beleg beleg)
        {
            // Passing null as the previous helper always creates a new one of the type that
            // matches the tax mode.
            var helper = new BelegsummenHelperFabrik().Erzeuge((SteuerEnum)beleg.Kopf.blgk_steuer, null);
            // This call fills the helper's properties, so it must come before any of them is read.
            helper.ErmittleBenoetigteDatenFuerDenReportdruck(beleg);
            return helper;
        }

        [Fact]
        public void BerechneUndAktualisiereSummen_FuelltDieSummenDesKopfesBeiZweiMwstSaetzen()
        {
            var beleg = _Beleg(SteuerEnum.Inkl,
                _Position(2, 40m, 47.60m, 110m, 130.90m, 100m, 119m, 19m),
                _Position(1, 20m, 21.40m, 60m, 64.20m, 50m, 53.50m, 7m));

            new BelegPositionensummenBerechner().BerechneUndAktualisiereSummen(beleg);

            // EK netto is 2 x 40 + 1 x 20 = 100 and EK brutto is 2 x 47.60 + 21.40 = 116.60. The
            // VK sums work the same way, for example akt brutto 2 x 130.90 + 64.20 = 326.00.
            Assert.Equal(100m, beleg.Kopf.blgk_summe_ek_netto);
            Assert.Equal(116.60m, beleg.Kopf.blgk_summe_ek_brutto);
            Assert.Equal(280m, beleg.Kopf.blgk_summe_vk_akt_netto);
            Assert.Equal(326.00m, beleg.Kopf.blgk_summe_vk_akt_brutto);
            Assert.Equal(250m, beleg.Kopf.blgk_summe_vk_ist_netto);
            Assert.Equal(291.50m, beleg.Kopf.blgk_summe_vk_ist_brutto);
            Assert.Equal(2, beleg.Kopf.blgk_anzahl_positionen);
        }

        [Fact]
        public void BerechneUndAktualisiereSummen_OhneBelegWirftUndOhnePositionenSindAlleSummenNull()
        {
            var berechner = new BelegPositionensummenBerechner();
            // A null Beleg raises ArgumentNullException rather than being skipped.
            Assert.Throws<ArgumentNullException>(() => berechner.BerechneUndAktualisiereSummen(null));

            var beleg = _Beleg(SteuerEnum.Inkl);
            // Nonzero values are set in advance so the test can prove that an empty Beleg
            // overwrites them with 0.
            beleg.Kopf.blgk_summe_ek_netto = 1m;
            beleg.Kopf.blgk_summe_ek_brutto = 1m;
            beleg.Kopf.blgk_summe_vk_akt_netto = 1m;
            beleg.Kopf.blgk_summe_vk_akt_brutto = 1m;
            beleg.Kopf.blgk_summe_vk_ist_netto = 1m;
            beleg.Kopf.blgk_summe_vk_ist_brutto = 1m;
            beleg.Kopf.blgk_anzahl_positionen = 3;

            berechner.BerechneUndAktualisiereSummen(beleg);

            // The six sums add up to 0 and the position count drops from 3 to 0.
            Assert.Equal(0m, beleg.Kopf.blgk_summe_ek_netto + beleg.Kopf.blgk_summe_ek_brutto + beleg.Kopf.blgk_summe_vk_akt_netto
                             + beleg.Kopf.blgk_summe_vk_akt_brutto + beleg.Kopf.blgk_summe_vk_ist_netto + beleg.Kopf.blgk_summe_vk_ist_brutto);
            Assert.Equal(0, beleg.Kopf.blgk_anzahl_positionen);
        }

        [Fact]
        public void BelegsummenHelperFabrik_GibtJeSteuerDenHelperUndDieBruttosummeFolgtIhm()
        {
            var fabrik = new BelegsummenHelperFabrik();
            var inkl = fabrik.Erzeuge(SteuerEnum.Inkl, null);
            Assert.IsType<BelegsummenHelperInklMwst>(inkl);
            // A previous helper of another tax type is replaced by a new one.
            Assert.IsType<BelegsummenHelperZzglMwst>(fabrik.Erzeuge(SteuerEnum.Zzgl, inkl));
            Assert.IsType<BelegsummenHelperOhneMwst>(fabrik.Erzeuge(SteuerEnum.Ohne, inkl));
            // A previous helper of the matching type is returned as is.
            Assert.Same(inkl, fabrik.Erzeuge(SteuerEnum.Inkl, inkl));

            // 3 x 9,99 brutto: inkl. MwSt die Summe der Bruttopreise, zzgl. MwSt 3 x 8,40 netto x 1,19 = 29,988
            var inklBeleg = _Beleg(SteuerEnum.Inkl, _Position(3, 0m, 0m, 0m, 0m, 8.40m, 9.99m, 19m));
            var zzglBeleg = _Beleg(SteuerEnum.Zzgl, _Position(3, 0m, 0m, 0m, 0m, 8.40m, 9.99m, 19m));
            new BelegPositionensummenBerechner().BerechneUndAktualisiereSummen(inklBeleg);
            new BelegPositionensummenBerechner().BerechneUndAktualisiereSummen(zzglBeleg);

            Assert.Equal(29.97m, inklBeleg.Kopf.blgk_summe_vk_ist_brutto);
            // Plus VAT, the gross total comes from the net: 29.988 rounded to two places is 29.99.
            // Incl. VAT it is 3 x 9.99 = 29.97.
            Assert.Equal(29.99m, zzglBeleg.Kopf.blgk_summe_vk_ist_brutto);
        }

        [Fact]
        public void InklMwst_AufGrundlageDesGesamtbrutto_NimmtDasNettoAusDemBrutto()
        {
            var beleg = _Beleg(SteuerEnum.Inkl, _Position(3, 0m, 0m, 0m, 0m, 8.39m, 9.99m, 19m));
            beleg.Kopf.blgk_mwst_berechnungsart = (byte)SteuerBerechnungsartEnum.AufGrundlageDesGesamtbrutto;
            new BelegPositionensummenBerechner().BerechneUndAktualisiereSummen(beleg);

            var zeile = _ErmittleReportdaten(beleg).MwStPositionen.Single();

            // 29,97 / 1,19 = 25,184 statt 3 x 8,39 = 25,17
            Assert.Equal(25.18m, zeile.Netto);
            // The VAT is the gross minus the derived net: 29.97 - 25.18 = 4.79.
            Assert.Equal(4.79m, zeile.MwstWert);
        }

        [Fact]
        public void ErmittleBenoetigteDatenFuerDenReportdruck_InklMwst_ErgibtAlleSummenDerRechnung()
        {
            var helper = _ErmittleReportdaten(_Rechnung(SteuerEnum.Inkl));

            // There is one line for each rate (19 % and 7 %) plus one for the down payment. The
            // 10.00 payment is not a down payment and gets no line.
            Assert.Equal(3, helper.MwStPositionen.Count);
            var satz19 = helper.MwStPositionen.Single(x => !x.IstZahlung && x.MwstSatz == 19m);
            // At 19 % the gross is 2 x 119.00 = 238 and the net is 2 x 100 = 200, so the VAT is
            // 38. At 7 % it is 53.50, 50 and 3.50.
            Assert.Equal(new[] { 200m, 38m, 238m }, new[] { satz19.Netto, satz19.MwstWert, satz19.Brutto });
            var satz7 = helper.MwStPositionen.Single(x => !x.IstZahlung && x.MwstSatz == 7m);
            Assert.Equal(new[] { 50m, 3.50m, 53.50m }, new[] { satz7.Netto, satz7.MwstWert, satz7.Brutto });
            // nur die Anzahlung, zum höchsten Satz: 119,00 / 1,19
            var anzahlung = helper.MwStPositionen.Single(x => x.IstZahlung);
            Assert.Equal(new[] { 19m, 100m, 19m, 119m }, new[] { anzahlung.MwstSatz, anzahlung.Netto, anzahlung.MwstWert, anzahlung.Brutto });

            // Shipping of 5.95 at 19 % splits into 5.00 net and 0.95 VAT.
            Assert.Equal(5.00m, helper.VersandkostenNetto);
            Assert.Equal(0.95m, helper.MwstVersandkosten);
            // The total VAT is 38 + 3.50 + 0.95 = 42.45. The VAT in the down payment line is not
            // subtracted.
            Assert.Equal(42.45m, helper.MwstGesamt);
            // This is the position gross plus shipping: 291.50 + 5.95 = 297.45.
            Assert.Equal(297.45m, helper.SummeInklMwst);
            // 100 - 291,50 x 100 / 326,00 = 10,58; Wert = Ist - Akt
            Assert.Equal(10.6m, helper.GesamtRabattProzent);
            // The discount value is 291.50 - 326.00 = -34.50, so it is negative when the actual
            // price is below the current price.
            Assert.Equal(-34.50m, helper.GesamtRabattWert);
            // Adding the 2.50 gross extra costs gives 299.95. The total without them is 297.45.
            Assert.Equal(299.95m, helper.GesamtRechnungssummeMitZusatzkosten);
            Assert.Equal(297.45m, helper.GesamtRechnungssummeOhneZusatzkosten);
            // The open amount is 299.95 minus both payments (119.00 + 10.00 = 129.00), so the down
            // payment counts as paid.
            Assert.Equal(170.95m, helper.OffenerBetrag);
            // The Skonto base is the total without the extra costs.
            Assert.Equal(297.45m, helper.SummeFuerSkonto);
        }

        [Fact]
        public void SummenDerAbbildungen_BerechnenSichUeberDenHelperIhrerSteuer()
        {
            var beleg = _Rechnung(SteuerEnum.Inkl);
            // Faktura and BelegUebersicht share only the Kopf and still give the same totals. This
            // shows the totals come from the Kopf and its tax mode alone.
            var faktura = new Faktura { Kopf = beleg.Kopf };
            var uebersicht = new BelegUebersicht { Kopf = beleg.Kopf };

            Assert.Equal(299.95m, beleg.GesamtRechnungssumme);
            Assert.Equal(170.95m, beleg.GesamtFaelligeSumme);
            // The dunning amount is 297.45 - 129.00 = 168.45, which is the due amount without the
            // 2.50 extra costs.
            Assert.Equal(168.45m, beleg.SummeFuerMahnung);
            Assert.Equal(299.95m, faktura.GesamtRechnungssumme);
            Assert.Equal(170.95m, uebersicht.GesamtFaelligeSumme);

            Assert.Equal(5.00m, beleg.Kopf.VersandkostenNetto);
            Assert.Equal(297.45m, beleg.Kopf.GesamtVkIstBruttoMitVersandkosten);
            // The net with shipping is 250 + 5.00 = 255.00. With the 2.10 net extra costs it is
            // 257.10.
            Assert.Equal(255.00m, beleg.Kopf.GesamtVkIstNettoMitVersandkosten);
            Assert.Equal(299.95m, beleg.Kopf.GesamtVkIstBruttoMitZusatzkosten);
            Assert.Equal(257.10m, beleg.Kopf.GesamtVkIstNettoMitZusatzkosten);
            // The gross discount is 326.00 - 291.50 = 34.50 and the net discount is 280 - 250 =
            // 30, both positive here. The helper's GesamtRabattWert has the opposite sign.
            Assert.Equal(34.50m, beleg.Kopf.GesamtRabattBrutto);
            Assert.Equal(30m, beleg.Kopf.GesamtRabattNetto);
        }

        [Fact]
        public void ErmittleBenoetigteDatenFuerDenReportdruck_ZzglMwst_RechnetBruttoUndRabattAusDemNetto()
        {
            var beleg = _Rechnung(SteuerEnum.Zzgl);
            var helper = _ErmittleReportdaten(beleg);

            // Plus VAT, the 19 % gross is 200 x 1.19 = 238, the same as the incl-VAT case.
            Assert.Equal(238m, helper.MwStPositionen.Single(x => !x.IstZahlung && x.MwstSatz == 19m).Brutto);
            // 100 - 250 x 100 / 280 = 10,71; Wert = Ist - Akt netto
            Assert.Equal(10.7m, helper.GesamtRabattProzent);
            // The discount uses net values: 250 - 280 = -30.
            Assert.Equal(-30m, helper.GesamtRabattWert);
            Assert.Equal(299.95m, helper.GesamtRechnungssummeMitZusatzkosten);
        }

        [Fact]
        public void ErmittleBenoetigteDatenFuerDenReportdruck_OhneMwst_RechnetMitNettobetraegen()
        {
            var beleg = _Rechnung(SteuerEnum.Ohne);
            var helper = _ErmittleReportdaten(beleg);

            Assert.IsType<BelegsummenHelperOhneMwst>(helper);
            // With no VAT every total is net: 250 + 5.00 shipping = 255.00, and 255.00 + 2.10 net
            // extra costs = 257.10.
            Assert.Equal(255.00m, helper.SummeInklMwst);
            Assert.Equal(255.00m, helper.GesamtRechnungssummeOhneZusatzkosten);
            Assert.Equal(257.10m, helper.GesamtRechnungssummeMitZusatzkosten);
            // The open amount is 257.10 - 129.00 = 128.10.
            Assert.Equal(128.10m, helper.OffenerBetrag);
            Assert.Equal(255.00m, helper.SummeFuerSkonto);
            Assert.Equal(255.00m, beleg.Kopf.GesamtVkIstBruttoMitVersandkosten);
            // Even the Kopf's gross properties follow the net values, so the gross discount equals
            // the net discount of 30.
            Assert.Equal(30m, beleg.Kopf.GesamtRabattBrutto);
        }

        [Fact]
        public void AktualisiereSummen_SummiertDieZahlungenUndOhneZahlungenStehtAllesAufNull()
        {
            var kopf = new Blgk();
            var berechner = new BelegZahlungssummenBerechner();

            // A payment with no amount counts as 0 but still adds to the count: 50.25 + 20 = 70.25
            // over 3 payments.
            berechner.AktualisiereSummen(kopf, new[] { new Blze { blze_betrag = 50.25m }, new Blze(), new Blze { blze_betrag = 20m } });
            Assert.Equal(70.25m, kopf.blgk_summe_bezahlt);
            Assert.Equal(3, kopf.blgk_anzahl_zahlungen);

            // A null payment list resets both values to 0. This overwrites the results of the call
            // above.
            berechner.AktualisiereSummen(kopf, null);
            Assert.Equal(0m, kopf.blgk_summe_bezahlt);
            Assert.Equal(0, kopf.blgk_anzahl_zahlungen);
        }

        [Fact]
        public void AktualisiereSummen_MitZahlungenVomServer_SummiertIhreBetraege()
        {
            var kopf = new Blgk();
            // The collection is passed through DatenvertragHelfer.UeberDenVertrag before summing.
            // The last assertion checks that blze_belegnummer is still present after that.
            var vomServer = DatenvertragHelfer.UeberDenVertrag(new ObservableCollection<Blze> { new Blze { blze_betrag = 50.25m, blze_belegnummer = "Z-1" } });

            new BelegZahlungssummenBerechner().AktualisiereSummen(kopf, vomServer);
            Assert.Equal(50.25m, kopf.blgk_summe_bezahlt);
            Assert.Equal("Z-1", vomServer[0].blze_belegnummer);
        }

        [Fact]
        public void Zahlung_BelegAnzeigeTextFolgtDerBelegnummerUndAendertNichtDieGleichheit()
        {
            var zahlung = new Blze();
            var gleich = new Blze { blze_belegnummer = "Z-2" };
            // Without a Belegnummer the display text is an empty string, and it changes whenever
            // the number changes.
            Assert.Equal(string.Empty, zahlung.BelegAnzeigeText);

            zahlung.blze_belegnummer = "Z-1";
            Assert.Equal("Z-1", zahlung.BelegAnzeigeText);
            zahlung.blze_belegnummer = "Z-2";
            Assert.Equal("Z-2", zahlung.BelegAnzeigeText);
            // Reading BelegAnzeigeText earlier does not stop the payment from being equal to a
            // fresh one with the same Belegnummer, with equal hash codes too.
            Assert.True(zahlung.Equals(gleich));
            Assert.Equal(gleich.GetHashCode(), zahlung.GetHashCode());
        }
    }
}
