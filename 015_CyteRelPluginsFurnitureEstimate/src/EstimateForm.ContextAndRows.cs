// Members of the estimate window that none of its pieces held, written from their callers: the tool's context and
// scope kept by init, the messages, the column names of the Access tables, the material rows of the view and of
// Excel, and the work rows of the costing.
namespace CyteRel.Plugins.Furniture.Estimate
{
    using System;
    using CyteRel.bCAD4;
    using fo;
    using fo.util;

    public partial class EstimateForm
    {
        private static bCADEditor _ctxt;
        private static bool _disassembly;
        private static ObjectCreator _objectCreator;

        private static string APP_NAME = "Estimate";
        public static string ENTER_BIGER = foStrings.IDS_ENTER_VALUE_BIGGER;
        public static string ERROR = foStrings.IDS_ERROR;
        private static string CANTLOADDATA = foStrings.ID_CANTLOADDATA;
        private static string NO_CURRENCY = foStrings.ID_NO_CURRENCY;
        private static string NO_MAIN_CURRENCY = foStrings.ID_NO_MAIN_CURRENCY;

        // Column names of the Access tables (ten characters at most): number, code, name, unit, calculated count,
        // overdraft factor, count, unit price, price in the item's currency, price in the main currency, work time,
        // markup, currency, job unit.
        private static readonly string[] m_DBF_Col = { "NUM", "CODE", "NAME", "UNIT", "CALCCOUNT", "FACTOR", "COUNT",
            "PRICE", "PRICEORIG", "PRICEMAIN", "TIME", "MARKUP", "CURRENCY", "JOBUNIT" };

        /// <summary>
        /// One material row in the column order of getMaterialExcelHeader (Excel: slot 0 left for the number, each
        /// amount and its currency in two cells) or of the material view (amount and currency joined).
        /// </summary>
        private void copyMatPart(string[] to, EstMatPart from, bool excelExport)
        {
            int i = 0;
            if (excelExport)
                ++i;
            to[i++] = FurUtil.getFullName(from._name, from.path, _showFullpath, null);
            if (_showCode)
                to[i++] = from.code;
            to[i++] = from.measure;
            to[i++] = drarebex.util.Round.round(from.calcCount, 3, delim, true);
            to[i++] = drarebex.util.Round.round(from.koeff, 3, delim, true);
            to[i++] = drarebex.util.Round.round(from.count, 3, delim, true);
            if (excelExport)
            {
                if (_showPricePerUnit)
                {
                    to[i++] = drarebex.util.Round.round(from.price, 2, delim, false);
                    to[i++] = from.currency;
                }
                if (_showOriginalCurrency)
                {
                    to[i++] = drarebex.util.Round.round(from.sumPrice, 2, delim, false);
                    to[i++] = from.currency;
                }
                to[i++] = drarebex.util.Round.round(from.curPrice, 2, delim, false);
                to[i++] = m_mainCurrency.indication;
            }
            else
            {
                if (_showPricePerUnit)
                    to[i++] = drarebex.util.Round.round(from.price, 2, delim, false) + " " + from.currency;
                if (_showOriginalCurrency)
                    to[i++] = drarebex.util.Round.round(from.sumPrice, 2, delim, false) + " " + from.currency;
                to[i++] = drarebex.util.Round.round(from.curPrice, 2, delim, false) + " " + m_mainCurrency.indication;
            }
            if (_showProduser)
                to[i++] = from.produser;
            if (_showComment)
                to[i++] = from.comment;
        }

        /// <summary>
        /// One work row of the costing, as fillPrCostMat writes a material row: name, code, time and unit, price in
        /// the main currency; returns that price.
        /// </summary>
        private double fillPrCostWork(string[] to, EstWork from, int idx)
        {
            int i = 0;
            to[i++] = from.name;
            if (_showCode)
                to[i++] = from.code;
            to[i++] = drarebex.util.Round.round(from.time, 2, delim, true) + " " + from.mainMeassure;
            to[i++] = drarebex.util.Round.round(from.curPrice, 2, delim, false);
            to[i++] = " " + m_mainCurrency.indication;
            if (!m_legal_bCAD && idx > -1 && idx % 2 == 1)
                to[0] = DEMODES;
            return from.curPrice;
        }
    }
}
