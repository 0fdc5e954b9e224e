namespace GlobaleDefinitionen
{
    /// <summary>
    /// Das Ergebnis eines Aufrufs mit Inhalt, Status und Fehlern.
    /// </summary>
    public class Ergebnis<T>
    {
        public T Inhalt { get; set; }

        public ErgebnisStatusEnum Status { get; set; }

        public FehlerObjekt Fehler { get; set; }
    }
}
