/*
 * Creates new document positions with default set and parent markers, and copies single positions
 * or whole collections through the assigned object copier.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;

    using global::GlobaleDefinitionen;
    using System.Collections.ObjectModel;

    public class BelegpositionFabrik : IBelegpositionFabrik
    {
        public IObjektKopierer ObjektKopierer
        { get; set; }

        /// <summary>
        /// New position belongs to the header with key blgkKey, is marked as new and carries the
        /// given search callback.
        /// </summary>
        public Blgp ErstelleNeueBelegposition(ServerParameter parameter, int blgkKey, Func<Dictionary<string, object>, Type, IAbbildung> suchen)
        {
            return new Blgp
            {
                blgp_mandant = parameter.Mandant,
                blgp_key_blgk = blgkKey,
                blgp_setnr = Konstanten.NichtTeilVonSet,
                Status = ElementStatus.Neu,
                blgp_editor = parameter.Editor,
                blgp_parent_posnr = Konstanten.VeredelungIstKeinemArtikelZugeordnet,
                Suchen = suchen
            };
        }

        /// <summary>
        /// Null input gives null; otherwise ObjektKopierer must already be assigned, since it is
        /// used directly.
        /// </summary>
        public Blgp ErstelleKopie(ServerParameter parameter, Blgp original)
        {
            if (original == null)
            {
                return null;
            }

            return ObjektKopierer.KopiereObjekt<Blgp>(original);
        }

        /// <summary>
        /// Builds a new collection with one copy per element, in the same order; a null element
        /// stays null through the single-item overload.
        /// </summary>
        public ObservableCollection<Blgp> ErstelleKopie(ServerParameter parameter, ObservableCollection<Blgp> original)
        {
            if (original == null)
            {
                return null;
            }

            ObservableCollection<Blgp> positionen = new ObservableCollection<Blgp>();
            foreach(var artikel in original)
            {
                positionen.Add(ErstelleKopie(parameter, artikel));
            }
            return positionen;
        }
    }
}
