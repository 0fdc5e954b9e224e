namespace GlobaleDefinitionen
{
    /// <summary>
    /// Kennzeichnet eine Abbildung (Entität).
    /// </summary>
    public interface IAbbildung
    {
    }
}
