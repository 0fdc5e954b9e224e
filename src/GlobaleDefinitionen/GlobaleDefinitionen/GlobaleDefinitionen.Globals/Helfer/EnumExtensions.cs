namespace GlobaleDefinitionen.Helfer
{
    using System;
    using System.Collections.ObjectModel;

    using ElvoNex.Resourcen;

    using GlobaleDefinitionen.Interfaces;

    public static class EnumExtensions
    {
        /// <summary>
        /// Ein Eintrag je Wert der Aufzählung, in ihrer Reihenfolge: Schlüssel ist der Wert, Anzeigetext der Resourcentext seines Namens.
        /// </summary>
        public static ObservableCollection<IAbbildungBasis> AlsAbbildungsListe<TSchluessel>(this Type enumTyp, IWinWaResourcenManager resourcen)
        {
            var liste = new ObservableCollection<IAbbildungBasis>();
            foreach (var wert in Enum.GetValues(enumTyp))
            {
                liste.Add(new AuswahlEintrag<TSchluessel>
                {
                    Schluessel = (TSchluessel)Convert.ChangeType(wert, typeof(TSchluessel)),
                    Anzeigetext = resourcen[Enum.GetName(enumTyp, wert)]
                });
            }
            return liste;
        }
    }
}
