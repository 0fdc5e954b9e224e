/*
 * Declares a settable Ausgewaehlt flag for objects that can be marked as selected.
 */
namespace GlobaleDefinitionen
{
    public interface ISelectable
    {
        bool Ausgewaehlt { get; set; }
    }
}
