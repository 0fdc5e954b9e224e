/*
 * WCF service contract for Blgk, built on IImplementation<Blgk>. It covers saving, a filtered
 * query joined to Blgp, updating position totals with a caller's IDbZugriff, a published check,
 * setting the erledigt state by key, and removing Personal references.
 */
using System;
using System.Collections.Generic;
using ElvoNex.Datenzugriff;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Transactions;
using BP.WCF.Tx;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend;
using ElvoNex.Resourcen;
using ElvoNexGlobal;
using ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBlgkService : IImplementation<Blgk>
    {
        [OperationContract]
        FehlerObjekt SpeichereBelegkopf(ServerParameter serverParameter, Blgk blgk);

        [OperationContract]
        ObservableCollection<Blgk> HoleAlleFuerFilterMitJoinAufBlgp(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);

        /// <summary>
        /// Unlike the other members, blgk comes before the ServerParameter. The caller passes its
        /// own dbZugriff.
        /// </summary>
        [OperationContract]
        FehlerObjekt AktualisierePositionssummenInVorhandenerTransaktion(Blgk blgk, ServerParameter parameter, IDbZugriff dbZugriff);

        [OperationContract]
        Boolean IstVeroeffentlicht(ServerParameter parameter, Blgk element);

        /// <summary>
        /// One operation both sets and clears the state, chosen by erledigt, whereas IBelegService
        /// uses two separate operations.
        /// </summary>
        [OperationContract]
        FehlerObjekt SetzeStatusErledigt(ServerParameter serverParameter, int keyBlgk, Boolean erledigt);

        /// <summary>
        /// Lacks [OperationContract], so WCF does not publish it; only in-process callers can reach
        /// it.
        /// </summary>
        FehlerObjekt LoeschePersonal(ServerParameter parameter, int keyPers);
    }
}
