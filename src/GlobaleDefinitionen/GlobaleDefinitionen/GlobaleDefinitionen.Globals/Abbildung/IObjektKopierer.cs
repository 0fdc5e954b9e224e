namespace GlobaleDefinitionen
{
    /// <summary>
    /// Erstellt tiefe Kopien von Objekten.
    /// </summary>
    public interface IObjektKopierer
    {
        T KopiereObjekt<T>(T original);
    }
}
