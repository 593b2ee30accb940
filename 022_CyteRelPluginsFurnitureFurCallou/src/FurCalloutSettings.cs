// The user settings of the callout tool (written from its callers: the dialog reads them at start and saves them on
// exit; the tool reads the edge symbols and the group mode). Defaults: the dialog's own field flags, sizes A x B, top
// style 1, the edge marks by thickness Dot, Dashed, Dashdot, Solid (positions in the dialog's styles list).
namespace CyteRel.Plugins.Furniture.FurCallout
{
    /// <summary>
    /// Per-user callout settings kept by ApplicationSettingsBase. Each property maps to a setting
    /// of the same name, and a changed value stays in memory until Save is called on Default.
    /// </summary>
    public sealed class FurCalloutSettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// This is the one shared instance, marked synchronized so its indexer locks on each read
        /// and write. The cast is needed because Synchronized is declared to return SettingsBase.
        /// </summary>
        private static FurCalloutSettings defaultInstance = ((FurCalloutSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FurCalloutSettings())));

        public static FurCalloutSettings Default
        {
            // Every caller reads and writes through this instance, so a change made by the dialog
            // is seen by the tool in the same process even before any save.
            get { return defaultInstance; }
        }

        /// <summary>
        /// The indexer key must stay equal to the property name, because the base registers each
        /// setting under that name. Each get unboxes the stored object, and when nothing was saved
        /// the base converts the default text "True" to bool, so the cast holds on first run.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowName
        {
            get { return ((bool)(this["ShowName"])); }
            // Setting through the indexer raises the base class's SettingChanging event, which a
            // handler may cancel, and then PropertyChanged. No handler is attached in this class.
            set { this["ShowName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowCode
        {
            get { return ((bool)(this["ShowCode"])); }
            set { this["ShowCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowComment
        {
            get { return ((bool)(this["ShowComment"])); }
            set { this["ShowComment"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSize
        {
            get { return ((bool)(this["ShowSize"])); }
            set { this["ShowSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowThickness
        {
            get { return ((bool)(this["ShowThickness"])); }
            set { this["ShowThickness"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowLength
        {
            get { return ((bool)(this["ShowLength"])); }
            set { this["ShowLength"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMaterial
        {
            get { return ((bool)(this["ShowMaterial"])); }
            set { this["ShowMaterial"] = value; }
        }

        /// <summary>
        /// ShowUnderline is the only show flag that starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowUnderline
        {
            get { return ((bool)(this["ShowUnderline"])); }
            set { this["ShowUnderline"] = value; }
        }

        /// <summary>
        /// SizePos is an int starting at 1, stored and returned with no range check.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int SizePos
        {
            get { return ((int)(this["SizePos"])); }
            set { this["SizePos"] = value; }
        }

        /// <summary>
        /// The four symbol settings are independent ints. Nothing here ties them to each other or
        /// checks them against the styles list, so a saved position is returned exactly as it was
        /// stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int Symbol_05
        {
            get { return ((int)(this["Symbol_05"])); }
            set { this["Symbol_05"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Symbol_10
        {
            get { return ((int)(this["Symbol_10"])); }
            set { this["Symbol_10"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int Symbol_15
        {
            get { return ((int)(this["Symbol_15"])); }
            set { this["Symbol_15"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Symbol_20
        {
            get { return ((int)(this["Symbol_20"])); }
            set { this["Symbol_20"] = value; }
        }

        /// <summary>
        /// TopStyle is likewise stored and returned unchecked.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TopStyle
        {
            get { return ((int)(this["TopStyle"])); }
            set { this["TopStyle"] = value; }
        }

        /// <summary>
        /// InGroups starts false, so the tool works outside groups until a caller saves true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InGroups
        {
            get { return ((bool)(this["InGroups"])); }
            set { this["InGroups"] = value; }
        }
    }
}
