/*
 * Holds a record that ties a byte-array report to a document head key, with a client number, an
 * editor and a change date. Each public field setter passes its backing field and the new value by
 * reference to the base helper CheckPropertyChanged, under the field's own name. The identity
 * built for the base class rests on the document head key alone. Validation messages come from one
 * BlrpPruefung shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using GlobaleDefinitionen.Interfaces;
namespace GlobaleDefinitionen
{
    public class Blrp : AbbildungBasis, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// These three overrides return an empty string for every instance and stay out of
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
        /// Unlike Blgt, this class defines no value equality, so comparisons fall back to whatever
        /// the base class provides, while the ID uses only blrp_key_blgk.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID(
                "blrp_key_blgk", blrp_key_blgk
                );
        }

/// <summary>
/// Mandant
/// </summary>

public byte Mandant
{
    get
    {
        return blrp_mandant;
    }
    // Routes through blrp_mandant, so the change check is reported under that name rather than
    // Mandant.
    set
    {
        blrp_mandant=value;
    }
}

private int _blrp_key_blgk;

/// <summary>
/// KeyBelegKopf :K
/// </summary>

public int blrp_key_blgk
{
    get
    {
        return this._blrp_key_blgk;
    }
    set
    {
        CheckPropertyChanged("blrp_key_blgk", ref this._blrp_key_blgk, ref value);
    }
}

private byte _blrp_mandant;

/// <summary>
/// Mandant
/// </summary>

public byte blrp_mandant
{
    get
    {
        return this._blrp_mandant;
    }
    set
    {
        CheckPropertyChanged("blrp_mandant", ref this._blrp_mandant, ref value);
    }
}

private short _blrp_editor;

/// <summary>
/// Bearbeiter
/// </summary>

public short blrp_editor
{
    get
    {
        return this._blrp_editor;
    }
    set
    {
        CheckPropertyChanged("blrp_editor", ref this._blrp_editor, ref value);
    }
}

private DateTime _blrp_editdat;

/// <summary>
/// Änderungsdatum
/// </summary>

public DateTime blrp_editdat
{
    get
    {
        return this._blrp_editdat;
    }
    set
    {
        CheckPropertyChanged("blrp_editdat", ref this._blrp_editdat, ref value);
    }
}

private byte[] _blrp_report;

/// <summary>
/// Mahnreport
/// </summary>

public byte[] blrp_report
{
    get
    {
        return this._blrp_report;
    }
    set
    {
        CheckPropertyChanged("blrp_report", ref this._blrp_report, ref value);
    }
}


        /// <summary>
        /// Interfacemethode zur Bestimmung der Fehlermeldungen
        /// </summary>
        public string Error
        {
            // An empty column name requests messages for the whole object from the shared rules;
            // the indexer below asks about one named property.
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
        /// Created once for the type and shared by every Blrp.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BlrpPruefung();
    }
}
