using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ColorWidgets;

namespace ColorPalette
{
	/// <summary>
	/// 调色板：ColorTable 的 40 种颜色排成 5 行 8 列，下方一行打开“其他颜色”对话框（StringTable 的最后一项）。
	/// 点选颜色后引发 ColorChanged。
	/// </summary>
	internal partial class Palette : Control
	{
		private const int Columns = 8;

		private const int CellSize = 18;

		private readonly ColorSwatch[] swatches = CreateSwatches();

		private readonly ToolTip toolTip = new ToolTip();

		private Color selectedColor;

		private int hoverIndex = -1;

		public event ColorPicker.ColorBox.ColorChangedHandler ColorChanged;

		public Color SelectedColor
		{
			get { return selectedColor; }
			set
			{
				selectedColor = value;
				foreach (ColorSwatch swatch in swatches)
				{
					swatch.SetSelected(ColorsEqual(swatch.GetColor(), value));
				}
				Invalidate();
			}
		}

		protected override Size DefaultSize
		{
			get { return new Size(Columns * CellSize + 4, GetMoreBounds().Bottom + 2); }
		}

		private static ColorSwatch[] CreateSwatches()
		{
			Color[] colors = (Color[])ColorTable;
			ColorSwatch[] result = new ColorSwatch[colors.Length];
			for (int i = 0; i < colors.Length; i++)
			{
				result[i] = new ColorSwatch(colors[i]);
			}
			return result;
		}

		private static Rectangle GetSwatchBounds(int index)
		{
			return new Rectangle(2 + index % Columns * CellSize, 2 + index / Columns * CellSize, CellSize, CellSize);
		}

		private Rectangle GetMoreBounds()
		{
			return new Rectangle(2, GetSwatchBounds(swatches.Length - 1).Bottom + 4, Columns * CellSize, 22);
		}

		private int HitTest(Point location)
		{
			for (int i = 0; i < swatches.Length; i++)
			{
				if (GetSwatchBounds(i).Contains(location))
				{
					return i;
				}
			}
			return -1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < swatches.Length; i++)
			{
				Rectangle bounds = GetSwatchBounds(i);
				if (swatches[i].GetSelected() || swatches[i].GetHighlighted())
				{
					e.Graphics.FillRectangle(swatches[i].GetSelected() ? SystemBrushes.Highlight : SystemBrushes.ControlDark, bounds);
				}
				bounds.Inflate(-3, -3);
				using (SolidBrush brush = new SolidBrush(swatches[i].GetColor()))
				{
					e.Graphics.FillRectangle(brush, bounds);
				}
				e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
			}
			Rectangle more = GetMoreBounds();
			e.Graphics.DrawRectangle(SystemPens.ControlDark, more.X, more.Y, more.Width - 1, more.Height - 1);
			TextRenderer.DrawText(e.Graphics, ((string[])StringTable)[swatches.Length], Font, more, ForeColor);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int index = HitTest(e.Location);
			if (index == hoverIndex)
			{
				return;
			}
			hoverIndex = index;
			for (int i = 0; i < swatches.Length; i++)
			{
				swatches[i].SetHighlighted(i == index);
			}
			// Each colour's caption pairs with it by index in StringTable.
			toolTip.SetToolTip(this, index < 0 ? null : ((string[])StringTable)[index]);
			Invalidate();
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave(e);
			hoverIndex = -1;
			foreach (ColorSwatch swatch in swatches)
			{
				swatch.SetHighlighted(false);
			}
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int index = HitTest(e.Location);
			if (index >= 0)
			{
				ChooseColor(swatches[index].GetColor());
			}
			else if (GetMoreBounds().Contains(e.Location))
			{
				using (ColorDialog dialog = new ColorDialog { Color = selectedColor, FullOpen = true })
				{
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						ChooseColor(dialog.Color);
					}
				}
			}
		}

		private void ChooseColor(Color color)
		{
			SelectedColor = color;
			if (ColorChanged != null)
			{
				ColorChanged(this, new ColorChangedEventArgs(color));
			}
		}
	}
}
