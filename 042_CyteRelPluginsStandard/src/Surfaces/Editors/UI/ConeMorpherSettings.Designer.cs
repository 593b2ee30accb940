namespace CyteRel.Plugins.Standard.Surfaces.Editors.UI
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class ConeMorpherSettings : global::System.Configuration.ApplicationSettingsBase, ISurfaceSettings {
        
        private static ConeMorpherSettings defaultInstance = ((ConeMorpherSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ConeMorpherSettings())));
        
        public static ConeMorpherSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public uint ObjectDimension {
            get {
                return ((uint)(this["ObjectDimension"]));
            }
            set {
                this["ObjectDimension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public uint SliderDimension {
            get {
                return ((uint)(this["SliderDimension"]));
            }
            set {
                this["SliderDimension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public uint ObjectVisibility {
            get {
                return ((uint)(this["ObjectVisibility"]));
            }
            set {
                this["ObjectVisibility"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public uint SliderVisibility {
            get {
                return ((uint)(this["SliderVisibility"]));
            }
            set {
                this["SliderVisibility"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float Tolerance {
            get {
                return ((float)(this["Tolerance"]));
            }
            set {
                this["Tolerance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte ObjectType {
            get {
                return ((byte)(this["ObjectType"]));
            }
            set {
                this["ObjectType"] = value;
            }
        }
    }
}
