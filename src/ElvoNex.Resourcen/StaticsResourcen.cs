namespace ElvoNex.Resourcen
{
    /// <summary>
    /// Der gemeinsame Zugang zu den Resourcen.
    /// </summary>
    public static class StaticsResourcen
    {
        private static readonly IWinWaResourcenManager _Resourcen = new WinWaResourcenManager();

        public static IWinWaResourcenManager Resourcen
        {
            get { return _Resourcen; }
        }
    }
}
