/*
 * Defines an attribute that puts a former type name on a class.
 */
namespace ElvoNex.Rueckwaertskompatibilitaet
{
    using System;

    /// <summary>
    /// Der frühere Typname einer Abbildung.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RueckwaertskompatibilitaetAttribute : Attribute
    {
        public RueckwaertskompatibilitaetAttribute(string typname)
        {
            this.Typname = typname;
        }

        /// <summary>
        /// Only the constructor sets it, so the name cannot change later.
        /// </summary>
        public string Typname { get; private set; }
    }
}
