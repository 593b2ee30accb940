/*
 * Runs the dimensions tool as a loop. OnEditorStarted builds the setup form once with fresh
 * dimension parameters, and ShowSetup shows it modally; on OK it starts a SelObjs selection editor
 * configured from Settings.Default. OnSelected then draws dimensions over the picked ids with the
 * form's parameters, bumps the form's UndoSteps and calls ShowSetup again. Cancelling the form, a
 * nonzero selection result, or a null or empty id array stops the tool.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.util.editor;

namespace SalonDimentions
{
    /// <summary>
    /// The dimensions tool: the setup dialog, then the objects (the selection or a pick), then their
    /// overall dimensions. The dialog comes back after each pass until it is cancelled.
    /// </summary>
    [Plugin("SalonDimentions")]
    public class bDimensions : bCADEditor
    {
        DimensionSetupForm _form;
        SelObjs _editor;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // Set alongside bCAD.LanguageID so that the Strings lookups in the tool entry resolve
            // in the requested language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, Strings.Sizing, Strings.IDS_DIMENSION, Strings.IDS_DIMENSIONS, Strings.IDS_DIMENSIONS, null, null);
        }

        protected override void OnEditorStarted()
        {
            _form = new DimensionSetupForm(this);
            _form.DimParam = new dim.DimensionParam();
            ShowSetup();
        }

        void ShowSetup()
        {
            if (ShowModalForm(_form) != DialogResult.OK)
            {
                StopTool();
                return;
            }
            _editor = new SelObjs(this, Settings.Default.Single);
            _editor.IgnorePreSelected = !Settings.Default.UseSelected;
            _editor.MsgObjectFirst = Strings.SelectObjects;
            _editor.OnEditorStopped += OnSelected;
            _editor.runEditor(this);
        }

        void OnSelected(Editor prev, int res)
        {
            // Each pass subscribes a new SelObjs, so the finished one is detached before anything
            // else runs.
            prev.OnEditorStopped -= OnSelected;
            int[] ids = _editor.Objects;
            OnEditorStopped(prev, res);
            if (res != 0 || ids == null || ids.Length == 0)
            {
                StopTool();
                return;
            }
            new DrawDimension(ids).Draw(_form.DimParam);
            _form.UndoSteps++;
            ShowSetup();
        }
    }
}
