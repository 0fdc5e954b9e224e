using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Kundenbestell Position
    /// </summary>
    public class Blgp : AbbildungBasis, ISelectable, IStandardwertProvider, IEquatable<Blgp>, IDataErrorInfo, IPreis
    {
        #region private Felder

        /// <summary>
        /// Prüfung
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlgpPruefung();

        /// <summary>
        /// Bestand der Filiale im AbesMaster-Artikelstamm
        /// </summary>
        private decimal _BestandAbgebendeFiliale = 0;

        /// <summary>
        /// Bestand der Filiale im AbesMaster-Artikelstamm
        /// </summary>
        private decimal _abes_m_bestand = 0;

        /// <summary>
        /// Filiale: Abess-Master Bestand aus dem AbesMaster
        /// </summary>
        private decimal _fili_bestand = default(decimal);

        /// <summary>
        /// Abess-Master Disposition (in der Filiale reserviert)
        /// </summary>
        private decimal _abes_m_dispo = 0;

        /// <summary>
        /// Artikel Eigenschaft 1
        /// </summary>
        private string _aaus_eigenschaft1 = default(string);

        /// <summary>
        /// Abteilungskennzeichen nach FEDAS
        /// </summary>
        private string _agru_Fedas = default(string);

        /// <summary>
        /// Warengruppenzugehörigkeit
        /// </summary>
        private string _agru_warengrp = default(string);

        /// <summary>
        /// Veredlertage nach Mussbestellung
        /// </summary>
        private short? _blgp_zugesagt_bis_tage = default(short?);

        /// <summary>
        /// Anzeigetext für die Anzeige des Lieferanten als Dropdown
        /// </summary>
        private string _LieferantAnzeigeText;

        /// <summary>
        /// Anzeigetext für die Anzeige des Artikels
        /// </summary>
        private string _ArtikelAnzeigeText;

        /// <summary>
        /// Felder der Tabellenspalten
        /// </summary>
        private Byte _blgp_mandant;
        private int _blgp_key_blgk;
        private int _blgp_key_blgp;
        private int _blgp_setnr;
        private int _blgp_posnr;
        private int _blgp_parent_posnr;
        private int _blgp_key_lief;
        private decimal _blgp_lief_lief;
        private String _blgp_lief_kurz;
        private String _blgp_anr;
        private String _blgp_gg;
        private int _blgp_key_agru;
        private Byte _blgp_key_aaus;
        private String _blgp_libez;
        private String _blgp_lianr;
        private String _blgp_bezeichnung;
        private String _blgp_bild_name;
        private Byte _blgp_pos_ref;
        private String _blgp_groesse;
        private String _blgp_druck;
        private String _blgp_originalgroesse;
        private int _blgp_menge;
        private decimal _blgp_ek_netto;
        private decimal _blgp_ek_brutto;
        private decimal _blgp_vk_soll_netto;
        private decimal _blgp_vk_soll_brutto;
        private decimal _blgp_vk_akt_netto;
        private decimal _blgp_vk_akt_brutto;
        private decimal _blgp_kundenrabatt;
        private decimal _blgp_vk_ist_netto;
        private decimal _blgp_vk_ist_brutto;
        private String _blgp_redgru;
        private bool _blgp_bei_lieferant_angefragt;
        private DateTime? _blgp_zugesagt_bis;
        private bool _blgp_veredelungsartikel;
        private Int16 _blgp_editor;
        private DateTime _blgp_editdat;
        private Int16? _blgp_key_mwkz;
        private decimal _blgp_mwst_proz;
        private bool _blgp_rabattierfaehig;
        private bool _blgp_erledigt;
        private DateTime? _blgp_vom_veredler_am;
        private DateTime? _blgp_zum_veredler_am;

        #endregion

        #region Erschaffung

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="artikelEingabeBearbeiter">Artikel Eingabe Bearbeiter als Service</param>
        public Blgp(IArtikelEingabeBearbeiter artikelEingabeBearbeiter)
        {
            // A null service is accepted. ArtikelAnzeigeText then neither splits input nor builds
            // text and only stores the raw string.
            _ArtikelEingabeBearbeiter = artikelEingabeBearbeiter;
        }

        #endregion

        #region typisierte Eigenschaften (für DataBinding!)

        /// <summary>
        /// Bestand der Filiale im AbesMaster-Artikelstamm
        /// </summary>
        [DataMember]
        public decimal BestandAbgebendeFiliale
        {
            get { return _BestandAbgebendeFiliale; }
            set
            {
                _BestandAbgebendeFiliale = value;
                OnPropertyChanged(() => BestandAbgebendeFiliale);
            }
        }

        /// <summary>
        /// Bestand der Filiale im AbesMaster-Artikelstamm
        /// </summary>
        [DataMember]
        public decimal abes_m_bestand
        {
            get { return _abes_m_bestand; }
            set
            {
                _abes_m_bestand = value;
                OnPropertyChanged(() => abes_m_bestand);
            }
        }

        /// <summary>
        /// Bestand in der Filiale
        /// </summary>
        [DataMember]
        public decimal fili_bestand
        {
            get { return _fili_bestand; }
            set
            {
                _fili_bestand = value;
                OnPropertyChanged(() => fili_bestand);
            }
        }

        /// <summary>
        /// Disposition in der Filiale reserviert
        /// </summary>
        [DataMember]
        public decimal abes_m_dispo
        {
            get { return _abes_m_dispo; }
            set
            {
                _abes_m_dispo = value;
                OnPropertyChanged(() => abes_m_dispo);
            }
        }

        /// <summary>
        /// Artikel Eigenschaft 1
        /// </summary>
        [DataMember]
        public string aaus_eigenschaft1
        {
            // The getter never returns null, so bindings see an empty string. The setter stores
            // null unchanged, and so does serialization through the field.
            get { return _aaus_eigenschaft1 ?? String.Empty; }
            set
            {
                _aaus_eigenschaft1 = value;
                OnPropertyChanged(() => aaus_eigenschaft1);
            }
        }

        /// <summary>
        /// Abteilungskennzeichen nach FEDAS
        /// </summary>
        [DataMember]
        public string agru_Fedas
        {
            // Null is reported as an empty string; the stored value stays null.
            get { return _agru_Fedas ?? String.Empty; }
            set
            {
                _agru_Fedas = value;
                OnPropertyChanged(() => agru_Fedas);
            }
        }

        /// <summary>
        /// Warengruppenzugehörigkeit
        /// </summary>
        [DataMember]
        public string agru_warengrp
        {
            // Null is reported as an empty string; the stored value stays null.
            get { return _agru_warengrp ?? String.Empty; }
            set
            {
                _agru_warengrp = value;
                OnPropertyChanged(() => agru_warengrp);
            }
        }

        /// <summary>
        /// Not marked as a data member, unlike the neighbouring properties. It is listed by
        /// StandardwertEigenschaften as a property that can receive a default value.
        /// </summary>
        public short? blgp_zugesagt_bis_tage
        {
            get { return _blgp_zugesagt_bis_tage; }
            set
            {
                _blgp_zugesagt_bis_tage = value;
                OnPropertyChanged(() => blgp_zugesagt_bis_tage);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Kennzeichen der Abbildung
        /// <para>
        /// Dieses Property ist nicht zur Datenübertragung serialisiert.
        /// </para>
        /// </summary>
        [IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            // Always empty for this type; the position is identified through _ErmittleID instead.
            get { return String.Empty; }
        }

        /// <summary>
        /// Schluessel der Abbildung
        /// <para>
        /// Dieses Property ist nicht zur Datenübertragung serialisiert.
        /// </para>
        /// </summary>
        [IgnoreDataMember]
        public override Object Schluessel
        {
            // Always empty; the key pair comes from _ErmittleID.
            get { return String.Empty; }
        }

        /// <summary>
        /// Bezeichnung der Abbildung
        /// <para>
        /// Dieses Property ist nicht zur Datenübertragung serialisiert.
        /// </para>
        /// </summary>
        [IgnoreDataMember]
        public override String Bezeichnung
        {
            // Always empty for this type.
            get { return String.Empty; }
        }

        /// <summary>
        /// Anzeigetext für die Anzeige des Lieferanten als Dropdown
        /// </summary>
        [IgnoreDataMember]
        public String LieferantAnzeigeText
        {
            get
            {
                // An assigned text, even an empty one, takes precedence; only null falls back to
                // the generated form. That form is the supplier number, a space and the short
                // name, for example 17 and "ABC" give "17 ABC". A null or blank short name yields
                // an empty string.
                return _LieferantAnzeigeText ?? (String.IsNullOrWhiteSpace(blgp_lief_kurz)
                             ? String.Empty
                             : String.Format("{0} {1}", blgp_lief_lief, blgp_lief_kurz));
            }
            set
            {
                _LieferantAnzeigeText = value;
                RaisePropertyChanged("LieferantAnzeigeText");
            }
        }

        /// <summary>
        /// Service der die Eingabezerlegung und Zusammenfügung übernimmt
        /// </summary>
        private IArtikelEingabeBearbeiter _ArtikelEingabeBearbeiter;

        /// <summary>
        /// Anzeigetext für die Anzeige des Artikels
        /// </summary>
        [IgnoreDataMember]
        public String ArtikelAnzeigeText
        {
            get
            {
                if (_ArtikelEingabeBearbeiter != null)
                {
                    // Every read first pushes the current quantity, article number and size into
                    // the shared service, even when an explicit text is stored.
                    // ErstelleArtikelEingabeString must come after SetzeWerte or it would build
                    // the text from stale values.
                    _ArtikelEingabeBearbeiter.SetzeWerte(blgp_menge, blgp_anr, blgp_groesse);
                    // A stored text, including an empty one, always wins over the generated one.
                    // Only null falls back to the text built from the current fields.
                    return _ArtikelAnzeigeText ?? _ArtikelEingabeBearbeiter.ErstelleArtikelEingabeString();
                }
                // Without a service the stored text is returned as is, which is null until
                // something assigns it.
                return _ArtikelAnzeigeText;
            }
            set
            {
                if (_ArtikelEingabeBearbeiter != null)
                {
                    // The input is split first, and the three parts are copied back into the
                    // column properties before the raw text is stored. This way the quantity,
                    // article and size notifications fire before the display text notification.
                    // Later edits to those fields do not change the stored text.
                    _ArtikelEingabeBearbeiter.ZerlegeArtikelEingabe(value);
                    blgp_menge = _ArtikelEingabeBearbeiter.Menge;
                    blgp_anr = _ArtikelEingabeBearbeiter.Artikelnummer;
                    blgp_groesse = _ArtikelEingabeBearbeiter.Groesse;
                }
                _ArtikelAnzeigeText = value;
                RaisePropertyChanged("ArtikelAnzeigeText");
            }
        }

        /// <summary>
        /// Bestellart: Bestellbuch, Lagerbuch, Vorbestellung
        /// </summary>
        [IgnoreDataMember]
        public int Bestellart { get; set; }

        #endregion

        #region Methoden

        /// <summary>
        /// Setzt die Preise der Kundenbestell-Position anhand des übergebenen Preises.
        /// </summary>
        public void TragePreisDerPositionEin(PreisPosition preis)
        {
            // Missing purchase prices and a missing target sale price become 0. The current sale
            // price is copied into both the current and the actual gross price, so the actual
            // price starts undiscounted. Net prices are left untouched.
            blgp_ek_netto = (preis.Ek.arek_netto != null ? preis.Ek.arek_netto.Value : 0);
            blgp_ek_brutto = (preis.Ek.arek_brutto != null ? preis.Ek.arek_brutto.Value : 0);
            blgp_vk_soll_brutto = (preis.Vk.arvk_vk_soll != null ? preis.Vk.arvk_vk_soll.Value : 0);
            blgp_vk_akt_brutto = preis.Vk.arvk_vk_akt;
            blgp_vk_ist_brutto = preis.Vk.arvk_vk_akt;
            // All assignments here go through the column properties, not the Ek/VkIst wrappers. As
            // a result BerechnungsPropertyChanged is never raised by this method.
            blgp_rabattierfaehig = preis.KannDieserPreisReduziertWerden;
        }

        /// <summary>
        /// Trägt den MwSt-Prozent-Satz des Artikelkonstantenmodelles in die Blgp-Position ein
        /// </summary>
        /// <param name="mwstProzent">MwSt-Prozent-Satz dort wo er geholt wird (Artikelkonstantenmodell)</param>
        public void TrageMwstProzentDerPositionEin(decimal mwstProzent)
        {
            blgp_mwst_proz = mwstProzent;
        }

        #endregion

        #region IStandardwertProvider

        /// <summary>
        /// Liefert die Namen der Eigenschaften, die Standardwerte bekommen können.
        /// </summary>
        /// <returns>List&lt;String> mit Eigenschaft: "blgp_zugesagt_bis_tage", "Bestellart"</returns>
        public List<String> StandardwertEigenschaften()
        {
            // Names are taken from expressions, so renaming either property keeps this list
            // correct.
            return new List<string>
                {
                    GetPropertyname(() => blgp_zugesagt_bis_tage),
                    GetPropertyname(() => Bestellart)
                };
        }

        #endregion

        /// <summary>
        /// Positionen sind gleich
        /// </summary>
        /// <returns>true = gleich</returns>
        public bool Equals(Blgp other)
        {
            // Equality compares column fields only. blgp_erledigt, the two finisher dates and all
            // non-column state are ignored: stock values, display texts, Bestellart, Ek, VkSoll,
            // VkAkt, VkIst and the totals. Any field added here must also be added to GetHashCode
            // in the same way.
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // All compared fields are mutable, so the hash changes whenever one of them is edited.
            // A position must not be edited while it sits in a hashed collection or is used as a
            // dictionary key.
            return other._blgp_mandant == _blgp_mandant && other._blgp_key_blgk == _blgp_key_blgk && other._blgp_key_blgp == _blgp_key_blgp && other._blgp_setnr == _blgp_setnr && other._blgp_posnr == _blgp_posnr && other._blgp_parent_posnr == _blgp_parent_posnr && other._blgp_key_lief == _blgp_key_lief && other._blgp_lief_lief == _blgp_lief_lief && Equals(other._blgp_lief_kurz, _blgp_lief_kurz) && Equals(other._blgp_anr, _blgp_anr) && Equals(other._blgp_gg, _blgp_gg) && other._blgp_key_agru == _blgp_key_agru && other._blgp_key_aaus == _blgp_key_aaus && Equals(other._blgp_libez, _blgp_libez) && Equals(other._blgp_lianr, _blgp_lianr) && Equals(other._blgp_bezeichnung, _blgp_bezeichnung) && Equals(other._blgp_bild_name, _blgp_bild_name) && other._blgp_pos_ref == _blgp_pos_ref && Equals(other._blgp_groesse, _blgp_groesse) && Equals(other._blgp_druck, _blgp_druck) && Equals(other._blgp_originalgroesse, _blgp_originalgroesse) && other._blgp_menge == _blgp_menge && other._blgp_ek_netto == _blgp_ek_netto && other._blgp_ek_brutto == _blgp_ek_brutto && other._blgp_vk_soll_netto == _blgp_vk_soll_netto && other._blgp_vk_soll_brutto == _blgp_vk_soll_brutto && other._blgp_vk_akt_netto == _blgp_vk_akt_netto && other._blgp_vk_akt_brutto == _blgp_vk_akt_brutto && other._blgp_kundenrabatt == _blgp_kundenrabatt && other._blgp_vk_ist_netto == _blgp_vk_ist_netto && other._blgp_vk_ist_brutto == _blgp_vk_ist_brutto && Equals(other._blgp_redgru, _blgp_redgru) && other._blgp_bei_lieferant_angefragt.Equals(_blgp_bei_lieferant_angefragt) && other._blgp_zugesagt_bis.Equals(_blgp_zugesagt_bis) && other._blgp_veredelungsartikel.Equals(_blgp_veredelungsartikel) && other._blgp_editor == _blgp_editor && other._blgp_editdat.Equals(_blgp_editdat) && other._blgp_key_mwkz.Equals(_blgp_key_mwkz) && other._blgp_mwst_proz == _blgp_mwst_proz && other._blgp_rabattierfaehig.Equals(_blgp_rabattierfaehig);
        }

        /// <summary>
        /// Positionen sind gleich
        /// </summary>
        /// <returns>true = gleich</returns>
        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so an instance of a derived type never equals a
            // Blgp with the same fields. This keeps Equals symmetric.
            if (obj.GetType() != typeof(Blgp)) return false;
            return Equals((Blgp)obj);
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplying by 397 overflows for most inputs. unchecked makes it wrap instead of
            // throwing when the project compiles with overflow checks.
            unchecked
            {
                // The field order and field set must match Equals, or equal positions could
                // produce different hashes.
                int hashCode = _blgp_mandant.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_key_blgk;
                hashCode = (hashCode * 397) ^ _blgp_key_blgp;
                hashCode = (hashCode * 397) ^ _blgp_setnr;
                hashCode = (hashCode * 397) ^ _blgp_posnr;
                hashCode = (hashCode * 397) ^ _blgp_parent_posnr;
                hashCode = (hashCode * 397) ^ _blgp_key_lief;
                hashCode = (hashCode * 397) ^ _blgp_lief_lief.GetHashCode();
                hashCode = (hashCode * 397) ^ (_blgp_lief_kurz != null ? _blgp_lief_kurz.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgp_anr != null ? _blgp_anr.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgp_gg != null ? _blgp_gg.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _blgp_key_agru;
                hashCode = (hashCode * 397) ^ _blgp_key_aaus.GetHashCode();
                hashCode = (hashCode * 397) ^ (_blgp_libez != null ? _blgp_libez.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgp_lianr != null ? _blgp_lianr.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgp_bezeichnung != null ? _blgp_bezeichnung.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgp_bild_name != null ? _blgp_bild_name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _blgp_pos_ref.GetHashCode();
                hashCode = (hashCode * 397) ^ (_blgp_groesse != null ? _blgp_groesse.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgp_druck != null ? _blgp_druck.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgp_originalgroesse != null ? _blgp_originalgroesse.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _blgp_menge;
                hashCode = (hashCode * 397) ^ _blgp_ek_netto.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_ek_brutto.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_vk_soll_netto.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_vk_soll_brutto.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_vk_akt_netto.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_vk_akt_brutto.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_kundenrabatt.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_vk_ist_netto.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_vk_ist_brutto.GetHashCode();
                hashCode = (hashCode * 397) ^ (_blgp_redgru != null ? _blgp_redgru.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _blgp_bei_lieferant_angefragt.GetHashCode();
                // Null dates and a null VAT key contribute 0, mirroring Nullable.Equals treating
                // two nulls as equal.
                hashCode = (hashCode * 397) ^ (_blgp_zugesagt_bis.HasValue ? _blgp_zugesagt_bis.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _blgp_veredelungsartikel.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_editor.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_editdat.GetHashCode();
                hashCode = (hashCode * 397) ^ (_blgp_key_mwkz.HasValue ? _blgp_key_mwkz.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _blgp_mwst_proz.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgp_rabattierfaehig.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Blgp left gleich Blgp right?
        /// </summary>
        public static bool operator ==(Blgp left, Blgp right)
        {
            // The static object.Equals handles null on either side, so two nulls are equal and one
            // null is unequal. Otherwise it calls the virtual Equals above. Comparing with ==
            // inside this class must not be used in place of ReferenceEquals, or it would recurse.
            return Equals(left, right);
        }

        /// <summary>
        /// Blgp left ungleich Blgp right?
        /// </summary>
        public static bool operator !=(Blgp left, Blgp right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Ausgabe des Objektes als Text
        /// </summary>
        public override string ToString()
        {
            // Mixes raw fields with property reads. The client field is not part of the text.
            return "KeyBlgk: " + _blgp_key_blgk + " KeyBlgp: " + _blgp_key_blgp + " PosNr: " + _blgp_posnr + " KeyAgru: " + _blgp_key_agru + " PosRef: " + _blgp_pos_ref + " LiAnr: " + _blgp_lianr + " Gr: " + _blgp_groesse + " Menge: " + blgp_menge + " VkIstNetto: " + blgp_vk_ist_netto + " VkIstBrutto: " + blgp_vk_ist_brutto;
        }

        #region Zur Steuerung des UI-Verhaltens

        /// <summary>
        /// Nur für die Berechnungen => keine Reports, keine Ausgaben
        /// </summary>
        public static RabattTyp RabattTyp = RabattTyp.ArtikelEAN_Prozent_GGR;

        /// <summary>
        /// Position ist Teil von einem Set?
        /// </summary>
        public bool TeilVonSet
        {
            // A position belongs to a set whenever its set number differs from
            // Konstanten.NichtTeilVonSet. The report totals use the same test.
            get { return _blgp_setnr != Konstanten.NichtTeilVonSet; }
        }

        #endregion

        #region ID fuer innere Verwendung

        /// <summary>
        /// Interne Abbildnungsmethode: Ermittlung der ID der Abbildung aus der vorgegebenen Datenstruktur
        /// </summary>
        /// <returns>ID-Dictionary der Datenstruktur in diesem Format
        /// <para>
        /// - Format:  String, object
        /// -- blgp_key_blgk, blgp_key_blgk
        /// -- blgp_key_blgp, blgp_key_blgp
        /// </para>
        /// </returns>
        protected override Dictionary<string, object> _ErmittleID()
        {
            // The identity used by the base class consists of the order key and the position key
            // only. The client field is not part of it, even though Equals compares it.
            return ErzeugeID("blgp_key_blgk", blgp_key_blgk, "blgp_key_blgp", blgp_key_blgp);
        }

        #endregion ID fuer innere Verwendung

        #region Eigenschaften

        /// <summary>
        /// Blgp_Mandant
        /// <para>
        /// drop: "blgp_mandant"
        /// </para>
        /// <para>
        /// ddd: DE000005194748
        /// </para>
        /// </summary>
        public Byte Mandant
        {
            // Alias for blgp_mandant; reading and writing go through the column property and its
            // change handling.
            get { return blgp_mandant; }
            set { blgp_mandant = value; }
        }
        /// <summary>
        /// Blgp_Mandant
        /// <para>
        /// drop: "blgp_mandant"
        /// </para>
        /// <para>
        /// ddd: DE000005194748
        /// </para>
        /// </summary>
        public Byte blgp_mandant
        {
            get { return _blgp_mandant; }
            set { CheckPropertyChanged("blgp_mandant", ref _blgp_mandant, ref value); }
        }
        /// <summary>
        /// Blgp_Key_Blgk
        /// <para>
        /// drop: "blgp_key_blgk"
        /// </para>
        /// <para>
        /// ddd: DE000005194756
        /// </para>
        /// </summary>
        public int blgp_key_blgk
        {
            get { return _blgp_key_blgk; }
            set { CheckPropertyChanged("blgp_key_blgk", ref _blgp_key_blgk, ref value); }
        }
        /// <summary>
        /// Blgp_Key_Blgp
        /// <para>
        /// drop: "blgp_key_blgp"
        /// </para>
        /// <para>
        /// ddd: DE000005194764
        /// </para>
        /// </summary>
        public int blgp_key_blgp
        {
            get { return _blgp_key_blgp; }
            set { CheckPropertyChanged("blgp_key_blgp", ref _blgp_key_blgp, ref value); }
        }
        /// <summary>
        /// Blgp_setnr
        /// <para>
        /// drop: "blgp_setnr"
        /// </para>
        /// <para>
        /// ddd: DE000005194772
        /// </para>
        /// </summary>
        public int blgp_setnr
        {
            get { return _blgp_setnr; }
            set { CheckPropertyChanged("blgp_setnr", ref _blgp_setnr, ref value); }
        }
        /// <summary>
        /// Blgp_PosNr
        /// <para>
        /// drop: "blgp_posnr"
        /// </para>
        /// <para>
        /// ddd: DE000005194780
        /// </para>
        /// </summary>
        public int blgp_posnr
        {
            get { return _blgp_posnr; }
            set { CheckPropertyChanged("blgp_posnr", ref _blgp_posnr, ref value); }
        }
        /// <summary>
        /// Blgp_Parent_PosNr
        /// <para>
        /// drop: "blgp_parent_posnr"
        /// </para>
        /// <para>
        /// ddd: DE000005194788
        /// </para>
        /// </summary>
        public int blgp_parent_posnr
        {
            get { return _blgp_parent_posnr; }
            set { CheckPropertyChanged("blgp_parent_posnr", ref _blgp_parent_posnr, ref value); }
        }
        /// <summary>
        /// Blgp_Key_Lief
        /// <para>
        /// drop: "blgp_key_lief"
        /// </para>
        /// <para>
        /// ddd: DE000005194796
        /// </para>
        /// </summary>
        public int blgp_key_lief
        {
            get { return _blgp_key_lief; }
            set { CheckPropertyChanged("blgp_key_lief", ref _blgp_key_lief, ref value); }
        }
        /// <summary>
        /// Blgp_Lief_Lief
        /// <para>
        /// drop: "blgp_lief_lief"
        /// </para>
        /// <para>
        /// ddd: DE000005194804
        /// </para>
        /// </summary>
        public decimal blgp_lief_lief
        {
            get { return _blgp_lief_lief; }
            set { CheckPropertyChanged("blgp_lief_lief", ref _blgp_lief_lief, ref value); }
        }
        /// <summary>
        /// Blgp_Lief_Kurz
        /// <para>
        /// drop: "blgp_lief_kurz"
        /// </para>
        /// <para>
        /// ddd: DE000005194812
        /// </para>
        /// </summary>
        public String blgp_lief_kurz
        {
            get { return _blgp_lief_kurz; }
            set { CheckPropertyChanged("blgp_lief_kurz", ref _blgp_lief_kurz, ref value); }
        }
        /// <summary>
        /// Blgp_ANR
        /// <para>
        /// drop: "blgp_anr"
        /// </para>
        /// <para>
        /// ddd: DE000005194820
        /// </para>
        /// </summary>
        public String blgp_anr
        {
            get { return _blgp_anr; }
            set { CheckPropertyChanged("blgp_anr", ref _blgp_anr, ref value); }
        }
        /// <summary>
        /// Blgp_gg
        /// <para>
        /// drop: "blgp_gg"
        /// </para>
        /// <para>
        /// ddd: DE000005194828
        /// </para>
        /// </summary>
        public String blgp_gg
        {
            get { return _blgp_gg; }
            set { CheckPropertyChanged("blgp_gg", ref _blgp_gg, ref value); }
        }
        /// <summary>
        /// Blgp_Key_Agru
        /// <para>
        /// drop: "blgp_key_agru"
        /// </para>
        /// <para>
        /// ddd: DE000005194836
        /// </para>
        /// </summary>
        public int blgp_key_agru
        {
            get { return _blgp_key_agru; }
            set { CheckPropertyChanged("blgp_key_agru", ref _blgp_key_agru, ref value); }
        }
        /// <summary>
        /// Blgp_Key_Aaus
        /// <para>
        /// drop: "blgp_key_aaus"
        /// </para>
        /// <para>
        /// ddd: DE000005194844
        /// </para>
        /// </summary>
        public Byte blgp_key_aaus
        {
            get { return _blgp_key_aaus; }
            set { CheckPropertyChanged("blgp_key_aaus", ref _blgp_key_aaus, ref value); }
        }
        /// <summary>
        /// Blgp_LibEz
        /// <para>
        /// drop: "blgp_libez"
        /// </para>
        /// <para>
        /// ddd: DE000005194852
        /// </para>
        /// </summary>
        public String blgp_libez
        {
            get { return _blgp_libez; }
            set { CheckPropertyChanged("blgp_libez", ref _blgp_libez, ref value); }
        }
        /// <summary>
        /// Blgp_LiANr
        /// <para>
        /// drop: "blgp_lianr"
        /// </para>
        /// <para>
        /// ddd: DE000005194860
        /// </para>
        /// </summary>
        public String blgp_lianr
        {
            get { return _blgp_lianr; }
            set { CheckPropertyChanged("blgp_lianr", ref _blgp_lianr, ref value); }
        }
        /// <summary>
        /// Blgp_Bezeichnung
        /// <para>
        /// drop: "blgp_bezeichnung"
        /// </para>
        /// <para>
        /// ddd: DE000005194868
        /// </para>
        /// </summary>
        public String blgp_bezeichnung
        {
            get { return _blgp_bezeichnung; }
            set { CheckPropertyChanged("blgp_bezeichnung", ref _blgp_bezeichnung, ref value); }
        }
        /// <summary>
        /// Blgp_Bild_Name
        /// <para>
        /// drop: "blgp_bild_name"
        /// </para>
        /// <para>
        /// ddd: DE000005194876
        /// </para>
        /// </summary>
        public String blgp_bild_name
        {
            get { return _blgp_bild_name; }
            set { CheckPropertyChanged("blgp_bild_name", ref _blgp_bild_name, ref value); }
        }
        /// <summary>
        /// Blgp_PosRef
        /// <para>
        /// drop: "blgp_pos_ref"
        /// </para>
        /// <para>
        /// ddd: DE000005194884
        /// </para>
        /// </summary>
        public Byte blgp_pos_ref
        {
            get { return _blgp_pos_ref; }
            set { CheckPropertyChanged("blgp_pos_ref", ref _blgp_pos_ref, ref value); }
        }
        /// <summary>
        /// Blgp_Groesse
        /// <para>
        /// drop: "blgp_groesse"
        /// </para>
        /// <para>
        /// ddd: DE000005194892
        /// </para>
        /// </summary>
        public String blgp_groesse
        {
            get { return _blgp_groesse; }
            set { CheckPropertyChanged("blgp_groesse", ref _blgp_groesse, ref value); }
        }
        /// <summary>
        /// Blgp_Druck
        /// <para>
        /// drop: "blgp_druck"
        /// </para>
        /// <para>
        /// ddd: DE000005194900
        /// </para>
        /// </summary>
        public String blgp_druck
        {
            get { return _blgp_druck; }
            set { CheckPropertyChanged("blgp_druck", ref _blgp_druck, ref value); }
        }
        /// <summary>
        /// Blgp_OriginalGroesse
        /// <para>
        /// drop: "blgp_originalgroesse"
        /// </para>
        /// <para>
        /// ddd: DE000005194908
        /// </para>
        /// </summary>
        public String blgp_originalgroesse
        {
            get { return _blgp_originalgroesse; }
            set { CheckPropertyChanged("blgp_originalgroesse", ref _blgp_originalgroesse, ref value); }
        }
        /// <summary>
        /// blgp_menge
        /// <para>
        /// drop: "blgp_menge"
        /// </para>
        /// <para>
        /// ddd: DE000005194916
        /// </para>
        /// </summary>
        public int blgp_menge
        {
            get { return _blgp_menge; }
            set { CheckPropertyChanged("blgp_menge", ref _blgp_menge, ref value); }
        }
        /// <summary>
        /// blgp_EK_Netto
        /// <para>
        /// drop: "blgp_ek_netto"
        /// </para>
        /// <para>
        /// ddd: DE000005194924
        /// </para>
        /// </summary>
        public decimal blgp_ek_netto
        {
            get { return _blgp_ek_netto; }
            set { CheckPropertyChanged("blgp_ek_netto", ref _blgp_ek_netto, ref value); }
        }
        /// <summary>
        /// blgp_EK_Brutto
        /// <para>
        /// drop: "blgp_ek_brutto"
        /// </para>
        /// <para>
        /// ddd: DE000005194932
        /// </para>
        /// </summary>
        public decimal blgp_ek_brutto
        {
            get { return _blgp_ek_brutto; }
            set { CheckPropertyChanged("blgp_ek_brutto", ref _blgp_ek_brutto, ref value); }
        }
        /// <summary>
        /// blgp_VK_Soll_Netto
        /// <para>
        /// drop: "blgp_vk_soll_netto"
        /// </para>
        /// <para>
        /// ddd: DE000005194940
        /// </para>
        /// </summary>
        public decimal blgp_vk_soll_netto
        {
            get { return _blgp_vk_soll_netto; }
            set { CheckPropertyChanged("blgp_vk_soll_netto", ref _blgp_vk_soll_netto, ref value); }
        }
        /// <summary>
        /// blgp_VK_Soll_Brutto
        /// <para>
        /// drop: "blgp_vk_soll_brutto"
        /// </para>
        /// <para>
        /// ddd: DE000005194948
        /// </para>
        /// </summary>
        public decimal blgp_vk_soll_brutto
        {
            get { return _blgp_vk_soll_brutto; }
            set { CheckPropertyChanged("blgp_vk_soll_brutto", ref _blgp_vk_soll_brutto, ref value); }
        }
        /// <summary>
        /// blgp_VK_Akt_Netto
        /// <para>
        /// drop: "blgp_vk_akt_netto"
        /// </para>
        /// <para>
        /// ddd: DE000005194956
        /// </para>
        /// </summary>
        public decimal blgp_vk_akt_netto
        {
            get { return _blgp_vk_akt_netto; }
            set { CheckPropertyChanged("blgp_vk_akt_netto", ref _blgp_vk_akt_netto, ref value); }
        }
        /// <summary>
        /// blgp_VK_Akt_Brutto
        /// <para>
        /// drop: "blgp_vk_akt_brutto"
        /// </para>
        /// <para>
        /// ddd: DE000005194964
        /// </para>
        /// </summary>
        public decimal blgp_vk_akt_brutto
        {
            get { return _blgp_vk_akt_brutto; }
            set { CheckPropertyChanged("blgp_vk_akt_brutto", ref _blgp_vk_akt_brutto, ref value); }
        }
        /// <summary>
        /// Blgp_KundenRabatt
        /// <para>
        /// drop: "blgp_kundenrabatt"
        /// </para>
        /// <para>
        /// ddd: DE000005194972
        /// </para>
        /// </summary>
        public decimal blgp_kundenrabatt
        {
            get { return _blgp_kundenrabatt; }
            set { CheckPropertyChanged("blgp_kundenrabatt", ref _blgp_kundenrabatt, ref value); }
        }
        /// <summary>
        /// blgp_VK_IST_Netto
        /// <para>
        /// drop: "blgp_vk_ist_netto"
        /// </para>
        /// <para>
        /// ddd: DE000005194980
        /// </para>
        /// </summary>
        public decimal blgp_vk_ist_netto
        {
            get { return _blgp_vk_ist_netto; }
            set { CheckPropertyChanged("blgp_vk_ist_netto", ref _blgp_vk_ist_netto, ref value); }
        }
        /// <summary>
        /// blgp_VK_IST_Brutto
        /// <para>
        /// drop: "blgp_vk_ist_brutto"
        /// </para>
        /// <para>
        /// ddd: DE000005194988
        /// </para>
        /// </summary>
        public decimal blgp_vk_ist_brutto
        {
            get { return _blgp_vk_ist_brutto; }
            set { CheckPropertyChanged("blgp_vk_ist_brutto", ref _blgp_vk_ist_brutto, ref value); }
        }
        /// <summary>
        /// blgp_RedGru
        /// <para>
        /// drop: "blgp_redgru"
        /// </para>
        /// <para>
        /// ddd: DE000005194996
        /// </para>
        /// </summary>
        public String blgp_redgru
        {
            get { return _blgp_redgru; }
            set { CheckPropertyChanged("blgp_redgru", ref _blgp_redgru, ref value); }
        }
        /// <summary>
        /// Blgp_Bei_Lieferant_angefragt
        /// <para>
        /// drop: "blgp_bei_lieferant_angefragt"
        /// </para>
        /// <para>
        /// ddd: DE000005195003
        /// </para>
        /// </summary>
        public bool blgp_bei_lieferant_angefragt
        {
            get { return _blgp_bei_lieferant_angefragt; }
            set { CheckPropertyChanged("blgp_bei_lieferant_angefragt", ref _blgp_bei_lieferant_angefragt, ref value); }
        }
        /// <summary>
        /// blgp_zugesagt_bis
        /// <para>
        /// drop: "blgp_zugesagt_bis"
        /// </para>
        /// <para>
        /// ddd: DE000005195011
        /// </para>
        /// </summary>
        public DateTime? blgp_zugesagt_bis
        {
            get { return _blgp_zugesagt_bis; }
            set { CheckPropertyChanged("blgp_zugesagt_bis", ref _blgp_zugesagt_bis, ref value); }
        }
        /// <summary>
        /// Blgp_Veredlungsartikel
        /// <para>
        /// drop: "blgp_veredelungsartikel"
        /// </para>
        /// <para>
        /// ddd: DE000005195029
        /// </para>
        /// </summary>
        public bool blgp_veredelungsartikel
        {
            get { return _blgp_veredelungsartikel; }
            set { CheckPropertyChanged("blgp_veredelungsartikel", ref _blgp_veredelungsartikel, ref value); }
        }
        /// <summary>
        /// Blgp_Editor
        /// <para>
        /// drop: "blgp_editor"
        /// </para>
        /// <para>
        /// ddd: DE000005195037
        /// </para>
        /// </summary>
        public Int16 blgp_editor
        {
            get { return _blgp_editor; }
            set { CheckPropertyChanged("blgp_editor", ref _blgp_editor, ref value); }
        }
        /// <summary>
        /// Blgp_Editdat
        /// <para>
        /// drop: "blgp_editdat"
        /// </para>
        /// <para>
        /// ddd: DE000005195045
        /// </para>
        /// </summary>
        public DateTime blgp_editdat
        {
            get { return _blgp_editdat; }
            set { CheckPropertyChanged("blgp_editdat", ref _blgp_editdat, ref value); }
        }
        /// <summary>
        /// Blgp_Key_MWKZ
        /// <para>
        /// drop: "blgp_key_mwkz"
        /// </para>
        /// <para>
        /// ddd: DE000005195053
        /// </para>
        /// </summary>
        public Int16? blgp_key_mwkz
        {
            get { return _blgp_key_mwkz; }
            set { CheckPropertyChanged("blgp_key_mwkz", ref _blgp_key_mwkz, ref value); }
        }
        /// <summary>
        /// blgp_MwSt_Proz
        /// <para>
        /// drop: "blgp_mwst_proz"
        /// </para>
        /// <para>
        /// ddd: DE000005195061
        /// </para>
        /// </summary>
        public decimal blgp_mwst_proz
        {
            get { return _blgp_mwst_proz; }
            set { CheckPropertyChanged("blgp_mwst_proz", ref _blgp_mwst_proz, ref value); }
        }
        /// <summary>
        /// blgp_rabattierfaehig
        /// <para>
        /// drop: "blgp_rabattierfaehig"
        /// </para>
        /// <para>
        /// ddd: DE000005195063
        /// </para>
        /// </summary>
        public bool blgp_rabattierfaehig
        {
            get { return _blgp_rabattierfaehig; }
            set { CheckPropertyChanged("blgp_rabattierfaehig", ref _blgp_rabattierfaehig, ref value); }
        }
        /// <summary>
        /// blgp_erledigt
        /// <para>
        /// drop: "blgp_erledigt"
        /// </para>
        /// <para>
        /// ddd: DE000005195071
        /// </para>
        /// </summary>
        public bool blgp_erledigt
        {
            get { return _blgp_erledigt; }
            set { CheckPropertyChanged("blgp_erledigt", ref _blgp_erledigt, ref value); }
        }
        /// <summary>
        /// blgp_vom_veredler_am
        /// <para>
        /// drop: "blgp_vom_veredler_am"
        /// </para>
        /// <para>
        /// ddd: DE000005195087
        /// </para>
        /// </summary>
        public DateTime? blgp_vom_veredler_am
        {
            get { return _blgp_vom_veredler_am; }
            set { CheckPropertyChanged("blgp_vom_veredler_am", ref _blgp_vom_veredler_am, ref value); }
        }
        /// <summary>
        /// blgp_zum_veredler_am
        /// <para>
        /// drop: "blgp_zum_veredler_am"
        /// </para>
        /// <para>
        /// ddd: DE000005195095
        /// </para>
        /// </summary>
        public DateTime? blgp_zum_veredler_am
        {
            get { return _blgp_zum_veredler_am; }
            set { CheckPropertyChanged("blgp_zum_veredler_am", ref _blgp_zum_veredler_am, ref value); }
        }
        #endregion Eigenschaften

        #region iDataErrorInfoImplementierung

        /// <summary>
        /// Validierungsmethode, prüft den gesamten Datensatz
        /// </summary>
        /// <returns>Fehlermeldung oder String.Empty</returns>
        public String Error { get { return ErmittleFehlermeldung(String.Empty, _Pruefung, this); } }

        /// <summary>
        /// Validierungsmethode, prüft das einzelne Feld
        /// </summary>
        /// <param name="columnName">Name des zu prüfenden Feldes</param>
        /// <returns>Fehlermeldung oder String.Empty</returns>
        public String this[String columnName] { get { return ErmittleFehlermeldung(columnName, _Pruefung, this); } }

        #endregion iDataErrorInfoImplementierung

        #region weitere IPreis

        /// <summary>
        /// Cache for VkIstGes. Zero means "not computed" to its getter.
        /// </summary>
        private decimal _VkIstGes;

        /// <summary>
        /// Menge
        /// </summary>
        [IgnoreDataMember]
        public int Menge
        {
            // Reads and writes go straight to blgp_menge, so quantity and Menge are always the
            // same value.
            get { return blgp_menge; }
            set
            {
                blgp_menge = value;
                // The calculation hook runs before the UI notifications, so recalculated values
                // are in place when bindings re-read. The hook is optional, hence the null check.
                if (BerechnungsPropertyChanged != null)
                {
                    BerechnungsPropertyChanged("Menge");
                }
                OnPropertyChanged(() => Menge);
                // The net and gross totals are derived from the quantity, so they are re-announced
                // here. VkIstGes is not re-announced, and its cached value is not reset by a
                // quantity change.
                OnPropertyChanged(() => VkAktGesNetto);
                OnPropertyChanged(() => VkAktGesBrutto);
                OnPropertyChanged(() => VkIstGesNetto);
                OnPropertyChanged(() => VkIstGesBrutto);
            }
        }

        /// <summary>
        /// Like _VkSoll, _VkAkt and _VkIst, this value is kept apart from the blgp_ price columns.
        /// It is never serialized and never compared.
        /// </summary>
        private decimal _Ek;

        /// <summary>
        /// EK 
        /// </summary>
        [IgnoreDataMember]
        public decimal Ek
        {
            get { return _Ek; }
            set
            {
                _Ek = value;
                OnPropertyChanged(() => Ek);
            }
        }

        /// <summary>
        /// EK Netto
        /// </summary>
        [IgnoreDataMember]
        public decimal EkNetto
        {
            get { return blgp_ek_netto; }
            set
            {
                blgp_ek_netto = value;
                OnPropertyChanged(() => EkNetto);
            }
        }

        /// <summary>
        /// EK Brutto
        /// </summary>
        [IgnoreDataMember]
        public decimal EkBrutto
        {
            get { return blgp_ek_brutto; }
            set
            {
                blgp_ek_brutto = value;
                OnPropertyChanged(() => EkBrutto);
            }
        }

        private decimal _VkSoll;

        /// <summary>
        /// Vk-Soll
        /// </summary>
        [IgnoreDataMember]
        public decimal VkSoll
        {
            get { return _VkSoll; }
            set
            {
                _VkSoll = value;
                OnPropertyChanged(() => VkSoll);
            }
        }

        /// <summary>
        /// Vk-Soll Netto
        /// </summary>
        [IgnoreDataMember]
        public decimal VkSollNetto
        {
            get { return blgp_vk_soll_netto; }
            set
            {
                blgp_vk_soll_netto = value;
                OnPropertyChanged(() => VkSollNetto);
            }
        }

        /// <summary>
        /// Vk-Soll Brutto
        /// </summary>
        [IgnoreDataMember]
        public decimal VkSollBrutto
        {
            get { return blgp_vk_soll_brutto; }
            set
            {
                blgp_vk_soll_brutto = value;
                OnPropertyChanged(() => VkSollBrutto);
            }
        }

        private decimal _VkAkt;

        /// <summary>
        /// Vk-Akt
        /// </summary>
        [IgnoreDataMember]
        public decimal VkAkt
        {
            get { return _VkAkt; }
            set
            {
                _VkAkt = value;
                OnPropertyChanged(() => VkAkt);
            }
        }

        /// <summary>
        /// Vk-Akt Netto
        /// </summary>
        [IgnoreDataMember]
        public decimal VkAktNetto
        {
            get { return blgp_vk_akt_netto; }
            set
            {
                blgp_vk_akt_netto = value;
                OnPropertyChanged(() => VkAktNetto);
                // VkAktGesNetto is derived from this price and has no setter, so its notification
                // must be raised here.
                OnPropertyChanged(() => VkAktGesNetto);
            }
        }

        /// <summary>
        /// Vk-Akt Brutto
        /// </summary>
        [IgnoreDataMember]
        public decimal VkAktBrutto
        {
            get { return blgp_vk_akt_brutto; }
            set
            {
                blgp_vk_akt_brutto = value;
                // VkAktGesBrutto is derived from this price, so it is re-announced with it.
                OnPropertyChanged(() => VkAktBrutto);
                OnPropertyChanged(() => VkAktGesBrutto);
            }
        }

        /// <summary>
        /// Vk-Akt * Menge!
        /// </summary>
        [IgnoreDataMember]
        public decimal VkAktGesNetto
        {
            // The total is computed live on every read. Example: 3 times 19.99 gives 59.97, and a
            // negative quantity gives a negative total.
            get { return (blgp_menge * blgp_vk_akt_netto); }
        }

        /// <summary>
        /// Vk-Akt * Menge!
        /// </summary>
        [IgnoreDataMember]
        public decimal VkAktGesBrutto
        {
            get { return (blgp_menge * blgp_vk_akt_brutto); }
        }

        /// <summary>
        /// Rabatt gerundet für Reports: auf eine Nachkommastelle
        /// </summary>
        [IgnoreDataMember]
        public decimal RabattReport
        {
            // Math.Round without a mode uses round-half-to-even. Example: 12.25 becomes 12.2 and
            // 12.35 becomes 12.4. Only the report value is rounded; the stored discount keeps full
            // precision.
            get { return Math.Round(blgp_kundenrabatt, 1); }
        }

        /// <summary>
        /// Rabatt
        /// </summary>
        [IgnoreDataMember]
        public decimal Rabatt
        {
            // The discount is stored in blgp_kundenrabatt, so it is serialized and compared by
            // Equals, unlike VkIst.
            get { return blgp_kundenrabatt; }
            set
            {
                blgp_kundenrabatt = value;
                // The calculation hook is notified before the UI, as with Menge and VkIst.
                if (BerechnungsPropertyChanged != null)
                {
                    BerechnungsPropertyChanged("Rabatt");
                }
                OnPropertyChanged(() => Rabatt);
            }
        }

        private decimal _VkIst;

        /// <summary>
        /// VK-Ist
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIst
        {
            get { return _VkIst; }
            set
            {
                // VkIst lives only in this object, not in a column field, so it is not serialized
                // and not compared by Equals. Setting it does not reset the cached VkIstGes.
                _VkIst = value;
                if (BerechnungsPropertyChanged != null)
                {
                    BerechnungsPropertyChanged("VkIst");
                }
                OnPropertyChanged(() => VkIst);
            }
        }

        /// <summary>
        /// VK-Ist Netto
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIstNetto
        {
            get { return blgp_vk_ist_netto; }
            set
            {
                blgp_vk_ist_netto = value;
                OnPropertyChanged(() => VkIstNetto);
            }
        }

        /// <summary>
        /// VK-Ist Brutto
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIstBrutto
        {
            get { return blgp_vk_ist_brutto; }
            set
            {
                blgp_vk_ist_brutto = value;
                OnPropertyChanged(() => VkIstBrutto);
            }
        }

        /// <summary>
        /// VK-Ist * Menge!
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIstGes
        {
            get
            {
                // The cached total is recomputed only while it is zero, so zero means "not yet
                // computed". A real total of zero is recomputed on every read. Once it is
                // non-zero, later changes to Menge or VkIst do not update it; only the setter
                // below replaces it. Example: Menge 2 and VkIst 9.95 cache 19.90, and a later
                // Menge of 3 still reads 19.90.
                if (_VkIstGes == 0)
                {
                    _VkIstGes = Menge * VkIst;
                }
                return _VkIstGes;
            }
            set
            {
                // With a negative quantity, a positive total is stored negated so its sign follows
                // the quantity. Example: Menge -2 and value 30 store -30. Zero or negative values
                // are stored unchanged, and so is any value when Menge is zero or positive.
                if (Menge < 0 && value > 0)
                {
                    _VkIstGes = value * -1;
                }
                else
                {
                    _VkIstGes = value;
                }
                // The hook receives "VkIstGes" before the UI notifications are raised.
                if (BerechnungsPropertyChanged != null)
                {
                    BerechnungsPropertyChanged("VkIstGes");
                }
                OnPropertyChanged(() => VkIstGes);
                // VkIstGesNetto and VkIstGesBrutto are re-announced, but their getters compute
                // from quantity and actual price and do not read the value just stored.
                OnPropertyChanged(() => VkIstGesNetto);
                OnPropertyChanged(() => VkIstGesBrutto);
            }
        }

        /// <summary>
        /// MwSt-Prozent-Satz
        /// </summary>
        [IgnoreDataMember]
        public decimal MehrwertSteuer
        {
            get { return blgp_mwst_proz; }
            set
            {
                blgp_mwst_proz = value;
                OnPropertyChanged(() => MehrwertSteuer);
            }
        }

        /// <summary>
        /// Shared between VkIstGesNetto and the set branch of VkIstGesNettoReport. Every read of
        /// VkIstGesNetto overwrites it.
        /// </summary>
        private decimal _VkIstGesNetto;

        /// <summary>
        /// VK-Ist * Menge!
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIstGesNetto
        {
            // Every read overwrites the backing field with Menge times the actual net price, so
            // the getter always returns that product. A value assigned through the setter is
            // therefore only visible to VkIstGesNettoReport's set branch until the next read here.
            // The setter's lasting effect is the two change notifications.
            get { return _VkIstGesNetto = (blgp_menge * blgp_vk_ist_netto); }
            set
            {
                _VkIstGesNetto = value;
                OnPropertyChanged(() => VkIstGesNetto);
                OnPropertyChanged(() => VkIstGesNettoReport);
            }
        }

        /// <summary>
        /// Shared between VkIstGesBrutto and the set branch of VkIstGesBruttoReport. Every read of
        /// VkIstGesBrutto overwrites it.
        /// </summary>
        private decimal _VkIstGesBrutto;

        /// <summary>
        /// VK-Ist * Menge!
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIstGesBrutto
        {
            // Same rule as VkIstGesNetto: every read replaces the backing field with Menge times
            // the actual gross price. An assigned value survives only until the next read, and the
            // report property relies on that field for set positions.
            get { return _VkIstGesBrutto = (blgp_menge * blgp_vk_ist_brutto); }
            set
            {
                _VkIstGesBrutto = value;
                OnPropertyChanged(() => VkIstGesBrutto);
                OnPropertyChanged(() => VkIstGesBruttoReport);
            }
        }

        /// <summary>
        /// Gesamtpreis Netto für den Druckzweig! C17/26215
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIstGesNettoReport
        {
            // The report total depends on the static RabattTyp, which is shared by every Blgp
            // instance in the process. Changing it switches the printed total for all positions,
            // not just this one.
            get
            {
                // Sets ausgenommen
                if (RabattTyp == RabattTyp.PreisEAN_Prozent_GGR && _blgp_setnr == Konstanten.NichtTeilVonSet)
                {
                    // bei Druck/Reports, wenn Kennung 2, dann immer den VkAkt nehmen!
                    return VkAktGesNetto;
                }
                // A position outside a set uses the live product of quantity and actual net price.
                // A set position falls through to the stored _VkIstGesNetto instead. That field
                // holds whatever was last assigned through VkIstGesNetto, or the product written
                // by its last read.
                if (_blgp_setnr == Konstanten.NichtTeilVonSet)
                {
                    return VkIstGesNetto;
                }

                // Sets berechnen:
                if (_VkIstGesNetto == 0)
                {
                    // A stored total of zero counts as "not computed" here, exactly as in
                    // VkIstGes. A set position with a real zero total is therefore recomputed from
                    // quantity and price.
                    _VkIstGesNetto = (blgp_menge * blgp_vk_ist_netto);
                }
                return _VkIstGesNetto;
            }
        }

        /// <summary>
        /// Gesamtpreis Brutto
        /// </summary>
        [IgnoreDataMember]
        public decimal VkIstGesBruttoReport
        {
            get
            {
                // Sets ausgenommen
                if (RabattTyp == RabattTyp.PreisEAN_Prozent_GGR && _blgp_setnr == Konstanten.NichtTeilVonSet)
                {
                    // bei Druck/Reports, wenn Kennung 2, dann immer den VkAkt nehmen!
                    return VkAktGesBrutto;
                }
                // Gross counterpart of the net report total. Positions outside a set use the live
                // product, and set positions use the stored gross total.
                if (_blgp_setnr == Konstanten.NichtTeilVonSet)
                {
                    return VkIstGesBrutto;
                }

                // Sets berechnen
                if (_VkIstGesBrutto == 0)
                {
                    // Zero in the stored gross total is treated as "not computed", so it is
                    // rebuilt from quantity and actual gross price.
                    _VkIstGesBrutto = (blgp_menge * blgp_vk_ist_brutto);
                }
                return _VkIstGesBrutto;
            }
        }

        /// <summary>
        /// Only stored here and never derived from the set number. Whoever fills a set must set
        /// this flag for the last position.
        /// </summary>
        private bool _IstLetzteSetPosition; 

        /// <summary>
        /// Letzte Position des Sets
        /// </summary>
        [IgnoreDataMember]
        public bool IstLetzteSetPosition
        {
            get { return _IstLetzteSetPosition; }
            set
            {
                _IstLetzteSetPosition = value;
                OnPropertyChanged(() => IstLetzteSetPosition);
            }
        }

        /// <summary>
        /// Only stored here; the caller must mark the first position of a set.
        /// </summary>
        private bool _IstErsteSetPosition; 

        /// <summary>
        /// Erste Position des Sets
        /// </summary>
        [IgnoreDataMember]
        public bool IstErsteSetPosition
        {
            get { return _IstErsteSetPosition; }
            set
            {
                _IstErsteSetPosition = value;
                OnPropertyChanged(() => IstErsteSetPosition);
            }
        }

        /// <summary>
        /// Rabattierfähig
        /// </summary>
        [IgnoreDataMember]
        public bool Rabattierfaehig
        {
            get { return blgp_rabattierfaehig; }
            set
            {
                blgp_rabattierfaehig = value;
                OnPropertyChanged(() => Rabattierfaehig);
            }
        }

        /// <summary>
        /// Reduzierungsgrund
        /// </summary>
        [IgnoreDataMember]
        public string Reduzierungsgrund
        {
            get { return blgp_redgru; }
            set
            {
                blgp_redgru = value;
                OnPropertyChanged(() => Reduzierungsgrund);
            }
        }

        #endregion

        private bool _InBearbeitung;

        /// <summary>
        /// In Bearbeitung
        /// </summary>
        [IgnoreDataMember]
        public bool InBearbeitung
        {
            get { return _InBearbeitung; }
            set
            {
                _InBearbeitung = value;
                OnPropertyChanged(() => InBearbeitung);
            }
        }

        /// <summary>
        /// Benachrichtigung für die Preisberechnung bei Änderung von Menge, Rabatt, VkIst und VkIstGes.
        /// </summary>
        [IgnoreDataMember]
        public Action<String> BerechnungsPropertyChanged { get; set; }

        /// <summary>
        /// Alle Applikationsfelder in der Anzeige aktualisieren trotz unterschiedlicher Werte vor/nach der Änderung
        /// </summary>
        public void FuehrePropertyChangeFuerAlleAnzeigefelderAus()
        {
            // Raises notifications for the wrapper properties even when their values did not
            // change, so bound fields re-read them. The derived totals and report values are not
            // included.
            OnPropertyChanged(() => Menge);
            OnPropertyChanged(() => Ek);
            OnPropertyChanged(() => VkSoll);
            OnPropertyChanged(() => VkAkt);
            OnPropertyChanged(() => Rabatt);
            OnPropertyChanged(() => VkIst);
            // Raising this notification does not reset the cached total; bindings read whatever
            // VkIstGes currently holds.
            OnPropertyChanged(() => VkIstGes);
            OnPropertyChanged(() => Rabattierfaehig);
        }

        #region Artikeleingabe zerlegen und zusammensetzen

        /// <summary>
        /// Service der die Eingabezerlegung und Zusammenfügung übernimmt<para/>
        /// nach außen günstig, nach innen lesender und schreibender Zugriff nötig<br/>
        /// => hier im Property anstatt nur im Konstruktor zuweisen
        /// </summary>
        [IgnoreDataMember]
        public IArtikelEingabeBearbeiter ArtEingabeBearbeiter
        {
            // Assigning null switches ArtikelAnzeigeText to plain storage of the text without
            // splitting.
            get { return _ArtikelEingabeBearbeiter; }
            set { _ArtikelEingabeBearbeiter = value; }
        }

        /// <summary>
        /// Konstruktor ohne Parameter zur Erweiterung der unteren Schichten
        /// </summary>
        public Blgp()
        {
            // The parameterless constructor always supplies a default service. Only the other
            // constructor or the ArtEingabeBearbeiter setter can leave it null.
            _ArtikelEingabeBearbeiter = new ArtikelEingabeBearbeiter();
        }

        #endregion
    }
}
