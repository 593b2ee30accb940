/*
 * Inserts furniture componentry: it reads the binding tree, shows a modal selection form with
 * previews, then runs an insert editor for the chosen object. The template base calls
 * StartInitFunction once and calls StartMainFunction again after each finished editor, so the form
 * reappears until it is cancelled, the editor is cancelled or an exception occurs. The last
 * selected node persists in PlacerSettings between showings.
 */
using CyteRel.bCAD4;
using System.Collections.Generic;
using CyteRel.Plugins.Furniture.FurBnd;
using System.Windows.Forms;
using System;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bComponentryInsert")]
    public class bComponentryInsert : bComponentryTemplate
    {
        // binding tree
        private BndTreeNode m_cmpTree;
        // form with componentry selection  
        private CPlacer.InsertComponentryForm m_selForm;
        // inserting component
        private CPlacer.InsertObjectProperty insObj;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // Being an iterator, this body runs only when the caller enumerates it; the language
            // is set for bCAD and for the thread's UI culture before any foStrings caption is
            // read.
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, CyteRel.Plugins.Furniture.foStrings.SalonCategoty, 
                                         CyteRel.Plugins.Furniture.foStrings.ID_ARRANGE_ROOM_CAP, 
                                         CyteRel.Plugins.Furniture.foStrings.ID_ARRANGE_ROOM_CAP,
                                         CyteRel.Plugins.Furniture.foStrings.ID_ARRANGE_ROOM_TT,
                                         (System.Drawing.Bitmap)null, CyteRel.Plugins.Furniture.foIMG.bFurArrange_x32);
        }

        internal override bool StartInitFunction()
        {
            // reading component tree           
            CPlacer.BindingReader rdr = new CPlacer.BindingReader();
            rdr.run();
            m_cmpTree = rdr.getComponentryTree();

            // form construction
            _mainForm = m_selForm = new CPlacer.InsertComponentryForm(this, m_room, rd);

            m_selForm.setComponentryTree(m_cmpTree);

            // component preview
            string p_root = drarebex.sys.baseDir.getTemplateAppletDir() + @"bnd\";
            // Previews come from the template applet's bnd folder, which also holds
            // BndPreview.htm, and block data comes from the data bank's block folder.
            string d_root = drarebex.sys.baseDir.getDataBankDir() + @"block\";

            m_selForm.setPreviewConst(p_root, d_root, p_root+@"BndPreview.htm");
            return base.StartInitFunction();
        }
        internal override void StartMainFunction()
        {
            try
            {
                // Restores the previously chosen node so the form opens on it.
                m_selForm.lastSelectedNode = PlacerSettings.Default.LastInserted;
                m_selForm.SelectLast();
                m_selForm.UndoSteps = _undoSteps;
                m_selForm.RedoSteps = _redoSteps;
                m_selForm._allObjList = m_allObjList;
                DialogResult fmDlgRes = ShowModalForm(m_selForm);
                if (fmDlgRes == DialogResult.OK)
                {
                    string lastSelected = m_selForm.lastSelectedNode;
                    // An empty selection is not saved, so the stored value stays as it was.
                    if (!string.IsNullOrEmpty(lastSelected))
                    {
                        PlacerSettings.Default.LastInserted = lastSelected;
                        PlacerSettings.Default.Save();
                    }
                    // The form's list replaces the tool's own, so the editor and the undo count in
                    // first_OnEditorStopped see what the dialog left.
                    m_allObjList = m_selForm._allObjList;
                    insObj = m_selForm.getSelectedObjectWithParam();
                    objEdit = new CPlacer.InsertEditorOld(this, insObj, m_room,m_allObjList);
                    // The template handler detaches itself and, unless something cancels, calls
                    // StartMainFunction again, which shows this form once more.
                    objEdit.OnEditorStopped += new CyteRel.bCAD4.Editor.EditorStoppedHandler(first_OnEditorStopped);
                    objEdit.runEditor(this);
                    // Hidden, not closed: the same form is reused in the next round and is closed
                    // by StopTool through _mainForm.
                    m_selForm.Hide();
                }
                else
                {
                    StopTool();
                }
            }
            catch (Exception exc)
            {
                drarebex.sys.baseDir.traceErrorMessage(exc);
                StopTool();
            }
        }

        /// <summary>
        /// This is method of the closed editor processing
        /// </summary>
        /// <param name="prev"> previous editor </param>
        /// <param name="res"> result of editor work </param>
        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(CyteRel.bCAD4.Editor prev, int res)
        {

            // Keeps the placed object's insert type, level and rotation index in CPlacerReg's
            // static fields, where they outlive this editor; returning OK lets the template start
            // another round instead of stopping.
            CPlacer.CPlacerReg.INSERT_TYPE = insObj.InsertType;
            CPlacer.CPlacerReg.INSERT_LEVEL = insObj.InsertLevel;
            CPlacer.CPlacerReg.ROTATE_IDX = insObj.RotateIndex;
            m_selForm.setInitialState();
            return drarebex.util.editor.EditorResult.OK;
        }
    }
}
