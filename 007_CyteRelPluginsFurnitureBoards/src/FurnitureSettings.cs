/*
 * Keeps per-user values through the .NET application settings base class, reached through the
 * shared, synchronized Default instance. Each property reads and writes the base indexer under its
 * own name. Values stay in memory until Save is called.
 */
using System.Configuration;

namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// The bent panel dialog's last straight lengths, locked parameter and common edge type, kept per user.
    /// </summary>
    public sealed class FurnitureSettings : ApplicationSettingsBase
    {
        private static FurnitureSettings defaultInstance = (FurnitureSettings)Synchronized(new FurnitureSettings());

        public static FurnitureSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The straight lengths are doubles, and their default text "0" reads as 0.0;
        /// RoundBoard_EdgeCommonType is the only entry here that starts at 1.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double RoundBoard_LeftStraightLen
        {
            get { return (double)this["RoundBoard_LeftStraightLen"]; }
            set { this["RoundBoard_LeftStraightLen"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double RoundBoard_RightStraightLen
        {
            get { return (double)this["RoundBoard_RightStraightLen"]; }
            set { this["RoundBoard_RightStraightLen"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int RoundBoard_LockParam
        {
            get { return (int)this["RoundBoard_LockParam"]; }
            set { this["RoundBoard_LockParam"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int RoundBoard_EdgeCommonType
        {
            get { return (int)this["RoundBoard_EdgeCommonType"]; }
            set { this["RoundBoard_EdgeCommonType"] = value; }
        }
    }
}
