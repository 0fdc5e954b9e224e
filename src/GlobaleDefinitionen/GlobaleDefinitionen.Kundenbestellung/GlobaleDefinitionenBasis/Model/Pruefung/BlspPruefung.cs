/*
 * Blsp validation that adds nothing; each call returns a new FehlerObjekt regardless of input.
 */
namespace GlobaleDefinitionen
{
    public class BlspPruefung:PruefungBasis<Blsp>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blsp element, string propertyName)
        {
            return new FehlerObjekt();
        }
    }
}
