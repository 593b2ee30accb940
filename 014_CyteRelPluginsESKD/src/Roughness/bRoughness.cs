/*
 * A plugin tool built like the fastener tools: it sets the language and yields one entry, then on
 * start sets the app name and error message, builds RougnessForm and calls the base start.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.util.editor;
using drarebex.util;
using CyteRel.Plugins.ESKD.Properties;
using CyteRel.Plugins.ESKD.Roughness;

namespace CyteRel.Plugins.ESKD.Roughness {
	[PluginAttribute("ESKD.Roughness")]
	public class bRoughness : bInsertObjectsTemplate {
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID); ;
			// Strings.ID_ESKD fills both the second and third arguments, and unlike the bolt
			// entries no gallery name is set.
			yield return new ToolUIEnrty(bcadVers.Standard, Strings.ID_ESKD, Strings.ID_ESKD, Strings.IDS_ROUGHNESS, Plugins.ESKD.Properties.Resources.Roughness_x16);
		}
		private int page;
        public override bool StartInitFunction() {
			base.AppName = RoughnessResourses.AppName;
			base.MsgErrCreateObjects = drarebex.drarebexStrings.ErrCreateObjectsFailed;
            _mainForm = new RougnessForm(page);
            return base.StartInitFunction();
		}
	}
}
