namespace GlobaleDefinitionen.Interfaces
{
    /// <summary>
    /// Kennzeichnet eine Abbildung mit Preisen.
    /// </summary>
    public interface IPreis
    {
    }
}
