/*
 * Lets the user pick a shelving, cash-desk or refrigerator group in a bCAD drawing and edit it in
 * a matching modal form, then returns to picking. OnEditorStarted points the block-path aliases of
 * all three product families at one folder, opens the database connection held in AppSpecific, and
 * starts a SelObjs selection editor. When selection ends, edit_OnEditorStopped unsubscribes,
 * rebuilds the first picked object through findSydeviaObject, and chooses a form by that object's
 * runtime type. After a recognized object it restarts selection. An empty pick or a non-zero
 * result ends the tool, and StopTool closes the connection and clears the temporary buffer.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.util.editor;
using drarebex.sydevia;
using drarebex.sydevia.nonfood;
using drarebex.sydevia.nonfood.objtypes;
using drarebex.sydevia.nonfood.creator;
using drarebex.sydevia.cashdesk;
using drarebex.sydevia.refrigerator;
using System.Globalization;
using System.Threading;
using SydeVia.Properties;
using shelving = drarebex.sydevia.shelving;
using cashdesk = drarebex.sydevia.cashdesk;
using refrigerator = drarebex.sydevia.refrigerator;

namespace SydeVia
{

    /// <summary>
    /// The attribute string is the name this editor is registered under as a plugin.
    /// </summary>
    [PluginAttribute("SydeVia.EditShelving")]
    public class bEditShelving : bCADEditor
    {
        /// <summary>
        /// Selection editor for the current pick; set to null once its result is consumed and
        /// rebuilt by each StartSelectObject call.
        /// </summary>
        private SelObjs _editor;
        /// <summary>
        /// Created in OnEditorStarted; its Patterns are needed when findSydeviaObject rebuilds a
        /// cash-desk Stream, so OnEditorStarted must run before any edit.
        /// </summary>
        private CashDeskData _cashDeskData;

        /// <summary>
        /// The bCAD language and the thread UI culture are set before yielding, so the Strings and
        /// Resources lookups below return text for langID; exactly one tool entry is produced.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard,
                                         Strings.SydeVia,
                                         Strings.CommonGroup,
                                         Strings.EditItem,
                                         Strings.EditItemToolTip,
                                         null,
                                         Resources.EditItem_x32);
        }

        protected override void OnEditorStarted()
        {
            // All three product families load blocks from one folder under the applet directory;
            // the cash-desk and refrigerator aliases are copied from the shelving alias, so this
            // assignment has to come first.
            drarebex.sydevia.shelving.BlocksAlias.PATH = bCAD.getAppletDir() + "Briririx\\blocks\\";

            cashdesk.BlocksAlias.PATH = shelving.BlocksAlias.PATH;
            refrigerator.BlocksAlias.PATH = shelving.BlocksAlias.PATH;

            // App type 1 is also the value restored after every edit in edit_OnEditorStopped; cash
            // desks switch it to 2 and refrigerators to 3 while their form is open.
            AppSpecific.setAppType(1);
            // The connection opened here stays open across repeated edits and is closed only in
            // StopTool.
            AppSpecific.db = new DBAccess();
            AppSpecific.db.openConnection(true);

            _cashDeskData = new CashDeskData();

            // Errors raised while starting the selection are only traced, so they do not propagate
            // out of OnEditorStarted.
            try
            {
                StartSelectObject();
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage(e);
            }
        }

        /// <summary>
        /// Each call builds a new SelObjs that accepts group objects and is filtered by the two
        /// GUID arrays declared at the end of the class; runEditor hands control to it until the
        /// user picks or cancels.
        /// </summary>
        private void StartSelectObject()
        {
            _editor = new SelObjs(this, true);
            _editor.UseFrame = true;
            _editor.UseApply = false;
            _editor.MsgObjectFirst = "Укажите объект для редактирования";
            _editor.ObjectsType = bCAD.typeGroup;
            _editor.ObjectGuids = PartsGuids;
            _editor.StopGuids = StopGuids;
            // The handler is detached again at the top of edit_OnEditorStopped, so each SelObjs
            // instance carries exactly one subscription.
            _editor.OnEditorStopped += new Editor.EditorStoppedHandler(edit_OnEditorStopped);
            _editor.OnExitToDo = OnExitBehaviour.DoNothing;
            _editor.runEditor(this);
        }


        /// <summary>
        /// res 0 with at least one picked id means edit; any other outcome stops the tool.
        /// </summary>
        private void edit_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= edit_OnEditorStopped;
            if (res == 0 && _editor.Objects != null && _editor.Objects.Length > 0)
            {
                //edit first object
                int[] tmp = _editor.Objects;
                // The picked ids are copied into tmp before the nested editor is closed and
                // _editor is cleared; only tmp[0] is used, so further picks are ignored.
                OnEditorStopped(prev, 0);
                _editor = null;
                int id = tmp[0];
                // findSydeviaObject takes the id by ref but does not change it.
                object currentObj = findSydeviaObject(ref id);
                // An id of no known family ends the handler here: selection is not restarted and
                // the tool is not stopped.
                if (currentObj == null)
                {
                    return;
                }

                // Cancel is the default, so a recognized object whose type has no branch below is
                // treated like a cancelled dialog.
                DialogResult result = DialogResult.Cancel;

                if (currentObj is shelving.SimpleShelving)
                {
                    shelving.ShelvingForm form = new shelving.ShelvingForm(this);
                    form.setShelving((shelving.SimpleShelving)currentObj);
                    result = ShowModalForm(form);
                }
                else if (currentObj is shelving.SnakeShelving)
                {
                    shelving.SnakeForm form = new shelving.SnakeForm(this);
                    form.setShelving((shelving.SnakeShelving)currentObj);
                    result = ShowModalForm(form);
                }
                else if (currentObj is shelving.InsularShelving)
                {
                    shelving.InsularShelvingForm form = new shelving.InsularShelvingForm(this);
                    form.setShelving((shelving.InsularShelving)currentObj);
                    result = ShowModalForm(form);
                }
                else if (currentObj is shelving.DeepShelving)
                {
                    shelving.DeepShelvingForm form = new shelving.DeepShelvingForm(this);
                    form.setShelving((shelving.DeepShelving)currentObj);
                    result = ShowModalForm(form);
                }
                else if (currentObj is drarebex.sydevia.cashdesk.Stream)
                {
                    // Cash desks switch to app type 2 and reset the bCAD transform; the form gets
                    // its data from a new InitCashDeskData dialog, not from the _cashDeskData
                    // field.
                    AppSpecific.setAppType(2);
                    bCAD.setTformIdentity();
                    InitCashDeskData initDataDlg = new InitCashDeskData();
                    CashDeskData data = initDataDlg._data;

                    CashdeskForm form = new CashdeskForm(this, data);
                    form.setEditCashDesk((drarebex.sydevia.cashdesk.Stream)currentObj);
                    result = ShowModalForm(form);
                }
                else if (currentObj is refrigerator.RefrigeratorVenta)
                {
                    // The three refrigerator types all switch to app type 3 and reset the
                    // transform before their forms open.
                    AppSpecific.setAppType(3);
                    bCAD.setTformIdentity();
                    VentaForm form = new VentaForm(this);
                    form.setRefrigerator((refrigerator.RefrigeratorVenta)currentObj);
                    result = ShowModalForm(form);
                }
                else if (currentObj is refrigerator.RefrigeratorVersa)
                {
                    AppSpecific.setAppType(3);
                    bCAD.setTformIdentity();
                    VersaForm form = new VersaForm(this);
                    form.setRefrigerator((refrigerator.RefrigeratorVersa)currentObj);
                    result = ShowModalForm(form);
                }
                else if (currentObj is refrigerator.RefrigeratorVigora)
                {
                    AppSpecific.setAppType(3);
                    bCAD.setTformIdentity();
                    VigoraForm form = new VigoraForm(this);
                    form.setRefrigerator((refrigerator.RefrigeratorVigora)currentObj);
                    result = ShowModalForm(form);
                }

                // Only an OK result commits the change through fixState; either way the app type
                // returns to 1 and a fresh selection starts, so the user can edit another object.
                if (result == DialogResult.OK)
                {
                    bCAD.fixState(0);
                }
                AppSpecific.setAppType(1);
                StartSelectObject();

            }
            else
            {
                // The nested editor is closed before the tool stops, in that order.
                OnEditorStopped(prev, 0);
                StopTool();
            }
        }

        /// <summary>
        /// Negative ids match no family. The families are tried in order shelving, cash desk,
        /// refrigerator, and the first whose checkType accepts the id rebuilds it. Cash desks need
        /// _cashDeskData.Patterns and refrigerators need this editor. The result is null when
        /// nothing matches.
        /// </summary>
        private object findSydeviaObject(ref int id)
        {
            object currentObj = null;
            if (id >= 0 && shelving.Shelving.checkType(id))
            {
                currentObj = shelving.Shelving.fromBCAD(id);
            }
            else if (id >= 0 && drarebex.sydevia.cashdesk.Stream.checkType(id))
            {
                currentObj = drarebex.sydevia.cashdesk.Stream.fromBCAD(id, _cashDeskData.Patterns);
            }
            else if (id >= 0 && drarebex.sydevia.refrigerator.Refrigerator.checkType(id))
            {
                currentObj = refrigerator.Refrigerator.fromBCAD(this, id);
            }
            return currentObj;
        }

        /// <summary>
        /// The database is closed only if it was opened, then bCAD's temporary buffer is cleared,
        /// the base tool is stopped, and a full garbage collection is forced.
        /// </summary>
        public override void StopTool()
        {
            if (AppSpecific.db != null)
            {
                AppSpecific.db.closeConnection();
            }

            bCAD.clearTempBuf();

            base.StopTool();

            GC.Collect();
        }

        /// <summary>
        /// Type identifiers whose groups the selection editor accepts.
        /// </summary>
        private Guid[] PartsGuids = new Guid[] { 
                                                     shelving.SimpleShelving.SimpleShelvingGuid, 
                                                     refrigerator.RefrigeratorVenta.VentaGuid,
                                                     refrigerator.RefrigeratorVersa.VersaGuid,
                                                     refrigerator.RefrigeratorVigora.VigoraGuid,
                                                     cashdesk.Stream.guid_type,
                                                     shelving.Shelving.shelvingGuid 
                                                 };
        /// <summary>
        /// Passed to SelObjs as its StopGuids, holding only AppSpecific.inseparableGuid.
        /// </summary>
        private Guid[] StopGuids = new Guid[] { AppSpecific.inseparableGuid };


    }
}
