// Settings of the code/name change dialog and of the auto-code parameters that AutoCodeParam.getParamsFromRegistry
// reads by these names (the generated settings class was not in the tree). Defaults are AutoCodeParam's valid
// values: two digits from index 1, prefixes by identical details (CodePrefixTypeEnum.Identical = 1).
namespace CyteRel.Plugins.Furniture {

    public sealed class ChangeCodeNameSettings : global::System.Configuration.ApplicationSettingsBase {

        private static ChangeCodeNameSettings defaultInstance = ((ChangeCodeNameSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ChangeCodeNameSettings())));

        public static ChangeCodeNameSettings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int NumeralQty {
            get { return ((int)(this["NumeralQty"])); }
            set { this["NumeralQty"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FirstIndex {
            get { return ((int)(this["FirstIndex"])); }
            set { this["FirstIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CodePrefixType {
            get { return ((int)(this["CodePrefixType"])); }
            set { this["CodePrefixType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixIdentical {
            get { return ((string)(this["PrefixIdentical"])); }
            set { this["PrefixIdentical"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixSmpBoard {
            get { return ((string)(this["PrefixSmpBoard"])); }
            set { this["PrefixSmpBoard"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixFigBoard {
            get { return ((string)(this["PrefixFigBoard"])); }
            set { this["PrefixFigBoard"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixBendBoard {
            get { return ((string)(this["PrefixBendBoard"])); }
            set { this["PrefixBendBoard"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixProfile {
            get { return ((string)(this["PrefixProfile"])); }
            set { this["PrefixProfile"] = value; }
        }
    }
}
