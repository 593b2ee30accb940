/*
 * Adds a spiral drawing tool. GetUIInfo sets the language and UI culture and offers one entry.
 * Starting the editor shows a settings dialog, and the chosen spiral type picks a flat or triaxial
 * sub-editor that gets the turn count and approximation and runs under this tool. StopTool drops
 * both sub-editors and clears the temporary buffer.
 */
using System;
using System.Collections.Generic;
using drarebex.util.editor;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Spirals
{
    [Plugin("Standard.Spiral")]
    public class Spiral : bCADEditor
    {
        private FlatSpiralEditor flat = null;
        private TriaxialSpiralEditor triaxial = null;
        #region AddInTool Members

        /// <summary>
        /// Yields the one entry of this editor.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Properties.Strings.DraftString, Properties.Strings.ToolsString, Properties.Strings.SpiralString, Properties.Resources.Spiral_x16);
        }

        #endregion

        protected override void OnEditorStarted()
        {
            SpiralsForm form = new SpiralsForm();
            // Any dialog result other than OK ends the tool before an editor is built.
            if (ShowModalForm(form) != System.Windows.Forms.DialogResult.OK)
            {
                StopTool();
                return;
            }
            // Flat and Flat2Circs share FlatSpiralEditor, with a flag telling it which of the two
            // it is. Every other type goes to TriaxialSpiralEditor with the type itself.
            if (form.spiralType == SpiralConst.Flat || form.spiralType == SpiralConst.Flat2Circs)
            {
                flat = new FlatSpiralEditor(this, form.spiralType == SpiralConst.Flat2Circs);
                flat.Turns = form.getTurnsAmount();
                flat.Approx = form.getCurveApprox();
                flat.runEditor(this);
            }
            else
            {
                triaxial = new TriaxialSpiralEditor(this, form.spiralType);
                triaxial.Turns = form.getTurnsAmount();
                triaxial.Approx = form.getCurveApprox();
                triaxial.runEditor(this);
            }
        }

        public override void StopTool()
        {
            flat = null;
            triaxial = null;
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }

    }
}
