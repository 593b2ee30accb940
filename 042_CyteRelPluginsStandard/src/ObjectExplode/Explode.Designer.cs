namespace CyteRel.Plugins.Standard.ObjectExplode {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0" +
        ".0")]
    internal sealed class Explode : global::System.Configuration.ApplicationSettingsBase {
        
        private static Explode defaultInstance = ((Explode)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Explode())));
        
        public static Explode Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TrackValue {
            get {
                return ((int)(this["TrackValue"]));
            }
            set {
                this["TrackValue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveOriginal {
            get {
                return ((bool)(this["SaveOriginal"]));
            }
            set {
                this["SaveOriginal"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UseType {
            get {
                return ((int)(this["UseType"]));
            }
            set {
                this["UseType"] = value;
            }
        }
    }
}
