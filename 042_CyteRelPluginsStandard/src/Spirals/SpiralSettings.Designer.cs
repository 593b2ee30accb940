namespace CyteRel.Plugins.Standard.Spirals
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class SpiralSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SpiralSettings defaultInstance = ((SpiralSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SpiralSettings())));
        
        public static SpiralSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double Turns {
            get {
                return ((double)(this["Turns"]));
            }
            set {
                this["Turns"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int Approximation {
            get {
                return ((int)(this["Approximation"]));
            }
            set {
                this["Approximation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public double minTurns {
            get {
                return ((double)(this["minTurns"]));
            }
            set {
                this["minTurns"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public double maxTurns {
            get {
                return ((double)(this["maxTurns"]));
            }
            set {
                this["maxTurns"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int minApprox {
            get {
                return ((int)(this["minApprox"]));
            }
            set {
                this["minApprox"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int maxApprox {
            get {
                return ((int)(this["maxApprox"]));
            }
            set {
                this["maxApprox"] = value;
            }
        }
    }
}
