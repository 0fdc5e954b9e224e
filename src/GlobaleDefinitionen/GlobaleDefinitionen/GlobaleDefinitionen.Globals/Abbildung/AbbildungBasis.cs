namespace GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Basis aller Abbildungen (Entitäten): Änderungsbenachrichtigung, Status, Auswahl und Fehlermeldungen der Prüfung.
    /// </summary>
    [DataContract(IsReference = true)]
    public abstract class AbbildungBasis : INotifyPropertyChanged, IAbbildung
    {
        private bool _Ausgewaehlt;

        /// <summary>
        /// Wird bei jeder Änderung einer Eigenschaft ausgelöst.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public abstract IComparable Kennzeichen { get; }

        public abstract object Schluessel { get; }

        public abstract string Bezeichnung { get; }

        /// <summary>
        /// Der Bearbeitungsstatus der Abbildung.
        /// </summary>
        [DataMember]
        public ElementStatus Status { get; set; }

        /// <summary>
        /// Die Suchmethode, mit der die Abbildung Nachschlagewerte ermittelt.
        /// </summary>
        public Func<Dictionary<string, object>, Type, IAbbildung> Suchen { get; set; }

        /// <summary>
        /// Erfragt oder setzt die Auswahl und gibt sie an die abhängigen Abbildungen weiter.
        /// </summary>
        public bool Ausgewaehlt
        {
            get { return this._Ausgewaehlt; }
            set
            {
                // There is no equality check here. Setting the same value again still notifies and
                // still reaches the dependents.
                this._Ausgewaehlt = value;
                this.OnPropertyChanged("Ausgewaehlt");
                // Runs after the notification, so the dependents see a selection that is already
                // stored and announced.
                this._SetzeAusgewaehltInAbhaengigen();
            }
        }

        /// <summary>
        /// Die ID aus den Schlüsselspalten; ohne Schlüsselspalten leer.
        /// </summary>
        protected virtual Dictionary<string, object> _ErmittleID()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Erzeugt die ID aus Paaren von Spaltenname und Wert.
        /// </summary>
        protected Dictionary<string, object> ErzeugeID(params object[] namenUndWerte)
        {
            var id = new Dictionary<string, object>();
            // Expects name and value in alternating pairs; ErzeugeID("blgk_key_blgk", 42) gives {
            // blgk_key_blgk: 42 }. An odd count throws IndexOutOfRangeException, a non-string name
            // throws InvalidCastException, and a duplicate name throws ArgumentException.
            for (var i = 0; i < namenUndWerte.Length; i += 2)
            {
                id.Add((string)namenUndWerte[i], namenUndWerte[i + 1]);
            }
            return id;
        }

        protected virtual void _SetzeAusgewaehltInAbhaengigen()
        {
        }

        /// <summary>
        /// Setzt bei Bedarf Bearbeiter und Änderungsdatum.
        /// </summary>
        public virtual void AktualisiereZuletztgeaendert(ServerParameter serverParameter)
        {
        }

        protected void CheckPropertyChanged<T>(string propertyName, ref T feld, ref T wert)
        {
            // An equal value returns early: the status does not change and nothing is notified.
            if (EqualityComparer<T>.Default.Equals(feld, wert))
            {
                return;
            }
            feld = wert;
            // Only Geladen moves to Geaendert. Neu and every other status stays as it is.
            if (this.Status == ElementStatus.Geladen)
            {
                this.Status = ElementStatus.Geaendert;
            }
            // The field is written before the notification, so handlers read the new value.
            this.OnPropertyChanged(propertyName);
        }

        protected void CheckPropertyChanged<T>(string propertyName, ref T feld, T wert)
        {
            // The value is copied into the parameter so it can go on by ref; the caller's variable
            // is not touched.
            this.CheckPropertyChanged(propertyName, ref feld, ref wert);
        }

        protected void CheckPropertyChanged<T>(Expression<Func<T>> eigenschaft, ref T feld, ref T wert)
        {
            this.CheckPropertyChanged(this.GetPropertyname(eigenschaft), ref feld, ref wert);
        }

        public void OnPropertyChanged<T>(Expression<Func<T>> eigenschaft)
        {
            this.OnPropertyChanged(this.GetPropertyname(eigenschaft));
        }

        public void OnPropertyChanged(string propertyName)
        {
            var argumente = new PropertyChangedEventArgs(propertyName);
            // The handler is copied to a local so the null check and the call see the same
            // delegate.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, argumente);
            }
            // The lookup hook runs on every notification, even when nothing has subscribed.
            this.OnPropertyChangedFuerLookupFelder(this, argumente);
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.OnPropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> eigenschaft)
        {
            this.OnPropertyChanged(eigenschaft);
        }

        /// <summary>
        /// Wird für jede Änderung einer eigenen Eigenschaft aufgerufen, damit abgeleitete Felder nachziehen können.
        /// </summary>
        protected virtual void OnPropertyChangedFuerLookupFelder(object sender, PropertyChangedEventArgs e)
        {
        }

        protected bool _IstProperty<T>(string propertyName, Expression<Func<T>> eigenschaft)
        {
            return propertyName == this.GetPropertyname(eigenschaft);
        }

        public string GetPropertyname<T>(Expression<Func<T>> eigenschaft)
        {
            // Only member access bodies such as () => this.X work; any other body throws
            // InvalidCastException.
            return ((MemberExpression)eigenschaft.Body).Member.Name;
        }

        /// <summary>
        /// Ermittelt die Fehlermeldungen der Prüfung für eine Spalte ("" = alle Spalten), eine je Zeile.
        /// </summary>
        protected string ErmittleFehlermeldung(string spalte, IPruefung pruefung, IAbbildung element)
        {
            // With no errors the join gives an empty string.
            var fehler = pruefung.FuehrePruefungenDurch(element, spalte);
            return string.Join(Environment.NewLine, fehler.Fehlermeldungen.Select(f => f.Fehlermeldung));
        }
    }
}
