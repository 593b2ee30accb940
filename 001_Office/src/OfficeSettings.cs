// Settings class of the Office export (its generated file was not in the tree): whether Excel is
// driven in the US mode, which the report and estimate parameter dialogs keep.
namespace _Office {

	public sealed partial class OfficeSettings : global::System.Configuration.ApplicationSettingsBase {

		private static OfficeSettings defaultInstance = ((OfficeSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new OfficeSettings())));

		public static OfficeSettings Default {
			get {
				return defaultInstance;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ExcelInUS_Mode { get { return ((bool)(this["ExcelInUS_Mode"])); } set { this["ExcelInUS_Mode"] = value; } }
	}
}
