/*
 * Implements the commands of an HTML editing control hosted in a web browser: find-and-replace,
 * navigation, word counting, source editing, preview, file open/save and text formatting. Most
 * editing commands pass a command name to ExecuteDocumentCommand or SetCommandValue, and many then
 * call FocusEditor so the user can keep typing. Find-and-replace keeps its search position in the
 * shared textRange field. FindTextRange narrows that field after each hit and calls
 * FindReplaceReset when nothing more is found. Preview switches the body's contentEditable state
 * and updates the toolbar and context menu to match.
 */
namespace CCWin.SkinControl
{
    using mshtml;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using TextInputDialogs;

    public sealed partial class SkinHtmlEditor : UserControl
    {
        /// <summary>
        /// Each loop pass calls FindTextRange, which moves textRange past the hit, then replaces
        /// the hit and counts it. The search starts from wherever textRange stands, so earlier
        /// finds affect it. With no match the loop never runs and 0 is returned.
        /// </summary>
        public int FindReplaceAll(string findText, string replaceText, bool matchWhole, bool matchCase)
        {
            int count = 0;
            for (IHTMLTxtRange range = this.FindTextRange(findText, matchWhole, matchCase); range != null; range = this.FindTextRange(findText, matchWhole, matchCase))
            {
                range.text = replaceText;
                count++;
            }
            return count;
        }

        private IHTMLTxtRange FindTextRange(string findText, bool wholeWord, bool matchCase)
        {
            // Builds the findText flags, where 2 means whole word and 4 means match case. For
            // example, matchWhole true and matchCase false gives 2, and both true give 6.
            int flags = (wholeWord ? 2 : 0) + (matchCase ? 4 : 0);
            // Searches forward through all text left in textRange. A null text means nothing is
            // left to search, which falls through to the reset.
            if ((this.textRange.text != null) && this.textRange.findText(findText, this.textRange.text.Length, flags))
            {
                // Selecting the hit lets document.selection give a separate range over it.
                // textRange is then rebuilt from the whole body with its start moved to the hit's
                // end, so the next call searches only the text after the hit.
                this.textRange.select();
                IHTMLTxtRange selectionRange = (IHTMLTxtRange) this.document.selection.createRange();
                this.textRange = (IHTMLTxtRange) this.bodyElement.createTextRange();
                this.textRange.setEndPoint("StartToEnd", selectionRange);
                return selectionRange;
            }
            // Resetting lets a later search start afresh, and the null return ends the
            // FindReplaceAll loop.
            this.FindReplaceReset();
            return null;
        }

        public bool AddToobarButtom(ToolStripButton buttom)
        {
            // Forces image-only display before the button is added to the toolbar.
            buttom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Add returns the new item's index, which is 0 for the first item.
            return (this.toolStrip.Items.Add(buttom) >= 0);
        }

        public void Navigate()
        {
            this.NavigateToUrl("about:blank");
        }

        public void NavigateToUrl(string url)
        {
            this.browser.Navigate(url);
        }

        public void NavigateToUrl(string url, bool newWindow)
        {
            if (newWindow)
            {
                // Passing true asks the browser to open the URL in a new window instead of the
                // editor.
                this.browser.Navigate(url, true);
            }
            else
            {
                this.NavigateToUrl(url);
            }
        }

        public void PasteIntoSelection(string sHtml)
        {
            this.InsertHTML(sHtml);
        }

        /// <summary>
        /// Counts runs of ASCII letters and digits, plus one word for each character above U+00FF.
        /// Characters from U+0080 to U+00FF count as nothing. For example, "abc 中文 x1-y" gives 1 +
        /// 2 + 2 = 5.
        /// </summary>
        public int WordCount()
        {
            if (this.browser.Document.Body.InnerText == null)
            {
                return 0;
            }
            string[] pieces = Regex.Split(this.browser.Document.Body.InnerText, "\\s");
            int count = 0;
            foreach (string piece in pieces)
            {
                int pieceWords = Regex.Matches(piece, "[a-zA-Z0-9]+").Count;
                for (int i = 0; i < piece.Length; i++)
                {
                    char ch = piece[i];
                    if (ch > '\x00ff')
                    {
                        pieceWords++;
                    }
                }
                count += pieceWords;
            }
            return count;
        }

        public void ShowHTML()
        {
            // Only an OK result writes the edited source back to BodyInnerHTML. Cancelling leaves
            // the document unchanged.
            using (TextEditDialog source = new TextEditDialog())
            {
                source.HTMLSource = this.BodyInnerHTML;
                source.ShowInTaskbar = false;
                source.Text = "Source";
                this.PrepareSourceDialog(source);
                if (source.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.BodyInnerHTML = source.HTMLSource;
                }
            }
        }

        public void Preview()
        {
            // editable is true while the body is editable. This call switches to the other mode: it
            // disables every toolbar item when entering preview and re-enables them all when
            // leaving.
            bool editable = this.bodyElement.contentEditable == "true";
            for (int i = 0; i < this.toolStrip.Items.Count; i++)
            {
                this.toolStrip.Items[i].Enabled = !editable;
            }
            if (!editable)
            {
                // The context menu follows the editable state, so it is usable only while editing.
                this.contextMenu.Enabled = true;
                this.bodyElement.contentEditable = "true";
            }
            else
            {
                this.bodyElement.contentEditable = "false";
                this.contextMenu.Enabled = false;
                // The loop above disabled every toolbar item, so the preview button is turned back
                // on to let the user leave preview.
                this.previewButton.Enabled = true;
            }
        }

        public void New()
        {
            // Clears the document by setting an empty body.
            this.BodyHtml = "";
        }

        public void Save()
        {
            StreamWriter writer;
            using (SaveFileDialog dialog = new SaveFileDialog
            {
                FileName = "",
                InitialDirectory = Application.StartupPath,
                Filter = "Text files(*.html)|*.html"
            })
            {
                // The body HTML is written only when the user confirms a file name. StreamWriter's
                // default UTF-8 encoding matches the UTF-8 that Open reads with.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    writer = new StreamWriter(dialog.FileName);
                    writer.Write(this.BodyHtml);
                    writer.Close();
                }
            }
        }

        public void Open()
        {
            using (OpenFileDialog dialog = new OpenFileDialog
            {
                FileName = "",
                InitialDirectory = Application.StartupPath,
                Filter = "Text files(*.html)|*.html"
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Replaces the whole body with the file's contents. Cancelling the dialog
                    // leaves the document as it is.
                    StreamReader reader = new StreamReader(dialog.FileName, Encoding.UTF8);
                    this.BodyHtml = reader.ReadToEnd();
                    reader.Close();
                }
            }
        }

        public void Print()
        {
            this.ExecuteDocumentCommand("Print", false);
        }

        public void Copy()
        {
            this.ExecuteDocumentCommand("Copy", false);
        }

        public void Cut()
        {
            this.ExecuteDocumentCommand("Cut", false);
        }

        public void Paste()
        {
            this.ExecuteDocumentCommand("Paste", false);
        }

        public void Delete()
        {
            this.ExecuteDocumentCommand("Delete", false);
        }

        public void Undo()
        {
            this.ExecuteDocumentCommand("Undo", false);
            // Focus goes back to the editor after undoing so typing can continue.
            this.FocusEditor();
        }

        public void Redo()
        {
            this.ExecuteDocumentCommand("Redo", false);
            this.FocusEditor();
        }

        public void Find()
        {
            this.Focus();
            // Sends a Ctrl+F keystroke so the browser's own find dialog opens. This needs the
            // control to have focus first.
            SendKeys.Send("^f");
        }

        public void RemoveFormat()
        {
            this.ExecuteDocumentCommand("RemoveFormat", false);
        }

        public void JustifyCenter()
        {
            // Alignment and style commands take no value, so null is passed.
            this.SetCommandValue("JustifyCenter", null);
            this.FocusEditor();
        }

        public void JustifyFull()
        {
            this.SetCommandValue("JustifyFull", null);
            this.FocusEditor();
        }

        public void JustifyLeft()
        {
            this.SetCommandValue("JustifyLeft", null);
            this.FocusEditor();
        }

        public void JustifyRight()
        {
            this.SetCommandValue("JustifyRight", null);
            this.FocusEditor();
        }

        public void Underline()
        {
            this.SetCommandValue("Underline", null);
            this.FocusEditor();
        }

        public void Italic()
        {
            this.SetCommandValue("Italic", null);
            this.FocusEditor();
        }

        public void Bold()
        {
            this.SetCommandValue("Bold", null);
            this.FocusEditor();
        }

        public void FormatBackColor(Color color)
        {
            // Color.Empty becomes a null value. Any other colour becomes an HTML colour string,
            // for example "#FF0000" for Color.FromArgb(255, 0, 0).
            string pvarParameter = (color != Color.Empty) ? ColorTranslator.ToHtml(color) : null;
            this.SetCommandValue("BackColor", pvarParameter);
        }

        public void FormatBackColorPrompt()
        {
            using (ColorDialog dialog = new ColorDialog
            {
                AllowFullOpen = true,
                FullOpen = true,
                AnyColor = true
            })
            {
                // The dialog starts from the stored back colour.
                dialog.Color = this.ReadStoredBackColor();
                // customColors stays null until the first confirmed prompt, so the first prompt
                // shows the dialog's default custom colours.
                if (this.customColors != null)
                {
                    dialog.CustomColors = this.customColors;
                }
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // Keeps the user's custom colours in the field so the next back-colour prompt
                    // shows them again.
                    this.customColors = dialog.CustomColors;
                    this.FormatBackColor(dialog.Color);
                }
            }
        }

        public void FormatFontColor(Color color)
        {
            string pvarParameter = (color != Color.Empty) ? ColorTranslator.ToHtml(color) : null;
            // Applies the foreground colour the same way FormatBackColor applies the back colour,
            // with Color.Empty giving null.
            this.SetCommandValue("ForeColor", pvarParameter);
        }
    }
}
