// Saved choices of the material-change dialog and its grid (the generated settings class was not in the tree):
// window size (0 = the designed size), rebuild of the geometry, short material names, and whether a new material
// takes the old one's name and code.
namespace CyteRel.Plugins.Furniture.ChangeMaterials {

    /// <summary>
    /// Every property reads and writes the settings base indexer under a key equal to its own name,
    /// so each key string and its property name must stay identical.
    /// </summary>
    public sealed class ChangeMaterialsSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// There is one shared, synchronized instance, so a value one caller sets is seen by every
        /// other reader of Default; changes are held in memory until Save is called.
        /// </summary>
        private static ChangeMaterialsSettings defaultInstance = ((ChangeMaterialsSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ChangeMaterialsSettings())));

        public static ChangeMaterialsSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Width and height are stored as separate ints, and both read as 0 from the default text
        /// until a value is assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WindowWidth {
            get { return ((int)(this["WindowWidth"])); }
            set { this["WindowWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WindowHeight {
            get { return ((int)(this["WindowHeight"])); }
            set { this["WindowHeight"] = value; }
        }

        /// <summary>
        /// RefreshGeom and ShortNames start False and stay so until a caller assigns them and the
        /// settings are saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RefreshGeom {
            get { return ((bool)(this["RefreshGeom"])); }
            set { this["RefreshGeom"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShortNames {
            get { return ((bool)(this["ShortNames"])); }
            set { this["ShortNames"] = value; }
        }

        /// <summary>
        /// CopyName and CopyCode are independent flags, both False by default, so a new material
        /// copies neither the name nor the code unless one of them is switched on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CopyName {
            get { return ((bool)(this["CopyName"])); }
            set { this["CopyName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CopyCode {
            get { return ((bool)(this["CopyCode"])); }
            set { this["CopyCode"] = value; }
        }
    }
}
