/*
 * Exports furniture boards to DXF for CNC machines as a bCAD editor tool. When the tool starts,
 * OnEditorStarted reads a machine bitmask and builds one export object per enabled machine. It
 * then loads saved export settings, or builds defaults, and asks which boards to take. It gathers
 * those boards and shows the main form modally. Settings are written back only on OK, and every
 * exit path ends with StopTool.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;

using CyteRel;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.DxfWoodworker;
using drarebex.sys;
using drarebex.ui;
using CyteRel.Plugins.Furniture.BoardDXF;



namespace CyteRel.Plugins.Furniture 
{
    [Plugin("Furniture.bLatheDxf")]
    public class bLatheDxf : bCADEditor 
    {
        const string FILENAME = "LatheDxfExport.dat"; 
        
		/// <summary>
		/// Single-bit flags tested against the mask from getMachinesDX; each set bit enables one
		/// export type.
		/// </summary>
		const int bCAD_Rover   = 1;
		const int bCAD_SCM     = 2;
		const int bCAD_NC1000  = 4;
        const int bCAD_HOMAG   = 8;
        
        const int ALLTYPES = bCAD_Rover | bCAD_SCM | bCAD_NC1000 | bCAD_HOMAG;
        
		CyteRel.Plugins.Furniture.DxfUI.BoardDXF_Form _mainForm;
        DialogResult result;

        /// <summary>
        /// Language ID and UI culture are set before the entry is built, so the localized strings
        /// read afterwards follow langID.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(  
                            bcadVers.Furniture, 
                            foStrings.EngineeringCategory, 
                            foStrings.PanelManufacturing, 
                            BoardDXFStrings.ID_CAPTION_CNC,
                            BoardDXFStrings.TT_ExportToDXF_CNC,
                            BoardDXFImg.bLatheDxf_x16,
                            BoardDXFImg.bLatheDxf_x32);
        }
		#region Overriden Tool members

		protected override void OnEditorStarted() 
		{
			int machines = bCAD.getMachinesDX();
			BaseExport[] validBaseExportData = createValidBaseExport(machines);
			if (validBaseExportData == null) 
			{
				MessageBox.Show(BoardDXFStrings.ID_NO_MACHINE, BoardDXFStrings.ID_CAPTION);
				StopTool();
				return;
			}
			BaseExport[] exportSetting = readBaseExport(validBaseExportData);
			int type = getObjectType();
			if (type == 0) 
			{
				StopTool();
				return;
			}
			// The form is created once and reused on later runs of the tool in the same instance.
			if (_mainForm == null) 
			{
				_mainForm = new CyteRel.Plugins.Furniture.DxfUI.BoardDXF_Form();
			}
			// Boards are gathered after the main form exists and before any settings are pushed
			// into it.
			BaseBoard[] boards = getBaseBoards(this, type);
			if (boards == null) 
			{
				MessageBox.Show(BoardDXFStrings.ID_NO_BOARD, BoardDXFStrings.ID_CAPTION);
				StopTool();
				return;
			}
			_mainForm.setBaseExportData(exportSetting, validBaseExportData);
			_mainForm.setBoardWithEdge(boards);
			result = base.ShowModalForm(_mainForm);
			// Cancelling the form keeps the previously saved settings file unchanged.
			if (result == DialogResult.OK) {
				writeBaseExport(_mainForm.getBaseExportData());
			}
			StopTool();
		}

		#endregion
        #region private functions

		/// <summary>
		/// Example: types = 5 (Rover and NC1000 bits) gives [Nc500Export, Nc1000Export], and bit 16
		/// adds HIRZTExport. Returns null when no known bit is set.
		/// </summary>
		private BaseExport[] createValidBaseExport(int types) 
		{
          	System.Collections.Generic.List<BaseExport> list = new System.Collections.Generic.List<BaseExport>();
            if ((types & bCAD_Rover) > 0)
            {
                list.Add(new Nc500Export());
            }
            if ((types & bCAD_SCM) > 0)
            {
                list.Add(new SCMExport());
            }
            if ((types & bCAD_NC1000) > 0)
            {
                list.Add(new Nc1000Export());
            }
            if ((types & bCAD_HOMAG) > 0)
            {
                list.Add(new HomagExport());
            }
			if ((types & 16) > 0) 
			{
				list.Add(new HIRZTExport());
			}
			if (list.Count == 0) 
			{
				return null;
			}
			return list.ToArray();
		}		

				
		private BaseExport[] readBaseExport(BaseExport[] valid) 
		{
			// Settings are read from whichever bank file exists but written to the common data
			// directory. If nothing can be read, one default per valid export is created, named by
			// its ToString.
			string fileName = baseDir.getExistsBankFile(FILENAME);
            ExportReadWrite rw = new ExportReadWrite(valid);
			BaseExport[] exportData = rw.readData(fileName);
			if (exportData == null) 
			{
				exportData = new BaseExport[valid.Length];
				for (int i=0;i<exportData.Length;i++) 
				{
					exportData[i] = valid[i].getNewInstance();
					exportData[i].SettingName = valid[i].ToString();
				}
			}
			return exportData;
		}
		
		private void writeBaseExport(BaseExport[] data) 
		{
			string fileName = baseDir.getCommonDataDir() + FILENAME;
            ExportReadWrite rw = new ExportReadWrite(null);
			rw.writeData(data, fileName);
		}

		/// <summary>
		/// Returns 1 for all, 2 for visible or 4 for selected boards, and 0 on cancel, which makes
		/// the caller stop the tool.
		/// </summary>
		private int getObjectType() 
		{
			fo.ui.ImportModeForm dlg = new fo.ui.ImportModeForm();
			dlg.init(BoardDXFStrings.ID_CAPTION, false, false, false, ChangeCodeNameSettings.Default);
			if (dlg.ShowDialog() == DialogResult.OK) {
				if (dlg.AllBoard) return 1;
				if (dlg.VisibleBoard) return 2; 
				if (dlg.SelectedBoard) return 4;
				throw new ApplicationException("Unknown object type");
			}
			return 0;
		}

		/// <summary>
		/// The progress dialog stays open only while boards are created. A null result is reported
		/// by the caller.
		/// </summary>
		private BaseBoard[] getBaseBoards(bCADEditor ctxt, int obj_type) 
		{
            ProgressDlg dialog = new ProgressDlg(BoardDXFStrings.ID_WAIT);
			dialog.Show();
            BaseBoardCreator boards = new BaseBoardCreator(ctxt, obj_type);
			boards.create();
			dialog.Close();
			return boards.getBoards();
		}
        #endregion
	}
}
