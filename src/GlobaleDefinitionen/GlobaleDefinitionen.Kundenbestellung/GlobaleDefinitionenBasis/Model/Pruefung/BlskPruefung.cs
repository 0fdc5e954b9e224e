namespace GlobaleDefinitionen
{
    public class BlskPruefung:PruefungBasis<Blsk>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Blsk element, string propertyName)
        {
            var  fehlerObjekt = new FehlerObjekt(); 

            return fehlerObjekt;
        }
    }
}
