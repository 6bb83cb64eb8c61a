/*
 * Static GDI+ helpers paint skinned control surfaces: gradient backgrounds with a white highlight
 * band, optional glass and a double border, small centred arrow triangles, and images drawn with
 * an alpha factor and a colour key. PaintGradient and PaintGradientWithRatio only fill in defaults
 * (radius 8, base position 0.45) and pass them on to PaintGradientPanel, which builds its gradient
 * stops with AdjustColorArgb. Graphics, brush and image arguments are typed object and cast
 * inside, so passing another type throws InvalidCastException. No state is kept between calls, and
 * each method disposes the brushes, pens and paths it creates, but not the brush or image it is
 * given.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using CCWin.SkinClass;

namespace SkinRendering
{
    internal class SkinPainter
    {

        /// <summary>
        /// Paints a gradient background with a corner radius of 8.
        /// </summary>
        internal static void PaintGradient(object g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, bool drawBorder, bool drawGlass, LinearGradientMode direction)
        {
            PaintGradientWithRatio(g, rect, baseColor, borderColor, innerBorderColor, style, 8, drawBorder, drawGlass, direction);
        }

        /// <summary>
        /// Paints a gradient background with the default base position.
        /// </summary>
        internal static void PaintGradientWithRatio(object g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, int radius, bool drawBorder, bool drawGlass, LinearGradientMode direction)
        {
            // 0.45 is the fraction of the rectangle along the gradient direction where the
            // gradient settles on the base colour; the highlight band and the glass start use the
            // same split.
            PaintGradientPanel(g, rect, baseColor, borderColor, innerBorderColor, style, radius, 0.45f, drawBorder, drawGlass, direction);
        }

        /// <summary>
        /// Paints a gradient background with an optional highlight, glass and border.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor"></param>
        /// <param name="borderColor"></param>
        /// <param name="innerBorderColor"></param>
        /// <param name="style"></param>
        /// <param name="radius"></param>
        /// <param name="basePosition"></param>
        /// <param name="drawBorder"></param>
        /// <param name="drawGlass"></param>
        /// <param name="direction"></param>
        internal static void PaintGradientPanel(object graphics, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, int radius, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode direction)
        {
            Graphics g = (Graphics)graphics;

            // The border pen is drawn along the rectangle's right and bottom edges, one pixel past
            // its width, so the rectangle shrinks by one pixel first to keep the border inside the
            // given bounds; a 100x30 rectangle is painted as 99x29.
            if (drawBorder)
            {
                rect.Width -= 1;
                rect.Height -= 1;
            }

            // The endpoint colours are placeholders, because InterpolationColors replaces them
            // below; the rectangle sets the span of the gradient. An empty rectangle, or a
            // one-pixel one after the border shrink, makes this constructor throw before the try
            // block.
            LinearGradientBrush lgb = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, direction);


            try
            {
                // Both ends are lightened by 35, 24 and 9 on red, green and blue, and the second
                // stop by a third of that, with alpha unchanged; a base of (100,150,200) gives
                // ends of (135,174,209) and a second stop of (113,158,203).
                Color[] gradientColor = new Color[4];
                gradientColor[0] = AdjustColorArgb(baseColor, 0, 35, 24, 9);
                gradientColor[1] = AdjustColorArgb(baseColor, 0, 13, 8, 3);
                gradientColor[2] = baseColor;
                gradientColor[3] = AdjustColorArgb(baseColor, 0, 35, 24, 9);

                ColorBlend cb = new ColorBlend();
                // With 0.45 the colour goes light to slightly light at 0.45, reaches the base
                // colour at 0.50, then turns light again at 1. The stops must stay increasing, so
                // basePosition is expected to lie between 0 and 0.95.
                cb.Positions = new float[] { 0, basePosition, basePosition + 0.05f, 1f };
                cb.Colors = gradientColor;
                lgb.InterpolationColors = cb;

                if (style != RoundStyle.None)
                {
                    //use rounded rectangle                    
                    using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, radius, style, false))
                    {
                        g.FillPath(lgb, path);
                    }

                    #region light
                    // The white highlight is drawn only when the base alpha is above 80; fainter
                    // colours get just the gradient.
                    if (baseColor.A > 80)
                    {
                        Rectangle lightRect = rect;
                        // The highlight covers the first basePosition share of the height, or of
                        // the width for other directions, truncated to whole pixels: a height of
                        // 30 with 0.45 gives 13.
                        if (direction == LinearGradientMode.Vertical)
                            lightRect.Height = (int)(lightRect.Height * basePosition);
                        else
                            lightRect.Width = (int)(rect.Width * basePosition);
                        // The highlight path always rounds only the top corners, whatever style
                        // was passed.
                        using (GraphicsPath lightPath = GraphicsPathHelper.CreatePath(lightRect, radius, RoundStyle.Top, false))
                        {
                            using (SolidBrush b = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                            {
                                g.FillPath(b, lightPath);
                            }
                        }
                    }
                    #endregion

                    if (drawGlass)
                    {
                        // The glass area starts at the base position and is twice as long as the
                        // remaining span, so it runs past the far edge: height 30 with 0.45 gives
                        // a start 13.5 pixels down and a height of 33.
                        RectangleF glassRect = rect;
                        if (direction == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        ControlPaintEx.DrawGlass(g, glassRect, 170, 0);
                    }


                    #region draw border
                    // The border is drawn after the fill, highlight and glass so that none of them
                    // paints over it.
                    if (drawBorder)
                    {
                        using (GraphicsPath borderPath = GraphicsPathHelper.CreatePath(rect, radius, style, false))
                        {
                            using (Pen p = new Pen(borderColor))
                            {
                                g.DrawPath(p, borderPath);
                            }
                        }
                        // Inflate(-1,-1) moves each side in by one pixel, so the inner border sits
                        // just inside the outer one, 2 pixels narrower and shorter.
                        rect.Inflate(-1, -1);
                        using (GraphicsPath linePath = GraphicsPathHelper.CreatePath(rect, radius, style, false))
                        {
                            using (Pen p = new Pen(innerBorderColor))
                            {
                                g.DrawPath(p, linePath);
                            }
                        }
                    }
                    #endregion
                }                
                else  // No rounded corners
                {
                    // The square-cornered branch follows the same steps as the rounded one, using
                    // rectangles instead of paths.
                    g.FillRectangle(lgb, rect);
                    

                    #region light
                    if (baseColor.A > 80)
                    {
                        Rectangle lightRect = rect;
                        if (direction == LinearGradientMode.Vertical)
                            lightRect.Height = (int)(lightRect.Height * basePosition);
                        else
                            lightRect.Width = (int)(rect.Width * basePosition);

                        using (SolidBrush b = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                        {
                            g.FillRectangle(b, lightRect);
                        }
                    }
                    #endregion

                    #region glass
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (direction == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        // The square branch passes 200 where the rounded branch passes 170.
                        ControlPaintEx.DrawGlass(g, glassRect, 200, 0);
                    }
                    #endregion

                    #region draw border
                    if (drawBorder)
                    {
                        using (Pen p = new Pen(borderColor))
                        {
                            g.DrawRectangle(p, rect);
                        }
                        rect.Inflate(-1, -1);
                        using (Pen p = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(p, rect);
                        }
                    }
                    #endregion

                }
            }
            finally
            {
                // Only the gradient brush needs releasing here; every other GDI+ object is scoped
                // by its own using block.
                if (lgb != null) lgb.Dispose();
            }
        }

        /// <summary>
        /// Draws a small triangular arrow in the middle of the rectangle.
        /// </summary>
        internal static void DrawArrow(object g, Rectangle rect, ArrowDirection dir, object brush)
        {
            // Integer division puts the centre at the lower pixel for even sizes: an 11x11
            // rectangle at the origin gives (5,5), and a 10x10 one also gives (5,5).
            Point middlePoint = new Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2));
            Point[] arrow = null;

            switch (dir)
            {
                // Up is a 6-pixel-wide base two pixels below the centre with its tip two pixels
                // above.
                case ArrowDirection.Up:
                    arrow = new Point[3];
                    arrow[0] = new Point(middlePoint.X - 3, middlePoint.Y + 2);
                    arrow[1] = new Point(middlePoint.X + 3, middlePoint.Y + 2);
                    arrow[2] = new Point(middlePoint.X, middlePoint.Y - 2);
                    break;
                // Left and Right are 6 pixels tall and only 3 pixels deep, tip at the centre minus
                // or plus one pixel.
                case ArrowDirection.Left:
                    arrow = new Point[3];
                    arrow[0] = new Point(middlePoint.X + 2, middlePoint.Y - 3);
                    arrow[1] = new Point(middlePoint.X + 2, middlePoint.Y + 3);
                    arrow[2] = new Point(middlePoint.X - 1, middlePoint.Y);
                    break;
                case ArrowDirection.Right:
                    arrow = new Point[3];
                    arrow[0] = new Point(middlePoint.X - 2, middlePoint.Y - 3);
                    arrow[1] = new Point(middlePoint.X - 2, middlePoint.Y + 3);
                    arrow[2] = new Point(middlePoint.X + 1, middlePoint.Y);
                    break;
                // Down and any other enum value fall through to a downward triangle with its base
                // one pixel above the centre.
                default:
                    arrow = new Point[3];
                    arrow[0] = new Point(middlePoint.X - 3, middlePoint.Y - 1);
                    arrow[1] = new Point(middlePoint.X + 3, middlePoint.Y - 1);
                    arrow[2] = new Point(middlePoint.X, middlePoint.Y + 2);
                    break;
            }
            ((Graphics)g).FillPolygon((Brush)brush, arrow);
        }

        /// <summary>
        /// Draws an image with the given alpha; pure green pixels become transparent.
        /// </summary>
        internal static void DrawImageWithColorMatrix(object g, object image, Rectangle rect, float alpha)
        {
            Image img = (Image)image;
            ColorMap[] remapTable;

            // An identity matrix except for the alpha row, which multiplies each pixel's alpha by
            // the alpha argument: 0.5 halves opacity, 1 leaves the image unchanged.
            float[][] colorMatrixElements =
			{
				new float[] {1,  0,  0,  0, 0},
				new float[] {0,  1,  0,  0, 0},
				new float[] {0,  0,  1,  0, 0},
				new float[] {0,  0,  0, alpha, 0},
				new float[] {0, 0, 0, 0, 1}
			};

            ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);

            ImageAttributes imageAttributes = new ImageAttributes();
            try
            {
                ColorMap colorMap = new ColorMap();
                // Only exactly opaque pure green matches this map, and it becomes fully
                // transparent black; any other shade of green is drawn as is.
                colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
                colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
                remapTable = new ColorMap[1];
                remapTable[0] = colorMap;

                // Both adjustments are registered for ColorAdjustType.Bitmap, so they apply when a
                // bitmap is drawn; the whole source image, in pixels, is then scaled into rect.
                imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);
                imageAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                ((Graphics)g).DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imageAttributes);
            }
            finally
            {
                if (imageAttributes != null)
                {
                    imageAttributes.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds the given amounts to the channels of the base color, clamped to 0..255.
        /// </summary>
        /// <param name="baseColor"></param>
        /// <param name="A"></param>
        /// <param name="R"></param>
        /// <param name="G"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        internal static Color AdjustColorArgb(Color baseColor, int A, int R, int G, int B)
        {
            // Each offset is added to its channel, capped at 255 and floored at 0, and the
            // parameters are reused to hold the results. For a base of (255,200,250,10) and
            // offsets (0,35,24,9): alpha stays 255, red becomes 235, green 274 is capped to 255
            // and blue becomes 19; negative offsets darken and stop at 0.
            int a = baseColor.A;
            int r = baseColor.R;
            int g = baseColor.G;
            int b = baseColor.B;

            if (A + a > 255)
            {
                A = 255;
            }
            else
            {
                A = Math.Max(0, A + a);
            }

            if (R + r > 255)
            {
                R = 255;
            }
            else
            {
                R = Math.Max(0, R + r);
            }


            if (G + g > 255)
            {
                G = 255;
            }
            else
            {
                G = Math.Max(0, G + g);
            }


            if (B + b > 255)
            {
                B = 255;
            }
            else
            {
                B = Math.Max(0, B + b);
            }

            return Color.FromArgb(A, R, G, B);
        }
    }
}
