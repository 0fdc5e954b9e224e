namespace GlobaleDefinitionen
{
    using System.Collections.Generic;

    /// <summary>
    /// Der gemeinsame Teil der Dienste, die Abbildungen vom Typ <typeparamref name="T"/> speichern.
    /// </summary>
    public interface IImplementation<T>
    {
        void SpeichereListe(ServerParameter parameter, IList<T> liste);
    }
}
