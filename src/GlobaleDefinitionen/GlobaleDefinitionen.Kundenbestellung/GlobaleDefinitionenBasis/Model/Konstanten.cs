namespace GlobaleDefinitionen
{
    public static class Konstanten
    {
        /// <summary>
        /// blgp_setnr einer Position, die zu keinem Set gehört.
        /// </summary>
        public const int NichtTeilVonSet = 0;

        /// <summary>
        /// blgp_parent_posnr einer Position, die keinem Artikel zugeordnet ist.
        /// </summary>
        public const int VeredelungIstKeinemArtikelZugeordnet = 0;
    }
}
