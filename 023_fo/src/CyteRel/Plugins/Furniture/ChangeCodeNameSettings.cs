// Settings of the code/name change dialog (009), of the scope dialog fo.ui.ImportModeForm it opens first, and of the
// auto-code parameters that AutoCodeParam/AutoNumParam.getParamsFromRegistry read by these names (the generated settings class was not in the tree). Defaults are AutoCodeParam's valid
// values: two digits from index 1, prefixes by identical details (CodePrefixTypeEnum.Identical = 1).
namespace CyteRel.Plugins.Furniture {

    /// <summary>
    /// Per-user settings of the code and name change dialog. Each property is a setting of the same
    /// name held by ApplicationSettingsBase, and a set value reaches the user's settings only when
    /// Save is called on Default.
    /// </summary>
    public sealed class ChangeCodeNameSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// This is the single shared instance. Synchronized marks it so that its indexer locks on
        /// each access, and the cast is needed since Synchronized is declared to return
        /// SettingsBase.
        /// </summary>
        private static ChangeCodeNameSettings defaultInstance = ((ChangeCodeNameSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ChangeCodeNameSettings())));

        public static ChangeCodeNameSettings Default {
            // All callers in one process read and write through this instance, so they see each
            // other's changes before anything is saved.
            get { return defaultInstance; }
        }

        /// <summary>
        /// As in every property here, the indexer key is the property's own name. The base
        /// registers settings by property name, so key and name have to change together.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int NumeralQty {
            // The get unboxes the stored object. The base converts the default text to int when
            // nothing was saved, so the cast holds on first run.
            get { return ((int)(this["NumeralQty"])); }
            // Setting raises SettingChanging, which a handler may cancel, and then
            // PropertyChanged. No handler is attached in this class.
            set { this["NumeralQty"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FirstIndex {
            get { return ((int)(this["FirstIndex"])); }
            // FirstIndex, like NumeralQty, is returned as stored; the class does not keep either
            // one positive.
            set { this["FirstIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CodePrefixType {
            // This is kept as an int rather than as CodePrefixTypeEnum, so turning it into the
            // enum is left to whoever reads it.
            get { return ((int)(this["CodePrefixType"])); }
            set { this["CodePrefixType"] = value; }
        }

        /// <summary>
        /// The five prefix strings (PrefixIdentical, PrefixSmpBoard, PrefixFigBoard,
        /// PrefixBendBoard and PrefixProfile) start from an empty default. They are stored exactly
        /// as given, without trimming or checking.
        /// </summary>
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

        /// <summary>
        /// SetPanel and SetProfile start true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetPanel {
            get { return ((bool)(this["SetPanel"])); }
            set { this["SetPanel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetProfile {
            get { return ((bool)(this["SetProfile"])); }
            set { this["SetProfile"] = value; }
        }

        /// <summary>
        /// SetName and SetCode start true, and so do the four name part flags and the four code
        /// part flags after them. On first use every part is switched on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetName {
            get { return ((bool)(this["SetName"])); }
            set { this["SetName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetCode {
            get { return ((bool)(this["SetCode"])); }
            set { this["SetCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetMaskName {
            get { return ((bool)(this["SetMaskName"])); }
            set { this["SetMaskName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetPrefixName {
            get { return ((bool)(this["SetPrefixName"])); }
            set { this["SetPrefixName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetCoreName {
            get { return ((bool)(this["SetCoreName"])); }
            set { this["SetCoreName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetSuffixName {
            get { return ((bool)(this["SetSuffixName"])); }
            set { this["SetSuffixName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetMaskCode {
            get { return ((bool)(this["SetMaskCode"])); }
            set { this["SetMaskCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetPrefixCode {
            get { return ((bool)(this["SetPrefixCode"])); }
            set { this["SetPrefixCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetCoreCode {
            get { return ((bool)(this["SetCoreCode"])); }
            set { this["SetCoreCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetSuffixCode {
            get { return ((bool)(this["SetSuffixCode"])); }
            set { this["SetSuffixCode"] = value; }
        }

        /// <summary>
        /// The eight part strings, four for the name and four for the code, start from an empty
        /// default and are returned exactly as last stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MaskName {
            get { return ((string)(this["MaskName"])); }
            set { this["MaskName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixName {
            get { return ((string)(this["PrefixName"])); }
            set { this["PrefixName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CoreName {
            get { return ((string)(this["CoreName"])); }
            set { this["CoreName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SuffixName {
            get { return ((string)(this["SuffixName"])); }
            set { this["SuffixName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MaskCode {
            get { return ((string)(this["MaskCode"])); }
            set { this["MaskCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixCode {
            get { return ((string)(this["PrefixCode"])); }
            set { this["PrefixCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CoreCode {
            get { return ((string)(this["CoreCode"])); }
            set { this["CoreCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SuffixCode {
            get { return ((string)(this["SuffixCode"])); }
            set { this["SuffixCode"] = value; }
        }

        /// <summary>
        /// ShowSenses starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowSenses {
            get { return ((bool)(this["ShowSenses"])); }
            set { this["ShowSenses"] = value; }
        }

        /// <summary>
        /// The four ApplyTo flags all start true, so every kind named here is included until a
        /// caller clears one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToSmpBoard {
            get { return ((bool)(this["ApplyToSmpBoard"])); }
            set { this["ApplyToSmpBoard"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToFigBoards {
            get { return ((bool)(this["ApplyToFigBoards"])); }
            set { this["ApplyToFigBoards"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToBendBoards {
            get { return ((bool)(this["ApplyToBendBoards"])); }
            set { this["ApplyToBendBoards"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToProfiles {
            get { return ((bool)(this["ApplyToProfiles"])); }
            set { this["ApplyToProfiles"] = value; }
        }

        /// <summary>
        /// ApplyType is an int starting at 1, with no range kept here; any int a caller stores
        /// comes back unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ApplyType {
            get { return ((int)(this["ApplyType"])); }
            set { this["ApplyType"] = value; }
        }

        /// <summary>
        /// CodeBeginWith starts from an empty default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CodeBeginWith {
            get { return ((string)(this["CodeBeginWith"])); }
            set { this["CodeBeginWith"] = value; }
        }

        /// <summary>
        /// AppObjectType also starts at 1 and is not checked against any range.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int AppObjectType {
            get { return ((int)(this["AppObjectType"])); }
            set { this["AppObjectType"] = value; }
        }

        /// <summary>
        /// Disassemble, AllDifferent and UseProcessing all start false.
        /// </summary>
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
