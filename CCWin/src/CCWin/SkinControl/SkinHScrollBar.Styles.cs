using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public partial class SkinHScrollBar
    {
        // The control paints itself: MouseStateTracker draws the track, arrows and thumb through
        // IScrollBarPaint in the Paint event.
        private static void InitializeStyles(SkinHScrollBar s)
        {
            s.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
