/*
 * Dispatches command names, taken from the Tag of menu items and color picker items, to the
 * editor's action methods through one switch in ExecuteCommand. Any exception thrown by an action
 * is caught there and passed to RaiseHtmlException, which gives it to a subscribed handler or else
 * shows a message box. Focus returns to the control afterwards in either case. OnDocumentCompleted
 * runs after each page load: it keeps the MSHTML document and body objects in fields, hooks mouse,
 * context-menu and key handlers, and sends one command through IOleCommandTarget whose result sets
 * hasExecError. It also clears the navigation flags and records the loaded URL.
 */
#pragma warning disable
using System;
using System.Reflection.Emit;
using CCWin.Win32;
using System.Drawing;
using System.Windows.Forms;
using System.IO.IsolatedStorage;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Pavonis.COM.IOleCommandTarget;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {
        /// <summary>
        /// Command names are matched by exact, case-sensitive string comparison. A name not listed
        /// here reaches the default case and is reported through RaiseHtmlException rather than
        /// thrown to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteCommand(string command)
        {
            try
            {
                switch (command)
                {
                    case "New":
                        New();
                        break;
                    case "Open":
                        Open();
                        break;
                    case "Print":
                        Print();
                        break;
                    case "Save":
                        Save();
                        break;
                    case "Preview":
                        Preview();
                        break;
                    case "ShowHTML":
                        ShowHTML();
                        break;
                    case "Copy":
                        Copy();
                        break;
                    case "Cut":
                        Cut();
                        break;
                    case "Paste":
                        Paste();
                        break;
                    case "Delete":
                        Delete();
                        break;
                    case "Undo":
                        Undo();
                        break;
                    case "Redo":
                        Redo();
                        break;
                    case "Find":
                        Find();
                        break;
                    case "RemoveFormat":
                        RemoveFormat();
                        break;
                    case "JustifyCenter":
                        JustifyCenter();
                        break;
                    case "JustifyFull":
                        JustifyFull();
                        break;
                    case "JustifyLeft":
                        JustifyLeft();
                        break;
                    case "JustifyRight":
                        JustifyRight();
                        break;
                    case "Underline":
                        Underline();
                        break;
                    case "Italic":
                        Italic();
                        break;
                    case "Bold":
                        Bold();
                        break;
                    case "FormatFontColor":
                        // The font and back color commands take whatever color the matching picker
                        // holds when this method runs, not a value passed in with the command
                        // name.
                        FormatFontColor(fontColorPicker.Color);
                        break;
                    case "FormatBackColor":
                        FormatBackColor(backColorPicker.Color);
                        break;
                    case "StrikeThrough":
                        StrikeThrough();
                        break;
                    case "CreateLink":
                        CreateLink();
                        break;
                    case "UnLink":
                        UnLink();
                        break;
                    case "TableInsertPrompt":
                        TableInsertPrompt();
                        break;
                    case "TableModifyPrompt":
                        TableModifyPrompt();
                        break;
                    case "TableInsertRow":
                        TableInsertRow();
                        break;
                    case "TableDeleteRow":
                        TableDeleteRow();
                        break;
                    case "InsertImage":
                        InsertImage();
                        break;
                    case "InsertLine":
                        InsertLine();
                        break;
                    case "Outdent":
                        Outdent();
                        break;
                    case "Indent":
                        Indent();
                        break;
                    case "InsertUnorderedList":
                        InsertUnorderedList();
                        break;
                    case "InsertOrderedList":
                        InsertOrderedList();
                        break;
                    case "Superscript":
                        Superscript();
                        break;
                    case "Subscript":
                        Subscript();
                        break;
                    case "SelectAll":
                        SelectAll();
                        break;
                    case "WordCount":
                        // The count is only written to the status label; nothing else receives it.
                        int count = WordCount();
                        statusLabel.Text = "字数: " + count;
                        break;
                    case "DateNow":
                        // Date and time are inserted as text in the current culture's long
                        // formats, so the inserted wording depends on the machine's culture
                        // settings.
                        InsertText(DateTime.Now.ToLongDateString());
                        break;
                    case "TimeNow":
                        InsertText(DateTime.Now.ToLongTimeString());
                        break;
                    case "Reset":
                        // Reset runs only when the body HTML is available. The markup returned by
                        // ClearWordNoDefult, called with all three flags true, replaces the body's
                        // inner HTML.
                        if (BodyInnerHTML != null)
                        {
                            browser.Document.Body.InnerHtml = ClearWordNoDefult(BodyInnerHTML, true, true, true);
                        }
                        break;
                    case "AutoLayout":
                        AutoLayout();
                        break;
                    case "Clear":
                        // The content stays untouched unless the user answers Yes; only then is
                        // the body HTML set to an empty string.
                        if (MessageBoxEx.Show("确定要清除文本框内容吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                        {
                            break;
                        }
                        BodyHtml = "";
                        break;
                    default:
                        // The unknown name is passed to the exception together with the message,
                        // so it can appear in the report.
                        throw new HtmlEditorException("HtmlEditor 控件收到错误的菜单选项 - Menu = ", command);
                }
            }
            catch (HtmlEditorException exception)
            {
                // An HtmlEditorException supplies its own message, which becomes the caption
                // prefix. Any other exception gets a null message, so RaiseHtmlException falls
                // back to the generic caption.
                RaiseHtmlException(new HtmlExceptionEventArgs(exception.Message, exception));
            }
            catch (Exception exception2)
            {
                RaiseHtmlException(new HtmlExceptionEventArgs(null, exception2));
            }
            // Focus is requested after every command, including failed ones, so that keyboard
            // input returns to the editor control.
            Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RaiseHtmlException(HtmlExceptionEventArgs args)
        {
            // A subscribed handler takes over reporting completely; the message box appears only
            // when no handler is attached.
            if (exceptionHandler != null)
            {
                exceptionHandler(this, args);
                return;
            }
            string message = args.Message;
            Exception exception = args.Exception;
            // The box text is the exception's message, followed after a blank line by the inner
            // exception's message when there is one. For example, an outer message "A" with an
            // inner message "B" gives "A\n\nB".
            string text = exception.Message;
            if (exception.InnerException != null)
            {
                text = string.Format("{0}\n\n{1}", text, exception.InnerException.Message);
            }
            string caption;
            // A null or empty message selects the fixed caption; otherwise the message is followed
            // by the editor's name.
            if (string.IsNullOrEmpty(message))
            {
                caption = "系统内部的错误";
            }
            else
            {
                caption = message + " - Html 编辑器";
            }
            MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlDocument htmlDocument = browser.Document;
            if (htmlDocument != null)
            {
                // The DOM document is cast twice, once to the class and once to IHTMLDocument2,
                // and both references are kept in fields for later use.
                document = (mshtml.HTMLDocument) htmlDocument.DomDocument;
                document2 = (mshtml.IHTMLDocument2) htmlDocument.DomDocument;
                htmlDocument.MouseDown += Document_MouseDown;
                htmlDocument.ContextMenuShowing += Document_ContextMenuShowing;
                htmlDocument.AttachEventHandler("onkeydown", Document_KeyDown);
            }
            // The body is read from the document field, which holds the DOM document cast during
            // the latest load.
            bodyElement = (mshtml.HTMLBody) document.body;
            int result;
            try
            {
                // The command is sent with a fixed group, command id and option, and the same
                // commandOutput field is passed as both input and output.
                Pavonis.COM.IOleCommandTarget.IOleCommandTarget target = (Pavonis.COM.IOleCommandTarget.IOleCommandTarget) (object) document;
                result = target.Exec(ref EditCommands.Guids.CommandGroup, 2335u, 2u, ref commandOutput, ref commandOutput);
            }
            catch (Exception ex)
            {
                // A failed cast or COM call is turned into its HRESULT. hasExecError is therefore
                // set both by exceptions and by any nonzero result, including success codes such
                // as S_FALSE (1). Only 0 clears it.
                result = Marshal.GetHRForException(ex);
            }
            hasExecError = result != 0;
            // Once a page has loaded, the editor's own navigation is over: the wait in NavigateTo
            // ends, and later navigations raise the Navigating event again.
            isOwnNavigation = false;
            isNavigating = false;
            string url = e.Url.ToString();
            // When UrlMatches finds the blank page, documentUrl becomes empty, so a blank editor
            // reports no URL.
            documentUrl = UrlMatches(url, "about:blank") ? string.Empty : url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFontSizeKeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits 1 to 7 pick a font size entry; other digits are swallowed with no effect.
            // Letters and symbols are swallowed as well, while control characters such as
            // Backspace pass through to the box.
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                if (e.KeyChar > '7')
                {
                    return;
                }
                if (e.KeyChar <= '0')
                {
                    return;
                }
                // Subtracting 1 maps keys 1–7 to indices 0–6. For example, typing 3 selects index
                // 2. The combo box must therefore hold at least seven items.
                fontSizeBox.SelectedIndex = Convert.ToInt32(e.KeyChar.ToString()) - 1;
                return;
            }
            if (!char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TableMenuItem_Click(object sender, EventArgs e)
        {
            // The sender must be a menu item whose Tag is a string command name. A null Tag falls
            // to the default case and is reported as an error.
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem) sender;
            ExecuteCommand((string) toolStripMenuItem.Tag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FontColorPicker_Click(object sender, EventArgs e)
        {
            // The Tag decides which color command runs; the color itself is read from the picker
            // field inside ExecuteCommand.
            ColorControls.ColorPickerItem item = (ColorControls.ColorPickerItem) sender;
            ExecuteCommand((string) item.Tag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BackColorPicker_Click(object sender, EventArgs e)
        {
            ColorControls.ColorPickerItem item = (ColorControls.ColorPickerItem) sender;
            ExecuteCommand((string) item.Tag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class then releases the
            // control itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
