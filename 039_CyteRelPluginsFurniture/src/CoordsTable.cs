/*
 * Lists the drawing's objects that carry board base points, user binding data or profile axes, and
 * places a table built from them. The objects are collected by a recursive walk through groups,
 * and the list is passed to a modal dialog. On OK, the group ids the dialog returns go to an
 * insert editor that lets the user place a copy in view coordinates. When that editor stops, the
 * source ids are deleted. A cancelled placement reopens the same dialog; every other result ends
 * the tool.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.util.editor;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture
{
    [CyteRel.bCAD4.Plugin("Furniture.CoordsTable")]
    public class CoordsTable : bCADEditor
    {
        /// <summary>
        /// Filled once when the tool starts and handed to the dialog only when the dialog is first
        /// created.
        /// </summary>
        List<int> _objs = null;
        /// <summary>
        /// Kept alive between reopenings after a cancelled placement, so the dialog state survives;
        /// only StopTool closes it and clears it.
        /// </summary>
        XYTableDlg _form = null;
        /// <summary>
        /// Set in OnShowDialog; onRestoreInsert reads its ids and result before clearing it.
        /// </summary>
        InsertObjectSingle _edtInsert = null;

        /// <summary>
        /// The body runs only when the caller enumerates, so language and UI culture are set before
        /// the localized strings are read.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.IDS_COORD_TABLE, foIMG.Anchor);
        }

        protected override void OnEditorStarted()
        {
            Cursor OldCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            _objs = GetCompatibleObjects();
            Cursor.Current = OldCur;
            // Null means the drawing has no objects at all; empty means none passed isCompatible.
            if (_objs == null || _objs.Count == 0)
            {
                MessageBox.Show(foStrings.MSG_NO_OBJECT, foStrings.STR_PLUGIN_NAME);
                StopTool();
                return;
            }
            OnShowDialog();
        }

        void OnShowDialog()
        {
            if (_form == null)
            {
                _form = new XYTableDlg(this, _objs);
            }
            DialogResult res = ShowModalForm(_form);
            // Read even when the dialog is not accepted, because the dialog may already have built
            // the table; on cancel only its first id is deleted.
            int[] tableGroup = _form._tableGroup;

            if (res != DialogResult.OK)
            {
                if (tableGroup != null)
                {
                    bCAD.deleteObject(tableGroup[0]);
                }
                StopTool();
                return;
            }

            // The base point is the origin.
            double[] insParams = new double[] { 0, 0, 0 };

            _edtInsert = new InsertObjectSingle(this);

            _edtInsert.BasePointsLayersList.LoadData(insParams);
            _edtInsert.KeepSet = false;
            _edtInsert.SetsListCycled = false;
            _edtInsert.ObjsID = tableGroup;
            _edtInsert.Copy = true;
            // Placement uses the current view's transform as the user coordinate system.
            _edtInsert.CoordinateSystemUser = new TformExt(bCAD.getViewTform(), true);

            _edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsert);
            _edtInsert.runEditor(this);
        }

        public void onRestoreInsert(Editor prev, int res)
        {
            // The handler is detached first so it runs once per placement; a reopened dialog
            // attaches it again to a new insert editor.
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsert);
            bCAD.objectUnMarkAll();
            // Ids and result are read here because the editor reference is dropped a few lines
            // below.
            int[] objsID = _edtInsert.ObjsID;
            EditorResult editorRes = _edtInsert.Result;
            OnEditorStopped(prev, res);
            _edtInsert = null;
            if (editorRes == EditorResult.Cancel)
            {
                bCAD.deleteObjects(objsID);
                bCAD.fixState(0);
                OnShowDialog();
                return;
            }


            bCAD.deleteObjects(objsID);

            StopTool();
        }

        /// <summary>
        /// The checks run in order and the first match wins: board base-point vertices, then user
        /// binding data, then profile-axis vertices.
        /// </summary>
        static bool isCompatible(int obj)
        {
            bool isCompatible = false;
            if (bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid) == 1)
            {
                isCompatible = true;
            }
            else
            {
                if (bCAD.chkObjectData(obj, StdGuids.UserBindingGuid) == 1)
                {
                    isCompatible = true;
                }
                else
                {
                    if (bCAD.chkObjectVertices(obj, StdGuids.ProfilesAxisGuid) == 1) isCompatible = true;
                }
            }

            return isCompatible;
        }

        /// <summary>
        /// For each top-level object, first is true only until the first descent, and it is shared
        /// by ref across the whole recursion. A top-level object with user binding data is still
        /// opened, but nested ones are not. Objects with solid binding data are added if
        /// compatible, but their children are never scanned.
        /// </summary>
        void AddGroupInList(int group, List<int> list, ref bool first)
        {
            if (isCompatible(group))
            {
                list.Add(group);
            }

            if (bCAD.chkObjectData(group, StdGuids.UserBindingSolidGuid) == 1) return;
            if (!first && bCAD.chkObjectData(group, StdGuids.UserBindingGuid) == 1) return;

            first = false;
            int[] groupobjs = bCAD.groupObjects(group);
            if (groupobjs != null)
            {
                for (int g = 0; g < groupobjs.Length; g++)
                {
                    AddGroupInList(groupobjs[g], list, ref first);
                }
            }
        }

        internal List<int> GetCompatibleObjects()
        {
            // The returned list may contain the same id more than once if an object is reached
            // through several groups.
            int[] allObjs = bCAD.getAllObjects(true);
            if (allObjs == null || allObjs.Length == 0)
            {
                return null;
            }
            List<int> list = new List<int>();
            for (int i = 0; i < allObjs.Length; i++)
            {
                bool first = true;
                AddGroupInList(allObjs[i], list, ref first);
            }
            return list;
        }

        public override void StopTool()
        {
            if (_form != null)
            {
                _form.Close();
                _form = null;
            }

            bCAD.clearTempBuf();
            base.StopTool();

            // A full collection is forced after the tool's resources are released.
            GC.Collect();
        }
    }
}
