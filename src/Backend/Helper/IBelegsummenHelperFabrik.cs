/*
 * Declares a factory that returns an IBelegsummenHelper for a SteuerEnum, given an existing
 * helper.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Helper
{
    public interface IBelegsummenHelperFabrik
    {
        /// <summary>
        /// global:: is needed because, inside this namespace, a bare GlobaleDefinitionen would
        /// resolve to ElvoNex.GlobaleDefinitionen first.
        /// </summary>
        global::GlobaleDefinitionen.IBelegsummenHelper Erzeuge(global::GlobaleDefinitionen.SteuerEnum steuer, global::GlobaleDefinitionen.IBelegsummenHelper belegsummenHelper);
    }
}
