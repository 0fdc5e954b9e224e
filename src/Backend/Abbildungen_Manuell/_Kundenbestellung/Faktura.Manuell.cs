/*
 * Gathers one invoice view: a document head, a collection of detail lines, a collection of
 * reminder heads, payment terms, and values such as open amount, due date and discount. Totals
 * come from a BelegsummenHelper that a factory picks on each access from the head's tax setting.
 * Kopf must therefore be non-null before BelegsummenHelper, GesamtRechnungssumme or FaelligIn is
 * read. Properties marked DataMember travel with the data contract; IstSelektiert and the amount
 * fields without that marker do not. Validation messages come from a FakturaPruefung that the
 * static constructor creates and all instances share.
 */
using ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    [DataContractAttribute()]
    public class Faktura : AbbildungBasis, System.ComponentModel.IDataErrorInfo
    {
        private IBelegsummenHelper _BelegsummenHelper;
        /// <summary>
        /// Created on first use rather than in the constructor: the data contract serializer builds
        /// objects without running constructors, and this field is not serialized.
        /// </summary>
        private IBelegsummenHelperFabrik _BelegsummenHelperFabrik;
        public IBelegsummenHelper BelegsummenHelper
        {
            get
            {
                // The factory is asked again on every read, with Kopf's current tax setting.
                this._BestimmeBelegsummenHelper();
                return this._BelegsummenHelper;
            }
        }

        private void _BestimmeBelegsummenHelper()
        {
            if (this._BelegsummenHelperFabrik == null)
            {
                this._BelegsummenHelperFabrik = new BelegsummenHelperFabrik();
            }

            // The current helper goes back to Erzeuge together with blgk_steuer cast to
            // SteuerEnum; a null Kopf throws here.
            this._BelegsummenHelper = this._BelegsummenHelperFabrik.Erzeuge((SteuerEnum)this._Kopf.blgk_steuer, this._BelegsummenHelper);
        }

        private bool _IstSelektiert;
        public bool IstSelektiert
        {
            get { return _IstSelektiert; }
            set
            {
                _IstSelektiert = value;
                OnPropertyChanged(() => IstSelektiert);
            }
        }

        private Blgk _Kopf;
        [DataMemberAttribute()]
        public Blgk Kopf
        {
            get { return _Kopf; }
            set { _Kopf = value; OnPropertyChanged(() => Kopf); }
        }

        /// <summary>
        /// Unlike Konditionen, nothing here creates Details or Mahnungen, so they stay null until
        /// assigned.
        /// </summary>
        private ObservableCollection<Blze> _Details;
        [DataMemberAttribute()]
        public ObservableCollection<Blze> Details
        {
            get { return _Details; }
            set { _Details = value; OnPropertyChanged(() => Details); }
        }

        private ObservableCollection<Blgk> _Mahnungen;
        [DataMemberAttribute()]
        public ObservableCollection<Blgk> Mahnungen
        {
            get { return _Mahnungen; }
            set { _Mahnungen = value; OnPropertyChanged(() => Mahnungen); }
        }

        private decimal _Offen;
        [DataMemberAttribute()]
        public decimal Offen
        {
            get { return _Offen; }
            set { _Offen = value; OnPropertyChanged(() => Offen); }
        }

        private string _Infotext;
        [DataMemberAttribute()]
        public string Infotext
        {
            get { return _Infotext; }
            set { _Infotext = value; OnPropertyChanged(() => Infotext); }
        }

        private DateTime? _LetzteAenderung;
        [DataMemberAttribute()]
        public DateTime? LetzteAenderung
        {
            get { return _LetzteAenderung; }
            set { _LetzteAenderung = value; OnPropertyChanged(() => LetzteAenderung); }
        }

        private Blzk _Konditionen;
        [DataMemberAttribute()]
        public Blzk Konditionen
        {
            get
            {
                // Replaces a null so reads never see null; this replacement raises no change
                // notification.
                if (_Konditionen == null)
                {
                    _Konditionen = new Blzk();
                }
                return _Konditionen;
            }
            set { _Konditionen = value; OnPropertyChanged(() => Konditionen); }
        }

        private DateTime? _Faelligkeitsdatum;
        [DataMemberAttribute()]
        public DateTime? Faelligkeitsdatum
        {
            get { return _Faelligkeitsdatum; }
            set { _Faelligkeitsdatum = value; OnPropertyChanged(() => Faelligkeitsdatum); }
        }

        private Int32? _FaelligIn;
        [DataMemberAttribute()]
        public Int32? FaelligIn
        {
            get
            {
                // A settled head forces 0 whatever was stored. Example: a stored 14 reads 0 when
                // blgk_erledigt is true and 14 when it is false. A null Kopf throws here.
                if (Kopf.blgk_erledigt)
                {
                    return 0;
                }
                return _FaelligIn;
            }
            set { _FaelligIn = value; OnPropertyChanged(() => FaelligIn); }
        }

        private Decimal _Offenerbetrag;
        /// <summary>
        /// This amount and the next two carry no DataMember, so the data contract leaves them out,
        /// and their setters raise no change notification.
        /// </summary>
        public Decimal Offenerbetrag
        {
            get { return _Offenerbetrag; }
            set { _Offenerbetrag = value; }
        }

        private Decimal _Restbetrag;
        public Decimal Restbetrag
        {
            get { return _Restbetrag; }
            set { _Restbetrag = value; }
        }

        private Decimal _Skontobetrag;
        public Decimal Skontobetrag
        {
            get { return _Skontobetrag; }
            set { _Skontobetrag = value; }
        }

        private Decimal _Skonto;
        public Decimal Skonto
        {
            get { return _Skonto; }
            set { _Skonto = value; OnPropertyChanged(() => Skonto); }
        }

        private decimal _GesamtRechnungssumme;
        [IgnoreDataMemberAttribute()]
        public decimal GesamtRechnungssumme
        {
            get
            {
                // Recomputed from Kopf on every read; the field only holds the last computed
                // value.
                _GesamtRechnungssumme = this.BelegsummenHelper.BerechneGesamtRechnungssummeMitZusatzkosten(this.Kopf);
                return _GesamtRechnungssumme;
            }
        }

        private string _Ansprechpartner;
        [DataMemberAttribute()]
        public string Ansprechpartner
        {
            get { return _Ansprechpartner; }
            set { _Ansprechpartner = value; OnPropertyChanged(() => Ansprechpartner); }
        }

        private DateTime? _LetzteZahlung;
        [DataMemberAttribute()]
        public DateTime? LetzteZahlung
        {
            get { return _LetzteZahlung; }
            set { _LetzteZahlung = value; OnPropertyChanged(() => LetzteZahlung); }
        }

        /// <summary>
        /// Kopf and Konditionen start as new objects, so the members that read Kopf work on a fresh
        /// instance; deserialization skips this constructor.
        /// </summary>
        public Faktura()
        {
            this.Kopf = new Blgk();
            this.Konditionen = new Blzk();
        }

        [IgnoreDataMemberAttribute()]
        public override IComparable Kennzeichen
        {
            get { return string.Empty; }
        }

        [IgnoreDataMemberAttribute()]
        public override object Schluessel
        {
            get { return string.Empty; }
        }

        [IgnoreDataMemberAttribute()]
        public override string Bezeichnung
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldungen
        /// </summary>
        public string Error
        {
            get
            {
                return this.ErmittleFehlermeldung(string.Empty, _Pruefung, this);
            }
        }

        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldung bezogen auf eine bestimmte Eigenschaft
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return this.ErmittleFehlermeldung(columnName, _Pruefung, this);
            }
        }

        private static readonly IPruefung _Pruefung;
        /// <summary>
        /// The static constructor runs once before the type is first used, so every Faktura shares
        /// one FakturaPruefung.
        /// </summary>
        static Faktura()
        {
            _Pruefung = new FakturaPruefung();
        }

    }
}
