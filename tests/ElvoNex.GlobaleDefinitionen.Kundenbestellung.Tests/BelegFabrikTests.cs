/*
 * Tests for BelegFabrik and its Fortfuehrung wrapper, which copy a Beleg and its parts or build a
 * new position. Every test starts from a freshly built loaded Beleg (from _Beleg) or from nothing,
 * so no test changes data another test reads. The copy tests change the copy and then check that
 * the original is unchanged. The Fortfuehrung test checks both which fields the copy resets and
 * that the source Beleg keeps its positions, number, dunning state and payment.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class BelegFabrikTests
    {
        /// <summary>
        /// Mandant 3 and Editor 7 are the values the assertions later expect in new positions and
        /// in continued Belege. Because the instance is shared and static, no test may modify it.
        /// </summary>
        private static readonly ServerParameter _Parameter = new ServerParameter { Mandant = 3, Editor = 7 };

        /// <summary>
        /// Every position hangs on Beleg key 42 and starts as erledigt and Geladen. Only the key,
        /// the article number and Ausgewaehlt vary, so a test can tell the positions apart by
        /// number or key.
        /// </summary>
        private static Blgp _Position(int keyBlgp, string artikelnummer, bool ausgewaehlt)
        {
            return new Blgp
            {
                blgp_key_blgk = 42,
                blgp_key_blgp = keyBlgp,
                blgp_anr = artikelnummer,
                blgp_menge = 2,
                blgp_vk_ist_brutto = 19.99m,
                blgp_erledigt = true,
                Ausgewaehlt = ausgewaehlt,
                Status = ElementStatus.Geladen
            };
        }

        /// <summary>Ein geladener, veröffentlichter und gemahnter Beleg mit allen Teilen.</summary>
        private static Beleg _Beleg()
        {
            // Positions 1 and 3 are selected and 2 is not. The continuation test relies on this:
            // it expects only "4711" and "1234" to remain.
            var beleg = new Beleg
            {
                Positionen = new ObservableCollection<Blgp> { _Position(1, "4711", true), _Position(2, "0815", false), _Position(3, "1234", true) },
                BelegText = new Blgt { blgt_key_blgk = 42, blgt_betreff = "Rechnung", Status = ElementStatus.Geladen },
                BelegKonditionen = new Blzk { blzk_key_blgk = 42, blzk_skonto1 = 3m, blzk_tage1 = 10, Status = ElementStatus.Geladen },
                Zahlungen = new ObservableCollection<Blze> { new Blze { blze_key_blgk = 42, blze_betrag = 50m } }
            };
            beleg.Rechnungsanschrift.blan_name1 = "Müller";
            beleg.Lieferanschrift.blan_ort = "Köln";
            beleg.Kopf.blgk_key_blgk = 42;
            beleg.Kopf.blgk_belegnummer = "R-42";
            beleg.Kopf.blgk_bemerkung = "eilig";
            beleg.Kopf.blgk_status = 1;
            beleg.Kopf.blgk_erledigt = true;
            beleg.Kopf.blgk_mahnstufe = 2;
            beleg.Kopf.blgk_mahndatum = new DateTime(2026, 4, 1);
            beleg.Kopf.blgk_druckdatum = new DateTime(2026, 3, 1);
            beleg.Kopf.blgk_gebucht_am = new DateTime(2026, 3, 2);
            // Status is assigned after every field so that the earlier assignments do not leave
            // the Kopf or Beleg in a changed state. Changing fields on the copy below does move
            // its Status to Bearbeitet.
            beleg.Kopf.Status = ElementStatus.Geladen;
            beleg.Status = ElementStatus.Geladen;
            return beleg;
        }

        [Fact]
        public void ErstelleKopie_GleichtDemOriginalUndIstVonIhmUnabhaengig()
        {
            var original = _Beleg();
            var meldungenDesOriginals = new List<string>();
            original.Kopf.PropertyChanged += (s, e) => meldungenDesOriginals.Add(e.PropertyName);

            // The handler was attached to the original before copying. This lets the test detect
            // whether the copy's Kopf still notifies the original's subscribers.
            var kopie = new BelegFabrik().ErstelleKopie(_Parameter, original);

            // Equality is checked on the whole Beleg and then part by part. This includes the
            // per-position Ausgewaehlt flags, so a copy that dropped the selection would fail
            // here.
            Assert.True(kopie.Equals(original));
            Assert.Equal(original.BelegText, kopie.BelegText);
            Assert.Equal(3m, kopie.BelegKonditionen.blzk_skonto1);
            Assert.Equal("Müller", kopie.Rechnungsanschrift.blan_name1);
            Assert.Equal("Köln", kopie.Lieferanschrift.blan_ort);
            Assert.Equal(original.Zahlungen.Single(), kopie.Zahlungen.Single());
            Assert.Equal(new[] { true, false, true }, kopie.Positionen.Select(p => p.Ausgewaehlt));
            Assert.Equal(ElementStatus.Geladen, kopie.Kopf.Status);

            // One field is changed in each part: Kopf, a position, text, conditions, address and
            // payment. If any part were shared by reference, the matching check on the original
            // below would fail.
            kopie.Kopf.blgk_bemerkung = "geändert";
            kopie.Positionen[0].blgp_menge = 5;
            kopie.BelegText.blgt_betreff = "Gutschrift";
            kopie.BelegKonditionen.blzk_skonto1 = 2m;
            kopie.Rechnungsanschrift.blan_name1 = "Meier";
            kopie.Zahlungen[0].blze_betrag = 1m;

            Assert.Equal("eilig", original.Kopf.blgk_bemerkung);
            Assert.Equal(2, original.Positionen[0].blgp_menge);
            Assert.Equal("Rechnung", original.BelegText.blgt_betreff);
            Assert.Equal(3m, original.BelegKonditionen.blzk_skonto1);
            Assert.Equal("Müller", original.Rechnungsanschrift.blan_name1);
            Assert.Equal(50m, original.Zahlungen[0].blze_betrag);
            // After the edits the copy must no longer equal the original. This shows that Equals
            // compares the changed fields and not just identity or keys.
            Assert.False(kopie.Equals(original));
            // die Kopie meldet ihre Änderungen sich selbst, nicht den Abonnenten des Originals
            Assert.Empty(meldungenDesOriginals);
            // Editing parts of the copy moves the copy's own Status to Bearbeitet. The original
            // keeps Geladen.
            Assert.Equal(ElementStatus.Bearbeitet, kopie.Status);
            Assert.Equal(ElementStatus.Geladen, original.Status);
        }

        [Fact]
        public void ErstelleKopieDerTeile_KopiertPositionTexteUndKonditionenEinzeln()
        {
            var original = _Beleg();
            var fabrik = new BelegFabrik();

            // Each part can also be copied on its own. Equal but NotSame shows the result is a new
            // instance with the same values.
            var position = fabrik.ErstelleKopieDerPosition(_Parameter, original.Positionen[0]);
            var texte = fabrik.ErstelleKopieDerBelegTexte(original.BelegText);
            var konditionen = fabrik.ErstelleKopieDerKonditionen(original.BelegKonditionen);

            Assert.Equal(original.Positionen[0], position);
            Assert.NotSame(original.Positionen[0], position);
            Assert.Equal(original.BelegText, texte);
            Assert.NotSame(original.BelegText, texte);
            Assert.Equal(10, konditionen.blzk_tage1.Value);
            Assert.NotSame(original.BelegKonditionen, konditionen);
            // A null source gives null rather than an exception, both for the whole Beleg and for
            // a single position.
            Assert.Null(fabrik.ErstelleKopie(_Parameter, null));
            Assert.Null(fabrik.ErstelleKopieDerPosition(_Parameter, null));
        }

        [Fact]
        public void ErstelleNeueBelegposition_FuelltDiePositionAusDemParameter()
        {
            // The lookup delegate only needs to exist. The test checks that the new position keeps
            // this exact instance in Suchen.
            Func<Dictionary<string, object>, Type, IAbbildung> suchen = (schluessel, typ) => null;

            // Mandant and Editor come from the parameter and the Beleg key from the argument (42).
            // The set number is NichtTeilVonSet, which makes TeilVonSet false.
            var position = new BelegFabrik().ErstelleNeueBelegposition(_Parameter, 42, suchen);

            Assert.Equal(3, position.blgp_mandant);
            Assert.Equal(7, position.blgp_editor);
            Assert.Equal(42, position.blgp_key_blgk);
            Assert.Equal(Konstanten.NichtTeilVonSet, position.blgp_setnr);
            Assert.False(position.TeilVonSet);
            Assert.Equal(Konstanten.VeredelungIstKeinemArtikelZugeordnet, position.blgp_parent_posnr);
            Assert.Equal(ElementStatus.Neu, position.Status);
            Assert.Same(suchen, position.Suchen);
        }

        [Fact]
        public void BelegFortfuehrung_BehaeltNurDieAusgewaehltenPositionenUndSetztDenBelegZurueck()
        {
            var original = _Beleg();
            // The Fortfuehrung factory wraps a plain BelegFabrik and is used through its
            // interface, as callers would use it.
            IBelegFabrikFuerBelegFortFuehrung fabrik = new BelegFabrikFuerBelegFortfuehrung(new BelegFabrik());

            var kopie = fabrik.ErstelleKopie(_Parameter, original);

            // Only positions with Ausgewaehlt true survive, and they keep their original order.
            Assert.Equal(new[] { "4711", "1234" }, kopie.Positionen.Select(p => p.blgp_anr));
            foreach (var position in kopie.Positionen)
            {
                // The original keys were 42 plus 1 or 3, so a sum of 0 shows both the Beleg key
                // and the position key were reset.
                Assert.Equal(0, position.blgp_key_blgk + position.blgp_key_blgp);
                Assert.Equal(7, position.blgp_editor);
                Assert.Equal(ElementStatus.Geaendert, position.Status);
                Assert.False(position.blgp_erledigt);
            }
            // The continued Beleg loses its number, key, status, erledigt flag, dunning, print and
            // booking data and all payments. Editor 7 comes from the parameter.
            Assert.Null(kopie.Kopf.blgk_belegnummer);
            Assert.Equal(0, kopie.Kopf.blgk_key_blgk);
            Assert.Equal(BelegStatus.Eingetragen, kopie.Kopf.BelegStatus);
            Assert.Equal(0, kopie.Kopf.blgk_status);
            Assert.Equal(7, kopie.Kopf.blgk_editor);
            Assert.Equal(ElementStatus.Geaendert, kopie.Kopf.Status);
            Assert.False(kopie.Kopf.blgk_erledigt);
            Assert.Null(kopie.Kopf.blgk_mahnstufe);
            Assert.Null(kopie.Kopf.blgk_mahndatum);
            Assert.Null(kopie.Kopf.blgk_druckdatum);
            Assert.Null(kopie.Kopf.blgk_gebucht_am);
            Assert.Null(kopie.Zahlungen);
            Assert.Equal(ElementStatus.Geaendert, kopie.BelegText.Status);
            Assert.Equal(ElementStatus.Geaendert, kopie.BelegKonditionen.Status);

            // The source still has all three positions with their keys and states. This shows the
            // filtering and resets happened only on the copy.
            Assert.Equal(3, original.Positionen.Count);
            Assert.Equal(new[] { 1, 2, 3 }, original.Positionen.Select(p => p.blgp_key_blgp));
            Assert.True(original.Positionen.All(p => p.blgp_erledigt && p.Status == ElementStatus.Geladen));
            Assert.Equal("R-42", original.Kopf.blgk_belegnummer);
            Assert.Equal(2, original.Kopf.blgk_mahnstufe);
            Assert.Single(original.Zahlungen);
            Assert.Equal(ElementStatus.Geladen, original.Status);
        }
    }
}
