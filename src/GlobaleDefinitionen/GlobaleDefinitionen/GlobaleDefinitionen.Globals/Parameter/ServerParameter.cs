namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Angaben des Aufrufers zu Mandant, Bearbeiter und Sprache.
    /// </summary>
    public class ServerParameter
    {
        public byte Mandant { get; set; }

        public short Editor { get; set; }

        public string Sprache { get; set; }
    }
}
