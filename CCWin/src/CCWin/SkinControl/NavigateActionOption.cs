namespace CCWin.SkinControl
{
    /// <summary>
    /// 点击编辑器中的链接时的导航方式
    /// </summary>
    public enum NavigateActionOption
    {
        Default = 0,
        NewWindow = 1,
        SameWindow = 2
    }
}
