/*
 * Draws a fixed-size colour palette from a bitmap resource, frames the swatch under the mouse and
 * reports the colour that is clicked. OnMouseMove records the pointer and moves a 14-pixel hover
 * frame. OnClick samples the bitmap at that recorded point, skips three listed colours and raises
 * ColorChanged. OnPaint draws the bitmap, the selected colour and the frame.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ColorPicker
{
	//颜色选择控件
	[Designer(typeof(CCWin.SkinControl.ColorBoxDesginer))]
	internal partial class ColorBox : Control
	{
		private Color selectedColor;
		private Point mousePoint;
		private Rectangle hoverRect;
		/// <summary>
		/// OnClick and OnMouseMove sample this bitmap at client coordinates, while OnPaint draws it
		/// into the 165 by 35 area.
		/// </summary>
		private object paletteImage = CCWin.Properties.Resources.k1ZKUr1YNI;
		private Color hoverColor;
		private object components;

		public ColorBox()
		{
			InitializeComponent();
			selectedColor = Color.Red;
			// A position of -100 keeps the frame off-screen, meaning no swatch is hovered.
			hoverRect = new Rectangle(-100, -100, 14, 14);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public Color SelectedColor
		{
			get { return selectedColor; }
		}
		public event ColorChangedHandler ColorChanged;
		protected virtual void OnColorChanged(CCWin.SkinControl.ColorChangedEventArgs e)
		{
			if (ColorChanged != null)
			{
				ColorChanged(this, e);
			}

		}
		protected override void OnClick(EventArgs e)
		{
			// Samples the point stored by the last OnMouseMove rather than a click location. Any
			// colour other than the three listed is stored and reported, even when it equals the
			// current selection.
			Color color = ((Bitmap)paletteImage).GetPixel(mousePoint.X, mousePoint.Y);
			if (color.ToArgb() != Color.FromArgb(255, 254, 254, 254).ToArgb()
				&& color.ToArgb() != Color.FromArgb(255, 0x85, 0x8d, 0x97).ToArgb()
				&& color.ToArgb() != Color.FromArgb(255, 110, 126, 149).ToArgb())
			{
				if (selectedColor != color)
				{
					selectedColor = color;
				}
				this.Invalidate();
				OnColorChanged(new CCWin.SkinControl.ColorChangedEventArgs(color));
			}
			base.OnClick(e);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			mousePoint = e.Location;
			try
			{
				Rectangle clientRectangle = this.ClientRectangle;
				if (clientRectangle.Contains(mousePoint))
				{
					Color color = ((Bitmap)paletteImage).GetPixel(mousePoint.X, mousePoint.Y);
					// Only a change in the sampled colour moves the frame and repaints, so motion
					// inside one swatch does nothing.
					if (color != hoverColor)
					{
						if (color.ToArgb() == Color.FromArgb(255, 254, 254, 254).ToArgb()
							|| color.ToArgb() == Color.FromArgb(255, 0x85, 0x8d, 0x97).ToArgb()
							|| color.ToArgb() == Color.FromArgb(255, 110, 126, 149).ToArgb()
							|| e.X <= 39)
						{
							hoverRect.X = hoverRect.Y = -100;
						}
						else
						{
							hoverRect.Y = ((e.Y > 17) ? 17 : 2);
							// Snaps to 15-pixel columns starting after x 39. For example, e.X 70
							// gives (31/15)*15+38 = 68, and e.Y 20 picks the lower row at 17.
							hoverRect.X = (e.X - 39) / 15 * 15 + 38;
						}
						this.Invalidate();
					}
					hoverColor = color;
				}
			}
			finally
			{
				base.OnMouseMove(e);
			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			hoverRect.X = (hoverRect.Y = -100);
			// Forgetting the colour lets the next move onto the same swatch frame it again.
			hoverColor = Color.Empty;
			this.Invalidate();
			base.OnMouseLeave(e);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			graphics.DrawImage((Image)paletteImage, new Rectangle(0, 0, 165, 35));
			graphics.DrawRectangle(Pens.SteelBlue, 0, 0, 164, 34);
			using (SolidBrush solidBrush = new SolidBrush(selectedColor))
			{
				graphics.FillRectangle(solidBrush, 9, 5, 24, 24);
			}
			graphics.DrawRectangle(Pens.DarkCyan, hoverRect);
			base.OnPaint(e);
		}
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Width and height are always forced to 165 by 35, so the size set in
			// InitializeComponent is overridden.
			base.SetBoundsCore(x, y, 165, 35, specified);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				((IDisposable)components).Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Size = new Size(203, 50);
			this.ResumeLayout(false);
		}
	}
}
namespace CCWin.SkinControl
{
	/// <summary>
	/// Carries the picked colour to ColorChanged handlers and is fixed at construction.
	/// </summary>
	public class ColorChangedEventArgs : EventArgs
	{
		private Color color;
		public Color Color
		{
			get
			{
				return color;
			}
		}
		public ColorChangedEventArgs(Color clr)
		{
			this.color = clr;
		}
	}
}
