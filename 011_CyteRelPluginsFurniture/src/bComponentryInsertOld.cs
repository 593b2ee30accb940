/*
 * Inserts a furniture component the user picks from a dialog. StartInitFunction reloads the
 * component binding tree and builds the selection form, so it must run before StartMainFunction
 * uses that form. If the dialog returns OK, the chosen object and its parameters go to an
 * InsertEditorOld; any other result stops the tool. When the editor stops, its placing type and
 * rotate index are copied into CPlacerReg and the form is reset.
 */
using drarebex.sys;
using CyteRel.bCAD4;
using drarebex.util;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBnd;
using System.Threading;
using System.Globalization; 
using CyteRel.Plugins.Furniture.CPlacer;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bComponentryInsertOld")]
    public class bComponentryInsertOld : bComponentryTemplate
    {
        BndTreeNode m_cmpTree;

        SelectComponentryForm m_selForm;
        InsertObjectProperty insObj;


        #region implement bcadExternal function
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)//Get external ui
        {
            bCAD.LanguageID = langID;
            // The UI culture follows langID; returning null offers no external UI entries.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            return null;
        }
        #endregion


        #region start function & main function
        internal override bool StartInitFunction()
        {
            //--------------- Reload Component Binding file
            BindingReader sb = new BindingReader();
            sb.run();
            // The tree is read from the same reader after run() reloads the binding file.
            m_cmpTree = sb.getComponentryTree();
            
            
            
            // One form instance is stored both as the base's _mainForm and as m_selForm.
            _mainForm = m_selForm = new SelectComponentryForm(m_room);
            m_selForm.setComponentryTree(m_cmpTree);
            string sTmpPath = bCAD.getAppletDir() + "template\\bnd\\";
            string sBlockRoot = baseDir.getDataBankDir() + "block\\";
            m_selForm.setPreviewConst(sTmpPath, sBlockRoot, sTmpPath + "BndPreview.htm");
            
            return base.StartInitFunction();
        }
        internal override void StartMainFunction()
        {          
            // The form is hidden only after the editor has been started.
            if (m_selForm.ShowDialog(this) == DialogResult.OK)
            {
                insObj = m_selForm.getSelectedObjectWithParam();
                objEdit = new InsertEditorOld(this, insObj, m_room, m_allObjList);
                // The handler is attached before runEditor, so the stop is caught.
                objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
                objEdit.runEditor(this);
                m_selForm.Hide();
            }

            else
            {
                StopTool();
            }
        }
        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            // This relies on insObj, which is set only in the OK branch of StartMainFunction.
            CPlacerReg.PLACE_TYPE = insObj.PlacingType;
            CPlacerReg.ROTATE_IDX = insObj.RotateIndex;
            m_selForm.setInitialState();
        return drarebex.util.editor.EditorResult.OK;
        }
        #endregion
    }
}
