namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    /// <summary>
    /// Diese Konstanten werden als Optimierungen in Zahlungen unter <see cref="global::GlobaleDefinitionen.Blze.blze_opti"/> beim Erstellen einer Zahlung gesetzt.
    /// </summary>
    public enum ZahlungenFortfuehrenOptiEnum
    {
        /// <summary>
        /// Gibt an, dass Beträge dieser Zahlung in der Zahlungsübersch über die Spalte "Angelegt" dem Mutterbeleg zugerechnet werten sollen.
        /// </summary>
        ZahlungenDeckenMutterbeleg = 1,
        /// <summary>
        /// Gibt an, dass Beträge dieser Zahlung in der Zahlungsübersch über die Spalte "Fortgeführt" dem fortgeführten Beleg zugerechnet werten sollen.
        /// </summary>
        ZahlungenDeckenFortgefuehrtenBeleg = 2
    }
}
