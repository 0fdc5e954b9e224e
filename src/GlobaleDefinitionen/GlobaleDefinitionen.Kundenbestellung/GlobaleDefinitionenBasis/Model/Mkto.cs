namespace GlobaleDefinitionen
{
    /// <summary>
    /// Ein Mailkonto.
    /// </summary>
    public class Mkto
    {
    }
}
