/*
 * An exception that carries, besides its message and optional inner exception, the name of the
 * editor operation that failed.
 */
using System;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 编辑器内部处理出错时抛出的异常；Operation 是出错的操作或命令。
    /// </summary>
    public class HtmlEditorException : Exception
    {
        /// <summary>
        /// Set once by either constructor. It is null if the caller passes null.
        /// </summary>
        private readonly string operation;

        public HtmlEditorException(string message, string operation)
            : base(message)
        {
            this.operation = operation;
        }

        public HtmlEditorException(string message, string operation, Exception inner)
            : base(message, inner)
        {
            this.operation = operation;
        }

        public string Operation
        {
            get { return operation; }
        }
    }
}
