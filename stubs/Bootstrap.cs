// Stand-in for the obfuscated build's start-up hook (Bootstrap.Bootstrapper): it does nothing.
namespace Bootstrap
{
    internal static class Bootstrapper
    {
        internal static void Run()
        {
        }
    }
}
