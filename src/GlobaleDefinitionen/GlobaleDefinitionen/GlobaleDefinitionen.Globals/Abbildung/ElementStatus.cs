namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Bearbeitungsstatus einer Abbildung.
    /// </summary>
    public enum ElementStatus
    {
        Neu,
        Geladen,
        Bearbeitet,
        Geaendert,
        Geloescht,
        Unveraendert
    }
}
