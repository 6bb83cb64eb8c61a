/*
 * Connects the editor's toolbar, context menu and embedded browser document to the editing
 * commands and state queries that live elsewhere in the partial class. Each toolbar button
 * forwards the command name in its Tag to ExecuteCommand. Mouse and key events in the document
 * refresh the toolbar's checked and enabled states, and right-clicks show the control's own menu
 * instead of the browser's. InitializeTools builds the table drop-down, then enables or disables
 * toolbar and context-menu items by matching their Tag against comma-separated name lists. The
 * readOnly flag turns off the custom menu and the toolbar sync.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using mshtml;
using System.Collections.Generic;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 表示一个皮肤HTML编辑器类
    /// 
    /// </summary>
    public sealed partial class SkinHtmlEditor : UserControl
    {
        #region Events
        /// <summary>
        /// Shared click handler that assumes sender is a ToolStripButton and its Tag holds the
        /// command name as a string.
        /// </summary>
        private void EditorButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            String command = (String)button.Tag;
            ExecuteCommand(command);
        }

        private void Document_ContextMenuShowing(object sender, HtmlElementEventArgs e)
        {
            // Returning without setting ReturnValue leaves the browser to show its default menu.
            if (readOnly)
            {
                return;
            }

            // The table submenu is only usable while a table is selected.
            TableMenu.Enabled = IsTableSelected();
            contextMenu.Show(browser, e.ClientMousePosition);
            // Clearing ReturnValue and BubbleEvent suppresses the browser's built-in menu and
            // stops the event reaching parent elements.
            e.ReturnValue = false;
            e.BubbleEvent = false;
        }

        private void Document_MouseDown(object sender, EventArgs e)
        {
            if (!readOnly)
            {
                SyncToolStrip();
            }
        }

        /// <summary>
        /// The state queries read the document's current selection, so the sync is skipped unless
        /// the browser has focus.
        /// </summary>
        private void SyncToolStrip()
        {
            if (!browser.Focused)
            {
                return;
            }

            // The result of RaiseEnterKey is ignored here, unlike in Document_KeyDown.
            RaiseEnterKey();
            // Toggle states set Checked, while undo, redo and unlink availability set Enabled.
            BoldButton.Checked = IsBold();
            ItalicButton.Checked = IsItalic();
            UnderlineButton.Checked = IsUnderline();
            StrikeThroughButton.Checked = IsStrikeThrough();
            OrderedListButton.Checked = IsOrderedList();
            UnorderedListButton.Checked = IsUnorderedList();
            JustifyLeftButton.Checked = IsJustifyLeft();
            JustifyCenterButton.Checked = IsJustifyCenter();
            JustifyRightButton.Checked = IsJustifyRight();
            JustifyFullButton.Checked = IsJustifyFull();
            SubscriptButton.Checked = IsSubscript();
            SuperscriptButton.Checked = IsSuperscript();
            UndoButton.Enabled = IsUndo();
            RedoButton.Enabled = IsRedo();
            UnlinkButton.Enabled = IsUnlink();
            UpdateFontNameSelection();
            UpdateFontSizeSelection();
        }

        private void Document_KeyDown(object sender, EventArgs e)
        {
            // The key details come from the document window's current event object, because the
            // handler's arguments carry none.
            IHTMLEventObj eventObj = (IHTMLEventObj)document.parentWindow.@event;

            if (eventObj.ctrlKey)
            {
                int keyCode = eventObj.keyCode;
                // Ctrl+A selects all and still lets the browser act, while Ctrl+H opens the find
                // prompt and cancels the browser's own handling.
                if (keyCode == (int)Keys.A)
                {
                    SelectAll();
                    eventObj.returnValue = true;
                }
                else if (keyCode == (int)Keys.H)
                {
                    FindReplacePrompt(false);
                    eventObj.returnValue = false;
                }
            }

            // Ctrl shortcuts also reach this check, but they stop here unless the key is Enter.
            if (eventObj.keyCode != (int)Keys.Enter)
            {
                return;
            }

            // Shift chooses which of two resource strings is pasted at the selection. The range is
            // then collapsed to its start and selected again so that it becomes the caret.
            if (EnterToBR)
            {
                IHTMLTxtRange currentRange = GetSelectionTextRange();
                currentRange.pasteHTML(!eventObj.shiftKey ? ResourceStrings.ResourceStrings.GetString(14806) : ResourceStrings.ResourceStrings.GetString(14776));
                currentRange.collapse(true);
                currentRange.select();
            }

            // By default the browser handles the key, and only Enter without Shift can change that
            // below.
            eventObj.returnValue = true;

            // A handler that cancels the Enter key stops the browser's own handling of it.
            if (!eventObj.shiftKey)
            {
                eventObj.returnValue = !RaiseEnterKey();
            }
        }

        /// <summary>
        /// The grid size maps Height to rows and Width to columns, so picking 3 by 4 gives
        /// TableRows 3 and TableColumns 4.
        /// </summary>
        private void TableDropDown_TableSizeSelected(object sender, TableSizeEventArgs e)
        {
            // The table is null when the selected element is not a table.
            IHTMLTable table = GetSelectedElement() as IHTMLTable;
            HtmlTableProperty tableProperties = GetTableProperties(table);
            tableProperties.TableRows = (byte)e.SelectedSize.Height;
            tableProperties.TableColumns = (byte)e.SelectedSize.Width;

            // With no table selected, a new table is inserted; otherwise the selected table is
            // resized in place.
            if (table == null)
            {
                TableInsert(tableProperties);
            }
            else
            {
                TableModify(table, tableProperties);
            }
        }

        private void TableDropDown_Opening(object sender, CancelEventArgs e)
        {
            // The as-cast means the reset is skipped if the drop-down is not a HostedDropDown.
            DropDownControls.HostedDropDown dropDown = TableDropDown.DropDown as DropDownControls.HostedDropDown;
            if (dropDown != null)
            {
                // Each opening clears the selection and shows a 10 by 10 grid.
                dropDown.GetHostedControl().SetSelectionSize(new Size(0, 0));
                dropDown.GetHostedControl().SetTableSize(new Size(10, 10));
            }
        }
        #endregion

        #region

        private void InitializeTools()
        {
            DropDownControls.HostedDropDown tableDropDown = new DropDownControls.HostedDropDown();
            // The handlers are attached to the hosted drop-down before it is assigned to the
            // toolbar button.
            tableDropDown.Opening += new CancelEventHandler(TableDropDown_Opening);
            tableDropDown.GetHostedControl().TableSizeChanged += new Handlers.TableSizeEventHandler(TableDropDown_TableSizeSelected);
            TableDropDown.DropDown = tableDropDown;

            ToolStripMenuItem tablePropertiesItem = new ToolStripMenuItem();
            tablePropertiesItem.Image = Properties.Resources.TableProperties;
            tablePropertiesItem.Name = ResourceStrings.ResourceStrings.GetString(14818);
            tablePropertiesItem.Size = new Size(152, 22);
            // Magenta pixels in the image are drawn transparent.
            tablePropertiesItem.ImageTransparentColor = Color.Magenta;
            tablePropertiesItem.Text = ResourceStrings.ResourceStrings.GetString(14852);
            tablePropertiesItem.Click += new EventHandler(TableProperties_Click);
            TableDropDown.DropDownItems.Add(tablePropertiesItem);

            // The removal lists are applied after the table items are added.
            InitToolStrip();
            InitContextMenu();
        }

        private void InitToolStrip()
        {
            // A null list is treated as empty. Entries are not trimmed, so "Bold, Italic" yields "
            // Italic", which matches no Tag.
            String names = RemoveButtons == null ? "" : RemoveButtons;
            String[] nameList = names.Split(new char[] { ',' });
            // Contains compares by Equals, so a string Tag matches an entry with the same text.
            List<object> removeList = new List<object>(nameList);
            foreach (object toolStripItem in toolStrip.Items)
            {
                if (toolStripItem is ToolStripButton)
                {
                    // Listed items are disabled and all others enabled, so every call recomputes
                    // the state of each item.
                    if (!removeList.Contains(((ToolStripButton)toolStripItem).Tag))
                    {
                        ((ToolStripButton)toolStripItem).Enabled = true;
                    }
                    else
                    {
                        ((ToolStripButton)toolStripItem).Enabled = false;
                    }
                }
                else if (toolStripItem is FontEditing.FontComboBox)
                {
                    if (!removeList.Contains(((FontEditing.FontComboBox)toolStripItem).Tag))
                    {
                        ((FontEditing.FontComboBox)toolStripItem).Enabled = true;
                    }
                    else
                    {
                        ((FontEditing.FontComboBox)toolStripItem).Enabled = false;
                    }
                }
                else if (toolStripItem is ToolStripComboBox)
                {
                    if (!removeList.Contains(((ToolStripComboBox)toolStripItem).Tag))
                    {
                        ((ToolStripComboBox)toolStripItem).Enabled = true;
                    }
                    else
                    {
                        ((ToolStripComboBox)toolStripItem).Enabled = false;
                    }
                }
                else if (toolStripItem is ToolStripDropDownButton)
                {
                    if (!removeList.Contains(((ToolStripDropDownButton)toolStripItem).Tag))
                    {
                        ((ToolStripDropDownButton)toolStripItem).Enabled = true;
                    }
                    else
                    {
                        ((ToolStripDropDownButton)toolStripItem).Enabled = false;
                    }
                }

            }
        }

        /// <summary>
        /// Applies the same rule to the context menu using RemoveMenu, and only ToolStripMenuItem
        /// entries are affected.
        /// </summary>
        private void InitContextMenu()
        {
            String names = RemoveMenu == null ? "" : RemoveMenu;
            String[] nameList = names.Split(new char[] { ',' });
            List<object> removeList = new List<object>(nameList);
            foreach (object toolStripItem in contextMenu.Items)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    if (!removeList.Contains(((ToolStripMenuItem)toolStripItem).Tag))
                    {
                        ((ToolStripMenuItem)toolStripItem).Enabled = true;
                    }
                    else
                    {
                        ((ToolStripMenuItem)toolStripItem).Enabled = false;
                    }
                }
            }
        }

        #endregion
    }
}
