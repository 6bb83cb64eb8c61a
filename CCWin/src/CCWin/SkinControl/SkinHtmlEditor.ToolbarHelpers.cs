/*
 * Static helpers for the SkinHtmlEditor control that each do one thing with an argument passed in
 * as object: cast it to a WinForms or skin type and set a property, attach an event handler, fetch
 * an image from the project resources, or build a colour. None of them keep state, and each body
 * is a single statement, so the result depends only on the arguments and on static resources or
 * system values. The casts decide which runtime types each helper accepts: a wrong type throws
 * InvalidCastException, and a null target throws NullReferenceException when its member is used.
 * The image getters also return object, so anything that uses their result must cast it back to
 * Image before assigning it, as the image setters here do. MethodImplOptions.NoInlining stops the
 * JIT from inlining any of them, so each call keeps its own stack frame.
 */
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
        /// Casts browser to WebBrowser and handler to WebBrowserNavigatingEventHandler before
        /// subscribing, so a delegate of any other type fails at the cast with InvalidCastException
        /// rather than at the event. The handler then runs each time the browser raises Navigating,
        /// which happens before a navigation starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWebBrowserNavigatingHandler(object browser, object handler) { ((WebBrowser)browser).Navigating += ((WebBrowserNavigatingEventHandler)handler); }
        /// <summary>
        /// The cast target is the Control base class, so this works for any control and not only
        /// skinned ones. Setting AllowDrop to true lets the control receive drag-and-drop events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object control, bool value) { ((Control)control).AllowDrop = value; }
        /// <summary>
        /// First of the context-menu setters. Each one casts to SkinContextMenuStrip and assigns a
        /// single property, so a plain ContextMenuStrip throws InvalidCastException. The value goes
        /// through without checks; how it affects drawing is decided inside SkinContextMenuStrip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuArrowColor(object menu, Color value) { ((SkinContextMenuStrip)menu).Arrow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuBackColor(object menu, Color value) { ((SkinContextMenuStrip)menu).Back = value; }
        /// <summary>
        /// The radius int reaches BackRadius as given. This method checks no range, so zero or
        /// negative values go to the property setter unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuBackRadius(object menu, int value) { ((SkinContextMenuStrip)menu).BackRadius = value; }
        /// <summary>
        /// The three-argument Color.FromArgb makes a fully opaque colour (alpha 255), and each
        /// component must be in 0..255. For example, (255, 128, 0) gives A=255, R=255, G=128, B=0,
        /// while 256 or -1 for any component throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromRgb(int red, int green, int blue) { return Color.FromArgb(red, green, blue); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuBaseColor(object menu, Color value) { ((SkinContextMenuStrip)menu).Base = value; }
        /// <summary>
        /// Sets the colour used for DropDownImageSeparator; the ToolStrip version below sets the
        /// same-named property on SkinToolStrip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuDropDownImageSeparatorColor(object menu, Color value) { ((SkinContextMenuStrip)menu).DropDownImageSeparator = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuForeColor(object menu, Color value) { ((SkinContextMenuStrip)menu).Fore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuHoverForeColor(object menu, Color value) { ((SkinContextMenuStrip)menu).HoverFore = value; }
        /// <summary>
        /// The bool passes straight into ItemAnamorphosis; nothing here links it to the item colour
        /// setters that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemAnamorphosis(object menu, bool value) { ((SkinContextMenuStrip)menu).ItemAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemBorderColor(object menu, Color value) { ((SkinContextMenuStrip)menu).ItemBorder = value; }
        /// <summary>
        /// Sets only whether the item border is shown (ItemBorderShow). Its colour comes separately
        /// from SetContextMenuItemBorderColor, so setting a colour while this is false has no
        /// visible border to apply to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemBorderVisible(object menu, bool value) { ((SkinContextMenuStrip)menu).ItemBorderShow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemHoverColor(object menu, Color value) { ((SkinContextMenuStrip)menu).ItemHover = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemPressedColor(object menu, Color value) { ((SkinContextMenuStrip)menu).ItemPressed = value; }
        /// <summary>
        /// ItemRadius takes the int unchanged. This is one of three radius helpers for menus (back,
        /// item, title), and each has a matching RoundStyle helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemRadius(object menu, int value) { ((SkinContextMenuStrip)menu).ItemRadius = value; }
        /// <summary>
        /// RoundStyle is the skin library's enum; the value goes through unchanged to
        /// ItemRadiusStyle, next to the radius set by SetContextMenuItemRadius.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemRadiusStyle(object menu, RoundStyle value) { ((SkinContextMenuStrip)menu).ItemRadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemSplitterColor(object menu, Color value) { ((SkinContextMenuStrip)menu).ItemSplitter = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuRadiusStyle(object menu, RoundStyle value) { ((SkinContextMenuStrip)menu).RadiusStyle = value; }
        /// <summary>
        /// Title settings (anamorphosis flag, colour, radius, radius style) are four separate
        /// helpers, so each property can be set on its own and in any order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleAnamorphosis(object menu, bool value) { ((SkinContextMenuStrip)menu).TitleAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleColor(object menu, Color value) { ((SkinContextMenuStrip)menu).TitleColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleRadius(object menu, int value) { ((SkinContextMenuStrip)menu).TitleRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuTitleRadiusStyle(object menu, RoundStyle value) { ((SkinContextMenuStrip)menu).TitleRadiusStyle = value; }
        /// <summary>
        /// First of the resource image getters. Each reads one property of the project's strongly
        /// typed Resources class and returns it as object, so callers cast it back to Image before
        /// use.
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
        /// Unlike its neighbours, which each read one named resource property, this getter calls
        /// the GetComputedImage method on the Resources class. What it returns is whatever that
        /// method produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectAllImage() { return global::CCWin.Properties.Resources.GetComputedImage(); }
        /// <summary>
        /// The ToolStrip setters mirror the context-menu setters but cast to SkinToolStrip. Passing
        /// a SkinContextMenuStrip here, or a SkinToolStrip to the menu helpers, throws
        /// InvalidCastException unless one type derives from the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripArrowColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).Arrow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).Back = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackRadius(object toolStrip, int value) { ((SkinToolStrip)toolStrip).BackRadius = value; }
        /// <summary>
        /// Rectangle is a struct, so BackRectangle gets a copy. Changing the caller's rectangle
        /// afterwards does not change the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackRectangle(object toolStrip, Rectangle value) { ((SkinToolStrip)toolStrip).BackRectangle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).Base = value; }
        /// <summary>
        /// BaseFore and the three BaseForeAnamorphosis helpers below set separate properties: a
        /// flag, an int border and a colour. Each is assigned on its own with no check between
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).BaseFore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosis(object toolStrip, bool value) { ((SkinToolStrip)toolStrip).BaseForeAnamorphosis = value; }
        /// <summary>
        /// The int goes to BaseForeAnamorphosisBorder without any range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosisBorder(object toolStrip, int value) { ((SkinToolStrip)toolStrip).BaseForeAnamorphosisBorder = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosisColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).BaseForeAnamorphosisColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseHoverForeColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).BaseHoverFore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemAnamorphosis(object toolStrip, bool value) { ((SkinToolStrip)toolStrip).BaseItemAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemBorderColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).BaseItemBorder = value; }
        /// <summary>
        /// Only the visibility flag; the colour comes from SetToolStripBaseItemBorderColor just
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemBorderVisible(object toolStrip, bool value) { ((SkinToolStrip)toolStrip).BaseItemBorderShow = value; }
        /// <summary>
        /// Looks up a resource by name using the current UI culture and its fallback chain, because
        /// no CultureInfo is passed. It returns null when no resource has that name. A null name
        /// throws ArgumentNullException, and a name that is not a string throws
        /// InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name) { return ((ResourceManager)resourceManager).GetObject((string)name); }
        /// <summary>
        /// The (Image) cast lets null through, so a null image clears BaseItemDown. A non-Image
        /// object, such as a string resource from GetResourceObject, throws InvalidCastException
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemDownImage(object toolStrip, object image) { ((SkinToolStrip)toolStrip).BaseItemDown = (Image)image; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemHoverColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).BaseItemHover = value; }
        /// <summary>
        /// Same cast rules as SetToolStripBaseItemDownImage; this one assigns BaseItemMouse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemMouseImage(object toolStrip, object image) { ((SkinToolStrip)toolStrip).BaseItemMouse = (Image)image; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemPressedColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).BaseItemPressed = value; }
        /// <summary>
        /// BaseItemRadius gets the int as is; paired with SetToolStripBaseItemRadiusStyle just
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemRadius(object toolStrip, int value) { ((SkinToolStrip)toolStrip).BaseItemRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemRadiusStyle(object toolStrip, RoundStyle value) { ((SkinToolStrip)toolStrip).BaseItemRadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseItemSplitterColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).BaseItemSplitter = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripDropDownImageSeparatorColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).DropDownImageSeparator = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripForeColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).Fore = value; }
        /// <summary>
        /// Casts to the ToolStrip base class rather than SkinToolStrip, so it works for any
        /// ToolStrip. ToolStripGripStyle.Hidden removes the drag handle, and Visible shows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripGripStyle(object toolStrip, ToolStripGripStyle value) { ((ToolStrip)toolStrip).GripStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripHoverForeColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).HoverFore = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAnamorphosis(object toolStrip, bool value) { ((SkinToolStrip)toolStrip).ItemAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBorderColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).ItemBorder = value; }
        /// <summary>
        /// The item border flag and colour are again separate helpers, as on the menu side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBorderVisible(object toolStrip, bool value) { ((SkinToolStrip)toolStrip).ItemBorderShow = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemHoverColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).ItemHover = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemPressedColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).ItemPressed = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemRadius(object toolStrip, int value) { ((SkinToolStrip)toolStrip).ItemRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemRadiusStyle(object toolStrip, RoundStyle value) { ((SkinToolStrip)toolStrip).ItemRadiusStyle = value; }
        /// <summary>
        /// RadiusStyle here is the strip's own style, apart from ItemRadiusStyle and
        /// TitleRadiusStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripRadiusStyle(object toolStrip, RoundStyle value) { ((SkinToolStrip)toolStrip).RadiusStyle = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleAnamorphosis(object toolStrip, bool value) { ((SkinToolStrip)toolStrip).TitleAnamorphosis = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleColor(object toolStrip, Color value) { ((SkinToolStrip)toolStrip).TitleColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleRadius(object toolStrip, int value) { ((SkinToolStrip)toolStrip).TitleRadius = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTitleRadiusStyle(object toolStrip, RoundStyle value) { ((SkinToolStrip)toolStrip).TitleRadiusStyle = value; }
        /// <summary>
        /// Casts to ToolStripComboBox. Auto-complete suggestions appear only when this mode is not
        /// None and a source is also set with SetComboBoxAutoCompleteSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxAutoCompleteMode(object comboBox, AutoCompleteMode value) { ((ToolStripComboBox)comboBox).AutoCompleteMode = value; }
        /// <summary>
        /// With AutoCompleteSource.ListItems, the suggestions come from the combo box's own Items
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxAutoCompleteSource(object comboBox, AutoCompleteSource value) { ((ToolStripComboBox)comboBox).AutoCompleteSource = value; }
        /// <summary>
        /// All three font-box helpers cast to FontComboBox, so any other combo box throws
        /// InvalidCastException. This one passes the flag to SetUpdatingSelection unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoxUpdatingSelection(object fontBox, bool value) { ((FontComboBox)fontBox).SetUpdatingSelection(value); }
        /// <summary>
        /// A null font passes the cast and reaches SetSelectedFont; a non-Font object throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoxSelectedFont(object fontBox, object font) { ((FontComboBox)fontBox).SetSelectedFont((Font)font); }
        /// <summary>
        /// Selects by name instead of by Font object; the string passes unchanged to
        /// SetSelectedFontName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoxSelectedFontName(object fontBox, object fontName) { ((FontComboBox)fontBox).SetSelectedFontName((string)fontName); }
        /// <summary>
        /// Subscribes to the KeyPress event of a ToolStripControlHost, the item that wraps a hosted
        /// control such as a combo box on a tool strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlHostKeyPressHandler(object host, object handler) { ((ToolStripControlHost)host).KeyPress += ((KeyPressEventHandler)handler); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewImage() { return global::CCWin.Properties.Resources.New; }
        /// <summary>
        /// Color.Magenta is the fixed colour R=255, G=0, B=255, used with
        /// SetToolStripItemImageTransparentColor below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor() { return Color.Magenta; }
        /// <summary>
        /// When drawing the item's image, pixels of exactly this colour are treated as transparent.
        /// For example, with GetMagentaColor every (255, 0, 255) pixel in the button's bitmap shows
        /// the strip behind it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageTransparentColor(object item, Color value) { ((ToolStripItem)item).ImageTransparentColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOpenImage() { return global::CCWin.Properties.Resources.Open; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintImage() { return global::CCWin.Properties.Resources.Print; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPreviewImage() { return global::CCWin.Properties.Resources.Preview; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShowHtmlImage() { return global::CCWin.Properties.Resources.ShowHTML; }
        /// <summary>
        /// SystemColors.Control follows the user's Windows colour scheme, so the returned colour
        /// can differ between machines and after a theme change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor() { return SystemColors.Control; }
        /// <summary>
        /// Setting AutoSize to false keeps the item at its assigned Size instead of resizing it to
        /// fit its text and image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoSize(object item, bool value) { ((ToolStripItem)item).AutoSize = value; }
        /// <summary>
        /// Like GetSelectAllImage, this calls a method on the Resources class (GetAlternateImage)
        /// instead of reading a named property, and returns what that method gives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSaveImage() { return global::CCWin.Properties.Resources.GetAlternateImage(); }
        /// <summary>
        /// SizeToFit scales the image to the ToolStrip's ImageScalingSize, and None draws it at its
        /// own size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageScaling(object item, ToolStripItemImageScaling value) { ((ToolStripItem)item).ImageScaling = value; }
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
        /// The color-picker helpers cast to ColorPickerItem from the ColorControls namespace;
        /// DisplayType takes a ToolStripColorPickerDisplayType value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorPickerDisplayType(object picker, ToolStripColorPickerDisplayType value) { ((ColorPickerItem)picker).DisplayType = value; }
        /// <summary>
        /// Assigns the Color property directly; whether this also raises ColorChanged is up to
        /// ColorPickerItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorPickerColor(object picker, Color value) { ((ColorPickerItem)picker).Color = value; }
        /// <summary>
        /// Despite the method name, the string goes into Caption, not Text. A null value passes the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorPickerText(object picker, object value) { ((ColorPickerItem)picker).Caption = (string)value; }
        /// <summary>
        /// ColorChanged takes a plain EventHandler, so the handler gets no colour in its arguments
        /// and has to read Color from the picker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColorPickerChangedHandler(object picker, object handler) { ((ColorPickerItem)picker).ColorChanged += ((EventHandler)handler); }
        /// <summary>
        /// ButtonClick fires only when the main part of a ToolStripSplitButton is clicked, not its
        /// drop-down arrow. That arrow opens the drop-down instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSplitButtonClickHandler(object button, object handler) { ((ToolStripSplitButton)button).ButtonClick += ((EventHandler)handler); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStrikeThroughImage() { return global::CCWin.Properties.Resources.StrikeThrough; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCreateLinkImage() { return global::CCWin.Properties.Resources.CreateLink; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnlinkImage() { return global::CCWin.Properties.Resources.Unlink; }
        /// <summary>
        /// Reads Resources.InsertImage; the method name describes the picture-insert action rather
        /// than matching the resource name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInsertPictureImage() { return global::CCWin.Properties.Resources.InsertImage; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInsertHorizontalRuleImage() { return global::CCWin.Properties.Resources.InsertHorizontalRule; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutdentImage() { return global::CCWin.Properties.Resources.Outdent; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndentImage() { return global::CCWin.Properties.Resources.Indent; }
        /// <summary>
        /// The list getters map to resources named InsertUnorderedList and InsertOrderedList, not
        /// to the shorter method names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnorderedListImage() { return global::CCWin.Properties.Resources.InsertUnorderedList; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderedListImage() { return global::CCWin.Properties.Resources.InsertOrderedList; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperscriptImage() { return global::CCWin.Properties.Resources.Superscript; }
        /// <summary>
        /// Last of the image getters; like the others it returns the resource as object, for the
        /// caller to cast back to Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubscriptImage() { return global::CCWin.Properties.Resources.Subscript; }
    }
}
