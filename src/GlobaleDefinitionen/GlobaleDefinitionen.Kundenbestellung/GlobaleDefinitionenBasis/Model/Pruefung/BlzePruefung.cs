/*
 * Blze validation that adds nothing; each call returns a new FehlerObjekt regardless of input.
 */
namespace GlobaleDefinitionen
{
    public class BlzePruefung:PruefungBasis<Blze>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blze element, string propertyName)
        {
            return new FehlerObjekt();
        }
    }
}
