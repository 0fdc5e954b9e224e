namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.Tests
{
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// Schickt ein Element durch den DataContractSerializer, wie es ein WCF-Vertrag zwischen Client und Server tut.
    /// </summary>
    internal static class DatenvertragHelfer
    {
        public static T UeberDenVertrag<T>(T element)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, element);
                // The stream must be rewound after writing, or ReadObject would start at its end.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
