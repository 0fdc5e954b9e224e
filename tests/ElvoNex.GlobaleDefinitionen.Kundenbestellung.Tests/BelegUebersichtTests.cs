/*
 * Tests for the display properties of BelegUebersicht. The notification text depends on the Kopf's
 * blgk_kund_benachrichtigung value. The customer text is the customer number followed by the
 * company, or by "name1, name2" when no company is set.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using global::GlobaleDefinitionen;

    using Xunit;

    public class BelegUebersichtTests
    {
        [Fact]
        public void Benachrichtigung_IstDerResourcentextDerBenachrichtigungsartDesKopfes()
        {
            var uebersicht = new BelegUebersicht();
            // A new overview with the default notification value shows "Keine". Values 1 and 5
            // show "E-Mail" and "Mobil".
            Assert.Equal("Keine", uebersicht.Benachrichtigung);

            uebersicht.Kopf.blgk_kund_benachrichtigung = 1;
            Assert.Equal("E-Mail", uebersicht.Benachrichtigung);
            uebersicht.Kopf.blgk_kund_benachrichtigung = 5;
            Assert.Equal("Mobil", uebersicht.Benachrichtigung);
        }

        [Fact]
        public void KundeAnzeigeText_MitFirmaSonstMitNamen()
        {
            var mitFirma = new BelegUebersicht();
            mitFirma.Kopf.blgk_kund_kund = 1234;
            mitFirma.Rechnungsanschrift.blan_firma = "Sport GmbH";
            mitFirma.Rechnungsanschrift.blan_name1 = "Müller";
            // When a company is set it is used and name1 is ignored.
            Assert.Equal("1234 Sport GmbH", mitFirma.KundeAnzeigeText);

            var mitNamen = new BelegUebersicht();
            mitNamen.Kopf.blgk_kund_kund = 1234;
            mitNamen.Kopf.blgk_key_kund = 5;
            mitNamen.Rechnungsanschrift.blan_name1 = "Müller";
            mitNamen.Rechnungsanschrift.blan_name2 = "Hans";
            Assert.Equal("1234 Müller, Hans", mitNamen.KundeAnzeigeText);

            // With no number and no names the text is empty, not just a space.
            Assert.Equal(string.Empty, new BelegUebersicht().KundeAnzeigeText);
        }
    }
}
