using System.Configuration;
using System.CodeDom.Compiler;

namespace CyteRel.Plugins.Furniture
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class PlacerSettings : global::System.Configuration.ApplicationSettingsBase
    {

        private static PlacerSettings defaultInstance = ((PlacerSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new PlacerSettings())));

        public static PlacerSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int SEL_WND_X
        {
            get
            {
                return ((int)(this["SEL_WND_X"]));
            }
            set
            {
                this["SEL_WND_X"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int SEL_WND_Y
        {
            get
            {
                return ((int)(this["SEL_WND_Y"]));
            }
            set
            {
                this["SEL_WND_Y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int SEL_WND_W
        {
            get
            {
                return ((int)(this["SEL_WND_W"]));
            }
            set
            {
                this["SEL_WND_W"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int SEL_WND_H
        {
            get
            {
                return ((int)(this["SEL_WND_H"]));
            }
            set
            {
                this["SEL_WND_H"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int SNAP_TYPE
        {
            get
            {
                return ((int)(this["SNAP_TYPE"]));
            }
            set
            {
                this["SNAP_TYPE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int INSERT_TYPE
        {
            get
            {
                return ((int)(this["INSERT_TYPE"]));
            }
            set
            {
                this["INSERT_TYPE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ROTATE_IDX
        {
            get
            {
                return ((int)(this["ROTATE_IDX"]));
            }
            set
            {
                this["ROTATE_IDX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BASE_BY_WALL
        {
            get
            {
                return ((bool)(this["BASE_BY_WALL"]));
            }
            set
            {
                this["BASE_BY_WALL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double SNAP_LEVEL
        {
            get
            {
                return ((double)(this["SNAP_LEVEL"]));
            }
            set
            {
                this["SNAP_LEVEL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PLACE_TYPE
        {
            get
            {
                return ((int)(this["PLACE_TYPE"]));
            }
            set
            {
                this["PLACE_TYPE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MES_UNITS
        {
            get
            {
                return ((int)(this["MES_UNITS"]));
            }
            set
            {
                this["MES_UNITS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int INSERT_LEVEL
        {
            get
            {
                return ((int)(this["INSERT_LEVEL"]));
            }
            set
            {
                this["INSERT_LEVEL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastInserted {
            get {
                return ((string)(this["LastInserted"]));
            }
            set {
                this["LastInserted"] = value;
            }
        }
    }
}
