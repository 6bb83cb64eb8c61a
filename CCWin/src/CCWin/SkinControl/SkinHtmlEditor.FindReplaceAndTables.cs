/*
 * Adds editing commands, find-and-replace and table handling to the partial SkinHtmlEditor,
 * working through the bodyElement of the hosted browser document. Formatting commands go through
 * ExecuteDocumentCommand or SetCommandValue and then give focus back to the document, so typing
 * continues where the selection was. Find and replace hands callbacks to a modal
 * FindReplaceDialog, and those callbacks share the textRange field as the current search position.
 * Table commands read the selected element, measure it with GetTableProperties, and reshape it in
 * place with TableModify.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;
using FindReplace;
using mshtml;
using TextInputDialogs;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {
        [Category("Behavior")]
        [Description("设置或获取编辑器是否只读")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            // The setter dereferences bodyElement, so it can only be used once the document body
            // exists. Disabling the whole toolStrip keeps every formatting button from running
            // while editing is off.
            set
            {
                readOnly = value;
                bodyElement.contentEditable = value ? "false" : "true";
                toolStrip.Enabled = !value;
            }
        }

        [Category("Behavior")]
        [Description("设置或获取正文滚动条的显示方式")]
        [DefaultValue(DisplayScrollBarOption.Auto)]
        public DisplayScrollBarOption ScrollBars
        {
            get { return scrollBarOption; }
            set
            {
                scrollBarOption = value;
                // The lower-case option names are the values of the body's scroll attribute.
                bodyElement.scroll = value.ToString().ToLower();
            }
        }

        [Category("Behavior")]
        [Description("回车时是否插入换行(<br>)而不是新段落")]
        [DefaultValue(false)]
        public bool EnterToBR { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BodyHtml
        {
            // The getter returns the body element including its own tag, while the setter assigns
            // only the inner content through BodyInnerHTML.
            get { return bodyElement.outerHTML; }
            set { BodyInnerHTML = value; }
        }

        private void FocusEditor()
        {
            // Returning focus after a toolbar click lets the user keep typing in the edited text.
            browser.Document.Focus();
        }

        private static object GetItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }

        private static bool IsSelectionType(string type, string expected)
        {
            return string.Equals(type, expected, StringComparison.OrdinalIgnoreCase);
        }

        private static bool UrlMatches(string url, string expected)
        {
            return string.Equals(url, expected, StringComparison.OrdinalIgnoreCase);
        }

        public void SelectAll()
        {
            ExecuteDocumentCommand("SelectAll", false);
        }

        public void StrikeThrough()
        {
            SetCommandValue("StrikeThrough", null);
            FocusEditor();
        }

        public void Superscript()
        {
            SetCommandValue("Superscript", null);
            FocusEditor();
        }

        public void Subscript()
        {
            SetCommandValue("Subscript", null);
            FocusEditor();
        }

        public void InsertOrderedList()
        {
            ExecuteDocumentCommand("InsertOrderedList", false);
            FocusEditor();
        }

        public void InsertUnorderedList()
        {
            ExecuteDocumentCommand("InsertUnorderedList", false);
            FocusEditor();
        }

        public void Indent()
        {
            ExecuteDocumentCommand("Indent", false);
            FocusEditor();
        }

        public void Outdent()
        {
            ExecuteDocumentCommand("Outdent", false);
            FocusEditor();
        }

        public void InsertLine()
        {
            ExecuteDocumentCommand("InsertHorizontalRule", false);
            FocusEditor();
        }

        public void CreateLink()
        {
            // The browser's own dialog asks for the address.
            ExecuteEditCommand("CreateLink");
        }

        public void UnLink()
        {
            ExecuteDocumentCommand("Unlink", false);
            FocusEditor();
        }

        public void InsertImage()
        {
            // The browser's own dialog asks for the picture.
            ExecuteEditCommand("InsertImage");
        }

        public void InsertHTML(string html)
        {
            HTMLEditHelper.PasteIntoSelection(html);
        }

        public void InsertText(string text)
        {
            // When there is no selection range, nothing is inserted. Assigning text replaces the
            // selected content with plain text, so any markup in the string is not parsed.
            IHTMLTxtRange range = GetSelectionTextRange();
            if (range != null)
            {
                range.text = text;
            }
        }

        /// <summary>
        /// 自动排版：每行文字成为一个首行缩进两字的段落，空行去掉。
        /// </summary>
        public void AutoLayout()
        {
            StringBuilder html = new StringBuilder();
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries also drops the empty piece
            // between a "\r\n" pair. For example, "Hello\r\n\r\n  World  " gives "Hello" and "
            // World  ", and these become two indented paragraphs, "Hello" and "World".
            foreach (string line in BodyInnerText.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Lines that hold only spaces survive the split, and this check drops them.
                if (line.Trim().Length > 0)
                {
                    // HtmlEncode escapes characters such as '<' and '&', so text the user typed is
                    // shown as text and never becomes markup.
                    html.Append("<p style=\"text-indent:2em\">").Append(WebUtility.HtmlEncode(line.Trim())).Append("</p>");
                }
            }
            // Replacing the body with the new paragraphs discards all existing formatting, leaving
            // only the text.
            BodyInnerHTML = html.ToString();
        }

        private void PrepareSourceDialog(TextEditDialog dialog)
        {
            // A read-only editor opens the source dialog read-only too, so the table cannot be
            // changed through it.
            dialog.IsReadOnly = ReadOnly;
        }

        #region 查找和替换

        public void FindReplacePrompt(bool findOnly)
        {
            // The reset runs before the dialog opens, so each prompt searches from the start of
            // the body. The dialog also receives FindReplaceReset, so it can restart the search
            // itself.
            FindReplaceReset();
            IHTMLTxtRange selection = GetSelectionTextRange();
            // The current selection text, or an empty string when there is none, is passed to the
            // dialog along with the find and replace callbacks.
            using (FindReplaceDialog dialog = new FindReplaceDialog(selection == null ? string.Empty : selection.text, FindReplaceReset, SearchContext.Document, FindNext, FindReplaceOne, FindReplaceAll, findOnly))
            {
                dialog.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// 查找从正文开头重新开始。
        /// </summary>
        private void FindReplaceReset()
        {
            // textRange is the position shared by FindNext and FindReplaceOne through
            // FindTextRange. A new range covering the whole body sends the next search back to the
            // start.
            textRange = bodyElement.createTextRange();
        }

        private bool FindNext(string findText, bool matchWhole, bool matchCase)
        {
            return FindTextRange(findText, matchWhole, matchCase) != null;
        }

        private bool FindReplaceOne(string findText, string replaceText, bool matchWhole, bool matchCase)
        {
            IHTMLTxtRange range = FindTextRange(findText, matchWhole, matchCase);
            if (range == null)
            {
                return false;
            }
            // Only the matched range is replaced. false tells the dialog that no further match was
            // found.
            range.text = replaceText;
            return true;
        }

        #endregion

        #region 表格

        private bool IsTableSelected()
        {
            return GetSelectedElement() is IHTMLTable;
        }

        public void TableInsertPrompt()
        {
            // The size grid of the table button is the prompt; the size chosen there is inserted.
            TableDropDown.ShowDropDown();
        }

        /// <summary>
        /// 在源码对话框中修改选中的表格。
        /// </summary>
        public void TableModifyPrompt()
        {
            // Anything other than a table as the selected element makes the prompt do nothing.
            IHTMLElement table = GetSelectedElement();
            if (!(table is IHTMLTable))
            {
                return;
            }
            using (TextEditDialog dialog = new TextEditDialog())
            {
                dialog.HTMLSource = table.outerHTML;
                dialog.ShowInTaskbar = false;
                dialog.Text = "表格";
                PrepareSourceDialog(dialog);
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // The whole table element, including its own tag, is replaced by the edited
                    // source only when the dialog returns OK.
                    table.outerHTML = dialog.HTMLSource;
                }
            }
        }

        private void TableProperties_Click(object sender, EventArgs e)
        {
            // The click is routed by command name through ExecuteCommand rather than calling
            // TableModifyPrompt directly.
            ExecuteCommand("TableModifyPrompt");
        }

        public void TableInsertRow()
        {
            IHTMLTable table = (IHTMLTable)GetSelectedElement();
            HtmlTableProperty tableProperties = GetTableProperties(table);
            // TableModify appends the new row at the end and fills it up to the widest row's
            // column count.
            tableProperties.TableRows++;
            TableModify(table, tableProperties);
        }

        public void TableDeleteRow()
        {
            IHTMLTable table = (IHTMLTable)GetSelectedElement();
            HtmlTableProperty tableProperties = GetTableProperties(table);
            tableProperties.TableRows--;
            TableModify(table, tableProperties);
        }

        /// <summary>
        /// 表格的行数和最多的列数；没有表格时都是 0。
        /// </summary>
        private HtmlTableProperty GetTableProperties(IHTMLTable table)
        {
            HtmlTableProperty tableProperties = new HtmlTableProperty();
            if (table != null)
            {
                // The row count and the column count are both stored as bytes.
                tableProperties.TableRows = (byte)table.rows.length;
                foreach (IHTMLTableRow row in table.rows)
                {
                    // Columns are the maximum over all rows. For rows with 2, 3 and 1 cells the
                    // result is 3, so a later TableModify pads every row to 3 cells.
                    tableProperties.TableColumns = Math.Max(tableProperties.TableColumns, (byte)row.cells.length);
                }
            }
            return tableProperties;
        }

        public void TableInsert(HtmlTableProperty tableProperties)
        {
            StringBuilder html = new StringBuilder("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\" width=\"100%\">");
            for (int row = 0; row < tableProperties.TableRows; row++)
            {
                html.Append("<tr>");
                for (int column = 0; column < tableProperties.TableColumns; column++)
                {
                    // Each cell gets a non-breaking space so that no cell starts out empty.
                    html.Append("<td>&nbsp;</td>");
                }
                html.Append("</tr>");
            }
            InsertHTML(html.Append("</table>").ToString());
        }

        /// <summary>
        /// 在表格末尾添加或删除行和列，直到行数和列数符合 tableProperties；其余单元格的内容不变。
        /// </summary>
        public void TableModify(IHTMLTable table, HtmlTableProperty tableProperties)
        {
            // Rows are removed and added only at the end, so rows before the new count keep their
            // contents. For example, a 3×2 table set to 2×4 loses its last row, and then each
            // remaining row gets two cells appended.
            while (table.rows.length > tableProperties.TableRows)
            {
                table.deleteRow(table.rows.length - 1);
            }
            while (table.rows.length < tableProperties.TableRows)
            {
                // An index of -1 appends the row at the end. The new row has no cells yet, and the
                // column loop below fills it.
                table.insertRow(-1);
            }
            foreach (IHTMLTableRow row in table.rows)
            {
                // Every row is brought to exactly TableColumns cells, so rows of uneven length end
                // up the same length.
                while (row.cells.length > tableProperties.TableColumns)
                {
                    row.deleteCell(row.cells.length - 1);
                }
                while (row.cells.length < tableProperties.TableColumns)
                {
                    row.insertCell(-1);
                }
            }
        }

        #endregion
    }
}
