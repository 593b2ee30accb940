/*
 * Keeps the price import's choices between sessions through the .NET settings system. Each
 * property reads and writes one named entry of the base class's indexer, and every caller shares
 * the single Default instance. A value falls back to its DefaultSettingValue text until a user
 * value is stored.
 */
namespace CyteRel.Plugins.Furniture.ImportPrice {

    // User settings of the price import: the column letters, the banks to update, the key fields and the first row
    // (defaults: the dialog's designer values).
    internal sealed partial class ImportPriceSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the one instance so that reads and writes from several threads are
        /// serialized; it is built once, when the class is first used.
        /// </summary>
        private static ImportPriceSettings defaultInstance = ((ImportPriceSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ImportPriceSettings())));

        /// <summary>
        /// Returns the same object on every call, so a value set through it is seen by every later
        /// reader; storing it in the user's settings file takes the base class's Save.
        /// </summary>
        public static ImportPriceSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped, so each user keeps a value of their own; the default text "B" is converted
        /// to a char while nothing is stored yet.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("B")]
        public char NameId {
            // The indexer returns an object that the cast unboxes; the key string must match the
            // property's name, since the settings are found by property name.
            get { return ((char)(this["NameId"])); }
            set { this["NameId"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A")]
        public char CodeId {
            get { return ((char)(this["CodeId"])); }
            set { this["CodeId"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C")]
        public char PriceId {
            get { return ((char)(this["PriceId"])); }
            set { this["PriceId"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Material {
            get { return ((bool)(this["Material"])); }
            set { this["Material"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Binding {
            get { return ((bool)(this["Binding"])); }
            set { this["Binding"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Name {
            get { return ((bool)(this["Name"])); }
            set { this["Name"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Code {
            get { return ((bool)(this["Code"])); }
            set { this["Code"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FirstRow {
            // The cast to int holds because the default text "1" is converted to the property's
            // declared int type.
            get { return ((int)(this["FirstRow"])); }
            set { this["FirstRow"] = value; }
        }
    }
}
