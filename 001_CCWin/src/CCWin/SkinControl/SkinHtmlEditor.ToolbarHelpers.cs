namespace CCWin.SkinControl
{
    using CCWin;
    using CCWin.SkinClass;
    using ColorControls;
    using System;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using FontEditing;

    public sealed partial class SkinHtmlEditor : UserControl
    {
        /// <summary>
        /// Each helper takes its target as object and casts it, so passing the wrong control type
        /// throws InvalidCastException at the call, not at compile time. NoInlining keeps every
        /// helper a distinct call that the JIT will not fold into its caller. The += adds a
        /// handler, so calling this twice makes the handler run twice per navigation. A null
        /// delegate adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWebBrowserNavigatingHandler(object a, object b) { ((WebBrowser)a).Navigating += ((WebBrowserNavigatingEventHandler)b); }
        /// <summary>
        /// This only sets the flag. Drop events still need their own handlers to do anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object a, bool b) { ((Control)a).AllowDrop = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuArrowColor(object a, Color value) { ((SkinContextMenuStrip)a).Arrow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuBackColor(object a, Color value) { ((SkinContextMenuStrip)a).Back = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuBackRadius(object a, int value) { ((SkinContextMenuStrip)a).BackRadius = value; }
        /// <summary>
        /// Alpha is always 255, so the result is fully opaque. Each of the three components must
        /// lie in 0..255, or Color.FromArgb throws ArgumentException. For example, (255, 0, 0)
        /// gives opaque red and (256, 0, 0) throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromRgb(int a, int b, int c) { return Color.FromArgb(a, b, c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuBaseColor(object a, Color value) { ((SkinContextMenuStrip)a).Base = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuDropDownImageSeparatorColor(object a, Color value) { ((SkinContextMenuStrip)a).DropDownImageSeparator = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuForeColor(object a, Color value) { ((SkinContextMenuStrip)a).Fore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuHoverForeColor(object a, Color value) { ((SkinContextMenuStrip)a).HoverFore = value; }
        /// <summary>
        /// The value is forwarded to the context menu's ItemAnamorphosis property unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemAnamorphosis(object a, bool value) { ((SkinContextMenuStrip)a).ItemAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemBorderColor(object a, Color value) { ((SkinContextMenuStrip)a).ItemBorder = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemBorderVisible(object a, bool value) { ((SkinContextMenuStrip)a).ItemBorderShow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemHoverColor(object a, Color value) { ((SkinContextMenuStrip)a).ItemHover = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemPressedColor(object a, Color value) { ((SkinContextMenuStrip)a).ItemPressed = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemRadius(object a, int value) { ((SkinContextMenuStrip)a).ItemRadius = value; }
        /// <summary>
        /// RoundStyle chooses which corners ItemRadius rounds. A radius with no rounded corners has
        /// no visible effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemRadiusStyle(object a, RoundStyle value) { ((SkinContextMenuStrip)a).ItemRadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemSplitterColor(object a, Color value) { ((SkinContextMenuStrip)a).ItemSplitter = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuRadiusStyle(object a, RoundStyle value) { ((SkinContextMenuStrip)a).RadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleAnamorphosis(object a, bool value) { ((SkinContextMenuStrip)a).TitleAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleColor(object a, Color value) { ((SkinContextMenuStrip)a).TitleColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleRadius(object a, int value) { ((SkinContextMenuStrip)a).TitleRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleRadiusStyle(object a, RoundStyle value) { ((SkinContextMenuStrip)a).TitleRadiusStyle = value; }
        /// <summary>
        /// The object is returned as is. Callers cast it to Image when assigning it to an item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCopyImage() { return global::CCWin.Properties.Resources.Copy; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCutImage() { return global::CCWin.Properties.Resources.Cut; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPasteImage() { return global::CCWin.Properties.Resources.Paste; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeleteImage() { return global::CCWin.Properties.Resources.Delete; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFindImage() { return global::CCWin.Properties.Resources.Find; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemoveFormatImage() { return global::CCWin.Properties.Resources.RemoveFormat; }
        /// <summary>
        /// Unlike its neighbours, this calls a method instead of reading a named resource property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectAllImage() { return global::CCWin.Properties.Resources.GetComputedImage(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripArrowColor(object a, Color value) { ((SkinToolStrip)a).Arrow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object a, Color value) { ((SkinToolStrip)a).Back = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackRadius(object a, int value) { ((SkinToolStrip)a).BackRadius = value; }
        /// <summary>
        /// BackRectangle is passed by value, so later edits to the caller's Rectangle do not reach
        /// the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackRectangle(object a, Rectangle value) { ((SkinToolStrip)a).BackRectangle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseColor(object a, Color value) { ((SkinToolStrip)a).Base = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeColor(object a, Color value) { ((SkinToolStrip)a).BaseFore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosis(object a, bool value) { ((SkinToolStrip)a).BaseForeAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosisBorder(object a, int value) { ((SkinToolStrip)a).BaseForeAnamorphosisBorder = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosisColor(object a, Color value) { ((SkinToolStrip)a).BaseForeAnamorphosisColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseHoverForeColor(object a, Color value) { ((SkinToolStrip)a).BaseHoverFore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemAnamorphosis(object a, bool value) { ((SkinToolStrip)a).BaseItemAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemBorderColor(object a, Color value) { ((SkinToolStrip)a).BaseItemBorder = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemBorderVisible(object a, bool value) { ((SkinToolStrip)a).BaseItemBorderShow = value; }
        /// <summary>
        /// ResourceManager.GetObject returns null when the key is missing, so this returns null
        /// rather than throwing. The key must be a string, or the cast throws. The lookup uses the
        /// current UI culture and falls back to neutral resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b) { return ((ResourceManager)a).GetObject((string)b); }
        /// <summary>
        /// The (Image) cast accepts null, so a missing resource from GetResourceObject clears the
        /// image instead of failing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemDownImage(object a, object b) { ((SkinToolStrip)a).BaseItemDown = (Image)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemHoverColor(object a, Color value) { ((SkinToolStrip)a).BaseItemHover = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemMouseImage(object a, object b) { ((SkinToolStrip)a).BaseItemMouse = (Image)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemPressedColor(object a, Color value) { ((SkinToolStrip)a).BaseItemPressed = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemRadius(object a, int value) { ((SkinToolStrip)a).BaseItemRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemRadiusStyle(object a, RoundStyle value) { ((SkinToolStrip)a).BaseItemRadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemSplitterColor(object a, Color value) { ((SkinToolStrip)a).BaseItemSplitter = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripDropDownImageSeparatorColor(object a, Color value) { ((SkinToolStrip)a).DropDownImageSeparator = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripForeColor(object a, Color value) { ((SkinToolStrip)a).Fore = value; }
        /// <summary>
        /// This casts to the base ToolStrip, not SkinToolStrip, so it works on any tool strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripGripStyle(object a, ToolStripGripStyle b) { ((ToolStrip)a).GripStyle = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripHoverForeColor(object a, Color value) { ((SkinToolStrip)a).HoverFore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAnamorphosis(object a, bool value) { ((SkinToolStrip)a).ItemAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBorderColor(object a, Color value) { ((SkinToolStrip)a).ItemBorder = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBorderVisible(object a, bool value) { ((SkinToolStrip)a).ItemBorderShow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemHoverColor(object a, Color value) { ((SkinToolStrip)a).ItemHover = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemPressedColor(object a, Color value) { ((SkinToolStrip)a).ItemPressed = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemRadius(object a, int value) { ((SkinToolStrip)a).ItemRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemRadiusStyle(object a, RoundStyle value) { ((SkinToolStrip)a).ItemRadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripRadiusStyle(object a, RoundStyle value) { ((SkinToolStrip)a).RadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleAnamorphosis(object a, bool value) { ((SkinToolStrip)a).TitleAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleColor(object a, Color value) { ((SkinToolStrip)a).TitleColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleRadius(object a, int value) { ((SkinToolStrip)a).TitleRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleRadiusStyle(object a, RoundStyle value) { ((SkinToolStrip)a).TitleRadiusStyle = value; }
        /// <summary>
        /// The mode only takes effect together with a source other than None. Set it alongside
        /// SetComboBoxAutoCompleteSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxAutoCompleteMode(object a, AutoCompleteMode b) { ((ToolStripComboBox)a).AutoCompleteMode = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxAutoCompleteSource(object a, AutoCompleteSource b) { ((ToolStripComboBox)a).AutoCompleteSource = b; }
        /// <summary>
        /// The target must be a FontComboBox. The flag is forwarded unchanged to
        /// SetUpdatingSelection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoxUpdatingSelection(object a, bool b) { ((FontComboBox)a).SetUpdatingSelection(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoxSelectedFont(object a, object b) { ((FontComboBox)a).SetSelectedFont((Font)b); }
        /// <summary>
        /// The value must be a string or null. Any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoxSelectedFontName(object a, object b) { ((FontComboBox)a).SetSelectedFontName((string)b); }
        /// <summary>
        /// The handler is attached to the host item, not to the hosted control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlHostKeyPressHandler(object a, object b) { ((ToolStripControlHost)a).KeyPress += ((KeyPressEventHandler)b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewImage() { return global::CCWin.Properties.Resources.New; }
        /// <summary>
        /// This is paired with SetToolStripItemImageTransparentColor, so magenta pixels in toolbar
        /// bitmaps are drawn as transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor() { return Color.Magenta; }
        /// <summary>
        /// Every pixel exactly equal to this colour is left undrawn. Images that really use this
        /// colour lose those pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageTransparentColor(object a, Color b) { ((ToolStripItem)a).ImageTransparentColor = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOpenImage() { return global::CCWin.Properties.Resources.Open; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintImage() { return global::CCWin.Properties.Resources.Print; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPreviewImage() { return global::CCWin.Properties.Resources.Preview; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShowHtmlImage() { return global::CCWin.Properties.Resources.ShowHTML; }
        /// <summary>
        /// This reads the current system colour, so it follows the user's Windows theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor() { return SystemColors.Control; }
        /// <summary>
        /// With AutoSize false, the item keeps its set size instead of growing to fit text and
        /// image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoSize(object a, bool b) { ((ToolStripItem)a).AutoSize = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSaveImage() { return global::CCWin.Properties.Resources.GetAlternateImage(); }
        /// <summary>
        /// ToolStripItemImageScaling.None draws the image at its native size. SizeToFit scales it
        /// to the strip's ImageScalingSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageScaling(object a, ToolStripItemImageScaling b) { ((ToolStripItem)a).ImageScaling = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUndoImage() { return global::CCWin.Properties.Resources.Undo; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRedoImage() { return global::CCWin.Properties.Resources.Redo; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJustifyCenterImage() { return global::CCWin.Properties.Resources.JustifyCenter; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJustifyFullImage() { return global::CCWin.Properties.Resources.JustifyFull; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJustifyLeftImage() { return global::CCWin.Properties.Resources.JustifyLeft; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJustifyRightImage() { return global::CCWin.Properties.Resources.JustifyRight; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnderlineImage() { return global::CCWin.Properties.Resources.Underline; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItalicImage() { return global::CCWin.Properties.Resources.Italic; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoldImage() { return global::CCWin.Properties.Resources.Bold; }
        /// <summary>
        /// DisplayType decides how the picker item presents its colour swatch and caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorPickerDisplayType(object a, ToolStripColorPickerDisplayType b) { ((ColorPickerItem)a).DisplayType = b; }
        /// <summary>
        /// This sets the colour directly. Whether ColorChanged fires for it depends on
        /// ColorPickerItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorPickerColor(object a, Color b) { ((ColorPickerItem)a).Color = b; }
        /// <summary>
        /// The value is written to Caption, not to Text. It must be a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorPickerText(object a, object b) { ((ColorPickerItem)a).Caption = (string)b; }
        /// <summary>
        /// The handler must be an EventHandler. Any other delegate type throws on the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColorPickerChangedHandler(object a, object b) { ((ColorPickerItem)a).ColorChanged += ((EventHandler)b); }
        /// <summary>
        /// ButtonClick fires only for the main button part, not for the drop-down arrow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSplitButtonClickHandler(object a, object b) { ((ToolStripSplitButton)a).ButtonClick += ((EventHandler)b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStrikeThroughImage() { return global::CCWin.Properties.Resources.StrikeThrough; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCreateLinkImage() { return global::CCWin.Properties.Resources.CreateLink; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnlinkImage() { return global::CCWin.Properties.Resources.Unlink; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInsertPictureImage() { return global::CCWin.Properties.Resources.InsertImage; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInsertHorizontalRuleImage() { return global::CCWin.Properties.Resources.InsertHorizontalRule; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutdentImage() { return global::CCWin.Properties.Resources.Outdent; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndentImage() { return global::CCWin.Properties.Resources.Indent; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnorderedListImage() { return global::CCWin.Properties.Resources.InsertUnorderedList; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderedListImage() { return global::CCWin.Properties.Resources.InsertOrderedList; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperscriptImage() { return global::CCWin.Properties.Resources.Superscript; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubscriptImage() { return global::CCWin.Properties.Resources.Subscript; }
    }
}
