/*
 * Registers the move-to-back tool. GetUIInfo gives its menu entry, and StartMainFunction starts a
 * SelPlacerObjsFromList editor over m_allObjList. When it stops, OnEditorStoppedSpecific moves the
 * picked objects with a Mover using MoveAlignProp.ToBack. Unlike the align tools, the editor gets
 * true as its second argument. The returned result decides whether the tool asks again.
 */
using CyteRel.bCAD4;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using fo;

using CyteRel.Plugins.Furniture.CPlacer;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bComponentryMoveToBack")]
    public class bComponentryMoveToBack : bComponentryTemplate
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // GetUIInfo is an iterator, so this runs only on enumeration, and it runs before the
            // foStrings texts for the entry are read.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP, foStrings.MOVE_TO_BACK_CAP, foStrings.MOVE_TO_BACK_TT, foIMG.move_back, null);
        }
        

        internal override bool StartInitFunction()
        {
            // The tool opens no main form.
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            // The base start-up runs before the editor is created from m_allObjList.
            base.StartMainFunction();

            // Passes true where the align tools pass false.
            objEdit = new SelPlacerObjsFromList(this, true, m_allObjList);        
            // Subscribed before runEditor, so a stop after the editor starts reaches
            // first_OnEditorStopped.
            objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        /// <summary>
        /// An empty or null pick leaves the model unchanged and returns Cancel (the tool ends).
        /// </summary>
        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            // Cancel also covers a null objEdit or one of another editor type.
            drarebex.util.editor.EditorResult res_ed = drarebex.util.editor.EditorResult.Cancel;
            if (objEdit != null)
            {
                if (objEdit is SelPlacerObjsFromList)
                {
                    SelPlacerObjsFromList objEdit2 = (SelPlacerObjsFromList)objEdit;
                    int[] objs = objEdit2.Objects;
                    if (objs != null && objs.Length > 0)
                    {
                        // The picked ids form their own list, while the Mover also receives the
                        // full m_allObjList.
                        PlacerObjectsList plObjs = new PlacerObjectsList(objs);
                        
                        Mover mover = new Mover(m_room, m_allObjList, plObjs, objEdit2.Selected);
                        // The Mover receives the Selected flag, which is read again below to
                        // choose the result.
                        mover.move(MoveAlignProp.ToBack);


                        // A prior selection is done once and ends the tool; a fresh pick asks
                        // again.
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
