namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System;
    using System.Collections.ObjectModel;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class BelegsummenTests
    {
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

        private static Beleg _Beleg(SteuerEnum steuer, params Blgp[] positionen)
        {
            var beleg = new Beleg { Positionen = new ObservableCollection<Blgp>(positionen) };
            beleg.Kopf.blgk_steuer = (short)steuer;
            return beleg;
        }

        [Fact]
        public void BerechneUndAktualisiereSummen_FuelltDieSummenDesKopfesBeiZweiMwstSaetzen()
        {
            var beleg = _Beleg(SteuerEnum.Inkl,
                _Position(2, 40m, 47.60m, 110m, 130.90m, 100m, 119m, 19m),
                _Position(1, 20m, 21.40m, 60m, 64.20m, 50m, 53.50m, 7m));

            new BelegPositionensummenBerechner().BerechneUndAktualisiereSummen(beleg);

            Assert.Equal(100m, beleg.Kopf.blgk_summe_ek_netto);
            Assert.Equal(116.60m, beleg.Kopf.blgk_summe_ek_brutto);
            Assert.Equal(280m, beleg.Kopf.blgk_summe_vk_akt_netto);
            Assert.Equal(326.00m, beleg.Kopf.blgk_summe_vk_akt_brutto);
            Assert.Equal(250m, beleg.Kopf.blgk_summe_vk_ist_netto);
            Assert.Equal(291.50m, beleg.Kopf.blgk_summe_vk_ist_brutto);
            Assert.Equal(2, beleg.Kopf.blgk_anzahl_positionen);
        }
    }
}
