namespace GlobaleDefinitionen
{
    using System.Collections.Generic;

    /// <summary>
    /// Merkt sich je Platzhalter (etwa "[Datum]") einen Wert und setzt die Werte in Texte ein.
    /// </summary>
    public abstract class BelegTextHelperBasis<T> : IBelegTextHelperBasis<T>
    {
        private readonly Dictionary<string, string> _Texte = new Dictionary<string, string>();

        public abstract void BelegTexteAufloesen(T beleg);

        public abstract void StandartTextFelderFuellen(T beleg);

        protected void _SetzeText(string platzhalter, string wert)
        {
            this._Texte[platzhalter] = wert;
        }

        /// <summary>
        /// Der Text mit dem Wert jedes gemerkten Platzhalters an dessen Stelle.
        /// </summary>
        protected string TextAufloesen(string text)
        {
            if (text == null)
            {
                return null;
            }
            foreach (var platzhalter in this._Texte)
            {
                text = text.Replace(platzhalter.Key, platzhalter.Value);
            }
            return text;
        }
    }
}
