/*
 * Holds one Blan record as a set of change-notifying properties. Each setter hands its backing
 * field by reference to the base CheckPropertyChanged, together with its own property name. The
 * constructor hooks the object's own PropertyChanged, so that a notification for blan_pofa is
 * followed by one for the derived Postfach text. Identity for the base class is built in
 * _ErmittleID from blan_anschriftstyp, blan_key_blgk and blan_key_blan. Validation for
 * IDataErrorInfo runs through one BlanPruefung shared by all instances. BelegUebersicht reads
 * blan_firma, blan_name1 and blan_name2 for its customer text and resets the two names.
 */
namespace GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using ElvoNex.Resourcen;

    using GlobaleDefinitionen.Extensions;
    using GlobaleDefinitionen.Helfer;

    public class Blan : AbbildungBasis, IDataErrorInfo
    {
        /// <summary>
        /// Static, so every instance uses the same BlanPruefung object for its error messages.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlanPruefung();

        /// <summary>
        /// Backing fields start as null strings, zero numbers and default(DateTime); only the
        /// blan_land_bez getter turns null into an empty string.
        /// </summary>
        private string _blan_land_bez;

        private byte _blan_mandant;

        private byte _blan_anschriftstyp;

        private int _blan_key_blgk;

        private int _blan_key_blan;
        
        private string _blan_anrede;
        
        private string _blan_name1;
        
        private string _blan_name2;
        
        private string _blan_strasse;
        
        private string _blan_hausnummer;
        
        private string _blan_plz;
        
        private string _blan_ort;
        
        private string _blan_land;
        
        private string _blan_telefon;
        
        private string _blan_telefax;
        
        private string _blan_mobiltel;
        
        private string _blan_email;
        
        private short _blan_editor;
        
        private DateTime _blan_editdat;
        
        private string _blan_firma;

        private string _blan_titel;

        private string _blan_infix;

        private string _blan_initials;

        private string _blan_kdap_name;

        private string _blan_kdap_position;

        private string _blan_firma2;

        private string _blan_pofa;

        private string _blan_plzpofa;

        private string _blan_pofa_ort;

        public Blan()
            : base()
        {
            // The object subscribes to its own event here, so the blan_pofa relay is active from
            // creation on and stays attached for the object's lifetime.
            base.PropertyChanged += this._PropertyChanged;
        }

        /// <summary>
        /// Matches the literal name that the blan_pofa setter passes to CheckPropertyChanged; if
        /// either string changes, Postfach notifications stop.
        /// </summary>
        private void _PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "blan_pofa")
            {
                this.OnPropertyChanged(() => this.Postfach);
            }
        }

        #region Eigenschaft IAbbildungStammdaten

        [IgnoreDataMember()]
        public override IComparable Kennzeichen
        {
            // All three identity overrides return an empty string; the keys for the base class are
            // built in _ErmittleID instead.
            get { return string.Empty; }
        }
        [IgnoreDataMember()]
        public override object Schluessel
        {
            get { return string.Empty; }
        }
        [IgnoreDataMember()]
        public override string Bezeichnung
        {
            get { return string.Empty; }
        }
        #endregion

        #region Eigene Eigenschaften
        /// <summary>
        /// Built on every read from the resource text for Postfach, a space and the raw blan_pofa.
        /// With blan_pofa "123" the result is the resource text followed by " 123", and a null
        /// blan_pofa leaves a trailing space.
        /// </summary>
        [IgnoreDataMember()]
        public string Postfach
        {
            get
            {
                return StaticsResourcen.Resourcen["Postfach"] + " " + this._blan_pofa;
            }
        }
        /// <summary>
        /// Unlike the other properties it uses the expression-based OnPropertyChanged rather than
        /// CheckPropertyChanged, and its getter returns an empty string for null without storing
        /// it.
        /// </summary>
        [DataMember()]
        public string blan_land_bez
        {
            get
            {
                return this._blan_land_bez ?? string.Empty;
            }
            set
            {
                this._blan_land_bez = value;
                base.OnPropertyChanged(() => this.blan_land_bez);
            }
        }
        #endregion

        /// <summary>
        /// Absent values show as empty: Mandant 1, name1 A, a null name2 and Anschriftstyp 2 give
        /// "Mandant: 1, Name1: A, Name2: , Anschriftstyp: 2".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Mandant: {0}, Name1: {1}, Name2: {2}, Anschriftstyp: {3}", blan_mandant, blan_name1, blan_name2, blan_anschriftstyp);
        }
        
        /// <summary>
        /// The three name/value pairs passed to ErzeugeID form the record's identity, so a change
        /// to any of these three properties gives a different ID; no other field takes part.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return base.ErzeugeID("blan_anschriftstyp", this.blan_anschriftstyp, "blan_key_blgk", this.blan_key_blgk, "blan_key_blan", this.blan_key_blan);
        }

        /// <summary>
        /// Übergibt / bestimmt den Mandanten.
        /// ACHTUNG !!!
        /// Zugriffsicherung: public
        /// Es ist kein PropertyChanged-Event für den Mandanten definiert.
        /// Um den Mandanten ändern zu können, muss der Zugriff auf set Mandant öffentlich gestellt werden und im Set-Teil eine OnPropertyChanged-Aktion ausgeführt werden.
        /// </summary>
        public byte Mandant
        {
            get
            {
                return this.blan_mandant;
            }

            // Goes through the blan_mandant setter, so the only name handed to
            // CheckPropertyChanged is blan_mandant, never Mandant.
            set
            {
                this.blan_mandant = value;
            }
        }

        /// <summary>
        /// Backs both blan_mandant and Mandant; ToString shows it first.
        /// </summary>
        public byte blan_mandant
        {
            get
            {
                return this._blan_mandant;
            }

            set
            {
                base.CheckPropertyChanged<byte>("blan_mandant", ref this._blan_mandant, ref value);
            }
        }

        /// <summary>
        /// First of the three identity parts in _ErmittleID.
        /// </summary>
        public byte blan_anschriftstyp
        {
            get
            {
                return this._blan_anschriftstyp;
            }

            set
            {
                base.CheckPropertyChanged<byte>("blan_anschriftstyp", ref this._blan_anschriftstyp, ref value);
            }
        }

        /// <summary>
        /// Second identity part in _ErmittleID.
        /// </summary>
        public int blan_key_blgk
        {
            get
            {
                return this._blan_key_blgk;
            }

            set
            {
                base.CheckPropertyChanged<int>("blan_key_blgk", ref this._blan_key_blgk, ref value);
            }
        }

        /// <summary>
        /// Third identity part in _ErmittleID.
        /// </summary>
        public int blan_key_blan
        {
            get
            {
                return this._blan_key_blan;
            }

            set
            {
                base.CheckPropertyChanged<int>("blan_key_blan", ref this._blan_key_blan, ref value);
            }
        }

        public string blan_anrede
        {
            get
            {
                return this._blan_anrede;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_anrede", ref this._blan_anrede, ref value);
            }
        }

        /// <summary>
        /// Used by ToString and by the customer text in BelegUebersicht, where a blank value
        /// together with blgk_key_kund 0 drops the whole address, and a blank customer text resets
        /// this field.
        /// </summary>
        public string blan_name1
        {
            get
            {
                return this._blan_name1;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_name1", ref this._blan_name1, ref value);
            }
        }

        /// <summary>
        /// Follows blan_name1 after a comma in the BelegUebersicht customer text and is reset
        /// together with it.
        /// </summary>
        public string blan_name2
        {
            get
            {
                return this._blan_name2;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_name2", ref this._blan_name2, ref value);
            }
        }

        /// <summary>
        /// Like every plain field here, the setter passes its property name as a literal string,
        /// which must match the property for bindings listening by name to react.
        /// </summary>
        public string blan_strasse
        {
            get
            {
                return this._blan_strasse;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_strasse", ref this._blan_strasse, ref value);
            }
        }

        public string blan_hausnummer
        {
            get
            {
                return this._blan_hausnummer;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_hausnummer", ref this._blan_hausnummer, ref value);
            }
        }

        public string blan_plz
        {
            get
            {
                return this._blan_plz;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_plz", ref this._blan_plz, ref value);
            }
        }

        public string blan_ort
        {
            get
            {
                return this._blan_ort;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_ort", ref this._blan_ort, ref value);
            }
        }

        public string blan_land
        {
            get
            {
                return this._blan_land;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_land", ref this._blan_land, ref value);
            }
        }

        /// <summary>
        /// The phone, fax, mobile and email values are plain strings with no format check in this
        /// class.
        /// </summary>
        public string blan_telefon
        {
            get
            {
                return this._blan_telefon;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_telefon", ref this._blan_telefon, ref value);
            }
        }

        public string blan_telefax
        {
            get
            {
                return this._blan_telefax;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_telefax", ref this._blan_telefax, ref value);
            }
        }

        public string blan_mobiltel
        {
            get
            {
                return this._blan_mobiltel;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_mobiltel", ref this._blan_mobiltel, ref value);
            }
        }

        public string blan_email
        {
            get
            {
                return this._blan_email;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_email", ref this._blan_email, ref value);
            }
        }

        /// <summary>
        /// Starts at 0 until a value is set.
        /// </summary>
        public short blan_editor
        {
            get
            {
                return this._blan_editor;
            }

            set
            {
                base.CheckPropertyChanged<short>("blan_editor", ref this._blan_editor, ref value);
            }
        }

        /// <summary>
        /// Starts at default(DateTime) until a value is set, since the field has no initializer.
        /// </summary>
        public DateTime blan_editdat
        {
            get
            {
                return this._blan_editdat;
            }

            set
            {
                base.CheckPropertyChanged<DateTime>("blan_editdat", ref this._blan_editdat, ref value);
            }
        }

        /// <summary>
        /// Checked first by BelegUebersicht: when it is not blank and a customer number exists, it
        /// replaces name1 and name2 in the customer text.
        /// </summary>
        public string blan_firma
        {
            get
            {
                return this._blan_firma;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_firma", ref this._blan_firma, ref value);
            }
        }

        public string blan_titel
        {
            get
            {
                return this._blan_titel;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_titel", ref this._blan_titel, ref value);
            }
        }

        public string blan_infix
        {
            get
            {
                return this._blan_infix;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_infix", ref this._blan_infix, ref value);
            }
        }

        public string blan_initials
        {
            get
            {
                return this._blan_initials;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_initials", ref this._blan_initials, ref value);
            }
        }

        public string blan_kdap_name
        {
            get
            {
                return this._blan_kdap_name;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_kdap_name", ref this._blan_kdap_name, ref value);
            }
        }

        public string blan_kdap_position
        {
            get
            {
                return this._blan_kdap_position;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_kdap_position", ref this._blan_kdap_position, ref value);
            }
        }

        public string blan_firma2
        {
            get
            {
                return this._blan_firma2;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_firma2", ref this._blan_firma2, ref value);
            }
        }

        /// <summary>
        /// The only field whose change is relayed: _PropertyChanged reacts to this setter's name by
        /// announcing Postfach as well.
        /// </summary>
        public string blan_pofa
        {
            get
            {
                return this._blan_pofa;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_pofa", ref this._blan_pofa, ref value);
            }
        }

        /// <summary>
        /// Not part of Postfach, which uses only blan_pofa, so changes here and to blan_pofa_ort
        /// raise no Postfach notification.
        /// </summary>
        public string blan_plzpofa
        {
            get
            {
                return this._blan_plzpofa;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_plzpofa", ref this._blan_plzpofa, ref value);
            }
        }

        public string blan_pofa_ort
        {
            get
            {
                return this._blan_pofa_ort;
            }

            set
            {
                base.CheckPropertyChanged<string>("blan_pofa_ort", ref this._blan_pofa_ort, ref value);
            }
        }

        #region Eigenschaft IDataErrorInfo

        /// <summary>
        /// An empty column name requests the message for the whole object; the indexer below asks
        /// per property, both through the shared _Pruefung.
        /// </summary>
        public string Error
        {
            get { return base.ErmittleFehlermeldung(String.Empty, _Pruefung, this); }
        }

        public string this[string columnName]
        {
            get { return base.ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }
        #endregion

    }
}
