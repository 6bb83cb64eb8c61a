/*
 * Gives the rest of the editor a set of static one-step adapters over Windows Forms, the MSHTML
 * document model, regular expressions, text I/O and the embedded resources. Each helper takes its
 * operands as object, casts them to one concrete type, and performs a single property access or
 * call, so callers can hold browser, DOM, dialog and writer references as plain objects. No helper
 * keeps state; any ordering, such as MoveNext before Current, or Close after writing, is left to
 * the caller. A wrong runtime type throws InvalidCastException, and a null operand passes the cast
 * but throws NullReferenceException when its member is used.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using CCWin.Properties;
using CCWin.SkinClass;
using mshtml;
using TextInputDialogs;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {
        /// <summary>
        /// Delegate.Combine returns the other argument when one is null, so adding a handler to an
        /// empty event field yields just that handler; both delegates must be of the same type or
        /// it throws ArgumentException.
        /// </summary>
        internal static object CombineDelegates(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        /// <summary>
        /// Constant results for callers that need a boolean as a method call rather than a literal.
        /// </summary>
        internal static bool IsTrueValue()
        {
            return true;
        }

        internal static bool IsFalseValue()
        {
            return false;
        }

        /// <summary>
        /// Delegate.Remove takes off the last matching occurrence in the invocation list and
        /// returns null once the list is empty, so removing the only handler clears the field.
        /// </summary>
        internal static object RemoveDelegate(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Returns the control's effective font, which is inherited from the parent when the
        /// control sets none of its own.
        /// </summary>
        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        /// <summary>
        /// Navigation is asynchronous; the document is not loaded when this returns, which is why
        /// callers pair it with event pumping.
        /// </summary>
        internal static void NavigateBrowser(object browser, object url)
        {
            ((WebBrowser)browser).Navigate((string)url);
        }

        /// <summary>
        /// Pumps the UI message queue so that browser loading and events run while the calling code
        /// waits; handlers may re-enter the editor during this call.
        /// </summary>
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Blocks the calling thread, so on the UI thread nothing is painted or processed until the
        /// delay ends unless events are pumped in between.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static object GetBodyInnerText(object body)
        {
            return ((DispHTMLBody)body).innerText;
        }

        internal static object GetBodyInnerHtml(object body)
        {
            return ((DispHTMLBody)body).innerHTML;
        }

        /// <summary>
        /// Null checking is delegated to GeneralUtil so that every caller uses the same rule for
        /// what counts as null.
        /// </summary>
        internal static bool IsNullObject(object value)
        {
            return GeneralUtil.IsNull(value);
        }

        /// <summary>
        /// Assigning innerHTML replaces the whole body content and has the browser parse the
        /// string, so invalid markup is repaired by the parser rather than rejected.
        /// </summary>
        internal static void SetBodyInnerHtml(object body, object html)
        {
            ((DispHTMLBody)body).innerHTML = (string)html;
        }

        /// <summary>
        /// The result is a live element collection that callers walk with the enumerator helpers
        /// below.
        /// </summary>
        internal static object GetElementsByTag(object body, object tagName)
        {
            return ((DispHTMLBody)body).getElementsByTagName((string)tagName);
        }

        /// <summary>
        /// Hands back a plain IEnumerator so callers can step through DOM elements with
        /// MoveNextItem and GetEnumeratorCurrent.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((IHTMLElementCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Current is meaningful only after MoveNextItem has returned true for this enumerator.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// The anchor's href as the browser reports it, which can be the resolved absolute form
        /// rather than the text in the markup.
        /// </summary>
        internal static object GetAnchorHref(object anchor)
        {
            return ((IHTMLAnchorElement)anchor).href;
        }

        /// <summary>
        /// Uses the static Regex cache; a null input or pattern throws ArgumentNullException, and
        /// an invalid pattern throws ArgumentException.
        /// </summary>
        internal static bool IsRegexMatch(object input, object pattern, RegexOptions options)
        {
            return Regex.IsMatch((string)input, (string)pattern, options);
        }

        /// <summary>
        /// Plain ordinal text replacement of every occurrence; an empty oldValue throws
        /// ArgumentException, and for example "a.b.c" with "." to "/" gives "a/b/c".
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static void SetAnchorHref(object anchor, object href)
        {
            ((IHTMLAnchorElement)anchor).href = (string)href;
        }

        /// <summary>
        /// Returns false once the collection is exhausted; callers stop reading Current at that
        /// point.
        /// </summary>
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Requires the object to implement IDisposable, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Setting innerText inserts the string as literal text, so angle brackets appear on the
        /// page instead of becoming tags.
        /// </summary>
        internal static void SetBodyInnerText(object body, object text)
        {
            ((DispHTMLBody)body).innerText = (string)text;
        }

        /// <summary>
        /// contentEditable takes the strings "true", "false" or "inherit"; "true" lets the user
        /// type directly into the body.
        /// </summary>
        internal static void SetBodyContentEditable(object body, object value)
        {
            ((DispHTMLBody)body).contentEditable = (string)value;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void SetContextMenuEnabled(object browser, bool enabled)
        {
            ((WebBrowser)browser).IsWebBrowserContextMenuEnabled = enabled;
        }

        internal static object GetBodyOuterHtml(object body)
        {
            return ((DispHTMLBody)body).outerHTML;
        }

        /// <summary>
        /// Trims leading and trailing white space only; inner spaces stay.
        /// </summary>
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Runs an already built Regex instance against the input, giving a Match whose Success the
        /// caller checks through IsGroupSuccess.
        /// </summary>
        internal static object MatchRegex(object regex, object input)
        {
            return ((Regex)regex).Match((string)input);
        }

        internal static bool IsGroupSuccess(object group)
        {
            return ((Group)group).Success;
        }

        /// <summary>
        /// Match.Result expands substitution tokens such as $1 against this match; for a match of
        /// "ab" with groups (a)(b), "$2$1" gives "ba".
        /// </summary>
        internal static object GetMatchResult(object match, object replacement)
        {
            return ((Match)match).Result((string)replacement);
        }

        /// <summary>
        /// String equality by value, so two null strings are equal and null differs from "".
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object GetDocumentBody(object document)
        {
            return ((DispHTMLDocument)document).body;
        }

        internal static object CreateElement(object document, object tagName)
        {
            return ((DispHTMLDocument)document).createElement((string)tagName);
        }

        /// <summary>
        /// Swaps the node for newNode in the DOM and returns the node that was removed.
        /// </summary>
        internal static object ReplaceDomNode(object node, object newNode)
        {
            return ((IHTMLDOMNode)node).replaceNode((IHTMLDOMNode)newNode);
        }

        internal static object GetBodyBgColor(object body)
        {
            return ((DispHTMLBody)body).bgColor;
        }

        /// <summary>
        /// Converts an HTML colour string such as "#ff0000" or a named colour into a Color;
        /// unparseable text throws an exception.
        /// </summary>
        internal static Color ParseHtmlColor(object htmlColor)
        {
            return ColorTranslator.FromHtml((string)htmlColor);
        }

        internal static object GetBodyText(object body)
        {
            return ((DispHTMLBody)body).text;
        }

        internal static object GetBodyStyle(object body)
        {
            return ((DispHTMLBody)body).style;
        }

        /// <summary>
        /// Reads the inline style's font family, which is empty when only a stylesheet sets it.
        /// </summary>
        internal static object GetStyleFontFamily(object style)
        {
            return ((IHTMLStyle)style).fontFamily;
        }

        internal static object GetStyleFontSize(object style)
        {
            return ((IHTMLStyle)style).fontSize;
        }

        /// <summary>
        /// The size string from the style is mapped by HtmlFontConversion to the editor's discrete
        /// HtmlFontSize value.
        /// </summary>
        internal static HtmlFontSize ConvertStyleSizeToHtml(object size)
        {
            return HtmlFontConversion.StyleSizeToHtml((string)size);
        }

        internal static object GetStyleFontWeight(object style)
        {
            return ((IHTMLStyle)style).fontWeight;
        }

        internal static bool IsStyleBold(object fontWeight)
        {
            return HtmlFontConversion.IsStyleBold((string)fontWeight);
        }

        internal static object GetStyleFontStyle(object style)
        {
            return ((IHTMLStyle)style).fontStyle;
        }

        internal static bool IsStyleItalic(object fontStyle)
        {
            return HtmlFontConversion.IsStyleItalic((string)fontStyle);
        }

        /// <summary>
        /// Reads only whether underline is part of the inline text-decoration.
        /// </summary>
        internal static bool IsTextUnderlined(object style)
        {
            return ((IHTMLStyle)style).textDecorationUnderline;
        }

        /// <summary>
        /// Sets the body's scroll attribute, which controls whether scroll bars are shown.
        /// </summary>
        internal static void SetBodyScroll(object body, object scroll)
        {
            ((DispHTMLBody)body).scroll = (string)scroll;
        }

        /// <summary>
        /// With noWrap set, body text does not break at the control's right edge.
        /// </summary>
        internal static void SetBodyNoWrap(object body, bool noWrap)
        {
            ((DispHTMLBody)body).noWrap = noWrap;
        }

        internal static bool IsFontPropertyNotNull(HtmlFontProperty font)
        {
            return HtmlFontProperty.IsNotNull(font);
        }

        internal static bool AreFontPropertiesEqual(HtmlFontProperty font1, HtmlFontProperty font2)
        {
            return HtmlFontProperty.IsEqual(font1, font2);
        }

        internal static void SetStyleFontFamily(object style, object fontFamily)
        {
            ((IHTMLStyle)style).fontFamily = (string)fontFamily;
        }

        /// <summary>
        /// fontSize is a VARIANT on IHTMLStyle, so the value is passed without a cast and can be a
        /// size string such as "12pt" or a number.
        /// </summary>
        internal static void SetStyleFontSize(object style, object fontSize)
        {
            ((IHTMLStyle)style).fontSize = fontSize;
        }

        internal static void SetStyleFontWeight(object style, object fontWeight)
        {
            ((IHTMLStyle)style).fontWeight = (string)fontWeight;
        }

        /// <summary>
        /// Produces the string form of an HtmlFontSize for writing back to the style.
        /// </summary>
        internal static object GetHtmlFontSizeString(HtmlFontSize fontSize)
        {
            return HtmlFontConversion.HtmlFontSizeString(fontSize);
        }

        /// <summary>
        /// Gives the fontWeight string used when applying bold or removing it.
        /// </summary>
        internal static object GetHtmlFontBoldString(bool fontBold)
        {
            return HtmlFontConversion.HtmlFontBoldString(fontBold);
        }

        /// <summary>
        /// These font comparisons go through HtmlFontProperty's own null and equality checks, so
        /// callers need not compare each property.
        /// </summary>
        internal static bool AreFontPropertiesNotEqual(HtmlFontProperty font1, HtmlFontProperty font2)
        {
            return HtmlFontProperty.IsNotEqual(font1, font2);
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// When browser shortcuts are on, keys such as Ctrl+N and F5 act on the browser itself
        /// instead of the editor.
        /// </summary>
        internal static bool GetBrowserShortcutsEnabled(object browser)
        {
            return ((WebBrowser)browser).WebBrowserShortcutsEnabled;
        }

        internal static void SetBrowserShortcutsEnabled(object browser, bool enabled)
        {
            ((WebBrowser)browser).WebBrowserShortcutsEnabled = enabled;
        }

        internal static object GetRangeText(object range)
        {
            return ((IHTMLTxtRange)range).text;
        }

        /// <summary>
        /// ParentForm is null when the control is not yet placed on a form.
        /// </summary>
        internal static object GetParentForm(object container)
        {
            return ((ContainerControl)container).ParentForm;
        }

        /// <summary>
        /// Shows the form modally over owner and blocks until it closes, returning how it was
        /// closed.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        /// <summary>
        /// Creates a text range covering the whole body, the usual start point for findText
        /// searches.
        /// </summary>
        internal static object CreateBodyTextRange(object body)
        {
            return ((DispHTMLBody)body).createTextRange();
        }

        internal static object GetDocumentSelection(object document)
        {
            return ((DispHTMLDocument)document).selection;
        }

        /// <summary>
        /// Clears the current selection in the document.
        /// </summary>
        internal static void EmptySelection(object selection)
        {
            ((IHTMLSelectionObject)selection).empty();
        }

        /// <summary>
        /// Setting the range text replaces the selected content with plain text.
        /// </summary>
        internal static void SetRangeText(object range, object text)
        {
            ((IHTMLTxtRange)range).text = (string)text;
        }

        /// <summary>
        /// Makes this range the visible selection in the document.
        /// </summary>
        internal static void SelectRange(object range)
        {
            ((IHTMLTxtRange)range).select();
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// findText moves the range onto the next occurrence and returns false when none is found;
        /// a positive count searches forward and a negative count backward, and flags select
        /// options such as whole word or match case.
        /// </summary>
        internal static bool FindText(object range, object text, int count, int flags)
        {
            return ((IHTMLTxtRange)range).findText((string)text, count, flags);
        }

        /// <summary>
        /// Gives a text range for the current selection, which callers can modify or compare.
        /// </summary>
        internal static object CreateSelectionRange(object selection)
        {
            return ((IHTMLSelectionObject)selection).createRange();
        }

        /// <summary>
        /// how names which end points to join, such as "StartToEnd", moving one end of range to one
        /// end of sourceRange.
        /// </summary>
        internal static void SetRangeEndPoint(object range, object how, object sourceRange)
        {
            ((IHTMLTxtRange)range).setEndPoint((string)how, (IHTMLTxtRange)sourceRange);
        }

        internal static void SetToolStripDisplayStyle(object item, ToolStripItemDisplayStyle displayStyle)
        {
            ((ToolStripItem)item).DisplayStyle = displayStyle;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// ToolStripItemCollection.Add returns the index the item was placed at.
        /// </summary>
        internal static int AddToolStripItem(object items, object item)
        {
            return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        /// <summary>
        /// With newWindow true, the URL opens in a new browser window rather than in this control.
        /// </summary>
        internal static void NavigateBrowserWithFlag(object browser, object url, bool newWindow)
        {
            ((WebBrowser)browser).Navigate((string)url, newWindow);
        }

        /// <summary>
        /// Puts the HTML in place of the current selection through HTMLEditHelper, and returns
        /// whether it succeeded.
        /// </summary>
        internal static bool PasteIntoSelection(object html)
        {
            return HTMLEditHelper.PasteIntoSelection((string)html);
        }

        /// <summary>
        /// Uses the managed HtmlDocument wrapper rather than the raw MSHTML interfaces used by the
        /// body helpers.
        /// </summary>
        internal static object GetBrowserDocument(object browser)
        {
            return ((WebBrowser)browser).Document;
        }

        internal static object GetHtmlDocumentBody(object document)
        {
            return ((HtmlDocument)document).Body;
        }

        internal static object GetHtmlElementInnerText(object element)
        {
            return ((HtmlElement)element).InnerText;
        }

        /// <summary>
        /// Regex.Split returns the pieces between matches as a string array; capture groups in the
        /// pattern are included in the result.
        /// </summary>
        internal static object SplitRegex(object input, object pattern)
        {
            return Regex.Split((string)input, (string)pattern);
        }

        internal static object MatchesRegex(object input, object pattern)
        {
            return Regex.Matches((string)input, (string)pattern);
        }

        internal static int GetMatchCount(object matches)
        {
            return ((MatchCollection)matches).Count;
        }

        /// <summary>
        /// Index must be within 0 to Length - 1, or IndexOutOfRangeException is thrown.
        /// </summary>
        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }

        /// <summary>
        /// These helpers fill a TextEditDialog before it is shown and read its content back
        /// afterwards.
        /// </summary>
        internal static void SetEditorContent(object dialog, object text)
        {
            ((TextEditDialog)dialog).Content = (string)text;
        }

        internal static void SetEditorReadOnly(object dialog, bool value)
        {
            ((TextEditDialog)dialog).IsReadOnly = value;
        }

        internal static void SetEditorTitle(object dialog, object title)
        {
            ((TextEditDialog)dialog).SetTitle((string)title);
        }

        internal static object GetEditorContent(object dialog)
        {
            return ((TextEditDialog)dialog).Content;
        }

        internal static object GetBodyContentEditable(object body)
        {
            return ((DispHTMLBody)body).contentEditable;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when index is outside the collection.
        /// </summary>
        internal static object GetToolStripItemAt(object items, int index)
        {
            return ((ToolStripItemCollection)items)[index];
        }

        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        internal static int GetArrangedElementCount(object collection)
        {
            return ((ArrangedElementCollection)collection).Count;
        }

        internal static void SetDialogFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        /// <summary>
        /// Resource text and images come from the generated Resources class in the project.
        /// </summary>
        internal static object GetResourceHtmlTemplate()
        {
            return Resources.HtmlTemplate;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static object GetResourceIconImage()
        {
            return Resources.IconImage;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        /// <summary>
        /// Shows the common dialog modally; the file name is read back only when the result is OK.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static void WriteTextToWriter(object writer, object text)
        {
            ((TextWriter)writer).Write((string)text);
        }

        /// <summary>
        /// Closing flushes the writer and releases the underlying file.
        /// </summary>
        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }

        internal static object GetResourceScriptText()
        {
            return Resources.ScriptText;
        }

        internal static object GetResourceStyleText()
        {
            return Resources.StyleText;
        }

        /// <summary>
        /// Encoding.Default on .NET Framework is the system ANSI code page, so files read or
        /// written with it depend on the machine's regional settings.
        /// </summary>
        internal static object GetDefaultEncoding()
        {
            return Encoding.Default;
        }

        /// <summary>
        /// Reads from the current position to the end of the stream in one string.
        /// </summary>
        internal static object ReadAllText(object reader)
        {
            return ((TextReader)reader).ReadToEnd();
        }

        internal static void CloseReader(object reader)
        {
            ((TextReader)reader).Close();
        }

        /// <summary>
        /// SendKeys.SendWait sends the keystrokes to the active window and waits until they are
        /// processed.
        /// </summary>
        internal static void SendKeysWait(object keys)
        {
            SendKeys.SendWait((string)keys);
        }

        /// <summary>
        /// Color inequality compares the ARGB value and also the name and known-colour state, so
        /// Color.Red and Color.FromArgb(255, 0, 0) count as different.
        /// </summary>
        internal static bool AreColorsDifferent(Color first, Color second)
        {
            return first != second;
        }
    }
}
