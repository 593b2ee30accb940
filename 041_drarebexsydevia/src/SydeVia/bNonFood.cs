/*
 * Starts the non-food planning tool. On start it resets the bCAD transform, points the shared
 * image, block and extra-data folders under the applet directory, and creates the shared shelving
 * list. It then shows the NonFoodForm modally, backed by a ShelvingHelper bound to this editor.
 * Any result but OK stops the tool at once.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood;
using drarebex.sydevia.nonfood.ui;
using drarebex.sydevia.nonfood.objtypes;

namespace SydeVia
{
    [Plugin("SydeVia.NonFood")]
    public class bNonFood : bCADEditor
    {
        NonFoodForm _form;
        
        #region overloaded bCADEditor
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            // The iterator body runs only when the caller enumerates it; it then yields a single
            // null entry after setting the language.
            yield return null;
        }

        protected override void OnEditorStarted()
        {
            bCAD.setTformIdentity();
        
			// The pictures are opened by the graphics library, which reads no backslash paths off Windows.
			ProjectObjects.path = (bCAD.getAppletDir() + @"Briririx\img\").Replace('\\', System.IO.Path.DirectorySeparatorChar);

			ProjectObjects.m_shelving = new ShelvingList(this);

			// Unlike the image path, these paths keep their backslashes as written.
			BlockAlias.path = bCAD.getAppletDir() + @"Briririx\mcr\";
            BlockAlias.extdatapath = bCAD.getAppletDir() + @"Briririx\extdata\";
            
			ShelvingHelper helper = new ShelvingHelper(this);
            _form = new NonFoodForm(helper);
            
            System.Windows.Forms.DialogResult res = ShowModalForm(_form);
            if (res != System.Windows.Forms.DialogResult.OK)
            {
                StopTool();
            }

        }
        #endregion
        public override void StopTool()
        {
			bCAD.clearTempBuf();
            base.StopTool();
			System.GC.Collect();
        }
    }
}
