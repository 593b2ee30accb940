namespace CyteRel.Plugins.Standard.Stairs {
    /// <summary>
    /// Класс параметров (класс параметров с поддержкой событий для привязки).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class StairsSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static StairsSettings defaultInstance = ((StairsSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new StairsSettings())));
        

        public static StairsSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2500")]
        public int StairY {
            get {
                return ((int)(this["StairY"]));
            }
            set {
                this["StairY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int FootPlaceX {
            get {
                return ((int)(this["FootPlaceX"]));
            }
            set {
                this["FootPlaceX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int FootPlaceY {
            get {
                return ((int)(this["FootPlaceY"]));
            }
            set {
                this["FootPlaceY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("175")]
        public int FootPlaceYOffset {
            get {
                return ((int)(this["FootPlaceYOffset"]));
            }
            set {
                this["FootPlaceYOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int FootPlaceZ {
            get {
                return ((int)(this["FootPlaceZ"]));
            }
            set {
                this["FootPlaceZ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int FootRad {
            get {
                return ((int)(this["FootRad"]));
            }
            set {
                this["FootRad"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FootPlaceOffset {
            get {
                return ((int)(this["FootPlaceOffset"]));
            }
            set {
                this["FootPlaceOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int MiddlePlaceX {
            get {
                return ((int)(this["MiddlePlaceX"]));
            }
            set {
                this["MiddlePlaceX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int MiddlePlaceY {
            get {
                return ((int)(this["MiddlePlaceY"]));
            }
            set {
                this["MiddlePlaceY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int MiddlePlaceZ {
            get {
                return ((int)(this["MiddlePlaceZ"]));
            }
            set {
                this["MiddlePlaceZ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1200")]
        public int StickY {
            get {
                return ((int)(this["StickY"]));
            }
            set {
                this["StickY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int StickOffset {
            get {
                return ((int)(this["StickOffset"]));
            }
            set {
                this["StickOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int StickRadius {
            get {
                return ((int)(this["StickRadius"]));
            }
            set {
                this["StickRadius"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int HandSlideRadius {
            get {
                return ((int)(this["HandSlideRadius"]));
            }
            set {
                this["HandSlideRadius"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Axis {
            get {
                return ((int)(this["Axis"]));
            }
            set {
                this["Axis"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int StickSides {
            get {
                return ((int)(this["StickSides"]));
            }
            set {
                this["StickSides"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CreateBalustradeLeft {
            get {
                return ((bool)(this["CreateBalustradeLeft"]));
            }
            set {
                this["CreateBalustradeLeft"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CreateBalustradeRight {
            get {
                return ((bool)(this["CreateBalustradeRight"]));
            }
            set {
                this["CreateBalustradeRight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CreateHandrailLeft {
            get {
                return ((bool)(this["CreateHandrailLeft"]));
            }
            set {
                this["CreateHandrailLeft"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CreateHandrailRight {
            get {
                return ((bool)(this["CreateHandrailRight"]));
            }
            set {
                this["CreateHandrailRight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FootName {
            get {
                return ((string)(this["FootName"]));
            }
            set {
                this["FootName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BalustradeName {
            get {
                return ((string)(this["BalustradeName"]));
            }
            set {
                this["BalustradeName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BalustradeStickName {
            get {
                return ((string)(this["BalustradeStickName"]));
            }
            set {
                this["BalustradeStickName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int StairsType {
            get {
                return ((int)(this["StairsType"]));
            }
            set {
                this["StairsType"] = value;
            }
        }
    }
}
