/*
 * Converts between an item entry string and its three parts. ZerlegeArtikelEingabe splits the
 * string and stores the parts through SetzeWerte, and ErstelleArtikelEingabeString joins the
 * stored parts again, so "4711" parsed and rebuilt becomes "1*4711".
 */
namespace GlobaleDefinitionen
{
    /// <summary>
    /// Setzt die Artikeleingabe einer Position zusammen und zerlegt sie.
    /// Format: "Menge*Artikelnummer/Größe", etwa "3*4711/XL"; "/Größe" entfällt ohne Größe, "Menge*" darf bei der Eingabe fehlen (Menge 1).
    /// </summary>
    public class ArtikelEingabeBearbeiter : IArtikelEingabeBearbeiter
    {
        private const char _MengenTrenner = '*';

        private const char _GroessenTrenner = '/';

        public int Menge { get; private set; }

        public string Artikelnummer { get; private set; }

        public string Groesse { get; private set; }

        public void SetzeWerte(int menge, string artikelnummer, string groesse)
        {
            this.Menge = menge;
            this.Artikelnummer = artikelnummer;
            this.Groesse = groesse;
        }

        public string ErstelleArtikelEingabeString()
        {
            var eingabe = this.Menge.ToString() + _MengenTrenner + this.Artikelnummer;
            // A null or empty size drops the separator: quantity 2, item "4711" and no size give
            // "2*4711".
            return string.IsNullOrEmpty(this.Groesse) ? eingabe : eingabe + _GroessenTrenner + this.Groesse;
        }

        public void ZerlegeArtikelEingabe(string artikelEingabe)
        {
            // Null or blank input ends with an empty item number, no size and quantity 1.
            var rest = (artikelEingabe ?? string.Empty).Trim();
            var menge = 1;
            var mengenEnde = rest.IndexOf(_MengenTrenner);
            if (mengenEnde >= 0)
            {
                if (!int.TryParse(rest.Substring(0, mengenEnde), out menge))
                {
                    // A failed int.TryParse leaves menge at 0, hence the reset: "x*4711" gives
                    // quantity 1 and item "4711".
                    menge = 1;
                }
                rest = rest.Substring(mengenEnde + 1);
            }
            // Only the first '/' splits, so "4711/XL/2" keeps "XL/2" as the size.
            var groessenAnfang = rest.IndexOf(_GroessenTrenner);
            this.SetzeWerte(
                menge,
                groessenAnfang >= 0 ? rest.Substring(0, groessenAnfang) : rest,
                groessenAnfang >= 0 ? rest.Substring(groessenAnfang + 1) : null);
        }
    }
}
