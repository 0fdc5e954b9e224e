/*
 * Holds the validation routine for Blan elements: FuehrePruefungenDurch creates a fresh
 * FehlerObjekt, branches on the property name and returns that object.
 */
namespace GlobaleDefinitionen
{
	using System;

	public class BlanPruefung : PruefungBasis<Blan>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blan element, String propertyName)
        {
            FehlerObjekt fehlerobjekt = new FehlerObjekt();
            if (propertyName == "FeldName")
            {
            }
            else if (String.IsNullOrEmpty(propertyName))
            {
            }
            return fehlerobjekt;
        }

	}
}
