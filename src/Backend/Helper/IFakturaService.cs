/*
 * WCF service contract for Faktura, built on IImplementation<Faktura>. It covers filtered loading
 * for editing and creating a new Faktura. It also loads Blze payment entries and Blgk reminders by
 * filter, and continues selected Fakturas as reminders.
 */
using BP.WCF.Tx;
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IFakturaService : IImplementation<Faktura>
    {
        [OperationContract]
        ObservableCollection<Faktura> HoleAlleZurBearbeitungFuerFilter(ServerParameter parameter, IList<Filterkriterium> filterkriterien);

        /// <summary>
        /// Returns a new Faktura inside a collection, as IBelegService does for a new Beleg.
        /// </summary>
        [OperationContract]
        ObservableCollection<Faktura> HoleNeuenBelegZurBearbeitung(ServerParameter parameter);

        [OperationContract]
        ObservableCollection<Blze> HoleZahlungsEingaengeFuerFilter(ServerParameter parameter, IList<Filterkriterium> filterkriterien);

        [OperationContract]
        ObservableCollection<Blgk> HoleMahnungenFuerFilter(ServerParameter parameter, IList<Filterkriterium> filterkriterien);

        /// <summary>
        /// Takes Fakturas but returns an Ergebnis wrapping a list of Beleg, not Faktura.
        /// </summary>
        [OperationContract]
        Ergebnis<IList<Beleg>> FuehreAlsMahnungFort(ServerParameter parameter, IList<Faktura> fakturas);
    }
}
