/*
 * Saving contract for Beleg data: one Beleg with a returned FehlerObjekt, a list of Belege, or
 * only a Blgk. It also exposes a settable completion callback.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;

    using global::GlobaleDefinitionen;

    public interface IBelegAbbildungService
    {
        FehlerObjekt SpeichereOhnePruefung(ServerParameter parameter, Beleg beleg);

        void SpeichereListe(ServerParameter parameter, IList<Beleg> belege);

        void SpeichereBelegkopf(ServerParameter parameter, Blgk blgk);

        Action<object, SpeichereDatenCompletedEventArgs> SpeichereDatenCompleted { get; set; }
    }
}
