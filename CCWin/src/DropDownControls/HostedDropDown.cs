/*
 * A drop-down hosting a cell grid that closes itself when the grid reports a selection or table
 * size change, and gives the grid the renderer's drop-down background and keyboard focus when
 * shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CCWin.SkinControl;
using Handlers;
using TableControls;

namespace DropDownControls
{
	internal partial class HostedDropDown : ToolStripDropDown
	{
		private CellGridControl cellGrid;

		public HostedDropDown()
		{
			this.cellGrid = new CellGridControl();
			base.Items.Add(new ToolStripControlHost(cellGrid));
			cellGrid.TableSizeChanged += new TableSizeEventHandler(OnTableSizeChanged);
			cellGrid.SelectionChanged += new EventHandler(OnSelectionChanged);
		}

		public CellGridControl GetHostedControl()
		{
			return this.cellGrid;
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			this.Close(ToolStripDropDownCloseReason.CloseCalled);
		}

		private void OnTableSizeChanged(object sender, TableSizeEventArgs e)
		{
			this.Close(ToolStripDropDownCloseReason.CloseCalled);
		}

		protected override void OnOpening(CancelEventArgs e)
		{
			base.OnOpening(e);
			// The cast yields null for non-professional renderers, leaving the grid's background
			// unchanged.
			ToolStripProfessionalRenderer renderer = this.Renderer as ToolStripProfessionalRenderer;
			if (!GeneralUtil.IsNull(renderer))
			{
				cellGrid.BackColor = renderer.ColorTable.ToolStripDropDownBackground;
			}
		}

		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);
			// Focusing after opening lets the grid take keyboard input at once.
			cellGrid.Focus();
		}
	}
}
