/*
 * Returns a summary helper matching a tax setting, keeping the passed helper when its exact
 * runtime type already fits and creating a new one otherwise.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper
{
    using global::GlobaleDefinitionen;

    /// <summary>
    /// Die Methoden implementieren die Fabrik zum erzeugen des Object des Steuerformates.
    /// </summary>
    public class BelegsummenHelperFabrik : IBelegsummenHelperFabrik
    {
        /// <summary>
        /// Erzeugt den SteuerFormat des BelegsummenHelper.
        /// </summary>
        public IBelegsummenHelper Erzeuge(SteuerEnum steuer, IBelegsummenHelper belegsummenHelper)
        {
            switch (steuer)
            {
                case SteuerEnum.Inkl:
                    // Compares exact types, so a null helper or a subclass instance is replaced by
                    // a new one.
                    if (belegsummenHelper == null || belegsummenHelper.GetType() != typeof(BelegsummenHelperInklMwst))
                    {
                        belegsummenHelper = new BelegsummenHelperInklMwst();
                    }
                    break;
                case SteuerEnum.Zzgl:
                    if (belegsummenHelper == null || belegsummenHelper.GetType() != typeof(BelegsummenHelperZzglMwst))
                    {
                        belegsummenHelper = new BelegsummenHelperZzglMwst();
                    }
                    break;
                case SteuerEnum.Ohne:
                    if (belegsummenHelper == null || belegsummenHelper.GetType() != typeof(BelegsummenHelperOhneMwst))
                    {
                        belegsummenHelper = new BelegsummenHelperOhneMwst();
                    }
                    break;
                // Any other tax value creates a new inclusive-VAT helper, even when the passed
                // helper already is one.
                default:
                    belegsummenHelper = new BelegsummenHelperInklMwst();
                    break;
            }
            return belegsummenHelper;
        }
    }
}
