namespace GlobaleDefinitionen
{
    using System;

    /// <summary>
    /// Die Länge der Spalte einer Zeichenkette.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StringLaengeAttribute : Attribute
    {
        public StringLaengeAttribute(int laenge)
        {
            this.Laenge = laenge;
        }

        public int Laenge { get; private set; }
    }
}
