/*
 * Event arguments, and their handler delegate, that give HtmlException subscribers a message
 * together with the exception behind it.
 */
using System;

namespace CCWin.SkinControl
{
    public delegate void HtmlExceptionEventHandler(object sender, HtmlExceptionEventArgs e);

    /// <summary>
    /// HtmlException 事件的参数
    /// </summary>
    public class HtmlExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Kept apart from the exception's own Message, so the two can differ.
        /// </summary>
        private readonly string message;
        private readonly Exception exception;

        public HtmlExceptionEventArgs(string message, Exception ex)
        {
            this.message = message;
            this.exception = ex;
        }

        public string Message
        {
            get { return message; }
        }

        public Exception Exception
        {
            get { return exception; }
        }
    }
}
