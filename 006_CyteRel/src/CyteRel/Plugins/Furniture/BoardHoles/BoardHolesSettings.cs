/*
 * Keeps the holes editor's choices per user through the .NET application settings system. Each
 * property reads and writes the indexer key of its own name and unboxes the value to its declared
 * type. When nothing has been saved, the DefaultSettingValue string is converted to that type.
 * Straight saw cut values come in two parallel sets, prefixed Sawcut and Sawcut1; only the second
 * set has the four Delta allowances. Changes persist only after Save is called on this instance.
 */
using System.Configuration;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
    /// <summary>
    /// The holes editor's saved choices, per user: the preview window (shown, place, size), whether
    /// source contours are deleted, the last edge names, and the last straight saw cut of each kind
    /// (name, profile, side, snap point, length, base point, direction, snaps and allowances).
    /// </summary>
    public sealed class BoardHolesSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// The one shared instance, wrapped by Synchronized so that access goes through a lock.
        /// Callers use Default, because a second instance would load and hold its own separate copy
        /// of the values.
        /// </summary>
        private static BoardHolesSettings defaultInstance = (BoardHolesSettings)Synchronized(new BoardHolesSettings());

        public static BoardHolesSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each indexer key equals its property name; a key that matches no property makes the
        /// indexer throw SettingsPropertyNotFoundException, so a rename must change both. The
        /// preview starts hidden.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PreviewShow { get { return (bool)this["PreviewShow"]; } set { this["PreviewShow"] = value; } }

        /// <summary>
        /// The key is spelled exactly as the property name, so renaming the property changes the
        /// key and values saved under the old name fall back to the default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DeleteContourSourses { get { return (bool)this["DeleteContourSourses"]; } set { this["DeleteContourSourses"] = value; } }

        /// <summary>
        /// Preview window position and size; the defaults give a 300 by 300 window at 100, 100.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("100")]
        public int FormPosX { get { return (int)this["FormPosX"]; } set { this["FormPosX"] = value; } }

        [UserScopedSetting, DefaultSettingValue("100")]
        public int FormPosY { get { return (int)this["FormPosY"]; } set { this["FormPosY"] = value; } }

        [UserScopedSetting, DefaultSettingValue("300")]
        public int FormSizeW { get { return (int)this["FormSizeW"]; } set { this["FormSizeW"] = value; } }

        [UserScopedSetting, DefaultSettingValue("300")]
        public int FormSizeH { get { return (int)this["FormSizeH"]; } set { this["FormSizeH"] = value; } }

        /// <summary>
        /// An empty default means that no edge name has been chosen yet.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ContHoleEdgeName { get { return (string)this["ContHoleEdgeName"]; } set { this["ContHoleEdgeName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SawcutName { get { return (string)this["SawcutName"]; } set { this["SawcutName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SawcutGeomFormName { get { return (string)this["SawcutGeomFormName"]; } set { this["SawcutGeomFormName"] = value; } }

        /// <summary>
        /// Side and snap point are stored as plain integers; the defaults 1 and 3 are what the
        /// first use gets.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int SawcutBoardSide { get { return (int)this["SawcutBoardSide"]; } set { this["SawcutBoardSide"] = value; } }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int SawcutSnapPoint { get { return (int)this["SawcutSnapPoint"]; } set { this["SawcutSnapPoint"] = value; } }

        /// <summary>
        /// Stored as a double; the (double) unbox works because the settings system converts the
        /// value to the declared property type.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawcutLength { get { return (double)this["SawcutLength"]; } set { this["SawcutLength"] = value; } }

        /// <summary>
        /// Base point of the first kind of saw cut, x, y and z, all 0 by default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawcutBasepointX { get { return (double)this["SawcutBasepointX"]; } set { this["SawcutBasepointX"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawcutBasepointY { get { return (double)this["SawcutBasepointY"]; } set { this["SawcutBasepointY"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawcutBasepointZ { get { return (double)this["SawcutBasepointZ"]; } set { this["SawcutBasepointZ"] = value; } }

        /// <summary>
        /// The direction defaults to (1, 0, 0), a unit vector along x.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public double SawcutDirX { get { return (double)this["SawcutDirX"]; } set { this["SawcutDirX"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawcutDirY { get { return (double)this["SawcutDirY"]; } set { this["SawcutDirY"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawcutDirZ { get { return (double)this["SawcutDirZ"]; } set { this["SawcutDirZ"] = value; } }

        /// <summary>
        /// The second kind of saw cut has the same fields and defaults under separate keys, so each
        /// kind remembers its own last values.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Sawcut1Name { get { return (string)this["Sawcut1Name"]; } set { this["Sawcut1Name"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Sawcut1GeomFormName { get { return (string)this["Sawcut1GeomFormName"]; } set { this["Sawcut1GeomFormName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int Sawcut1BoardSide { get { return (int)this["Sawcut1BoardSide"]; } set { this["Sawcut1BoardSide"] = value; } }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int Sawcut1SnapPoint { get { return (int)this["Sawcut1SnapPoint"]; } set { this["Sawcut1SnapPoint"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double Sawcut1Length { get { return (double)this["Sawcut1Length"]; } set { this["Sawcut1Length"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double Sawcut1BasepointX { get { return (double)this["Sawcut1BasepointX"]; } set { this["Sawcut1BasepointX"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double Sawcut1BasepointY { get { return (double)this["Sawcut1BasepointY"]; } set { this["Sawcut1BasepointY"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double Sawcut1BasepointZ { get { return (double)this["Sawcut1BasepointZ"]; } set { this["Sawcut1BasepointZ"] = value; } }

        /// <summary>
        /// The same (1, 0, 0) default direction as the first kind.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public double Sawcut1DirX { get { return (double)this["Sawcut1DirX"]; } set { this["Sawcut1DirX"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double Sawcut1DirY { get { return (double)this["Sawcut1DirY"]; } set { this["Sawcut1DirY"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double Sawcut1DirZ { get { return (double)this["Sawcut1DirZ"]; } set { this["Sawcut1DirZ"] = value; } }

        /// <summary>
        /// A single edge name key; unlike the other saw cut values, it has no Sawcut1 counterpart.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SawcutEdgeName { get { return (string)this["SawcutEdgeName"]; } set { this["SawcutEdgeName"] = value; } }

        /// <summary>
        /// Left, right, top and bottom snaps of the first kind, all 0 by default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCutLeftSnap { get { return (double)this["SawCutLeftSnap"]; } set { this["SawCutLeftSnap"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCutRightSnap { get { return (double)this["SawCutRightSnap"]; } set { this["SawCutRightSnap"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCutTopSnap { get { return (double)this["SawCutTopSnap"]; } set { this["SawCutTopSnap"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCutBottomSnap { get { return (double)this["SawCutBottomSnap"]; } set { this["SawCutBottomSnap"] = value; } }

        /// <summary>
        /// The same four snaps for the second kind.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1LeftSnap { get { return (double)this["SawCut1LeftSnap"]; } set { this["SawCut1LeftSnap"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1RightSnap { get { return (double)this["SawCut1RightSnap"]; } set { this["SawCut1RightSnap"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1TopSnap { get { return (double)this["SawCut1TopSnap"]; } set { this["SawCut1TopSnap"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1BottomSnap { get { return (double)this["SawCut1BottomSnap"]; } set { this["SawCut1BottomSnap"] = value; } }

        /// <summary>
        /// Allowances on the four sides, kept only for the second kind; all start at 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1DeltaLeft { get { return (double)this["SawCut1DeltaLeft"]; } set { this["SawCut1DeltaLeft"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1DeltaRight { get { return (double)this["SawCut1DeltaRight"]; } set { this["SawCut1DeltaRight"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1DeltaTop { get { return (double)this["SawCut1DeltaTop"]; } set { this["SawCut1DeltaTop"] = value; } }

        /// <summary>
        /// The key is DeltaBot, not DeltaBottom, and it must stay identical to the property name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public double SawCut1DeltaBot { get { return (double)this["SawCut1DeltaBot"]; } set { this["SawCut1DeltaBot"] = value; } }
    }
}
