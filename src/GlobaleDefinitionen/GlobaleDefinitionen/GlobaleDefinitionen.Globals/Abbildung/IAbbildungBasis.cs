namespace GlobaleDefinitionen.Interfaces
{
    /// <summary>
    /// Ein Eintrag einer Auswahlliste.
    /// </summary>
    public interface IAbbildungBasis
    {
        string Anzeigetext { get; }
    }
}
