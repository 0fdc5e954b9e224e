/*
 * Collects the error messages of a check in a list; a check has failed exactly when the list has
 * at least one entry. Messages come in either as plain text, which is wrapped into a Fehler
 * without a number, or as a ready Fehler.
 */
namespace GlobaleDefinitionen
{
    using System.Collections.Generic;

    /// <summary>
    /// Sammelt die Fehlermeldungen einer Prüfung.
    /// </summary>
    public class FehlerObjekt
    {
        public FehlerObjekt()
        {
            this.Fehlermeldungen = new List<Fehler>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the list exists before the message is
        /// added.
        /// </summary>
        public FehlerObjekt(string meldung)
            : this()
        {
            this.Add(meldung);
        }

        public List<Fehler> Fehlermeldungen { get; private set; }

        public void Add(string meldung)
        {
            this.Add(new Fehler { Fehlermeldung = meldung });
        }

        public void Add(Fehler fehler)
        {
            this.Fehlermeldungen.Add(fehler);
        }

        /// <summary>
        /// PruefungBasis counts data as valid only when this returns false.
        /// </summary>
        public bool HatFehler()
        {
            return this.Fehlermeldungen.Count > 0;
        }
    }
}
