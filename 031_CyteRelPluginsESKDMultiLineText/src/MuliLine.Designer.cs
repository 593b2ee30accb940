namespace CyteRel.Plugins.ESKD.MultiLineText
{  
    
    /// <summary>
    /// Параметры плагина
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class MuliLine : global::System.Configuration.ApplicationSettingsBase {
        
        private static MuliLine defaultInstance = ((MuliLine)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MuliLine())));
        
        public static MuliLine Default {
            get {
                return defaultInstance;
            }
        }
        
        //Путь к выбранному шрифту
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FontPath {
            get {
                return ((string)(this["FontPath"]));
            }
            set {
                this["FontPath"] = value;
            }
        }
        
        /// <summary>
        /// Имя выбранного шрифта
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DEFAULT")]
        public string FontName {
            get {
                return ((string)(this["FontName"]));
            }
            set {
                this["FontName"] = value;
            }
        }
        
        /// <summary>
        /// Высота шрифта
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double FontHeight {
            get {
                return ((double)(this["FontHeight"]));
            }
            set {
                this["FontHeight"] = value;
            }
        }
        
        /// <summary>
        /// Ширина шрифта
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double FontWidth {
            get {
                return ((double)(this["FontWidth"]));
            }
            set {
                this["FontWidth"] = value;
            }
        }
        
        /// <summary>
        /// Толщина линий шрифта
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double FontLineWidth {
            get {
                return ((double)(this["FontLineWidth"]));
            }
            set {
                this["FontLineWidth"] = value;
            }
        }
        
        /// <summary>
        /// Угол поворота шрифта
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double FontRotate {
            get {
                return ((double)(this["FontRotate"]));
            }
            set {
                this["FontRotate"] = value;
            }
        }
        
        /// <summary>
        /// Коэффициент наклона шрифта
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double FontItalic {
            get {
                return ((double)(this["FontItalic"]));
            }
            set {
                this["FontItalic"] = value;
            }
        }
        
        /// <summary>
        /// Длина табуляции в симвоах
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int TabSpaces {
            get {
                return ((int)(this["TabSpaces"]));
            }
            set {
                this["TabSpaces"] = value;
            }
        }
        
        /// <summary>
        /// Параметр ширины блока текста
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double TextBlockWidth {
            get {
                return ((double)(this["TextBlockWidth"]));
            }
            set {
                this["TextBlockWidth"] = value;
            }
        }
    }
}
