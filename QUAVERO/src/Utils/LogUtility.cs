using System;
using System.IO;

namespace QUAVERO.Utils
{
    /// <summary>
    /// 日志：追加到程序目录下的 log.txt
    /// </summary>
    public class LogUtility
    {
        private static readonly object locker = new object();

        public static void Log(string msg)
        {
            Log(msg, LogType.Trace);
        }

        public static void Log(string msg, LogType type)
        {
            try
            {
                lock (locker)
                {
                    File.AppendAllText(FileUtil.GetAssemblyPath() + "/log.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + type + "] " + msg + Environment.NewLine);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
