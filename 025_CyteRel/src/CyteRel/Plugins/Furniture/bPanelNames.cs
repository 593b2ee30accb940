/*
 * Registers the panel-names tool. GetUIInfo yields one menu entry. When the editor starts,
 * OnEditorStarted shows ItemNamesForm, constructed with true, as a modal dialog, closes it and
 * stops the tool. StopTool adds a forced garbage collection after the base shutdown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bPanelNames")]
    public class bPanelNames : bCADEditor
    {
        #region Public Methods ======================================================

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;

            // The culture is replaced before the ToolUIEnrty is constructed, so the string
            // properties below are read under the new culture. An unsupported langID makes the
            // CultureInfo constructor throw.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

            yield return new ToolUIEnrty
                (
                    bcadVers.MS_Vers
                ,   foStrings.DataBankCategory
                ,   foStrings.PanelDataBank
                ,   Strings.PanelNames
                ,   Strings.PanelNamesTT
                ,   null
                ,   Properties.Resources.BoardNames
                );
        }

        #endregion

        #region Overridden Methods ==================================================

        protected override void OnEditorStarted()
        {
            ItemNamesForm frm = new ItemNamesForm(true);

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
