namespace CyteRel.Plugins.Furniture {
    using System.Configuration;

    // This class allows you to handle specific events on the settings class:
    //  The SettingChanging event is raised before a setting's value is changed.
    //  The PropertyChanged event is raised after a setting's value is changed.
    //  The SettingsLoaded event is raised after the setting values are loaded.
    //  The SettingsSaving event is raised before the setting values are saved.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class ExpImpSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Default is one synchronized wrapper shared by all callers. Values changed through it
        /// persist only when Save is called.
        /// </summary>
        private static ExpImpSettings defaultInstance = ((ExpImpSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ExpImpSettings())));

        public static ExpImpSettings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped, so each Windows user keeps their own dialog size and position. The defaults
        /// are 444 wide and 368 high at 0,0 until a value has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("368")]
        public int DialogHeight {
            get {
                // The indexer returns object, so the cast requires the stored value to be an int.
                return ((int)(this["DialogHeight"]));
            }
            set {
                this["DialogHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("444")]
        public int DialogWidth {
            get {
                return ((int)(this["DialogWidth"]));
            }
            set {
                this["DialogWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DialogX {
            get {
                return ((int)(this["DialogX"]));
            }
            set {
                this["DialogX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DialogY {
            get {
                return ((int)(this["DialogY"]));
            }
            set {
                this["DialogY"] = value;
            }
        }
    }
}
