/*
 * A tool that moves picked placer objects up to the ceiling. GetUIInfo sets the language and UI
 * culture, then yields the tool's single UI entry. StartMainFunction starts a single-object
 * selection editor limited to m_allObjList. When that editor stops, OnEditorStoppedSpecific passes
 * the picked IDs to a Mover with MoveAlignProp.ToCeiling. The result it returns decides whether
 * the tool ends or asks for more objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

using fo;
using CyteRel.Plugins.Furniture;
using CyteRel.Plugins.Furniture.CPlacer;
using CyteRel.UILibrary;
using drarebex.sys;
using drarebex.geom;
using drarebex.util.editor;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bComponentryMoveToCeiling")]
    public class bComponentryMoveToCeiling : CyteRel.Plugins.Furniture.bComponentryTemplate
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            CyteRel.bCAD4.bCAD.LanguageID = langID;
            // The culture is set before the UI entry's strings and images are read, so lookups
            // that depend on culture use langID.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP, foStrings.MOVE_TO_CEILING_CAP, foStrings.MOVE_TO_CEILING_TT,
                foIMG.Up_x16, null);
        }

        internal override bool StartInitFunction()
        {
            // This tool opens no main form.
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            base.StartMainFunction();

            // The true argument asks the base editor for a single object.
            objEdit = new SelPlacerObjsFromList(this, true, m_allObjList);
            objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this as bCADEditor);
        }

        internal override EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            // Cancel is the default, so an empty pick ends the tool.
            EditorResult resEdit = EditorResult.Cancel;
            if (objEdit != null && (objEdit is SelPlacerObjsFromList))
            {
                SelPlacerObjsFromList o = (SelPlacerObjsFromList)objEdit;
                int[] sel = o.Objects;
                if ((sel != null) && (sel.Length > 0))
                {
                    // The picked IDs are wrapped in new PlacerObjects.
                    PlacerObjectsList sel_o = new PlacerObjectsList(sel);
                    // o.Selected is passed as the fourth argument. The result of move is not used,
                    // so the result below depends only on o.Selected.
                    Mover mover = new Mover(m_room, m_allObjList, sel_o, o.Selected);
                    mover.move(MoveAlignProp.ToCeiling);

                    // A prior selection is done once and ends the tool (Cancel); after a fresh pick
                    // the tool asks for the next objects (OK).
                    if (o.Selected)
                        resEdit = EditorResult.Cancel;
                    else
                        resEdit = EditorResult.OK;
                }
            }
            return resEdit;
        }
    }
}
