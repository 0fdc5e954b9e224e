/*
 * Blrp validation that adds nothing; each call returns a new FehlerObjekt regardless of input.
 */
namespace GlobaleDefinitionen
{
    public class BlrpPruefung:PruefungBasis<Blrp>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blrp element, string propertyName)
        {
            return new FehlerObjekt();
        }
    }
}
