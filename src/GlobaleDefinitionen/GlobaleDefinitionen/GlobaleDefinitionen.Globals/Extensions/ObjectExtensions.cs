namespace GlobaleDefinitionen.Extensions
{
    using System.Linq;
    using System.Reflection;

    public static class ObjectExtensions
    {
        /// <summary>
        /// Der Standardwert des Typs des Wertes.
        /// </summary>
        public static T DefaultValue<T>(this T wert)
        {
            return default(T);
        }

        /// <summary>
        /// Stimmen alle eigenen les- und schreibbaren Eigenschaften (die Spalten) der beiden Elemente überein?
        /// </summary>
        public static bool IstGleich<T>(this T element, T vergleich) where T : class
        {
            if (element == null || vergleich == null)
            {
                return element == vergleich;
            }
            return typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                            .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                            .All(p => Equals(p.GetValue(element), p.GetValue(vergleich)));
        }
    }
}
