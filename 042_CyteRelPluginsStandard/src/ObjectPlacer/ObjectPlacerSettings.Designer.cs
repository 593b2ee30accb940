namespace CyteRel.Plugins.Standard.ObjectPlacer {
    /// <summary>
    /// Класс параметров (класс параметров с поддержкой событий для привязки).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class ObjectPlacerSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static ObjectPlacerSettings defaultInstance = ((ObjectPlacerSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ObjectPlacerSettings())));
        
		public static ObjectPlacerSettings Default {
			get {
				return defaultInstance;
			}
		}
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public decimal ObjDim {
            get {
                return ((decimal)(this["ObjDim"]));
            }
            set {
                this["ObjDim"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double SlideDim {
            get {
                return ((double)(this["SlideDim"]));
            }
            set {
                this["SlideDim"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double Tolerance {
            get {
                return ((double)(this["Tolerance"]));
            }
            set {
                this["Tolerance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int Steplen {
            get {
                return ((int)(this["Steplen"]));
            }
            set {
                this["Steplen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MakeGroup {
            get {
                return ((bool)(this["MakeGroup"]));
            }
            set {
                this["MakeGroup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Rotate {
            get {
                return ((bool)(this["Rotate"]));
            }
            set {
                this["Rotate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Stype {
            get {
                return ((bool)(this["Stype"]));
            }
            set {
                this["Stype"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Omf {
            get {
                return ((int)(this["Omf"]));
            }
            set {
                this["Omf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Smf {
            get {
                return ((int)(this["Smf"]));
            }
            set {
                this["Smf"] = value;
            }
        }
    }
}
