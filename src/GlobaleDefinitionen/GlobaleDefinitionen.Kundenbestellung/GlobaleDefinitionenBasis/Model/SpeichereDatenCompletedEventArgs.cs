namespace GlobaleDefinitionen
{
    using System;

    /// <summary>
    /// Meldet das Ende eines Speicherns.
    /// </summary>
    public class SpeichereDatenCompletedEventArgs : EventArgs
    {
    }
}
