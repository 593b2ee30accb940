/*
 * Exposes the dimension tool's options through one shared instance, Default, which
 * SettingsBase.Synchronized wraps so that its reads and writes are thread-safe. Each property
 * reads and writes the base class indexer under a key equal to its own name. Until a value has
 * been saved for the user, the indexer returns the attribute's default string converted to the
 * property type, so "True" becomes true and "50" becomes 50.0. bDimensions reads Single and
 * UseSelected from Default each time it starts object selection.
 */
namespace SalonDimentions
{
    /// <summary>
    /// The dimension tool's stored choices (axes, sides, planes, distances, selection mode), saved
    /// per user when the setup dialog is confirmed. Defaults follow the dialog's designer values.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once with the type; every caller of Default then shares the same values and the
        /// same changes not yet saved.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped: a changed value is kept for the current user only, and only once Save is
        /// called on the instance; until then it lives in memory for this run.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Xchecked
        {
            // The key string must stay equal to the property name, because the base class
            // registers each setting under its property's name. A key that names no setting makes
            // the indexer throw.
            get { return ((bool)(this["Xchecked"])); }
            set { this["Xchecked"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Ychecked
        {
            get { return ((bool)(this["Ychecked"])); }
            set { this["Ychecked"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Zchecked
        {
            get { return ((bool)(this["Zchecked"])); }
            set { this["Zchecked"] = value; }
        }

        /// <summary>
        /// XdimTop, XdimFront and XdimXY, like the Y and Z flags that follow, each default to true,
        /// so a user with nothing saved starts with all of them on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool XdimTop
        {
            get { return ((bool)(this["XdimTop"])); }
            set { this["XdimTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool XdimFront
        {
            get { return ((bool)(this["XdimFront"])); }
            set { this["XdimFront"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool XdimXY
        {
            get { return ((bool)(this["XdimXY"])); }
            set { this["XdimXY"] = value; }
        }

        /// <summary>
        /// Parsed from the default string into 50.0; Y_Dist and Z_Dist share the same default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public double X_Dist
        {
            get { return ((double)(this["X_Dist"])); }
            set { this["X_Dist"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool YdimLeft
        {
            get { return ((bool)(this["YdimLeft"])); }
            set { this["YdimLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool YdimFront
        {
            get { return ((bool)(this["YdimFront"])); }
            set { this["YdimFront"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool YdimXY
        {
            get { return ((bool)(this["YdimXY"])); }
            set { this["YdimXY"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public double Y_Dist
        {
            get { return ((double)(this["Y_Dist"])); }
            set { this["Y_Dist"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZdimTop
        {
            get { return ((bool)(this["ZdimTop"])); }
            set { this["ZdimTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZdimLeft
        {
            get { return ((bool)(this["ZdimLeft"])); }
            set { this["ZdimLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZdimHorz
        {
            get { return ((bool)(this["ZdimHorz"])); }
            set { this["ZdimHorz"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public double Z_Dist
        {
            get { return ((double)(this["Z_Dist"])); }
            set { this["Z_Dist"] = value; }
        }

        /// <summary>
        /// bDimensions negates this into the selection editor's IgnorePreSelected, so true, the
        /// default, leaves preselected objects not ignored, and false sets IgnorePreSelected.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseSelected
        {
            get { return ((bool)(this["UseSelected"])); }
            set { this["UseSelected"] = value; }
        }

        /// <summary>
        /// Separate and Single both default to false, unlike most flags here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Separate
        {
            get { return ((bool)(this["Separate"])); }
            set { this["Separate"] = value; }
        }

        /// <summary>
        /// Passed unchanged as the second constructor argument of SelObjs in bDimensions.ShowSetup.
        /// It is read right after the setup dialog returns OK on every pass, so whatever value it
        /// holds then applies to that pass's selection.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Single
        {
            get { return ((bool)(this["Single"])); }
            set { this["Single"] = value; }
        }

        /// <summary>
        /// Y_ViewLeft and Z_ViewLeft close the list; both default to true and, like every property
        /// here, depend on the key string matching the property name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Y_ViewLeft
        {
            get { return ((bool)(this["Y_ViewLeft"])); }
            set { this["Y_ViewLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Z_ViewLeft
        {
            get { return ((bool)(this["Z_ViewLeft"])); }
            set { this["Z_ViewLeft"] = value; }
        }
    }
}
