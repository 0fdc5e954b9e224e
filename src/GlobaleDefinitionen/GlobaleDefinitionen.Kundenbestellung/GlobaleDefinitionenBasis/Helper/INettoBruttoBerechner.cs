/*
 * Declares conversion of a gross amount to a rounded net amount at a VAT rate.
 */
namespace GlobaleDefinitionen
{
    public interface INettoBruttoBerechner
    {
        decimal BerechneNettoMitRundung(decimal mwstSatz, decimal brutto);
    }
}
