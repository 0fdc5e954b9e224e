/*
 * WCF service contract for Blgp, built on IImplementation<Blgp>. It adds a list save, a check for
 * open Belege by an Agru key, and erledigt updates for one position or for all positions of a
 * Blgk.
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
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend;
using ElvoNex.Resourcen;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend;
using ElvoNexGlobal;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Tombola;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBlgpService : IImplementation<Blgp>
    {
        [OperationContract]
        FehlerObjekt SpeichereListeInTransaktion(ServerParameter serverParameter, IList<Blgp> liste);

        [OperationContract]
        Boolean EsExistierenOffeneBelegeFuer(ServerParameter parameter, int keyAgru);

        /// <summary>
        /// Takes both the Blgk key and the Blgp key, so the position is addressed within its Beleg.
        /// </summary>
        [OperationContract]
        FehlerObjekt SetzeStatusErledigtFuerEinePosition(ServerParameter serverParameter, int keyBlgk, int keyBlgp, bool erledigt);

        /// <summary>
        /// Sets the same erledigt flag as the single-position call, but is keyed only by keyBlgk.
        /// </summary>
        [OperationContract]
        FehlerObjekt SetzeStatusErledigtFuerAllePositionen(ServerParameter serverParameter, int keyBlgk, bool erledigt);
    }
}
