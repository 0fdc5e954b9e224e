namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Der Datenbankzugriff, den der Server des Aufrufers in seine Dienste reicht.
    /// </summary>
    public interface IDbZugriff
    {
    }
}
