/*
 * Adds a ribbon entry for a nut-insertion tool. On start, it names the tool, sets the error
 * message for failed object creation and creates its form, then hands over to the base template's
 * initialization.
 */
using drarebex.util.editor;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.Bolt 
{
	/// <summary>
	/// Plugin for nut1.
	/// </summary>
	[Plugin("ESKD.bNut1")]
	public class bNut1 : bInsertObjectsTemplate
	{
		/// <summary>
		/// Passed to the Nut1Form constructor in StartInitFunction; nothing here changes it from 0.
		/// </summary>
		private int page = 0;

		#region Ribbon
		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			CyteRel.bCAD4.bCAD.LanguageID = langID;
			// Sets the UI culture of this thread before any resource strings are read, so the
			// entry below gets its texts in the chosen language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			ToolUIEnrty entry = new ToolUIEnrty(bcadVers.Standard, Properties.Strings.ID_ESKD, Properties.Strings.Fasteners, Properties.Strings.IDS_NUT1, Properties.Resources.Nut1_x16);
			entry._galleryName = Properties.Strings.Fasteners;
			yield return entry;
		}
		#endregion

		/// <summary>
		/// Does the init work for startup.
		/// </summary>
		/// <returns>True if work has been done</returns>
		public override bool StartInitFunction()
		{
			AppName = Properties.Strings.IDS_NUT1;
			MsgErrCreateObjects = drarebex.drarebexStrings.ErrCreateObjectsFailed;
			_mainForm = new Nut1Form(page);
			return base.StartInitFunction();
		}
	}
}
