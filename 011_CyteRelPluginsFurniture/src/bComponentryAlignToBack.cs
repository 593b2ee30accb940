/*
 * Defines a furniture tool that lets the user pick room objects and moves them to the back.
 * StartMainFunction runs a selection editor over the room's object list and hooks its stop event
 * to the inherited first_OnEditorStopped handler. OnEditorStoppedSpecific turns the chosen object
 * ids into a PlacerObjectsList and passes them to an Aligner with MoveAlignProp.ToBack.
 */
using System.Collections.Generic;

using System.Globalization;
using System.Threading;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Properties;
using CyteRel.Plugins.Furniture.CPlacer;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bComponentryAlignToBack")]
    public class bComponentryAlignToBack : bComponentryTemplate
    {
        /// <summary>
        /// Because this is an iterator, the language and UI culture are set only when the sequence
        /// is first enumerated. They are set before the entry is built so the foStrings captions
        /// resolve in the requested language.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP
                                        , foStrings.ALIGN_TO_BACK_CAP, foStrings.ALIGN_TO_BACK_TT, foIMG.AlignBack_x16, null);
        }

        internal override bool StartInitFunction()
        {
            _mainForm = null;
            return true;
        }

        internal override void StartMainFunction()
        {
            base.StartMainFunction();
            // The editor is subscribed before runEditor is called so that its stop event reaches
            // first_OnEditorStopped.
            objEdit = new SelPlacerObjsFromList(this, false, m_allObjList);
            objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        /// <summary>
        /// Returns Cancel when no editor or no objects are available. After an alignment it returns
        /// OK, with Cancel also set when the objects came from an existing selection.
        /// </summary>
        internal override drarebex.util.editor.EditorResult OnEditorStoppedSpecific(Editor prev, int res)
        {
            drarebex.util.editor.EditorResult returnValue = drarebex.util.editor.EditorResult.Cancel;
            if (objEdit != null && objEdit is SelPlacerObjsFromList)
            {
                SelPlacerObjsFromList selEditor = (SelPlacerObjsFromList)objEdit;

                int[] selObjs = selEditor.Objects;
                // A null or empty selection skips alignment, so Cancel is returned unchanged.
                if (selObjs != null && selObjs.Length > 0)
                {
                    PlacerObjectsList objs = new PlacerObjectsList(selObjs);

                    Aligner align = new Aligner(m_room, m_allObjList, objs, selEditor.Selected);
                    align.align(MoveAlignProp.ToBack);

                    if (selEditor.Selected)
                        returnValue = drarebex.util.editor.EditorResult.Cancel | drarebex.util.editor.EditorResult.OK;
                    else
                        returnValue = drarebex.util.editor.EditorResult.OK;
                }
            }

            return returnValue;
        }

    }
}
