/*
 * Registers the move-to-left tool. GetUIInfo gives its menu entry, and StartMainFunction starts a
 * SelPlacerObjsFromList editor over m_allObjList, passing true as the second argument as the
 * move-to-back tool does. When the editor stops, OnEditorStoppedSpecific moves the picked objects
 * with a Mover using MoveAlignProp.ToLeft. Its result decides whether another pick is requested.
 */
using CyteRel.bCAD4;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using fo;

using CyteRel.Plugins.Furniture.CPlacer;


namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bComponentryMoveToLeft")]
    public class bComponentryMoveToLeft : bComponentryTemplate 
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // These settings take effect when the iterator is enumerated, before the foStrings
            // caption and tooltip are read for the entry.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP, foStrings.MOVE_TO_LEFT_CAP, foStrings.MOVE_TO_LEFT_TT, foIMG.Left_x16, null);            
        }       

        internal override bool StartInitFunction()
        {
            // This tool uses no main form.
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            // Base start-up first; the editor afterwards takes m_allObjList in the state the base
            // leaves it.
            base.StartMainFunction();

            objEdit = new SelPlacerObjsFromList(this, true, m_allObjList);
            // The handler is hooked up before runEditor, so the stop raised after the editor
            // starts reaches first_OnEditorStopped.
            objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        /// <summary>
        /// Returns Cancel when nothing was picked, so an empty selection ends the tool.
        /// </summary>
        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            // This Cancel is also kept when objEdit is null or is not a SelPlacerObjsFromList.
            drarebex.util.editor.EditorResult res_ed = drarebex.util.editor.EditorResult.Cancel;
            if (objEdit != null)
            {
                if (objEdit is SelPlacerObjsFromList)
                {
                    SelPlacerObjsFromList objEdit2 = (SelPlacerObjsFromList)objEdit;
                    int[] objs = objEdit2.Objects;
                    if (objs != null && objs.Length > 0)
                    {
                        // Wraps just the picked ids, separate from the full m_allObjList that is
                        // also handed to the Mover.
                        PlacerObjectsList plObjs = new PlacerObjectsList(objs);

                        Mover mover = new Mover(m_room, m_allObjList, plObjs, objEdit2.Selected);
                        // The Mover gets the same Selected flag that later decides between OK and
                        // Cancel.
                        mover.move(MoveAlignProp.ToLeft);
                        
                        // A prior selection is done once and ends the tool (Cancel); after a fresh
                        // pick the tool asks for the next objects (OK).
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
