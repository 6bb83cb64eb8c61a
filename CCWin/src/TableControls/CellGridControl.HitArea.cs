namespace TableControls
{
    internal partial class CellGridControl
    {
        /// <summary>
        /// 鼠标所在的区域：网格外、网格或网格下方的说明文字。
        /// </summary>
        protected enum HitArea
        {
            None,
            Table,
            Caption
        }
    }
}
