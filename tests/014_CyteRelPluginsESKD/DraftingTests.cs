/*
 * These tests drive the ESKD drafting tools with text scripts and check the drawing printed when
 * the last tool ended. Drawing cuts the output at the last "\n< " marker and splits it into lines,
 * and Texts takes the quoted text values from them. Run takes a snapshot of each named settings
 * class's Default instance before the script, then restores and saves it afterwards, so settings
 * that one test changes do not reach the others. Object counts come from lines starting with "
 * #".
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using Xunit;

namespace CyteRel.Plugins.ESKD.Tests
{
    /// <summary>The drafting tools (dimensions, callout, level marks, roughness, same-type holes), run through the host stand-in.</summary>
    public class DraftingTests
    {
        /// <summary>The lines of the drawing printed when the last tool ended.</summary>
        static string[] Drawing(string output)
        {
            // LastIndexOf gives the final tool's printout; if the marker is missing, it returns -1
            // and Substring throws.
            return output.Substring(output.LastIndexOf("\n< ")).Split('\n');
        }

        static string[] Texts(string output)
        {
            // Adding 6 skips the six characters of text=" and the split keeps everything up to the
            // closing quote, so a line holding text="A1" yields A1.
            return Drawing(output).Where(l => l.Contains(" text ")).Select(l => l.Substring(l.IndexOf("text=\"") + 6).Split('"')[0]).ToArray();
        }

        /// <summary>Runs a script keeping the tools' user settings as they were (they are shared by the tests).</summary>
        static string Run(string script, params string[] settingsClasses)
        {
            // The snapshots are kept as a list of pairs, so one settings object may appear more
            // than once.
            var kept = new List<KeyValuePair<ApplicationSettingsBase, Dictionary<string, object>>>();
            Assembly eskd = typeof(LinearDim).Assembly;
            foreach (string name in settingsClasses)
            {
                // A name with a comma is assembly-qualified, like FormatSettings below, and is
                // resolved by Type.GetType; any other name is looked up in the ESKD assembly. An
                // unknown name leaves t null and fails before the script runs.
                Type t = name.Contains(",") ? Type.GetType(name) : eskd.GetType(name);
                // Default is read by reflection as a static property, hence the null target.
                var st = (ApplicationSettingsBase)t.GetProperty("Default").GetValue(null);
                kept.Add(new KeyValuePair<ApplicationSettingsBase, Dictionary<string, object>>(st,
                    st.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => st[p.Name])));
            }
            try
            {
                // The output is returned even when settings restoration follows.
                return CadHost.Script.Run(script);
            }
            finally
            {
                foreach (var k in kept)
                {
                    // Each property gets its snapshot value back, then Save persists it.
                    foreach (var v in k.Value) k.Key[v.Key] = v.Value;
                    k.Key.Save();
                }
            }
        }

        /// <summary>
        /// The full name of the dimension settings class in the ESKD assembly, passed to Run.
        /// </summary>
        const string DimSettings = "CyteRel.Plugins.ESKD.Dimensions.DimSettings";

        [Fact]
        public void AngleValue_DimensionsTheArcPicked()
        {
            // The circle has radius 50, so (50, 0) is on it; the full circle gives an angle of
            // 360° 00'.
            string o = Run("add circle 0 0 50\ntool ESKD.AngleValue\npoint 50 0\nok\nmouse move 0 80\npoint 0 80\nesc\nend\n");
            Assert.DoesNotContain("\n! ", o);
            Assert.Contains("360° 00'", Texts(o));
            // The dimension must be a top-level group, with no " in=#", on the dimensions layer.
            Assert.Contains(Drawing(o), l => l.Contains(" group layer=Размеры ") && !l.Contains(" in=#"));
        }

        [Fact]
        public void AngleValue_PickOffTheArc_MakesNothing()
        {
            string o = Run("add circle 0 0 50\ntool ESKD.AngleValue\npoint 200 200\nesc\nend\n");
            // (200, 200) is about 283 from the centre, off the circle, so the only object is the
            // circle itself.
            Assert.Equal(1, Drawing(o).Count(l => l.StartsWith("  #")));
        }

        [Fact]
        public void CalloutValue_PutsTheTextOnALeader()
        {
            string o = Run("tool ESKD.CalloutValue\nset edtData A1\npress butInsert\npoint 10 10\nmouse move 40 30\npoint 40 30\ncancel\nend\n", DimSettings);
            Assert.Contains("A1", Texts(o));
            // The leader's polyline box runs from the first point (10, 10) to the second (40, 30).
            Assert.Contains(Drawing(o), l => l.Contains(" pline ") && l.Contains("box=(10 10 0)-(40 30 0)"));
        }

        [Fact]
        public void CalloutValue_EmptyText_CannotBeInserted()
        {
            string o = Run("tool ESKD.CalloutValue\nset edtData \"\"\npress butInsert\ncancel\nend\n", DimSettings);
            // An empty text leaves the drawing with no objects at all.
            Assert.Equal(0, Drawing(o).Count(l => l.StartsWith("  #")));
        }

        /// <summary>A chain measures each dimension from the end of the one before; one base measures all from the first point.</summary>
        [Theory]
        [InlineData("rButCont", "100", "150")]
        [InlineData("rButOneBase", "100", "250")]
        public void LinearDim_ChainOrOneBase(string mode, string first, string second)
        {
            // The line has points at x 0, 100 and 250. In a chain, the second dimension runs from
            // 100 to 250, which gives 150. With one base, it runs from 0 to 250, which gives 250.
            // Empty texts are dropped before comparing.
            string o = Run("add line 0 0 0 100 0 0 250 0 0\ntool ESKD.LinearDim\nset " + mode + " true\nset rButHoriz true\nok\n" +
                "point 0 0\npoint 100 0\nok\nmouse move 50 20\npoint 50 20\npoint 250 0\nok\nmouse move 170 30\npoint 170 30\nesc\nend\n", DimSettings);
            Assert.DoesNotContain("\n! ", o);
            Assert.Equal(new[] { first, second }, Texts(o).Where(t => t != "").ToArray());
        }

        /// <summary>The mark shows the height above the zero point, in metres or (a user setting) in millimetres.</summary>
        [Fact]
        public void OrdinateValue_MarksTheLevelAboveZero()
        {
            // Zero is set at (0, 0) and the level point is 2000 above it.
            string o = Run("tool ESKD.OrdinateValue\npoint 0 0\npoint 0 2000\nset edtCaption A\npress butOK\n" +
                "mouse move 30 2040\npoint 30 2040\nesc\nend\n", DimSettings);
            Assert.DoesNotContain("\n! ", o);
            string[] t = Texts(o);
            // The printout lists the level value first and the caption second.
            Assert.Equal("A", t[1]);
            // 2000 mm prints as +2 in metres or +2000 in millimetres.
            Assert.Contains(t[0], new[] { "+2", "+2000" });
        }

        [Fact]
        public void Roughness_SignIsInsertedAtThePoint()
        {
            string o = Run("tool ESKD.Roughness\nset cboRPar Ra\nset cboRParUp 6.3\nset edtShelf A\nok\npoint 50 50\ncancel\nend\n",
                "CyteRel.Plugins.ESKD.Roughness.RoughnessSettings");
            Assert.DoesNotContain("\n! ", o);
            // Only the roughness value and the shelf text are printed, in that order.
            Assert.Equal(new[] { "6.3", "A" }, Texts(o));
            // A box whose lower corner ends " 50 0)" puts the sign's lowest y at the picked 50.
            Assert.Contains(Drawing(o), l => l.Contains(" group ") && l.Contains("box=(") && l.Contains(" 50 0)-("));
        }

        [Fact]
        public void OTC_HoleOfTheDiameterGiven()
        {
            string o = Run("tool ESKD.OTC\nset edtD 8\npress butFinish\npoint 20 20\ncancel\nend\n", "CyteRel.Plugins.ESKD.OneTypeCir.OTCSettings");
            // Diameter 8 at (20, 20) gives radius 4, so the box runs from (16, 16) to (24, 24).
            Assert.Contains(Drawing(o), l => l.Contains(" arc ") && l.Contains("box=(16 16 0)-(24 24 0)"));
        }

        /// <summary>A diameter that does not read keeps the one given before.</summary>
        [Fact]
        public void OTC_UnreadableDiameter_KeepsTheLastOne()
        {
            string o = Run("tool ESKD.OTC\nset edtD 8\npress butFinish\npoint 20 20\ncancel\ntool ESKD.OTC\nset edtD abc\npress butFinish\npoint 20 20\ncancel\nend\n",
                "CyteRel.Plugins.ESKD.OneTypeCir.OTCSettings");
            // Both runs draw the same hole: the unreadable "abc" keeps the 8 from the first run,
            // so two arcs share the box.
            Assert.Equal(2, Drawing(o).Count(l => l.Contains(" arc ") && l.Contains("box=(16 16 0)-(24 24 0)")));
        }

        [Fact]
        public void OTC_InsertCancelled_LeavesNothing()
        {
            string o = Run("tool ESKD.OTC\npress butFinish\nesc\ncancel\nend\n", "CyteRel.Plugins.ESKD.OneTypeCir.OTCSettings");
            // Esc during the insert cancels it, so no object stays.
            Assert.Equal(0, Drawing(o).Count(l => l.StartsWith("  #")));
        }

        /// <summary>
        /// The comma makes Run resolve this name with Type.GetType.
        /// </summary>
        const string FormatSettings = "FormatINI.FormatSettings, 019_FormatINI";

        [Fact]
        public void Format_FrameAndTitleBlockOfTheSheetChosen()
        {
            string o = Run("tool ESKD.Format\nset cboFormat 1\nset chkVert true\nset cboType 0\nset edtScaleF 1\nset edtDevelop Ivanov\npress butInsert\npoint 10 10\ncancel\nend\n", FormatSettings);
            Assert.DoesNotContain("\n! ", o);
            // A vertical A4 sheet is 210 x 297, so at scale 1 and base (10, 10) the frame spans
            // (10, 10) to (220, 307).
            Assert.Contains(Drawing(o), l => l.Contains(" pline layer=Формат ") && l.Contains("box=(10 10 0)-(220 307 0)"));
            Assert.Contains("Ivanov", Texts(o));
            Assert.Contains("Формат А4", Texts(o));
        }

        /// <summary>By rectangle: the scale is the rectangle over the sheet less its margins (370 x 464 on A4 gives 2).</summary>
        [Fact]
        public void Format_ByRectangle_ScalesTheSheetToIt()
        {
            string o = Run("tool ESKD.Format\nset cboFormat 1\nset chkVert true\nset cboType 0\nset cboMul 0\npress butRect\npoint 0 0\npoint 370 464\npoint 0 0\ncancel\nend\n", FormatSettings);
            // At scale 2, the 210 x 297 frame becomes 420 x 594 from (0, 0).
            Assert.Contains(Drawing(o), l => l.Contains(" pline layer=Формат ") && l.Contains("box=(0 0 0)-(420 594 0)"));
        }

        [Fact]
        public void Format_UnreadableScale_KeepsTheDialog()
        {
            string o = Run("tool ESKD.Format\nset edtScaleF abc\npress butInsert\ncancel\nend\n", FormatSettings);
            // The dialog ends only through the script's cancel, because the insert with an
            // unreadable scale did not close it.
            Assert.Contains("(FormatForm) <- cancel", o);
            // Nothing is drawn when the scale does not read.
            Assert.Equal(0, Drawing(o).Count(l => l.StartsWith("  #")));
        }
    }
}
