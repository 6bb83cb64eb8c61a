/*
 * Implements a grid picker in which the user sizes a table with the keyboard or mouse. The
 * highlighted top-left block of cells is the selection. Committing it raises TableSizeChanged with
 * that size, or SelectionChanged when the selection is empty or cancelled. Table and selection
 * sizes pass through ClampSize against minTableSize and maxTableSize, and SetSelectionSize widens
 * the table as needed to cover the selection. GetGridBounds supplies the pixel geometry for
 * painting, hit testing, growth and UpdateSize, which resizes the control whenever the table, cell
 * scale or margin changes.
 */
using System;
using System.Windows.Forms;

namespace TableControls {
    internal partial class CellGridControl : System.Windows.Forms.Control {
        /// <summary>
        /// A zero on either axis of minTableSize or maxTableSize means that axis has no bound,
        /// because ClampSize and GrowTable only apply positive limits.
        /// </summary>
        private System.Drawing.Size minTableSize;
        private System.Drawing.Size maxTableSize;
        private System.Drawing.Size tableSize;
        /// <summary>
        /// Number of highlighted columns and rows, counted from the top-left cell; a zero axis
        /// means nothing is selected.
        /// </summary>
        private System.Drawing.Size selectionSize;
        /// <summary>
        /// Text drawn centred under the grid; SetSelectionSize replaces it whenever the selection
        /// changes.
        /// </summary>
        private string caption;
        /// <summary>
        /// Pixel pitch of one cell including the gap; the drawn square is cellScale - margin - 1
        /// pixels, 21 with the defaults.
        /// </summary>
        private int cellScale;
        /// <summary>
        /// Spacing in pixels around the grid and between the grid and the caption.
        /// </summary>
        private int margin;
        private System.Drawing.Color selectionColor;
        private System.Drawing.Color borderColor;
        private System.Drawing.Color textColor;
        /// <summary>
        /// True while the pointer drives the selection; arrow keys clear it so mouse movement stops
        /// overriding the keyboard choice, and OnVisibleChanged sets it again.
        /// </summary>
        private bool trackMouse;
        public event Handlers.TableSizeEventHandler TableSizeChanged;
        public event System.EventHandler SelectionChanged;

        public CellGridControl() {
            // The defaults give a 5 by 4 table with no minimum and a 10 by 10 maximum, so
            // UpdateSize at the end makes the control 24 * 5 + 2 * 3 = 126 pixels wide and 96 + 4
            // + Font.Height high.
            minTableSize = new System.Drawing.Size(
                0, 0);
            maxTableSize = new System.Drawing.Size(
                10, 10);
            tableSize = new System.Drawing.Size(
                5, 4);
            selectionSize = new System.Drawing.Size(
                0, 0);
            caption = ResourceStrings.ResourceStrings.
                F5dtRJAvn7(10030);
            cellScale = 24;
            margin = 2;
            selectionColor = System.Drawing.SystemColors.Highlight;
            borderColor = System.Drawing.SystemColors.WindowText;
            textColor = System.Drawing.SystemColors.WindowText;
            trackMouse = true;
            // ResizeRedraw makes every size change from UpdateSize repaint the whole grid, and
            // double buffering keeps that repaint from flickering.
            DoubleBuffered = true;
            SetStyle(System.Windows.Forms.
                ControlStyles.ResizeRedraw,
                true);
            UpdateSize();
        }

        public new int Margin() {
            return margin;
        }

        public void SetMargin(int value) {
            // A margin must be at least 1 and below CellScale, so the drawn cell size CellScale -
            // margin - 1 stays zero or more; with a scale of 24, the largest accepted margin is
            // 23.
            if (value <= 0 || value + 1 > CellScale()) {
                throw new System.
                    ArgumentOutOfRangeException();
            }
            if (margin != value) {
                margin = value;
                UpdateSize();
            }
        }

        public int CellScale() {
            return cellScale;
        }

        public void SetCellScale(int value) {
            if (value <= 4) {
                throw new System.
                    ArgumentOutOfRangeException();
            }
            if (cellScale != value) {
                cellScale = value;
                UpdateSize();
            }
        }

        public System.Drawing.Size MinTableSize() {
            return minTableSize;
        }

        public void SetMinTableSize(System.Drawing.Size value) {
            // A positive axis must stay strictly below the same positive axis of maxTableSize,
            // because this value is the floor and that one is the ceiling. With the default
            // ceiling of 10, a width of 10 throws and a width of 9 is accepted.
            if (value.Width < 0 || value.Height < 0
                || (value.Width > 0 && value.Width >= maxTableSize.Width)
                || (value.Height > 0 && value.Height >= maxTableSize.Height)) {
                throw new System.
                    ArgumentOutOfRangeException();
            }
            minTableSize = value;
            // Reapplying the selection through ClampSize brings it up to a raised minimum, and
            // SetSelectionSize then widens the table if needed.
            SetSelectionSize(ClampSize(SelectionSize()));
        }

        public System.Drawing.Size MaxTableSize() {
            return maxTableSize;
        }

        public void SetMaxTableSize(System.Drawing.Size value) {
            // A positive axis must stay strictly above the same positive axis of minTableSize, for
            // the same reason given in SetMinTableSize.
            if (value.Width < 0 || value.Height < 0
                || (value.Width > 0 && value.Width <= minTableSize.Width)
                || (value.Height > 0 && value.Height <= minTableSize.Height)) {
                throw new System.
                    ArgumentOutOfRangeException();
            }
            maxTableSize = value;
            // The selection is clamped before the table because SetSelectionSize may widen the
            // table; the second call then brings the table back under a lowered maximum.
            SetSelectionSize(ClampSize(SelectionSize()));
            SetTableSize(ClampSize(TableSize()));
        }

        public System.Drawing.Size TableSize() {
            return tableSize;
        }

        public void SetTableSize(System.Drawing.Size value) {
            System.Drawing.Size size = ClampSize(value);
            // The comparison follows clamping, so a request outside the bounds that clamps to the
            // current size does nothing.
            if (tableSize != size) {
                tableSize = size;
                UpdateSize();
            }
        }

        public System.Drawing.Size SelectionSize() {
            return selectionSize;
        }

        public void SetSelectionSize(System.Drawing.Size value) {
            System.Drawing.Size size = ClampSize(value);
            if (selectionSize != size) {
                selectionSize = size;
                // The caption shows the selection's dimensions only when both axes are positive;
                // otherwise a fixed resource string is used.
                caption = selectionSize.Width > 0 && selectionSize.Height > 0 ? string.Format(
                    ResourceStrings.ResourceStrings.F5dtRJAvn7(10062),
                    selectionSize.Width, selectionSize.Height)
                    : ResourceStrings.ResourceStrings.
                    F5dtRJAvn7(10046);
                Invalidate();
            }
            // Each table axis is raised to at least the selection, so a 7 by 2 selection on a 5 by
            // 4 table gives 7 by 4. This runs even when the selection did not change.
            size.Width = Math.Max(size.Width, TableSize().Width);
            size.Height = Math.Max(size.Height, TableSize().Height);
            SetTableSize(size);
        }

        /// <summary>
        /// Maps a client point to a cell by dividing its offset from the grid origin by CellScale.
        /// With the defaults the grid starts at (4, 2), so (53, 30) gives column 49 / 24 = 2 and
        /// row 28 / 24 = 1.
        /// </summary>
        protected CellGridControl.HitInfo HitTest(System.Drawing.Point location) {
            CellGridControl.HitInfo hit = default(CellGridControl.HitInfo);
            System.Drawing.Rectangle bounds = GetGridBounds();
            if (bounds.Contains(location)) {
                hit.Area = CellGridControl.HitArea.Table;
                hit.Column = (location.X - bounds.X) / CellScale();
                hit.Row = (location.Y - bounds.Y) / CellScale();
            } else {
                // Points below the grid, where the caption is drawn, report Caption, and points to
                // the left, right or above report None; both leave Column and Row at -1.
                hit.Area = location.Y > bounds.Bottom
                    ? CellGridControl.HitArea.Caption
                    : CellGridControl.HitArea.None;
                hit.Column = -1;
                hit.Row = -1;
            }
            return hit;
        }

        /// <summary>
        /// Raised by Escape and by a commit with an empty selection, reporting that no table size
        /// was chosen.
        /// </summary>
        protected virtual void OnSelectionChanged(System.EventArgs e) {
            if (!CCWin.SkinControl.GeneralUtil.IsNull(
                SelectionChanged)) {
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Receives the committed selection size from CommitSelection.
        /// </summary>
        protected virtual void OnTableSizeChanged(CCWin.SkinControl.TableSizeEventArgs
            e) {
            if (!CCWin.SkinControl.GeneralUtil.IsNull(TableSizeChanged)) {
                TableSizeChanged(this, e);
            }
        }

        /// <summary>
        /// Showing the control again restores mouse tracking that arrow keys may have turned off.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e) {
            base.OnVisibleChanged(e);
            if (Visible) {
                trackMouse = true;
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs
            e) {
            base.OnPaint(e);
            System.Drawing.Brush cellBrush = new System.Drawing.SolidBrush(selectionColor);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(borderColor)) {
                // DrawRectangle's outline spans cellSize + 1 pixels, so with the defaults each
                // 22-pixel square leaves a 2-pixel gap before the next cell 24 pixels on.
                int cellSize = CellScale() - Margin() - 1;
                System.Drawing.Rectangle cell = new System.Drawing.Rectangle(
                    0, GetGridBounds().Top, cellSize, cellSize);
                for (int row = 0; row < tableSize.Height; row++) {
                    cell.X = GetGridBounds().Left;
                    for (int column = 0; column < tableSize.Width; column++) {
                        // Selected cells are filled before their outline is drawn, so the border
                        // stays visible over the fill.
                        if (column < selectionSize.Width && row < selectionSize.Height) {
                            e.Graphics.FillRectangle(cellBrush, cell);
                        }
                        e.Graphics.DrawRectangle(pen, cell);
                        cell.X += CellScale();
                    }
                    cell.Y += CellScale();
                }
            }
            cellBrush.Dispose();
            using (System.Drawing.Brush textBrush = new System.Drawing.SolidBrush(textColor)) {
                System.Drawing.Rectangle textBounds = ClientRectangle;
                // The caption band starts one margin below the grid and is one font line high,
                // matching the height added in CalculateControlSize.
                textBounds.Y = GetGridBounds().
                    Bottom + Margin();
                textBounds.Height = Font.Height;
                using (System.Drawing.StringFormat format = new System.Drawing.StringFormat()) {
                    format.LineAlignment = System.Drawing.StringAlignment.Center;
                    format.Alignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(caption, Font,
                        textBrush, (System.Drawing.RectangleF)textBounds, format);
                }
            }
        }

        /// <summary>
        /// Arrow keys resize the selection one cell at a time, Return commits, and every case
        /// except Escape ends in UpdateSelection; keys not handled here go on to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys
            keyData) {
            bool handled = true;
            System.Drawing.Size size = SelectionSize();
            switch (keyData) {
                // Escape reports through SelectionChanged and returns before UpdateSelection, so
                // the selection is left unchanged.
                case System.Windows.Forms.Keys.Escape:
                    OnSelectionChanged(new System.EventArgs());
                    return true;
                case System.Windows.Forms.Keys.Return:
                    CommitSelection();
                    break;
                case System.Windows.Forms.Keys.Left:
                    trackMouse = false;
                    if (size.Width > 0) {
                        size.Width -= 1;
                    }
                    break;
                case System.Windows.Forms.Keys.Up:
                    trackMouse = false;
                    if (size.Height > 0) {
                        size.Height -= 1;
                    }
                    break;
                case System.Windows.Forms.Keys.Right:
                    trackMouse = false;
                    size.Width += 1;
                    // Moving right from an empty selection also makes the height 1, so the first
                    // press selects one cell rather than a zero-height block; Down does the same
                    // for the width.
                    size.Height = Math.Max(1, size.Height);
                    break;
                case System.Windows.Forms.Keys.Down:
                    trackMouse = false;
                    size.Height += 1;
                    size.Width = Math.Max(1, size.Width);
                    break;
                default:
                    handled = false;
                    break;
            }
            UpdateSelection(size);
            if (handled) {
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs
            e) {
            base.OnMouseDown(e);
            CellGridControl.HitInfo hit = HitTest(e.Location);
            // A click while the keyboard has taken over, or a click on the caption, commits the
            // current selection at once and releases capture.
            if (!trackMouse || hit.Area == CellGridControl.HitArea.Caption) {
                Capture = false;
                CommitSelection();
                return;
            }
            // A press inside the grid captures the mouse so that later moves and the release are
            // still received, and it grows the table at once if it lands within a margin of the
            // right or bottom edge.
            if (hit.Area == CellGridControl.HitArea.Table) {
                GrowTableTo(e.Location);
                Capture = true;
            }
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseUp(e);
            // Releasing after a captured press commits, so pressing, dragging and releasing
            // chooses a size.
            if (Capture) {
                Capture = false;
                CommitSelection();
            }
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs
            e) {
            base.OnMouseMove(e);
            if (!trackMouse) {
                return;
            }
            CellGridControl.HitInfo hit = HitTest(e.Location);
            // While dragging, the table grows as the pointer passes the right or bottom edge.
            if (Capture) {
                GrowTableTo(e.Location);
            }
            // The selection follows the pointer: cell (2, 1) selects 3 by 2, and any point off the
            // grid clears it to 0 by 0.
            SetSelectionSize(hit.Area == CellGridControl.HitArea.Table
                ? new System.Drawing.Size(hit.Column + 1, hit.Row + 1)
                : new System.Drawing.Size(0, 0));
        }

        /// <summary>
        /// The grid sits 2 * margin from the left and one margin from the top, and its size is
        /// CellScale times the table's columns and rows.
        /// </summary>
        private System.Drawing.Rectangle GetGridBounds() {
            int width = CellScale() * TableSize().Width;
            int height = CellScale() * TableSize().Height;
            return new System.Drawing.Rectangle(Margin() * 2,
                Margin(), width, height);
        }

        /// <summary>
        /// Adds three margins across (two on the left, one on the right) and, down, one margin
        /// above the grid, one between the grid and the caption, and the caption's font height.
        /// </summary>
        private System.Drawing.Size CalculateControlSize() {
            return GetGridBounds().
                Size + new System.Drawing.Size(Margin() * 3,
                Margin() * 2 + Font.Height);
        }

        private void UpdateSize() {
            Size = CalculateControlSize();
        }

        private void UpdateSelection(System.Drawing.Size value) {
            // The comparison uses the clamped value, so a keyboard step past a bound changes
            // nothing. Otherwise the table grows by however far the new selection exceeds it on
            // each axis, and by zero where it already fits.
            if (SelectionSize() != ClampSize(value)) {
                SetSelectionSize(value);
                GrowTable(new
                    System.Drawing.Size(Math.Max(
                    0, SelectionSize().Width - TableSize().Width),
                    Math.Max(0, SelectionSize().Height
                    - TableSize().Height)));
            }
        }

        private void CommitSelection() {
            // A selection with both axes positive is reported as the chosen table size; an empty
            // one is reported through SelectionChanged instead.
            System.Drawing.Size size = SelectionSize();
            if (size.Width > 0 && size.Height > 0) {
                OnTableSizeChanged(new
                    CCWin.SkinControl.TableSizeEventArgs(SelectionSize()));
            } else {
                OnSelectionChanged(new
                    System.EventArgs());
            }
        }

        /// <summary>
        /// Limits an axis only where the matching bound is positive. With a 10 by 10 maximum and no
        /// minimum, 12 by 3 becomes 10 by 3 and 0 by 0 stays 0 by 0.
        /// </summary>
        private System.Drawing.Size ClampSize(System.Drawing.Size value) {
            if (MinTableSize().Width > 0) {
                value.Width = Math.Max(MinTableSize().Width,
                    value.Width);
            }
            if (MaxTableSize().Width > 0) {
                value.Width = Math.Min(MaxTableSize().Width,
                    value.Width);
            }
            if (MinTableSize().Height > 0) {
                value.Height = Math.Max(MinTableSize().Height,
                    value.Height);
            }
            if (MaxTableSize().Height > 0) {
                value.Height = Math.Min(
                    MaxTableSize().Height, value.Height);
            }
            return value;
        }

        private void GrowTableTo(System.Drawing.Point location) {
            System.Drawing.Rectangle bounds = GetGridBounds();
            System.Drawing.Size growth = new System.Drawing.Size(0,
                0);
            // An axis grows once the point lies past the grid edge minus one margin. Integer
            // division truncates toward zero, so with the default right edge at 124, x = 123 gives
            // -1 / 24 + 1 = 1 column and x = 150 gives 26 / 24 + 1 = 2.
            if (location.X > bounds.Right - Margin()) {
                growth.Width = (location.X - bounds.Right)
                    / CellScale() + 1;
            }
            if (location.Y > bounds.Bottom - Margin()) {
                growth.Height = (location.Y - bounds.Bottom)
                    / CellScale() + 1;
            }
            GrowTable(growth);
        }

        private void GrowTable(System.Drawing.Size growth) {
            System.Drawing.Size size = TableSize();
            // Growth on an axis is applied whole or not at all: if it would pass a positive
            // maximum, that axis stays as it is, so a 9-column table with a maximum of 10 ignores
            // a growth of 2.
            if (growth.Width > 0 && (MaxTableSize().Width <= 0
                || TableSize().Width + growth.Width <= MaxTableSize().Width)) {
                size.Width += growth.Width;
            }
            if (growth.Height > 0 && (MaxTableSize().Height <= 0
                || TableSize().Height + growth.Height <= MaxTableSize().Height)) {
                size.Height += growth.Height;
            }
            // SetTableSize clamps again and resizes the control only if the size changed.
            SetTableSize(size);
        }

        /// <summary>
        /// Result of HitTest: the area hit and, for Table, the zero-based cell; Column and Row are
        /// -1 elsewhere.
        /// </summary>
        protected struct HitInfo {
            public CellGridControl.HitArea Area;
            public int Column;
            public int Row;
        }
    }
}
