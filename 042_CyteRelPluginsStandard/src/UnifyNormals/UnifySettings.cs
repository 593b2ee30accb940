/*
 * Keeps three double values and two flags as per-user settings through the .NET application
 * settings system, each with a default that applies until the user stores another. Every property
 * reads and writes the base indexer under its own name. Callers reach them through the shared,
 * synchronized Default instance.
 */
namespace CyteRel.Plugins.Standard.UnifyNormals {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class UnifySettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized returns a thread-safe wrapper around the single instance that Default hands
        /// out.
        /// </summary>
        private static UnifySettings defaultInstance = ((UnifySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UnifySettings())));
        
        public static UnifySettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The default text "0.001" is converted to double when no user value exists. Changes
        /// persist once Save is called on Default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.001")]
        public double Epsilon {
            get {
                return ((double)(this["Epsilon"]));
            }
            set {
                this["Epsilon"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double Angle {
            // The cast unboxes the stored object, so this setting must hold a double.
            get {
                return ((double)(this["Angle"]));
            }
            set {
                this["Angle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double Delta {
            get {
                return ((double)(this["Delta"]));
            }
            set {
                this["Delta"] = value;
            }
        }
        
        /// <summary>
        /// The flags default to True and follow the same read, write and Save path as the numbers.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TryConnect {
            get {
                return ((bool)(this["TryConnect"]));
            }
            set {
                this["TryConnect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowBorders {
            get {
                return ((bool)(this["ShowBorders"]));
            }
            set {
                this["ShowBorders"] = value;
            }
        }
    }
}
