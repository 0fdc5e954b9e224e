/*
 * Declares a helper for Beleg totals. It offers getter-only properties for open amount, invoice
 * sums with and without extra costs, the Skonto base, shipping costs, VAT and discount figures,
 * plus a list of MwStPosition. Separate Berechne methods each return one total directly, mostly
 * from a Blgk.
 */
using System;
using System.Collections.Generic;
using ElvoNex.Datenzugriff;
using ElvoNex.GlobaleDefinitionen.Basis.Backend;
using ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper;
using ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper;
using ElvoNex.Resourcen;
using ElvoNexGlobal;

namespace GlobaleDefinitionen
{
    public interface IBelegsummenHelper
    {
        decimal OffenerBetrag { get; }

        /// <summary>
        /// Decimal is the same type as decimal; the spelling makes no difference.
        /// </summary>
        Decimal GesamtRechnungssummeMitZusatzkosten { get; }

        decimal GesamtRechnungssummeOhneZusatzkosten { get; }

        decimal SummeFuerSkonto { get; }

        decimal VersandkostenNetto { get; }

        decimal SummeInklMwst { get; }
        decimal MwstGesamt { get; }
        decimal GesamtRabattProzent { get; }
        decimal GesamtRabattWert { get; }
        decimal MwstVersandkosten { get; }

        List<MwStPosition> MwStPositionen { get; }

        /// <summary>
        /// The only void member, and it takes the whole Beleg. The Berechne methods instead take a
        /// Blgk, except BerechneBruttoSumme.
        /// </summary>
        void ErmittleBenoetigteDatenFuerDenReportdruck(Beleg beleg);
        decimal BerechneOffenenBetrag(Blgk belegKopf);
        decimal BerechneGesamtRechnungssummeMitZusatzkosten(Blgk belegKopf);
        decimal BerechneGesamtRechnungssummeOhneZusatzkosten(Blgk belegKopf);
        decimal BerechneSummeFuerSkonto(Blgk belegKopf);
        decimal BerechneBruttoSumme(Beleg beleg);
        decimal BerechneSummeFuerMahnung(Blgk kopf);
    }
}
