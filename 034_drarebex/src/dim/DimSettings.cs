/*
 * Holds nine user-scoped settings, seven doubles and two ints, in the .NET ApplicationSettingsBase
 * store. Each is read and written by name through the base indexer and cast to the property's
 * type. One shared instance, wrapped by Synchronized so its members can be used from several
 * threads, is reached through Default. When no user value is stored, the DefaultSettingValue
 * string is converted to the property's type, so "0.4" becomes the double 0.4.
 */
using System.Configuration;

namespace dim
{
    /// <summary>
    /// The saved defaults of ordinate dimension signs (OrdinateSignDim), kept per user. The
    /// defaults are the sizes OrdinateSignDim starts from.
    /// </summary>
    public sealed class DimSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Built once, on first use of the class; every caller of Default gets this same object, so
        /// a value set through it is seen by all of them.
        /// </summary>
        private static DimSettings defaultInstance = (DimSettings)Synchronized(new DimSettings());

        public static DimSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public double ArrowHeight
        {
            // The key must match the property name, because the base class looks the setting up by
            // that name; a mismatch throws at run time.
            get { return (double)this["ArrowHeight"]; }
            set { this["ArrowHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public double ExportationHeigth
        {
            // The key keeps the property's exact spelling; renaming one without the other breaks
            // the lookup.
            get { return (double)this["ExportationHeigth"]; }
            set { this["ExportationHeigth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("15")]
        public double ShelfWidth
        {
            get { return (double)this["ShelfWidth"]; }
            set { this["ShelfWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public double ExtensionWidth
        {
            get { return (double)this["ExtensionWidth"]; }
            set { this["ExtensionWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int OrdinateTextColor
        {
            // The stored value already has the property's type, int here, so it is cast to int;
            // casting it to double would throw.
            get { return (int)this["OrdinateTextColor"]; }
            set { this["OrdinateTextColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int OrdinateLineColor
        {
            get { return (int)this["OrdinateLineColor"]; }
            set { this["OrdinateLineColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0.4")]
        public double OrdinateLineWidth
        {
            get { return (double)this["OrdinateLineWidth"]; }
            set { this["OrdinateLineWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0.4")]
        public double OrdinateTextLineWidth
        {
            get { return (double)this["OrdinateTextLineWidth"]; }
            set { this["OrdinateTextLineWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public double OrdinateFontH
        {
            get { return (double)this["OrdinateFontH"]; }
            set { this["OrdinateFontH"] = value; }
        }
    }
}
