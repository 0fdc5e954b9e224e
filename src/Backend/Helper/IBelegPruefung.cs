/*
 * Declares a Beleg validator. It exposes settable BlgkPruefung, BlgpPruefung and BlzkPruefung
 * checkers, returns a FehlerObjekt for a Beleg and a named property, and gives yes/no answers for
 * a whole Beleg, a Blgk or a Blgp.
 */
using System;

namespace GlobaleDefinitionen
{
    public interface IBelegPruefung
    {
        BlgkPruefung BlgkPruefung { get; set; }
        BlgpPruefung BlgpPruefung { get; set; }
        BlzkPruefung BlzkPruefung { get; set; }
        FehlerObjekt FuehrePruefungenDurch(Beleg beleg, string propertyName);
        Boolean SindDieDatenValide(Beleg beleg);
        Boolean SindDieBelegkopfdatenValide(Blgk kopf);
        Boolean SindDiePositionsdatenValide(Blgp position);
    }
}
