namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;

    /// <summary>
    /// Takes only the original, without ServerParameter; registering the copy stays with the
    /// calling logic.
    /// </summary>
    public interface IBlzkFabrik
    {
        /// <summary>
        /// Kopiert eine Zahlungskondition mit den normalen globalen Konzepten!
        /// ACHTUNG!!! Hinzufügen der Zahlungskondition zu jeweiligen Datenverwaltungen erfolgt in aufrufender Logik!!!
        /// </summary>
        /// <param name="original">Kopie dieser Zahlungskondition</param>
        /// <returns>Kopierte Zahlungskondition</returns>
        Blzk ErstelleKopie(Blzk original);
    }
}
