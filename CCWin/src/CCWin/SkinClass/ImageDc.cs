/*
 * Wraps an offscreen bitmap, a Graphics on that bitmap and the Graphics' GDI handle. Dispose
 * releases them in reverse order of creation.
 */
using System;
using System.Drawing;

namespace CCWin.SkinClass
{
    /// <summary>
    /// 一块内存位图和它的设备上下文（Hdc），用完后释放。
    /// </summary>
    public class ImageDc : IDisposable
    {
        private Bitmap _bitmap;
        private Graphics _graphics;
        private IntPtr _hdc;

        public ImageDc(int width, int height)
        {
            // Sizes below 1 become 1, because Bitmap rejects zero dimensions.
            _bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            _graphics = Graphics.FromImage(_bitmap);
            // While this handle is held, the Graphics cannot be used for GDI+ drawing, so all
            // drawing goes through Hdc.
            _hdc = _graphics.GetHdc();
        }

        public IntPtr Hdc
        {
            get { return _hdc; }
        }

        public void Dispose()
        {
            // The null check turns a second Dispose into a no-op; after Dispose, Hdc reads
            // IntPtr.Zero.
            if (_graphics != null)
            {
                _graphics.ReleaseHdc(_hdc);
                _graphics.Dispose();
                _bitmap.Dispose();
                _graphics = null;
                _hdc = IntPtr.Zero;
            }
        }
    }
}
