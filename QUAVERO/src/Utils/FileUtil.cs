using System.IO;
using System.Reflection;

namespace QUAVERO.Utils
{
    public class FileUtil
    {
        /// <summary>
        /// 程序所在目录，末尾不带分隔符
        /// </summary>
        public static string GetAssemblyPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}
