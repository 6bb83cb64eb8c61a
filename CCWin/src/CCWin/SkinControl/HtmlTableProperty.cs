/*
 * A table's row and column counts, each a byte, so at most 255.
 */
namespace CCWin.SkinControl
{
    /// <summary>
    /// 表格的行数和列数
    /// </summary>
    public struct HtmlTableProperty
    {
        public byte TableRows;
        public byte TableColumns;
    }
}
