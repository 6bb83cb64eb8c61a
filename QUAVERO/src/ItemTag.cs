namespace QUAVERO
{
    /// <summary>
    /// 选中的UKey
    /// </summary>
    public class ItemTag
    {
        public string keyid;

        public string keyname;

        public string devid;
    }
}
