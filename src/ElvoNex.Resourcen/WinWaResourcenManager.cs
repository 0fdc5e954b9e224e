namespace ElvoNex.Resourcen
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Liefert die Texte aus Resourcen.resx; fehlt eine Kultur, gelten die deutschen Texte.
    /// </summary>
    public class WinWaResourcenManager : IWinWaResourcenManager
    {
        private static readonly ResourceManager _ResourceManager = new ResourceManager("ElvoNex.Resourcen.Resourcen", typeof(WinWaResourcenManager).Assembly);

        private CultureInfo _Kultur = CultureInfo.CurrentUICulture;

        public string this[string schluessel]
        {
            get { return _ResourceManager.GetString(schluessel, this._Kultur); }
        }

        /// <summary>
        /// Stellt die Kultur auf die Sprache des Aufrufers (etwa "de" oder "en-GB"); ohne Sprache bleibt sie.
        /// </summary>
        public void SetzeKulturAusSprache(string sprache)
        {
            if (!string.IsNullOrEmpty(sprache))
            {
                this._Kultur = new CultureInfo(sprache);
            }
        }
    }
}
