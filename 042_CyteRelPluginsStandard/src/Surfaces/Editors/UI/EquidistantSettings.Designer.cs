namespace CyteRel.Plugins.Standard.Surfaces.Editors.UI {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class EquidistantSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static EquidistantSettings defaultInstance = ((EquidistantSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EquidistantSettings())));

        public static EquidistantSettings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public float Offset {
            get {
                return ((float)(this["Offset"]));
            }
            set {
                this["Offset"] = value;
            }
        }
    }
}
