// Settings of the export tools' scope dialog (fo.ui.ImportModeForm reads and writes these keys). The generated
// settings class was not in the tree; written with the keys its caller uses.
namespace CyteRel.Plugins.Furniture.BoardDXF.Properties {

    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int AppObjectType {
            get { return ((int)(this["AppObjectType"])); }
            set { this["AppObjectType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Disassemble {
            get { return ((bool)(this["Disassemble"])); }
            set { this["Disassemble"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllDifferent {
            get { return ((bool)(this["AllDifferent"])); }
            set { this["AllDifferent"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseProcessing {
            get { return ((bool)(this["UseProcessing"])); }
            set { this["UseProcessing"] = value; }
        }
    }
}
