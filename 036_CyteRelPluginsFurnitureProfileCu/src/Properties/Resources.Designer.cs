namespace CyteRel.Plugins.Furniture.ProfileCutting.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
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

        internal static System.Drawing.Bitmap Access
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Access", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Access_x32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Access_x32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Cancel_x32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Cancel_x32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Check_32x32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Check_32x32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap DelimeterComma
        {
            get
            {
                object obj2 = ResourceManager.GetObject("DelimeterComma", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap DelimeterDot
        {
            get
            {
                object obj2 = ResourceManager.GetObject("DelimeterDot", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap excel_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("excel_16", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap excel_32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("excel_32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Log_Out_32x32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Log_Out_32x32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Print_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Print_16", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Print_32x32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Print_32x32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap ProfileCutting_x32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ProfileCutting_x32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap ProfileCutting_x321
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ProfileCutting_x321", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap ThousandsSeparator
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ThousandsSeparator", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap ThousandsSeparatorNo
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ThousandsSeparatorNo", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
