// Stand-in for the MSHTML interop assembly (Microsoft.mshtml, Internet Explorer's HTML engine), which NuGet does
// not serve. It declares only the interfaces and members CCWin's SkinHtmlEditor calls, with the interop
// assembly's names and shapes, so the editor compiles. No HTML engine stands behind them here: under Mono the
// WebBrowser's Document stays null, so nothing hands out objects of these types.
using System.Collections;

namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
        bool queryCommandEnabled(string cmdID);
    }

    public interface DispHTMLDocument
    {
        IHTMLElement body { get; }
        IHTMLSelectionObject selection { get; }
        IHTMLElement createElement(string eTag);
    }

    public interface HTMLDocument : DispHTMLDocument
    {
        IHTMLWindow2 parentWindow { get; }
        bool execCommand(string cmdID, bool showUI, object value);
        bool queryCommandEnabled(string cmdID);
    }

    public interface IHTMLWindow2
    {
        IHTMLEventObj @event { get; }
    }

    public interface IHTMLEventObj
    {
        bool ctrlKey { get; }
        bool shiftKey { get; }
        int keyCode { get; set; }
        object returnValue { get; set; }
    }

    public interface IHTMLElement
    {
        string outerHTML { get; set; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
    }

    public interface IHTMLDOMNode
    {
        IHTMLDOMNode replaceNode(IHTMLDOMNode replacement);
    }

    public interface IHTMLAnchorElement
    {
        string href { get; set; }
    }

    public interface IHTMLStyle
    {
        string fontFamily { get; set; }
        object fontSize { get; set; }
        string fontStyle { get; set; }
        string fontWeight { get; set; }
        bool textDecorationUnderline { get; set; }
    }

    public interface DispHTMLBody
    {
        string innerHTML { get; set; }
        string innerText { get; set; }
        string outerHTML { get; set; }
        string contentEditable { get; set; }
        object bgColor { get; set; }
        object text { get; set; }
        string scroll { get; set; }
        bool noWrap { get; set; }
        IHTMLStyle style { get; }
        IHTMLTxtRange createTextRange();
        object getElementsByTagName(string v);
    }

    public interface HTMLBody : DispHTMLBody
    {
    }

    public interface IHTMLSelectionObject
    {
        string type { get; }
        object createRange();
        void empty();
    }

    public interface IHTMLControlRange
    {
        int length { get; }
        IHTMLElement item(int index);
    }

    public interface IHTMLTxtRange
    {
        string htmlText { get; }
        string text { get; set; }
        void select();
        void collapse(bool start);
        void pasteHTML(string html);
        void setEndPoint(string how, IHTMLTxtRange sourceRange);
        bool findText(string @string, int count, int flags);
        bool execCommand(string cmdID, bool showUI, object value);
        bool queryCommandSupported(string cmdID);
        bool queryCommandEnabled(string cmdID);
        bool queryCommandState(string cmdID);
        object queryCommandValue(string cmdID);
    }

    public interface IHTMLTable
    {
        IHTMLElementCollection rows { get; }
        object insertRow(int index);
        void deleteRow(int index);
    }

    public interface IHTMLTableRow
    {
        IHTMLElementCollection cells { get; }
        object insertCell(int index);
        void deleteCell(int index);
    }
}

namespace Pavonis.COM.IOleCommandTarget
{
    using System;

    // The OLE command interface a document answers; here only the one member the editor calls.
    public interface IOleCommandTarget
    {
        int Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, ref object pvaIn, ref object pvaOut);
    }
}
