// Settings of the estimate (its generated file was not in the tree): the markups, the shown columns, the
// table font, the window sizes and the dialogs' choices, each kept per user.
namespace CyteRel.Plugins.Furniture.Estimate {

	internal sealed partial class EstimateSettings {

		private static EstimateSettings defaultInstance = ((EstimateSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EstimateSettings())));

		public static EstimateSettings Default {
			get {
				return defaultInstance;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int AddBlockCount { get { return ((int)(this["AddBlockCount"])); } set { this["AddBlockCount"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double MatPercent { get { return ((double)(this["MatPercent"])); } set { this["MatPercent"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double MinProf { get { return ((double)(this["MinProf"])); } set { this["MinProf"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double CurProf { get { return ((double)(this["CurProf"])); } set { this["CurProf"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public double RegionalCharges { get { return ((double)(this["RegionalCharges"])); } set { this["RegionalCharges"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1.5")]
		public double ModifiedPriceMarkup { get { return ((double)(this["ModifiedPriceMarkup"])); } set { this["ModifiedPriceMarkup"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ShowFullpath { get { return ((bool)(this["ShowFullpath"])); } set { this["ShowFullpath"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowCode { get { return ((bool)(this["ShowCode"])); } set { this["ShowCode"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowExtra { get { return ((bool)(this["ShowExtra"])); } set { this["ShowExtra"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ShowProfitability { get { return ((bool)(this["ShowProfitability"])); } set { this["ShowProfitability"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ShowOriginalCurrency { get { return ((bool)(this["ShowOriginalCurrency"])); } set { this["ShowOriginalCurrency"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowComment { get { return ((bool)(this["ShowComment"])); } set { this["ShowComment"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ShowProduser { get { return ((bool)(this["ShowProduser"])); } set { this["ShowProduser"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowJobUnits { get { return ((bool)(this["ShowJobUnits"])); } set { this["ShowJobUnits"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowPricePerUnit { get { return ((bool)(this["ShowPricePerUnit"])); } set { this["ShowPricePerUnit"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ShowLaboriousness { get { return ((bool)(this["ShowLaboriousness"])); } set { this["ShowLaboriousness"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool LockPrice { get { return ((bool)(this["LockPrice"])); } set { this["LockPrice"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("800")]
		public int EstimateFormW { get { return ((int)(this["EstimateFormW"])); } set { this["EstimateFormW"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("600")]
		public int EstimateFormH { get { return ((int)(this["EstimateFormH"])); } set { this["EstimateFormH"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("400")]
		public int CurrencyFormW { get { return ((int)(this["CurrencyFormW"])); } set { this["CurrencyFormW"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("300")]
		public int CurrencyFormH { get { return ((int)(this["CurrencyFormH"])); } set { this["CurrencyFormH"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Arial")]
		public string FontName { get { return ((string)(this["FontName"])); } set { this["FontName"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3.5")]
		public double FontHeight { get { return ((double)(this["FontHeight"])); } set { this["FontHeight"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public double FontWidth { get { return ((double)(this["FontWidth"])); } set { this["FontWidth"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double FontLineWidth { get { return ((double)(this["FontLineWidth"])); } set { this["FontLineWidth"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double FontRotate { get { return ((double)(this["FontRotate"])); } set { this["FontRotate"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double FontItalic { get { return ((double)(this["FontItalic"])); } set { this["FontItalic"] = value; } }

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ShortNames { get { return ((bool)(this["ShortNames"])); } set { this["ShortNames"] = value; } }
	}
}
