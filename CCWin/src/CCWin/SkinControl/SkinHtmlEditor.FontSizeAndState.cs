/*
 * Keeps a font-size drop-down and a font-name box in step with the editor's FontSize and FontName
 * properties, and pushes user choices from them back into those properties. Flags stop the
 * feedback loop: isBusy and isCommandPending are raised around programmatic SelectedIndex writes
 * so OnFontSizeSelected does not reapply them, and isSettingFontName does the same for the name
 * box. The Update methods copy property values into the controls, while SetFontSizeByName fills
 * both boxes from values read through GetSelectionProperty. The Is methods return the results of
 * resource-named commands run through ExecuteCommandOnSelection, or ask document2 whether undo or
 * redo is enabled. InitializeEditor must run first to fill the list and wire its events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {
        private void InitializeEditor()
        {
            // Item order matters: index i stands for size i+1, which OnFontSizeSelected and
            // UpdateFontSizeSelection both rely on.
            fontSizeBox.Items.Add("1（8pt）");
            fontSizeBox.Items.Add("2（10pt）");
            fontSizeBox.Items.Add("3（12pt）");
            fontSizeBox.Items.Add("4（14pt）");
            fontSizeBox.Items.Add("5（18pt）");
            fontSizeBox.Items.Add("6（24pt）");
            fontSizeBox.Items.Add("7（36pt）");
            // Opening the list clears isBusy, so a pick the user makes after a programmatic update
            // is applied rather than skipped.
            fontSizeBox.DropDown += ClearBusyFlag;
            fontSizeBox.SelectedIndexChanged += OnFontSizeSelected;
            fontSizeBox.Enabled = true;
        }

        private void ClearBusyFlag(object sender, EventArgs e)
        {
            isBusy = false;
        }

        /// <summary>
        /// Applies the chosen size to FontSize only when isBusy and isCommandPending are both
        /// clear; any exception is swallowed by the empty catch.
        /// </summary>
        private void OnFontSizeSelected(object sender, EventArgs e)
        {
            try
            {
                if (fontSizeBox.SelectedIndex > -1 && !isBusy)
                {
                    // UpdateFontSizeSelection sets this flag while it writes SelectedIndex;
                    // returning here also leaves isBusy untouched.
                    if (isCommandPending)
                        return;
                    // Index 3 gives size 4, so FontSize becomes Four; with seven items the default
                    // branch is reached only if more items are added.
                    int size = fontSizeBox.SelectedIndex + 1;
                    switch (size)
                    {
                        case 1:
                            FontSize = FontSize.One;
                            break;
                        case 2:
                            FontSize = FontSize.Two;
                            break;
                        case 3:
                            FontSize = FontSize.Three;
                            break;
                        case 4:
                            FontSize = FontSize.Four;
                            break;
                        case 5:
                            FontSize = FontSize.Five;
                            break;
                        case 6:
                            FontSize = FontSize.Six;
                            break;
                        case 7:
                            FontSize = FontSize.Seven;
                            break;
                        default:
                            FontSize = FontSize.Seven;
                            break;
                    }
                    // Hands focus back to the editor after the pick.
                    Focus();
                }
                // Runs on every call that gets past the pending check, including when the
                // selection is -1, so the next programmatic write must raise isBusy again.
                isBusy = false;
            }
            catch
            {
            }
        }

        private void ApplyFontName(object sender, EventArgs e)
        {
            // Skips the text changes this class makes itself.
            if (isSettingFontName)
                return;
            FontFamily fontFamily;
            try
            {
                // An unknown family name makes the FontFamily constructor throw, which is caught
                // below.
                fontFamily = new FontFamily(fontNameBox.Text);
            }
            catch (Exception)
            {
                isSettingFontName = true;
                // Restores the box to the current FontName's name in the neutral language instead
                // of applying the bad text, guarded so the restore does not re-enter.
                fontNameBox.Text = FontName.GetName(0);
                isSettingFontName = false;
                return;
            }
            FontName = fontFamily;
            Focus();
        }

        /// <summary>
        /// Reads two resource-named values through GetSelectionProperty; if either is null, neither
        /// box changes.
        /// </summary>
        private void SetFontSizeByName(string sizeName)
        {
            object value = GetSelectionProperty(ResourceStrings.ResourceStrings.F5dtRJAvn7(18182));
            if (value == null)
                return;
            string fontName = value.ToString();
            value = GetSelectionProperty(ResourceStrings.ResourceStrings.F5dtRJAvn7(18202));
            if (value == null)
                return;
            // Raised before SelectedIndex is written so OnFontSizeSelected ignores this
            // programmatic change.
            isBusy = true;
            // An empty second value falls back to matching sizeName; otherwise it is taken as a
            // size number, so "3" selects index 2, and it must be 1 to 7 or the SelectedIndex
            // setter throws.
            if (value.ToString().Length <= 0)
                MapSizeNameToIndex(sizeName);
            else
                fontSizeBox.SelectedIndex = Convert.ToInt32(value) - 1;
            fontNameBox.Text = fontName;
        }

        /// <summary>
        /// Six names map to indices 5 down to 0; null, empty or unmatched names leave the selection
        /// and isBusy unchanged, and index 6 is never chosen here.
        /// </summary>
        private void MapSizeNameToIndex(string sizeName)
        {
            if (string.IsNullOrEmpty(sizeName))
                return;
            int index;
            if (sizeName == ResourceStrings.ResourceStrings.F5dtRJAvn7(18222))
                index = 5;
            else if (sizeName == ResourceStrings.ResourceStrings.F5dtRJAvn7(18230))
                index = 4;
            else if (sizeName == ResourceStrings.ResourceStrings.F5dtRJAvn7(18238))
                index = 3;
            else if (sizeName == ResourceStrings.ResourceStrings.F5dtRJAvn7(18246))
                index = 2;
            else if (sizeName == ResourceStrings.ResourceStrings.F5dtRJAvn7(18254))
                index = 1;
            else if (sizeName == ResourceStrings.ResourceStrings.F5dtRJAvn7(18262))
                index = 0;
            else
                return;
            isBusy = true;
            fontSizeBox.SelectedIndex = index;
        }

        private bool RaiseEnterKey()
        {
            // With no handler attached the result is false.
            bool cancel = false;
            if (enterKeyHandler == null)
                return cancel;
            EnterKeyEventArgs args = new EnterKeyEventArgs();
            // The handler may set Cancel on args, which becomes the return value.
            enterKeyHandler(this, args);
            cancel = args.Cancel;
            return cancel;
        }

        /// <summary>
        /// Each Is method passes its own resource command name to ExecuteCommandOnSelection and
        /// returns its result; all but IsUnlink pass false as the second argument.
        /// </summary>
        public bool IsJustifyLeft()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18270), false);
        }

        public bool IsJustifyRight()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18296), false);
        }

        public bool IsJustifyCenter()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18324), false);
        }

        public bool IsJustifyFull()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18354), false);
        }

        public bool IsBold()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18380), false);
        }

        public bool IsItalic()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18392), false);
        }

        public bool IsUnderline()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18408), false);
        }

        public bool IsStrikeThrough()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18430), false);
        }

        public bool IsSubscript()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18460), false);
        }

        public bool IsSuperscript()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18482), false);
        }

        public bool IsOrderedList()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18508), false);
        }

        public bool IsUnorderedList()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18546), false);
        }

        public bool IsUndo()
        {
            // Undo and Redo bypass ExecuteCommandOnSelection and only ask document2 whether the
            // command is currently enabled.
            return document2.queryCommandEnabled(ResourceStrings.ResourceStrings.F5dtRJAvn7(18588));
        }

        public bool IsRedo()
        {
            return document2.queryCommandEnabled(ResourceStrings.ResourceStrings.F5dtRJAvn7(18600));
        }

        public bool IsUnlink()
        {
            return ExecuteCommandOnSelection(ResourceStrings.ResourceStrings.F5dtRJAvn7(18612), true);
        }

        private void UpdateFontSizeSelection()
        {
            // Leaves the box alone while it has focus, so an update does not overwrite a choice
            // the user is making.
            if (fontSizeBox.Focused)
                return;
            int index;
            switch (FontSize)
            {
                case FontSize.One:
                    index = 0;
                    break;
                case FontSize.Two:
                    index = 1;
                    break;
                case FontSize.Three:
                    index = 2;
                    break;
                case FontSize.Four:
                    index = 3;
                    break;
                case FontSize.Five:
                    index = 4;
                    break;
                case FontSize.Six:
                    index = 5;
                    break;
                case FontSize.Seven:
                    index = 6;
                    break;
                // NA yields -1, which clears the selection; values outside the listed cases show
                // index 2, the "3（12pt）" item.
                case FontSize.NA:
                    index = -1;
                    break;
                default:
                    index = 2;
                    break;
            }
            // Skipping an unchanged index avoids a needless SelectedIndexChanged.
            if (index == fontSizeBox.SelectedIndex)
                return;
            // OnFontSizeSelected sees this flag and returns, so the shown size is not written back
            // into FontSize; the flag is cleared right after because the event fires during the
            // write itself.
            isCommandPending = true;
            fontSizeBox.SelectedIndex = index;
            isCommandPending = false;
        }

        private void UpdateFontNameSelection()
        {
            // Same focus rule as the size box; a null FontName or an already matching name leaves
            // the text as it is.
            if (fontNameBox.Focused)
                return;
            FontFamily fontFamily = FontName;
            if (fontFamily == null)
                return;
            string name = fontFamily.Name;
            if (name == fontNameBox.Text)
                return;
            // isSettingFontName set to true makes ApplyFontName return early, so writing the current
            // name into the text box does not apply it back as a new font.
            isSettingFontName = true;
            fontNameBox.Text = name;
            isSettingFontName = false;
        }
    }
}
