/*
 * Registers the Screw5 insertion tool: GetUIInfo yields a single Fasteners gallery entry, and
 * StartInitFunction sets the title and error text and creates the Screw5Form before the base
 * template's start-up runs.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
	using System.Collections.Generic;
	using System.Threading;
	using System.Globalization;
	using drarebex.ui;
	using CyteRel.bCAD4;
	using drarebex.util.editor;

	using CyteRel.Plugins.ESKD.Properties;

		[Plugin("ESKD.Screw5")]
	public class bScrew5 : bInsertObjectsTemplate
	{
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
			bCAD.LanguageID = langID;
				// Set before the Strings lookups below so the entry's texts come out in the
				// requested language.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
			ToolUIEnrty entry = new ToolUIEnrty(bcadVers.Standard, Strings.ID_ESKD, 
			                                    Strings.Fasteners, Strings.IDS_SCREW5,
			                                    Resources.Screw5_x16);
			entry._galleryName = Strings.Fasteners;
            yield return entry;
        }

		int page;
		public override bool StartInitFunction()
		{
      		AppName = Strings.IDS_SCREW5;
      		MsgErrCreateObjects = drarebex.drarebexStrings.ErrCreateObjectsFailed;
      		_mainForm = new Screw5Form(page);
      		return base.StartInitFunction();
		}
	}
}
