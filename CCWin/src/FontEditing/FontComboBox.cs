/*
 * A toolbar drop-down that lists every installed font family by name and draws each entry in its
 * own typeface, at the size set by FontSize. The families are loaded lazily, the first time the
 * control gains focus or its text changes while the list is empty. Drawing takes each entry's font
 * from a cache of Font objects keyed by family name. That cache is emptied whenever the item
 * height is recomputed, which happens when FontSize or the control's Font changes. Callers set the
 * selection by name or by Font. While such a change raises SelectedIndexChanged,
 * GetUpdatingSelection returns true, so handlers can tell it apart from a user's pick.
 */
using CCWin.SkinControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FontEditing
{
	internal class FontComboBox : ToolStripComboBox
	{
		/// <summary>
		/// Owns every Font it holds: ClearFontCache disposes them, so a Font returned by
		/// GetItemFont must not be kept past the next height update.
		/// </summary>
		private readonly Dictionary<string, Font> fontCache;

		/// <summary>
		/// Row height in pixels, shared by all items through MeasureItemHandler.
		/// </summary>
		private int itemHeight;

		private int fontSize;

		private StringFormat stringFormat;

		/// <summary>
		/// Set true just before a programmatic SelectedIndex change; OnSelectedIndexChanged and
		/// OnClick reset it after the base handlers have run.
		/// </summary>
		private bool updatingSelection;

		/// <summary>
		/// Scratch results of the linear scan in SetSelectedFontName and SetSelectedFont: the scan
		/// counts up to the match index.
		/// </summary>
		private int matchIndex;

		private bool matchFound;

		public event EventHandler FontSizeChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FontComboBox()
		{
			this.fontCache = new Dictionary<string, Font>();
			this.OwnerDrawMode = DrawMode.OwnerDrawVariable;
			if (!GeneralUtil.IsNull(this.ComboBox))
			{
				this.ComboBox.DrawItem += DrawItemHandler;
				this.ComboBox.MeasureItem += MeasureItemHandler;
			}
			this.SortItems = true;
			// The setter already calls UpdateItemHeight through OnFontSizeChanged, so the next
			// line measures a second time with the same values.
			this.FontSize = 12;
			this.UpdateItemHeight();
			this.UpdateStringFormat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			this.ClearFontCache();
			if (!GeneralUtil.IsNull(this.stringFormat))
			{
				this.stringFormat.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawItemHandler(object sender, DrawItemEventArgs e)
		{
			// Skips out-of-range indices, such as the -1 sent when drawing the edit area with no
			// selection.
			if (e.Index <= -1 || e.Index >= this.Items.Count)
			{
				return;
			}
			e.DrawBackground();
			if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
			{
				e.DrawFocusRectangle();
			}
			SolidBrush brush = new SolidBrush(e.ForeColor);
			try
			{
				string text = this.Items[e.Index].ToString();
				// The text is clipped to the item bounds with an ellipsis, and it follows the
				// direction built into stringFormat.
				e.Graphics.DrawString(text, this.GetItemFont(text), brush, (RectangleF)e.Bounds, this.stringFormat);
			}
			finally
			{
				if (brush != null)
				{
					brush.Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			this.updatingSelection = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			// Reset only after base has raised SelectedIndexChanged, so subscribers still read
			// true for a change made by SetSelectedFontName or SetSelectedFont.
			this.updatingSelection = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			this.UpdateItemHeight();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnGotFocus(EventArgs e)
		{
			// Filling the list here delays the cost of enumerating installed families until the
			// user first focuses the control.
			this.LoadFontFamilies();
			base.OnGotFocus(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void MeasureItemHandler(object sender, MeasureItemEventArgs e)
		{
			if (e.Index > -1 && e.Index < this.Items.Count)
			{
				e.ItemHeight = this.itemHeight;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnRightToLeftChanged(EventArgs e)
		{
			base.OnRightToLeftChanged(e);
			this.UpdateStringFormat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// Text may be set before the list is filled; loading here lets that text select its
			// matching family, for example "Arial" selecting the Arial entry.
			if (this.Items.Count == 0)
			{
				this.LoadFontFamilies();
				int index = this.FindStringExact(this.Text);
				if (index != -1)
				{
					this.SelectedIndex = index;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFontFamilies()
		{
			// Runs once: any existing items stop a reload, so the list is not refreshed when fonts
			// are installed later.
			if (this.Items.Count != 0)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			FontFamily[] fontFamilies = FontFamily.Families;
			for (int i = 0; i < fontFamilies.Length; i++)
			{
				FontFamily fontFamily = fontFamilies[i];
				this.Items.Add(fontFamily.Name);
			}
			Cursor.Current = Cursors.Default;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public DrawMode OwnerDrawMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!GeneralUtil.IsNull(this.ComboBox))
				{
					return this.ComboBox.DrawMode;
				}
				return DrawMode.Normal;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (!GeneralUtil.IsNull(this.ComboBox))
				{
					this.ComboBox.DrawMode = value;
				}
			}
		}

		[DefaultValue(12)]
		[Category("Appearance")]
		public int FontSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.fontSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.fontSize = value;
				// No range check is made; the new size is used by the next font created in
				// TryCreateFont and by UpdateItemHeight.
				OnFontSizeChanged(EventArgs.Empty);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool SortItems
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.Sorted;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.Sorted = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetUpdatingSelection()
		{
			return this.updatingSelection;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetUpdatingSelection(bool value)
		{
			this.updatingSelection = value;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetSelectedFontName()
		{
			if (this.SelectedIndex > -1)
			{
				return GetItemName(this.SelectedItem);
			}
			return string.Empty;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedFontName(string fontName)
		{
			this.matchFound = false;
			this.matchIndex = 0;
			IEnumerator enumerator = this.Items.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					object currentItem = enumerator.Current;
					// Exact, case-sensitive comparison. With items "Arial", "Calibri" and the name
					// "Calibri", matchIndex ends at 1. With no match, the selection is left as it
					// was.
					if (GetItemName(currentItem) == fontName)
					{
						this.matchFound = true;
						break;
					}
					this.matchIndex++;
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			if (this.matchFound)
			{
				this.updatingSelection = true;
				this.SelectedIndex = this.matchIndex;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Font GetSelectedFont()
		{
			if (this.SelectedIndex > -1)
			{
				// Items hold family names: the caller gets its own copy of the font the item is drawn in.
				return (Font)this.GetItemFont(GetItemName(this.SelectedItem)).Clone();
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetSelectedFont(Font font)
		{
			this.matchFound = false;
			this.matchIndex = 0;
			IEnumerator enumerator = this.Items.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					object currentItem = enumerator.Current;
					if (GetItemName(currentItem) == font.Name)
					{
						this.matchFound = true;
						break;
					}
					this.matchIndex++;
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			if (this.matchFound)
			{
				this.updatingSelection = true;
				this.SelectedIndex = this.matchIndex;
			}
		}

		private static string GetItemName(object item)
		{
			Font font = item as Font;
			if (font != null)
			{
				return font.Name;
			}
			// Non-Font items, such as the family names this control adds, are compared by their
			// string form.
			return Convert.ToString(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateItemHeight()
		{
			// Cached fonts were built at the old size, so they are dropped and rebuilt lazily by
			// GetItemFont.
			this.ClearFontCache();
			Font font = new Font(this.Font.FontFamily, this.FontSize);
			try
			{
				Size size = TextRenderer.MeasureText(ResourceStrings.ResourceStrings.F5dtRJAvn7(10122), font);
				// Two pixels of padding: a sample measured 18 pixels high gives rows 20 pixels
				// high.
				this.itemHeight = size.Height + 2;
			}
			finally
			{
				if (font != null)
				{
					font.Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsRightToLeft(Control control)
		{
			// Inherit walks up the parent chain; a chain that ends in Inherit with no parent
			// counts as left-to-right.
			if (control.RightToLeft == RightToLeft.Yes)
			{
				return true;
			}
			if (control.RightToLeft == RightToLeft.Inherit && !GeneralUtil.IsNull(control.Parent))
			{
				return this.IsRightToLeft(control.Parent);
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearFontCache()
		{
			// fontCache is assigned in the constructor body, after the base constructor has run,
			// so an override called earlier would find it null.
			if (GeneralUtil.IsNull(this.fontCache))
			{
				return;
			}
			Dictionary<string, Font>.KeyCollection.Enumerator enumerator = this.fontCache.Keys.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					this.fontCache[current].Dispose();
				}
			}
			finally
			{
				enumerator.Dispose();
			}
			this.fontCache.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateStringFormat()
		{
			if (!GeneralUtil.IsNull(this.stringFormat))
			{
				this.stringFormat.Dispose();
			}
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.HotkeyPrefix = HotkeyPrefix.None;
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;
			this.stringFormat = format;
			// Direction is fixed when the format is built, so it has to be rebuilt whenever
			// RightToLeft changes. Mono's ToolStripControlHost sets RightToLeft before the combo box
			// is hosted, so ComboBox can still be null here.
			if (!GeneralUtil.IsNull(this.ComboBox) && this.IsRightToLeft(this.ComboBox))
			{
				this.stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Font GetItemFont(string fontName)
		{
			lock (this.fontCache)
			{
				if (!this.fontCache.ContainsKey(fontName))
				{
					// Some families have no regular style and the Font constructor throws for
					// them. Styles are therefore tried in turn: a bold-only family fails Regular
					// and succeeds at Bold. A clone of the control's own font is the last resort.
					Font font = TryCreateFont(fontName, FontStyle.Regular)
						?? TryCreateFont(fontName, FontStyle.Bold)
						?? TryCreateFont(fontName, FontStyle.Italic)
						?? TryCreateFont(fontName, FontStyle.Bold | FontStyle.Italic)
						?? (Font)this.Font.Clone();
					this.fontCache.Add(fontName, font);
				}
			}
			// Fonts are created and cached inside the lock, but this read happens after the lock
			// is released.
			return this.fontCache[fontName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Font TryCreateFont(string fontName, FontStyle style)
		{
			try
			{
				return new Font(fontName, this.FontSize, style);
			}
			catch
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFontSizeChanged(EventArgs e)
		{
			// The handler is copied to a local so the null check and the call use the same
			// delegate.
			EventHandler handler = this.FontSizeChanged;
			if (!GeneralUtil.IsNull(handler))
			{
				handler(this, e);
			}
			// Subscribers run before the height is recomputed and the cache cleared.
			this.UpdateItemHeight();
		}
	}
}
