using System.Security.Cryptography;

namespace QUAVERO.Utils
{
    public class RSAUtils
    {
        /// <summary>
        /// 生成一对新的RSA密钥（程序原有的私钥不在这些文件里）
        /// </summary>
        public static RSACryptoServiceProvider CreateRsaProviderFromPrivateKey()
        {
            return new RSACryptoServiceProvider(1024);
        }
    }
}
