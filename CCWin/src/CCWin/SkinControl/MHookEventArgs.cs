using System;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 全局鼠标钩子事件的参数。
    /// </summary>
    public class MHookEventArgs : EventArgs
    {
        private readonly ButtonStatus mButton;

        public MHookEventArgs(ButtonStatus mButton)
        {
            this.mButton = mButton;
        }

        /// <summary>
        /// 按键状态。
        /// </summary>
        public ButtonStatus MButton
        {
            get { return mButton; }
        }
    }
}
