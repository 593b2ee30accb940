/*
 * Stores the edge placer's per-user options through the .NET ApplicationSettingsBase store. The
 * options are sizes (a plain width and height, plus material, board-covering and profile-covering
 * pairs), flags for board kinds and for removing edges or coverings, and an edge path and name.
 * Every property reads and writes the base indexer under a key equal to its own name and casts the
 * boxed result. The DefaultSettingValue attribute supplies the value until a user value exists.
 * Values reach disk only when Save is called on the instance.
 */
namespace CyteRel.Plugins.Furniture.EdgePlacer {
	
	
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed partial class EdgePlacerSettings : global::System.Configuration.ApplicationSettingsBase {
		
		/// <summary>
		/// Wrapped by ApplicationSettingsBase.Synchronized, so access through this shared instance
		/// is synchronized across threads. The static initializer creates it once, before Default
		/// is first read.
		/// </summary>
		private static EdgePlacerSettings defaultInstance = ((EdgePlacerSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EdgePlacerSettings())));
		
		/// <summary>
		/// Every caller reading Default shares the same in-memory values, so a change made in one
		/// place is visible everywhere before any Save.
		/// </summary>
		public static EdgePlacerSettings Default {
			get {
				return defaultInstance;
			}
		}
		
		/// <summary>
		/// UserScopedSetting keeps a separate stored value for each user. The indexer key must
		/// equal the property name, or the lookup throws SettingsPropertyNotFoundException.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ShortNames {
			get {
				// Unboxing cast: the stored object must really be a bool, or this throws
				// InvalidCastException.
				return ((bool)(this["ShortNames"]));
			}
			set {
				// Assignment changes only the in-memory value and raises the base class's change
				// notifications; nothing is written to disk here.
				this["ShortNames"] = value;
			}
		}
		
		/// <summary>
		/// Defaults to 408. The attribute string is converted to int when no stored value exists.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("408")]
		public int Width {
			get {
				return ((int)(this["Width"]));
			}
			set {
				this["Width"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("343")]
		public int Height {
			get {
				return ((int)(this["Height"]));
			}
			set {
				this["Height"] = value;
			}
		}
		
		/// <summary>
		/// MaterialWidth and MaterialHeight (defaults 342 and 135) are separate keys from Width and
		/// Height, so changing one pair leaves the other untouched.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("342")]
		public int MaterialWidth {
			get {
				return ((int)(this["MaterialWidth"]));
			}
			set {
				this["MaterialWidth"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("135")]
		public int MaterialHeight {
			get {
				return ((int)(this["MaterialHeight"]));
			}
			set {
				this["MaterialHeight"] = value;
			}
		}
		
		/// <summary>
		/// The three board-kind flags each default to true and are stored independently, so any
		/// combination, including all false, can be saved.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool UseSimpleBoard {
			get {
				return ((bool)(this["UseSimpleBoard"]));
			}
			set {
				this["UseSimpleBoard"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool UseFigBoard {
			get {
				return ((bool)(this["UseFigBoard"]));
			}
			set {
				this["UseFigBoard"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool UseBentBoard {
			get {
				return ((bool)(this["UseBentBoard"]));
			}
			set {
				this["UseBentBoard"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool RemoveEdge {
			get {
				return ((bool)(this["RemoveEdge"]));
			}
			set {
				this["RemoveEdge"] = value;
			}
		}
		
		/// <summary>
		/// EdgePath and EdgeName start as empty strings and are read back with a reference cast,
		/// which passes a stored null through unchanged.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string EdgePath {
			get {
				return ((string)(this["EdgePath"]));
			}
			set {
				this["EdgePath"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string EdgeName {
			get {
				return ((string)(this["EdgeName"]));
			}
			set {
				this["EdgeName"] = value;
			}
		}
		
		/// <summary>
		/// Board covering size defaults to 500 by 230. The face and back flags that follow both
		/// default to true.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("500")]
		public int BoardCoveringWidth {
			get {
				return ((int)(this["BoardCoveringWidth"]));
			}
			set {
				this["BoardCoveringWidth"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("230")]
		public int BoardCoveringHeight {
			get {
				return ((int)(this["BoardCoveringHeight"]));
			}
			set {
				this["BoardCoveringHeight"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BoardCoveringFace {
			get {
				return ((bool)(this["BoardCoveringFace"]));
			}
			set {
				this["BoardCoveringFace"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BoardCoveringBack {
			get {
				return ((bool)(this["BoardCoveringBack"]));
			}
			set {
				this["BoardCoveringBack"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool RemoveCovering {
			get {
				return ((bool)(this["RemoveCovering"]));
			}
			set {
				this["RemoveCovering"] = value;
			}
		}
		
		/// <summary>
		/// Height is declared before width here, unlike the other size pairs; the defaults are 158
		/// and 338.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("158")]
		public int ProfileCoveringHeight {
			get {
				return ((int)(this["ProfileCoveringHeight"]));
			}
			set {
				this["ProfileCoveringHeight"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("338")]
		public int ProfileCoveringWidth {
			get {
				return ((int)(this["ProfileCoveringWidth"]));
			}
			set {
				this["ProfileCoveringWidth"] = value;
			}
		}
	}
}
