/*
 * Numbers reminder levels 1 to 4. There is no 0 member, so default(MahnstufenEnum) is an unnamed
 * value.
 */
namespace GlobaleDefinitionen
{
    public enum MahnstufenEnum
    {
        Mahnstufe1 = 1,
        Mahnstufe2 = 2,
        Mahnstufe3 = 3,
        Mahnstufe4 = 4
    }
}
