namespace QUAVERO
{
    /// <summary>
    /// 记住的登录账号；以这些名字经 Newtonsoft 存入 data.bin
    /// </summary>
    public class UserInfo
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
