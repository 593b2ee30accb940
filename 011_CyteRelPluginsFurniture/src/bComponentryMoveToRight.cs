/*
 * Registers a Salon arrange-room tool that moves picked placer objects using the ToRight setting.
 * GetUIInfo yields its entry. Starting the tool runs the base start-up and then a picker over
 * m_allObjList. When the picker stops, OnEditorStoppedSpecific wraps the picked IDs in a list and
 * has a Mover shift them all together by the smallest allowed distance among them.
 */
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.CPlacer;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bComponentryMoveToRight")]
    public class bComponentryMoveToRight : bComponentryTemplate
    {
        #region PlugInsEntryPoint

        /// <summary>
        /// This is an iterator, so the language and UI culture are set only on enumeration, always
        /// ahead of reading the caption and tooltip strings.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon,
                                                            foStrings.SalonCategoty,
                                                            foStrings.ID_ARRANGE_ROOM_CAP,
                                                            foStrings.MOVE_TO_RIGHT_CAP ,
                                                            foStrings.MOVE_TO_RIGHT_TT ,
                                                             foIMG.Right_x16,
                                                             null);
        }

        #endregion

        #region Template functions

        internal override bool StartInitFunction()
        {
            // _mainForm is cleared, and init always reports success.
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            // The base start-up runs before the picker is built over m_allObjList.
            base.StartMainFunction();

            objEdit = new SelPlacerObjsFromList(this, true, m_allObjList);
            // The handler is attached before runEditor so that it is already in place when the
            // picker stops.
            objEdit.OnEditorStopped += new CyteRel.bCAD4.Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        internal override EditorResult OnEditorStoppedSpecific(CyteRel.bCAD4.Editor prev, int res)
        {
            EditorResult editorRes = EditorResult.Cancel;
            // Runs only when the editor that stopped is the object picker; any other editor ends
            // the tool (Cancel).
            if (objEdit != null && objEdit is SelPlacerObjsFromList)
            {
                SelPlacerObjsFromList selPlcObjs = (SelPlacerObjsFromList)objEdit;
                int[] allObj = selPlcObjs.Objects;
                // An empty or missing pick moves nothing and ends the tool.
                if (allObj != null && allObj.Length > 0)
                {
                    PlacerObjectsList selObj = new PlacerObjectsList(allObj);
                    // With Selected as keepSelected, objects that were selected beforehand are
                    // marked again after the move; freshly picked ones are not.
                    Mover mover = new Mover(m_room, m_allObjList, selObj, selPlcObjs.Selected);
                    // The bool from move is ignored, so the editor result depends only on
                    // Selected, even when nothing moved.
                    mover.move(MoveAlignProp.ToRight);
                    // Objects that were selected before the tool started are done once and the tool
                    // ends (Cancel); after a fresh pick it asks for the next objects (OK).
                    if (selPlcObjs.Selected)
                    {
                        editorRes = EditorResult.Cancel;
                    }
                    else
                    {
                        editorRes = EditorResult.OK;
                    }
                }
            }
            return editorRes;
        }
        #endregion
    }
}
