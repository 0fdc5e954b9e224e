/*
 * WCF service contract for Blze, built on IImplementation<Blze>, with one extra void operation,
 * SetzeSchluessel, that takes a ServerParameter and a single Blze.
 */
using ElvoNex.Datenzugriff;
using System.ServiceModel;
using System.Transactions;
using BP.WCF.Tx;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBlzeService : IImplementation<Blze>
    {
        [OperationContract]
        void SetzeSchluessel(ServerParameter serverParameter, Blze blze);
    }
}
