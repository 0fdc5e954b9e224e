/*
 * Holds one document header (Beleg) as a bindable object that can be validated. Nearly every
 * database column is a property whose setter never assigns its backing field itself; it passes the
 * field and the new value by reference to CheckPropertyChanged. Computed properties marked
 * IgnoreDataMember sit on top of those columns and derive date-only values, display text, a
 * document type and gross, net and discount totals, so they are left out of data-contract
 * serialization and rebuilt from the columns. Changes to the three raw date columns are relayed to
 * their date-only counterparts in OnPropertyChangedFuerLookupFelder. Validation messages for
 * IDataErrorInfo come from one static BlgkPruefung instance shared by all Blgk objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using GlobaleDefinitionen.Extensions;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Besides the base class it implements IStandardwertProvider, which is served by
    /// StandardwertEigenschaften, and IDataErrorInfo, which is served by Error and the string
    /// indexer at the end of the class.
    /// </summary>
    public class Blgk : AbbildungBasis, IStandardwertProvider, INotifyPropertyChanged, IDataErrorInfo
    {

        /// <summary>
        /// Every instance returns an empty string for Kennzeichen, Schluessel and Bezeichnung, so
        /// the base-class identity members carry no value for this type. The record's key is
        /// exposed through _ErmittleID instead, which uses blgk_key_blgk.
        /// </summary>
        [IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            get
            {
                return string.Empty;
            }
        }

        [IgnoreDataMember]
        public override Object Schluessel
        {
            get
            {
                return string.Empty;
            }
        }

        [IgnoreDataMember]
        public override string Bezeichnung
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Strips the time of day from blgk_belegdatum. A stored value at 14:30 comes back as
        /// midnight of the same day, so comparisons against other date-only values are not thrown
        /// off by the clock time.
        /// </summary>
        public DateTime Belegdatum
        {
            get { return blgk_belegdatum.Date; }
        }

        /// <summary>
        /// Keeps null as null and otherwise drops the time part. The HasValue check is needed
        /// because .Value would throw on an unprinted document.
        /// </summary>
        public DateTime? Druckdatum
        {
            get { return blgk_druckdatum.HasValue ? blgk_druckdatum.Value.Date : blgk_druckdatum; }
        }

        /// <summary>
        /// Works the same way as Druckdatum for the dunning date: null stays null, and any set
        /// value is cut to its date.
        /// </summary>
        public DateTime? Mahndatum
        {
            get { return blgk_mahndatum.HasValue ? blgk_mahndatum.Value.Date : blgk_mahndatum; }
        }

        /// <summary>
        /// Picks the print date if the document has been printed and falls back to the document
        /// date otherwise. A never-printed document therefore reports its Belegdatum.
        /// </summary>
        public DateTime Reportdatum
        {
            get { return Druckdatum ?? Belegdatum; }
        }

        /// <summary>
        /// Static, so one BlgkPruefung instance serves every Blgk. Error and the indexer both hand
        /// it to ErmittleFehlermeldung together with the current object.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlgkPruefung();

        /// <summary>
        /// A key of 0 marks a record that has not yet been given its database key. Fresh instances
        /// start with 0 because that is the default of _blgk_key_blgk.
        /// </summary>
        [IgnoreDataMember]
        public bool IstNeuerBeleg
        {
            get { return blgk_key_blgk == 0; }
        }

        /// <summary>
        /// Null means "not set explicitly". In that case the getter builds the text from the
        /// personnel columns. Once a non-null text is assigned, the getter returns it and stops
        /// reflecting later changes to blgk_pers_pers or blgk_pers_kurz.
        /// </summary>
        private string _PersonalAnzeigeText;
        [IgnoreDataMember]
        public string PersonalAnzeigeText
        {
            // The derived form is "<pers> <kurz>": blgk_pers_pers 17 with blgk_pers_kurz "MM"
            // gives "17 MM". A blank or whitespace-only blgk_pers_kurz yields an empty string even
            // when blgk_pers_pers is set.
            get
            {
                return _PersonalAnzeigeText ?? (string.IsNullOrWhiteSpace(blgk_pers_kurz) ? string.Empty : string.Format("{0} {1}", blgk_pers_pers, blgk_pers_kurz));
            }
            // Assigning a blank text clears the personnel link. The text, blgk_key_pers,
            // blgk_pers_kurz and blgk_pers_pers are all reset to what DefaultValue yields for
            // their types. Because the columns are reset through their own setters, their change
            // notifications run as well as the one raised below.
            set
            {
                _PersonalAnzeigeText = value;

                if (_PersonalAnzeigeText.IsEmptyOrWhiteSpace())
                {
                    _PersonalAnzeigeText = _PersonalAnzeigeText.DefaultValue();
                    blgk_key_pers = blgk_key_pers.DefaultValue();
                    blgk_pers_kurz = blgk_pers_kurz.DefaultValue();
                    blgk_pers_pers = blgk_pers_pers.DefaultValue();
                }

                this.RaisePropertyChanged(nameof(PersonalAnzeigeText));
            }
        }

        /// <summary>
        /// Without tax (SteuerEnum.Ohne) the gross total falls back to the net total including
        /// shipping. Otherwise it adds the gross shipping cost blgk_reva_revk to the gross item
        /// total. For example, 100.00 + 5.95 gives 105.95.
        /// </summary>
        [IgnoreDataMember]
        public decimal GesamtVkIstBruttoMitVersandkosten
        {
            get
            {
                return ((SteuerEnum)blgk_steuer == SteuerEnum.Ohne ? GesamtVkIstNettoMitVersandkosten : blgk_summe_vk_ist_brutto + blgk_reva_revk); // versand im brutto
            }
        }

        /// <summary>
        /// Adds the net shipping cost, which VersandkostenNetto derives from the gross
        /// blgk_reva_revk, to the net item total. For example, 84.03 + 5.00 gives 89.03.
        /// </summary>
        [IgnoreDataMember]
        public decimal GesamtVkIstNettoMitVersandkosten
        {
            get { return blgk_summe_vk_ist_netto + VersandkostenNetto; }
        }

        /// <summary>
        /// Same rule as GesamtVkIstBruttoMitVersandkosten, with the gross additional costs added on
        /// the taxed path. For example, 100.00 + 5.95 + 10.00 gives 115.95. The untaxed path uses
        /// GesamtVkIstNettoMitZusatzkosten.
        /// </summary>
        [IgnoreDataMember]
        public decimal GesamtVkIstBruttoMitZusatzkosten
        {
            get
            {
                return ((SteuerEnum)blgk_steuer == SteuerEnum.Ohne ? GesamtVkIstNettoMitZusatzkosten : blgk_summe_vk_ist_brutto + blgk_reva_revk + blgk_zusatzkosten_brutto); // versand und zusaetzliche kosten im brutto
            }
        }

        /// <summary>
        /// Net item total plus net shipping plus blgk_zusatzkosten_netto. The additional costs are
        /// taken as stored and are not derived from their gross value.
        /// </summary>
        [IgnoreDataMember]
        public decimal GesamtVkIstNettoMitZusatzkosten
        {
            get { return blgk_summe_vk_ist_netto + VersandkostenNetto + blgk_zusatzkosten_netto; }
        }

        /// <summary>
        /// Removes VAT from the gross shipping cost and rounds to two places. Math.Round on decimal
        /// uses banker's rounding by default. With blgk_reva_revk 5.95 and
        /// blgk_versandkosten_mwst_proz 19, the result is 5.95 / 1.19 = 5.00. With a rate of 0 the
        /// net value equals the gross value.
        /// </summary>
        [IgnoreDataMember]
        public decimal VersandkostenNetto
        {
            get { return Math.Round(blgk_reva_revk / (1 + (blgk_versandkosten_mwst_proz / 100)), 2); }
        }

        /// <summary>
        /// Discount is the difference between the current-price total and the actual total. For
        /// example, akt 120.00 minus ist 100.00 gives 20.00. Without tax the net discount is used
        /// instead.
        /// </summary>
        [IgnoreDataMember]
        public decimal GesamtRabattBrutto
        {
            get { return ((SteuerEnum)blgk_steuer == SteuerEnum.Ohne ? GesamtRabattNetto : blgk_summe_vk_akt_brutto - blgk_summe_vk_ist_brutto); }
        }

        /// <summary>
        /// Net counterpart of GesamtRabattBrutto, blgk_summe_vk_akt_netto minus
        /// blgk_summe_vk_ist_netto. The result is negative if the actual total exceeds the
        /// current-price total.
        /// </summary>
        [IgnoreDataMember]
        public decimal GesamtRabattNetto
        {
            get { return blgk_summe_vk_akt_netto - blgk_summe_vk_ist_netto; }
        }

        /// <summary>
        /// The five Personal* properties below are not tied to any blgk_ column. Each setter
        /// assigns its field and calls OnPropertyChanged on every set, whatever the previous value
        /// was.
        /// </summary>
        private string _PersonalNachname;
        public string PersonalNachname
        {
            get
            {
                return _PersonalNachname;
            }
            set
            {
                _PersonalNachname = value;
                this.OnPropertyChanged(() => this.PersonalNachname);
            }
        }

        private string _PersonalVorname;
        public string PersonalVorname
        {
            get
            {
                return _PersonalVorname;
            }
            set
            {
                _PersonalVorname = value;
                this.OnPropertyChanged(() => this.PersonalVorname);
            }
        }

        private string _PersonalAnrede;
        public string PersonalAnrede
        {
            get
            {
                return _PersonalAnrede;
            }
            set
            {
                _PersonalAnrede = value;
                this.OnPropertyChanged(() => this.PersonalAnrede);
            }
        }

        private string _PersonalEmail;
        public string PersonalEmail
        {
            get
            {
                return _PersonalEmail;
            }
            set
            {
                _PersonalEmail = value;
                this.OnPropertyChanged(() => this.PersonalEmail);
            }
        }

        private string _PersonalTelefon;
        public string PersonalTelefon
        {
            get
            {
                return _PersonalTelefon;
            }
            set
            {
                _PersonalTelefon = value;
                this.OnPropertyChanged(() => this.PersonalTelefon);
            }
        }

        /// <summary>
        /// Document type as used by callers. Only the type key 70 is combined with the dunning
        /// level: with blgk_mahnstufe 2 it yields 72, and with a null level it stays 70. Any other
        /// key is returned unchanged.
        /// </summary>
        [IgnoreDataMember]
        public byte BelegArt
        {
            get { return (byte)(blgk_key_blga == 70 ? blgk_key_blga + (blgk_mahnstufe ?? 0) : blgk_key_blga); }
            // The setter writes straight to blgk_key_blga and leaves blgk_mahnstufe untouched.
            // Setting 72 therefore stores 72, and the getter then returns 72 with no further
            // addition, because 72 is not 70.
            set { blgk_key_blga = value; }
        }

        /// <summary>
        /// Converts the stored byte through its decimal string. Enum.Parse accepts numeric strings,
        /// so a byte with no matching BelegStatus member still parses to an unnamed enum value
        /// rather than throwing. The setter stores the enum's numeric value back as a byte.
        /// </summary>
        [IgnoreDataMember]
        public BelegStatus BelegStatus
        {
            get { return (BelegStatus)Enum.Parse(typeof(BelegStatus), blgk_status.ToString(), true); }
            set { blgk_status = (byte)value; }
        }

        /// <summary>
        /// A UI visibility flag that is excluded from serialization. StandardwertEigenschaften
        /// still lists it, together with its delivery-address twin, among the properties that
        /// receive default values.
        /// </summary>
        [IgnoreDataMember]
        public bool blgk_rechnungsanschrift_info_sichtbar
        {
            get
            {
                return _blgk_rechnungsanschrift_info_sichtbar;
            }
            set
            {
                _blgk_rechnungsanschrift_info_sichtbar = value;

                OnPropertyChanged(() => blgk_rechnungsanschrift_info_sichtbar);
            }
        }

        [IgnoreDataMember]
        public bool blgk_lieferanschrift_info_sichtbar
        {
            get
            {
                return _blgk_lieferanschrift_info_sichtbar;
            }
            set
            {
                _blgk_lieferanschrift_info_sichtbar = value;

                OnPropertyChanged(() => blgk_lieferanschrift_info_sichtbar);
            }
        }

        [IgnoreDataMember]
        private bool _blgk_rechnungsanschrift_info_sichtbar;
        [IgnoreDataMember]
        private bool _blgk_lieferanschrift_info_sichtbar;

        /// <summary>
        /// Credit limit and bldi_key_blgk are plain notifying properties. They are set and raised
        /// unconditionally, like the Personal* properties, rather than through
        /// CheckPropertyChanged.
        /// </summary>
        public decimal? blgk_kund_kreditlimit
        {
            get { return _blgk_kund_kreditlimit; }
            set
            {
                _blgk_kund_kreditlimit = value;
                OnPropertyChanged(() => blgk_kund_kreditlimit);
            }
        }

        public int? bldi_key_blgk
        {
            get { return _bldi_key_blgk; }
            set
            {
                _bldi_key_blgk = value;
                OnPropertyChanged(() => bldi_key_blgk);
            }
        }

        private decimal? _blgk_kund_kreditlimit;
        private int? _bldi_key_blgk;

        /// <summary>
        /// Date of the last payment. Unlike the properties just above, it goes through
        /// CheckPropertyChanged with its backing field.
        /// </summary>
        private DateTime? _LetzteZahlung;
        public DateTime? LetzteZahlung
        {
            get { return _LetzteZahlung; }
            set { CheckPropertyChanged(() => LetzteZahlung, ref  _LetzteZahlung, ref value); }
        }

        /// <summary>
        /// schluessel
        /// </summary>
        public int blgk_key_blgk
        {
            get
            {
                return _blgk_key_blgk;
            }
            // Primary key. A value of 0 makes IstNeuerBeleg true, and _ErmittleID publishes the
            // value under the column name "blgk_key_blgk".
            set
            {
                CheckPropertyChanged(() => blgk_key_blgk, ref _blgk_key_blgk, ref value);
            }

        }

        /// <summary>
        /// schluessel
        /// </summary>
        public byte Mandant
        {
            // Mandant is only an alias: get and set both go to blgk_mandant, so its storage and
            // change handling are those of blgk_mandant.
            get
            {
                return blgk_mandant;
            }
            set
            {
                blgk_mandant = value;
            }

        }
        public byte blgk_mandant
        {
            get
            {
                return _blgk_mandant;
            }
            set
            {
                CheckPropertyChanged(() => blgk_mandant, ref _blgk_mandant, ref value);
            }

        }

        /// <summary>
        /// Belegdatum, willkuerlich flexibel vom Gegenbueroeingangsdatum
        /// </summary>
        public DateTime blgk_belegdatum
        {
            get
            {
                return _blgk_belegdatum;
            }
            // Changes here are also relayed as a change of Belegdatum by
            // OnPropertyChangedFuerLookupFelder.
            set
            {
                CheckPropertyChanged(() => blgk_belegdatum, ref _blgk_belegdatum, ref value);
            }

        }

        /// <summary>
        /// Belegart
        /// </summary>
        public byte blgk_key_blga
        {
            get
            {
                return _blgk_key_blga;
            }
            // Raw type key. BelegArt reads it, adds blgk_mahnstufe when the key is 70, and writes
            // it back unchanged.
            set
            {
                CheckPropertyChanged(() => blgk_key_blga, ref _blgk_key_blga, ref value);
            }

        }

        /// <summary>
        /// replikationsfaehige Belegnummer
        /// </summary>
        [StringLaenge(25)]
        public string blgk_belegnummer
        {
            get
            {
                return _blgk_belegnummer;
            }
            set
            {
                CheckPropertyChanged(() => blgk_belegnummer, ref _blgk_belegnummer, ref value);
            }

        }

        /// <summary>
        /// Verweis auf zugehoerige Erstnr.
        /// </summary>
        public int blgk_key_erstnr
        {
            get
            {
                return _blgk_key_erstnr;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_erstnr, ref _blgk_key_erstnr, ref value);
            }

        }

        /// <summary>
        /// Verweis auf zugehoerige Ursprungsnr.
        /// </summary>
        public int? blgk_key_ursprungsnr
        {
            get
            {
                return _blgk_key_ursprungsnr;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_ursprungsnr, ref _blgk_key_ursprungsnr, ref value);
            }

        }

        /// <summary>
        /// Sprach-fahne fuer Ausdruck
        /// </summary>
        [StringLaenge(3)]
        public string blgk_sprache
        {
            get
            {
                return _blgk_sprache;
            }
            set
            {
                CheckPropertyChanged(() => blgk_sprache, ref _blgk_sprache, ref value);
            }

        }

        /// <summary>
        /// Verweis auf Fili 
        /// </summary>
        public int blgk_key_fili
        {
            get
            {
                return _blgk_key_fili;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_fili, ref _blgk_key_fili, ref value);
            }

        }

        /// <summary>
        /// Filialnummer (Kurz) zum Filialstamm
        /// </summary>
        [StringLaenge(12)]
        public string blgk_fili_kurz
        {
            get
            {
                return _blgk_fili_kurz;
            }
            set
            {
                CheckPropertyChanged(() => blgk_fili_kurz, ref _blgk_fili_kurz, ref value);
            }

        }

        /// <summary>
        /// Filialnummer zum Filialstamm
        /// </summary>
        public decimal? blgk_fili_fili
        {
            get
            {
                return _blgk_fili_fili;
            }
            set
            {
                CheckPropertyChanged(() => blgk_fili_fili, ref _blgk_fili_fili, ref value);
            }

        }

        /// <summary>
        /// Verweis auf Personal 
        /// </summary>
        public int blgk_key_pers
        {
            get
            {
                return _blgk_key_pers;
            }
            // blgk_key_pers, blgk_pers_kurz and blgk_pers_pers feed the derived
            // PersonalAnzeigeText. All three are reset together when that text is set to blank.
            set
            {
                CheckPropertyChanged(() => blgk_key_pers, ref _blgk_key_pers, ref value);
            }

        }

        /// <summary>
        /// Benutzer-ID zum Personalstamm
        /// </summary>
        [StringLaenge(12)]
        public string blgk_pers_kurz
        {
            get
            {
                return _blgk_pers_kurz;
            }
            set
            {
                CheckPropertyChanged(() => blgk_pers_kurz, ref _blgk_pers_kurz, ref value);
            }

        }

        public decimal? blgk_pers_pers
        {
            get
            {
                return _blgk_pers_pers;
            }
            set
            {
                CheckPropertyChanged(() => blgk_pers_pers, ref _blgk_pers_pers, ref value);
            }

        }

        /// <summary>
        /// Verweis auf Kund 
        /// </summary>
        public int blgk_key_kund
        {
            get
            {
                return _blgk_key_kund;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_kund, ref _blgk_key_kund, ref value);
            }

        }

        /// <summary>
        /// Kundennummer (Kurz) zum Kundenstamm
        /// </summary>
        [StringLaenge(12)]
        public string blgk_kund_kurz
        {
            get
            {
                return _blgk_kund_kurz;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_kurz, ref _blgk_kund_kurz, ref value);
            }

        }

        /// <summary>
        /// Kundennummer zum Kundenstamm
        /// </summary>
        public decimal? blgk_kund_kund
        {
            get
            {
                return _blgk_kund_kund;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_kund, ref _blgk_kund_kund, ref value);
            }

        }

        /// <summary>
        /// Adressansprechartkz fuer Kundenstamm
        /// </summary>
        public Int16 blgk_kund_adre_ansart
        {
            get
            {
                return _blgk_kund_adre_ansart;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_adre_ansart, ref _blgk_kund_adre_ansart, ref value);
            }

        }

        /// <summary>
        /// Abweichende Lieferanschrift (true/false)
        /// </summary>
        public bool blgk_abweichende_lieferanschrift
        {
            get
            {
                return _blgk_abweichende_lieferanschrift;
            }
            set
            {
                CheckPropertyChanged(() => blgk_abweichende_lieferanschrift, ref _blgk_abweichende_lieferanschrift, ref value);
            }

        }

        /// <summary>
        /// Verweis auf Kund 
        /// </summary>
        public int? blgk_key_kund_lieferanschrift
        {
            get
            {
                return _blgk_key_kund_lieferanschrift;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_kund_lieferanschrift, ref _blgk_key_kund_lieferanschrift, ref value);
            }

        }

        /// <summary>
        /// Kundennummer (Kurz) zum Kundenstamm
        /// </summary>
        [StringLaenge(50)]
        public string blgk_kund_kurz_lieferanschrift
        {
            get
            {
                return _blgk_kund_kurz_lieferanschrift;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_kurz_lieferanschrift, ref _blgk_kund_kurz_lieferanschrift, ref value);
            }

        }

        /// <summary>
        /// Kundennummer zum Kundenstamm
        /// </summary>
        public decimal? blgk_kund_kund_lieferanschrift
        {
            get
            {
                return _blgk_kund_kund_lieferanschrift;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_kund_lieferanschrift, ref _blgk_kund_kund_lieferanschrift, ref value);
            }

        }

        /// <summary>
        /// Adressansprechartkz fuer Kundenstamm
        /// </summary>
        public Int16? blgk_kund_adre_ansart_lieferanschrift
        {
            get
            {
                return _blgk_kund_adre_ansart_lieferanschrift;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_adre_ansart_lieferanschrift, ref _blgk_kund_adre_ansart_lieferanschrift, ref value);
            }

        }

        /// <summary>
        /// Steuer im Beleg fuer Festpreis, MwSt-Satz
        /// </summary>
        public Int16 blgk_steuer
        {
            get
            {
                return _blgk_steuer;
            }
            // Cast to SteuerEnum by the gross totals and by GesamtRabattBrutto. When it equals
            // SteuerEnum.Ohne, those properties return their net counterparts.
            set
            {
                CheckPropertyChanged(() => blgk_steuer, ref _blgk_steuer, ref value);
            }

        }

        /// <summary>
        /// Auftragsnummer bzw. Ausdruck ben. Feld
        /// </summary>
        [StringLaenge(50)]
        public string blgk_auftragsnr
        {
            get
            {
                return _blgk_auftragsnr;
            }
            set
            {
                CheckPropertyChanged(() => blgk_auftragsnr, ref _blgk_auftragsnr, ref value);
            }

        }

        /// <summary>
        /// Position bzw. Ausdruck ben. Feld
        /// </summary>
        [StringLaenge(50)]
        public string blgk_positionsnr
        {
            get
            {
                return _blgk_positionsnr;
            }
            set
            {
                CheckPropertyChanged(() => blgk_positionsnr, ref _blgk_positionsnr, ref value);
            }

        }

        /// <summary>
        /// Ausdruck ben. Feld
        /// </summary>
        public string blgk_bemerkung
        {
            get
            {
                return _blgk_bemerkung;
            }
            set
            {
                CheckPropertyChanged(() => blgk_bemerkung, ref _blgk_bemerkung, ref value);
            }

        }

        /// <summary>
        /// Kundenrabatte nutzen
        /// </summary>
        public bool blgk_kundenrabatte_nutzen
        {
            get
            {
                return _blgk_kundenrabatte_nutzen;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kundenrabatte_nutzen, ref _blgk_kundenrabatte_nutzen, ref value);
            }

        }

        /// <summary>
        /// Speicherung der Kundendaten zugestimmt (true/false)
        /// </summary>
        public bool blgk_speicherung_kundendaten_zugestimmt
        {
            get
            {
                return _blgk_speicherung_kundendaten_zugestimmt;
            }
            set
            {
                CheckPropertyChanged(() => blgk_speicherung_kundendaten_zugestimmt, ref _blgk_speicherung_kundendaten_zugestimmt, ref value);
            }

        }

        /// <summary>
        /// Kundenerinnerung per email
        /// </summary>
        public Int16? blgk_kund_benachrichtigung
        {
            get
            {
                return _blgk_kund_benachrichtigung;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_benachrichtigung, ref _blgk_kund_benachrichtigung, ref value);
            }

        }

        /// <summary>
        /// Kundenerinnerung per email am
        /// </summary>
        public DateTime? blgk_kund_benachrichtigt_am
        {
            get
            {
                return _blgk_kund_benachrichtigt_am;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_benachrichtigt_am, ref _blgk_kund_benachrichtigt_am, ref value);
            }

        }

        /// <summary>
        /// Einzelpreise auf Rechnung ausblenden
        /// </summary>
        public bool blgk_keine_einzelpreise_auf_rechnung
        {
            get
            {
                return _blgk_keine_einzelpreise_auf_rechnung;
            }
            set
            {
                CheckPropertyChanged(() => blgk_keine_einzelpreise_auf_rechnung, ref _blgk_keine_einzelpreise_auf_rechnung, ref value);
            }

        }

        /// <summary>
        /// Status (In-Bearbeitung, Erstellt, Erfasst, On-Hold,...)
        /// </summary>
        public byte blgk_status
        {
            get
            {
                return _blgk_status;
            }
            // Raw status byte behind BelegStatus, which parses it on every read.
            set
            {
                CheckPropertyChanged(() => blgk_status, ref _blgk_status, ref value);
            }

        }

        /// <summary>
        /// Gesperrt durch User (0 = nicht gesperrt)
        /// </summary>
        public Int16 blgk_editor
        {
            get
            {
                return _blgk_editor;
            }
            // Written together with blgk_editdat by AktualisiereZuletztgeaendert, which takes the
            // value from ServerParameter.Editor.
            set
            {
                CheckPropertyChanged(() => blgk_editor, ref _blgk_editor, ref value);
            }

        }

        /// <summary>
        /// Datum Locksetzung (Systemdatum)
        /// </summary>
        public DateTime blgk_editdat
        {
            get
            {
                return _blgk_editdat;
            }
            set
            {
                CheckPropertyChanged(() => blgk_editdat, ref _blgk_editdat, ref value);
            }

        }

        /// <summary>
        /// Verweis auf Reva 
        /// </summary>
        [StringLaenge(3)]
        public string blgk_reva_reva
        {
            get
            {
                return _blgk_reva_reva;
            }
            set
            {
                CheckPropertyChanged(() => blgk_reva_reva, ref _blgk_reva_reva, ref value);
            }

        }

        /// <summary>
        /// Revaart Beschreibung
        /// </summary>
        [StringLaenge(25)]
        public string blgk_reva_bez
        {
            get
            {
                return _blgk_reva_bez;
            }
            set
            {
                CheckPropertyChanged(() => blgk_reva_bez, ref _blgk_reva_bez, ref value);
            }

        }

        /// <summary>
        /// VersandkostenBrutto
        /// </summary>
        public decimal blgk_reva_revk
        {
            get
            {
                return _blgk_reva_revk;
            }
            // Gross shipping cost. VersandkostenNetto divides it by 1 +
            // blgk_versandkosten_mwst_proz / 100. Both gross totals that include shipping add it
            // directly when the document is taxed.
            set
            {
                CheckPropertyChanged(() => blgk_reva_revk, ref _blgk_reva_revk, ref value);
            }

        }

        /// <summary>
        /// Kunden individueller Rabattsatz oder 0.00
        /// </summary>
        public decimal? blgk_kund_rabattsatz
        {
            get
            {
                return _blgk_kund_rabattsatz;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_rabattsatz, ref _blgk_kund_rabattsatz, ref value);
            }

        }

        /// <summary>
        /// Zahlungsart in KZ 
        /// </summary>
        public byte blgk_zaar_zahlungsart
        {
            get
            {
                return _blgk_zaar_zahlungsart;
            }
            set
            {
                CheckPropertyChanged(() => blgk_zaar_zahlungsart, ref _blgk_zaar_zahlungsart, ref value);
            }

        }

        /// <summary>
        /// Zahlungsart in Langtext
        /// </summary>
        [StringLaenge(25)]
        public string blgk_zaar_bez
        {
            get
            {
                return _blgk_zaar_bez;
            }
            set
            {
                CheckPropertyChanged(() => blgk_zaar_bez, ref _blgk_zaar_bez, ref value);
            }

        }

        /// <summary>
        /// KK-Inhaber aus Kundenstamm übernommen
        /// </summary>
        [StringLaenge(30)]
        public string blgk_kund_bank_kreditkarten_inhaber
        {
            get
            {
                return _blgk_kund_bank_kreditkarten_inhaber;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_kreditkarten_inhaber, ref _blgk_kund_bank_kreditkarten_inhaber, ref value);
            }

        }

        /// <summary>
        /// KK-Nummer aus Kundenstamm übernommen
        /// </summary>
        [StringLaenge(10)]
        public string blgk_kund_bank_kreditkarten_nummer
        {
            get
            {
                return _blgk_kund_bank_kreditkarten_nummer;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_kreditkarten_nummer, ref _blgk_kund_bank_kreditkarten_nummer, ref value);
            }

        }

        /// <summary>
        /// KK gültig bis aus Kundenstamm übernommen
        /// </summary>
        public DateTime? blgk_kund_bank_kreditkarten_gueltig_bis
        {
            get
            {
                return _blgk_kund_bank_kreditkarten_gueltig_bis;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_kreditkarten_gueltig_bis, ref _blgk_kund_bank_kreditkarten_gueltig_bis, ref value);
            }

        }

        /// <summary>
        /// aus Kundenstamm übernommen
        /// </summary>
        public int? blgk_kund_bank_bank
        {
            get
            {
                return _blgk_kund_bank_bank;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_bank, ref _blgk_kund_bank_bank, ref value);
            }

        }

        /// <summary>
        /// aus Kundenstamm übernommen
        /// </summary>
        [StringLaenge(30)]
        public string blgk_kund_bank_bez
        {
            get
            {
                return _blgk_kund_bank_bez;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_bez, ref _blgk_kund_bank_bez, ref value);
            }

        }

        /// <summary>
        /// aus Kundenstamm übernommen
        /// </summary>
        [StringLaenge(8)]
        public string blgk_kund_bank_blz
        {
            get
            {
                return _blgk_kund_bank_blz;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_blz, ref _blgk_kund_bank_blz, ref value);
            }

        }

        /// <summary>
        /// aus Kundenstamm übernommen
        /// </summary>
        [StringLaenge(16)]
        public string blgk_kund_bank_konto
        {
            get
            {
                return _blgk_kund_bank_konto;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_konto, ref _blgk_kund_bank_konto, ref value);
            }

        }

        /// <summary>
        /// aus Kundenstamm übernommen
        /// </summary>
        [StringLaenge(34)]
        public string blgk_kund_bank_iban
        {
            get
            {
                return _blgk_kund_bank_iban;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_iban, ref _blgk_kund_bank_iban, ref value);
            }

        }

        /// <summary>
        /// aus Kundenstamm übernommen
        /// </summary>
        [StringLaenge(8)]
        public string blgk_kund_bank_swift_bic
        {
            get
            {
                return _blgk_kund_bank_swift_bic;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_bank_swift_bic, ref _blgk_kund_bank_swift_bic, ref value);
            }

        }

        /// <summary>
        /// Summe Ist-Verkaufspreis zum Abrechnen
        /// </summary>
        public decimal blgk_summe_vk_ist_brutto
        {
            get
            {
                return _blgk_summe_vk_ist_brutto;
            }
            // Gross item total. It is the base of the taxed paths in the gross totals, and the
            // subtrahend in GesamtRabattBrutto.
            set
            {
                CheckPropertyChanged(() => blgk_summe_vk_ist_brutto, ref _blgk_summe_vk_ist_brutto, ref value);
            }

        }

        /// <summary>
        /// Summe Ist-Verkaufspreis zum Abrechnen netto
        /// </summary>
        public decimal blgk_summe_vk_ist_netto
        {
            get
            {
                return _blgk_summe_vk_ist_netto;
            }
            // Net item total. All net totals and GesamtRabattNetto start from it.
            set
            {
                CheckPropertyChanged(() => blgk_summe_vk_ist_netto, ref _blgk_summe_vk_ist_netto, ref value);
            }

        }

        /// <summary>
        /// Summe bezahlt
        /// </summary>
        public decimal blgk_summe_bezahlt
        {
            get
            {
                return _blgk_summe_bezahlt;
            }
            set
            {
                CheckPropertyChanged(() => blgk_summe_bezahlt, ref _blgk_summe_bezahlt, ref value);
            }

        }

        /// <summary>
        /// Anzahl der Positionen im Beleg
        /// </summary>
        public int blgk_anzahl_positionen
        {
            get
            {
                return _blgk_anzahl_positionen;
            }
            set
            {
                CheckPropertyChanged(() => blgk_anzahl_positionen, ref _blgk_anzahl_positionen, ref value);
            }

        }

        /// <summary>
        /// Beleg als Erledigt gekennzeichnet
        /// </summary>
        public bool blgk_erledigt
        {
            get
            {
                return _blgk_erledigt;
            }
            set
            {
                CheckPropertyChanged(() => blgk_erledigt, ref _blgk_erledigt, ref value);
            }

        }

        /// <summary>
        /// Anzahl der Zahlungen im Beleg
        /// </summary>
        public int blgk_anzahl_zahlungen
        {
            get
            {
                return _blgk_anzahl_zahlungen;
            }
            set
            {
                CheckPropertyChanged(() => blgk_anzahl_zahlungen, ref _blgk_anzahl_zahlungen, ref value);
            }

        }

        /// <summary>
        /// WWS Datum Versand, Fakturierung der Sendung
        /// </summary>
        public DateTime? blgk_versendet_am
        {
            get
            {
                return _blgk_versendet_am;
            }
            set
            {
                CheckPropertyChanged(() => blgk_versendet_am, ref _blgk_versendet_am, ref value);
            }

        }

        /// <summary>
        /// WWS Datum Gebucht (Verarbeitung Faktura abgeschlossen)
        /// </summary>
        public DateTime? blgk_gebucht_am
        {
            get
            {
                return _blgk_gebucht_am;
            }
            set
            {
                CheckPropertyChanged(() => blgk_gebucht_am, ref _blgk_gebucht_am, ref value);
            }

        }

        /// <summary>
        /// Summe Aktuell-Verkaufspreis ignorierte Rabatte, etc
        /// </summary>
        public decimal blgk_summe_vk_akt_brutto
        {
            get
            {
                return _blgk_summe_vk_akt_brutto;
            }
            // Gross total at current prices. Subtracting blgk_summe_vk_ist_brutto from it gives
            // GesamtRabattBrutto.
            set
            {
                CheckPropertyChanged(() => blgk_summe_vk_akt_brutto, ref _blgk_summe_vk_akt_brutto, ref value);
            }

        }

        /// <summary>
        /// Summe Aktuell-Verkaufspreis ignorierte Rabatte, etc netto
        /// </summary>
        public decimal blgk_summe_vk_akt_netto
        {
            get
            {
                return _blgk_summe_vk_akt_netto;
            }
            set
            {
                CheckPropertyChanged(() => blgk_summe_vk_akt_netto, ref _blgk_summe_vk_akt_netto, ref value);
            }

        }

        /// <summary>
        /// A percentage, not a fraction: VersandkostenNetto divides by 1 + value / 100, so 19 means
        /// a rate of 19 %.
        /// </summary>
        public decimal blgk_versandkosten_mwst_proz
        {
            get
            {
                return _blgk_versandkosten_mwst_proz;
            }
            set
            {
                CheckPropertyChanged(() => blgk_versandkosten_mwst_proz, ref _blgk_versandkosten_mwst_proz, ref value);
            }

        }

        /// <summary>
        /// Zusatzkosten im Beleg brutto
        /// </summary>
        public decimal blgk_zusatzkosten_brutto
        {
            get
            {
                return _blgk_zusatzkosten_brutto;
            }
            // Added only on the taxed path of GesamtVkIstBruttoMitZusatzkosten. The untaxed path
            // uses blgk_zusatzkosten_netto instead.
            set
            {
                CheckPropertyChanged(() => blgk_zusatzkosten_brutto, ref _blgk_zusatzkosten_brutto, ref value);
            }

        }

        /// <summary>
        /// Zusatzkosten im Beleg netto
        /// </summary>
        public decimal blgk_zusatzkosten_netto
        {
            get
            {
                return _blgk_zusatzkosten_netto;
            }
            set
            {
                CheckPropertyChanged(() => blgk_zusatzkosten_netto, ref _blgk_zusatzkosten_netto, ref value);
            }

        }

        /// <summary>
        /// Summe EK zum Abrechnen
        /// </summary>
        public decimal blgk_summe_ek_netto
        {
            get
            {
                return _blgk_summe_ek_netto;
            }
            set
            {
                CheckPropertyChanged(() => blgk_summe_ek_netto, ref _blgk_summe_ek_netto, ref value);
            }

        }
        public decimal blgk_summe_ek_brutto
        {
            get
            {
                return _blgk_summe_ek_brutto;
            }
            set
            {
                CheckPropertyChanged(() => blgk_summe_ek_brutto, ref _blgk_summe_ek_brutto, ref value);
            }

        }

        /// <summary>
        /// Mahnstufe (für Mahnbeleg 2 bis 4)
        /// </summary>
        public int? blgk_mahnstufe
        {
            get
            {
                return _blgk_mahnstufe;
            }
            // Read by BelegArt only when blgk_key_blga is 70. A null level counts as 0 there.
            set
            {
                CheckPropertyChanged(() => blgk_mahnstufe, ref _blgk_mahnstufe, ref value);
            }

        }

        /// <summary>
        /// Mahndatum des Mahnbelegs
        /// </summary>
        public DateTime? blgk_mahndatum
        {
            get
            {
                return _blgk_mahndatum;
            }
            // Changes here are also relayed as a change of Mahndatum by
            // OnPropertyChangedFuerLookupFelder.
            set
            {
                CheckPropertyChanged(() => blgk_mahndatum, ref _blgk_mahndatum, ref value);
            }

        }

        /// <summary>
        /// replikationsfaehige Belegnummer
        /// </summary>
        [StringLaenge(25)]
        public string blgk_belegnummer_erstnr
        {
            get
            {
                return _blgk_belegnummer_erstnr;
            }
            set
            {
                CheckPropertyChanged(() => blgk_belegnummer_erstnr, ref _blgk_belegnummer_erstnr, ref value);
            }

        }

        /// <summary>
        /// replikationsfaehige Belegnummer
        /// </summary>
        [StringLaenge(25)]
        public string blgk_belegnummer_ursprungsnr
        {
            get
            {
                return _blgk_belegnummer_ursprungsnr;
            }
            set
            {
                CheckPropertyChanged(() => blgk_belegnummer_ursprungsnr, ref _blgk_belegnummer_ursprungsnr, ref value);
            }

        }

        /// <summary>
        /// Belegdrucklegedatum
        /// </summary>
        public DateTime? blgk_druckdatum
        {
            get
            {
                return _blgk_druckdatum;
            }
            // Changes here are also relayed as a change of Druckdatum by
            // OnPropertyChangedFuerLookupFelder. A set value also makes Reportdatum prefer it over
            // the document date.
            set
            {
                CheckPropertyChanged(() => blgk_druckdatum, ref _blgk_druckdatum, ref value);
            }

        }

        /// <summary>
        ///fortgefuehrte Summe für die Zuschlagberechnung
        /// </summary>
        public decimal? blgk_fortgefuehrte_summe
        {
            get
            {
                return _blgk_fortgefuehrte_summe;
            }
            set
            {
                CheckPropertyChanged(() => blgk_fortgefuehrte_summe, ref _blgk_fortgefuehrte_summe, ref value);
            }

        }

        /// <summary>
        /// Verweis auf Kdap
        /// </summary>
        public int? blgk_key_kdap
        {
            get
            {
                return _blgk_key_kdap;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_kdap, ref _blgk_key_kdap, ref value);
            }

        }

        /// <summary>
        /// Verweis auf Kdap
        /// </summary>
        public int? blgk_key_kdap_lieferanschrift
        {
            get
            {
                return _blgk_key_kdap_lieferanschrift;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_kdap_lieferanschrift, ref _blgk_key_kdap_lieferanschrift, ref value);
            }

        }

        /// <summary>
        /// waehrend der Bearbeitung des Beleges war die Anschrift ein Postfach
        /// </summary>
        public bool blgk_anschrift_ist_postfach
        {
            get
            {
                return _blgk_anschrift_ist_postfach;
            }
            set
            {
                CheckPropertyChanged(() => blgk_anschrift_ist_postfach, ref _blgk_anschrift_ist_postfach, ref value);
            }

        }

        /// <summary>
        /// waehrend der Bearbeitung des Beleges war die Anschrift ein Postfach
        /// </summary>
        public bool blgk_lieferanschrift_ist_postfach
        {
            get
            {
                return _blgk_lieferanschrift_ist_postfach;
            }
            set
            {
                CheckPropertyChanged(() => blgk_lieferanschrift_ist_postfach, ref _blgk_lieferanschrift_ist_postfach, ref value);
            }

        }

        /// <summary>
        /// Kundenstamm Kdso.Kdso_rabatte
        /// </summary>
        public int blgk_rabatte
        {
            get
            {
                return _blgk_rabatte;
            }
            set
            {
                CheckPropertyChanged(() => blgk_rabatte, ref _blgk_rabatte, ref value);
            }

        }

        /// <summary>
        /// ust-ident aus Kundenstamm Kdlf.kdlf_ust_ident
        /// </summary>
        [StringLaenge(16)]
        public string blgk_kund_ust_ident
        {
            get
            {
                return _blgk_kund_ust_ident;
            }
            set
            {
                CheckPropertyChanged(() => blgk_kund_ust_ident, ref _blgk_kund_ust_ident, ref value);
            }

        }

        /// <summary>
        /// Filialkkunden
        /// </summary>
        public int? blgk_key_fili_abgebend
        {
            get
            {
                return _blgk_key_fili_abgebend;
            }
            set
            {
                CheckPropertyChanged(() => blgk_key_fili_abgebend, ref _blgk_key_fili_abgebend, ref value);
            }

        }

        /// <summary>
        /// blgk_filialverschiebung_buchen
        /// </summary>
        public bool blgk_filialverschiebung_buchen
        {
            get
            {
                return _blgk_filialverschiebung_buchen;
            }
            set
            {
                CheckPropertyChanged(() => blgk_filialverschiebung_buchen, ref _blgk_filialverschiebung_buchen, ref value);
            }

        }

        /// <summary>
        /// blgk_filialverschiebung_gebucht
        /// </summary>
        public bool blgk_filialverschiebung_gebucht
        {
            get
            {
                return _blgk_filialverschiebung_gebucht;
            }
            set
            {
                CheckPropertyChanged(() => blgk_filialverschiebung_gebucht, ref _blgk_filialverschiebung_gebucht, ref value);
            }

        }

        /// <summary>
        /// blgk_mwst_berechnungsart
        /// </summary>
        public byte blgk_mwst_berechnungsart
        {
            get
            {
                return _blgk_mwst_berechnungsart;
            }
            set
            {
                CheckPropertyChanged(() => blgk_mwst_berechnungsart, ref _blgk_mwst_berechnungsart, ref value);
            }

        }

        /// <summary>
        /// Backing fields for the columns above. A fresh instance reports the type defaults: 0,
        /// false, null or DateTime.MinValue. So blgk_key_blgk starts at 0 and a new object counts
        /// as IstNeuerBeleg.
        /// </summary>
        private int _blgk_key_blgk;
        private byte _blgk_mandant;
        private DateTime _blgk_belegdatum;
        private byte _blgk_key_blga;
        private string _blgk_belegnummer;
        private int _blgk_key_erstnr;
        private int? _blgk_key_ursprungsnr;
        private string _blgk_sprache;
        private int _blgk_key_fili;
        private string _blgk_fili_kurz;
        private decimal? _blgk_fili_fili;
        private int _blgk_key_pers;
        private string _blgk_pers_kurz;
        private decimal? _blgk_pers_pers;
        private int _blgk_key_kund;
        private string _blgk_kund_kurz;
        private decimal? _blgk_kund_kund;
        private short _blgk_kund_adre_ansart;
        private bool _blgk_abweichende_lieferanschrift;
        private int? _blgk_key_kund_lieferanschrift;
        private string _blgk_kund_kurz_lieferanschrift;
        private decimal? _blgk_kund_kund_lieferanschrift;
        private short? _blgk_kund_adre_ansart_lieferanschrift;
        private short _blgk_steuer;
        private string _blgk_auftragsnr;
        private string _blgk_positionsnr;
        private string _blgk_bemerkung;
        private bool _blgk_kundenrabatte_nutzen;
        private bool _blgk_speicherung_kundendaten_zugestimmt;
        private short? _blgk_kund_benachrichtigung;
        private DateTime? _blgk_kund_benachrichtigt_am;
        private bool _blgk_keine_einzelpreise_auf_rechnung;
        private byte _blgk_status;
        private Int16 _blgk_editor;
        private DateTime _blgk_editdat;
        private string _blgk_reva_reva;
        private string _blgk_reva_bez;
        private decimal _blgk_reva_revk;
        private decimal? _blgk_kund_rabattsatz;
        private byte _blgk_zaar_zahlungsart;
        private string _blgk_zaar_bez;
        private string _blgk_kund_bank_kreditkarten_inhaber;
        private string _blgk_kund_bank_kreditkarten_nummer;
        private DateTime? _blgk_kund_bank_kreditkarten_gueltig_bis;
        private int? _blgk_kund_bank_bank;
        private string _blgk_kund_bank_bez;
        private string _blgk_kund_bank_blz;
        private string _blgk_kund_bank_konto;
        private string _blgk_kund_bank_iban;
        private string _blgk_kund_bank_swift_bic;
        private decimal _blgk_summe_vk_ist_brutto;
        private decimal _blgk_summe_vk_ist_netto;
        private decimal _blgk_summe_bezahlt;
        private int _blgk_anzahl_positionen;
        private bool _blgk_erledigt;
        private int _blgk_anzahl_zahlungen;
        private DateTime? _blgk_versendet_am;
        private DateTime? _blgk_gebucht_am;
        private decimal _blgk_summe_vk_akt_brutto;
        private decimal _blgk_summe_vk_akt_netto;
        private decimal _blgk_versandkosten_mwst_proz;
        private decimal _blgk_zusatzkosten_brutto;
        private decimal _blgk_zusatzkosten_netto;
        private decimal _blgk_summe_ek_netto;
        private decimal _blgk_summe_ek_brutto;
        private int? _blgk_mahnstufe;
        private DateTime? _blgk_mahndatum;
        private string _blgk_belegnummer_erstnr;
        private string _blgk_belegnummer_ursprungsnr;
        private DateTime? _blgk_druckdatum;
        private decimal? _blgk_fortgefuehrte_summe;
        private int? _blgk_key_kdap;
        private int? _blgk_key_kdap_lieferanschrift;
        private bool _blgk_anschrift_ist_postfach;
        private bool _blgk_lieferanschrift_ist_postfach;
        private Int32 _blgk_rabatte;
        private string _blgk_kund_ust_ident;
        private Int32? _blgk_key_fili_abgebend;
        private bool _blgk_filialverschiebung_buchen;
        private bool _blgk_filialverschiebung_gebucht;
        private byte _blgk_mwst_berechnungsart;

        /// <summary>
        /// Lists the property names that take default values for this record type, 20 in all,
        /// including the two non-serialized visibility flags. The names are taken from lambdas over
        /// the actual properties via GetPropertyname, so renaming a property keeps the list in
        /// step.
        /// </summary>
        public List<string> StandardwertEigenschaften()
        {
            return new List<string>
                       {
                           this.GetPropertyname(() => this.blgk_abweichende_lieferanschrift),
                           this.GetPropertyname(() => this.blgk_kundenrabatte_nutzen),
                           this.GetPropertyname(() => this.blgk_speicherung_kundendaten_zugestimmt),
                           this.GetPropertyname(() => this.blgk_key_fili),
                           this.GetPropertyname(() => this.blgk_fili_fili),
                           this.GetPropertyname(() => this.blgk_fili_kurz),
                           this.GetPropertyname(() => this.blgk_key_pers),
                           this.GetPropertyname(() => this.blgk_pers_pers),
                           this.GetPropertyname(() => this.blgk_pers_kurz),
                           this.GetPropertyname(() => this.blgk_key_blga),
                           this.GetPropertyname(() => this.blgk_zaar_zahlungsart),
                           this.GetPropertyname(() => this.blgk_steuer),
                           this.GetPropertyname(() => this.blgk_keine_einzelpreise_auf_rechnung),
                           this.GetPropertyname(() => this.blgk_kund_benachrichtigung),
                           this.GetPropertyname(() => this.blgk_reva_reva),
                           this.GetPropertyname(() => this.blgk_rechnungsanschrift_info_sichtbar),
                           this.GetPropertyname(() => this.blgk_lieferanschrift_info_sichtbar),
                           this.GetPropertyname(() => this.blgk_filialverschiebung_buchen),
                           this.GetPropertyname(() => this.blgk_key_fili_abgebend),
                           this.GetPropertyname(() => this.blgk_mwst_berechnungsart)
                       };
        }

        /// <summary>
        /// Stamps the edit date with the local machine time and the editor with
        /// ServerParameter.Editor. Both assignments go through the property setters, so their
        /// change handling runs as for any other edit.
        /// </summary>
        public override void AktualisiereZuletztgeaendert(ServerParameter serverParameter)
        {
            blgk_editdat = DateTime.Now;
            blgk_editor = serverParameter.Editor;
        }

        /// <summary>
        /// Maps a change of a raw date column to a change of its date-only wrapper, so that
        /// bindings to Belegdatum, Druckdatum or Mahndatum refresh. Each check is independent, so
        /// one event can trigger at most one of the three raises, depending on its property name.
        /// </summary>
        protected override void OnPropertyChangedFuerLookupFelder(object sender, PropertyChangedEventArgs e)
        {
            if (_IstProperty(e.PropertyName, () => this.blgk_belegdatum))
            {
                RaisePropertyChanged(() => Belegdatum);
            }

            if (_IstProperty(e.PropertyName, () => this.blgk_druckdatum))
            {
                RaisePropertyChanged(() => Druckdatum);
            }

            if (_IstProperty(e.PropertyName, () => this.blgk_mahndatum))
            {
                RaisePropertyChanged(() => Mahndatum);
            }
        }

        /// <summary>
        /// The record's identity is a single entry: the column name "blgk_key_blgk" with the
        /// current key value.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID("blgk_key_blgk",this.blgk_key_blgk);
        }

        /// <summary>
        /// An empty column name asks the shared BlgkPruefung for the message covering the object as
        /// a whole.
        /// </summary>
        public string Error
        {
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        /// <summary>
        /// Message for one column, looked up by name through the same shared BlgkPruefung instance
        /// and the current object.
        /// </summary>
        public string this[string columnName]
        {
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }
    }
}
