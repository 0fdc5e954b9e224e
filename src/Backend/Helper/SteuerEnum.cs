/*
 * Tax mode: none (0, the default value), included (1) or added on top (2).
 */
namespace GlobaleDefinitionen
{
    public enum SteuerEnum
    {
        Ohne = 0,
        Inkl = 1,
        Zzgl = 2
    }
}
