/*
 * Builds an invoice whose prices include VAT, with two positions at 19 % and 7 %, shipping costs
 * and a paid amount, then has its sums computed and prints the header sums, the VAT lines,
 * shipping, totals and the open amount. The steps run in a fixed order: positions are added before
 * the position sums are computed, the sum helper is created from the tax mode set in the header,
 * and its values are read only after it has gathered the document's data.
 */
namespace Beispiel
{
    using System;

    using ElvoNex.GlobaleDefinitionen.Kundenbestellung;
    using ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper;

    using GlobaleDefinitionen;

    /// <summary>
    /// Baut einen Beleg inkl. MwSt mit zwei Positionen (19 % und 7 %) und Versandkosten, rechnet seine Summen und prüft ihn.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var beleg = new Beleg();
            // The tax mode set here decides which sum helper is created, since the factory call
            // casts this header field back to SteuerEnum.
            beleg.Kopf.blgk_steuer = (short)SteuerEnum.Inkl;
            beleg.Kopf.blgk_key_blga = (byte)BelegArtEnum.Rechnung;
            beleg.Kopf.blgk_key_fili = 1;
            beleg.Kopf.blgk_reva_reva = "DHL";
            beleg.Kopf.blgk_reva_revk = 5.95m;
            beleg.Kopf.blgk_versandkosten_mwst_proz = 19m;
            beleg.Kopf.blgk_summe_bezahlt = 100m;
            // Gross and net prices match their rates: 100.00 × 1.19 = 119.00 here and 50.00 × 1.07
            // = 53.50 for the next position.
            beleg.AddPosition(_ErstellePosition("4711", 2, 119.00m, 100.00m, 19m));
            beleg.AddPosition(_ErstellePosition("0815", 1, 53.50m, 50.00m, 7m));

            new BelegPositionensummenBerechner().BerechneUndAktualisiereSummen(beleg);
            var helper = new BelegsummenHelperFabrik().Erzeuge((SteuerEnum)beleg.Kopf.blgk_steuer, null);
            helper.ErmittleBenoetigteDatenFuerDenReportdruck(beleg);

            Console.WriteLine("Positionen: {0}", beleg.Kopf.blgk_anzahl_positionen);
            Console.WriteLine("Summe VK netto: {0:0.00}", beleg.Kopf.blgk_summe_vk_ist_netto);
            Console.WriteLine("Summe VK brutto: {0:0.00}", beleg.Kopf.blgk_summe_vk_ist_brutto);
            foreach (var mwst in helper.MwStPositionen)
            {
                Console.WriteLine("MwSt {0} %: netto {1:0.00}, MwSt {2:0.00}, brutto {3:0.00}", mwst.MwstSatz, mwst.Netto, mwst.MwstWert, mwst.Brutto);
            }
            Console.WriteLine("Versandkosten netto: {0:0.00}, MwSt {1:0.00}", helper.VersandkostenNetto, helper.MwstVersandkosten);
            Console.WriteLine("MwSt gesamt: {0:0.00}", helper.MwstGesamt);
            Console.WriteLine("Summe inkl. MwSt: {0:0.00}", helper.SummeInklMwst);
            Console.WriteLine("Bezahlt: {0:0.00}, offen: {1:0.00}", beleg.Kopf.blgk_summe_bezahlt, helper.OffenerBetrag);
            Console.WriteLine("Prüfung ohne Zahlungsart: {0}", beleg.Error);
        }

        /// <summary>
        /// Builds one position with every key set to 1 and equal current and actual prices, so both
        /// price pairs carry the given gross and net. The VAT rate is entered after the initializer
        /// through the position's own method.
        /// </summary>
        private static Blgp _ErstellePosition(string artikelnummer, int menge, decimal brutto, decimal netto, decimal mwstProzent)
        {
            var position = new Blgp
            {
                blgp_anr = artikelnummer,
                blgp_key_agru = 1,
                blgp_key_aaus = 1,
                blgp_key_lief = 1,
                blgp_lief_lief = 1,
                blgp_lief_kurz = "LIEF",
                blgp_groesse = "M",
                blgp_pos_ref = 1,
                blgp_menge = menge,
                blgp_vk_akt_brutto = brutto,
                blgp_vk_akt_netto = netto,
                blgp_vk_ist_brutto = brutto,
                blgp_vk_ist_netto = netto
            };
            position.TrageMwstProzentDerPositionEin(mwstProzent);
            return position;
        }
    }
}
