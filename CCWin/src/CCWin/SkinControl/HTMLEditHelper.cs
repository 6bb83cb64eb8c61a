/*
 * Pastes HTML over the editor's current selection through the MSHTML document stored in
 * DOMDocument.
 */
using mshtml;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 对编辑器文档的静态操作；DOMDocument 在编辑器加载时设置。
    /// </summary>
    internal static class HTMLEditHelper
    {
        public static IHTMLDocument2 DOMDocument { get; set; }

        /// <summary>
        /// 用 HTML 替换当前选择的文字；选择的是控件（如图片、表格）时返回 false。
        /// </summary>
        public static bool PasteIntoSelection(string html)
        {
            // When a control such as an image is selected, createRange gives a control range. The
            // as-cast then yields null and nothing is pasted. If DOMDocument has not been set,
            // this line throws NullReferenceException.
            IHTMLTxtRange range = DOMDocument.selection.createRange() as IHTMLTxtRange;
            if (range == null)
            {
                return false;
            }
            range.pasteHTML(html);
            return true;
        }
    }
}
