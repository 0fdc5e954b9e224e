/*
 * Holds payment terms for a document head. There are up to four discount tiers, each with a
 * nullable percentage and a nullable day count, plus a due period, an editor, a change date and a
 * client number. Every field setter passes its backing field and the new value by reference to the
 * base helper CheckPropertyChanged, under the field's own name. The identity for the base class
 * uses the document head key alone, and validation comes from one BlzkPruefung shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using GlobaleDefinitionen.Interfaces;
namespace GlobaleDefinitionen
{
    public class Blzk : AbbildungBasis, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// Empty for every instance and, like the next two overrides, not serialized.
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
        /// Only blzk_key_blgk forms the identity, so this ID cannot tell apart two term sets on the
        /// same head key.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID(
                "blzk_key_blgk", blzk_key_blgk
                );
        }

/// <summary>
/// Mandant
/// </summary>

public byte Mandant
{
    get
    {
        return blzk_mandant;
    }
    // Writes through blzk_mandant, so the change check runs under that name.
    set
    {
        blzk_mandant=value;
    }
}

private byte _blzk_mandant;

/// <summary>
/// Mandant
/// </summary>

public byte blzk_mandant
{
    get
    {
        return this._blzk_mandant;
    }
    set
    {
        CheckPropertyChanged("blzk_mandant", ref this._blzk_mandant, ref value);
    }
}

private int _blzk_key_blgk;

/// <summary>
/// KeyBelegKopf
/// </summary>

public int blzk_key_blgk
{
    get
    {
        return this._blzk_key_blgk;
    }
    set
    {
        CheckPropertyChanged("blzk_key_blgk", ref this._blzk_key_blgk, ref value);
    }
}

/// <summary>
/// A tier's percentage and day count are separate nullables, so a tier can hold a rate without a
/// day count or the reverse; readers must check both HasValue.
/// </summary>
private decimal? _blzk_skonto1;

/// <summary>
/// Skonto1 in %
/// </summary>

public decimal? blzk_skonto1
{
    get
    {
        return this._blzk_skonto1;
    }
    set
    {
        CheckPropertyChanged("blzk_skonto1", ref this._blzk_skonto1, ref value);
    }
}

private decimal? _blzk_skonto2;

/// <summary>
/// Skonto2 in %
/// </summary>

public decimal? blzk_skonto2
{
    get
    {
        return this._blzk_skonto2;
    }
    set
    {
        CheckPropertyChanged("blzk_skonto2", ref this._blzk_skonto2, ref value);
    }
}

private decimal? _blzk_skonto3;

/// <summary>
/// Skonto3 in %
/// </summary>

public decimal? blzk_skonto3
{
    get
    {
        return this._blzk_skonto3;
    }
    set
    {
        CheckPropertyChanged("blzk_skonto3", ref this._blzk_skonto3, ref value);
    }
}

private decimal? _blzk_skonto4;

/// <summary>
/// Skonto4 in %
/// </summary>

public decimal? blzk_skonto4
{
    get
    {
        return this._blzk_skonto4;
    }
    set
    {
        CheckPropertyChanged("blzk_skonto4", ref this._blzk_skonto4, ref value);
    }
}

/// <summary>
/// A short limits a day count to 32767, and null is allowed as a state distinct from 0.
/// </summary>
private short? _blzk_tage1;

/// <summary>
/// Skontofrist1 in Tagen
/// </summary>

public short? blzk_tage1
{
    get
    {
        return this._blzk_tage1;
    }
    set
    {
        CheckPropertyChanged("blzk_tage1", ref this._blzk_tage1, ref value);
    }
}

private short? _blzk_tage2;

/// <summary>
/// Skontofrist2 in Tagen
/// </summary>

public short? blzk_tage2
{
    get
    {
        return this._blzk_tage2;
    }
    set
    {
        CheckPropertyChanged("blzk_tage2", ref this._blzk_tage2, ref value);
    }
}

private short? _blzk_tage3;

/// <summary>
/// Skontofrist3 in Tagen
/// </summary>

public short? blzk_tage3
{
    get
    {
        return this._blzk_tage3;
    }
    set
    {
        CheckPropertyChanged("blzk_tage3", ref this._blzk_tage3, ref value);
    }
}

private short? _blzk_tage4;

/// <summary>
/// Skontofrist4 in Tagen
/// </summary>

public short? blzk_tage4
{
    get
    {
        return this._blzk_tage4;
    }
    set
    {
        CheckPropertyChanged("blzk_tage4", ref this._blzk_tage4, ref value);
    }
}

/// <summary>
/// Unlike the tier fields this is a plain short, so it always has a value: 0 when never set.
/// </summary>
private short _blzk_faelligkeit;

/// <summary>
/// Zahlung fällig in
/// </summary>

public short blzk_faelligkeit
{
    get
    {
        return this._blzk_faelligkeit;
    }
    set
    {
        CheckPropertyChanged("blzk_faelligkeit", ref this._blzk_faelligkeit, ref value);
    }
}

private short _blzk_editor;

/// <summary>
/// Bearbeiter
/// </summary>

public short blzk_editor
{
    get
    {
        return this._blzk_editor;
    }
    set
    {
        CheckPropertyChanged("blzk_editor", ref this._blzk_editor, ref value);
    }
}

/// <summary>
/// Not nullable, so it reads as default(DateTime) until assigned.
/// </summary>
private DateTime _blzk_editdat;

/// <summary>
/// Änderungsdatum
/// </summary>

public DateTime blzk_editdat
{
    get
    {
        return this._blzk_editdat;
    }
    set
    {
        CheckPropertyChanged("blzk_editdat", ref this._blzk_editdat, ref value);
    }
}


        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldungen
        /// </summary>
        public string Error
        {
            // An empty column name asks for messages on the whole record; the indexer below asks
            // about one property.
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
        /// Created once for the type and shared by every Blzk.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlzkPruefung();
    }
}
