/*
 * WCF service contract for Blan, built on IImplementation<Blan>, with two queries that each return
 * a list of Blan.
 */
using System;
using System.Collections.Generic;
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
    public interface IBlanService : IImplementation<Blan>
    {
        /// <summary>
        /// Selects by an int Beleg key; the caller also supplies istVeroeffentlicht.
        /// </summary>
        [OperationContract]
        IList<Blan> HoleAlleAnschriftenFuer(ServerParameter parameter, int keyBeleg, Boolean istVeroeffentlicht);

        /// <summary>
        /// Takes two separate filter lists, named for Blan and for Adre, so each set of criteria
        /// stays apart.
        /// </summary>
        [OperationContract]
        IList<Blan> HoleAlleFuerFilter(ServerParameter parameter, IList<Filterkriterium> ausBlan, IList<Filterkriterium> ausAdre);

    }
}
