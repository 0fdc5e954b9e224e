/*
 * WCF service contract for Beleg reports. One operation takes a list of Belege and an article
 * format string and returns an Ergebnis wrapping a list of Belege. The other takes a list and
 * returns a list of strings.
 */
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;
using GlobaleDefinitionen.Backend;
using System.Collections.Generic;
using System.Net.Mail;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IBelegReportErzeugerService
    {
        /// <summary>
        /// Name fixes the operation name on the wire, so renaming the C# method does not change
        /// what clients call.
        /// </summary>
        [OperationContract(Name = "Veroeffentliche")]
        Ergebnis<IList<Beleg>> Veroeffentliche(ServerParameter serverParameter, IList<Beleg> belege, string artikeformatstring);

        [OperationContract(Name = "SpeichereBelegreports")]
        IList<string> SpeichereBelegreports(ServerParameter serverParameter, IList<Beleg> belege);
    }
}
