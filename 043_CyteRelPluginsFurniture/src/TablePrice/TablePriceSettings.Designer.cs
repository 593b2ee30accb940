namespace CyteRel.Plugins.Furniture.TablePrice {
    
    // User settings of the price table and its search windows (sizes, open tab, search options).
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class TablePriceSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static TablePriceSettings defaultInstance = ((TablePriceSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new TablePriceSettings())));
        
        public static TablePriceSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("760")]
        public int TablePriceWidth {
            get {
                return ((int)(this["TablePriceWidth"]));
            }
            set {
                this["TablePriceWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("520")]
        public int TablePriceHeight {
            get {
                return ((int)(this["TablePriceHeight"]));
            }
            set {
                this["TablePriceHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SelectedIndex {
            get {
                return ((int)(this["SelectedIndex"]));
            }
            set {
                this["SelectedIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RecalcPrice {
            get {
                return ((bool)(this["RecalcPrice"]));
            }
            set {
                this["RecalcPrice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("480")]
        public int MaterialWindowWidth {
            get {
                return ((int)(this["MaterialWindowWidth"]));
            }
            set {
                this["MaterialWindowWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("420")]
        public int MaterialWindowHight {
            get {
                return ((int)(this["MaterialWindowHight"]));
            }
            set {
                this["MaterialWindowHight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("480")]
        public int BindingWindowWidth {
            get {
                return ((int)(this["BindingWindowWidth"]));
            }
            set {
                this["BindingWindowWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("420")]
        public int BindingWindowHight {
            get {
                return ((int)(this["BindingWindowHight"]));
            }
            set {
                this["BindingWindowHight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SearchNameRegister {
            get {
                return ((bool)(this["SearchNameRegister"]));
            }
            set {
                this["SearchNameRegister"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SearchCodeRegister {
            get {
                return ((bool)(this["SearchCodeRegister"]));
            }
            set {
                this["SearchCodeRegister"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SearchInFolders {
            get {
                return ((bool)(this["SearchInFolders"]));
            }
            set {
                this["SearchInFolders"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SearchNameString {
            get {
                return ((string)(this["SearchNameString"]));
            }
            set {
                this["SearchNameString"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SearchCodeString {
            get {
                return ((string)(this["SearchCodeString"]));
            }
            set {
                this["SearchCodeString"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SearchProduserString {
            get {
                return ((string)(this["SearchProduserString"]));
            }
            set {
                this["SearchProduserString"] = value;
            }
        }
    }
}
