/*
 * Keeps seven cutting values per user in one shared, synchronized instance reached through
 * Default. Each property reads and writes the settings indexer under its own name and casts the
 * result to int. A value not yet saved for the user comes from the property's DefaultSettingValue
 * string converted to int, so WhipLen first reads 2000 and SawThickness 3.
 */
using System.Configuration;

namespace CyteRel.Plugins.Furniture.ProfileCutting
{
    /// <summary>
    /// The cutting parameters last used, kept per user; the defaults are CuttingParam's own.
    /// </summary>
    public sealed class ProfileCuttingSettings : ApplicationSettingsBase
    {
        private static ProfileCuttingSettings defaultInstance = (ProfileCuttingSettings)Synchronized(new ProfileCuttingSettings());

        public static ProfileCuttingSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int ObjectsType
        {
            // The key must match the property name exactly, or the indexer throws instead of
            // returning a value.
            get { return (int)this["ObjectsType"]; }
            set { this["ObjectsType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2000")]
        public int WhipLen
        {
            get { return (int)this["WhipLen"]; }
            set { this["WhipLen"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("20")]
        public int WhipFacing
        {
            get { return (int)this["WhipFacing"]; }
            set { this["WhipFacing"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public int SawThickness
        {
            get { return (int)this["SawThickness"]; }
            // Setting a value does not store it; Save on Default writes it for the user.
            set { this["SawThickness"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int OverMeasureCut
        {
            get { return (int)this["OverMeasureCut"]; }
            set { this["OverMeasureCut"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int OverMeasureBend
        {
            get { return (int)this["OverMeasureBend"]; }
            set { this["OverMeasureBend"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int NumberOfSets
        {
            get { return (int)this["NumberOfSets"]; }
            set { this["NumberOfSets"] = value; }
        }
    }
}
