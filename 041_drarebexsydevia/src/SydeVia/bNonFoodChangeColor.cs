/*
 * Starts the material-change tool by showing a ChangeMaterialForm modally, backed by a
 * ShelvingHelper tied to this editor, and stops the tool when the dialog returns anything but OK.
 * Unlike the main non-food tool, it sets no folder paths and no shelving list.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.ui;

namespace SydeVia
{
    [Plugin("SydeVia.NonFoodChangeColor")]
    public class bNonFoodChangeColor : bCADEditor
    {
        ChangeMaterialForm _form;

        #region overloaded bCADEditor
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return null;
        }

        protected override void OnEditorStarted()
        {
            global::drarebex.sydevia.nonfood.objtypes.ShelvingHelper helper = new global::drarebex.sydevia.nonfood.objtypes.ShelvingHelper(this);
            _form = new ChangeMaterialForm(helper);

            System.Windows.Forms.DialogResult res = ShowModalForm(_form);
            if (res != System.Windows.Forms.DialogResult.OK)
            {
                StopTool();
            }
        }
        #endregion

		/// <summary>
		/// Stopping clears bCAD's temporary buffer before the base shutdown and then forces a
		/// garbage collection.
		/// </summary>
		public override void StopTool()
		{
			bCAD.clearTempBuf();
			base.StopTool();
			System.GC.Collect();
		}
    }
}
