/*
 * Holds a link record that joins a document head key, a customer key, a sponsor entry key and a
 * document position key, plus a client number. Each key setter passes its backing field and the
 * new value by reference to the base helper CheckPropertyChanged, under the field's own name. All
 * four keys together form the identity for the base class. Validation messages come from one
 * BlspPruefung shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using GlobaleDefinitionen.Interfaces;
namespace GlobaleDefinitionen
{
    public class Blsp : AbbildungBasis, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// All three overrides here return an empty string and are excluded from data-contract
        /// serialization.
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
        /// The pairs go in the order head, customer, sponsor entry, position; only the client
        /// number is left out of the identity.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID(
                "blsp_key_blgk", blsp_key_blgk, 
                "blsp_key_kund", blsp_key_kund, 
                "blsp_key_blsk", blsp_key_blsk, 
                "blsp_key_blgp", blsp_key_blgp
                );
        }

/// <summary>
/// Mandant
/// </summary>

public byte Mandant
{
    get
    {
        return blsp_mandant;
    }
    // Goes through blsp_mandant, so the change check sees the name blsp_mandant rather than
    // Mandant.
    set
    {
        blsp_mandant=value;
    }
}

private byte _blsp_mandant;

/// <summary>
/// Mandant
/// </summary>

public byte blsp_mandant
{
    get
    {
        return this._blsp_mandant;
    }
    set
    {
        CheckPropertyChanged("blsp_mandant", ref this._blsp_mandant, ref value);
    }
}

private int _blsp_key_blgk;

/// <summary>
/// KeyBelegKopf
/// </summary>

public int blsp_key_blgk
{
    get
    {
        return this._blsp_key_blgk;
    }
    set
    {
        CheckPropertyChanged("blsp_key_blgk", ref this._blsp_key_blgk, ref value);
    }
}

private int _blsp_key_kund;

/// <summary>
/// KeySponsor
/// </summary>

public int blsp_key_kund
{
    get
    {
        return this._blsp_key_kund;
    }
    set
    {
        CheckPropertyChanged("blsp_key_kund", ref this._blsp_key_kund, ref value);
    }
}

private int _blsp_key_blsk;

/// <summary>
/// KeyBelegSponsor
/// </summary>

public int blsp_key_blsk
{
    get
    {
        return this._blsp_key_blsk;
    }
    set
    {
        CheckPropertyChanged("blsp_key_blsk", ref this._blsp_key_blsk, ref value);
    }
}

private int _blsp_key_blgp;

/// <summary>
/// KeyBelegPosition
/// </summary>

public int blsp_key_blgp
{
    get
    {
        return this._blsp_key_blgp;
    }
    set
    {
        CheckPropertyChanged("blsp_key_blgp", ref this._blsp_key_blgp, ref value);
    }
}


        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldungen
        /// </summary>
        public string Error
        {
            // Whole-object messages from the shared rules, requested with an empty column name;
            // the indexer below narrows to one property.
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldung bezogen auf eine bestimmte Eigenschaft
        /// </summary>
        public string this[string columnName]
        {
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }

        /// <summary>
        /// One BlspPruefung is created for the type and shared by every Blsp.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlspPruefung();
    }
}
