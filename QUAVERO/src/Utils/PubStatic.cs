using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace QUAVERO.Utils
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class PubStatic
    {
        public static string serverurl;
        public static string cpusn;
        public static string account;
        public static string rfsusername;
        public static string updatedate;
        public static string userid;
        public static string cid;
        public static string pwdCode;
        public static string pwdRepeat;
        public static string pwdComplex;
        public static string pwdLength;
        public static int pwdTipDays;
        public static string systemname;
        public static Image logoimage;
        public static string logofilename;
        public static RSACryptoServiceProvider rsaProvider;
        public static List<string> reqUserList;

        /// <summary>
        /// 本机第一块非回环网卡的MAC地址，如 02:42:AC:11:00:02；没有网卡时为空串
        /// </summary>
        public string GetMacAddressNumber()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0)
                {
                    return string.Join(":", mac.Select(b => b.ToString("X2")));
                }
            }
            return "";
        }
    }
}
