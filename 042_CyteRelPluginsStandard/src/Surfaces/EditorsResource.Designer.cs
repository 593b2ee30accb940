using System.Reflection;
namespace CyteRel.Plugins.Standard.Surfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    class EditorsResource
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal EditorsResource()
        {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("CyteRel.Plugins.Standard.Surfaces.EditorsResource", typeof(EditorsResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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
        internal static string ID_BASE_LINE_EP
        {
            get
            {
                return ResourceManager.GetString("ID_BASE_LINE_EP", resourceCulture);
            }
        }
        internal static string ID_BASE_POINT
        {
            get
            {
                return ResourceManager.GetString("ID_BASE_POINT", resourceCulture);
            }
        }
        internal static string ID_EDIT_VERT
        {
            get
            {
                return ResourceManager.GetString("ID_EDIT_VERT", resourceCulture);
            }
        }
        internal static string ID_EDITOR_CAPT
        {
            get
            {
                return ResourceManager.GetString("ID_EDITOR_CAPT", resourceCulture);
            }
        }
        internal static string ID_MUST_SEL_OBJ
        {
            get
            {
                return ResourceManager.GetString("ID_MUST_SEL_OBJ", resourceCulture);
            }
        }
        internal static string ID_SCALE
        {
            get
            {
                return ResourceManager.GetString("ID_SCALE", resourceCulture);
            }
        }
        internal static string ID_SECOND_POINT
        {
            get
            {
                return ResourceManager.GetString("ID_SECOND_POINT", resourceCulture);
            }
        }
        internal static string ID_SEL_MUL_OBJ_AC
        {
            get
            {
                return ResourceManager.GetString("ID_SEL_MUL_OBJ_AC", resourceCulture);
            }
        }
        internal static string ID_SEL_MUL_OBJ_FC
        {
            get
            {
                return ResourceManager.GetString("ID_SEL_MUL_OBJ_FC", resourceCulture);
            }
        }
        internal static string ID_SEL_MUL_VERT_AC
        {
            get
            {
                return ResourceManager.GetString("ID_SEL_MUL_VERT_AC", resourceCulture);
            }
        }
        internal static string ID_SEL_MUL_VERT_FC
        {
            get
            {
                return ResourceManager.GetString("ID_SEL_MUL_VERT_FC", resourceCulture);
            }
        }
        internal static string ID_SEL_SING_OBJ
        {
            get
            {
                return ResourceManager.GetString("ID_SEL_SING_OBJ", resourceCulture);
            }
        }
        internal static string ID_SEL_SING_VERT
        {
            get
            {
                return ResourceManager.GetString("ID_SEL_SING_VERT", resourceCulture);
            }
        }
        internal static string ID_SELECT_VERT
        {
            get
            {
                return ResourceManager.GetString("ID_SELECT_VERT", resourceCulture);
            }
        }
        internal static string ID_SHIFT
        {
            get
            {
                return ResourceManager.GetString("ID_SHIFT", resourceCulture);
            }
        }
    }
}
