/*
 * Holds the room dialog's nine choices per user in one synchronized instance reached through
 * Default, with each property reading and writing the settings indexer under its own name. Before
 * anything is saved, the values come from the DefaultSettingValue strings: units 0, the four
 * material paths empty, the three switches on and ShortNames off.
 */
using System.Configuration;

namespace RoomCreator
{
    /// <summary>
    /// The room dialog's last choices, kept per user: units (0 mm, 1 cm, 2 m), the wall and floor
    /// materials as paths, the level lines and floor grid switches, and short material names.
    /// </summary>
    public sealed class RoomSettings : ApplicationSettingsBase
    {
        private static RoomSettings defaultInstance = (RoomSettings)Synchronized(new RoomSettings());

        public static RoomSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Units
        {
            // The stored int is returned as it is; a value outside 0..2 is not refused here.
            get { return (int)this["Units"]; }
            set { this["Units"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MaterialLeft
        {
            // An empty string, not null, is returned while no path has been saved.
            get { return (string)this["MaterialLeft"]; }
            set { this["MaterialLeft"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MaterialRight
        {
            get { return (string)this["MaterialRight"]; }
            set { this["MaterialRight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MaterialRear
        {
            get { return (string)this["MaterialRear"]; }
            set { this["MaterialRear"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MaterialFloor
        {
            get { return (string)this["MaterialFloor"]; }
            set { this["MaterialFloor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool TopLevel
        {
            get { return (bool)this["TopLevel"]; }
            set { this["TopLevel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DownLevel
        {
            get { return (bool)this["DownLevel"]; }
            set { this["DownLevel"] = value; }
        }

        /// <summary>
        /// The key is the property name as spelled; values saved under it are read back only while
        /// the two match.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool FloorGreed
        {
            get { return (bool)this["FloorGreed"]; }
            set { this["FloorGreed"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShortNames
        {
            // Set values stay in memory until Save is called on Default.
            get { return (bool)this["ShortNames"]; }
            set { this["ShortNames"] = value; }
        }
    }
}
