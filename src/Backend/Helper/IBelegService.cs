/*
 * WCF service contract for Belege, built on IImplementation<Beleg>. It loads Belege by filter for
 * editing, for an overview or as the most recent match, and creates a new one. It also saves
 * headers or whole Belege, continues Belege into another Blga, sets the erledigt state, sends
 * Belege by mail and books Dispoplus for a selection. Almost every member takes a ServerParameter,
 * and many report their outcome as a FehlerObjekt.
 */
using BP.WCF.Tx;
using GlobaleDefinitionen.Backend;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Collections;
using System.Transactions;
using BP.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Datenzugriff;
using ElvoNex.Resourcen;
using ElvoNexGlobal;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBelegService : IImplementation<Beleg>
    {
        [OperationContract]
        ObservableCollection<Beleg> HoleAlleZurBearbeitungFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);

        /// <summary>
        /// A new Beleg is returned inside a collection, not as a single object.
        /// </summary>
        [OperationContract]
        ObservableCollection<Beleg> HoleNeuenBelegZurBearbeitung(ServerParameter serverParameter);

        [OperationContract]
        FehlerObjekt SpeichereBelegkopf(ServerParameter serverParameter, Blgk blgk);

        /// <summary>
        /// Qualified with ElvoNex.Datenzugriff because BP.Datenzugriff is imported here as well.
        /// The caller supplies dbZugriff instead of the operation opening its own.
        /// </summary>
        [OperationContract]
        FehlerObjekt SpeichereBelegInBestehenderTransaktion(ServerParameter parameter, Beleg beleg, ElvoNex.Datenzugriff.IDbZugriff dbZugriff);

        [OperationContract]
        Beleg ErgaenzeBelegUmAnschriften(ServerParameter serverParameter, Beleg beleg);

        /// <summary>
        /// Has no [OperationContract], so WCF does not publish it and only in-process callers reach
        /// it. Unlike the other members, it takes belege before serverParameter.
        /// </summary>
        ObservableCollection<Sponsor> HoleSponsorenMitPositionsListe(ObservableCollection<Beleg> belege, ServerParameter serverParameter);
        /// <summary>
        /// Takes the same arguments as BelegFortfuehrenUndZusammenfassen and returns a list of
        /// Belege for the target Blga; only the method name tells the two apart.
        /// </summary>
        [OperationContract]
        IList<Beleg> BelegFortfuehren(ServerParameter serverParameter, IList<Beleg> belege, Blga fortgefuehrteBelegart);

        [OperationContract]
        IList<Beleg> BelegFortfuehrenUndZusammenfassen(ServerParameter serverParameter, IList<Beleg> belege, Blga fortgefuehrteBelegart);

        /// <summary>
        /// Like SpeichereBelegInBestehenderTransaktion, it works with a caller-supplied IDbZugriff
        /// rather than its own.
        /// </summary>
        [OperationContract]
        FehlerObjekt ErzeugeUndSpeichereZahlungBeimVeroeffentlichenEinerStornorechnung(ServerParameter serverParameter, Beleg stornorechnung, ElvoNex.Datenzugriff.IDbZugriff dbZugriff);

        [OperationContract]
        ObservableCollection<Beleg> HoleAlleFuerFilterFuerUbersicht(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);

        [OperationContract]
        Boolean IstVeroeffentlicht(ServerParameter serverParameter, Beleg beleg);

        /// <summary>
        /// Works on a list of Belege, while the next two take a single Blgk key and set or clear
        /// the state.
        /// </summary>
        [OperationContract]
        FehlerObjekt SetzeStatusErledigtFuer(ServerParameter serverParameter, IList<Beleg> belege);

        [OperationContract]
        FehlerObjekt SetzeBelegAufErledigt(ServerParameter serverParameter, int keyBlgk);

        [OperationContract]
        FehlerObjekt SetzeBelegAufNichtErledigt(ServerParameter serverParameter, int keyBlgk);

        [OperationContract]
        FehlerObjekt SpeichereOhnePruefung(ServerParameter serverParameter, Beleg beleg);

        [OperationContract]
        FehlerObjekt BucheDispoplusFuerAusgewaehlteBelege(ServerParameter serverParameter, IList<Beleg> belege, BeleguebersichtDispoplusParameter dispoParameter);

        /// <summary>
        /// Returns a single Beleg for the filter, not a collection.
        /// </summary>
        [OperationContract]
        Beleg HoleDenJuengstenBelegFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);

        /// <summary>
        /// The Ergebnis wraps a list of Belege; mkto is passed along with the list.
        /// </summary>
        [OperationContract]
        Ergebnis<IList<Beleg>> VerschickeBelegePerMail(ServerParameter parameter, IList<Beleg> belegListe, Mkto mkto);
    }
}
