using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin
{
    /// <summary>
    /// Use in a using block: the constructor saves the current smoothing mode and switches to
    /// anti-aliasing, and Dispose puts the saved mode back, so drawing after the block keeps its
    /// old edge style.
    /// </summary>
    public class AntiAliasGraphics : IDisposable
    {
        // The previous smoothing mode used.
        private SmoothingMode _previousMode;
        // The graphics used for anti-aliasing.
        private Graphics _graphics;

        /// <summary>Initialize the anti-aliasing.</summary>
        /// <param name="graphics">The graphics.</param>
        public AntiAliasGraphics(Graphics graphics)
        {
            // Initialize the graphics.
            _graphics = graphics;

            // Check if the graphics is not null.
            if (graphics != null)
            {
                // Set the previous smoothing mode.
                _previousMode = graphics.SmoothingMode;

                // Set the current smoothing mode.
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
            }
        }

        /// <summary>Dispose the anti-aliasing.</summary>
        public void Dispose()
        {
            // Set the previous smoothing mode.
            if (_graphics != null)
            {
                _graphics.SmoothingMode = _previousMode;
            }
        }
    }
}
