/*
 * Validates a document header. A null header is reported first, and field checks run only if that
 * produced no message. A property name limits the field checks to the matching field, while a null
 * or empty name runs all of them; any other name runs none. Each failed rule adds one message, so
 * several can come back together.
 */
namespace GlobaleDefinitionen
{
	using System;
	using ElvoNex.Resourcen;

	public class BlgkPruefung : PruefungBasis<Blgk>
	{
		public override FehlerObjekt FuehrePruefungenDurch(Blgk kopf, string propertyName)
		{
			FehlerObjekt fehlerobjekt = new FehlerObjekt();
			this._PruefeBelegkopf(kopf, fehlerobjekt);
			if (fehlerobjekt.Fehlermeldungen.Count == 0)
			    this._PruefeBelegkopfdaten(kopf, propertyName, fehlerobjekt);
            return fehlerobjekt;

        }

        private void _PruefeBelegkopfdaten(Blgk kopf, string propertyName, FehlerObjekt fehler)
        {
            // Key values of zero or below count as not given.
            if (propertyName == "blgk_key_blga" || String.IsNullOrEmpty(propertyName))
            {
                if (kopf.blgk_key_blga <= 0)
                {
                    fehler.Add(StaticsResourcen.Resourcen["Die_Belegart_ist_nicht_angegeben"]);
                }
            }
            if (propertyName == "blgk_key_fili" || String.IsNullOrEmpty(propertyName))
            {
                if (kopf.blgk_key_fili <= 0)
                {
                    fehler.Add(StaticsResourcen.Resourcen["Die_Filiale_ist_nicht_angegeben"]);
                }
            }
            if (propertyName == "blgk_key_kund_lieferanschrift" || String.IsNullOrEmpty(propertyName))
            {
                // A delivery address is required only when the abweichende-lieferanschrift flag is
                // set; a missing key or one of zero or below then fails.
                if (kopf.blgk_abweichende_lieferanschrift
                    && (!kopf.blgk_key_kund_lieferanschrift.HasValue || (kopf.blgk_key_kund_lieferanschrift.Value <= 0)))
                {
                    fehler.Add(StaticsResourcen.Resourcen["Die_Lieferanschrift_ist_nicht_angegeben"]);
                }
            }
            if (propertyName == "blgk_reva_reva" || String.IsNullOrEmpty(propertyName))
            {
                // Unlike the other rules, this one adds a Fehler with the number
                // SchluesselNichtVorhanden, not just a message text.
                if (String.IsNullOrEmpty(kopf.blgk_reva_reva))
                    fehler.Add(new Fehler { Fehlermeldung = StaticsResourcen.Resourcen["Die_Versandart_ist_nicht_angegeben"], Fehlernummer = FehlerNummer.SchluesselNichtVorhanden });
            }
            if (propertyName == "blgk_reva_revk" || String.IsNullOrEmpty(propertyName))
            {
                // The sign of the shipping costs depends on the document type. A Gutschrift must
                // not be positive, and every other type must not be negative. Example: a
                // Gutschrift with 5 fails, another type with -1 fails, and 0 passes for both.
                if(kopf.blgk_key_blga != (int)BelegArtEnum.Gutschrift && kopf.blgk_reva_revk < 0)
                {
                    fehler.Add(StaticsResourcen.Resourcen["Die_Versandkosten_sind_ungueltig"]);
                }
                else if(kopf.blgk_key_blga == (int)BelegArtEnum.Gutschrift && kopf.blgk_reva_revk > 0)
                {
                    fehler.Add(StaticsResourcen.Resourcen["Die_Versandkosten_sind_ungueltig"]);
                }
            }
            if (propertyName == "blgk_zaar_zahlungsart" || String.IsNullOrEmpty(propertyName))
            {
                if (kopf.blgk_zaar_zahlungsart <= 0)
                {
                    fehler.Add(StaticsResourcen.Resourcen["Die_Zahlungsart_ist_nicht_angegeben"]);
                }
            }
        }

		private void _PruefeBelegkopf(Blgk kopf, FehlerObjekt fehler)
		{
			// A null header gets one message, and the caller then skips the field checks.
			if (kopf == null)
			{
				fehler.Add(StaticsResourcen.Resourcen["Die_Belegkopfdaten_duerfen_nicht_null_sein"]);
			}
		}
	}
}
