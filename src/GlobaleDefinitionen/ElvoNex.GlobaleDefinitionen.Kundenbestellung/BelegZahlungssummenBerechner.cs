/*
 * Writes the paid total and the number of payments onto a Blgk from its list of Blze entries. A
 * null or empty list resets both values to zero. Otherwise the amounts are summed, with a null
 * blze_betrag counting as 0, and the count is the list size, so entries without an amount still
 * count. Example: amounts 50.00, null and 25.50 give blgk_summe_bezahlt 75.50 and
 * blgk_anzahl_zahlungen 3.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung
{
    using System.Collections.Generic;

    using global::GlobaleDefinitionen;
    using global::GlobaleDefinitionen.Extensions;

    public class BelegZahlungssummenBerechner : IBelegZahlungssummenBerechner
    {
	    public void AktualisiereSummen(Blgk belegkopf, IList<Blze> belegZahlungen)
        {
            // The null test runs first, so a null list never reaches Count or the summing loop.
            if (belegZahlungen == null || belegZahlungen.Count == 0)
            {
                this.SummeZahlungenZuruecksetzen(belegkopf, belegZahlungen);
                return;
            }

            this.AktualisiereSumme(belegkopf, belegZahlungen);
        }

        private void AktualisiereSumme(Blgk belegkopf, IList<Blze> belegZahlungen)
        {
            SummiereZahlungen(belegkopf, belegZahlungen);
            this.AktualisiereAnzahlderZahlungen(belegkopf, belegZahlungen);
        }

        private void SummeZahlungenZuruecksetzen(Blgk belegkopf, IList<Blze> belegZahlungen)
        {
            belegkopf.blgk_summe_bezahlt = 0.00m;
            belegkopf.blgk_anzahl_zahlungen = 0;
        }

        private static void SummiereZahlungen(Blgk belegkopf, IList<Blze> belegZahlungen)
        {
            var gesamtsummeAnzahlung = 0.00m;
            foreach (var blze in belegZahlungen)
            {
                gesamtsummeAnzahlung = gesamtsummeAnzahlung +
                                       blze.blze_betrag.GetValueOrDefault(0.00m);
            }

            belegkopf.blgk_summe_bezahlt = gesamtsummeAnzahlung;
        }

        private void AktualisiereAnzahlderZahlungen(Blgk belegkopf, IList<Blze> belegZahlungen)
        {
            belegkopf.blgk_anzahl_zahlungen = belegZahlungen.Count;
        }
    }
}
