/*
 * Keeps the line width dialog's choices as user-scoped application settings. One shared instance,
 * Default, is read and written through named properties, and each property looks up its value in
 * the settings store by a string key equal to its own name. A value that has not been stored yet
 * comes from the default string in its attribute, converted to the property's type. Changes stay
 * in memory until Save, inherited from ApplicationSettingsBase, is called on the instance.
 */
namespace CyteRel.Plugins.Standard.LineWidth {
    /// <summary>
    /// Stored choices of the line width dialog: the sheet size, the width or factor, the way the
    /// width is set and the kinds of object it applies to.
    /// </summary>
    internal sealed class LineWidthSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once, when the class is first used. Synchronized wraps the instance so that reads
        /// and writes from several threads go through a lock, and every caller of Default shares
        /// this one wrapped object.
        /// </summary>
        private static LineWidthSettings defaultInstance = ((LineWidthSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new LineWidthSettings())));
        
        /// <summary>
        /// The instance that other code reads and changes; an edit made through it is seen by every
        /// user of Default in the same process.
        /// </summary>
        public static LineWidthSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Each key string must match a property name exactly; a key that names no setting makes
        /// the indexer throw instead of returning a default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("210")]
        public double ListWidth {
            get {
                return ((double)(this["ListWidth"]));
            }
            // Assigning only changes the in-memory value and raises the settings' change
            // notifications; the user's stored settings change only when Save runs.
            set {
                this["ListWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("297")]
        public double ListHeight {
            get {
                return ((double)(this["ListHeight"]));
            }
            set {
                this["ListHeight"] = value;
            }
        }
        
        /// <summary>
        /// Stored side by side with Times; nothing here ties the two together or checks their
        /// range, so zero or negative values are kept as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double LineWidth {
            get {
                return ((double)(this["LineWidth"]));
            }
            set {
                this["LineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public double Times {
            get {
                return ((double)(this["Times"]));
            }
            set {
                this["Times"] = value;
            }
        }
        
        /// <summary>
        /// The five By and Set flags below are stored independently, and nothing in this class
        /// keeps only one of them true, so any exclusion between them must be done by the code that
        /// sets them. By default SetEqual and SetStandard are true and the other three are false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ByList {
            get {
                return ((bool)(this["ByList"]));
            }
            set {
                this["ByList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetEqual {
            get {
                return ((bool)(this["SetEqual"]));
            }
            set {
                this["SetEqual"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SetTimes {
            get {
                return ((bool)(this["SetTimes"]));
            }
            set {
                this["SetTimes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SetStandard {
            get {
                return ((bool)(this["SetStandard"]));
            }
            set {
                this["SetStandard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SetArbitrary {
            get {
                return ((bool)(this["SetArbitrary"]));
            }
            set {
                this["SetArbitrary"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to 0; no range is checked here, so any int that was stored is returned as is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Index {
            get {
                return ((int)(this["Index"]));
            }
            set {
                this["Index"] = value;
            }
        }
        
        /// <summary>
        /// The six ApplyTo flags all default to true, so with no stored settings the width applies
        /// to every kind of object listed here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToText {
            get {
                return ((bool)(this["ApplyToText"]));
            }
            set {
                this["ApplyToText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToLine {
            get {
                return ((bool)(this["ApplyToLine"]));
            }
            set {
                this["ApplyToLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToHatch {
            get {
                return ((bool)(this["ApplyToHatch"]));
            }
            set {
                this["ApplyToHatch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyTo3D {
            get {
                return ((bool)(this["ApplyTo3D"]));
            }
            set {
                this["ApplyTo3D"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToArc {
            get {
                return ((bool)(this["ApplyToArc"]));
            }
            set {
                this["ApplyToArc"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyToCircle {
            get {
                return ((bool)(this["ApplyToCircle"]));
            }
            set {
                this["ApplyToCircle"] = value;
            }
        }
    }
}
