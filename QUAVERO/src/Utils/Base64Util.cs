using System;
using System.Text;

namespace QUAVERO.Utils
{
    public class Base64Util
    {
        public static string Base64Encode(string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }
    }
}
