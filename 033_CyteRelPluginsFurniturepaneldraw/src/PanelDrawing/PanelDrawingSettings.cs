// Settings class of the panel drawing (its generated file was not in the tree): the names of
// the panel sides, the title block people and the drawing dialog's size and parameter set.
namespace PanelDrawing {

	internal sealed partial class PanelDrawingSettings : global::System.Configuration.ApplicationSettingsBase {

		/// <summary>
		/// One shared instance, wrapped by Synchronized for use from several threads; Default hands
		/// out this same object on every call.
		/// </summary>
		private static PanelDrawingSettings defaultInstance = ((PanelDrawingSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new PanelDrawingSettings())));

		public static PanelDrawingSettings Default {
			get {
				return defaultInstance;
			}
		}

		/// <summary>
		/// The default "Face" applies until a user value is stored. The indexer key must equal the
		/// property name, because ApplicationSettingsBase looks settings up by that name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Face")]
		public string FaceSideName {
			get {
				return ((string)(this["FaceSideName"]));
			}
			// Assigning changes the value in memory only; it is written to the user's settings
			// store when Save is called on this instance.
			set {
				this["FaceSideName"] = value;
			}
		}

		/// <summary>
		/// Default "Back"; the key and the property name are kept equal for the same lookup.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Back")]
		public string BackSideName {
			get {
				return ((string)(this["BackSideName"]));
			}
			set {
				this["BackSideName"] = value;
			}
		}

		/// <summary>
		/// This setting and the five string settings after it follow the same pattern: per-user,
		/// stored by key, returned by a plain string cast.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Develop {
			get {
				return ((string)(this["Develop"]));
			}
			set {
				this["Develop"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Check {
			get {
				return ((string)(this["Check"]));
			}
			set {
				this["Check"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string TCtrl {
			get {
				return ((string)(this["TCtrl"]));
			}
			set {
				this["TCtrl"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string NCtrl {
			get {
				return ((string)(this["NCtrl"]));
			}
			set {
				this["NCtrl"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Confirme {
			get {
				return ((string)(this["Confirme"]));
			}
			set {
				this["Confirme"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Factory {
			get {
				return ((string)(this["Factory"]));
			}
			set {
				this["Factory"] = value;
			}
		}

		/// <summary>
		/// A per-user string whose key matches its name, so renaming the property needs the same
		/// change to both indexer keys.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string paramName {
			get {
				return ((string)(this["paramName"]));
			}
			set {
				this["paramName"] = value;
			}
		}

		/// <summary>
		/// DefaultSettingValue holds a string; the settings provider converts "800" to int for the
		/// property's type, which lets the getter unbox it with a plain cast.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("800")]
		public int DrawingFormWidth {
			get {
				return ((int)(this["DrawingFormWidth"]));
			}
			set {
				this["DrawingFormWidth"] = value;
			}
		}

		/// <summary>
		/// As with the width, "600" is converted to int before the getter's cast.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("600")]
		public int DrawingFormHeight {
			get {
				return ((int)(this["DrawingFormHeight"]));
			}
			set {
				this["DrawingFormHeight"] = value;
			}
		}
	}
}
