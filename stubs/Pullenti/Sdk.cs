// Stand-in for the Pullenti SDK, which no registry serves: its entry point. The stand-in has
// no dictionaries or models to load.
namespace Pullenti
{
    public static class Sdk
    {
        public static void InitializeAll()
        {
        }
    }
}
