namespace BootstrapHost
{
    // Left over from the obfuscator: static start-up hooks with nothing to do.
    internal static class StaticInitializer
    {
        internal static void Initialize() { }

        internal static void kLjw4iIsCLsZtxc4lksN0j() { }
    }
}
