/*
 * Checks that BelegAbbildungService hands three calls to the IBelegService it was built with. The
 * calls must arrive in order and with the very same argument instances, and the service's answer
 * must come back unchanged.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System.Collections.Generic;
    using System.Reflection;

    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen;

    using global::GlobaleDefinitionen;

    using Xunit;

    public class BelegAbbildungServiceTests
    {
        /// <summary>
        /// Ein IBelegService des Tests, der jeden Aufruf mit seinen Argumenten aufzeichnet.
        /// </summary>
        public class AufzeichnenderBelegService : DispatchProxy
        {
            /// <summary>
            /// Method name and argument array of every call, in call order.
            /// </summary>
            public List<KeyValuePair<string, object[]>> Aufrufe = new List<KeyValuePair<string, object[]>>();

            public FehlerObjekt Antwort = new FehlerObjekt();

            protected override object Invoke(MethodInfo methode, object[] argumente)
            {
                this.Aufrufe.Add(new KeyValuePair<string, object[]>(methode.Name, argumente));
                // Methods returning FehlerObjekt get the shared Antwort; any other method, void
                // ones included, gets null.
                return methode.ReturnType == typeof(FehlerObjekt) ? this.Antwort : null;
            }
        }

        [Fact]
        public void BelegAbbildungService_ReichtJedenAufrufAnDenBelegServiceWeiter()
        {
            var belegService = DispatchProxy.Create<IBelegService, AufzeichnenderBelegService>();
            // DispatchProxy.Create returns an instance of a type derived from
            // AufzeichnenderBelegService, so this cast reaches the recorded calls behind the
            // interface.
            var aufzeichnung = (AufzeichnenderBelegService)(object)belegService;
            var service = new BelegAbbildungService(belegService);
            var parameter = new ServerParameter();
            var beleg = new Beleg();
            var belege = new List<Beleg> { beleg };

            // Assert.Same checks identity, so the answer must be passed through, not copied.
            Assert.Same(aufzeichnung.Antwort, service.SpeichereOhnePruefung(parameter, beleg));
            service.SpeichereListe(parameter, belege);
            service.SpeichereBelegkopf(parameter, beleg.Kopf);

            Assert.Equal(new[] { "SpeichereOhnePruefung", "SpeichereListe", "SpeichereBelegkopf" }, aufzeichnung.Aufrufe.ConvertAll(a => a.Key));
            var erwartet = new[] { new object[] { parameter, beleg }, new object[] { parameter, belege }, new object[] { parameter, beleg.Kopf } };
            for (var i = 0; i < erwartet.Length; i++)
            {
                // Identity again: the arguments must reach the service as they are.
                Assert.Same(erwartet[i][0], aufzeichnung.Aufrufe[i].Value[0]);
                Assert.Same(erwartet[i][1], aufzeichnung.Aufrufe[i].Value[1]);
            }
        }
    }
}
