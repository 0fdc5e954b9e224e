/*
 * Lists the operators of a Filterkriterium; only SelectIn is defined.
 */
namespace GlobaleDefinitionen
{
    public enum Operator
    {
        SelectIn
    }
}
