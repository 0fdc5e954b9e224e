/*
 * Declares a calculator with one void operation that computes and updates the position totals of
 * the Beleg it is given.
 */
namespace GlobaleDefinitionen
{
    public interface IBelegPositionensummenBerechner
    {
        void BerechneUndAktualisiereSummen(Beleg beleg);
    }
}
