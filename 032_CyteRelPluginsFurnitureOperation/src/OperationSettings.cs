/*
 * Two per-user integers, each starting at 0, are read and written through one shared instance.
 * ApplicationSettingsBase finds each value by its indexer key, which has to match the property's
 * name or the lookup throws.
 */
using System.Configuration;

namespace CyteRel.Plugins.Furniture.Operation
{
    /// <summary>
    /// The saved size of the change-material dialog, kept per user.
    /// </summary>
    public sealed class OperationSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so it can be used from several threads.
        /// </summary>
        private static OperationSettings defaultInstance = (OperationSettings)Synchronized(new OperationSettings());

        public static OperationSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int ChangeMaterialHeight
        {
            get { return (int)this["ChangeMaterialHeight"]; }
            set { this["ChangeMaterialHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int ChangeMaterialWidth
        {
            get { return (int)this["ChangeMaterialWidth"]; }
            set { this["ChangeMaterialWidth"] = value; }
        }
    }
}
