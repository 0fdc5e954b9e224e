/*
 * Tests the editing behaviour of Beleg with its Kopf, its Blgp positions and its Blan addresses.
 * It covers selection passed between Beleg and positions, status changes, marking as erledigt and
 * bank data in the Kopf. It also covers the customer display texts, value equality and the
 * notifications of a Blan.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class BelegBearbeitenTests
    {
        /// <summary>
        /// Builds a Beleg whose Positionen hold exactly the given positions, in order.
        /// </summary>
        private static Beleg _Beleg(params Blgp[] positionen)
        {
            return new Beleg { Positionen = new ObservableCollection<Blgp>(positionen) };
        }

        [Fact]
        public void Ausgewaehlt_BelegWaehltSeineOffenenPositionenUndPositionenDenBeleg()
        {
            var offen = new Blgp();
            var erledigt = new Blgp { blgp_erledigt = true };
            var beleg = _Beleg(offen, erledigt);

            // Selecting the Beleg selects only the positions that are not erledigt.
            beleg.Ausgewaehlt = true;
            Assert.True(offen.Ausgewaehlt);
            Assert.False(erledigt.Ausgewaehlt);

            // A position's change selects or deselects the Beleg but does not pass on to the other
            // positions. After the erledigt one is selected, the open one stays deselected.
            offen.Ausgewaehlt = false;
            Assert.False(beleg.Ausgewaehlt);
            erledigt.Ausgewaehlt = true;
            Assert.True(beleg.Ausgewaehlt);
            Assert.False(offen.Ausgewaehlt);
        }

        [Fact]
        public void AddPosition_DiePositionWaehltDenBelegUndMachtIhnBearbeitet()
        {
            var beleg = _Beleg();
            var position = new Blgp { blgp_menge = 1, Status = ElementStatus.Geladen };
            beleg.Status = ElementStatus.Geladen;
            // AddPosition has to connect the position to the Beleg; the asserts below show that
            // its selection and its edits reach the Beleg.
            beleg.AddPosition(position);

            position.Ausgewaehlt = true;
            Assert.True(beleg.Ausgewaehlt);
            position.blgp_menge = 2;
            Assert.Equal(ElementStatus.Bearbeitet, beleg.Status);
        }

        [Fact]
        public void SetzeBelegAufErledigt_ErledigtDieAusgewaehltenUndZuletztDenKopf()
        {
            var erste = new Blgp { Ausgewaehlt = true };
            var zweite = new Blgp();
            var beleg = _Beleg(erste, zweite);
            var parameter = new ServerParameter { Editor = 7 };
            // Taken before the call, so InRange brackets the edit time set during it.
            var vorher = DateTime.Now;

            // Only the selected position is set erledigt, with the editor from the parameter. The
            // Kopf stays open while the second position is neither selected nor erledigt.
            beleg.SetzeBelegAufErledigt(parameter);
            Assert.True(erste.blgp_erledigt);
            Assert.Equal(7, erste.blgp_editor);
            Assert.InRange(erste.blgp_editdat, vorher, DateTime.Now);
            Assert.False(zweite.blgp_erledigt);
            Assert.False(beleg.Kopf.blgk_erledigt);

            zweite.Ausgewaehlt = true;
            // Now both positions are selected, and this call also closes the Kopf, with the same
            // editor and a current edit time.
            beleg.SetzeBelegAufErledigt(parameter);
            Assert.True(beleg.Kopf.blgk_erledigt);
            Assert.Equal(7, beleg.Kopf.blgk_editor);
            Assert.InRange(beleg.Kopf.blgk_editdat, vorher, DateTime.Now);
        }

        [Fact]
        public void Status_GeladenerBelegWirdBeiAenderungVonKopfOderPositionBearbeitet()
        {
            var position = new Blgp { blgp_menge = 1, Status = ElementStatus.Geladen };
            var beleg = _Beleg(position);
            beleg.Kopf.blgk_bemerkung = "alt";
            beleg.Kopf.Status = ElementStatus.Geladen;
            beleg.Status = ElementStatus.Geladen;

            // Assigning the values already held must not count as a change, so both statuses stay
            // Geladen.
            beleg.Kopf.blgk_bemerkung = "alt";
            position.blgp_menge = 1;
            Assert.Equal(ElementStatus.Geladen, beleg.Status);
            Assert.Equal(ElementStatus.Geladen, beleg.Kopf.Status);

            // A real change moves the position from Geladen to Geaendert and its Beleg to
            // Bearbeitet.
            position.blgp_menge = 2;
            Assert.Equal(ElementStatus.Geaendert, position.Status);
            Assert.Equal(ElementStatus.Bearbeitet, beleg.Status);

            // Reset, so the following asserts show the effect of the Kopf change alone.
            beleg.Status = ElementStatus.Geladen;
            position.Status = ElementStatus.Geladen;
            beleg.Kopf.blgk_bemerkung = "neu";
            Assert.Equal(ElementStatus.Geaendert, beleg.Kopf.Status);
            Assert.Equal(ElementStatus.Bearbeitet, beleg.Status);
        }

        [Fact]
        public void KundeBankDaten_WerdenInDenKopfEingetragenUndZurueckgesetzt()
        {
            var beleg = new Beleg();
            var bank = new Bank
            {
                bank_bank = 3, bank_bez = "Sparkasse", bank_blz = "37050198", bank_konto = "123", bank_iban = "DE02370501980000000123",
                bank_swift_bic = "COLSDE33", bank_kreditkarten_inhaber = "H. Müller", bank_kreditkarten_nummer = "4111", bank_kreditkarten_gueltig_bis = new DateTime(2028, 1, 31)
            };

            // Copies the nine bank fields into the blgk_kund_bank_ fields of the Kopf.
            beleg.KundeBankDatenInBelegkopfEintragen(bank);
            var kopf = beleg.Kopf;
            Assert.Equal(new object[] { 3, "Sparkasse", "37050198", "123", "DE02370501980000000123", "COLSDE33", "H. Müller", "4111", new DateTime(2028, 1, 31) },
                         new object[] { kopf.blgk_kund_bank_bank, kopf.blgk_kund_bank_bez, kopf.blgk_kund_bank_blz, kopf.blgk_kund_bank_konto, kopf.blgk_kund_bank_iban,
                                        kopf.blgk_kund_bank_swift_bic, kopf.blgk_kund_bank_kreditkarten_inhaber, kopf.blgk_kund_bank_kreditkarten_nummer, kopf.blgk_kund_bank_kreditkarten_gueltig_bis });

            // A null Bank leaves the Kopf as it was rather than clearing it.
            beleg.KundeBankDatenInBelegkopfEintragen(null);
            Assert.Equal("Sparkasse", kopf.blgk_kund_bank_bez);

            beleg.KundeBankDatenInBelegkopfZuruecksetzen();
            // new object[9] holds nine nulls, so resetting must set each of the nine fields to
            // null, the number field included.
            Assert.Equal(new object[9], new object[] { kopf.blgk_kund_bank_bank, kopf.blgk_kund_bank_bez, kopf.blgk_kund_bank_blz, kopf.blgk_kund_bank_konto, kopf.blgk_kund_bank_iban,
                                        kopf.blgk_kund_bank_swift_bic, kopf.blgk_kund_bank_kreditkarten_inhaber, kopf.blgk_kund_bank_kreditkarten_nummer, kopf.blgk_kund_bank_kreditkarten_gueltig_bis });
        }

        [Fact]
        public void KundeAnzeigeText_MitFirmaMitNamenOderLeer()
        {
            var mitFirma = new Beleg();
            mitFirma.Kopf.blgk_kund_kund = 1234;
            mitFirma.Rechnungsanschrift.blan_firma2 = "Sport GmbH";
            // Customer number, a space, then blan_firma2 of the Rechnungsanschrift.
            Assert.Equal("1234 Sport GmbH", mitFirma.KundeAnzeigeText);

            var mitNamen = new Beleg();
            mitNamen.Kopf.blgk_kund_kund = 1234;
            mitNamen.Kopf.blgk_key_kund = 5;
            mitNamen.Rechnungsanschrift.blan_name1 = "Müller";
            mitNamen.Rechnungsanschrift.blan_name2 = "Hans";
            // With blgk_key_kund set and names given, the names follow the number as "name1,
            // name2".
            Assert.Equal("1234 Müller, Hans", mitNamen.KundeAnzeigeText);

            var ohneKunde = new Beleg();
            ohneKunde.Rechnungsanschrift.blan_name1 = "Müller";
            ohneKunde.Kopf.blgk_kund_kreditlimit = 500m;
            // Without a customer number the text is empty. The asserts after this read show that
            // it cleared blan_name1 and the credit limit.
            Assert.Equal(string.Empty, ohneKunde.KundeAnzeigeText);
            Assert.Null(ohneKunde.Rechnungsanschrift.blan_name1);
            Assert.Equal(0m, ohneKunde.Kopf.blgk_kund_kreditlimit);
        }

        [Fact]
        public void KundeAnzeigeText_OhneAnschriftLeerUndNachDerAnschriftIhrText()
        {
            var beleg = new Beleg();
            beleg.Kopf.blgk_kund_kund = 1234;
            beleg.Rechnungsanschrift = null;
            beleg.Lieferanschrift = null;
            // Without addresses both texts are empty, even though a customer number is set.
            Assert.Equal(string.Empty, beleg.KundeAnzeigeText);
            Assert.Equal(string.Empty, beleg.KundeAnzeigeTextLieferAnschrift);

            beleg.Rechnungsanschrift = new Blan { blan_firma = "Sport GmbH" };
            beleg.Kopf.blgk_kund_kund_lieferanschrift = 1234;
            beleg.Lieferanschrift = new Blan { blan_firma = "Lager GmbH" };
            Assert.Equal("1234 Sport GmbH", beleg.KundeAnzeigeText);
            // Each text joins its own customer number with blan_firma of its own address.
            Assert.Equal("1234 Lager GmbH", beleg.KundeAnzeigeTextLieferAnschrift);
        }

        [Fact]
        public void KundeAnzeigeText_LeerenOhneAnschriftSetztDenKundenZurueck()
        {
            var beleg = new Beleg();
            beleg.Kopf.blgk_key_kund = 5;
            beleg.Kopf.blgk_key_kund_lieferanschrift = 6;
            beleg.Rechnungsanschrift = null;
            beleg.Lieferanschrift = null;

            // Clearing the texts while no address exists resets the customer keys: blgk_key_kund
            // to 0 and blgk_key_kund_lieferanschrift to null.
            beleg.KundeAnzeigeText = string.Empty;
            beleg.KundeAnzeigeTextLieferAnschrift = string.Empty;
            Assert.Equal(0, beleg.Kopf.blgk_key_kund);
            Assert.Null(beleg.Kopf.blgk_key_kund_lieferanschrift);
            Assert.Equal(string.Empty, beleg.KundeAnzeigeText);
        }

        private static Beleg _VergleichsBeleg()
        {
            // Each call builds fresh instances, so two results can only be equal by their values.
            var beleg = _Beleg(new Blgp { blgp_anr = "4711", blgp_menge = 2 }, new Blgp { blgp_anr = "0815", blgp_menge = 1 });
            beleg.Kopf.blgk_belegnummer = "R-42";
            beleg.Kopf.blgk_reva_revk = 4.95m;
            return beleg;
        }

        [Fact]
        public void Equals_GleicheDatenSindGleichEineAbweichungNicht()
        {
            var beleg = _VergleichsBeleg();
            var gleich = _VergleichsBeleg();
            Assert.True(beleg.Equals(gleich));

            // A different Kopf value alone makes the Beleg unequal.
            gleich.Kopf.blgk_reva_revk = 5.95m;
            Assert.False(beleg.Equals(gleich));

            gleich = _VergleichsBeleg();
            gleich.Positionen[1].blgp_menge = 3;
            Assert.False(beleg.Equals(gleich));
            // The Belege are unequal in both directions, and a null argument throws instead of
            // returning false.
            Assert.False(gleich.Equals(beleg));
            Assert.Throws<ArgumentNullException>(() => beleg.Equals(null));
        }

        [Fact]
        public void Postfach_StehtMitSeinerBezeichnungUndWirdBeiAenderungGemeldet()
        {
            var anschrift = new Blan();
            var gemeldet = new List<string>();
            anschrift.PropertyChanged += (s, e) => gemeldet.Add(e.PropertyName);

            // One assignment must raise exactly two notifications: one for blan_pofa and one for
            // the derived Postfach.
            anschrift.blan_pofa = "1234";

            // Postfach is "Postfach " followed by the number.
            Assert.Equal("Postfach 1234", anschrift.Postfach);
            Assert.Equal(2, gemeldet.Count);
            Assert.Contains("blan_pofa", gemeldet);
            Assert.Contains("Postfach", gemeldet);
        }
    }
}
