namespace CCWin.SkinControl
{
    /// <summary>
    /// 正文滚动条的显示方式；小写名称就是 body 的 scroll 属性值。
    /// </summary>
    public enum DisplayScrollBarOption
    {
        Yes = 0,
        No = 1,
        Auto = 2
    }
}
