/*
 * Tool that shifts objects the user picks to the left. StartMainFunction runs a
 * SelPlacerObjsFromList editor over m_allObjList and hooks its stop event to
 * first_OnEditorStopped. OnEditorStoppedSpecific takes the numbers of the picked objects, wraps
 * them in a PlacerObjectsList and has an Aligner move them within m_room. GetUIInfo supplies the
 * menu entry for the tool.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.CPlacer;
using CyteRel.Plugins.Furniture;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bComponentryAlignToLeft")]
    public class bComponentryAlignToLeft : bComponentryTemplate
    {
        /// <summary>
        /// Sets bCAD.LanguageID and the current thread's UI culture to langID before the captions
        /// are read, then yields exactly one entry.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo( int langID, int usedTools )
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

            yield return new ToolUIEnrty(
                    CyteRel.bCAD4.bcadVers.Salon,
                    foStrings.SalonCategoty,

                    foStrings.ID_ARRANGE_ROOM_CAP,

                    foStrings.ALIGN_TO_LEFT_CAP,
                    foStrings.ALIGN_TO_LEFT_TT,

                    foIMG.AlignLeft_x16,
                    null );

            yield break;
        }

        internal override bool StartInitFunction()
        {
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            // The base start runs before the selection editor is created and started.
            base.StartMainFunction();

            objEdit = new SelPlacerObjsFromList(this, false, m_allObjList);
            (objEdit as SelPlacerObjsFromList).OnEditorStopped += new bCAD4.Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            // Starts as Cancel, so a missing editor, an editor of another type, or a null or empty
            // list all return Cancel.
            drarebex.util.editor.EditorResult ret = drarebex.util.editor.EditorResult.Cancel;

            if (objEdit != null && objEdit is SelPlacerObjsFromList)
            {
                SelPlacerObjsFromList objsEdit = objEdit as SelPlacerObjsFromList;
                int[] arrObjNums = objsEdit.Objects;
                // With no objects picked, nothing moves and the result stays Cancel (the tool ends).
                if (null != arrObjNums && arrObjNums.Length > 0)
                {
                    PlacerObjectsList objList = new PlacerObjectsList(arrObjNums);
                    // The same Selected flag goes to the Aligner and also sets the result returned
                    // below.
                    Aligner aligner = new Aligner(m_room, m_allObjList, objList, objsEdit.Selected);

                    aligner.align(MoveAlignProp.ToLeft);

                    // A prior selection is done once and ends the tool (Cancel); after a fresh pick
                    // the tool asks for the next objects (OK).
                    if (objsEdit.Selected)
                        ret = drarebex.util.editor.EditorResult.Cancel;
                    else
                        ret = drarebex.util.editor.EditorResult.OK;

                }
            }
            return ret;
        }
    }
}
