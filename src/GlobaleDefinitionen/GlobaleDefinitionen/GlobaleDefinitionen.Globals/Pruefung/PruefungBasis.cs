namespace GlobaleDefinitionen
{
    /// <summary>
    /// Basis der Prüfungen einer Abbildung vom Typ <typeparamref name="T"/>.
    /// </summary>
    public abstract class PruefungBasis<T> : IPruefung
    {
        public abstract FehlerObjekt FuehrePruefungenDurch(T element, string propertyName);

        /// <summary>
        /// Die Daten sind valide, wenn die Prüfung aller Spalten keine Meldung ergibt.
        /// </summary>
        public bool SindDieDatenValide(T element)
        {
            return !this.FuehrePruefungenDurch(element, string.Empty).HatFehler();
        }

        /// <summary>
        /// Ein Element, das kein <typeparamref name="T"/> ist, hat nichts zu prüfen.
        /// </summary>
        FehlerObjekt IPruefung.FuehrePruefungenDurch(IAbbildung element, string propertyName)
        {
            if (element is T)
            {
                return this.FuehrePruefungenDurch((T)element, propertyName);
            }
            return new FehlerObjekt();
        }
    }
}
