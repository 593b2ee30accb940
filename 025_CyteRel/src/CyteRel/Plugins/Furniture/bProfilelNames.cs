/*
 * Registers the profile-names tool. It differs from the panel-names tool only in its menu entry
 * and in passing false to ItemNamesForm. GetUIInfo yields the single entry. OnEditorStarted runs
 * the form as a modal dialog, closes it and stops the tool, and StopTool forces a garbage
 * collection after the base shutdown.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bProfilelNames")]
    public class bProfilelNames : bCADEditor
    {
        #region Public Methods ======================================================

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

            yield return new ToolUIEnrty
                (
                    bcadVers.MP_Vers
                ,   foStrings.DataBankCategory
                ,   foStrings.PanelDataBank
                ,   Strings.ProfileNames
                ,   Strings.ProfileNamesTT
                ,   null
                ,   Properties.Resources.ProfileNames_x32
                );
        }

        #endregion

        #region Overridden Methods ==================================================

        protected override void OnEditorStarted()
        {
            ItemNamesForm frm = new ItemNamesForm(false);

            ShowModalForm(frm);

            frm.Close();
            // Clearing the local before StopTool means this variable no longer holds the closed
            // form when the override forces its collection.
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
