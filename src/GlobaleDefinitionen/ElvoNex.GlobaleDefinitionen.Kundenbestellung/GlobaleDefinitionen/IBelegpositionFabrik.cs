/*
 * Contract for Blgp positions: copying one position, copying a whole ObservableCollection, or
 * creating a new position for a Blgk key.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using System.Collections.ObjectModel;

    using global::GlobaleDefinitionen;

    using RessourcenSuchenCallbackMethode = System.Func<System.Collections.Generic.Dictionary<string, object>, System.Type, global::GlobaleDefinitionen.IAbbildung>;

    public interface IBelegpositionFabrik
    {
        Blgp ErstelleKopie(
                  ServerParameter parameter,
                  Blgp original);

        ObservableCollection<Blgp> ErstelleKopie(
                  ServerParameter parameter,
                  ObservableCollection<Blgp> original);

        /// <summary>
        /// suchen is a callback that takes a string-keyed dictionary and a Type and returns an
        /// IAbbildung.
        /// </summary>
        Blgp ErstelleNeueBelegposition(
                  ServerParameter parameter,
                  int keyBlgk,
                  RessourcenSuchenCallbackMethode suchen);

    }
}
