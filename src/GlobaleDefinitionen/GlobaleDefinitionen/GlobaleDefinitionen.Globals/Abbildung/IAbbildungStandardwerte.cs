namespace GlobaleDefinitionen
{
    /// <summary>
    /// Kennzeichnet eine Abbildung, deren Standardwerte in <typeparamref name="T"/> stehen.
    /// </summary>
    public interface IAbbildungStandardwerte<T>
    {
    }
}
