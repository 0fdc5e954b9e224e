namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Prüfung einer Faktura.
    /// </summary>
    public interface IFakturaPruefung
    {
    }
}
