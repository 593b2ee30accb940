/*
 * Adds the binding-change tool to the ribbon and runs it. At start the user picks which boards to
 * work on in an import-mode dialog; then a ChangeBndForm is shown modally, or a warning appears
 * when the form cannot run. The tool then stops itself. StopTool reverts the ContextSaver created
 * at start, closes a form that is still modal and clears all object marks before the base class
 * stops.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using System.Windows.Forms;
using drarebex;

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// バインディング調整
    /// </summary>
    [PluginAttribute("Furniture.bChangeBinding")]
    public class bChangeBinding : bCADEditor
    {
        public ChangeBnd.ChangeBndForm changeBinidForm;
        /// <summary>
        /// 操作状態保存クラス
        /// </summary>
        private ContextSaver _saver;

        /// <summary>
        /// メニューボタンの設定
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // The UI culture is set before the entry is yielded, so the resource strings read
            // below come in that language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon,
                                foStrings.EngineeringCategory,
                                foStrings.ID_ACCESSORIES,
                                ChangeBnd.ChangeBindingStr.ID_RIBBON_CAPTION,
                                ChangeBnd.ChangeBindingStr.ID_CAPTION_TT,
                                null,
                                ChangeBnd.ChangeBindingIMG.bChangeBinding_x32);
        }

        protected override void OnEditorStarted()
        {
            _saver = new ContextSaver();
            // Stays 0 (TYPE_NONE) when none of the three board options is set.
            int objVisType = 0;
            fo.ui.ImportModeForm initForm = new fo.ui.ImportModeForm();
            initForm.init(ChangeBnd.ChangeBindingStr.ID_BND_CAP, true, true, false, ChangeBindingSettings.Default);
            // Cancelling stops the tool before any form is made; _saver already exists, so
            // StopTool can revert it.
            if (initForm.ShowDialog() != DialogResult.OK)
            {
                this.StopTool();
                return;
            }

            if (initForm.AllBoard)
            {
                objVisType = ChangeBnd.ObjVisType.TYPE_ALL;
            }
            else if (initForm.VisibleBoard)
            {
                objVisType = ChangeBnd.ObjVisType.TYPE_VISIBLE;
            }
            else if (initForm.SelectedBoard)
            {
                objVisType = ChangeBnd.ObjVisType.TYPE_SELECTED;
            }

            changeBinidForm = new ChangeBnd.ChangeBndForm(this, objVisType, false, initForm.DisassembleMode, initForm.AllDifferent);
            if (changeBinidForm.canRun())
            {
                ShowModalForm(changeBinidForm);
            }
            else
            {
                // The warning message is built from ID_NOBND1, the current model name and
                // ID_NOCMP.
                MessageBox.Show(ChangeBnd.ChangeBindingStr.ID_NOBND1 + bCAD.getModelName(false) + ChangeBnd.ChangeBindingStr.ID_NOCMP,
                ChangeBnd.ChangeBindingStr.ID_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reached after the modal form returns or after the warning, so every run that gets
            // past the first dialog ends here.
            this.StopTool();
        }

        //停止するとき
        public override void StopTool()
        {
            _saver.revert();
            // Only a form still shown modally is closed, and the field is cleared.
            if (changeBinidForm != null && changeBinidForm.Modal == true)
            {
                changeBinidForm.Close();
                changeBinidForm = null;
            }
            bCAD.objectUnMarkAll();
            base.StopTool();
        }        
    }
}
