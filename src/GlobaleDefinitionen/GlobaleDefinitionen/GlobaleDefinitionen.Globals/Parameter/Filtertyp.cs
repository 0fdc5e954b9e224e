/*
 * Lists the filter types of a Filterkriterium; only a string type exists.
 */
namespace GlobaleDefinitionen
{
    public enum Filtertyp
    {
        StringFiltertyp
    }
}
