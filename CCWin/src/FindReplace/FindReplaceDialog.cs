/*
 * Provides a find and replace window that collects search text and options and hands each search
 * or replacement to delegates the host passes to the constructor. Edits in either text box run
 * UpdateButtons, which notifies the host, stores trimmed copies of both texts and enables buttons
 * only for usable input. The button handlers then pass those copies and the check-box states to
 * the delegates and show a message box based on the result. The Find and Replace tabs only show or
 * hide the replace controls, and the options button toggles a panel and resizes the form. Every
 * control access goes through small static helpers that cast object fields to their WinForms
 * types.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FindReplace
{
	internal partial class FindReplaceDialog : Form
	{
		/// <summary>
		/// Changed only in OptionsButton_Click, which flips it and passes the new value to
		/// ShowOptions.
		/// </summary>
		private bool optionsVisible;

		/// <summary>
		/// Once SelectedIndexChanged has fired, this follows the selected tab: true for tab 0,
		/// false for any other index.
		/// </summary>
		private bool isFindOnly;

		/// <summary>
		/// Trimmed find text written by UpdateButtons and read by the three button handlers. It
		/// stays null until the first TextChanged, but the buttons that read it stay disabled until
		/// UpdateButtons has assigned it.
		/// </summary>
		private object findText;

		/// <summary>
		/// Trimmed replacement text, refreshed by the same UpdateButtons call as findText so the
		/// two always come from the same moment.
		/// </summary>
		private object replaceText;

		/// <summary>
		/// The host delegates are held as object and cast back to their delegate types inside the
		/// static helpers at each call.
		/// </summary>
		private object textChangedCallback;

		private object replaceCallback;

		private object replaceAllCallback;

		private object searchContext;

		private object findNextCallback;

		private object components;

		/// <summary>
		/// The control fields from here on are null until InitializeComponent creates them, so it
		/// must run before any other member touches them.
		/// </summary>
		private object findTabPage;

		private object replaceTabPage;

		private object tabControl;

		private object matchWholeWordCheckBox;

		private object matchCaseCheckBox;

		private object optionsPanel;

		private object closeButton;

		private object findNextButton;

		private object replaceAllButton;

		private object replaceButton;

		private object optionsButton;

		private object replaceTextBox;

		private object replaceLabel;

		private object findTextBox;

		private object findLabel;

		private object mainPanel;

		/// <summary>
		/// text seeds the find box, and findOnly picks the starting tab: true opens on Find, false
		/// on Replace. The delegates run later from the event handlers, except textChanged, which
		/// runs here if setting text raises TextChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FindReplaceDialog(string text, ActionCallback textChanged, SearchContext context, FindNextCallback findNext, FindReplaceCallback replace, ReplaceAllCallback replaceAll, bool findOnly)
		{
			// The field starts true whatever findOnly is, and is synced only when the tab
			// selection raises SelectedIndexChanged.
			isFindOnly = true;
			// This also attaches the TextChanged and SelectedIndexChanged handlers, which the
			// calls that follow can raise.
			InitializeComponent();
			// With findOnly true the index is already 0 from InitializeComponent, so no
			// SelectedIndexChanged fires and isFindOnly keeps its initial true; with false, the
			// change to 1 fires the handler and sets it false.
			SetFindOnlyMode(findOnly);
			// optionsVisible is still false here, so the dialog always opens with the options
			// panel hidden.
			ShowOptions(optionsVisible);
			// Buttons start disabled so an empty search can't be sent before UpdateButtons has
			// run.
			SetControlEnabled(findNextButton, false);
			SetControlEnabled(replaceButton, false);
			SetControlEnabled(replaceAllButton, false);
			// Callbacks are stored before the initial text is set, because setting findTextBox
			// text raises TextChanged, which calls UpdateButtons and invokes textChangedCallback.
			// Reordering would invoke an unset callback.
			textChangedCallback = textChanged;
			searchContext = context;
			findNextCallback = findNext;
			replaceCallback = replace;
			replaceAllCallback = replaceAll;
			// A non-empty initial text enables Find Next through the TextChanged handler.
			SetControlText(findTextBox, text);
		}

		/// <summary>
		/// Applies a mode to both the controls and the tab strip, so it serves for the initial mode
		/// and as the tab handler's follow-up. Find Next and Close stay visible in both modes; only
		/// the four replace controls change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFindOnlyMode(bool findOnly)
		{
			// Replace controls are hidden rather than disabled, so the enabled state UpdateButtons
			// sets is kept across tab switches.
			SetControlVisible(replaceTextBox, !findOnly);
			SetControlVisible(replaceLabel, !findOnly);
			SetControlVisible(replaceButton, !findOnly);
			SetControlVisible(replaceAllButton, !findOnly);
			FocusControl(findTextBox);
			// Setting the index raises SelectedIndexChanged when it differs, which calls back into
			// this method with the tab-derived mode; the values agree, so the second pass changes
			// nothing.
			SetSelectedTabIndex(tabControl, (findOnly ? 0 : 1));
		}

		/// <summary>
		/// Resizes the tab control and the form together so the tab control stays taller than the
		/// panels it sits behind. Worked: with options hidden it spans y 7 to 159, past mainPanel's
		/// bottom at 140; shown, it spans 7 to 223, past optionsPanel's bottom at 199.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowOptions(bool show)
		{
			// Each branch pairs tab-control height with form height at a fixed 48 px gap (216/264,
			// 152/200), and showing adds 64 px to both.
			if (show)
			{
				SetControlText(optionsButton, ResourceStrings.ResourceStrings.GetString(10304));
				SetControlVisible(optionsPanel, true);
				SetControlHeight(tabControl, 216);
				SetLayoutHeight(this, 264);
				// Focus moves into the panel just shown, or back to the find box when it is
				// hidden.
				FocusControl(matchCaseCheckBox);
			}
			else
			{
				SetControlText(optionsButton, ResourceStrings.ResourceStrings.GetString(10316));
				SetControlVisible(optionsPanel, false);
				SetControlHeight(tabControl, 152);
				SetLayoutHeight(this, 200);
				FocusControl(findTextBox);
			}
		}

		/// <summary>
		/// Each click flips the state, so two clicks restore the original layout, focus target and
		/// button caption.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionsButton_Click(object sender, EventArgs e)
		{
			// The flag is the single source of the panel state; ShowOptions only applies it.
			optionsVisible = !optionsVisible;
			ShowOptions(optionsVisible);
		}

		/// <summary>
		/// Raised both by the user picking a tab and by SetSelectedTabIndex when the index actually
		/// changes; the mode is derived from the tab, not from the previous isFindOnly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Tab 0 is Find; any other index is treated as Replace.
			if (GetSelectedTabIndex(tabControl) != 0)
			{
				isFindOnly = false;
			}
			else
			{
				isFindOnly = true;
			}
			SetFindOnlyMode(isFindOnly);
		}

		/// <summary>
		/// Uses the text copies from the last UpdateButtons call, not the live box contents; the
		/// button is enabled only when both copies are non-empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReplaceButton_Click(object sender, EventArgs e)
		{
			// The replace callback returns false when nothing is found, and only then is a message
			// shown.
			if (!ReplaceNextText(replaceCallback, findText, replaceText, IsChecked(matchWholeWordCheckBox), IsChecked(matchCaseCheckBox)))
			{
				ShowMessage(ResourceStrings.ResourceStrings.GetString(10328), ResourceStrings.ResourceStrings.GetString(10354));
			}
		}

		/// <summary>
		/// Replaces every match in a single callback call. Worked: if the host returns 3, the
		/// message is the resource pattern with {0} filled by 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReplaceAllButton_Click(object sender, EventArgs e)
		{
			// The count the host returns is shown even when it is zero.
			int count = ReplaceAllText(replaceAllCallback, findText, replaceText, IsChecked(matchWholeWordCheckBox), IsChecked(matchCaseCheckBox));
			// The resource string is used as a string.Format pattern with the count as argument 0,
			// so it must contain only {0}-style placeholders or Format throws.
			ShowMessage(FormatMessage(ResourceStrings.ResourceStrings.GetString(10368), count), ResourceStrings.ResourceStrings.GetString(10392));
		}

		/// <summary>
		/// A true result from the host shows nothing; only false produces the message box built
		/// from two resource strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FindNextButton_Click(object sender, EventArgs e)
		{
			// Whole-word and case options are read at click time, not cached, so toggling a box
			// affects the very next search.
			if (!FindNextText(findNextCallback, findText, IsChecked(matchWholeWordCheckBox), IsChecked(matchCaseCheckBox)))
			{
				ShowMessage(ResourceStrings.ResourceStrings.GetString(10406), ResourceStrings.ResourceStrings.GetString(10426));
			}
		}

		/// <summary>
		/// Both text boxes share the same refresh, so editing either one re-evaluates all three
		/// action buttons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FindTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReplaceTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// The only place that enables the action buttons. Worked: find "ab" with replace ""
		/// enables Find Next only; find " " with replace "x" disables all three, because " " trims
		/// to "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateButtons()
		{
			// The host's text-changed callback runs before the fields are refreshed, on every
			// keystroke in either box. The cast throws if textChanged was null, so the
			// constructor's argument must not be null.
			InvokeAction(textChangedCallback);
			// findText and replaceText hold trimmed copies that the button handlers pass on.
			// Leading and trailing spaces typed by the user never reach the host callbacks.
			findText = TrimText(GetControlText(findTextBox));
			replaceText = TrimText(GetControlText(replaceTextBox));
			// Trimmed text is compared, so whitespace-only input counts as empty: "  " leaves Find
			// Next disabled. Replace and Replace All need both a non-empty find text and a
			// non-empty replacement, so an empty replacement can never be sent to the replace
			// callbacks.
			if (TextNotEqual(findText, string.Empty))
			{
				SetControlEnabled(findNextButton, true);
				if (TextNotEqual(replaceText, string.Empty))
				{
					SetControlEnabled(replaceButton, true);
					SetControlEnabled(replaceAllButton, true);
					// Early return skips the disable calls below; every other path falls through
					// and disables both replace buttons.
					return;
				}
			}
			else
			{
				SetControlEnabled(findNextButton, false);
			}
			SetControlEnabled(replaceButton, false);
			SetControlEnabled(replaceAllButton, false);
		}

		/// <summary>
		/// With disposing false, as on the finalizer path, managed objects are left alone and only
		/// base.Dispose runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; child controls are released by
			// base.Dispose.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree with layout suspended, then resumes without immediate layout and
		/// runs PerformLayout on the two panels. The panels are added to the form before the tab
		/// control, which puts them in front of it in z-order, so they draw over it. Form-level tab
		/// order visits optionsPanel (8) before mainPanel (9), and the tab control has TabStop off.
		/// closeButton is also the CancelButton, so Escape clicks it, and AutoScaleMode.Font
		/// rescales these coordinates from a 6x12 font base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(GetTypeFromHandle(typeof(FindReplaceDialog).TypeHandle));
			tabControl = new TabControl();
			findTabPage = new TabPage();
			replaceTabPage = new TabPage();
			matchWholeWordCheckBox = new CheckBox();
			matchCaseCheckBox = new CheckBox();
			optionsPanel = new Panel();
			closeButton = new Button();
			findNextButton = new Button();
			replaceAllButton = new Button();
			replaceButton = new Button();
			optionsButton = new Button();
			replaceTextBox = new TextBox();
			replaceLabel = new Label();
			findTextBox = new TextBox();
			findLabel = new Label();
			mainPanel = new Panel();
			SuspendControlLayout(tabControl);
			SuspendControlLayout(optionsPanel);
			SuspendControlLayout(mainPanel);
			SuspendFormLayout(this);
			AddControl(GetControls(tabControl), findTabPage);
			AddControl(GetControls(tabControl), replaceTabPage);
			SetControlLocation(tabControl, new Point(8, 7));
			SetControlName(tabControl, ResourceStrings.ResourceStrings.GetString(10440));
			SetSelectedTabIndex(tabControl, 0);
			SetShowToolTips(tabControl, true);
			SetControlSize(tabControl, new Size(440, 30));
			SetTabIndex(tabControl, 0);
			SetTabStop(tabControl, false);
			AddSelectedIndexChangedHandler(tabControl, new EventHandler(TabControl_SelectedIndexChanged));
			SetBackColor(findTabPage, GetLightBackColor());
			SetTabPageLocation(findTabPage, new Point(4, 22));
			SetControlName(findTabPage, ResourceStrings.ResourceStrings.GetString(10464));
			SetControlSize(findTabPage, new Size(432, 4));
			SetTabPageIndex(findTabPage, 0);
			SetControlText(findTabPage, ResourceStrings.ResourceStrings.GetString(10482));
			SetTabPageToolTip(findTabPage, ResourceStrings.ResourceStrings.GetString(10490));
			SetBackColor(replaceTabPage, GetLightBackColor());
			SetTabPageLocation(replaceTabPage, new Point(4, 22));
			SetControlName(replaceTabPage, ResourceStrings.ResourceStrings.GetString(10512));
			SetControlSize(replaceTabPage, new Size(432, 4));
			SetTabPageIndex(replaceTabPage, 1);
			SetControlText(replaceTabPage, ResourceStrings.ResourceStrings.GetString(10536));
			SetTabPageToolTip(replaceTabPage, ResourceStrings.ResourceStrings.GetString(10544));
			SetAutoSize(matchWholeWordCheckBox, true);
			SetControlLocation(matchWholeWordCheckBox, new Point(8, 33));
			SetControlName(matchWholeWordCheckBox, ResourceStrings.ResourceStrings.GetString(10590));
			SetControlSize(matchWholeWordCheckBox, new Size(72, 16));
			SetTabIndex(matchWholeWordCheckBox, 9);
			SetControlText(matchWholeWordCheckBox, ResourceStrings.ResourceStrings.GetString(10626));
			SetAutoSize(matchCaseCheckBox, true);
			SetControlLocation(matchCaseCheckBox, new Point(8, 10));
			SetControlName(matchCaseCheckBox, ResourceStrings.ResourceStrings.GetString(10638));
			SetControlSize(matchCaseCheckBox, new Size(84, 16));
			SetTabIndex(matchCaseCheckBox, 8);
			SetControlText(matchCaseCheckBox, ResourceStrings.ResourceStrings.GetString(10672));
			SetBackColor(optionsPanel, GetLightBackColor());
			AddControl(GetControls(optionsPanel), matchCaseCheckBox);
			AddControl(GetControls(optionsPanel), matchWholeWordCheckBox);
			SetControlLocation(optionsPanel, new Point(16, 140));
			SetControlName(optionsPanel, ResourceStrings.ResourceStrings.GetString(10686));
			SetControlSize(optionsPanel, new Size(424, 59));
			SetTabIndex(optionsPanel, 8);
			SetBackColor(closeButton, GetControlBackColor());
			SetButtonDialogResult(closeButton, DialogResult.Cancel);
			SetControlLocation(closeButton, new Point(344, 74));
			SetControlName(closeButton, ResourceStrings.ResourceStrings.GetString(10714));
			SetControlSize(closeButton, new Size(75, 21));
			SetTabIndex(closeButton, 4);
			SetControlText(closeButton, ResourceStrings.ResourceStrings.GetString(10732));
			SetUseVisualStyleBackColor(closeButton, false);
			SetBackColor(findNextButton, GetControlBackColor());
			SetControlLocation(findNextButton, new Point(264, 74));
			SetControlName(findNextButton, ResourceStrings.ResourceStrings.GetString(10740));
			SetControlSize(findNextButton, new Size(75, 21));
			SetTabIndex(findNextButton, 3);
			SetControlText(findNextButton, ResourceStrings.ResourceStrings.GetString(10762));
			SetUseVisualStyleBackColor(findNextButton, false);
			AddClickHandler(findNextButton, new EventHandler(FindNextButton_Click));
			SetBackColor(replaceAllButton, GetControlBackColor());
			SetControlLocation(replaceAllButton, new Point(176, 74));
			SetControlName(replaceAllButton, ResourceStrings.ResourceStrings.GetString(10776));
			SetControlSize(replaceAllButton, new Size(75, 21));
			SetTabIndex(replaceAllButton, 7);
			SetControlText(replaceAllButton, ResourceStrings.ResourceStrings.GetString(10802));
			SetUseVisualStyleBackColor(replaceAllButton, false);
			AddClickHandler(replaceAllButton, new EventHandler(ReplaceAllButton_Click));
			SetBackColor(replaceButton, GetControlBackColor());
			SetControlLocation(replaceButton, new Point(96, 74));
			SetControlName(replaceButton, ResourceStrings.ResourceStrings.GetString(10814));
			SetControlSize(replaceButton, new Size(75, 21));
			SetTabIndex(replaceButton, 6);
			SetControlText(replaceButton, ResourceStrings.ResourceStrings.GetString(10834));
			SetUseVisualStyleBackColor(replaceButton, false);
			AddClickHandler(replaceButton, new EventHandler(ReplaceButton_Click));
			SetBackColor(optionsButton, GetControlBackColor());
			SetControlLocation(optionsButton, new Point(8, 74));
			SetControlName(optionsButton, ResourceStrings.ResourceStrings.GetString(10842));
			SetControlSize(optionsButton, new Size(80, 21));
			SetTabIndex(optionsButton, 5);
			SetControlText(optionsButton, ResourceStrings.ResourceStrings.GetString(10862));
			SetUseVisualStyleBackColor(optionsButton, false);
			AddClickHandler(optionsButton, new EventHandler(OptionsButton_Click));
			SetControlLocation(replaceTextBox, new Point(112, 44));
			SetControlName(replaceTextBox, ResourceStrings.ResourceStrings.GetString(10874));
			SetControlSize(replaceTextBox, new Size(296, 21));
			SetTabIndex(replaceTextBox, 2);
			AddTextChangedHandler(replaceTextBox, new EventHandler(ReplaceTextBox_TextChanged));
			SetAutoSize(replaceLabel, true);
			SetControlLocation(replaceLabel, new Point(39, 47));
			SetControlName(replaceLabel, ResourceStrings.ResourceStrings.GetString(10900));
			SetControlSize(replaceLabel, new Size(65, 12));
			SetTabIndex(replaceLabel, 0);
			SetControlText(replaceLabel, ResourceStrings.ResourceStrings.GetString(10928));
			SetLabelTextAlign(replaceLabel, ContentAlignment.TopRight);
			SetControlLocation(findTextBox, new Point(112, 15));
			SetControlName(findTextBox, ResourceStrings.ResourceStrings.GetString(10942));
			SetControlSize(findTextBox, new Size(296, 21));
			SetTabIndex(findTextBox, 1);
			AddTextChangedHandler(findTextBox, new EventHandler(FindTextBox_TextChanged));
			SetAutoSize(findLabel, true);
			SetControlLocation(findLabel, new Point(39, 18));
			SetControlName(findLabel, ResourceStrings.ResourceStrings.GetString(10962));
			SetControlSize(findLabel, new Size(65, 12));
			SetTabIndex(findLabel, 0);
			SetControlText(findLabel, ResourceStrings.ResourceStrings.GetString(10984));
			SetLabelTextAlign(findLabel, ContentAlignment.TopRight);
			SetBackColor(mainPanel, GetLightBackColor());
			AddControl(GetControls(mainPanel), findLabel);
			AddControl(GetControls(mainPanel), findTextBox);
			AddControl(GetControls(mainPanel), replaceLabel);
			AddControl(GetControls(mainPanel), replaceTextBox);
			AddControl(GetControls(mainPanel), optionsButton);
			AddControl(GetControls(mainPanel), replaceButton);
			AddControl(GetControls(mainPanel), replaceAllButton);
			AddControl(GetControls(mainPanel), findNextButton);
			AddControl(GetControls(mainPanel), closeButton);
			SetControlLocation(mainPanel, new Point(16, 37));
			SetControlName(mainPanel, ResourceStrings.ResourceStrings.GetString(10998));
			SetControlSize(mainPanel, new Size(424, 103));
			SetTabIndex(mainPanel, 9);
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetCancelButton(this, closeButton);
			SetClientSize(this, new Size(458, 207));
			AddControl(GetFormControls(this), optionsPanel);
			AddControl(GetFormControls(this), mainPanel);
			AddControl(GetFormControls(this), tabControl);
			SetFormBorderStyle(this, FormBorderStyle.FixedToolWindow);
			SetFormIcon(this, (Icon)GetResourceObject(resources, ResourceStrings.ResourceStrings.GetString(11022)));
			SetMaximizeBox(this, false);
			SetMinimizeBox(this, false);
			SetNamedControl(this, ResourceStrings.ResourceStrings.GetString(11046));
			SetShowInTaskbar(this, false);
			SetSizeGripStyle(this, SizeGripStyle.Hide);
			SetControlText(this, ResourceStrings.ResourceStrings.GetString(11080));
			ResumeControlLayout(tabControl, false);
			ResumeControlLayout(optionsPanel, false);
			PerformControlLayout(optionsPanel);
			ResumeControlLayout(mainPanel, false);
			PerformControlLayout(mainPanel);
			ResumeFormLayout(this, false);
		}

		/// <summary>
		/// Each helper below casts its object argument to the WinForms type it needs, so passing
		/// the wrong kind of object throws InvalidCastException at the call, not when the field is
		/// assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		/// <summary>
		/// value must be a string or null; under WinForms rules a null Text becomes an empty
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		/// <summary>
		/// Every caller ignores the bool; Focus returns false when the control cannot take focus,
		/// as before the form's handle exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}

		/// <summary>
		/// Setting the index the control already has raises no SelectedIndexChanged; a different
		/// index does, which is how SetFindOnlyMode re-enters the tab handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(object tabControl, int value)
		{
			((TabControl)tabControl).SelectedIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object control, int value)
		{
			((Control)control).Height = value;
		}

		/// <summary>
		/// Same as SetControlHeight; it is applied to the form itself to resize the dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutHeight(object control, int value)
		{
			((Control)control).Height = value;
		}

		/// <summary>
		/// Returns -1 when no tab is selected; the handler treats that like any non-zero index, as
		/// Replace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedTabIndex(object tabControl)
		{
			return ((TabControl)tabControl).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		/// <summary>
		/// Arguments reach the delegate in the order find, replace, whole word, match case, the
		/// same as in ReplaceAllText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReplaceNextText(object callback, object find, object replace, bool matchWhole, bool matchCase)
		{
			return ((FindReplaceCallback)callback)((string)find, (string)replace, matchWhole, matchCase);
		}

		/// <summary>
		/// Shown without an owner window; every caller ignores the returned DialogResult.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReplaceAllText(object callback, object find, object replace, bool matchWhole, bool matchCase)
		{
			return ((ReplaceAllCallback)callback)((string)find, (string)replace, matchWhole, matchCase);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatMessage(object format, object arg)
		{
			// Passing arg as object boxes the int count; a null format throws
			// ArgumentNullException.
			return string.Format((string)format, arg);
		}

		/// <summary>
		/// Unlike the replace helpers, this sends no replacement text, only the find text and both
		/// flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindNextText(object callback, object find, bool matchWhole, bool matchCase)
		{
			return ((FindNextCallback)callback)((string)find, matchWhole, matchCase);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeAction(object callback)
		{
			((ActionCallback)callback)();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			// Throws if the control text is null; Control.Text returns an empty string instead, so
			// this does not arise for the text boxes.
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextNotEqual(object left, object right)
		{
			// Ordinal value comparison; culture and case are not considered.
			return (string)left != (string)right;
		}

		/// <summary>
		/// Called only for the components container in Dispose.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// Round-trips the handle to the same Type that typeof gives; ComponentResourceManager
		/// looks up resources named after that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// SuspendControlLayout and SuspendFormLayout do the same thing; InitializeComponent uses
		/// one for the child containers and the other for the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// GetControls and GetFormControls return the same Controls collection; Add appends, so
		/// controls added earlier stay in front in z-order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		/// <summary>
		/// SetControlName and SetNamedControl do the same thing; Name identifies the control and
		/// does not change what is displayed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowToolTips(object tabControl, bool value)
		{
			((TabControl)tabControl).ShowToolTips = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object control, bool value)
		{
			((Control)control).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSelectedIndexChangedHandler(object tabControl, object handler)
		{
			((TabControl)tabControl).SelectedIndexChanged += (EventHandler)handler;
		}

		/// <summary>
		/// ControlLightLight backs the tab pages and both panels, while the buttons use
		/// SystemColors.Control from GetControlBackColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightBackColor()
		{
			return SystemColors.ControlLightLight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object tabPage, Point value)
		{
			((TabPage)tabPage).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object tabPage, int value)
		{
			((TabPage)tabPage).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageToolTip(object tabPage, object value)
		{
			((TabPage)tabPage).ToolTipText = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlBackColor()
		{
			return SystemColors.Control;
		}

		/// <summary>
		/// Clicking a button that has a DialogResult sets the form's DialogResult, which closes the
		/// form when it was shown modally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonDialogResult(object button, DialogResult value)
		{
			((Button)button).DialogResult = value;
		}

		/// <summary>
		/// With this false, the BackColor set just before is painted instead of the visual-style
		/// background.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(object control, object handler)
		{
			((Control)control).TextChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object label, ContentAlignment value)
		{
			((Label)label).TextAlign = value;
		}

		/// <summary>
		/// AutoScaleDimensions records the font size the layout was designed for; with
		/// AutoScaleMode.Font, sizes scale by the ratio of the current font to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object control, SizeF value)
		{
			((ContainerControl)control).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object control, AutoScaleMode value)
		{
			((ContainerControl)control).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancelButton(object form, object button)
		{
			((Form)form).CancelButton = (IButtonControl)button;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, FormBorderStyle value)
		{
			((Form)form).FormBorderStyle = value;
		}

		/// <summary>
		/// ResourceManager.GetObject returns null for a missing name, and the icon cast then passes
		/// null through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((ResourceManager)resourceManager).GetObject((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(object form, bool value)
		{
			((Form)form).MinimizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNamedControl(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object form, bool value)
		{
			((Form)form).ShowInTaskbar = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSizeGripStyle(object form, SizeGripStyle value)
		{
			((Form)form).SizeGripStyle = value;
		}

		/// <summary>
		/// ResumeControlLayout and ResumeFormLayout do the same thing; passing false defers layout,
		/// which InitializeComponent then requests for the panels with PerformControlLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
	}
}
