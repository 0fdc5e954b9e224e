/*
 * Declares a factory whose one method returns a copy of a Blgk; unlike IBelegFabrik, it takes no
 * ServerParameter.
 */
namespace GlobaleDefinitionen
{
    public interface IBlgkFabrik
    {
        Blgk ErstelleKopie(Blgk original);
    }
}
