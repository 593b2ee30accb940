/*
 * Registers the align-to-floor tool. GetUIInfo supplies its menu entry, and StartMainFunction
 * starts a SelPlacerObjsFromList editor over m_allObjList. When the editor stops,
 * OnEditorStoppedSpecific aligns the picked objects with an Aligner using MoveAlignProp.ToFloor.
 * The result it returns decides whether the tool runs again.
 */
using CyteRel.bCAD4;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using fo;

using CyteRel.Plugins.Furniture.CPlacer;

namespace CyteRel.Plugins.Furniture
{    
    [PluginAttribute("Furniture.bComponentryAlignToFloor")]
    public class bComponentryAlignToFloor : bComponentryTemplate
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // GetUIInfo is an iterator, so these settings take effect only when the caller
            // enumerates it. They are set before the foStrings captions and tooltip are read for
            // the entry.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP, foStrings.ALIGN_TO_FLOOR_CAP, foStrings.ALIGN_TO_FLOOR_TT, foIMG.AlignBottom_x16, null);
        }

        internal override bool StartInitFunction()
        {
            // This tool uses no main form.
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            // The base start-up runs first, and the editor is built from m_allObjList as it stands
            // afterwards.
            base.StartMainFunction();

            objEdit = new SelPlacerObjsFromList(this,  false, m_allObjList);
            // The handler is attached before runEditor, so a stop raised once the editor runs
            // reaches first_OnEditorStopped.
            objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        /// <summary>
        /// Nothing happens and Cancel (the tool ends) is returned if no objects were picked.
        /// </summary>
        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            // Cancel also stands when objEdit is null or is not a SelPlacerObjsFromList.
            drarebex.util.editor.EditorResult res_ed = drarebex.util.editor.EditorResult.Cancel;
            if (objEdit != null)
            {
                if (objEdit is SelPlacerObjsFromList)
                {
                    SelPlacerObjsFromList objEdit2 = (SelPlacerObjsFromList)objEdit;
                    int[] objs = objEdit2.Objects;
                    if (objs != null && objs.Length > 0)
                    {
                        // The picked ids are wrapped in their own list, kept apart from
                        // m_allObjList, which the Aligner also receives.
                        PlacerObjectsList plObjs = new PlacerObjectsList(objs);

                        Aligner aligner = new Aligner(m_room, m_allObjList, plObjs, objEdit2.Selected);
                        // Selected is passed to the Aligner as well as used below to choose the
                        // result.
                        aligner.align(MoveAlignProp.ToFloor);

                        // A prior selection is done once and ends the tool; a fresh pick asks again.
                        if (objEdit2.Selected)
                        {
                            res_ed = drarebex.util.editor.EditorResult.Cancel;
                        }
                        else
                        {
                            res_ed = drarebex.util.editor.EditorResult.OK;
                        }
                    }
                }
            }

            return res_ed;
        }
    }
}
