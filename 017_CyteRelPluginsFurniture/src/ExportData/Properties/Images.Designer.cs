using System.Drawing;

namespace CyteRel.Plugins.Furniture.ExportData.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Images
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Images() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null)){
              global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.ExportData.Properties.Images", typeof(Images).Assembly);
              resourceMan = temp;
           }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static Bitmap ask
        {
            get
            {
                object obj = ResourceManager.GetObject("ask", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap bcut_x16
        {
            get
            {
                object obj = ResourceManager.GetObject("bcut_x16", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap bcut_x32
        {
            get
            {
                object obj = ResourceManager.GetObject("bcut_x32", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap bExportXML_x16
        {
            get
            {
                object obj = ResourceManager.GetObject("bExportXML_x16", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap bExportXML_x32
        {
            get
            {
                object obj = ResourceManager.GetObject("bExportXML_x32", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap cutCSV_x16
        {
            get
            {
                object obj = ResourceManager.GetObject("cutCSV_x16", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap cutCSV_x32
        {
            get
            {
                object obj = ResourceManager.GetObject("cutCSV_x32", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap SawmillPluginK_x16
        {
            get
            {
                object obj = ResourceManager.GetObject("SawmillPluginK_x16", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap SawmillPluginK_x32
        {
            get
            {
                object obj = ResourceManager.GetObject("SawmillPluginK_x32", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
