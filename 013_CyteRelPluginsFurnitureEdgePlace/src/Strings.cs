using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class Strings
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("CyteRel.Plugins.Furniture.EdgePlacer.Strings", typeof(Strings).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CloseEdges => ResourceManager.GetString("CloseEdges", resourceCulture);

        internal static string CoverMaterial => ResourceManager.GetString("CoverMaterial", resourceCulture);

        internal static string ProfileCoverMaterial => ResourceManager.GetString("ProfileCoverMaterial", resourceCulture);

        internal static string TT_NoRemoveCovering => ResourceManager.GetString("TT_NoRemoveCovering", resourceCulture);

        internal static string TT_NoRemoveEdge => ResourceManager.GetString("TT_NoRemoveEdge", resourceCulture);

        internal static string TT_NotUseBentBoards => ResourceManager.GetString("TT_NotUseBentBoards", resourceCulture);

        internal static string TT_NotUseFigBoards => ResourceManager.GetString("TT_NotUseFigBoards", resourceCulture);

        internal static string TT_NotUseSimpleBoards => ResourceManager.GetString("TT_NotUseSimpleBoards", resourceCulture);

        internal static string TT_RemoveCovering => ResourceManager.GetString("TT_RemoveCovering", resourceCulture);

        internal static string TT_RemoveEdge => ResourceManager.GetString("TT_RemoveEdge", resourceCulture);

        internal static string TT_UseBentBoards => ResourceManager.GetString("TT_UseBentBoards", resourceCulture);

        internal static string TT_UseFigBoards => ResourceManager.GetString("TT_UseFigBoards", resourceCulture);

        internal static string TT_UseSimpleBoards => ResourceManager.GetString("TT_UseSimpleBoards", resourceCulture);

        internal Strings()
        {
        }
    }
}
