/*
 * Holds the export options as one shared, per-user settings object that callers reach through
 * Default, with each property mapping one key in the base class's settings store to a typed value.
 * On first access the base class loads the user's saved values. A setting with no saved value
 * takes the text of its DefaultSettingValue attribute, converted to the property's type. Writes
 * stay in memory until Save is called on the instance. The properties fall into groups by name
 * prefix: CSV options, Korp flags each paired with an Index setting, Kuzn options, bCUT options
 * and the scope dialog's keys.
 */
namespace CyteRel.Plugins.Furniture.ExportData
{
    /// <summary>
    /// The user settings of the part's exports (CSV cut list, the cutting program's list, bCUT, XML), kept in
    /// user.config. Written from the callers: the file had no settings class.
    /// </summary>
    public sealed partial class ExportDataSettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the type is first used, and shared by every caller of Default, so a
        /// value set by one export is what the next one reads. Synchronized marks the instance so
        /// that access through the indexer takes a lock, and it hands back the same object, which
        /// is why the cast to ExportDataSettings holds.
        /// </summary>
        private static ExportDataSettings defaultInstance = ((ExportDataSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ExportDataSettings())));

        public static ExportDataSettings Default
        {
            // Returns the one static instance on every call; there is no lazy creation or reset
            // here, so reloading or resetting values has to go through the base class's own
            // methods on this instance.
            get { return defaultInstance; }
        }

        /// <summary>
        /// The four CSV_Edge settings are plain integers that default to 0. Their setters store any
        /// int, so the allowed range is up to the code that reads them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CSV_Edge05
        {
            // The indexer returns object and the cast unboxes it, so the stored value must really
            // be an int or the getter throws InvalidCastException. The key string must match the
            // property name exactly, or the base class cannot find the setting and throws.
            get { return ((int)(this["CSV_Edge05"])); }
            // Assigning through the indexer first raises the base class's SettingChanging event,
            // whose handler can cancel the change, and then PropertyChanged. Nothing is written to
            // user.config here.
            set { this["CSV_Edge05"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CSV_Edge1
        {
            get { return ((int)(this["CSV_Edge1"])); }
            set { this["CSV_Edge1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CSV_Edge15
        {
            get { return ((int)(this["CSV_Edge15"])); }
            set { this["CSV_Edge15"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CSV_Edge2
        {
            get { return ((int)(this["CSV_Edge2"])); }
            set { this["CSV_Edge2"] = value; }
        }

        /// <summary>
        /// Kept as an int whose default is 2 rather than as a separator character; the setter
        /// accepts any int without a check.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int CSV_Delimeter
        {
            get { return ((int)(this["CSV_Delimeter"])); }
            set { this["CSV_Delimeter"] = value; }
        }

        /// <summary>
        /// CSV_Quoters and CSV_Number both default to False, so they stay off for a user who has
        /// never saved a value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CSV_Quoters
        {
            get { return ((bool)(this["CSV_Quoters"])); }
            set { this["CSV_Quoters"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CSV_Number
        {
            get { return ((bool)(this["CSV_Number"])); }
            set { this["CSV_Number"] = value; }
        }

        /// <summary>
        /// The only double among the CSV settings. Its default text "0" goes through the type's
        /// converter, giving 0.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CSV_joint
        {
            get { return ((double)(this["CSV_joint"])); }
            set { this["CSV_joint"] = value; }
        }

        /// <summary>
        /// When no user value exists, the Color type converter turns the default text "Red" into a
        /// Color, and a saved value is stored and read back as text in the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color CSV_IncorrectMaterialColor
        {
            get { return ((global::System.Drawing.Color)(this["CSV_IncorrectMaterialColor"])); }
            set { this["CSV_IncorrectMaterialColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CSVfileDir
        {
            get { return ((string)(this["CSVfileDir"])); }
            // The string setters accept null, and the getter hands null back unchanged, because
            // casting null to string does not throw.
            set { this["CSVfileDir"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CSVfullPath
        {
            get { return ((bool)(this["CSVfullPath"])); }
            set { this["CSVfullPath"] = value; }
        }

        /// <summary>
        /// CSV_PlaneMaterials and CSV_CoreMaterials both default to True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CSV_PlaneMaterials
        {
            get { return ((bool)(this["CSV_PlaneMaterials"])); }
            set { this["CSV_PlaneMaterials"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CSV_CoreMaterials
        {
            get { return ((bool)(this["CSV_CoreMaterials"])); }
            set { this["CSV_CoreMaterials"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int ExportTolerance
        {
            get { return ((int)(this["ExportTolerance"])); }
            set { this["ExportTolerance"] = value; }
        }

        /// <summary>
        /// Each of the sixteen Korp flags, from KorpName to KorpTexture, defaults to True and has a
        /// matching int Index setting further down, so adding a flag means adding its Index partner
        /// as well.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpName
        {
            get { return ((bool)(this["KorpName"])); }
            set { this["KorpName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpCode
        {
            get { return ((bool)(this["KorpCode"])); }
            set { this["KorpCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpDimA
        {
            get { return ((bool)(this["KorpDimA"])); }
            set { this["KorpDimA"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpDimB
        {
            get { return ((bool)(this["KorpDimB"])); }
            set { this["KorpDimB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpDimCoreA
        {
            get { return ((bool)(this["KorpDimCoreA"])); }
            set { this["KorpDimCoreA"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpDimCoreB
        {
            get { return ((bool)(this["KorpDimCoreB"])); }
            set { this["KorpDimCoreB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpCount
        {
            get { return ((bool)(this["KorpCount"])); }
            set { this["KorpCount"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpDimT
        {
            get { return ((bool)(this["KorpDimT"])); }
            set { this["KorpDimT"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpSquare
        {
            get { return ((bool)(this["KorpSquare"])); }
            set { this["KorpSquare"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpEdgeLeft
        {
            get { return ((bool)(this["KorpEdgeLeft"])); }
            set { this["KorpEdgeLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpEdgeRight
        {
            get { return ((bool)(this["KorpEdgeRight"])); }
            set { this["KorpEdgeRight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpEdgeTop
        {
            get { return ((bool)(this["KorpEdgeTop"])); }
            set { this["KorpEdgeTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpEdgeBottom
        {
            get { return ((bool)(this["KorpEdgeBottom"])); }
            set { this["KorpEdgeBottom"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpComment
        {
            get { return ((bool)(this["KorpComment"])); }
            set { this["KorpComment"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpMaterial
        {
            get { return ((bool)(this["KorpMaterial"])); }
            set { this["KorpMaterial"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KorpTexture
        {
            get { return ((bool)(this["KorpTexture"])); }
            set { this["KorpTexture"] = value; }
        }

        /// <summary>
        /// The Index defaults number the Korp flags from 0 to 15 in the order the flags are
        /// declared. For example, KorpName is 0, KorpCount is 6 and KorpTexture is 15, so at first
        /// no two indexes share a value. The setters store whatever int they are given, and this
        /// class checks neither range nor uniqueness.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KorpNameIndex
        {
            get { return ((int)(this["KorpNameIndex"])); }
            set { this["KorpNameIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int KorpCodeIndex
        {
            get { return ((int)(this["KorpCodeIndex"])); }
            set { this["KorpCodeIndex"] = value; }
        }

        /// <summary>
        /// The naming changes here. KorpDimA pairs with KorpDimIndexA, and KorpDimCoreA with
        /// KorpDimCoreIndexA, with Index placed before the final letter. The other flags, KorpDimT
        /// included, simply append Index, so a partner cannot always be found by adding that suffix
        /// to the flag's name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int KorpDimIndexA
        {
            get { return ((int)(this["KorpDimIndexA"])); }
            set { this["KorpDimIndexA"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int KorpDimIndexB
        {
            get { return ((int)(this["KorpDimIndexB"])); }
            set { this["KorpDimIndexB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int KorpDimCoreIndexA
        {
            get { return ((int)(this["KorpDimCoreIndexA"])); }
            set { this["KorpDimCoreIndexA"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int KorpDimCoreIndexB
        {
            get { return ((int)(this["KorpDimCoreIndexB"])); }
            set { this["KorpDimCoreIndexB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int KorpCountIndex
        {
            get { return ((int)(this["KorpCountIndex"])); }
            set { this["KorpCountIndex"] = value; }
        }

        /// <summary>
        /// KorpDimT takes 7, right after KorpCount at 6, which keeps to the flags' declaration
        /// order rather than sitting beside the A and B dimension pairs.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int KorpDimTIndex
        {
            get { return ((int)(this["KorpDimTIndex"])); }
            set { this["KorpDimTIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int KorpSquareIndex
        {
            get { return ((int)(this["KorpSquareIndex"])); }
            set { this["KorpSquareIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int KorpEdgeLeftIndex
        {
            get { return ((int)(this["KorpEdgeLeftIndex"])); }
            set { this["KorpEdgeLeftIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int KorpEdgeRightIndex
        {
            get { return ((int)(this["KorpEdgeRightIndex"])); }
            set { this["KorpEdgeRightIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int KorpEdgeTopIndex
        {
            get { return ((int)(this["KorpEdgeTopIndex"])); }
            set { this["KorpEdgeTopIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int KorpEdgeBottomIndex
        {
            get { return ((int)(this["KorpEdgeBottomIndex"])); }
            set { this["KorpEdgeBottomIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13")]
        public int KorpCommentIndex
        {
            get { return ((int)(this["KorpCommentIndex"])); }
            set { this["KorpCommentIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("14")]
        public int KorpMaterialIndex
        {
            get { return ((int)(this["KorpMaterialIndex"])); }
            set { this["KorpMaterialIndex"] = value; }
        }

        /// <summary>
        /// The last Index default, 15, is one less than the number of Korp flags, so the defaults
        /// fill positions 0 to 15 with no gaps.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int KorpTextureIndex
        {
            get { return ((int)(this["KorpTextureIndex"])); }
            set { this["KorpTextureIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KuznFolder
        {
            get { return ((string)(this["KuznFolder"])); }
            set { this["KuznFolder"] = value; }
        }

        /// <summary>
        /// KuznCoreMmat and KuznPlaneMmat match CSV_CoreMaterials and CSV_PlaneMaterials in type
        /// and default, but they are stored under their own keys, so changing one group leaves the
        /// other unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KuznCoreMmat
        {
            get { return ((bool)(this["KuznCoreMmat"])); }
            set { this["KuznCoreMmat"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KuznPlaneMmat
        {
            get { return ((bool)(this["KuznPlaneMmat"])); }
            set { this["KuznPlaneMmat"] = value; }
        }

        /// <summary>
        /// KuznMatPath is the only Kuzn flag that starts False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KuznMatPath
        {
            get { return ((bool)(this["KuznMatPath"])); }
            set { this["KuznMatPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string bcut_dir
        {
            get { return ((string)(this["bcut_dir"])); }
            set { this["bcut_dir"] = value; }
        }

        /// <summary>
        /// bcut_export_type is kept as an int that defaults to 1. The setter accepts any int, so
        /// the meaning of each value and its valid range lie with the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int bcut_export_type
        {
            get { return ((int)(this["bcut_export_type"])); }
            set { this["bcut_export_type"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool send_to_bcut
        {
            // send_to_bcut, bcut_export_simple and AskForSaveFile all default to False, so each
            // stays off until the user turns it on and the value is saved.
            get { return ((bool)(this["send_to_bcut"])); }
            set { this["send_to_bcut"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bcut_export_simple
        {
            get { return ((bool)(this["bcut_export_simple"])); }
            set { this["bcut_export_simple"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AskForSaveFile
        {
            get { return ((bool)(this["AskForSaveFile"])); }
            set { this["AskForSaveFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string tmp_file_dir
        {
            get { return ((string)(this["tmp_file_dir"])); }
            set { this["tmp_file_dir"] = value; }
        }
        // The scope dialog's keys (fo.ui.ImportModeForm): all, selected or visible objects, and its options.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int AppObjectType
        {
            // AppObjectType is an int that defaults to 1, and the class does not check it against
            // the choices the scope dialog offers.
            get { return ((int)(this["AppObjectType"])); }
            set { this["AppObjectType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Disassemble
        {
            // Of the three scope options, only Disassemble starts True, while AllDifferent and
            // UseProcessing start False.
            get { return ((bool)(this["Disassemble"])); }
            set { this["Disassemble"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllDifferent
        {
            get { return ((bool)(this["AllDifferent"])); }
            set { this["AllDifferent"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseProcessing
        {
            // Like every other property here, a change to UseProcessing made through Default is
            // seen at once by all callers in the process, but it only reaches user.config when
            // Save is called.
            get { return ((bool)(this["UseProcessing"])); }
            set { this["UseProcessing"] = value; }
        }
    }
}
