using System.Security.Cryptography;

namespace QUAVERO.Utils
{
    /// <summary>
    /// Numeric values are explicit, so reordering members keeps stored or passed levels stable.
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 跟踪
        /// </summary>
        Trace = 0,

        /// <summary>
        /// 警告
        /// </summary>
        Warning = 1,

        /// <summary>
        /// 错误
        /// </summary>
        Error = 2,

        /// <summary>
        /// SQL
        /// </summary>
        SQL = 3
    }
}
