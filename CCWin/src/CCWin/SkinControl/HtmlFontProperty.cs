/*
 * A value type holding an HTML font's name, size 1 to 7 and style flags. It can be built from a
 * name, from every field, or from a Font, which maps the point size onto the HTML scale. The
 * static helpers compare two values field by field and treat a missing name as no font.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace CCWin.SkinControl
{
    /// <summary>
    /// HTML 文字的字体属性：名称、大小和样式；名称为空的值算作空。
    /// </summary>
    [TypeConverter(typeof(HtmlFontPropertyConverter))]
    public struct HtmlFontProperty
    {
        public string Name { get; set; }
        public HtmlFontSize Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikeout { get; set; }
        public bool Subscript { get; set; }
        public bool Superscript { get; set; }

        public HtmlFontProperty(string name)
            : this()
        {
            Name = name;
        }

        public HtmlFontProperty(string name, HtmlFontSize size, bool bold, bool italic, bool underline, bool strikeout, bool subscript, bool superscript)
            : this(name)
        {
            Size = size;
            Bold = bold;
            Italic = italic;
            Underline = underline;
            Strikeout = strikeout;
            Subscript = subscript;
            Superscript = superscript;
        }

        /// <summary>
        /// The size is the first threshold that the point size does not exceed. An 11-point font
        /// stops at 12 (index 2), giving Size 3. A Font carries no subscript or superscript, so
        /// those two stay false.
        /// </summary>
        public HtmlFontProperty(Font font)
            : this(font.Name)
        {
            // HTML sizes 1 to 7 stand for 8, 10, 12, 14, 18, 24 and 36 points; anything larger is Default.
            Size = (HtmlFontSize)(Array.FindIndex(new float[] { 8, 10, 12, 14, 18, 24, 36 }, p => font.SizeInPoints <= p) + 1);
            Bold = font.Bold;
            Italic = font.Italic;
            Underline = font.Underline;
            Strikeout = font.Strikeout;
        }

        public static bool IsNull(HtmlFontProperty font)
        {
            return string.IsNullOrEmpty(font.Name);
        }

        public static bool IsNotNull(HtmlFontProperty font)
        {
            return !IsNull(font);
        }

        public static bool IsEqual(HtmlFontProperty font1, HtmlFontProperty font2)
        {
            // Names compare without regard to case, so "Arial" equals "ARIAL". Every other field
            // must match exactly.
            return string.Equals(font1.Name, font2.Name, StringComparison.OrdinalIgnoreCase) && font1.Size == font2.Size
                && font1.Bold == font2.Bold && font1.Italic == font2.Italic && font1.Underline == font2.Underline
                && font1.Strikeout == font2.Strikeout && font1.Subscript == font2.Subscript && font1.Superscript == font2.Superscript;
        }

        public static bool IsNotEqual(HtmlFontProperty font1, HtmlFontProperty font2)
        {
            return !IsEqual(font1, font2);
        }

        public override string ToString()
        {
            // Shows the name followed by the size as the enum formats it.
            return string.Format("{0}, {1}", Name, Size);
        }
    }
}
