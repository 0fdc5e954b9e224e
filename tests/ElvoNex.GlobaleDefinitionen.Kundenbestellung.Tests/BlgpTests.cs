/*
 * Checks two jobs of a Blgp position. ArtikelAnzeigeText parses a "quantity*article/size" text
 * into blgp_menge, blgp_anr and blgp_groesse, and it builds that text back from those fields. The
 * price and VAT methods copy values from a PreisPosition and a percentage onto the position.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using global::GlobaleDefinitionen;

    using Xunit;

    public class BlgpTests
    {
        [Fact]
        public void ArtikelAnzeigeText_ZerlegtDieEingabeUndSetztSieWiederZusammen()
        {
            var eingegeben = new Blgp { ArtikelAnzeigeText = "3*4711/XL" };
            Assert.Equal(3, eingegeben.blgp_menge);
            Assert.Equal("4711", eingegeben.blgp_anr);
            Assert.Equal("XL", eingegeben.blgp_groesse);

            Assert.Equal("2*0815/M", new Blgp { blgp_menge = 2, blgp_anr = "0815", blgp_groesse = "M" }.ArtikelAnzeigeText);
            // When blgp_groesse is unset, the built text has no "/size" part, so 2 and 0815 give
            // "2*0815".
            Assert.Equal("2*0815", new Blgp { blgp_menge = 2, blgp_anr = "0815" }.ArtikelAnzeigeText);

            // With no "*" prefix the whole text becomes the article number, the quantity is
            // expected to be 1 and the size stays null.
            var ohneMenge = new Blgp { ArtikelAnzeigeText = "4711" };
            Assert.Equal(1, ohneMenge.blgp_menge);
            Assert.Equal("4711", ohneMenge.blgp_anr);
            Assert.Null(ohneMenge.blgp_groesse);
        }

        [Fact]
        public void TragePreisDerPositionEin_UebernimmtDiePreiseUndFehlendeAlsNull()
        {
            // Only the purchase net price and the current sale price are set, and the test expects
            // the other purchase and target prices to come out as 0.
            var preis = new PreisPosition { KannDieserPreisReduziertWerden = true };
            preis.Ek.arek_netto = 10m;
            preis.Vk.arvk_vk_akt = 19.99m;
            var position = new Blgp();

            position.TragePreisDerPositionEin(preis);
            position.TrageMwstProzentDerPositionEin(7m);

            Assert.Equal(10m, position.blgp_ek_netto);
            Assert.Equal(0m, position.blgp_ek_brutto);
            Assert.Equal(0m, position.blgp_vk_soll_brutto);
            Assert.Equal(19.99m, position.blgp_vk_akt_brutto);
            // The actual sale price is expected to take the current price of 19.99 as well.
            Assert.Equal(19.99m, position.blgp_vk_ist_brutto);
            Assert.True(position.blgp_rabattierfaehig);
            Assert.Equal(7m, position.blgp_mwst_proz);
        }
    }
}
