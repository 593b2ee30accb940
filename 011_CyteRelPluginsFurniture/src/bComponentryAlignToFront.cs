/*
 * Registers the align-to-front tool. It follows the same sequence as the floor tool: a menu entry
 * from GetUIInfo, and a SelPlacerObjsFromList editor over m_allObjList started in
 * StartMainFunction. When the editor stops, OnEditorStoppedSpecific runs an Aligner with
 * MoveAlignProp.ToFront on the picked objects. The result it returns decides whether another pick
 * follows.
 */
using System.Collections.Generic;

using System.Globalization;
using System.Threading;
using fo;
using CyteRel.bCAD4;

using CyteRel.Plugins.Furniture.CPlacer;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bComponentryAlignToFront")]
    public class bComponentryAlignToFront : bComponentryTemplate
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // Because GetUIInfo is an iterator, these settings apply only once the caller
            // enumerates it. They come before the foStrings values used for the entry's texts are
            // read.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP, foStrings.ALIGN_TO_FRONT_CAP, foStrings.ALIGN_TO_FRONT_TT, foIMG.AlignFront_x16, null);
        }

        internal override bool StartInitFunction()
        {
            // This tool has no main form.
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            // Base start-up comes first, and the editor then takes m_allObjList as the base leaves
            // it.
            base.StartMainFunction();

            objEdit = new SelPlacerObjsFromList(this, false, m_allObjList);
            // Subscribing before runEditor ensures the stop raised after the editor starts reaches
            // first_OnEditorStopped.
            objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        /// <summary>
        /// Does nothing and returns Cancel (the tool ends) when no objects were picked.
        /// </summary>
        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            // The Cancel default is also returned when objEdit is null or is of another editor
            // type.
            drarebex.util.editor.EditorResult res_ed = drarebex.util.editor.EditorResult.Cancel;
            if (objEdit != null)
            {
                if (objEdit is SelPlacerObjsFromList)
                {
                    SelPlacerObjsFromList objEdit2 = (SelPlacerObjsFromList)objEdit;
                    int[] objs = objEdit2.Objects;
                    if (objs != null && objs.Length > 0)
                    {
                        // Only the picked ids go into this list, while the Aligner also gets the
                        // full m_allObjList for reference.
                        PlacerObjectsList plObjs = new PlacerObjectsList(objs);

                        Aligner aligner = new Aligner(m_room, m_allObjList, plObjs, objEdit2.Selected);
                        // The same Selected flag that the Aligner receives also decides the result
                        // below.
                        aligner.align(MoveAlignProp.ToFront);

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
