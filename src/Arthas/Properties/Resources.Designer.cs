namespace Arthas.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Arthas.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap channel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("channel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap channel1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("channel1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap channel2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("channel2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap channel3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("channel3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap com
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("com", resourceCulture); }
        }

        internal static System.Drawing.Bitmap lan_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lan-icon", resourceCulture); }
        }

        internal static System.Drawing.Bitmap server
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("server", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tcp_ip_channel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tcp-ip-channel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tcpcom
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tcpcom", resourceCulture); }
        }
    }
}
