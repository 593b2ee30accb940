namespace CyteRel.Plugins.Furniture {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class ChangeBindingSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static ChangeBindingSettings defaultInstance = ((ChangeBindingSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ChangeBindingSettings())));
        
        public static ChangeBindingSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("523")]
        public int ChangeBindingW {
            get {
                return ((int)(this["ChangeBindingW"]));
            }
            set {
                this["ChangeBindingW"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("245")]
        public int ChangeBindingH {
            get {
                return ((int)(this["ChangeBindingH"]));
            }
            set {
                this["ChangeBindingH"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChangeBindingRebuild {
            get {
                return ((bool)(this["ChangeBindingRebuild"]));
            }
            set {
                this["ChangeBindingRebuild"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Disassemble {
            get {
                return ((bool)(this["Disassemble"]));
            }
            set {
                this["Disassemble"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllDifferent {
            get {
                return ((bool)(this["AllDifferent"]));
            }
            set {
                this["AllDifferent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int AppObjectType {
            get {
                return ((int)(this["AppObjectType"]));
            }
            set {
                this["AppObjectType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseProcessing {
            get {
                return ((bool)(this["UseProcessing"]));
            }
            set {
                this["UseProcessing"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public int ColOldWidth {
            get {
                return ((int)(this["ColOldWidth"]));
            }
            set {
                this["ColOldWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShortNames {
            get {
                return ((bool)(this["ShortNames"]));
            }
            set {
                this["ShortNames"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CopyName {
            get {
                return ((bool)(this["CopyName"]));
            }
            set {
                this["CopyName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CopyCode {
            get {
                return ((bool)(this["CopyCode"]));
            }
            set {
                this["CopyCode"] = value;
            }
        }
    }
}
