/*
 * Service contract for Blzk, built on IImplementation<Blzk>, adding two lookups that return a
 * Blzk: a standard one and one for a Blgk key.
 */
using ElvoNex.Datenzugriff;
using System.ServiceModel;
using BP.WCF.Tx;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;
using System.Resources;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBlzkService : IImplementation<Blzk>
    {
        /// <summary>
        /// Neither lookup carries [OperationContract], so both are reachable only in-process.
        /// </summary>
        Blzk ErmittleStandardZahlungsKonditionen(ServerParameter serverParameter);

        Blzk ErmittleZahlungsKonditionenAnhandKeyBlgk(ServerParameter serverParameter, int keyBlgk);
    }
}
