/*
 * Event arguments, and their handler delegate, that carry the address the editor is about to open.
 */
using System;

namespace CCWin.SkinControl
{
    public delegate void HtmlNavigationEventHandler(object sender, HtmlNavigationEventArgs e);

    /// <summary>
    /// HtmlNavigation 事件的参数；处理者把 IsInBrowser 设为 true 就取消编辑器自己的导航。
    /// </summary>
    public class HtmlNavigationEventArgs : EventArgs
    {
        private readonly string url;

        public HtmlNavigationEventArgs(string url)
        {
            this.url = url;
        }

        public string Url
        {
            get { return url; }
        }

        /// <summary>
        /// False unless a handler sets it, in which case the editor carries out the navigation
        /// itself.
        /// </summary>
        public bool IsInBrowser { get; set; }
    }
}
