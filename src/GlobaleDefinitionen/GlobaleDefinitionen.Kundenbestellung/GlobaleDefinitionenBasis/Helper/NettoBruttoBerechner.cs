namespace GlobaleDefinitionen
{
    using System;

    /// <summary>
    /// Rechnet zwischen Netto und Brutto.
    /// </summary>
    public class NettoBruttoBerechner : INettoBruttoBerechner
    {
        /// <summary>
        /// Der Nettobetrag eines Bruttobetrags zum MwSt-Satz in Prozent, auf 2 Stellen gerundet.
        /// </summary>
        public decimal BerechneNettoMitRundung(decimal mwstSatz, decimal brutto)
        {
            return Math.Round(brutto / (1 + (mwstSatz / 100)), 2);
        }
    }
}
