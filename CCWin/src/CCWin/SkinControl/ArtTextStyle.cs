namespace CCWin.SkinControl
{
    /// <summary>
    /// 艺术字样式。
    /// </summary>
    public enum ArtTextStyle
    {
        /// <summary>正常样式。</summary>
        None = 0,
        /// <summary>边框样式。</summary>
        Border = 1,
        /// <summary>浮雕样式。</summary>
        Relievo = 2,
        /// <summary>印版样式。</summary>
        Forme = 3,
        /// <summary>渐变样式。</summary>
        Anamorphosis = 4
    }
}
