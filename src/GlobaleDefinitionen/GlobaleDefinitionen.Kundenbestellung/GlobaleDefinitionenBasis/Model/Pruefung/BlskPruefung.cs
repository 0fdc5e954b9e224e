/*
 * Blsk validation that adds nothing; each call returns a new FehlerObjekt regardless of input.
 */
namespace GlobaleDefinitionen
{
    public class BlskPruefung:PruefungBasis<Blsk>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blsk element, string propertyName)
        {
            return new FehlerObjekt();
        }
    }
}
