/*
 * Builds copies of a Beleg and its parts by delegating to one sub-factory per part, all sharing
 * one IObjektKopierer. ErstelleKopie first copies the whole Beleg with the kopierer. It then
 * overwrites Kopf, Positionen, BelegKonditionen and BelegText with copies made by the matching
 * sub-factory. The single-part methods just forward to those factories, and the settable
 * properties let a caller swap a factory after construction.
 */
using System;
using System.Collections.Generic;
using GlobaleDefinitionen;

namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    public class BelegFabrik : IBelegFabrik
    {
        public IObjektKopierer ObjektKopierer { get; set; }

        public IBlgkFabrik BlgkFabrik { get; set; }
        public IBelegpositionFabrik BelegpositionFabrik { get; set; }
        public IBelegtexteFabrik BelegtexteFabrik { get; set; }
        public IBlzkFabrik BelegkonditionenFabrik { get; set; }

        public BelegFabrik()
            : this(new ObjektKopierer())
        {
        }

        /// <summary>
        /// Each sub-factory receives this same kopierer instance, so setting ObjektKopierer later
        /// does not reach the factories created here.
        /// </summary>
        public BelegFabrik(IObjektKopierer objektKopierer)
        {
            ObjektKopierer = objektKopierer;

            BlgkFabrik = new BlgkFabrik {ObjektKopierer = objektKopierer};
            BelegpositionFabrik = new BelegpositionFabrik {ObjektKopierer = objektKopierer};
            BelegkonditionenFabrik = new BlzkFabrik {ObjektKopierer = objektKopierer};
            BelegtexteFabrik = new BelegtexteFabrik {ObjektKopierer = objektKopierer};
        }

        public Beleg ErstelleKopie(ServerParameter parameter, Beleg original)
        {
            // A null original yields null rather than an exception.
            if (original == null)
            {
                return null;
            }

            var kopie = ObjektKopierer.KopiereObjekt(original);
            // The parts are replaced after the whole-object copy so the result holds the part
            // objects built by the sub-factories, not whatever KopiereObjekt left in those
            // properties.
            kopie.Kopf = BlgkFabrik.ErstelleKopie(original.Kopf);
            kopie.Positionen = BelegpositionFabrik.ErstelleKopie(parameter, original.Positionen);
            kopie.BelegKonditionen = BelegkonditionenFabrik.ErstelleKopie(original.BelegKonditionen);
            kopie.BelegText = BelegtexteFabrik.ErstelleKopie(original.BelegText);

            return kopie;
        }

        public Blgp ErstelleKopieDerPosition(ServerParameter parameter, Blgp original)
        {
           return BelegpositionFabrik.ErstelleKopie(parameter, original);
        }

        public Blgt ErstelleKopieDerBelegTexte(Blgt original)
        {
            return BelegtexteFabrik.ErstelleKopie(original);
        }

        public Blzk ErstelleKopieDerKonditionen(Blzk original)
        {
            return BelegkonditionenFabrik.ErstelleKopie(original);
        }

        public Blgp ErstelleNeueBelegposition(ServerParameter parameter, int keyBlgk, Func<Dictionary<string, object>, Type, IAbbildung> suchen)
        {
            return BelegpositionFabrik.ErstelleNeueBelegposition(parameter, keyBlgk, suchen);
        }
    }
}
