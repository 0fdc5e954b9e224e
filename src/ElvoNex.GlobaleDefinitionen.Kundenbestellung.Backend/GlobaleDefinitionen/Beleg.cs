/*
 * Holds one business document made of a header record, position records, billing and delivery
 * addresses, customer banks, payments, text, conditions and sponsors, prepared for data-contract
 * serialization and for UI binding through change notifications. Setting Kopf or Positionen
 * unhooks the handlers from the old objects and hooks them onto the new ones, so header and
 * position changes can switch Status from Geladen to Bearbeitet and raise notifications for
 * derived values. Dunning, open and invoice totals are recomputed on every read by a helper chosen
 * from the header's tax setting. Selection flows both ways between the document and its positions,
 * with two flags stopping the loop. Equality compares the headers and checks that each position
 * has an equal counterpart in the other document, in both directions.
 */
using ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper;
using GlobaleDefinitionen.Extensions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Under DataContract only DataMember members are serialized; the IgnoreDataMember members are
    /// derived on read or hold display state.
    /// </summary>
    [DataContract]
    public class Beleg : AbbildungBasis, IAbbildungStandardwerte<Blgk>, IDataErrorInfo, IEquatable<Beleg>
    {
        /// <summary>
        /// Created on the first total read in _BestimmeBelegsummenHelper and reused after that.
        /// </summary>
        private IBelegsummenHelperFabrik _BelegsummenHelperFabrik;

        /// <summary>
        /// Chosen again on every total read; the current instance is passed back to the factory
        /// together with the tax setting.
        /// </summary>
        private IBelegsummenHelper _BelegsummenHelper;

        /// <summary>
        /// One validator shared by all instances, created in the static constructor and used by
        /// Error and by the indexer.
        /// </summary>
        private static readonly IPruefung _Pruefung;
        /// <summary>
        /// True while a position's selection is being pushed up to the document, so
        /// _SetzeAusgewaehltInAbhaengigen does not push it back down.
        /// </summary>
        private bool _AusgewaehltAusPos;

        /// <summary>
        /// True while the document's selection is being pushed down to the positions, so
        /// _AktualisiereIstAusgewaehlt ignores the events this causes.
        /// </summary>
        private bool _AusgewaehltAusBeleg;

        /// <summary>
        /// Cached display texts; null means the text is built again on the next read.
        /// </summary>
        private string _KundeAnzeigeText;
        private string _KundeAnzeigeTextLieferAnschrift;

        private Blan _Rechnungsanschrift;
        private Blan _Lieferanschrift;

        private ObservableCollection<Bank> _KundeBanken;
        private ObservableCollection<Blze> _Zahlungen;

        private Blgt _BelegText;

        private Blzk _BelegKonditionen;

        private decimal _GesamtRabattBrutto;
        private decimal _GesamtRabattNetto;
        private decimal _SummeFuerMahnung;
        private decimal _GesamtFaelligeSumme;
        private decimal _GesamtRechnungssumme;

        private bool _KundeHatKreditLimit;

        private Blgk _Kopf;

        private ObservableCollection<Blgp> _Positionen;

        /// <summary>
        /// Zero means unset, and the getter substitutes 50.
        /// </summary>
        private int _MaxPosZumAnzeigen;

        /// <summary>
        /// Set by Equals through _PruefeVergleichsobjekt and read by the comparison helpers; it
        /// keeps the last document compared against.
        /// </summary>
        private Beleg _VergleichsBeleg;

        static Beleg()
        {
            _Pruefung = new BelegPruefung();
        }

        public Beleg()
        {
            _InitialisiereBeleg();
        }

        /// <summary>
        /// Kopf and Positionen are set through their properties so that the handler binding runs.
        /// Sponsoren must exist before BerechneSponsorenWerte sums over it, which gives 0 and 0
        /// here. Zahlungen and BelegText stay null.
        /// </summary>
        private void _InitialisiereBeleg()
        {
            Kopf = new Blgk();
            Positionen = new ObservableCollection<Blgp>();
            Sponsoren = new ObservableCollection<Sponsor>();
            BerechneSponsorenWerte();
            KundeBanken = new ObservableCollection<Bank>();
        }

        private void _BestimmeBelegsummenHelper()
        {
            if (_BelegsummenHelperFabrik == null)
            {
                _BelegsummenHelperFabrik = new BelegsummenHelperFabrik();
            }

            // The header's tax value is cast to SteuerEnum and decides which helper computes the
            // totals.
            _BelegsummenHelper = _BelegsummenHelperFabrik.Erzeuge((SteuerEnum)Kopf.blgk_steuer, _BelegsummenHelper);
        }

        /// <summary>
        /// Only a document in state Geladen moves to Bearbeitet; any other state is kept. All
        /// positions are checked, not only the sender, so one changed position is enough.
        /// </summary>
        private void SetzeBelegStatusBeiPositionsAenderung(object sender, PropertyChangedEventArgs e)
        {
            if (Status != ElementStatus.Geladen)
            {
                return;
            }
            if (Positionen.Any(p => p.Status != ElementStatus.Geladen))
            {
                Status = ElementStatus.Bearbeitet;
            }
        }

        /// <summary>
        /// Same rule as for positions, applied to the header's own status.
        /// </summary>
        private void SetzeBelegStatusBeiKopfAenderung(object sender, PropertyChangedEventArgs e)
        {
            if (Status != ElementStatus.Geladen)
            {
                return;
            }
            if (Kopf.Status != ElementStatus.Geladen)
            {
                Status = ElementStatus.Bearbeitet;
            }
        }

        #region Properties

        #region IgnoreDataMember

        /// <summary>
        /// Display text for the billing customer, built once and cached until it is reset or the
        /// address is removed.
        /// </summary>
        [IgnoreDataMember]
        public string KundeAnzeigeText
        {
            get
            {
                // Reads the field, not the property, so no empty address is created; the cache is
                // cleared so a later address gets a new text.
                if (_Rechnungsanschrift == null)
                {
                    _KundeAnzeigeText = null;
                    return string.Empty;
                }
                // Example: customer number 4711 and firm "X" give "4711 X".
                return _KundeAnzeigeText ?? (_KundeAnzeigeText = _ErmittleAnzeigetextRechnungsanschrift());
            }
            // A blank value clears the customer keys on the header and the names on the billing
            // address; _Kopf must not be null here, and the Rechnungsanschrift property creates an
            // empty address if none exists.
            set
            {
                _KundeAnzeigeText = value;
                if (_KundeAnzeigeText.IsEmptyOrWhiteSpace())
                {
                    _KundeAnzeigeText = _KundeAnzeigeText.DefaultValue();
                    _Kopf.blgk_key_kund = _Kopf.blgk_key_kund.DefaultValue();
                    _Kopf.blgk_kund_kund = _Kopf.blgk_kund_kund.DefaultValue();
                    Rechnungsanschrift.blan_name1 = Rechnungsanschrift.blan_name1.DefaultValue();
                    Rechnungsanschrift.blan_name2 = Rechnungsanschrift.blan_name2.DefaultValue();
                }
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A firm name together with a customer number wins, even when blgk_key_kund is 0.
        /// Otherwise a missing name1 or a key of 0 clears the text, drops the billing address and
        /// sets the credit limit to 0. Any other case gives number, name1 and name2, e.g. 4711,
        /// "A", "B" gives "4711 A, B".
        /// </summary>
        private string _ErmittleAnzeigetextRechnungsanschrift()
        {
            if (_FirmaIstEingetragenIn(_Rechnungsanschrift) && _Kopf.blgk_kund_kund.HasValue)
            {
                _KundeAnzeigeText = string.Format("{0} {1}", _Kopf.blgk_kund_kund, _ErmittleFirmaAus(_Rechnungsanschrift));
                return _KundeAnzeigeText;
            }
            if (string.IsNullOrWhiteSpace(_Rechnungsanschrift.blan_name1) || _Kopf.blgk_key_kund == 0)
            {
                _KundeAnzeigeText = string.Empty;
                Rechnungsanschrift = null;
                // Zero is a value and not null, so KundeHatKreditLimit reports true afterwards.
                Kopf.blgk_kund_kreditlimit = 0;
            }
            else
            {
                _KundeAnzeigeText = string.Format("{0} {1}, {2}", _Kopf.blgk_kund_kund,
                                                       _Rechnungsanschrift.blan_name1,
                                                       _Rechnungsanschrift.blan_name2);
            }
            return _KundeAnzeigeText;
        }

        /// <summary>
        /// Same rules as the billing text, but the empty case checks only name1, not the customer
        /// key, and leaves the credit limit alone.
        /// </summary>
        private string _ErmittleAnzeigetextLieferanschrift()
        {
            if (_FirmaIstEingetragenIn(_Lieferanschrift) && _Kopf.blgk_kund_kund_lieferanschrift.HasValue)
            {
                _KundeAnzeigeTextLieferAnschrift = string.Format("{0} {1}", _Kopf.blgk_kund_kund_lieferanschrift, _ErmittleFirmaAus(_Lieferanschrift));
                return _KundeAnzeigeTextLieferAnschrift;
            }
            if (string.IsNullOrWhiteSpace(_Lieferanschrift.blan_name1))
            {
                _KundeAnzeigeTextLieferAnschrift = string.Empty;
                Lieferanschrift = null;
            }
            else
            {
                _KundeAnzeigeTextLieferAnschrift = string.Format("{0} {1}, {2}", _Kopf.blgk_kund_kund_lieferanschrift,
                                                                                  _Lieferanschrift.blan_name1,
                                                                                  _Lieferanschrift.blan_name2);
            }
            return _KundeAnzeigeTextLieferAnschrift;
        }

        /// <summary>
        /// A firm counts as entered when either firm field has visible text.
        /// </summary>
        private bool _FirmaIstEingetragenIn(Blan anschrift)
        {
            return !string.IsNullOrWhiteSpace(anschrift.blan_firma) || !string.IsNullOrWhiteSpace(anschrift.blan_firma2);
        }

        /// <summary>
        /// blan_firma is preferred whenever it is non-empty, so a blan_firma made only of
        /// whitespace is returned as it is rather than falling back to blan_firma2.
        /// </summary>
        private string _ErmittleFirmaAus(Blan anschrift)
        {
            if (!string.IsNullOrEmpty(anschrift.blan_firma))
            {
                return anschrift.blan_firma;
            }
            return anschrift.blan_firma2 ?? string.Empty;
        }

        /// <summary>
        /// Display text for the delivery customer, cached the same way as KundeAnzeigeText.
        /// </summary>
        [IgnoreDataMember]
        public string KundeAnzeigeTextLieferAnschrift
        {
            get
            {
                if (_Lieferanschrift == null)
                {
                    _KundeAnzeigeTextLieferAnschrift = null;
                    return string.Empty;
                }
                return _KundeAnzeigeTextLieferAnschrift ?? (_KundeAnzeigeTextLieferAnschrift = _ErmittleAnzeigetextLieferanschrift());
            }
            // A blank value clears the delivery customer keys on the header and the names on the
            // delivery address, creating an empty address first if none exists.
            set
            {
                _KundeAnzeigeTextLieferAnschrift = value;
                if (_KundeAnzeigeTextLieferAnschrift.IsEmptyOrWhiteSpace())
                {
                    _KundeAnzeigeTextLieferAnschrift = _KundeAnzeigeTextLieferAnschrift.DefaultValue();
                    _Kopf.blgk_key_kund_lieferanschrift = _Kopf.blgk_key_kund_lieferanschrift.DefaultValue();
                    _Kopf.blgk_kund_kund_lieferanschrift = _Kopf.blgk_kund_kund_lieferanschrift.DefaultValue();
                    Lieferanschrift.blan_name1 = Lieferanschrift.blan_name1.DefaultValue();
                    Lieferanschrift.blan_name2 = Lieferanschrift.blan_name2.DefaultValue();
                }
                RaisePropertyChanged();
            }
        }
        #endregion

        #region Getter und Setter

        [DataMember]
        public Blan Rechnungsanschrift
        {
            // Created on first read so callers never get null; the display text getters read the
            // field, so an address that was never read still shows as empty.
            get { return _Rechnungsanschrift ?? (_Rechnungsanschrift = new Blan()); }
            set
            {
                _Rechnungsanschrift = value;
                OnPropertyChanged(() => Rechnungsanschrift);
            }
        }

        [DataMember]
        public Blan Lieferanschrift
        {
            get { return _Lieferanschrift ?? (_Lieferanschrift = new Blan()); }
            set
            {
                _Lieferanschrift = value;
                OnPropertyChanged(() => Lieferanschrift);
            }
        }

        [DataMember]
        public ObservableCollection<Bank> KundeBanken
        {
            get { return _KundeBanken; }
            set
            {
                _KundeBanken = value;
                OnPropertyChanged(() => KundeBanken);
            }
        }

        [DataMember]
        public ObservableCollection<Blze> Zahlungen
        {
            get { return _Zahlungen; }
            set
            {
                _Zahlungen = value;
                OnPropertyChanged(() => Zahlungen);
            }
        }

        [DataMember]
        public Blgt BelegText
        {
            get { return _BelegText; }
            set
            {
                _BelegText = value;
                OnPropertyChanged(() => BelegText);
            }
        }

        [DataMember]
        public Blzk BelegKonditionen
        {
            // Created on first read, like the addresses.
            get { return _BelegKonditionen ?? (_BelegKonditionen = new Blzk()); }
            set
            {
                _BelegKonditionen = value;
                OnPropertyChanged(() => BelegKonditionen);
            }
        }

        /// <summary>
        /// Recomputed on each read; the field only keeps the last result. Example: current gross
        /// 119.00 and actual gross 100.00 give 19.00.
        /// </summary>
        [IgnoreDataMember]
        public decimal GesamtRabattBrutto
        {
            get
            {
                _GesamtRabattBrutto = Kopf.blgk_summe_vk_akt_brutto - Kopf.blgk_summe_vk_ist_brutto;
                return _GesamtRabattBrutto;
            }
        }

        [IgnoreDataMember]
        public decimal GesamtRabattNetto
        {
            get
            {
                _GesamtRabattNetto = Kopf.blgk_summe_vk_akt_netto - Kopf.blgk_summe_vk_ist_netto;
                return _GesamtRabattNetto;
            }
        }

        /// <summary>
        /// Each read picks the helper again from blgk_steuer, so a changed tax setting applies on
        /// the next read.
        /// </summary>
        [IgnoreDataMember]
        public decimal SummeFuerMahnung
        {
            get
            {
                _BestimmeBelegsummenHelper();
                _SummeFuerMahnung = _BelegsummenHelper.BerechneSummeFuerMahnung(Kopf);
                return _SummeFuerMahnung;
            }
        }

        [IgnoreDataMember]
        public decimal GesamtFaelligeSumme
        {
            get
            {
                _BestimmeBelegsummenHelper();
                _GesamtFaelligeSumme = _BelegsummenHelper.BerechneOffenenBetrag(Kopf);
                return _GesamtFaelligeSumme;
            }
        }

        [IgnoreDataMember]
        public decimal GesamtRechnungssumme
        {
            get
            {
                _BestimmeBelegsummenHelper();
                _GesamtRechnungssumme = _BelegsummenHelper.BerechneGesamtRechnungssummeMitZusatzkosten(Kopf);
                return _GesamtRechnungssumme;
            }
        }

        /// <summary>
        /// True for any value, including 0; only null means no limit.
        /// </summary>
        [IgnoreDataMember]
        public bool KundeHatKreditLimit
        {
            get
            {
                _KundeHatKreditLimit = Kopf.blgk_kund_kreditlimit.HasValue;
                return _KundeHatKreditLimit;
            }
        }

        /// <summary>
        /// The old header is unhooked before it is replaced so it no longer calls into this
        /// document; the new header is then hooked.
        /// </summary>
        [DataMember]
        public Blgk Kopf
        {
            get { return _Kopf; }
            set
            {
                _UnbindKopfPropertyChangedEvents();

                _Kopf = value;

                _BindKopfPropertyChangedEvents();
                OnPropertyChanged(() => Kopf);
            }
        }

        private void _BindKopfPropertyChangedEvents()
        {
            if (Kopf == null)
            {
                return;
            }
            _Kopf.PropertyChanged += _AktualisiereFaelligeSumme;
            _Kopf.PropertyChanged += SetzeBelegStatusBeiKopfAenderung;
            _Kopf.PropertyChanged += _AktualisiereKundeHatKreditLimit;
            _Kopf.PropertyChanged += _PruefeBelegartUndSetzeMengen;
        }

        private void _UnbindKopfPropertyChangedEvents()
        {
            if (Kopf == null)
            {
                return;
            }
            _Kopf.PropertyChanged -= SetzeBelegStatusBeiKopfAenderung;
            _Kopf.PropertyChanged -= _AktualisiereFaelligeSumme;
            _Kopf.PropertyChanged -= _AktualisiereKundeHatKreditLimit;
            _Kopf.PropertyChanged -= _PruefeBelegartUndSetzeMengen;
        }

        private void _PruefeBelegartUndSetzeMengen(object sender, PropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Shared by the header and the positions; only the three listed property names lead to a
        /// GesamtFaelligeSumme notification.
        /// </summary>
        private void _AktualisiereFaelligeSumme(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "blgk_reva_revk" || e.PropertyName == "blgk_summe_bezahlt" || e.PropertyName == "blgk_summe_vk_akt_brutto")
            {
                OnPropertyChanged(() => GesamtFaelligeSumme);
            }
        }

        private void _AktualisiereKundeHatKreditLimit(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "blgk_kund_kreditlimit")
            {
                OnPropertyChanged(() => KundeHatKreditLimit);
            }
        }

        /// <summary>
        /// Replacing the whole collection rebinds every item. Items added straight to the
        /// collection get no handlers; AddPosition adds and binds them.
        /// </summary>
        [DataMember]
        public ObservableCollection<Blgp> Positionen
        {
            get { return _Positionen; }
            set
            {
                _UnbindPositionenPropertyChangedEvents();

                _Positionen = value;

                _BindPositionenPropertyChangedEvents();
                OnPropertyChanged(() => Positionen);
            }
        }

        private void _BindPositionenPropertyChangedEvents()
        {
            if (_Positionen == null)
            {
                return;
            }
            foreach (var pos in _Positionen)
            {
                _BindPositionPropertyChangedEvents(pos);
            }
        }

        private void _BindPositionPropertyChangedEvents(Blgp pos)
        {
            pos.PropertyChanged += _AktualisiereFaelligeSumme;
            pos.PropertyChanged += SetzeBelegStatusBeiPositionsAenderung;
            pos.PropertyChanged += _AktualisiereIstAusgewaehlt;
        }

        private void _UnbindPositionenPropertyChangedEvents()
        {
            if (_Positionen == null)
            {
                return;
            }
            foreach (var pos in _Positionen)
            {
                pos.PropertyChanged -= _AktualisiereFaelligeSumme;
                pos.PropertyChanged -= SetzeBelegStatusBeiPositionsAenderung;
                pos.PropertyChanged -= _AktualisiereIstAusgewaehlt; 
            }
        }

        /// <summary>
        /// The document counts as selected when any position is selected, e.g. one of three
        /// selected gives true and deselecting it gives false. The flag makes the override below
        /// return early if the Ausgewaehlt setter calls back into it.
        /// </summary>
        private void _AktualisiereIstAusgewaehlt(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Ausgewaehlt" || _AusgewaehltAusBeleg)
            {
                return;
            }
            _AusgewaehltAusPos = true;

            Ausgewaehlt = _Positionen.FirstOrDefault(x => x.Ausgewaehlt) != null;

            _AusgewaehltAusPos = false;
        }

        /// <summary>
        /// Pushes the document's selection down only to positions that are not done; done positions
        /// keep their own selection. Assignments are made only where the value differs, which
        /// avoids extra events.
        /// </summary>
        protected override void _SetzeAusgewaehltInAbhaengigen()
        {
            if (Positionen == null)
            {
                return;
            }
            if (_AusgewaehltAusPos)
            {
                return;
            }
            _AusgewaehltAusBeleg = true;

            foreach (var blgp in Positionen.Where(blgp => !blgp.blgp_erledigt))
            {
                if (blgp.Ausgewaehlt != Ausgewaehlt)
                {
                    blgp.Ausgewaehlt = Ausgewaehlt;
                }
            }
            _AusgewaehltAusBeleg = false;
        }

        [IgnoreDataMember]
        public int MaxPosZumAnzeigen
        {
            get
            {
                // Setting 0 also brings back 50 on the next read.
                if (_MaxPosZumAnzeigen == 0)
                {
                    _MaxPosZumAnzeigen = 50;
                }
                return _MaxPosZumAnzeigen;
            }
            set
            {
                _MaxPosZumAnzeigen = value;
                OnPropertyChanged(() => MaxPosZumAnzeigen);
                // PositionenAnzeigen is derived from the limit, so it is notified as well.
                OnPropertyChanged(() => PositionenAnzeigen);
            }
        }

        [IgnoreDataMember]
        public bool PositionenAnzeigen
        {
            get
            {
                if (Positionen == null)
                {
                    return false;
                }
                // Example: with the limit at 50, 50 positions give true and 51 give false.
                return Positionen.Count <= MaxPosZumAnzeigen;
            }
        }

        [IgnoreDataMember]
        public bool PositionenNichtAnzeigen
        {
            get { return !PositionenAnzeigen; }
        }

        /// <summary>
        /// Plain property without notification; after the list changes, BerechneSponsorenWerte
        /// brings the sum and the count up to date.
        /// </summary>
        [DataMember]
        public ObservableCollection<Sponsor> Sponsoren { get; set; }

        [IgnoreDataMember]
        public int AnzahlDerSponsoren { get; private set; }

        [IgnoreDataMember]
        public decimal SummeDerSponsorenBetraege { get; private set; }

        #endregion

        #endregion

        #region Methoden

        /// <summary>
        /// Sponsors whose header is Geloescht are left out of both values. Example: amounts 100, 50
        /// (deleted) and 25 give a sum of 125 and a count of 2. Sponsoren must not be null.
        /// </summary>
        public void BerechneSponsorenWerte()
        {
            SummeDerSponsorenBetraege = Sponsoren.Where(x => x.Kopf.Status != ElementStatus.Geloescht)
                                                 .Sum(sponsor => sponsor.Kopf.blsk_betrag);
            AnzahlDerSponsoren = Sponsoren.Count(x => x.Kopf.Status != ElementStatus.Geloescht);

            OnPropertyChanged(() => SummeDerSponsorenBetraege);
            OnPropertyChanged(() => AnzahlDerSponsoren);
        }

        public void AddPosition(Blgp position)
        {
            Positionen.Add(position);
            _BindPositionPropertyChangedEvents(position);
        }

        /// <summary>
        /// A null bank is ignored; otherwise nine bank and card fields are copied onto the header.
        /// </summary>
        public void KundeBankDatenInBelegkopfEintragen(Bank kundeBank)
        {
            if (kundeBank == null)
            {
                return;
            }
            Kopf.blgk_kund_bank_bank = kundeBank.bank_bank;
            Kopf.blgk_kund_bank_bez = kundeBank.bank_bez;
            Kopf.blgk_kund_bank_blz = kundeBank.bank_blz;
            Kopf.blgk_kund_bank_konto = kundeBank.bank_konto;
            Kopf.blgk_kund_bank_iban = kundeBank.bank_iban;
            Kopf.blgk_kund_bank_swift_bic = kundeBank.bank_swift_bic;
            Kopf.blgk_kund_bank_kreditkarten_inhaber = kundeBank.bank_kreditkarten_inhaber;
            Kopf.blgk_kund_bank_kreditkarten_nummer = kundeBank.bank_kreditkarten_nummer;
            Kopf.blgk_kund_bank_kreditkarten_gueltig_bis = kundeBank.bank_kreditkarten_gueltig_bis;
        }

        /// <summary>
        /// Clears the same nine header fields that KundeBankDatenInBelegkopfEintragen fills.
        /// </summary>
        public void KundeBankDatenInBelegkopfZuruecksetzen()
        {
            Kopf.blgk_kund_bank_bank = null;
            Kopf.blgk_kund_bank_bez = null;
            Kopf.blgk_kund_bank_blz = null;
            Kopf.blgk_kund_bank_konto = null;
            Kopf.blgk_kund_bank_iban = null;
            Kopf.blgk_kund_bank_swift_bic = null;
            Kopf.blgk_kund_bank_kreditkarten_inhaber = null;
            Kopf.blgk_kund_bank_kreditkarten_nummer = null;
            Kopf.blgk_kund_bank_kreditkarten_gueltig_bis = null;
        }

        /// <summary>
        /// Positions come first so that the header check sees their new done flags.
        /// </summary>
        public void SetzeBelegAufErledigt(ServerParameter serverParameter)
        {
            SetzePositionenAufErledigt(serverParameter);
            _SetzeKopfAufErledigt(serverParameter);
        }

        /// <summary>
        /// Only selected positions are marked, stamped with the server editor and the local time.
        /// </summary>
        public void SetzePositionenAufErledigt(ServerParameter serverParameter)
        {
            foreach (var position in Positionen.Where(p => p.Ausgewaehlt))
            {
                position.blgp_erledigt = true;
                position.blgp_editor = serverParameter.Editor;
                position.blgp_editdat = DateTime.Now;
            }
        }

        /// <summary>
        /// The header is marked done only when every position is done; an empty list also counts,
        /// because All returns true for it.
        /// </summary>
        private void _SetzeKopfAufErledigt(ServerParameter serverParameter)
        {
            if (Positionen.All(x => x.blgp_erledigt))
            {
                Kopf.blgk_erledigt = true;
                Kopf.AktualisiereZuletztgeaendert(serverParameter);
            }
        }

        #endregion

        [IgnoreDataMember]
        public byte Mandant
        {
            // Reads and writes the header's Mandant, so Kopf must be set.
            get { return Kopf.blgk_mandant; }
            set { Kopf.blgk_mandant = value; }
        }

        /// <summary>
        /// These base members give empty strings for this type.
        /// </summary>
        [IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            get { return string.Empty; }
        }

        [IgnoreDataMember]
        public override object Schluessel
        {
            get { return string.Empty; }
        }

        [IgnoreDataMember]
        public override string Bezeichnung
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// IDataErrorInfo: an empty column name asks for the errors of the whole object.
        /// </summary>
        public string Error
        {
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        public string this[string columnName]
        {
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }

        /// <summary>
        /// Also stores beleg in _VergleichsBeleg. A null argument, or one with a null Kopf or
        /// Positionen, throws ArgumentNullException instead of returning false.
        /// </summary>
        public bool Equals(Beleg beleg)
        {
            _PruefeVergleichsobjekt(beleg);
            return _DieKopfdatenStimmenUeberein() && _DiePositionsdatenStimmenUeberein();
        }

        private bool _DieKopfdatenStimmenUeberein()
        {
            return Kopf.IstGleich(_VergleichsBeleg.Kopf);
        }

        /// <summary>
        /// Checks containment in both directions but not counts, so positions [A, A, B] and [A, B,
        /// B] compare as equal.
        /// </summary>
        private bool _DiePositionsdatenStimmenUeberein()
        {
            _PruefePositionsListen();
            return Positionen.All(_ExistiertDiePositionInDerVergleichsListe) &&
                   _VergleichsBeleg.Positionen.All(_ExistiertDieVergleichsPositionInDerListe);
        }

        private bool _ExistiertDiePositionInDerVergleichsListe(Blgp position)
        {
            return _VergleichsBeleg.Positionen.Any(position.Equals);
        }

        private bool _ExistiertDieVergleichsPositionInDerListe(Blgp position)
        {
            return Positionen.Any(position.Equals);
        }

        private void _PruefeVergleichsobjekt(Beleg vergleichsObjekt)
        {
            if (vergleichsObjekt == null || vergleichsObjekt.Kopf == null || vergleichsObjekt.Positionen == null)
            {
                throw new ArgumentNullException();
            }
            _VergleichsBeleg = vergleichsObjekt;
        }

        private void _PruefePositionsListen()
        {
            // The other document's list was already checked in _PruefeVergleichsobjekt, so this
            // mainly catches a null Positionen on this document.
            if (Positionen == null || _VergleichsBeleg.Positionen == null)
            {
                throw new NullReferenceException();
            }
        }
    }
}
