using System;
using System.Collections.Generic;
using System.IO;

namespace QUAVERO.Utils
{
    /// <summary>
    /// INI 文件写入
    /// </summary>
    public class INIUtil
    {
        public string path;

        public INIUtil(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// 写入 [section] 下的 key=value：已有的键改值，没有的键或节就添上
        /// </summary>
        public void Write(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int i = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (i < 0)
            {
                lines.Add("[" + section + "]");
                i = lines.Count - 1;
            }
            for (i++; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
            {
                if (lines[i].Split('=')[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines);
                    return;
                }
            }
            lines.Insert(i, key + "=" + value);
            File.WriteAllLines(path, lines);
        }
    }
}
