/*
 * Holds a sponsor entry for a document: a customer number, address fields, an amount and a remark,
 * keyed by document head, customer and entry key, plus a client number. Every stored field's
 * setter passes its backing field and the new value by reference to the base helper
 * CheckPropertyChanged, under the field's own name. SponsorAnzeigeText alone sets its field
 * directly and calls RaisePropertyChanged. When no text has been set, its getter builds one from
 * the customer number and the two name lines. The identity for the base class combines three keys,
 * and validation comes from one BlskPruefung shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using GlobaleDefinitionen.Interfaces;
namespace GlobaleDefinitionen
{
    public class Blsk : AbbildungBasis, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// Returns an empty string for every instance; this override and the next two stay out of
        /// data-contract serialization.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            get { return string.Empty; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public override object Schluessel
        {
            get { return string.Empty ; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public override string Bezeichnung
        {
            get { return string.Empty ; }
        }



/// <summary>
/// Kund. Kund.
/// </summary>

private decimal _Kund_Kund;
public decimal Kund_Kund
{
    get
    {
        return _Kund_Kund;
    }
    set
    {
        CheckPropertyChanged("Kund_Kund", ref _Kund_Kund, ref value);
    }
}

/// <summary>
/// Kund. Kurzbez.
/// </summary>

private string _Kund_Kurz;
public string Kund_Kurz
{
    get
    {
        return _Kund_Kurz;
    }
    set
    {
        CheckPropertyChanged("Kund_Kurz", ref _Kund_Kurz, ref value);
    }
}

/// <summary>
/// Adr. Name1
/// </summary>

private string _Name;
/// <summary>
/// Name is a field separate from Adre_Name1; only Adre_Name1 feeds the fallback display text below.
/// </summary>
public string Name
{
    get
    {
        return _Name;
    }
    set
    {
        CheckPropertyChanged("Name", ref _Name, ref value);
    }
}

/// <summary>
/// Adr. Name1
/// </summary>

private string _Adre_Name1;
public string Adre_Name1
{
    get
    {
        return _Adre_Name1;
    }
    set
    {
        CheckPropertyChanged("Adre_Name1", ref _Adre_Name1, ref value);
    }
}

/// <summary>
/// Adr. Name2
/// </summary>

private string _Adre_Name2;
public string Adre_Name2
{
    get
    {
        return _Adre_Name2;
    }
    set
    {
        CheckPropertyChanged("Adre_Name2", ref _Adre_Name2, ref value);
    }
}

/// <summary>
/// Adre. Land
/// </summary>

private string _Adre_land;
public string Adre_land
{
    get
    {
        return _Adre_land;
    }
    set
    {
        CheckPropertyChanged("Adre_land", ref _Adre_land, ref value);
    }
}

/// <summary>
/// Adre. PLZ
/// </summary>

private string _Adre_plz;
public string Adre_plz
{
    get
    {
        return _Adre_plz;
    }
    set
    {
        CheckPropertyChanged("Adre_plz", ref _Adre_plz, ref value);
    }
}

/// <summary>
/// Adre. Ort
/// </summary>

private string _Adre_ort;
public string Adre_ort
{
    get
    {
        return _Adre_ort;
    }
    set
    {
        CheckPropertyChanged("Adre_ort", ref _Adre_ort, ref value);
    }
}

/// <summary>
/// Adre. Straße
/// </summary>

private string _Adre_strasse;
public string Adre_strasse
{
    get
    {
        return _Adre_strasse;
    }
    set
    {
        CheckPropertyChanged("Adre_strasse", ref _Adre_strasse, ref value);
    }
}

/// <summary>
/// Adre. Haus.
/// </summary>

private string _Adre_Hausnummer;
public string Adre_Hausnummer
{
    get
    {
        return _Adre_Hausnummer;
    }
    set
    {
        CheckPropertyChanged("Adre_Hausnummer", ref _Adre_Hausnummer, ref value);
    }
}

/// <summary>
/// Sponsoren Anzeigetext
/// </summary>

private string _SponsorAnzeigeText;
public string SponsorAnzeigeText
{
    get
    {
        // A stored non-null text wins. Otherwise an empty or whitespace-only Adre_Name1 yields an
        // empty string, and any other value gives the customer number, first name line and second
        // name line. Example: 1042, Muster and a null Name2 give "1042 Muster, ", since a null
        // argument formats as nothing. The decimal is formatted with the current culture.
        return this._SponsorAnzeigeText ?? (string.IsNullOrWhiteSpace(this._Adre_Name1) ? string.Empty : string.Format("{0} {1}, {2}", this._Kund_Kund, this._Adre_Name1, this._Adre_Name2));
    }
    set
    {
        // Stores the value without the CheckPropertyChanged step; setting null brings back the
        // built text on the next read.
        this._SponsorAnzeigeText = value;
        RaisePropertyChanged("SponsorAnzeigeText");
    }
}



        /// <summary>
        /// Three keys together form the identity, in the order document head, customer, entry key;
        /// the client number and the amount are not part of it.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID(
                "blsk_key_blgk", blsk_key_blgk, 
                "blsk_key_kund", blsk_key_kund, 
                "blsk_key_blsk", blsk_key_blsk
                );
        }

/// <summary>
/// Mandant
/// </summary>

public byte Mandant
{
    get
    {
        return blsk_mandant;
    }
    // Writes through blsk_mandant, so the change check runs under that name.
    set
    {
        blsk_mandant=value;
    }
}

private byte _blsk_mandant;

/// <summary>
/// Mandant
/// </summary>

public byte blsk_mandant
{
    get
    {
        return this._blsk_mandant;
    }
    set
    {
        CheckPropertyChanged("blsk_mandant", ref this._blsk_mandant, ref value);
    }
}

private int _blsk_key_blgk;

/// <summary>
/// KeyBelegKopf :K
/// </summary>

public int blsk_key_blgk
{
    get
    {
        return this._blsk_key_blgk;
    }
    set
    {
        CheckPropertyChanged("blsk_key_blgk", ref this._blsk_key_blgk, ref value);
    }
}

private int _blsk_key_kund;

/// <summary>
/// KeySponsor :K
/// </summary>

public int blsk_key_kund
{
    get
    {
        return this._blsk_key_kund;
    }
    set
    {
        CheckPropertyChanged("blsk_key_kund", ref this._blsk_key_kund, ref value);
    }
}

private int _blsk_key_blsk;

/// <summary>
/// KeySponsor
/// </summary>

public int blsk_key_blsk
{
    get
    {
        return this._blsk_key_blsk;
    }
    set
    {
        CheckPropertyChanged("blsk_key_blsk", ref this._blsk_key_blsk, ref value);
    }
}

private decimal _blsk_betrag;

/// <summary>
/// Sponsoren-Betrag
/// </summary>

public decimal blsk_betrag
{
    get
    {
        return this._blsk_betrag;
    }
    set
    {
        CheckPropertyChanged("blsk_betrag", ref this._blsk_betrag, ref value);
    }
}

private string _blsk_bemerkung;

/// <summary>
/// Bemerkung
/// </summary>

public string blsk_bemerkung
{
    get
    {
        return this._blsk_bemerkung;
    }
    set
    {
        CheckPropertyChanged("blsk_bemerkung", ref this._blsk_bemerkung, ref value);
    }
}


        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldungen
        /// </summary>
        public string Error
        {
            // Whole-object messages from the shared rules, requested with an empty column name.
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldung bezogen auf eine bestimmte Eigenschaft
        /// </summary>
        public string this[string columnName]
        {
            // Uses the same shared rules as Error, but asks only about the named property.
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }

        /// <summary>
        /// Static and readonly, so every Blsk shares one BlskPruefung.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlskPruefung();
    }
}
