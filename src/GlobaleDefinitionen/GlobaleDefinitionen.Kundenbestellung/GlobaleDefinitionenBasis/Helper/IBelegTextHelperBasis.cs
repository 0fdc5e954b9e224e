/*
 * Declares the two text operations on a document of type T that BelegTextHelperBasis leaves
 * abstract.
 */
namespace GlobaleDefinitionen
{
    public interface IBelegTextHelperBasis<T>
    {
        void BelegTexteAufloesen(T beleg);

        void StandartTextFelderFuellen(T beleg);
    }
}
