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
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("EvreMex.Plugin.Chart.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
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
                object obj2 = ResourceManager.GetObject("cht_area", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap cht_bubble
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cht_bubble", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap cht_column
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cht_column", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap cht_line
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cht_line", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap cht_pie
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cht_pie", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap cht_pyramid
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cht_pyramid", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap cht_radar
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cht_radar", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap icon
        {
            get
            {
                object obj2 = ResourceManager.GetObject("icon", resourceCulture);
                return (Bitmap)obj2;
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
                object obj2 = ResourceManager.GetObject("style_3d", resourceCulture);
                return (Bitmap)obj2;
            }
        }
    }
}
