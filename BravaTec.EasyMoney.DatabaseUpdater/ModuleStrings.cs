/*
 * Caches this assembly's manifest module once, so other classes can resolve string tokens through
 * it.
 */
namespace BravaTec.EasyMoney.DatabaseUpdater
{
    internal static class ModuleStrings
    {
        internal static System.Reflection.Module ManifestModule;

        static ModuleStrings()
        {
            ManifestModule = typeof(ModuleStrings).Assembly.ManifestModule;
        }
    }
}
