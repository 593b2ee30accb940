/*
 * Stores per-user options with defaults in application settings and exposes them through one
 * shared instance, Default. Each property reads and writes the base indexer under a key string
 * equal to its own name, so renaming a property without also changing its key changes which stored
 * value it uses. When a value has not been stored yet, it comes from the DefaultSettingValue
 * string, converted to the property's type.
 */
namespace CyteRel.Plugins.Standard.Align {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// The single instance is wrapped with ApplicationSettingsBase.Synchronized, so every
        /// caller of Default shares one synchronized object. Changes stay in memory until Save is
        /// called on that object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// UserScopedSetting makes each property per user and writable at run time. selPos and
        /// tarPos both default to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int selPos {
            get {
                // The indexer returns object, so each getter's cast must match the stored type. A
                // stored value of another type throws InvalidCastException.
                return ((int)(this["selPos"]));
            }
            set {
                // Assigning through the indexer only changes the in-memory value. It is kept
                // across runs only once Save is called.
                this["selPos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int tarPos {
            get {
                return ((int)(this["tarPos"]));
            }
            set {
                this["tarPos"] = value;
            }
        }
        
        /// <summary>
        /// The defaults are xAlign true, and yAlign and zAlign false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool xAlign {
            get {
                return ((bool)(this["xAlign"]));
            }
            set {
                this["xAlign"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool yAlign {
            get {
                return ((bool)(this["yAlign"]));
            }
            set {
                this["yAlign"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool zAlign {
            get {
                return ((bool)(this["zAlign"]));
            }
            set {
                this["zAlign"] = value;
            }
        }
        
        /// <summary>
        /// worlCoord and UnGroup both default to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool worlCoord {
            get {
                return ((bool)(this["worlCoord"]));
            }
            set {
                this["worlCoord"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UnGroup {
            get {
                return ((bool)(this["UnGroup"]));
            }
            set {
                this["UnGroup"] = value;
            }
        }
        
        /// <summary>
        /// Gap is a double, so its "0" default converts to 0.0. Units is an int that also defaults
        /// to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Gap {
            get {
                return ((double)(this["Gap"]));
            }
            set {
                this["Gap"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Units {
            get {
                return ((int)(this["Units"]));
            }
            set {
                this["Units"] = value;
            }
        }
    }
}
