/*
 * Faktura validation that reports nothing; each call returns a fresh FehlerObjekt with no entries
 * added.
 */
namespace GlobaleDefinitionen
{
    public class FakturaPruefung:PruefungBasis<Faktura>, IFakturaPruefung
    {
        public override FehlerObjekt FuehrePruefungenDurch(Faktura element, string propertyName)
        {
            return new FehlerObjekt();
        }
    }
}
