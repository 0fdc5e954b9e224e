/*
 * Holds one record of three texts (subject, header line and footer line) tied to a document head
 * key and a client number, with an editor and a change date, and gives it value equality. Every
 * public field setter hands its backing field and the new value by reference to the base helper
 * CheckPropertyChanged, under the field's own name. Equals and GetHashCode use the same seven
 * backing fields, so equal objects hash alike. The identity built for the base class uses the
 * document head key alone. Validation messages come from one BlgtPruefung shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using GlobaleDefinitionen.Interfaces;
namespace GlobaleDefinitionen
{
    public class Blgt : AbbildungBasis, IEquatable<Blgt>, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// Kennzeichen, Schluessel and Bezeichnung return an empty string whatever the field
        /// values, and IgnoreDataMember keeps them out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            get { return string.Empty; }
        }

        [IgnoreDataMember]
        public override object Schluessel
        {
            get { return string.Empty ; }
        }

        [IgnoreDataMember]
        public override string Bezeichnung
        {
            get { return string.Empty ; }
        }

        /// <summary>
        /// Compares every backing field: strings by ordinal value with two nulls counting as equal,
        /// and the date by ticks. Base-class state plays no part.
        /// </summary>
        public bool Equals(Blgt other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return _blgt_mandant == other._blgt_mandant && _blgt_key_blgk == other._blgt_key_blgk && string.Equals(_blgt_betreff, other._blgt_betreff) && string.Equals(_blgt_kopfzeile, other._blgt_kopfzeile) && string.Equals(_blgt_fusszeile, other._blgt_fusszeile) && _blgt_editdat.Equals(other._blgt_editdat) && _blgt_editor == other._blgt_editor;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The runtime types must match exactly, so an instance of a derived type never equals
            // a plain Blgt, even with the same fields.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((Blgt) obj);
        }

        /// <summary>
        /// Mixes the fields Equals compares: each step multiplies by 397 and XORs in the next
        /// field's hash, and unchecked lets the product wrap instead of throwing. Example: mandant
        /// 1 and key 2 give 1*397 ^ 2 = 399 before the strings are mixed in. Every field is
        /// settable, so an instance must not change while it is a key in a hashed collection, or
        /// lookups miss it.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = _blgt_mandant.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgt_key_blgk;
                hashCode = (hashCode * 397) ^ (_blgt_betreff != null ? _blgt_betreff.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgt_kopfzeile != null ? _blgt_kopfzeile.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_blgt_fusszeile != null ? _blgt_fusszeile.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _blgt_editdat.GetHashCode();
                hashCode = (hashCode * 397) ^ _blgt_editor.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Goes through the static object.Equals, which handles null on either side before calling
        /// the overridden Equals, so two nulls compare equal.
        /// </summary>
        public static bool operator ==(Blgt left, Blgt right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Blgt left, Blgt right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Only the document head key forms the identity, so two records that differ in client or
        /// texts share one ID even though Equals tells them apart.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID(
                "blgt_key_blgk", blgt_key_blgk
                );
        }

/// <summary>
/// Mandant
/// </summary>

public byte Mandant
{
    get
    {
        return blgt_mandant;
    }
    // Writes through blgt_mandant rather than the field, so the change check runs under the name
    // blgt_mandant, not Mandant.
    set
    {
        blgt_mandant=value;
    }
}

private byte _blgt_mandant;

/// <summary>
/// Mandant
/// </summary>

public byte blgt_mandant
{
    get
    {
        return this._blgt_mandant;
    }
    set
    {
        CheckPropertyChanged("blgt_mandant", ref this._blgt_mandant, ref value);
    }
}

private int _blgt_key_blgk;

/// <summary>
/// KeyBelegKopf
/// </summary>

public int blgt_key_blgk
{
    get
    {
        return this._blgt_key_blgk;
    }
    set
    {
        CheckPropertyChanged("blgt_key_blgk", ref this._blgt_key_blgk, ref value);
    }
}

private string _blgt_betreff;

/// <summary>
/// Betreff Mailtext
/// </summary>

public string blgt_betreff
{
    get
    {
        return this._blgt_betreff;
    }
    set
    {
        CheckPropertyChanged("blgt_betreff", ref this._blgt_betreff, ref value);
    }
}

private string _blgt_kopfzeile;

/// <summary>
/// Kopfzeile des Mailtextes
/// </summary>

public string blgt_kopfzeile
{
    get
    {
        return this._blgt_kopfzeile;
    }
    set
    {
        CheckPropertyChanged("blgt_kopfzeile", ref this._blgt_kopfzeile, ref value);
    }
}

private string _blgt_fusszeile;

/// <summary>
/// Fusszeile des Mailtextes
/// </summary>

public string blgt_fusszeile
{
    get
    {
        return this._blgt_fusszeile;
    }
    set
    {
        CheckPropertyChanged("blgt_fusszeile", ref this._blgt_fusszeile, ref value);
    }
}

private DateTime _blgt_editdat;

/// <summary>
/// Änderungsdatum
/// </summary>

public DateTime blgt_editdat
{
    get
    {
        return this._blgt_editdat;
    }
    set
    {
        CheckPropertyChanged("blgt_editdat", ref this._blgt_editdat, ref value);
    }
}

private short _blgt_editor;

/// <summary>
/// Bearbeiter
/// </summary>

public short blgt_editor
{
    get
    {
        return this._blgt_editor;
    }
    set
    {
        CheckPropertyChanged("blgt_editor", ref this._blgt_editor, ref value);
    }
}


        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldungen
        /// </summary>
        public string Error
        {
            // An empty column name asks the shared rules for messages on the whole object; the
            // indexer below passes one property name instead.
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
        /// Static and readonly, so every Blgt shares one BlgtPruefung instance.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlgtPruefung();
    }
}
