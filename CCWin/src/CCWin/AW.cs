/*
 * Holds AnimateWindow flag values that callers OR together, for example AW_SLIDE | AW_HIDE.
 */
namespace CCWin
{
    /// <summary>
    /// AnimateWindow 的动画标志。
    /// </summary>
    public static class AW
    {
        public const int AW_HIDE = 0x00010000;
        public const int AW_SLIDE = 0x00040000;
        public const int AW_BLEND = 0x00080000;
    }
}
