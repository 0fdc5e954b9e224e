/*
 * Declares a factory that copies a whole Beleg or a single Blgp, and creates a new Blgp for a
 * given Blgk key.
 */
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using System;
using System.Collections.Generic;

namespace GlobaleDefinitionen
{
    public interface IBelegFabrik
    {
        GlobaleDefinitionen.Beleg ErstelleKopie(ServerParameter parameter, GlobaleDefinitionen.Beleg original);

        GlobaleDefinitionen.Blgp ErstelleKopieDerPosition(ServerParameter parameter, GlobaleDefinitionen.Blgp original);

        /// <summary>
        /// suchen takes a dictionary of named values and a Type and returns an IAbbildung.
        /// </summary>
        Blgp ErstelleNeueBelegposition(ServerParameter parameter, int keyBlgk, Func<Dictionary<string, object>, Type, IAbbildung> suchen);
    }
}
