/*
 * Gathers what is shown for one Beleg. It owns a Blgk head, created in the constructor, and a Blan
 * invoice address. From these it derives a customer display text, a due total and a notification
 * text. The due total goes through _BestimmeBelegsummenHelper, which lazily builds a factory and
 * then a helper chosen by the head's blgk_steuer, and asks that helper for the open amount of
 * Kopf. The display text is cached in _KundeAnzeigeText and rebuilt from the address only while
 * that cache is null. Validation for IDataErrorInfo runs through the base class with one
 * BelegPruefung shared by all instances.
 */
namespace GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;

    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen;
    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper;
    using ElvoNex.Resourcen;

    using GlobaleDefinitionen.Extensions;
    using GlobaleDefinitionen.Helfer;
    using GlobaleDefinitionen.Interfaces;

    [DataContract()]
    public class BelegUebersicht : AbbildungBasis, IDataErrorInfo
    {
        /// <summary>
        /// Static, so every instance validates against the same BelegPruefung object.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BelegPruefung();

        private IBelegsummenHelper _BelegsummenHelper;

        private IBelegsummenHelperFabrik _BelegsummenHelperFabrik;

        private string _KundeAnzeigeText;

        private string _FibuKonto;

        private Blan _Rechnungsanschrift;

        private decimal _GesamtFaelligeSumme = 0;

        private ObservableCollection<IAbbildungBasis> _BenachrichtigungsListe;

        private Blgk _Kopf;

        private int? _Faellig;

        private DateTime? _GebuchtAm;

        /// <summary>
        /// DataContract deserialization does not run constructors, so after deserializing, _Kopf is
        /// set only from the serialized Kopf member.
        /// </summary>
        public BelegUebersicht()
            : base()
        {
            this._InitialisiereBelegUebersicht();
        }

        private void _InitialisiereBelegUebersicht()
        {
            this._Kopf = new Blgk();
        }

        /// <summary>
        /// The factory and the helper are each created on first need and then kept. The helper is
        /// picked once from blgk_steuer cast to SteuerEnum, so a later change of that value or of
        /// Kopf does not pick a new helper.
        /// </summary>
        private void _BestimmeBelegsummenHelper()
        {
            if (this._BelegsummenHelperFabrik == null)
            {
                this._BelegsummenHelperFabrik = new BelegsummenHelperFabrik();
            }

            if (this._BelegsummenHelper == null)
            {
                this._BelegsummenHelper = this._BelegsummenHelperFabrik.Erzeuge((SteuerEnum)this._Kopf.blgk_steuer, this._BelegsummenHelper);
            }
        }

        #region Eigene Eigenschaften

        [IgnoreDataMember()]
        public string KundeAnzeigeText
        {
            // The field, not the Rechnungsanschrift property, is tested, because the property
            // getter would create an empty Blan and so never report null.
            get
            {
                if (this._Rechnungsanschrift == null)
                {
                    this._KundeAnzeigeText = string.Empty;
                    return this._KundeAnzeigeText;
                }

                // A non-null cache, even an empty string, is returned as it is; only a null cache
                // triggers a rebuild from the address.
                return this._KundeAnzeigeText ?? this._ErmittleAnzeigetextRechnungsanschrift();
            }

            set
            {
                this._KundeAnzeigeText = value;

                // A blank or whitespace value also clears the customer keys in Kopf and blan_name1
                // and blan_name2 of an existing address, each set to what DefaultValue yields for
                // its type.
                if (this._KundeAnzeigeText.IsEmptyOrWhiteSpace())
                {
                    this._KundeAnzeigeText = this._KundeAnzeigeText.DefaultValue<string>();
                    this._Kopf.blgk_key_kund = this._Kopf.blgk_key_kund.DefaultValue<int>();
                    this._Kopf.blgk_kund_kund = this._Kopf.blgk_kund_kund.DefaultValue<decimal?>();
                    if (this._Rechnungsanschrift != null)
                    {
                        this._Rechnungsanschrift.blan_name1 = this._Rechnungsanschrift.blan_name1.DefaultValue<string>();
                        this._Rechnungsanschrift.blan_name2 = this._Rechnungsanschrift.blan_name2.DefaultValue<string>();
                    }
                }

                this.RaisePropertyChanged("KundeAnzeigeText");
            }
        }

        /// <summary>
        /// Three cases, checked in order. If firma is set and blgk_kund_kund has a value, 1042 and
        /// firma X give "1042 X", trimmed. If name1 is blank and blgk_key_kund is 0, there is no
        /// customer, so the text becomes empty and the address is dropped. Otherwise the number,
        /// name1 and name2 give e.g. "1042 A, B", untrimmed, so a null number yields " A, B".
        /// </summary>
        private string _ErmittleAnzeigetextRechnungsanschrift()
        {
            if (!string.IsNullOrWhiteSpace(this._Rechnungsanschrift.blan_firma) && this._Kopf.blgk_kund_kund.HasValue)
            {
                this._KundeAnzeigeText = string.Format("{0} {1}", this._Kopf.blgk_kund_kund, this._Rechnungsanschrift.blan_firma).Trim();
            }
            else if (string.IsNullOrWhiteSpace(this._Rechnungsanschrift.blan_name1) && this._Kopf.blgk_key_kund == 0)
            {
                this._KundeAnzeigeText = string.Empty;
                // Going through the property raises its change notification; afterwards the
                // getter's null check returns the empty text directly.
                this.Rechnungsanschrift = null;
            }
            else
            {
                this._KundeAnzeigeText = string.Format("{0} {1}, {2}", this._Kopf.blgk_kund_kund, this._Rechnungsanschrift.blan_name1, this._Rechnungsanschrift.blan_name2);
            }

            return this._KundeAnzeigeText;
        }

        [DataMember()]
        public Blan Rechnungsanschrift
        {
            get
            {
                return this._Rechnungsanschrift ?? (this._Rechnungsanschrift = new Blan());
            }

            set
            {
                this._Rechnungsanschrift = value;
                base.OnPropertyChanged(() => this.Rechnungsanschrift);
            }
        }

        [IgnoreDataMember()]
        public decimal GesamtFaelligeSumme
        {
            get
            {
                // Recomputed on every read from the current Kopf; the field only keeps the last
                // result.
                this._BestimmeBelegsummenHelper();
                this._GesamtFaelligeSumme = this._BelegsummenHelper.BerechneOffenenBetrag(this.Kopf);
                return this._GesamtFaelligeSumme;
            }
        }

        [IgnoreDataMember()]
        public ObservableCollection<IAbbildungBasis> BenachrichtigungsListe
        {
            get
            {
                // Built once from the KundenBenachrichtigungEnum members with texts from
                // StaticsResourcen.Resourcen, then reused.
                return this._BenachrichtigungsListe ?? (this._BenachrichtigungsListe = typeof(KundenBenachrichtigungEnum).AlsAbbildungsListe<short>(StaticsResourcen.Resourcen));
            }
        }

        [IgnoreDataMember()]
        public string Benachrichtigung
        {
            get
            {
                // The stored value is used as a position in the list, not compared with item keys:
                // a value of 2 selects the third entry, and null counts as 0.
                var schluessel = Kopf.blgk_kund_benachrichtigung.GetValueOrDefault();
                return this.BenachrichtigungsListe.Where((x, index) => index == schluessel).FirstOrDefault().Anzeigetext;
            }
        }

        [DataMember()]
        public Blgk Kopf
        {
            get
            {
                return _Kopf;
            }

            // Raises no change notification, and does not reset the cached helper or display text
            // when the head is replaced.
            set
            {
                this._Kopf = value;
            }
        }

        /// <summary>
        /// Carries no DataMember attribute, so the DataContract serializer leaves it out, and it
        /// raises no change notification.
        /// </summary>
        public int? Faellig
        {
            get { return _Faellig; }
            set { _Faellig = value; }
        }

        [DataMember()]
        public DateTime? GebuchtAm
        {
            get
            {
                return _GebuchtAm;
            }

            set
            {
                _GebuchtAm = value;
                base.OnPropertyChanged(() => this.GebuchtAm);
            }
        }

        [IgnoreDataMember()]
        public string FibuKonto
        {
            get
            {
                // A null value is replaced by an empty string and stored, so readers never see
                // null.
                return _FibuKonto ?? (_FibuKonto = string.Empty);
            }

            set
            {
                _FibuKonto = value;
                base.OnPropertyChanged(() => this.FibuKonto);
            }
        }

        #endregion

        #region Eigenschaft IAbbildungStammdaten (mit Werten überschreiben)

        /// <summary>
        /// Übergibt / bestimmt den Mandanten.
        /// ACHTUNG !!!
        /// Zugriffsicherung: public
        /// Es ist kein PropertyChanged-Event für den Mandanten definiert.
        /// Um den Mandanten ändern zu können, muss der Zugriff auf set Mandant öffentlich gestellt werden und im Set-Teil eine OnPropertyChanged-Aktion ausgeführt werden.
        /// </summary>
        [IgnoreDataMember()]
        public byte Mandant
        {
            get
            {
                // Reads and writes go straight to the head, so replacing Kopf changes the Mandant
                // seen here.
                return this.Kopf.blgk_mandant;
            }

            set
            {
                this.Kopf.blgk_mandant = value;
            }
        }

        [IgnoreDataMember()]
        public override IComparable Kennzeichen
        {
            // These overrides return an empty string for all three identity values.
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

        #region Eigenschaft IDataErrorInfo

        /// <summary>
        /// An empty column name asks the base class for the message of the whole object; the
        /// indexer passes a single property name instead.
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
