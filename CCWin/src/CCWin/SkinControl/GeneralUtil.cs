/*
 * Null test: IsNull is true only for a null reference.
 */
namespace CCWin.SkinControl
{
    internal static class GeneralUtil
    {
        public static bool IsNull(object o)
        {
            return o == null;
        }
    }
}
