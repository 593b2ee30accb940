/*
 * Keeps the last choices of several insert dialogs for each user, behind one synchronized shared
 * instance, Default. Each of the Deep, InsularShelving, Snake, Venta, Versa and Vigora kinds has
 * an int index defaulting to 0 and a left-direction flag defaulting to false. Snake adds a count
 * defaulting to 1 and two side flags defaulting to true. Every property reads and writes the base
 * class indexer under its own name, so the key strings must match the property names.
 */
using System.Configuration;

namespace SydeVia.Properties
{
	/// <summary>
	/// The insert dialogs' last choices (angle step, direction, snake sections and sides), kept between runs.
	/// </summary>
	public sealed class Briririx : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the single instance so that its reads and writes are thread-safe;
		/// values persist across runs only once Save is called on it.
		/// </summary>
		private static readonly Briririx defaultInstance = (Briririx)Synchronized(new Briririx());

		public static Briririx Default { get { return defaultInstance; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int DeepAngleIndex { get { return (int)this["DeepAngleIndex"]; } set { this["DeepAngleIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool DeepLeftDir { get { return (bool)this["DeepLeftDir"]; } set { this["DeepLeftDir"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int InsularShelvingAngleIndex { get { return (int)this["InsularShelvingAngleIndex"]; } set { this["InsularShelvingAngleIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool InsularShelvingLeftDir { get { return (bool)this["InsularShelvingLeftDir"]; } set { this["InsularShelvingLeftDir"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int SnakeAngleIndex { get { return (int)this["SnakeAngleIndex"]; } set { this["SnakeAngleIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SnakeLeftDir { get { return (bool)this["SnakeLeftDir"]; } set { this["SnakeLeftDir"] = value; } }

		/// <summary>
		/// Defaults to 1, not 0; it is the only count among these settings.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("1")]
		public int SnakeQTY { get { return (int)this["SnakeQTY"]; } set { this["SnakeQTY"] = value; } }

		/// <summary>
		/// SnakeLeftSide and SnakeRightSide both default to true, so with nothing saved both sides
		/// are on.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool SnakeLeftSide { get { return (bool)this["SnakeLeftSide"]; } set { this["SnakeLeftSide"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool SnakeRightSide { get { return (bool)this["SnakeRightSide"]; } set { this["SnakeRightSide"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int VentaAngleIndex { get { return (int)this["VentaAngleIndex"]; } set { this["VentaAngleIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool VentaLeftDir { get { return (bool)this["VentaLeftDir"]; } set { this["VentaLeftDir"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int VersaAngleIndex { get { return (int)this["VersaAngleIndex"]; } set { this["VersaAngleIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool VersaLeftDir { get { return (bool)this["VersaLeftDir"]; } set { this["VersaLeftDir"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int VigoraAngleIndex { get { return (int)this["VigoraAngleIndex"]; } set { this["VigoraAngleIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool VigoraLeftDir { get { return (bool)this["VigoraLeftDir"]; } set { this["VigoraLeftDir"] = value; } }
	}
}
