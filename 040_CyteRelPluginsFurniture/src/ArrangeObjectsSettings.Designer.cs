namespace CyteRel.Plugins.Furniture {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class ArrangeObjectsSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static ArrangeObjectsSettings defaultInstance = ((ArrangeObjectsSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ArrangeObjectsSettings())));

        public static ArrangeObjectsSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProfileShortName {
            get {
                return ((bool)(this["ProfileShortName"]));
            }
            set {
                this["ProfileShortName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreFronBoardGroups {
            get {
                return ((bool)(this["IgnoreFronBoardGroups"]));
            }
            set {
                this["IgnoreFronBoardGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FronBoardAsk {
            get {
                return ((bool)(this["FronBoardAsk"]));
            }
            set {
                this["FronBoardAsk"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreShelfGroups {
            get {
                return ((bool)(this["IgnoreShelfGroups"]));
            }
            set {
                this["IgnoreShelfGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShelfAsk {
            get {
                return ((bool)(this["ShelfAsk"]));
            }
            set {
                this["ShelfAsk"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreProfileGroups {
            get {
                return ((bool)(this["IgnoreProfileGroups"]));
            }
            set {
                this["IgnoreProfileGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ProfileAsk {
            get {
                return ((bool)(this["ProfileAsk"]));
            }
            set {
                this["ProfileAsk"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ShelfRuleIndex {
            get {
                return ((int)(this["ShelfRuleIndex"]));
            }
            set {
                this["ShelfRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FrontBoardRuleIndex {
            get {
                return ((int)(this["FrontBoardRuleIndex"]));
            }
            set {
                this["FrontBoardRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InternalRuleIndex {
            get {
                return ((int)(this["InternalRuleIndex"]));
            }
            set {
                this["InternalRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProfileHorizRuleIndex {
            get {
                return ((int)(this["ProfileHorizRuleIndex"]));
            }
            set {
                this["ProfileHorizRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProfileVertRuleIndex {
            get {
                return ((int)(this["ProfileVertRuleIndex"]));
            }
            set {
                this["ProfileVertRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FrontBoardVerticalRuleIndex {
            get {
                return ((int)(this["FrontBoardVerticalRuleIndex"]));
            }
            set {
                this["FrontBoardVerticalRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FrontBoardHorizontalRuleIndex {
            get {
                return ((int)(this["FrontBoardHorizontalRuleIndex"]));
            }
            set {
                this["FrontBoardHorizontalRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FrontBoardDeepingRuleIndex {
            get {
                return ((int)(this["FrontBoardDeepingRuleIndex"]));
            }
            set {
                this["FrontBoardDeepingRuleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RecalcSelfBoard {
            get {
                return ((bool)(this["RecalcSelfBoard"]));
            }
            set {
                this["RecalcSelfBoard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NextStep {
            get {
                return ((bool)(this["NextStep"]));
            }
            set {
                this["NextStep"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ShelfFormX {
            get {
                return ((int)(this["ShelfFormX"]));
            }
            set {
                this["ShelfFormX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ShelfFormY {
            get {
                return ((int)(this["ShelfFormY"]));
            }
            set {
                this["ShelfFormY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int FrontFormX {
            get {
                return ((int)(this["FrontFormX"]));
            }
            set {
                this["FrontFormX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int FrontFormY {
            get {
                return ((int)(this["FrontFormY"]));
            }
            set {
                this["FrontFormY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ProfileHorisFormX {
            get {
                return ((int)(this["ProfileHorisFormX"]));
            }
            set {
                this["ProfileHorisFormX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ProfileHorisFormY {
            get {
                return ((int)(this["ProfileHorisFormY"]));
            }
            set {
                this["ProfileHorisFormY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ProfileVertFormX {
            get {
                return ((int)(this["ProfileVertFormX"]));
            }
            set {
                this["ProfileVertFormX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ProfileVertFormY {
            get {
                return ((int)(this["ProfileVertFormY"]));
            }
            set {
                this["ProfileVertFormY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int InternalFormX {
            get {
                return ((int)(this["InternalFormX"]));
            }
            set {
                this["InternalFormX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int InternalFormY {
            get {
                return ((int)(this["InternalFormY"]));
            }
            set {
                this["InternalFormY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseAlignmentStep {
            get {
                return ((bool)(this["UseAlignmentStep"]));
            }
            set {
                this["UseAlignmentStep"] = value;
            }
        }
    }
}
