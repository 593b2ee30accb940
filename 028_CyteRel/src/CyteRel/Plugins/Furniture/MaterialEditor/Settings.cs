using System.Configuration;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	/// <summary>
	/// The material editor's saved choices, per user (the generated settings class was not in the tree):
	/// short names in the trees and their tool tips, and the last size of the rename dialog.
	/// </summary>
	public sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool ShortName
		{
			get { return (bool)this["ShortName"]; }
			set { this["ShortName"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool ShowToolTips
		{
			get { return (bool)this["ShowToolTips"]; }
			set { this["ShowToolTips"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public int RenameStartW
		{
			get { return (int)this["RenameStartW"]; }
			set { this["RenameStartW"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public int RenameStartH
		{
			get { return (int)this["RenameStartH"]; }
			set { this["RenameStartH"] = value; }
		}
	}
}
