namespace CCWin.SkinControl
{
    /// <summary>
    /// 全局鼠标钩子报告的按键状态。
    /// </summary>
    public enum ButtonStatus
    {
        /// <summary>左键按下。</summary>
        LeftDown,
        /// <summary>左键弹起。</summary>
        LeftUp,
        /// <summary>右键按下。</summary>
        RightDown,
        /// <summary>右键弹起。</summary>
        RightUp,
        /// <summary>没有按键变化（鼠标移动等）。</summary>
        None
    }
}
