using System.Configuration;
using System.Drawing;

namespace CyteRel.WinApp.Properties
{
	/// <summary>
	/// The library's own user settings: label sheet gaps, the label preview window, and the
	/// underline style (an index into a list of six) of each edge kind on labels.
	/// </summary>
	public sealed class Settings : ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// Sets every value to itself before saving: Mono's settings provider writes a value never
		/// set as empty, which reads back as the type's empty value.
		/// </summary>
		public override void Save()
		{
			foreach (SettingsProperty property in Properties)
			{
				this[property.Name] = this[property.Name];
			}
			base.Save();
		}

		[UserScopedSetting, DefaultSettingValue("2")]
		public float LabelGapHorisontal
		{
			get { return (float)this["LabelGapHorisontal"]; }
			set { this["LabelGapHorisontal"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("2")]
		public float LabelGapVertical
		{
			get { return (float)this["LabelGapVertical"]; }
			set { this["LabelGapVertical"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("800, 600")]
		public Size LabelPreviewSize
		{
			get { return (Size)this["LabelPreviewSize"]; }
			set { this["LabelPreviewSize"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("100, 100")]
		public Point LabelPreviewXY
		{
			get { return (Point)this["LabelPreviewXY"]; }
			set { this["LabelPreviewXY"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int EdgeUnderlineNo
		{
			get { return (int)this["EdgeUnderlineNo"]; }
			set { this["EdgeUnderlineNo"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("1")]
		public int EdgeUnderline1
		{
			get { return (int)this["EdgeUnderline1"]; }
			set { this["EdgeUnderline1"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("2")]
		public int EdgeUnderline1_5
		{
			get { return (int)this["EdgeUnderline1_5"]; }
			set { this["EdgeUnderline1_5"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("3")]
		public int EdgeUnderline2
		{
			get { return (int)this["EdgeUnderline2"]; }
			set { this["EdgeUnderline2"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("4")]
		public int EdgeUnderlineLow1
		{
			get { return (int)this["EdgeUnderlineLow1"]; }
			set { this["EdgeUnderlineLow1"] = value; }
		}
	}
}
