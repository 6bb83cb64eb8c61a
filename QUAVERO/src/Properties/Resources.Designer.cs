namespace QUAVERO.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找 Resources.resx 中的图片。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QUAVERO.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap logotr
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logotr", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap logo_new1副本
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logo_new1副本", resourceCulture))); }
        }
    }
}
