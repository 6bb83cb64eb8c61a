namespace Startup
{
    // Left over from the obfuscator: a start-up hook with nothing to do.
    internal static class StartupInitializer
    {
        internal static void Noop() { }
    }
}
