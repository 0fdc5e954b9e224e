namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Status eines Belegs (blgk_status).
    /// </summary>
    public enum BelegStatus
    {
        Eingetragen = 0
    }
}
