/*
 * Registers a data-bank tool that opens DataBankForm as a modal dialog when the editor starts,
 * then ends itself. GetUIInfo supplies the tool's single menu entry. OnEditorStarted runs the
 * dialog, closes it and calls StopTool, whose override forces a garbage collection after the base
 * shutdown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bFurOptions")]
    public class bFurOptions : bCADEditor
    {
        #region Public Methods ======================================================

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // Because GetUIInfo is an iterator, these settings run only when the caller first
            // enumerates the result, not when the method is called. An unsupported or negative
            // langID therefore makes the CultureInfo constructor throw at that first step.
            bCAD.LanguageID = langID;

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

            yield return new ToolUIEnrty
                    (
                        bcadVers.Salon
                    ,   foStrings.DataBankCategory
                    ,   foStrings.PanelDataBank
                    ,   foStrings.DataBankFolder
                    ,   foStrings.DataBankFolderTooltip
                    ,   null
                    ,   Properties.Resources.Folder
                    );
        }

        #endregion

        #region Overridden Methods ==================================================

        protected override void OnEditorStarted()
        {
            DataBankForm frm = new DataBankForm();

            ShowModalForm(frm);

            frm.Close();
            frm = null;

            StopTool();
        }

        public override void StopTool()
        {
            base.StopTool();
            GC.Collect();
        }

        #endregion
    }
}
