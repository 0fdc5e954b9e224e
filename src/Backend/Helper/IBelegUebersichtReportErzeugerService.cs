/*
 * WCF service contract with one void operation that produces a Beleg overview report from filter
 * criteria, so its result shows only as a side effect.
 */
using GlobaleDefinitionen.Backend;
using System.Collections.Generic;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBelegUebersichtReportErzeugerService
    {
        [OperationContract(Name = "ErzeugeReportFuer")]
        void ErzeugeReportFuer(ServerParameter parameter, IList<Filterkriterium> filter);
    }
}
