namespace GlobaleDefinitionen.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class EnumerableExtensions
    {
        /// <summary>
        /// Ist die Aufzählung vorhanden und nicht leer?
        /// </summary>
        public static bool HatElemente<T>(this IEnumerable<T> liste)
        {
            return liste != null && liste.Any();
        }

        /// <summary>
        /// Führt die Aktion für jedes Element aus.
        /// </summary>
        public static void Each<T>(this IEnumerable<T> liste, Action<T> aktion)
        {
            foreach (var element in liste)
            {
                aktion(element);
            }
        }
    }
}
