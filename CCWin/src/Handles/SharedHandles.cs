// Stand-in: these slots hold hidden strings of the shipped build, which are not decoded here.
// Each slot returns its own number as text, which keeps the slots apart.
namespace Handles
{
    internal static class SharedHandles
    {
        internal static object ObjectSlot1 { get { return "1"; } }
        internal static object ObjectSlot2 { get { return "2"; } }
        internal static object ObjectSlot3 { get { return "3"; } }
        internal static object ObjectSlot4 { get { return "4"; } }
        internal static object ObjectSlot5 { get { return "5"; } }
        internal static object ObjectSlot6 { get { return "6"; } }
        internal static object ObjectSlot7 { get { return "7"; } }
    }
}
