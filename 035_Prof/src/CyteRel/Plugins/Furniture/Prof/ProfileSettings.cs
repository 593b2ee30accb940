// Settings of the profile dialogs (window size, last profile name, code and colour, modes), as the dialogs read and
// save them (the generated settings class was not in the tree).
namespace CyteRel.Plugins.Furniture.Prof {

    /// <summary>
    /// Per-user values read and written through the ApplicationSettingsBase indexer. Each key
    /// string must match its property's name, or the indexer throws instead of returning a value.
    /// </summary>
    internal sealed class ProfileSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// One shared instance wrapped by Synchronized, so all the dialogs read and write the same
        /// values, and access from several threads is serialized.
        /// </summary>
        private static ProfileSettings defaultInstance = ((ProfileSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ProfileSettings())));

        public static ProfileSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Until a value is saved for the user, the default string is converted to the property's
        /// type: "800" reads as the int 800.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int WindowWidth {
            get { return ((int)(this["WindowWidth"])); }
            set { this["WindowWidth"] = value; }
        }

        /// <summary>
        /// The key keeps the property's spelling. Renaming the property also needs the key string
        /// changed, and values saved under the old name are then no longer read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public int WindowHight {
            get { return ((int)(this["WindowHight"])); }
            set { this["WindowHight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int SplitterDistance {
            get { return ((int)(this["SplitterDistance"])); }
            set { this["SplitterDistance"] = value; }
        }

        /// <summary>
        /// The cast holds because the settings system converts each value to the property's
        /// declared type.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SPLIT_BY_OBJ {
            get { return ((bool)(this["SPLIT_BY_OBJ"])); }
            set { this["SPLIT_BY_OBJ"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProfileByView {
            get { return ((bool)(this["ProfileByView"])); }
            set { this["ProfileByView"] = value; }
        }

        /// <summary>
        /// An empty default gives empty text, not null, until a name is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProfileName {
            get { return ((string)(this["ProfileName"])); }
            set { this["ProfileName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProfileCode {
            get { return ((string)(this["ProfileCode"])); }
            set { this["ProfileCode"] = value; }
        }

        /// <summary>
        /// Reads 0 while nothing has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProfileColorNumber {
            get { return ((int)(this["ProfileColorNumber"])); }
            set { this["ProfileColorNumber"] = value; }
        }

        /// <summary>
        /// A setter only changes the value in memory; it reaches the user's settings when Save is
        /// called on this instance.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PreviewShow {
            get { return ((bool)(this["PreviewShow"])); }
            set { this["PreviewShow"] = value; }
        }

        /// <summary>
        /// Like the other ints, the setter takes any value; no range is checked here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int AssortmentMode {
            get { return ((int)(this["AssortmentMode"])); }
            set { this["AssortmentMode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProfileUseFavorites {
            get { return ((bool)(this["ProfileUseFavorites"])); }
            set { this["ProfileUseFavorites"] = value; }
        }
    }
}
