/*
 * Stores the binding dialogs' per-user choices through ApplicationSettingsBase. Each property
 * reads and writes the base indexer under a key equal to its own name. Until a value has been
 * stored, the property returns the text of its DefaultSettingValue, converted to the property's
 * type. Callers share the single synchronized instance Default. A set changes only the in-memory
 * value, which is written to the user's settings only when Save is called on that instance, and no
 * member here calls it.
 */
using System.Configuration;

namespace CyteRel.Plugins.Furniture.FurBnd
{
    /// <summary>
    /// The user settings of the binding dialogs: sizes, the last choices, the last inserted binding.
    /// </summary>
    public sealed class FurBindingSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks the instance so that its indexer locks on each access. It is declared
        /// to return SettingsBase, hence the cast back to this class.
        /// </summary>
        private static FurBindingSettings defaultInstance = (FurBindingSettings)Synchronized(new FurBindingSettings());

        public static FurBindingSettings Default { get { return defaultInstance; } }

        /// <summary>
        /// The string in each indexer call must equal the property name. The base class registers
        /// one setting per property under that name, so a property renamed without its key fails at
        /// run time.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool BindingFormByViewFlag { get { return (bool)this["BindingFormByViewFlag"]; } set { this["BindingFormByViewFlag"] = value; } }

        /// <summary>
        /// Direction and angle direction are plain ints, 0 when never saved. The class checks no
        /// range, so any int a caller stores comes back unchanged.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int BindingFormDirection { get { return (int)this["BindingFormDirection"]; } set { this["BindingFormDirection"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int BindingFormAngleDir { get { return (int)this["BindingFormAngleDir"]; } set { this["BindingFormAngleDir"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool BindingFormDrawAxesFlag { get { return (bool)this["BindingFormDrawAxesFlag"]; } set { this["BindingFormDrawAxesFlag"] = value; } }

        /// <summary>
        /// Colours are ints too, 7 for the body and 1 for the axes by default. Other values pass
        /// through unchecked.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("7")]
        public int BindingFormBodyColor { get { return (int)this["BindingFormBodyColor"]; } set { this["BindingFormBodyColor"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int BindingFormAxesColor { get { return (int)this["BindingFormAxesColor"]; } set { this["BindingFormAxesColor"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int BindingFormInsertType { get { return (int)this["BindingFormInsertType"]; } set { this["BindingFormInsertType"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool BindingFormMoveCorner { get { return (bool)this["BindingFormMoveCorner"]; } set { this["BindingFormMoveCorner"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool BindingFormPreViewBig { get { return (bool)this["BindingFormPreViewBig"]; } set { this["BindingFormPreViewBig"] = value; } }

        /// <summary>
        /// The binding dialog starts at 934 by 500. As with every size here, the class sets no
        /// minimum, so a caller restoring a form size gets back whatever was last saved, zero
        /// included.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("934")]
        public int BindingFormW { get { return (int)this["BindingFormW"]; } set { this["BindingFormW"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int BindingFormH { get { return (int)this["BindingFormH"]; } set { this["BindingFormH"] = value; } }

        /// <summary>
        /// Both splitter positions start at 250.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("250")]
        public int BindingSplitterDistance { get { return (int)this["BindingSplitterDistance"]; } set { this["BindingSplitterDistance"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("250")]
        public int OperationSplitterDistance { get { return (int)this["OperationSplitterDistance"]; } set { this["OperationSplitterDistance"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ByPlaneControlBndDeltaChecked { get { return (bool)this["ByPlaneControlBndDeltaChecked"]; } set { this["ByPlaneControlBndDeltaChecked"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ByPlaneControlQtyChecked { get { return (bool)this["ByPlaneControlQtyChecked"]; } set { this["ByPlaneControlQtyChecked"] = value; } }

        /// <summary>
        /// The change, estimate and report selection dialogs each start at 600 by 450. Each has its
        /// own pair, so each dialog keeps its own size.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("600")]
        public int ChangeSelectBindingW { get { return (int)this["ChangeSelectBindingW"]; } set { this["ChangeSelectBindingW"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("450")]
        public int ChangeSelectBindingH { get { return (int)this["ChangeSelectBindingH"]; } set { this["ChangeSelectBindingH"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("600")]
        public int EstimateSelectBindingW { get { return (int)this["EstimateSelectBindingW"]; } set { this["EstimateSelectBindingW"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("450")]
        public int EstimateSelectBindingH { get { return (int)this["EstimateSelectBindingH"]; } set { this["EstimateSelectBindingH"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("600")]
        public int ReportSelectBindingW { get { return (int)this["ReportSelectBindingW"]; } set { this["ReportSelectBindingW"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("450")]
        public int ReportSelectBindingH { get { return (int)this["ReportSelectBindingH"]; } set { this["ReportSelectBindingH"] = value; } }

        /// <summary>
        /// The user binding dialog starts at 800 by 600.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("800")]
        public int UserBindingFormW { get { return (int)this["UserBindingFormW"]; } set { this["UserBindingFormW"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("600")]
        public int UserBindingFormH { get { return (int)this["UserBindingFormH"]; } set { this["UserBindingFormH"] = value; } }

        /// <summary>
        /// Both FindPrevItem flags start true.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool FindPrevItem { get { return (bool)this["FindPrevItem"]; } set { this["FindPrevItem"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool FindPrevItemSalon { get { return (bool)this["FindPrevItemSalon"]; } set { this["FindPrevItemSalon"] = value; } }

        /// <summary>
        /// Both last-inserted strings start from an empty default, so no last binding is recorded
        /// until a caller stores one.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastInserted { get { return (string)this["LastInserted"]; } set { this["LastInserted"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastSalonInserted { get { return (string)this["LastSalonInserted"]; } set { this["LastSalonInserted"] = value; } }

        /// <summary>
        /// LinkPanelToGroup starts true.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool LinkPanelToGroup { get { return (bool)this["LinkPanelToGroup"]; } set { this["LinkPanelToGroup"] = value; } }
    }
}
