/*
 * Two discount kinds; without explicit values they number 0 and 1.
 */
namespace GlobaleDefinitionen
{
    public enum RabattTyp
    {
        ArtikelEAN_Prozent_GGR,
        PreisEAN_Prozent_GGR
    }
}
