/*
 * Chooses whether tax comes from unit prices (0, the default) or from the gross total (1).
 */
namespace GlobaleDefinitionen
{
    public enum SteuerBerechnungsartEnum
    {
        AufGrundlageDerEinzelpreise = 0,
        AufGrundlageDesGesamtbrutto = 1
    }
}
