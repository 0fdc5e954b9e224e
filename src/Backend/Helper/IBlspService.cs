/*
 * Service contract for Blsp, built on IImplementation<Blsp>, adding a method that saves a list of
 * Blsp and returns a FehlerObjekt.
 */
using BP.WCF.Tx;
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;
using GlobaleDefinitionen.Backend;
using System.Collections.Generic;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBlspService : IImplementation<Blsp>
    {
        /// <summary>
        /// Has no [OperationContract], unlike the method of the same name on IBlgpService, so WCF
        /// does not expose it.
        /// </summary>
        FehlerObjekt SpeichereListeInTransaktion(ServerParameter serverParameter, IList<Blsp> liste);
    }
}
