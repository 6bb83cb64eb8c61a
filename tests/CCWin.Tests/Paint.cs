/*
 * Reflection helpers that let the tests call a control's protected handlers, read its private
 * fields, render it to a bitmap and compare colours. The assembly attribute runs the tests one at
 * a time, since they share Application.OpenForms and the clipboard.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CCWin.Tests
{
    /// <summary>Calls a control's own protected handlers, as the window would.</summary>
    internal static class Paint
    {
        public static object Call(object target, string method, params object[] args)
        {
            // Walking the base types with DeclaredOnly also finds private methods of base classes,
            // which a lookup on the derived type alone skips. The most derived declaration wins.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>Paints the control through its OnPaint onto a bitmap filled with the background colour.</summary>
        public static Bitmap Of(Control control, Color background)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Clearing first makes every pixel that OnPaint leaves alone show the background
                // colour.
                g.Clear(background);
                Call(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
            }
            return bitmap;
        }

        public static bool Has(Bitmap bitmap, Func<Color, bool> match)
        {
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if (match(bitmap.GetPixel(x, y))) return true;
            return false;
        }

        public static bool Near(Color a, Color b, int tolerance = 24)
        {
            // Alpha is ignored. Each of R, G and B may differ by up to tolerance, which is 24 by
            // default.
            return Math.Abs(a.R - b.R) <= tolerance && Math.Abs(a.G - b.G) <= tolerance && Math.Abs(a.B - b.B) <= tolerance;
        }

        /// <summary>A control's private field, as its own code sees it.</summary>
        public static T Field<T>(object target, string name)
        {
            // Only fields declared on the object's exact runtime type are found.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static MouseEventArgs Mouse(MouseButtons button, Point p)
        {
            return new MouseEventArgs(button, 1, p.X, p.Y, 0);
        }
    }
}
