/*
 * Registers an editor tool that asks the user whether to take all, visible or selected boards,
 * builds the matching import source, and shows a modal form over it. GetUIInfo applies the
 * language before yielding its one toolbar entry. OnEditorStarted runs the whole flow and ends the
 * tool on every path.
 */
using System;
using System.Collections.Generic;
using fo;
using CyteRel.bCAD4;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.ChangeMaterials
{
    [PluginAttribute("Furniture.bChangePartsMaterial")]
    public class bChangePartsMaterial : bCADEditor
    {
        private ImpOldBoard_Form app;
        private string errorMsg = string.Empty;
        private BoardImport boardImport;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            CyteRel.bCAD4.bCAD.LanguageID = langID;
            // Both the bCAD language and the thread UI culture are set before the entry is built,
            // so the strings passed to it are read after the switch.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.ID_CAP_MAT, foStrings.ID_CAP_MAT, null, foIMG.bChangePartsMaterial);
        }

        private fo.ui.ImportModeForm getImportModeForm()
        {
            fo.ui.ImportModeForm mform = new fo.ui.ImportModeForm();
            mform.init(foStrings.ID_BOARDS_CAP, false, ChangeCodeNameSettings.Default);
            return mform;
        }

        private void showErrorMessage(string message)
        {
            string caption = foStrings.ID_CAP_CHANGE_PNL;
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected override void OnEditorStarted()
        {
            // The warning text starts with the model name; its closing part is added only after
            // the dialog is accepted.
            errorMsg = foStrings.ID_NOBOARDS1 + CyteRel.bCAD4.bCAD.getModelName(false);
            boardImport = null;
            var mform = getImportModeForm();
            if (mform.ShowDialog() == DialogResult.OK)
            {
                // The first true flag wins; if none is set, boardImport stays null and only the
                // warning is shown.
                if (mform.AllBoard)
                    boardImport = AllBoardImport.init(this);
                else if (mform.VisibleBoard)
                    boardImport = VisBoardImport.init(this);
                else if (mform.SelectedBoard)
                    boardImport = SelBoardImport.init(this);
            }
            else
            {
                // Cancelling ends the tool at once, with no warning.
                StopTool();
                GC.Collect();
                return;
            }
            errorMsg += foStrings.ID_NOBOARDS3;
            if (boardImport == null)
                showErrorMessage(errorMsg);
            else
            {
                // setColor returns the previous color, which is restored once the form closes and
                // is disposed.
                int oldColor = CyteRel.bCAD4.bCAD.setColor(0);
                app = ImpOldBoard_Form.initApp(this, boardImport, true);
                ShowModalForm(app);
                app.Dispose();
                CyteRel.bCAD4.bCAD.setColor(oldColor);
            }
            StopTool();
            GC.Collect();
        }
    }
}
