namespace GlobaleDefinitionen
{
    public class FakturaPruefung:PruefungBasis<Faktura>, IFakturaPruefung
    {
        public override FehlerObjekt FuehrePruefungenDurch(Faktura element, string propertyName)
        {
            var  fehlerObjekt = new FehlerObjekt();
            return fehlerObjekt;
        }
    }
}
