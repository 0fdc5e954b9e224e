/*
 * Declares reminder checks: a plain Boolean for one Faktura, and for a selection an
 * Ergebnis<Boolean> that also needs the mahnstufen collection of Mast and the current date.
 */
using ElvoNex.Datenzugriff;
using ElvoNexGlobal;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GlobaleDefinitionen
{
    public interface IMahnungsErstellerPruefer
    {
        Boolean KannFakturaAlsMahnungFortgefuehrtWerden(Faktura faktura);
        Ergebnis<Boolean> KoennenMahnungenErstelltWerdenFuer(ServerParameter serverParameter, IList<Faktura> selektierteFakturas, ObservableCollection<Mast> mahnstufen, DateTime aktuellesDatum);
    }
}
