/*
 * Registers a screw insertion tool with the bCAD host and holds rows of nut dimensions. bScrew1
 * reports one gallery entry, switching the language and the thread's UI culture first so the
 * localised resource strings come out in that language, and StartInitFunction prepares the tool
 * name, error text and Screw1Form dialog before deferring to the template base. The two nut
 * classes only copy fixed positions of a float array into fields.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.Bolt
    {
    [PluginAttribute("ESKD.Screw1")]
    public class bScrew1 : drarebex.util.editor.bInsertObjectsTemplate
        {
        private int page;
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
            {
            // Because GetUIInfo is an iterator, these culture changes run only when the caller
            // starts enumerating, and they stay in effect on the calling thread afterwards.
            CyteRel.bCAD4.bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(langID);
            var entry = new ToolUIEnrty(CyteRel.bCAD4.bcadVers.Standard, Properties.Strings.ID_ESKD, Properties.Strings.Fasteners,
                Properties.Strings.IDS_SCREW1, Properties.Resources.Screw1_x16);
            entry._galleryName = Properties.Strings.Fasteners;
            yield return entry;
            }

        public override bool StartInitFunction()
            {
            AppName = Properties.Strings.IDS_SCREW1;
            MsgErrCreateObjects = drarebex.drarebexStrings.ErrCreateObjectsFailed;
            // All three fields are set before base.StartInitFunction runs, and its result is this
            // method's result.
            _mainForm = new Screw1Form(page);
            return base.StartInitFunction();
            }
        }
    class HexagonNutPrGradeB
        {
        internal float d;
        internal float pMax;
        internal float pMin;
        internal float s1;
        internal float s2;
        internal float e1;
        internal float e2;
        internal float dw1;
        internal float dw2;
        internal float h1;
        internal float h2;
        internal float hw;
        /// <summary>
        /// Reads data[0] to data[11] in field order; a shorter array throws
        /// IndexOutOfRangeException and entries past index 11 are ignored.
        /// </summary>
        public HexagonNutPrGradeB(float[] data)
            {
            d = data[0];
            pMax = data[1];
            pMin = data[2];
            s1 = data[3];
            s2 = data[4];
            e1 = data[5];
            e2 = data[6];
            dw1 = data[7];
            dw2 = data[8];
            h1 = data[9];
            h2 = data[10];
            hw = data[11];
            }

        }
    class HexagonNutPrGradeA
        {
        internal float d;
        internal float pMax;
        internal float pMin;
        internal float s1;
        internal float s2;
        internal float e1;
        internal float e2;
        internal float dw1;
        internal float dw2;
        internal float h1;
        internal float h2;
        /// <summary>
        /// Same layout as the grade B class minus its last field: needs at least 11 entries,
        /// data[0] to data[10].
        /// </summary>
        public HexagonNutPrGradeA(float[] data)
            {
            d = data[0];
            pMax = data[1];
            pMin = data[2];
            s1 = data[3];
            s2 = data[4];
            e1 = data[5];
            e2 = data[6];
            dw1 = data[7];
            dw2 = data[8];
            h1 = data[9];
            h2 = data[10];
            }
        }
    }
