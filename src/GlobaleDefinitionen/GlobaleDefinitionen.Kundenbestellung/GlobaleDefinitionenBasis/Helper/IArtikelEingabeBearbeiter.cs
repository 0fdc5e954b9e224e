/*
 * Declares an editor for article input that holds quantity, article number and size, sets them,
 * joins them into one input string and splits one.
 */
namespace GlobaleDefinitionen
{
    public interface IArtikelEingabeBearbeiter
    {
        int Menge { get; }

        string Artikelnummer { get; }

        string Groesse { get; }

        void SetzeWerte(int menge, string artikelnummer, string groesse);

        string ErstelleArtikelEingabeString();

        void ZerlegeArtikelEingabe(string artikelEingabe);
    }
}
