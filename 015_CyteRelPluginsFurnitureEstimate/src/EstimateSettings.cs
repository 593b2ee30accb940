using System.Configuration;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.Estimate
{
	// Settings class that keeps all user settings for this project instance.
	internal sealed partial class EstimateSettings : ApplicationSettingsBase
	{
		/// <summary>
		/// This method does not write anything; saving has to go through
		/// ApplicationSettingsBase.Save.
		/// </summary>
		public void SaveUserSettings()
		{
		}
	}
}
