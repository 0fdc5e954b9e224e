namespace GlobaleDefinitionen
{
    /// <summary>
    /// Eine Belegart.
    /// </summary>
    public class Blga
    {
    }
}
