namespace GlobaleDefinitionen.Interfaces
{
    /// <summary>
    /// Kennzeichnet eine Abbildung, die Standardwerte liefert.
    /// </summary>
    public interface IStandardwertProvider
    {
    }
}
