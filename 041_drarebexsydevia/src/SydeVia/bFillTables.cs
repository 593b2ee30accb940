/*
 * Fills tables as a bCAD tool. On start it opens a database connection, renames the Shelving row
 * that has the given block alias, and adds rows to the cash desk and shelving tables through
 * DBAccess.createDataRow. It offers no real UI entry.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using CyteRel.bCAD4;

using drarebex.sys;
using drarebex.sydevia.cashdesk;
using drarebex.sydevia.nonfood;
using drarebex.sydevia.shelving;
using drarebex.sydevia;

namespace SydeVia
{
    [CyteRel.bCAD4.Plugin("SydeVia.FillTables")]
    public class bFillTables : CyteRel.bCAD4.bCADEditor
    {
        /*
         * Apllication specific entry point
         * Returns information about tool in UI and current application
         */
        public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            CyteRel.bCAD4.bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            // Yields a single null entry instead of a ToolUIEnrty, so no button is described.
            yield return null;
        }

        /*
         * Apllication specific entry
         * Executes when c# code is executed in bCAD
         */
        protected override void OnEditorStarted()
        {
            DBAccess db = new DBAccess();
            db.openConnection(false);

            object recsAffected = 0;
            // Only the row whose BlockAlias matches gets the new ObjectName. recsAffected receives
            // a value, but nothing reads it.
            db.getConnection().Execute("UPDATE Shelving SET ObjectName = 'Стойка стеллажа двусторонняя 165/30х60' " +
                "WHERE BlockAlias = 'SUPPORT_INSULAR_1650'", out recsAffected, -1);

            // Rows go into the table named by tblName, here CashDesk.
            addStreamCD(db, "CashDesk");
            db.createDataRow("Shelving", "SNAKE_LEFTSIDE1990", @"SnakeLeftSide_1990", "Боковина Змейка левая 1990", true, true);
            db.createDataRow("Shelving", "SNAKE_SUPPORT1990", @"SnakeSupport_1990", "Стойка в сборе Змейка 1990", true, true);
        }

        /*
         * Makes file name from string
         */
        private string getBlockAlias(string str)
        { 
            char[] chars = str.ToCharArray();

            for (int i = 0; i < chars.Length; ++i)
            {
                if ((chars[i] == ' ') || (chars[i] == '-') || (chars[i] == '/'))
                {
                    chars[i] = '_';
                }
            }

            return new string(chars);
        }

        private void addStreamCD(DBAccess db, string tblName)
        {
            // Both cash desk rows pass a null third argument where the Shelving rows pass a block
            // file name, and false where those pass true as the next flag.
            db.createDataRow(tblName, @"BOX_560", (string)null, "Бокс", false, true);
            db.createDataRow(tblName, @"CASHBOX_560", (string)null, "Денежный ящик", false, true);
        }
    }//class bFillTables
}//namespace SydeVia
