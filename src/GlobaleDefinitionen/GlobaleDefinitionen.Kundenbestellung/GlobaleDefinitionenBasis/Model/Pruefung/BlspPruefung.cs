namespace GlobaleDefinitionen
{
    public class BlspPruefung:PruefungBasis<Blsp>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blsp element, string propertyName)
        {
            var  fehlerObjekt = new FehlerObjekt(); 

            return fehlerObjekt;
        }
    }
}
