/*
 * Tests how a Sponsor links its sponsor positions (Blsp) to document positions (Blgp), and how a
 * Beleg totals its sponsors. _Sponsor builds a header with mandant 1, document 42, customer 9 and
 * key 3, plus one position that points at document 42, position 2. Linking runs both ways: from a
 * position list to references, and from references back to new sponsor positions filled from the
 * header.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class SponsorTests
    {
        private static Sponsor _Sponsor()
        {
            var sponsor = new Sponsor();
            sponsor.Kopf.blsk_mandant = 1;
            sponsor.Kopf.blsk_key_blgk = 42;
            sponsor.Kopf.blsk_key_kund = 9;
            sponsor.Kopf.blsk_key_blsk = 3;
            sponsor.AddPosition(new Blsp { blsp_key_blgk = 42, blsp_key_blgp = 2 });
            return sponsor;
        }

        [Fact]
        public void ErstellePositionslisteAusSponsorenPositionsliste_BehaeltDieReferenziertenBelegpositionen()
        {
            var sponsor = _Sponsor();
            var gemeint = new Blgp { blgp_key_blgk = 42, blgp_key_blgp = 2 };
            // Only the entry matching both document 42 and position 2 is kept, and each of the
            // others differs in one key.
            var liste = new ObservableCollection<Blgp>
            {
                new Blgp { blgp_key_blgk = 42, blgp_key_blgp = 1 },
                gemeint,
                new Blgp { blgp_key_blgk = 43, blgp_key_blgp = 2 }
            };

            sponsor.ErstellePositionslisteAusSponsorenPositionsliste(liste);

            Assert.Same(gemeint, Assert.Single(sponsor.BelegPositionenReferenz));
            Assert.Equal("1", sponsor.ZugewiesenePositionen);
        }

        [Fact]
        public void ErstelleAusZugeordnetenBelegpposSponsorenPos_ErgaenztJeReferenzEinePosition()
        {
            var sponsor = _Sponsor();
            sponsor.BelegPositionenReferenz = new ObservableCollection<Blgp> { new Blgp { blgp_key_blgp = 5 } };
            // A position that is added and then removed must not come back, so only the original
            // and one new position remain.
            var zuEntfernen = new Blsp();
            sponsor.AddPosition(zuEntfernen);
            sponsor.RemovePosition(zuEntfernen);

            sponsor.ErstelleAusZugeordnetenBelegpposSponsorenPos();

            Assert.Equal(2, sponsor.Positionen.Count);
            Assert.Equal(ElementStatus.Unveraendert, sponsor.Positionen[0].Status);
            var neu = sponsor.Positionen[1];
            Assert.Equal(ElementStatus.Neu, neu.Status);
            // The new position copies mandant, document, customer and sponsor key from the header,
            // and position key 5 from the reference.
            Assert.Equal(new[] { 1, 42, 9, 3, 5 }, new[] { neu.blsp_mandant, neu.blsp_key_blgk, neu.blsp_key_kund, neu.blsp_key_blsk, neu.blsp_key_blgp });
        }

        [Fact]
        public void BerechneSponsorenWerte_ZaehltUndSummiertDieNichtGeloeschten()
        {
            var beleg = new Beleg();
            foreach (var betrag in new[] { 100m, 50.50m, 30m })
            {
                var sponsor = new Sponsor();
                sponsor.Kopf.blsk_betrag = betrag;
                beleg.Sponsoren.Add(sponsor);
            }
            // The last sponsor is marked deleted, so its 30 is left out: 2 sponsors and 100 +
            // 50.50 = 150.50.
            beleg.Sponsoren.Last().Kopf.Status = ElementStatus.Geloescht;

            beleg.BerechneSponsorenWerte();

            Assert.Equal(2, beleg.AnzahlDerSponsoren);
            Assert.Equal(150.50m, beleg.SummeDerSponsorenBetraege);
        }
    }
}
