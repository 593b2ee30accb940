/*
 * Keeps the SydeVia dialogs' last choices and the report window size for each user, behind one
 * synchronized shared instance, Default. Every property reads and writes the base class indexer
 * under a key equal to its name. Settings not yet saved come back as their attribute defaults: 0
 * for the ints, false for the flags except CashdeskRightDir, and 640 by 480 for the report window.
 */
using System.Configuration;

namespace SydeVia
{
	/// <summary>
	/// The user settings the dialogs keep between runs (last choices, report window size).
	/// </summary>
	public sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// One thread-safe wrapper, built once with the type and shared by every caller of Default.
		/// </summary>
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default { get { return defaultInstance; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int InsertAngleDelta { get { return (int)this["InsertAngleDelta"]; } set { this["InsertAngleDelta"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool InsertDirection { get { return (bool)this["InsertDirection"]; } set { this["InsertDirection"] = value; } }

		/// <summary>
		/// ReportFormWidth and ReportFormHeigh start at 640 and 480. The height's key is spelt
		/// exactly as its property, and the two must stay identical or the indexer finds no
		/// setting.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("640")]
		public int ReportFormWidth { get { return (int)this["ReportFormWidth"]; } set { this["ReportFormWidth"] = value; } }

		[UserScopedSetting, DefaultSettingValue("480")]
		public int ReportFormHeigh { get { return (int)this["ReportFormHeigh"]; } set { this["ReportFormHeigh"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CashdeskDistance { get { return (int)this["CashdeskDistance"]; } set { this["CashdeskDistance"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CashdeskDirButton { get { return (int)this["CashdeskDirButton"]; } set { this["CashdeskDirButton"] = value; } }

		/// <summary>
		/// The only flag here that defaults to true.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool CashdeskRightDir { get { return (bool)this["CashdeskRightDir"]; } set { this["CashdeskRightDir"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CashdeskColorIndex { get { return (int)this["CashdeskColorIndex"]; } set { this["CashdeskColorIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CashdeskMaterialIndex { get { return (int)this["CashdeskMaterialIndex"]; } set { this["CashdeskMaterialIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CashDeskTypeIndex { get { return (int)this["CashDeskTypeIndex"]; } set { this["CashDeskTypeIndex"] = value; } }

		/// <summary>
		/// The material, type and ChangeWhat values are plain ints with default 0; no range is
		/// checked here, so a stored value is returned as it is.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int CreateMaterialMetal { get { return (int)this["CreateMaterialMetal"]; } set { this["CreateMaterialMetal"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CreateMaterialWood { get { return (int)this["CreateMaterialWood"]; } set { this["CreateMaterialWood"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool CreateAngularly { get { return (bool)this["CreateAngularly"]; } set { this["CreateAngularly"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ChangeMaterialMetal { get { return (int)this["ChangeMaterialMetal"]; } set { this["ChangeMaterialMetal"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ChangeMaterialWood { get { return (int)this["ChangeMaterialWood"]; } set { this["ChangeMaterialWood"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ChangeWhat { get { return (int)this["ChangeWhat"]; } set { this["ChangeWhat"] = value; } }
	}
}
