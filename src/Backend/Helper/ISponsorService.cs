/*
 * WCF service contract for Sponsor, built on IImplementation<Sponsor>. It offers filtered loading
 * for editing, a new Sponsor, and building a Beleg position list from Sponsor position lists.
 */
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using BP.WCF.Tx;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface ISponsorService : IImplementation<Sponsor>
    {
        [OperationContract]
        ObservableCollection<Sponsor> HoleAlleZurBearbeitungFuerFilter(ServerParameter parameter, IList<Filterkriterium> filterkriterien);

        [OperationContract]
        ObservableCollection<Sponsor> HoleNeuenSponsorZurBearbeitung(ServerParameter parameter);

        /// <summary>
        /// Void and takes no ServerParameter; its only inputs are the two collections.
        /// </summary>
        [OperationContract]
        void ErstellePositionslisteAusSponsorenPositionsliste(ObservableCollection<Sponsor> elemente, ObservableCollection<Beleg> liste); 
    }
}
