/*
 * Converts between HtmlFontSize values 1 to 7 and the CSS size keywords, and reads CSS weight and
 * style text as bold and italic flags.
 */
using System;

namespace CCWin.SkinControl
{
    /// <summary>
    /// HTML 字体大小、粗细和样式与 CSS 文字之间的转换
    /// </summary>
    internal static class HtmlFontConversion
    {
        // The CSS keywords for HTML sizes 1 to 7, in HtmlFontSize order.
        private static readonly string[] SizeKeywords = { "xx-small", "x-small", "small", "medium", "large", "x-large", "xx-large" };

        public static HtmlFontSize StyleSizeToHtml(string size)
        {
            // An unknown or null keyword gives IndexOf −1, and −1 + 1 = 0. The keyword "large"
            // gives 4 + 1 = 5.
            return (HtmlFontSize)(Array.IndexOf(SizeKeywords, size) + 1);
        }

        public static string HtmlFontSizeString(HtmlFontSize size)
        {
            // Sizes 1 to 7 index the array at size − 1, so 3 gives "small". Any value other than
            // Default that lies outside 1 to 7 throws IndexOutOfRangeException.
            return size == HtmlFontSize.Default ? string.Empty : SizeKeywords[(int)size - 1];
        }

        public static bool IsStyleBold(string fontWeight)
        {
            int weight;
            // Numeric weights count as bold from 600 up: "700" is bold, "500" is not. "lighter"
            // and text that is not a number are not bold.
            return fontWeight == "bold" || fontWeight == "bolder" || (int.TryParse(fontWeight, out weight) && weight >= 600);
        }

        public static bool IsStyleItalic(string fontStyle)
        {
            return fontStyle == "italic" || fontStyle == "oblique";
        }

        public static string HtmlFontBoldString(bool bold)
        {
            return bold ? "bold" : "normal";
        }
    }
}
