namespace CyteRel.Plugins.Furniture
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using CyteRel.bCAD4;
	using CyteRel.Plugins.Furniture.ExpImp;

	/// <summary>
	/// This plugin is used to deal with the bank of furniture.
	/// Here the corresponding datas are read from the bank and
	/// are given to the export-import-dialog.
	/// </summary>
	[PluginAttribute("Furniture.bExport")]
	public class bExport : bCADEditor
	{
		ExpImpForm _mainForm;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			// Sets the UI culture to the requested language before the resource strings below are
			// read.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Salon,
				 foStrings.DataBankCategory, foStrings.PanelDataBank, foStrings.ID_EXPORT, foStrings.ID_EXPORT,
				 foIMG.Export_x16, foIMG.Export_x32);
		}
		protected override void OnEditorStarted()
		{
			this._mainForm = new ExpImpForm(this, 2);
			if(_mainForm.ReadDataOK){
				this.ShowModalForm(this._mainForm);
			}else{
				MessageBox.Show(
					foStrings.ID_DATA_READ_ERR,
					foStrings.ID_EXPORT,
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// The form is modal, so the tool is stopped once it closes or after a read error.
			this.StopTool();
		}
		public override void StopTool()
		{
			if(_mainForm!=null){
				_mainForm.Close();
				_mainForm=null;
			}
			base.StopTool();
			// Forces a collection so the large bank data held by the closed form can be reclaimed.
			GC.Collect();
		}
	}
}
