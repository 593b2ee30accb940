/*
 * Gives typed, read-only access to localized strings stored under the resource base name
 * CyteRel.Plugins.ESKD.Dimensions.DimStrings in this assembly. One lazily created ResourceManager
 * is shared by every property. Each string property passes its own key, together with the optional
 * Culture override, to GetString. Setting Culture changes the language of every later lookup
 * through this class.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace CyteRel.Plugins.ESKD.Dimensions
{
    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class DimStrings
    { 
        /// <summary>
        /// Cached manager. It stays null until the first read of ResourceManager, then is reused
        /// for every lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Culture override passed to each GetString call. While it is null, ResourceManager uses
        /// the current thread's UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Creates the manager on first use only; later reads return the cached instance.
                // The base name must match the embedded resource's name, or every lookup fails to
                // find its resources.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager value = new ResourceManager("CyteRel.Plugins.ESKD.Dimensions.DimStrings", typeof(DimStrings).Assembly);
                    resourceMan = value;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this affects all later property reads, not strings already fetched. Assigning
        /// null restores lookup by the current UI culture.
        /// </summary>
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

        /// <summary>
        /// Each string property fetches on every read rather than caching, so a change to Culture
        /// takes effect at once. GetString returns null when the key is absent from both the chosen
        /// culture and the neutral resources.
        /// </summary>
        internal static string AngleDimHeader
        {
            get
            {
                return ResourceManager.GetString("AngleDimHeader", resourceCulture);
            }
        }

        /// <summary>
        /// The key passed to GetString is the property name itself. Renaming a property without
        /// renaming the resource entry would make it return null.
        /// </summary>
        internal static string ID_BASE_POINT
        {
            get
            {
                return ResourceManager.GetString("ID_BASE_POINT", resourceCulture);
            }
        }

        internal static string ID_CANCEL
        {
            get
            {
                return ResourceManager.GetString("ID_CANCEL", resourceCulture);
            }
        }

        internal static string ID_CANCELLATION
        {
            get
            {
                return ResourceManager.GetString("ID_CANCELLATION", resourceCulture);
            }
        }

        internal static string ID_ENTER_HIGH
        {
            get
            {
                return ResourceManager.GetString("ID_ENTER_HIGH", resourceCulture);
            }
        }

        internal static string ID_ERROR_CAP
        {
            get
            {
                return ResourceManager.GetString("ID_ERROR_CAP", resourceCulture);
            }
        }

        internal static string ID_EXIT
        {
            get
            {
                return ResourceManager.GetString("ID_EXIT", resourceCulture);
            }
        }

        internal static string ID_FILL_IN
        {
            get
            {
                return ResourceManager.GetString("ID_FILL_IN", resourceCulture);
            }
        }

        internal static string ID_FIRST_POINT
        {
            get
            {
                return ResourceManager.GetString("ID_FIRST_POINT", resourceCulture);
            }
        }

        internal static string ID_HEIGHT_LEVEL
        {
            get
            {
                return ResourceManager.GetString("ID_HEIGHT_LEVEL", resourceCulture);
            }
        }

        internal static string ID_MOVE_TO_DIRECTION
        {
            get
            {
                return ResourceManager.GetString("ID_MOVE_TO_DIRECTION", resourceCulture);
            }
        }

        internal static string ID_OK
        {
            get
            {
                return ResourceManager.GetString("ID_OK", resourceCulture);
            }
        }

        internal static string ID_SECOND_POINT
        {
            get
            {
                return ResourceManager.GetString("ID_SECOND_POINT", resourceCulture);
            }
        }

        internal static string ID_SEL_ARC
        {
            get
            {
                return ResourceManager.GetString("ID_SEL_ARC", resourceCulture);
            }
        }

        internal static string ID_SIGN_COORD
        {
            get
            {
                return ResourceManager.GetString("ID_SIGN_COORD", resourceCulture);
            }
        }

        internal static string ID_TEXT_COORD
        {
            get
            {
                return ResourceManager.GetString("ID_TEXT_COORD", resourceCulture);
            }
        }

        internal static string ID_ZERO_POINT
        {
            get
            {
                return ResourceManager.GetString("ID_ZERO_POINT", resourceCulture);
            }
        }

        /// <summary>
        /// Same lookup pattern as the properties above, with the key matching the property name.
        /// </summary>
        internal static string INSPOINT
        {
            get
            {
                return ResourceManager.GetString("INSPOINT", resourceCulture);
            }
        }

        /// <summary>
        /// This property and LevelInMM are separate keys, so each can be localized on its own.
        /// </summary>
        internal static string LevelInMeters
        {
            get
            {
                return ResourceManager.GetString("LevelInMeters", resourceCulture);
            }
        }

        internal static string LevelInMM
        {
            get
            {
                return ResourceManager.GetString("LevelInMM", resourceCulture);
            }
        }

        internal static string LinearDimHeader
        {
            get
            {
                return ResourceManager.GetString("LinearDimHeader", resourceCulture);
            }
        }

        /// <summary>
        /// Every member is static, so no instance is needed; the internal constructor keeps code
        /// outside the assembly from creating one.
        /// </summary>
        internal DimStrings()
        {
        }
    }    
}
