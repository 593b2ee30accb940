/*
 * Import tool of the furniture data bank. It offers one toolbar entry, and on start it tries to
 * lock the bank. If the lock succeeds and the data loads, it shows the ExpImpForm dialog modally.
 * It then stops itself, and stopping closes the form and releases the lock only if this tool took
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bImport")]
    public class bImport : bCADEditor
    {
        private ExpImp.ExpImpForm _mainForm;
        private bool lockDB = false;

        /// <summary>
        /// The language and UI culture are set when the sequence is enumerated, before the entry is
        /// built, so the foStrings labels come out in that language.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

                    yield return new ToolUIEnrty(bcadVers.Salon, foStrings.DataBankCategory, foStrings.PanelDataBank,
                       foStrings.ID_IMPORT, foStrings.ID_IMPORT, foIMG.Import_x16, foIMG.Import_x32);
        }


        protected override void OnEditorStarted()
        {
            // Remembered so that StopTool unlocks only a lock this tool actually holds.
            lockDB = ExpImp.ReadWriteExpImp.lockBD();
            if (lockDB) 
            {
                _mainForm = new CyteRel.Plugins.Furniture.ExpImp.ExpImpForm(this, 1);

                if (_mainForm.ReadDataOK)
                    ShowModalForm(_mainForm);
                else
                {
                    MessageBox.Show(foStrings.ID_DATA_READ_ERR,
                        foStrings.ID_IMPORT,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else 
            {
                // Appends whoLock's result so the user sees who holds the lock.
                String mess = foStrings.ID_DATA_BANK_LOCKED + "\n" + ExpImp.ReadWriteExpImp.whoLock();
                MessageBox.Show(mess, 
                        foStrings.ID_IMPORT,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs on every path, including after the modal dialog returns, so the tool always
            // ends itself.
            StopTool();
        }

        public override void StopTool()
        {
            if (_mainForm != null)
            {
                _mainForm.Close();
                _mainForm = null;
            }
            if (lockDB)
            {
                ExpImp.ReadWriteExpImp.unlockBD();
            }
            base.StopTool();
            // Forces a collection after the form and its data have been dropped.
            System.GC.Collect();
        }
    }  // End of class
}  // End of namespace
