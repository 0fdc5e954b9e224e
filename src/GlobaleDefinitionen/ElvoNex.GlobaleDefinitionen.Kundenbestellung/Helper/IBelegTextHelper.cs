/*
 * Extends IBelegTextHelperBasis for Beleg with a method that builds filter criteria from one int
 * key.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper
{
    using System.Collections.Generic;

    using global::GlobaleDefinitionen;
    
    public interface IBelegTextHelper : IBelegTextHelperBasis<Beleg>
    {
        List<Filterkriterium> ErstelleFilterFuerBelegTexte(int blgkKeyBlgk);
    }
}
