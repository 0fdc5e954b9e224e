/*
 * Service contract for BelegUebersicht, built on IImplementation<BelegUebersicht>, adding lookups
 * that return a firm name and an editor string.
 */
using System.ServiceModel;
using System.Transactions;
using BP.WCF.Tx;
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper.ReportPfade;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBelegUebersichtService : IImplementation<BelegUebersicht>
    {
        /// <summary>
        /// Neither this nor HoleEditor carries [OperationContract], so WCF does not publish them;
        /// only in-process callers can reach them.
        /// </summary>
        string HoleFirmenNamen(ServerParameter serverParameter);
        string HoleEditor(ServerParameter serverParameter);
    }
}
