/*
 * Declares the report back end. It is initialised with an IDbZugriff, fetches one Beleg for a list
 * of filter criteria and an article format string, and saves a PDF for a Blrp.
 */
using System.Collections.Generic;
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;

namespace GlobaleDefinitionen
{
    public interface IBelegReportImplementation
    {
        void SpeicherePdf(ServerParameter parameter, Blrp blrp);
        Beleg HoleBelegFuerReport(ServerParameter parameter, IList<Filterkriterium> filterkriterien, string artikelformatstring);
        void InitialisiereImplementation(IDbZugriff dbZugriff);
    }
}
