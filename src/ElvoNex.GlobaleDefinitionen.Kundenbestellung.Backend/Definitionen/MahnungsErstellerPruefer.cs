/*
 * Decides whether dunning notices may be created for a set of selected invoices.
 * KoennenMahnungenErstelltWerdenFuer first resets shared state in _Init (result object, dunning
 * stages and current date), then requires every invoice to pass
 * KannFakturaAlsMahnungFortgefuehrtWerden. The due-date check stores the invoice's dunning stage
 * in _Mahnstufe, which the date lookup and period calculation then read. Because of this shared
 * state, one instance should not run overlapping checks, and calling
 * KannFakturaAlsMahnungFortgefuehrtWerden directly relies on an earlier _Init.
 */
namespace GlobaleDefinitionen
{
	using ElvoNex.Resourcen;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;

	public class MahnungsErstellerPruefer : IMahnungsErstellerPruefer
	{
		private int _Mahnstufe;
		private Ergebnis<bool> _Ergebnis;
		private List<Mast> _Mahnstufen;
		private DateTime? _AktuellesDatum;
		private readonly IWinWaResourcenManager _WinWaResourcenManager;

		public MahnungsErstellerPruefer()
		{
			_WinWaResourcenManager = new WinWaResourcenManager();
		}

		public Ergebnis<bool> KoennenMahnungenErstelltWerdenFuer(ServerParameter serverParameter, IList<Faktura> selektierteFakturas
			, ObservableCollection<Mast> mahnstufen, DateTime aktuellesDatum)
		{
			_Init(serverParameter, mahnstufen, aktuellesDatum);
			// A null or empty selection is reported as an error before any invoice is inspected.
			if (selektierteFakturas == null || selektierteFakturas.Count == 0)
			{
				_Ergebnis.Inhalt = false;
				_Ergebnis.Status = ErgebnisStatusEnum.Fehler;
				_Ergebnis.Fehler = new FehlerObjekt(_WinWaResourcenManager["KeineDatenUebergeben"]);
				return _Ergebnis;
			}
			try
			{
				// All stops at the first invoice that fails, so one failing invoice makes the
				// whole request fail.
				var istErlaubt
					= selektierteFakturas.All(this.KannFakturaAlsMahnungFortgefuehrtWerden);
				if (!istErlaubt)
				{
					_Ergebnis.Inhalt = false;
					_Ergebnis.Status = ErgebnisStatusEnum.Fehler;
					_Ergebnis.Fehler = new FehlerObjekt(_WinWaResourcenManager["EinigeMahnungenKonntenNichtErstelltWerden"]);
					return _Ergebnis;
				}
				_Ergebnis.Inhalt = true;
				_Ergebnis.Status = ErgebnisStatusEnum.Ok;
				return _Ergebnis;
			}
			catch (Exception ex)
			{
				// Any exception thrown while inspecting invoices is turned into an Exception
				// status carrying the message, instead of propagating.
				_Ergebnis.Inhalt = false;
				_Ergebnis.Status = ErgebnisStatusEnum.Exception;
				_Ergebnis.Fehler = new FehlerObjekt(ex.Message);
				return _Ergebnis;
			}
		}

		public bool KannFakturaAlsMahnungFortgefuehrtWerden(Faktura faktura)
		{
			// The && chain short-circuits, and the due-date check comes last. _Mahnstufe is
			// therefore only updated for invoices that passed every earlier condition.
			return _BelegIstNichtErledigt(faktura) && _BelegIstRechnung(faktura) && _BelegIstNochOffen(faktura)
				&& _BelegWurdeGedruckt(faktura) && _BelegWurdeVeroeffentlicht(faktura) && _FaelligkeitsdatumUeberschrittenWurde(faktura);
		}

		/// <summary>
		/// A fresh Ergebnis is created for each call, so results from earlier calls are not
		/// modified. Stages are copied into a list; a null collection stays null.
		/// </summary>
		private void _Init(ServerParameter serverParameter, IEnumerable<Mast> mahnstufen, DateTime aktuellesDatum)
		{
			_Ergebnis = new Ergebnis<bool>();
			_Mahnstufen = mahnstufen != null ? mahnstufen.ToList() : null;
			_AktuellesDatum = aktuellesDatum;
			_WinWaResourcenManager.SetzeKulturAusSprache(serverParameter.Sprache);
			if (_AktuellesDatum == null)
				_AktuellesDatum = DateTime.Now;
		}

		private bool _BelegIstRechnung(Faktura faktura)
		{
			return faktura.Kopf.BelegArt == (int)BelegArtEnum.Rechnung;
		}

		protected bool _FaelligkeitsdatumUeberschrittenWurde(Faktura faktura)
		{
			// A missing stage counts as 0, meaning no dunning notice has been issued yet.
			this._Mahnstufe = faktura.Kopf.blgk_mahnstufe ?? 0;
			var datumAbDemDieMahnfristBerechnetWird = _HoleDatumAbDemDieMahnfristBerechnetWird(faktura);
			// Without a base date, the invoice is not considered overdue.
			if (datumAbDemDieMahnfristBerechnetWird == null)
				return false;
			var mahnfrist = _ErmittleMahnfrist(faktura);
			// Example: at stage 0 with a 14-day payment term and stage 1 set to 10 days, the
			// deadline is 24 days after the print date. The invoice qualifies only once the
			// current time is strictly later than that deadline; reaching it exactly is not
			// enough.
			var zuberechnendesDatum = datumAbDemDieMahnfristBerechnetWird.Value.AddDays(mahnfrist);
			if (zuberechnendesDatum >= _AktuellesDatum)
				return false;
			return true;
		}

		private DateTime? _HoleDatumAbDemDieMahnfristBerechnetWird(Faktura faktura)
		{
			// The first notice counts from the print date; later notices count from the last
			// dunning date.
			return _Mahnstufe == 0
				? faktura.Kopf.blgk_druckdatum
				: faktura.Kopf.blgk_mahndatum;
		}

		private double _ErmittleMahnfrist(Faktura faktura)
		{
			// Payment term in days, widened to double for AddDays; it is used alone when no stages
			// are given or none matches.
			double mahnfrist = faktura.Konditionen.blzk_faelligkeit;
			if (_Mahnstufen == null)
				return mahnfrist;
			// Looks up the stage that would come next, e.g. current stage 2 uses the entry with
			// mast_stufe 3.
			var mastAusDerPassendenStufe = _Mahnstufen.FirstOrDefault(x => x.mast_stufe == (_Mahnstufe + 1));
			if (mastAusDerPassendenStufe == null)
				return mahnfrist;
			var mahnfristAusMast = mastAusDerPassendenStufe.mast_frist;
			// Only the first notice adds the stage period to the payment term. Example: stage 2
			// with a next-stage period of 7 gives 7 days after the last dunning date.
			return _Mahnstufe == 0
				? mahnfrist + mahnfristAusMast
				: mahnfristAusMast;
		}

		private bool _BelegWurdeVeroeffentlicht(Faktura faktura)
		{
			return faktura.Kopf.blgk_status == 1;
		}

		private bool _BelegWurdeGedruckt(Faktura faktura)
		{
			return faktura.Kopf.blgk_druckdatum != null;
		}
		private bool _BelegIstNochOffen(Faktura faktura)
		{
			// Requires a strictly positive open amount, so settled invoices and those with zero or
			// negative balance are excluded.
			return faktura.Offen > 0.00m;
		}
		private bool _BelegIstNichtErledigt(Faktura faktura)
		{
			return !faktura.Kopf.blgk_erledigt;
		}

	}
}
