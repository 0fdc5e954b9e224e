/*
 * Declares a calculator that updates the totals on a Blgk from its list of Blze entries.
 */
using System.Collections.Generic;

namespace GlobaleDefinitionen
{
    public interface IBelegZahlungssummenBerechner
    {
        void AktualisiereSummen(Blgk belegkopf, IList<Blze> belegZahlungen);
    }
}
