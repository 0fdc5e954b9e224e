/*
 * Defines a serializable data object for one entry keyed by blze_key_blgk and blze_key_blze within
 * a mandant. Its setters report changes through CheckPropertyChanged or RaisePropertyChanged.
 * Equality and the hash code are built from the same sixteen backing fields, so objects that
 * compare equal hash alike. The two display texts are meant for presentation, with
 * BelegAnzeigeText falling back to the document number. Error and the indexer pass the object to
 * one shared BlzePruefung through ErmittleFehlermeldung.
 */
namespace GlobaleDefinitionen
{
	using ElvoNex.Datentransfer.Interfaces;
	using ElvoNex.Resourcen;
	using GlobaleDefinitionen.Interfaces;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract(IsReference = true)]
	[ElvoNex.Rueckwaertskompatibilitaet.Rueckwaertskompatibilitaet("GlobaleDefinitionen.Blze")]
	public class Blze : AbbildungBasis, IAbbildung, IEquatable<Blze>
	{
		/// <summary>
		/// Static, so every Blze shares one validator instance; it must not keep per-object state.
		/// </summary>
		private static readonly IPruefung _Pruefung = new BlzePruefung();

		#region Properties

		private decimal? _Skonto;
		private string _Skontotext;
		[DataMember]
		public decimal? Skonto { get { return _Skonto; } set { CheckPropertyChanged("Skonto", ref _Skonto, value); } }
		[DataMember]
		public string Skontotext { get { return _Skontotext; } set { CheckPropertyChanged("Skontotext", ref _Skontotext, value); } }
		/// <summary>
		/// Serialized, but its setter raises a change notification on every assignment, even when
		/// the value is unchanged.
		/// </summary>
		string _BuchnungsAnzeigeText;
		[DataMember]
		public string BuchnungsAnzeigeText { get { return _BuchnungsAnzeigeText; } set { _BuchnungsAnzeigeText = value; this.RaisePropertyChanged("BuchnungsAnzeigeText"); } }
		/// <summary>
		/// The three base identity members all return an empty string and are excluded from
		/// serialization; identity comes from _ErmittleID instead.
		/// </summary>
		[IgnoreDataMember]
		public override IComparable Kennzeichen { get { return String.Empty; } }
		[IgnoreDataMember]
		public override object Schluessel { get { return String.Empty; } }
		[IgnoreDataMember]
		public override string Bezeichnung { get { return String.Empty; } }
		string _BelegAnzeigeText;
		/// <summary>
		/// An explicitly set text wins even when it is empty, because ?? only replaces null.
		/// Example: unset text with belegnummer "R-7" gives "R-7"; with belegnummer null or blank
		/// it gives "". Only the setter raises a notification, so changing blze_belegnummer does
		/// not announce a new value here.
		/// </summary>
		[IgnoreDataMember]
		public string BelegAnzeigeText { get { return _BelegAnzeigeText ?? (String.IsNullOrWhiteSpace(_blze_belegnummer) ? String.Empty : _blze_belegnummer); } set { _BelegAnzeigeText = value; this.RaisePropertyChanged("BelegAnzeigeText"); } }
		#endregion Properties

		#region Equatable
		public bool Equals(Blze other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Compares the raw _BelegAnzeigeText field rather than the property, so an unset text
			// and one explicitly set to the document number are unequal. Nullable amounts compare
			// equal when both are null.
			return string.Equals(_BelegAnzeigeText, other._BelegAnzeigeText) && string.Equals(_blze_belegnummer, other._blze_belegnummer)
							&& _blze_betrag == other._blze_betrag && _blze_buchdat.Equals(other._blze_buchdat)
							&& string.Equals(_blze_buchtext, other._blze_buchtext) && _blze_editdat.Equals(other._blze_editdat)
							&& _blze_editor == other._blze_editor && _blze_fortgefuehrter_betrag == other._blze_fortgefuehrter_betrag
							&& string.Equals(_blze_infotext, other._blze_infotext) && _blze_ist_anzahlung.Equals(other._blze_ist_anzahlung)
							&& _blze_key_blgk == other._blze_key_blgk && _blze_key_blze == other._blze_key_blze && _blze_mandant == other._blze_mandant
							&& string.Equals(_BuchnungsAnzeigeText, other._BuchnungsAnzeigeText) && _Skonto == other._Skonto
							&& string.Equals(_Skontotext, other._Skontotext);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != this.GetType())
				return false;
			return Equals((Blze)obj);
		}

		public override int GetHashCode()
		{
			// unchecked lets the multiply-and-xor chain wrap around on overflow instead of
			// throwing.
			unchecked
			{
				// Each step multiplies the running value by 397 before xoring in the next field,
				// so field order matters. Null strings add 0, and a nullable without a value also
				// hashes to 0.
				var hashCode = (_BelegAnzeigeText != null ? _BelegAnzeigeText.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (_blze_belegnummer != null ? _blze_belegnummer.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ _blze_betrag.GetHashCode();
				hashCode = (hashCode * 397) ^ _blze_buchdat.GetHashCode();
				hashCode = (hashCode * 397) ^ (_blze_buchtext != null ? _blze_buchtext.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ _blze_editdat.GetHashCode();
				hashCode = (hashCode * 397) ^ _blze_editor.GetHashCode();
				hashCode = (hashCode * 397) ^ _blze_fortgefuehrter_betrag.GetHashCode();
				hashCode = (hashCode * 397) ^ (_blze_infotext != null ? _blze_infotext.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ _blze_ist_anzahlung.GetHashCode();
				// An int hashes to itself, so the two keys are xored in directly.
				hashCode = (hashCode * 397) ^ _blze_key_blgk;
				hashCode = (hashCode * 397) ^ _blze_key_blze;
				hashCode = (hashCode * 397) ^ _blze_mandant.GetHashCode();
				hashCode = (hashCode * 397) ^ (_BuchnungsAnzeigeText != null ? _BuchnungsAnzeigeText.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ _Skonto.GetHashCode();
				hashCode = (hashCode * 397) ^ (_Skontotext != null ? _Skontotext.GetHashCode() : 0);
				return hashCode;
			}
		}
		#endregion Equatable

		/// <summary>
		/// Builds the identity from both key columns; two entries with the same pair get the same
		/// ID content regardless of mandant.
		/// </summary>
		protected override Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID("blze_key_blgk", blze_key_blgk, "blze_key_blze", blze_key_blze);
		}

		/// <summary>
		/// Mandant reads and writes through blze_mandant, so assignments here produce the same
		/// change notification as setting that property directly.
		/// </summary>
		public byte Mandant
		{
			get
			{
				return this.blze_mandant;
			}
			set
			{
				this.blze_mandant = value;
			}
		}

		private byte _blze_mandant;
		[DataMember]
		public byte blze_mandant
		{
			get { return _blze_mandant; }
			set
			{
				CheckPropertyChanged("blze_mandant", ref _blze_mandant, value);
			}
		}
		private int _blze_key_blgk;
		[DataMember]
		public int blze_key_blgk
		{
			get { return _blze_key_blgk; }
			set
			{
				CheckPropertyChanged("blze_key_blgk", ref _blze_key_blgk, value);
			}
		}
		private int _blze_key_blze;
		[DataMember]
		public int blze_key_blze
		{
			get { return _blze_key_blze; }
			set
			{
				CheckPropertyChanged("blze_key_blze", ref _blze_key_blze, value);
			}
		}
		private DateTime _blze_buchdat;
		[DataMember]
		public DateTime blze_buchdat
		{
			get { return _blze_buchdat; }
			set
			{
				CheckPropertyChanged("blze_buchdat", ref _blze_buchdat, value);
			}
		}
		private string _blze_buchtext;
		[StringLaenge(30)]
		[DataMember]
		public string blze_buchtext
		{
			get { return _blze_buchtext; }
			set
			{
				CheckPropertyChanged("blze_buchtext", ref _blze_buchtext, value);
			}
		}
		private string _blze_infotext;
		[StringLaenge(100)]
		[DataMember]
		public string blze_infotext
		{
			get { return _blze_infotext; }
			set
			{
				CheckPropertyChanged("blze_infotext", ref _blze_infotext, value);
			}
		}
		private decimal? _blze_betrag;
		[DataMember]
		public decimal? blze_betrag
		{
			get { return _blze_betrag; }
			set
			{
				CheckPropertyChanged("blze_betrag", ref _blze_betrag, value);
			}
		}
		private decimal? _blze_fortgefuehrter_betrag;
		[DataMember]
		public decimal? blze_fortgefuehrter_betrag
		{
			get { return _blze_fortgefuehrter_betrag; }
			set
			{
				CheckPropertyChanged("blze_fortgefuehrter_betrag", ref _blze_fortgefuehrter_betrag, value);
			}
		}
		private string _blze_belegnummer;
		[StringLaenge(25)]
		[DataMember]
		public string blze_belegnummer
		{
			get { return _blze_belegnummer; }
			set
			{
				CheckPropertyChanged("blze_belegnummer", ref _blze_belegnummer, value);
			}
		}
		private short _blze_editor;
		[DataMember]
		public short blze_editor
		{
			get { return _blze_editor; }
			set
			{
				CheckPropertyChanged("blze_editor", ref _blze_editor, value);
			}
		}
		private DateTime _blze_editdat;
		[DataMember]
		public DateTime blze_editdat
		{
			get { return _blze_editdat; }
			set
			{
				CheckPropertyChanged("blze_editdat", ref _blze_editdat, value);
			}
		}
		private bool _blze_ist_anzahlung;
		[DataMember]
		public bool blze_ist_anzahlung
		{
			get { return _blze_ist_anzahlung; }
			set
			{
				CheckPropertyChanged("blze_ist_anzahlung", ref _blze_ist_anzahlung, value);
			}
		}
		/// <summary>
		/// An empty column name asks the shared validator about the whole object.
		/// </summary>
		public string Error
		{
			get { return ErmittleFehlermeldung(String.Empty, _Pruefung, this); }
		}

		/// <summary>
		/// Runs the same validator limited to one column name, for per-field error display.
		/// </summary>
		public string this[string columnName]
		{
			get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
		}
	}
}
