namespace ElvoNex.Resourcen
{
    /// <summary>
    /// Liefert die Texte der Resourcen in der eingestellten Kultur.
    /// </summary>
    public interface IWinWaResourcenManager
    {
        string this[string schluessel] { get; }

        void SetzeKulturAusSprache(string sprache);
    }
}
