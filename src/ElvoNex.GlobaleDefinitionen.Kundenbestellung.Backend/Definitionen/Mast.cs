/*
 * Describes one dunning stage for a mandant: its stage number, period in days, interest rate, fee
 * and payment-history flag, each serialized and reported through CheckPropertyChanged.
 * MahnungsErstellerPruefer picks the entry whose mast_stufe is one above an invoice's current
 * stage and adds mast_frist days to the base date. Identity rests on the stage number alone, and
 * validation goes through one MastPruefung shared by all instances.
 */
namespace GlobaleDefinitionen
{
	using ElvoNex.Datentransfer.Interfaces;
	using GlobaleDefinitionen.Interfaces;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract(IsReference = true)]
	[ElvoNex.Rueckwaertskompatibilitaet.Rueckwaertskompatibilitaet("GlobaleDefinitionen.Mast")]
	public class Mast : AbbildungBasis, IAbbildung
	{
		/// <summary>
		/// One validator instance is shared by all Mast objects.
		/// </summary>
		private static readonly IPruefung _Pruefung = new MastPruefung();

		#region Properties
		[IgnoreDataMember]
		public override IComparable Kennzeichen { get { return String.Empty; } }
		[IgnoreDataMember]
		public override object Schluessel { get { return String.Empty; } }
		[IgnoreDataMember]
		public override string Bezeichnung { get { return String.Empty; } }
		#endregion Properties

		/// <summary>
		/// Only the stage number forms the ID; entries for different mandants with the same stage
		/// produce the same ID content.
		/// </summary>
		protected override Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID("mast_stufe", mast_stufe);
		}

		/// <summary>
		/// Alias that writes through mast_mandant, so its change notification still fires.
		/// </summary>
		public byte Mandant
		{
			get
			{
				return this.mast_mandant;
			}
			set
			{
				this.mast_mandant = value;
			}
		}

		private byte _mast_mandant;
		[DataMember]
		public byte mast_mandant
		{
			get { return _mast_mandant; }
			set
			{
				CheckPropertyChanged("mast_mandant", ref _mast_mandant, value);
			}
		}
		/// <summary>
		/// Matched against an invoice's current stage plus one when the dunning period is chosen.
		/// </summary>
		private byte _mast_stufe;
		[DataMember]
		public byte mast_stufe
		{
			get { return _mast_stufe; }
			set
			{
				CheckPropertyChanged("mast_stufe", ref _mast_stufe, value);
			}
		}
		/// <summary>
		/// A period in days; for a first notice it is added to the payment term, for later notices
		/// it is used alone.
		/// </summary>
		private short _mast_frist;
		[DataMember]
		public short mast_frist
		{
			get { return _mast_frist; }
			set
			{
				CheckPropertyChanged("mast_frist", ref _mast_frist, value);
			}
		}
		private decimal _mast_ueberziehungszinsen;
		[DataMember]
		public decimal mast_ueberziehungszinsen
		{
			get { return _mast_ueberziehungszinsen; }
			set
			{
				CheckPropertyChanged("mast_ueberziehungszinsen", ref _mast_ueberziehungszinsen, value);
			}
		}
		private decimal _mast_gebuehr;
		[DataMember]
		public decimal mast_gebuehr
		{
			get { return _mast_gebuehr; }
			set
			{
				CheckPropertyChanged("mast_gebuehr", ref _mast_gebuehr, value);
			}
		}
		private bool _mast_zahlungshistorie;
		[DataMember]
		public bool mast_zahlungshistorie
		{
			get { return _mast_zahlungshistorie; }
			set
			{
				CheckPropertyChanged("mast_zahlungshistorie", ref _mast_zahlungshistorie, value);
			}
		}
		private short _mast_editor;
		[DataMember]
		public short mast_editor
		{
			get { return _mast_editor; }
			set
			{
				CheckPropertyChanged("mast_editor", ref _mast_editor, value);
			}
		}
		private DateTime _mast_editdat;
		[DataMember]
		public DateTime mast_editdat
		{
			get { return _mast_editdat; }
			set
			{
				CheckPropertyChanged("mast_editdat", ref _mast_editdat, value);
			}
		}
		/// <summary>
		/// An empty column name requests validation of the whole object.
		/// </summary>
		public string Error
		{
			get { return ErmittleFehlermeldung(String.Empty, _Pruefung, this); }
		}

		public string this[string columnName]
		{
			get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
		}
	}
}
