using System;

namespace CCWin.Win32
{
    /// <summary>
    /// 消息处理结果（Message.Result）。
    /// </summary>
    public static class Result
    {
        public static readonly IntPtr TRUE = new IntPtr(1);
    }
}
