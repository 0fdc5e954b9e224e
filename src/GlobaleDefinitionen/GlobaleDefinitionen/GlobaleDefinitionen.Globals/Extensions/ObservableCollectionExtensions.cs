/*
 * Removes every item matching a predicate from an ObservableCollection in place and returns the
 * same collection so calls can be chained.
 */
namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using global::GlobaleDefinitionen.Extensions;

    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Entfernt alle Items in der ObservableCollection die dem Prädikat entsprechen.
        /// </summary>
        public static ObservableCollection<T> EntferneAlle<T>(this ObservableCollection<T> observableCollection, Predicate<T> predicate)
        {
            List<T> elementEntfernen;

            if (observableCollection.HatElemente())
            {
                // Matches are copied to a list first, since removing while enumerating the
                // collection itself throws. Each removal raises its own change notification.
                elementEntfernen = observableCollection.Where(item => predicate(item)).ToList();
                foreach (T element in elementEntfernen)
                {
                    observableCollection.Remove(element);
                }
            }

            return observableCollection;
        }
    }
}
