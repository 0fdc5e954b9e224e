/*
 * Passes each save call straight through to the IBelegService given to the constructor. For
 * SpeichereOhnePruefung it returns that service's FehlerObjekt. The class adds no logic or state
 * beyond that one reference.
 */
using System;
using System.Collections.Generic;
using GlobaleDefinitionen;

namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    public class BelegAbbildungService : IBelegAbbildungService
    {
        /// <summary>
        /// Set once in the constructor and dereferenced by every method, so a null service fails on
        /// the first call.
        /// </summary>
        private IBelegService _service;

        public Action<object, SpeichereDatenCompletedEventArgs> SpeichereDatenCompleted { get; set; }

        public BelegAbbildungService(IBelegService belegService)
        {
            _service = belegService;
        }

        public FehlerObjekt SpeichereOhnePruefung(ServerParameter parameter, Beleg beleg)
        {
            return _service.SpeichereOhnePruefung(parameter, beleg);
        }

        public void SpeichereListe(ServerParameter parameter, IList<Beleg> belege)
        {
            _service.SpeichereListe(parameter, belege);
        }

        public void SpeichereBelegkopf(ServerParameter parameter, Blgk blgk)
        {
             _service.SpeichereBelegkopf(parameter, blgk);
        }
    }
}
