/*
 * Validates a Sponsor only for presence: null throws ArgumentNullException, and any other value
 * yields a FehlerObjekt with nothing added. The two constructors either take the Blsk and Blsp
 * validators from the caller or create new ones.
 */
using System;

namespace GlobaleDefinitionen
{
    public class SponsorPruefung:PruefungBasis<Sponsor>
    {
        private readonly BlskPruefung _BlskPruefung;
        private readonly BlspPruefung _BlspPruefung;

        public SponsorPruefung()
        {
            _BlskPruefung = new BlskPruefung();
            _BlspPruefung = new BlspPruefung();
        }

        public SponsorPruefung(BlskPruefung blskPruefung, BlspPruefung blspPruefung)
        {
            _BlskPruefung = blskPruefung;
            _BlspPruefung = blspPruefung;
        }

        public override FehlerObjekt FuehrePruefungenDurch(Sponsor element, string propertyName)
        {
            _PruefeSponsoren(element);
            return new FehlerObjekt();
        }

        private void _PruefeSponsoren(Sponsor element)
        {
            // The parameter name passed to the exception is sponsor, not element.
            if (element == null )
            {
                throw new ArgumentNullException("sponsor");
            }
        }
    }
}
