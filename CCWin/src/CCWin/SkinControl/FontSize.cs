namespace CCWin.SkinControl
{
    /// <summary>
    /// 选择内容的字体大小（1 到 7）；NA 表示选择里没有单一的大小。
    /// </summary>
    public enum FontSize
    {
        One = 0,
        Two = 1,
        Three = 2,
        Four = 3,
        Five = 4,
        Six = 5,
        Seven = 6,
        NA = 7
    }
}
