/*
 * Stores four per-user on/off options through the .NET application settings system, each true
 * until the user changes it. Every property reads and writes the base indexer under its own name,
 * and callers reach them all through the shared Default instance.
 */
using System.Configuration;

namespace CyteRel.Plugins.Standard.CompositeContour {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// ApplicationSettingsBase.Synchronized wraps the single instance so Default can be used
        /// from several threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Because the setting is user-scoped, it can be changed at run time. The change is written
        /// to the user's settings store when Save is called on Default. The default text "True" is
        /// converted to bool.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool iniCreate {
            get {
                // The indexer key is the property name, which is how the base class finds this
                // setting. The cast unboxes the stored value.
                return ((bool)(this["iniCreate"]));
            }
            set {
                this["iniCreate"] = value;
            }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkShowRadiusState {
            get {
                return ((bool)(this["checkShowRadiusState"]));
            }
            set {
                this["checkShowRadiusState"] = value;
            }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool toShowHandlesMode {
            get {
                return ((bool)(this["toShowHandlesMode"]));
            }
            set {
                this["toShowHandlesMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool toKeepZ {
            get {
                return ((bool)(this["toKeepZ"]));
            }
            set {
                this["toKeepZ"] = value;
            }
        }
    }
}
