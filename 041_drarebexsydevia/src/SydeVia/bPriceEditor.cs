/*
 * Registers a price editor tool: GetUIInfo sets the host language and UI culture and yields one
 * toolbar entry. Starting the editor shows PriceEditorForm modally and stops the tool as soon as
 * the form closes.
 */
namespace SydeVia {
	using System;
	using System.Collections;
	using System.Threading;
	using CyteRel.bCAD4;
	using SydeVia.Properties;
	using drarebex.sydevia;
	using drarebex.sydevia.report;
	
	[Plugin("SydeVia.PriceEditor")]
	public class bPriceEditor: bCADEditor	{
		
		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
			bCAD.LanguageID = langID;
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Standard, Strings.SydeVia, Strings.CommonGroup, "", Strings.PriceEditorToolTip, null, Resources.bPriceList);
		}

		private PriceEditorForm _form;

		protected override void OnEditorStarted() {
			_form = new PriceEditorForm();
			ShowModalForm(_form);
			this.StopTool();
		}
			
		public override void StopTool() {
			bCAD.clearTempBuf();
			base.StopTool();
			System.GC.Collect();
		}
	}
}
