/*
 * Hosts an editable HTML body inside a WebBrowser, exposes that body as HTML or as plain text, and
 * lets callers hide toolbar buttons and context menu items. The constructor fills in default
 * colours and font, then NavigateTo loads a start page and pumps messages until the navigation
 * flag is cleared. Only after that does it apply read-only state, scroll bars, editor setup and
 * font size. The body properties read and write through bodyElement and refresh the cached
 * bodyText and bodyHtml together on every call. Events use lock-free compare-and-swap accessors,
 * and volatile flags are shared with the message-pumping wait.
 */
namespace CCWin.SkinControl
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	[System.Drawing.ToolboxBitmap(typeof(SkinHtmlEditor), "Resources.HTML.bmp")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Windows.Forms.Docking(System.Windows.Forms.DockingBehavior.Ask)]
	public sealed partial class SkinHtmlEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Backing delegate for HtmlException. It is changed only through the compare-and-swap
		/// loops in the accessors, so concurrent subscribers cannot overwrite each other.
		/// </summary>
		private HtmlExceptionEventHandler exceptionHandler;
		/// <summary>
		/// Backing delegate for HtmlNavigation, updated the same lock-free way as exceptionHandler.
		/// </summary>
		private HtmlNavigationEventHandler htmlNavigationHandler;
		[System.ComponentModel.Category("Exception")]
		[System.ComponentModel.Description("出现内部处理的错误")]
		public event HtmlExceptionEventHandler HtmlException
		{
			// Takes a snapshot of the list, builds a new combined list, and publishes it only if
			// no other thread replaced the field in the meantime.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				HtmlExceptionEventHandler htmlExceptionEventHandler = this.exceptionHandler;
				HtmlExceptionEventHandler htmlExceptionEventHandler2;
				do
				{
					htmlExceptionEventHandler2 = htmlExceptionEventHandler;
					// Combining with a null value returns the snapshot unchanged, so adding null
					// does nothing and still finishes in one pass.
					HtmlExceptionEventHandler value2 = (HtmlExceptionEventHandler)System.Delegate.Combine(htmlExceptionEventHandler2, value);
					// CompareExchange stores value2 only if the field still holds the snapshot,
					// and it returns whatever the field actually held. A mismatch therefore means
					// another thread changed the field, and the loop retries from that newer list.
					htmlExceptionEventHandler = System.Threading.Interlocked.CompareExchange<HtmlExceptionEventHandler>(ref this.exceptionHandler, value2, htmlExceptionEventHandler2);
				}
				while (htmlExceptionEventHandler != htmlExceptionEventHandler2);
			}
			// Mirrors add. If value is not subscribed, Remove returns the snapshot unchanged.
			// Removing the last handler leaves the field null.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				HtmlExceptionEventHandler htmlExceptionEventHandler = this.exceptionHandler;
				HtmlExceptionEventHandler htmlExceptionEventHandler2;
				do
				{
					htmlExceptionEventHandler2 = htmlExceptionEventHandler;
					HtmlExceptionEventHandler value2 = (HtmlExceptionEventHandler)System.Delegate.Remove(htmlExceptionEventHandler2, value);
					htmlExceptionEventHandler = System.Threading.Interlocked.CompareExchange<HtmlExceptionEventHandler>(ref this.exceptionHandler, value2, htmlExceptionEventHandler2);
				}
				while (htmlExceptionEventHandler != htmlExceptionEventHandler2);
			}
		}
		[System.ComponentModel.Category("Navigation")]
		[System.ComponentModel.Description("导航事件被触发了")]
		public event HtmlNavigationEventHandler HtmlNavigation
		{
			// Same compare-and-swap pattern as HtmlException: retry until the field still equals
			// the snapshot the new list was built from.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				HtmlNavigationEventHandler htmlNavigationEventHandler = this.htmlNavigationHandler;
				HtmlNavigationEventHandler htmlNavigationEventHandler2;
				do
				{
					htmlNavigationEventHandler2 = htmlNavigationEventHandler;
					HtmlNavigationEventHandler value2 = (HtmlNavigationEventHandler)System.Delegate.Combine(htmlNavigationEventHandler2, value);
					htmlNavigationEventHandler = System.Threading.Interlocked.CompareExchange<HtmlNavigationEventHandler>(ref this.htmlNavigationHandler, value2, htmlNavigationEventHandler2);
				}
				while (htmlNavigationEventHandler != htmlNavigationEventHandler2);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				HtmlNavigationEventHandler htmlNavigationEventHandler = this.htmlNavigationHandler;
				HtmlNavigationEventHandler htmlNavigationEventHandler2;
				do
				{
					htmlNavigationEventHandler2 = htmlNavigationEventHandler;
					HtmlNavigationEventHandler value2 = (HtmlNavigationEventHandler)System.Delegate.Remove(htmlNavigationEventHandler2, value);
					htmlNavigationEventHandler = System.Threading.Interlocked.CompareExchange<HtmlNavigationEventHandler>(ref this.htmlNavigationHandler, value2, htmlNavigationEventHandler2);
				}
				while (htmlNavigationEventHandler != htmlNavigationEventHandler2);
			}
		}
		/// <summary>
		/// Starts as Missing.Value, the standard marker for an omitted argument in late-bound COM
		/// calls.
		/// </summary>
		private object commandOutput;
		private bool readOnly;
		private HtmlFontProperty fontProperty;
		private System.Drawing.Color fallbackForeColor;
		private System.Drawing.Color backColor;
		private int[] customColors;
		private readonly NavigateActionOption navigateAction;
		private DisplayScrollBarOption scrollBarOption;
		private bool isLoaded;
		/// <summary>
		/// The system window colours are captured once in the constructor, and the working colour
		/// fields start as copies of them.
		/// </summary>
		private readonly System.Drawing.Color defaultForeColor;
		private readonly System.Drawing.Color defaultBackColor;
		private readonly HtmlFontProperty defaultFont;
		private string bodyText;
		private string bodyHtml;
		private string documentUrl;
		private bool isReady;
		private bool isPrepared;
		private bool isHandleReady;
		private mshtml.HTMLDocument document;
		private mshtml.IHTMLDocument2 document2;
		private mshtml.IHTMLTxtRange textRange;
		/// <summary>
		/// Volatile so each read sees the latest write from another thread or callback rather than
		/// a cached value. CleanAnchorLinks does nothing unless this flag is true.
		/// </summary>
		private volatile bool hasExecError;
		/// <summary>
		/// Volatile so every pass of the wait loop in NavigateTo re-reads the field. Without that,
		/// the loop could keep seeing a stale true.
		/// </summary>
		private volatile bool isNavigating;
		private volatile bool isOwnNavigation;
		private mshtml.HTMLBody bodyElement;
		private bool isSettingFontName;
		private bool isCommandPending;
		/// <summary>
		/// Backing delegate for EnterKeyEvent, updated with the same lock-free loop as the other
		/// events.
		/// </summary>
		private System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> enterKeyHandler;
		public event System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> EnterKeyEvent
		{
			// Same snapshot, combine and CompareExchange retry as the HtmlException accessors,
			// here for the generic EventHandler type.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> eventHandler = this.enterKeyHandler;
				System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> value2 = (System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs>)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs>>(ref this.enterKeyHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> eventHandler = this.enterKeyHandler;
				System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs> value2 = (System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs>)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<SkinHtmlEditor.EnterKeyEventArgs>>(ref this.enterKeyHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SkinHtmlEditor()
		{
			// Runs first. defaultFont is copied from this.Font after this call, and NavigateTo
			// below uses browser.
			this.InitializeComponents();
			this.commandOutput = System.Reflection.Missing.Value;
			this.defaultForeColor = System.Drawing.SystemColors.WindowText;
			this.defaultBackColor = System.Drawing.SystemColors.Window;
			// The readonly field keeps this one instance as the default. fontProperty below starts
			// out pointing to it.
			this.defaultFont = new HtmlFontProperty(this.Font);
			this.navigateAction = NavigateActionOption.Default;
			this.scrollBarOption = DisplayScrollBarOption.Auto;
			// All four readiness flags start true here.
			this.isLoaded = true;
			this.isReady = true;
			this.isPrepared = true;
			this.isHandleReady = true;
			this.bodyText = "";
			this.bodyHtml = "";
			// The working colours and font begin as the defaults, which is why the defaults must
			// be assigned above this point.
			this.fallbackForeColor = this.defaultForeColor;
			this.backColor = this.defaultBackColor;
			this.fontProperty = this.defaultFont;
			// NavigateTo returns only after its wait loop ends, so ReadOnly, ScrollBars,
			// InitializeEditor and the font size run strictly after that navigation.
			this.NavigateTo(ResourceStrings.ResourceStrings.F5dtRJAvn7(12230));
			// readOnly is still false at this point, so the editor always starts editable.
			this.ReadOnly = this.readOnly;
			this.ScrollBars = this.scrollBarOption;
			this.InitializeEditor();
			this.SetFontSizeByName(string.Empty);
		}
		/// <summary>
		/// Both flags are set before Navigate is called, so they are already true when any event
		/// raised by that call is handled during the wait.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void NavigateTo(string url)
		{
			this.isOwnNavigation = true;
			this.isNavigating = true;
			this.browser.Navigate(url);
			// Spins the message loop until isNavigating goes false. Nothing in this method clears it,
			// so some handler reached through DoEvents must do so, or this loop never returns.
			// Sleep(0) yields the rest of the time slice between pumps.
			while (this.isNavigating)
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(0);
			}
		}
		/// <summary>
		/// Stays null until RemoveButtons is assigned. The property description gives the
		/// comma-separated form, e.g. Cut,Paste.
		/// </summary>
		private string removeButtonList;
		private string removeMenuList;
		private bool isBusy;
		[System.ComponentModel.Category("SkinRemove")]
		[System.ComponentModel.Description("要隐藏的工具栏Button(格式：Cut,Paste)")]
		public string RemoveButtons
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.removeButtonList;
			}
			// Every assignment rebuilds the toolbar at once through InitToolStrip, including when
			// the same list is assigned again.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.removeButtonList = value;
				this.InitToolStrip();
			}
		}
		[System.ComponentModel.Description("要隐藏的右键菜单子项(格式：Cut,Paste)")]
		[System.ComponentModel.Category("SkinRemove")]
		public string RemoveMenu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.removeMenuList;
			}
			// Each assignment immediately reruns InitContextMenu with the new list.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.removeMenuList = value;
				this.InitContextMenu();
			}
		}
		[System.ComponentModel.Category("Textual")]
		[System.ComponentModel.Description("设置或获取HTML源码")]
		public string BodyInnerHTML
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Each read refreshes both cached copies, bodyText and bodyHtml, from fresh text
				// ranges, so the caches match the live body only right after a get or set.
				this.bodyText = (string)this.bodyElement.createTextRange().text;
				// This is a second, separate text range. Nothing changes the body between the two
				// reads, so text and htmlText describe the same content.
				this.bodyHtml = (string)this.bodyElement.createTextRange().htmlText;
				return this.bodyHtml;
			}
			// documentUrl is cleared first, so once the body is replaced directly the control
			// reports an empty URL, even if a later step throws.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.documentUrl = string.Empty;
					// Null and empty both become the empty string. For example, assigning null
					// clears the body rather than passing null to innerHTML.
					if (string.IsNullOrEmpty(value))
					{
						value = string.Empty;
					}
					this.bodyElement.innerHTML = value;
					this.bodyText = (string)this.bodyElement.createTextRange().text;
					this.bodyHtml = (string)this.bodyElement.createTextRange().htmlText;
					// The caches are taken before this runs, so any href it rewrites shows up in
					// bodyHtml only on the next get.
					this.CleanAnchorLinks();
				}
				catch (System.Exception ex)
				{
					// Any failure in the block, including a null bodyElement, is rethrown as
					// HtmlEditorException with the original exception as its inner exception.
					throw new HtmlEditorException(ResourceStrings.ResourceStrings.F5dtRJAvn7(12256), ResourceStrings.ResourceStrings.F5dtRJAvn7(12292), ex);
				}
			}
		}
		/// <summary>
		/// Does nothing unless hasExecError is true. Otherwise it walks the body's elements of one
		/// tag name and removes a fixed substring from each href that matches a pattern.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CleanAnchorLinks()
		{
			if (this.hasExecError)
			{
				mshtml.IHTMLElementCollection iHTMLElementCollection = (mshtml.IHTMLElementCollection)this.bodyElement.getElementsByTagName(ResourceStrings.ResourceStrings.F5dtRJAvn7(12320));
				System.Collections.IEnumerator enumerator = iHTMLElementCollection.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						mshtml.IHTMLElement iHTMLElement = (mshtml.IHTMLElement)enumerator.Current;
						try
						{
							// The cast sits inside the per-element try. An element that is not an
							// anchor, or whose href cannot be read or written, is skipped silently
							// and the loop goes on.
							mshtml.IHTMLAnchorElement iHTMLAnchorElement = (mshtml.IHTMLAnchorElement)iHTMLElement;
							string href = (string)iHTMLAnchorElement.href;
							if (!string.IsNullOrEmpty(href) && System.Text.RegularExpressions.Regex.IsMatch(href, ResourceStrings.ResourceStrings.F5dtRJAvn7(12326), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
							{
								// Replace removes every occurrence of the substring and matches
								// case exactly, while the IsMatch test above ignores case.
								iHTMLAnchorElement.href = href.Replace(ResourceStrings.ResourceStrings.F5dtRJAvn7(12352), string.Empty);
							}
						}
						catch (System.Exception)
						{
						}
					}
				}
				finally
				{
					// The enumerator is driven by hand, so it is disposed here the way a foreach
					// would, even when MoveNext throws.
					System.IDisposable disposable = enumerator as System.IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}
		[System.ComponentModel.Description("设置或获取正文的值")]
		[System.ComponentModel.Category("Textual")]
		[System.ComponentModel.DefaultValue("")]
		public string BodyInnerText
		{
			// Refreshes both caches exactly like the BodyInnerHTML getter but returns the text
			// copy. Neither getter wraps its exceptions.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				this.bodyText = (string)this.bodyElement.createTextRange().text;
				this.bodyHtml = (string)this.bodyElement.createTextRange().htmlText;
				return this.bodyText;
			}
			// Assigning innerText turns any markup in value into literal text, so for example a b
			// tag appears as characters. Unlike the BodyInnerHTML setter, this one does not call
			// CleanAnchorLinks.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.documentUrl = string.Empty;
					if (string.IsNullOrEmpty(value))
					{
						value = string.Empty;
					}
					this.bodyElement.innerText = value;
					this.bodyText = (string)this.bodyElement.createTextRange().text;
					this.bodyHtml = (string)this.bodyElement.createTextRange().htmlText;
				}
				catch (System.Exception ex)
				{
					// Wrapped the same way as the BodyInnerHTML setter. documentUrl has already
					// been cleared by the time this runs.
					throw new HtmlEditorException(ResourceStrings.ResourceStrings.F5dtRJAvn7(12378), ResourceStrings.ResourceStrings.F5dtRJAvn7(12402), ex);
				}
			}
		}
		/// <summary>
		/// Browsable(false) keeps this off the Properties window, and Hidden keeps the designer
		/// from writing it into generated code.
		/// </summary>
		[System.ComponentModel.Description("用于加载文档的URL")]
		[System.ComponentModel.Category("Textual")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public string DocumentUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// This returns documentUrl, which the body setters reset to the empty string.
				return this.documentUrl;
			}
		}
		private bool isSuspended;
		/// <summary>
		/// Designer container for child components so they can be disposed with the control.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		/// <summary>
		/// Context menu whose items can be hidden by name through RemoveMenu, which calls
		/// InitContextMenu.
		/// </summary>
		private SkinContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeFormatMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
		private System.Windows.Forms.ToolStripSeparator menuSeparator;
		private System.Windows.Forms.ToolStripMenuItem insertTableMenuItem;
		/// <summary>
		/// The WebBrowser that NavigateTo drives. It is internal, so other types in this assembly
		/// can reach it directly.
		/// </summary>
		internal System.Windows.Forms.WebBrowser browser;
		private System.Windows.Forms.ToolStripMenuItem TableMenu;
		private System.Windows.Forms.ToolStripMenuItem modifyTableMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insertRowMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteRowMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		/// <summary>
		/// Toolbar that InitToolStrip rebuilds whenever RemoveButtons is assigned.
		/// </summary>
		private SkinToolStrip toolStrip;
		private FontEditing.FontComboBox fontNameBox;
		private System.Windows.Forms.ToolStripComboBox fontSizeBox;
		private System.Windows.Forms.ToolStripButton NewButton;
		private System.Windows.Forms.ToolStripButton OpenButton;
		private System.Windows.Forms.ToolStripButton SaveButton;
		private System.Windows.Forms.ToolStripButton PrintButton;
		private System.Windows.Forms.ToolStripButton previewButton;
		private System.Windows.Forms.ToolStripButton ShowHTMLButton;
		private System.Windows.Forms.ToolStripButton CutButton;
		private System.Windows.Forms.ToolStripButton CopyButton;
		private System.Windows.Forms.ToolStripButton PasteButton;
		private System.Windows.Forms.ToolStripButton FindButton;
		private System.Windows.Forms.ToolStripButton UndoButton;
		private System.Windows.Forms.ToolStripButton RedoButton;
		private System.Windows.Forms.ToolStripButton DeleteButton;
		private System.Windows.Forms.ToolStripButton RemoveFormatButton;
		private System.Windows.Forms.ToolStripButton JustifyCenterButton;
		private System.Windows.Forms.ToolStripButton JustifyFullButton;
		private System.Windows.Forms.ToolStripButton JustifyLeftButton;
		private System.Windows.Forms.ToolStripButton JustifyRightButton;
		private System.Windows.Forms.ToolStripButton UnderlineButton;
		private System.Windows.Forms.ToolStripButton ItalicButton;
		private System.Windows.Forms.ToolStripButton BoldButton;
		private ColorControls.ColorPickerItem backColorPicker;
		private ColorControls.ColorPickerItem fontColorPicker;
		private System.Windows.Forms.ToolStripButton StrikeThroughButton;
		private System.Windows.Forms.ToolStripButton CreateLinkButton;
		private System.Windows.Forms.ToolStripButton UnlinkButton;
		private System.Windows.Forms.ToolStripDropDownButton TableDropDown;
		private System.Windows.Forms.ToolStripButton InsertImageButton;
		private System.Windows.Forms.ToolStripButton InsertLineButton;
		private System.Windows.Forms.ToolStripButton OutdentButton;
		private System.Windows.Forms.ToolStripButton IndentButton;
		private System.Windows.Forms.ToolStripButton UnorderedListButton;
		private System.Windows.Forms.ToolStripButton OrderedListButton;
		private System.Windows.Forms.ToolStripButton SuperscriptButton;
		private System.Windows.Forms.ToolStripButton SubscriptButton;
		private System.Windows.Forms.ToolStripButton WordCountButton;
		private System.Windows.Forms.ToolStripButton DateNowButton;
		private System.Windows.Forms.ToolStripButton TimeNowButton;
		private System.Windows.Forms.ToolStripButton ResetButton;
		private System.Windows.Forms.ToolStripButton AutoLayoutButton;
		private System.Windows.Forms.ToolStripLabel fontLabel;
		private System.Windows.Forms.ToolStripLabel fontSizeLabel;
		private System.Windows.Forms.ToolStripLabel colorLabel;
		private System.Windows.Forms.ToolStripLabel insertLabel;
		private System.Windows.Forms.ToolStripButton ClearButton;
	}
}
