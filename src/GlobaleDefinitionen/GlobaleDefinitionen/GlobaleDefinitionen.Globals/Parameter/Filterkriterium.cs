namespace GlobaleDefinitionen
{
    /// <summary>
    /// Ein Kriterium, nach dem Daten gefiltert werden.
    /// </summary>
    public class Filterkriterium
    {
        public Filtertyp Filtertyp { get; set; }

        public Operator Operator { get; set; }

        public string Tabellenfeld { get; set; }

        public string Wert { get; set; }
    }
}
