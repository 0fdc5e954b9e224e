namespace GlobaleDefinitionen
{
    /// <summary>
    /// Belegarten (blgk_key_blga); 70 bis 74 sind die Mahnstufen.
    /// </summary>
    public enum BelegArtEnum
    {
        Rechnung = 50,
        Gutschrift = 60
    }
}
