namespace EvreMex.Plugin.Chart.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode, CompilerGenerated]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new System.Resources.ResourceManager("EvreMex.Plugin.Chart.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap cht_area
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("cht_area", resourceCulture);
            }
        }

        internal static Bitmap cht_bubble
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("cht_bubble", resourceCulture);
            }
        }

        internal static Bitmap cht_column
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("cht_column", resourceCulture);
            }
        }

        internal static Bitmap cht_line
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("cht_line", resourceCulture);
            }
        }

        internal static Bitmap cht_pie
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("cht_pie", resourceCulture);
            }
        }

        internal static Bitmap cht_pyramid
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("cht_pyramid", resourceCulture);
            }
        }

        internal static Bitmap cht_radar
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("cht_radar", resourceCulture);
            }
        }

        internal static Bitmap icon
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("icon", resourceCulture);
            }
        }

        internal static string strCantUsePlugin
        {
            get
            {
                return ResourceManager.GetString("strCantUsePlugin", resourceCulture);
            }
        }

        internal static string strPluginName
        {
            get
            {
                return ResourceManager.GetString("strPluginName", resourceCulture);
            }
        }

        internal static Bitmap style_3d
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("style_3d", resourceCulture);
            }
        }
    }
}
