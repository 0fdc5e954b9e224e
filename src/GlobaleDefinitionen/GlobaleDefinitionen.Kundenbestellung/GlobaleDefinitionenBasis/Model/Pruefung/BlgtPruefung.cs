/*
 * Blgt validation that adds nothing: every call returns a new, untouched FehlerObjekt.
 */
namespace GlobaleDefinitionen
{
    public class BlgtPruefung:PruefungBasis<Blgt>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blgt element, string propertyName)
        {
            return new FehlerObjekt();
        }
    }
}
