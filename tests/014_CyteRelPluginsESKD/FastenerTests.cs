using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CyteRel.Plugins.ESKD.Tests
{
    /// <summary>The fastener and centre-hole tools, run through the host stand-in.</summary>
    public class FastenerTests
    {
        /// <summary>The top-level groups of the drawing printed when the last tool ended.</summary>
        static string[] Groups(string output)
        {
            string last = output.Substring(output.LastIndexOf("\n< "));
            return last.Split('\n').Where(l => l.Contains(" group ") && !l.Contains(" in=#")).ToArray();
        }

        /// <summary>A printed object's box: x and y of its lower left and upper right corners.</summary>
        static double[] Bounds(string line)
        {
            Match m = Regex.Match(line, @"box=\(([-\d.]+) ([-\d.]+) [-\d.]+\)-\(([-\d.]+) ([-\d.]+) ");
            return Enumerable.Range(1, 4).Select(i => double.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>Whether a printed object's box holds the point (x, y).</summary>
        static bool Holds(string line, double x, double y)
        {
            double[] v = Bounds(line);
            return v[0] <= x && x <= v[2] && v[1] <= y && y <= v[3];
        }

        /// <summary>The width and height of a printed object's box.</summary>
        static double[] Size(string line)
        {
            double[] v = Bounds(line);
            return new[] { v[2] - v[0], v[3] - v[1] };
        }

        static string Insert(string tool, string settings = "")
        {
            return CadHost.Script.Run("tool " + tool + "\n" + settings + "ok\npoint 100 50\ncancel\nend\n");
        }

        [Theory]
        [InlineData("ESKD.bNut1", "ГОСТ 5915")]
        [InlineData("ESKD.bNut2", "ГОСТ 3032")]
        [InlineData("ESKD.bBolt2", "ГОСТ 7798")]
        [InlineData("ESKD.Screw1", "ГОСТ 1491")]
        [InlineData("ESKD.Screw3", "ГОСТ 7883")]
        [InlineData("ESKD.Screw4", "ГОСТ 1476")]
        [InlineData("ESKD.Screw5", "ГОСТ 10336")]
        [InlineData("ESKD.Rivet", "ГОСТ 10299")]
        public void Fastener_IsDrawnNamedByItsStandard_AtThePickedPoint(string tool, string standard)
        {
            string o = Insert(tool);
            Assert.DoesNotContain("\n! ", o);
            string g = Assert.Single(Groups(o));
            Assert.Contains(standard, g);
            Assert.True(Holds(g, 100, 50), g);
        }

        [Fact]
        public void CentreHole_IsPlacedAtEachPointGiven()
        {
            string[] g = Groups(CadHost.Script.Run("tool ESKD.bC_Holes\nok\npoint 80 80\npoint 90 90\nesc\nend\n"));
            Assert.Equal(2, g.Length);
            Assert.True(Holds(g[0], 80, 80) && Holds(g[1], 90, 90), string.Join("\n", g));
            Assert.All(g, l => Assert.Contains("GOST 14034", l));
        }

        /// <summary>The drawn objects are the insert's source: none stays when the insert is cancelled.</summary>
        [Fact]
        public void InsertCancelled_LeavesNothing()
        {
            string o = CadHost.Script.Run("tool ESKD.bNut1\nok\nesc\nend\n");
            Assert.DoesNotContain("\n! ", o);
            Assert.Contains("drawing: 0 objects", o);
        }

        /// <summary>A typed angle (degrees) turns the nut, 90 by a quarter turn; a text that does not read keeps the angle it had.</summary>
        [Fact]
        public void TypedAngle_TurnsTheNut_UnreadableTextKeepsTheAngle()
        {
            try
            {
                string plain = Assert.Single(Groups(Insert("ESKD.bNut1", "set edtAngle 0\n")));
                string bad = Assert.Single(Groups(Insert("ESKD.bNut1", "set edtAngle abc\n")));
                string turned = Assert.Single(Groups(Insert("ESKD.bNut1", "set edtAngle 90\n")));
                string Box(string l) => Regex.Match(l, @"box=\S+ \S+ \S+").Value;
                Assert.Equal(Box(plain), Box(bad));
                Assert.Equal(Size(plain)[0], Size(turned)[1], 2);
                Assert.Equal(Size(plain)[1], Size(turned)[0], 2);
            }
            finally
            {
                Insert("ESKD.bNut1", "set edtAngle 0\n");
            }
        }

        /// <summary>A line width that does not read keeps the width the nut had: it is not drawn or kept as NaN.</summary>
        [Theory]
        [InlineData("ESKD.bNut1")]
        [InlineData("ESKD.bNut2")]
        public void UnreadableLineWidth_KeepsTheWidth(string tool)
        {
            try
            {
                string o = Insert(tool, "set tabCtrl 1\nset chBoxLineWidth true\nset edtLW xyz\n");
                Assert.Contains(" width=", o);
                Assert.DoesNotContain("width=NaN", o);
            }
            finally
            {
                Insert(tool, "set tabCtrl 1\nset chBoxLineWidth false\n");
            }
        }

        /// <summary>Screw 4 is drawn with the line width typed into its box and keeps the angle typed.</summary>
        [Fact]
        public void Screw4_TakesTheTypedLineWidthAndAngle()
        {
            object settings = typeof(Bolt.bNut1).Assembly.GetType("CyteRel.Plugins.ESKD.Bolt.BoltSettings").GetProperty("Default").GetValue(null);
            try
            {
                Assert.Contains(" width=0.7 ", Insert("ESKD.Screw4", "set tabCtrl 1\nset chBoxLineWidth true\nset edtLW 0.7\nset edtAngle 90\n"));
                Assert.Equal(90.0, (double)settings.GetType().GetProperty("S_B_angle").GetValue(settings));
            }
            finally
            {
                Insert("ESKD.Screw4", "set tabCtrl 1\nset edtAngle 0\nset chBoxLineWidth false\n");
            }
        }

        /// <summary>Screw 1 is drawn at the scale chosen in its list.</summary>
        [Fact]
        public void Screw1_IsDrawnAtTheChosenScale()
        {
            try
            {
                double[] full = Size(Assert.Single(Groups(Insert("ESKD.Screw1", "set cboScale 12\n"))));
                double[] twice = Size(Assert.Single(Groups(Insert("ESKD.Screw1", "set cboScale 13\n"))));
                Assert.Equal(2 * full[0], twice[0], 2);
                Assert.Equal(2 * full[1], twice[1], 2);
            }
            finally
            {
                Insert("ESKD.Screw1", "set cboScale 12\n");
            }
        }

        /// <summary>The dialog offers the size chosen last (kept in the user settings).</summary>
        [Fact]
        public void ChosenSize_IsOfferedAgain()
        {
            try
            {
                string first = Assert.Single(Groups(Insert("ESKD.bNut1", "set cboD 3\n")));
                string again = Assert.Single(Groups(Insert("ESKD.bNut1")));
                Assert.Equal(Regex.Match(first, "kind=\"[^\"]*\"").Value, Regex.Match(again, "kind=\"[^\"]*\"").Value);
                Assert.NotEqual(Regex.Match(first, "kind=\"[^\"]*\"").Value, Regex.Match(Assert.Single(Groups(Insert("ESKD.bNut1", "set cboD 0\n"))), "kind=\"[^\"]*\"").Value);
            }
            finally
            {
                Insert("ESKD.bNut1", "set cboD 0\n");
            }
        }

        /// <summary>The screw type and size chosen are offered again on reopening.</summary>
        [Theory]
        [InlineData("ESKD.Screw1", "set rBut3 true\nset cboD 4\n")]
        [InlineData("ESKD.Screw5", "set rBut10 true\nset cboD 3\n")]
        public void ChosenScrewType_IsOfferedAgain(string tool, string choice)
        {
            string Kind(string o) => Regex.Match(Assert.Single(Groups(o)), "kind=\"[^\"]*\"").Value;
            try
            {
                Assert.Equal(Kind(Insert(tool, choice)), Kind(Insert(tool)));
            }
            finally
            {
                Insert(tool, "set rBut1 true\nset cboD 0\n");
            }
        }

        /// <summary>A size chosen after the dialog restored the last one names the bolt and offers its lengths.</summary>
        [Fact]
        public void Bolt_IsNamedByTheSizeChosen_AfterTheLastOneIsRestored()
        {
            try
            {
                Assert.Contains("Болт12 - 6g X 14 ", Assert.Single(Groups(Insert("ESKD.bBolt2", "set cboD 3\n"))));
                Assert.Contains("Болт16 - 6g X 18 ", Assert.Single(Groups(Insert("ESKD.bBolt2", "set cboD 5\n"))));
            }
            finally
            {
                Insert("ESKD.bBolt2", "set cboD 0\n");
            }
        }

        /// <summary>A GOST 15589 bolt is offered the lengths of its table row (M10: from 110), not its diameter.</summary>
        [Fact]
        public void Bolt15589_IsOfferedTheLengthsOfItsRow()
        {
            try
            {
                Assert.Contains("Болт10 - 6g X 110 ГОСТ 15589", Assert.Single(Groups(Insert("ESKD.bBolt2", "set rButH1 true\nset rButC1 true\nset cboStName 4\n"))));
            }
            finally
            {
                Insert("ESKD.bBolt2", "set cboStName 0\nset cboD 0\n");
            }
        }

        /// <summary>A GOST 7811 bolt (head 1, shank 2, second standard) is offered again on reopening.</summary>
        [Fact]
        public void Bolt7811_IsOfferedAgain()
        {
            try
            {
                Assert.Contains("ГОСТ 7811", Assert.Single(Groups(Insert("ESKD.bBolt2", "set rButH1 true\nset rButC2 true\nset cboStName 1\n"))));
                Assert.Contains("ГОСТ 7811", Assert.Single(Groups(Insert("ESKD.bBolt2"))));
            }
            finally
            {
                Insert("ESKD.bBolt2", "set rButC1 true\nset cboStName 0\nset cboD 0\n");
            }
        }

        /// <summary>A click on the empty form or types page of nut 2 keeps the type chosen.</summary>
        [Fact]
        public void Nut2_ClickOnEmptySpace_KeepsTheType()
        {
            using (var f = new Bolt.Nut2Form(0))
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(Bolt.Nut2Form).GetMethod("picBoxN3_click", flags).Invoke(f, new object[] { null, System.EventArgs.Empty });
                var click = typeof(System.Windows.Forms.Control).GetMethod("OnClick", flags);
                click.Invoke(f, new object[] { System.EventArgs.Empty });
                click.Invoke(f.Controls.Find("tabPage1", true)[0], new object[] { System.EventArgs.Empty });
                Assert.Equal(3, typeof(Bolt.Nut2Form).GetField("state", flags).GetValue(f));
            }
        }

        /// <summary>A diameter chosen in the first list after one in the second names the hole, as it does alone.</summary>
        [Fact]
        public void CentreHole_IsNamedByTheDiameterChosenLast()
        {
            string Kind(string s) => Regex.Match(Assert.Single(Groups(CadHost.Script.Run("tool ESKD.bC_Holes\n" + s + "ok\npoint 80 80\nesc\nend\n"))), "kind=\"[^\"]*\"").Value;
            try
            {
                Assert.Equal(Kind("set cboD 4\n"), Kind("set cboD1 2\nset cboD 4\n"));
            }
            finally
            {
                Kind("set cboD 0\n");
            }
        }

        /// <summary>A head size or a length picked for the bolt sets the row and the length it is named with.</summary>
        [Fact]
        public void Bolt_SizePickedInTheKOrLList_SetsTheRowAndName()
        {
            string Kind(string s) => Regex.Match(Assert.Single(Groups(Insert("ESKD.bBolt2", s))), "kind=\"[^\"]*\"").Value;
            try
            {
                Assert.Equal(Kind("set cboD 3\n"), Kind("set cboD 0\nset cboK 3\n"));
                Assert.Contains(" X 16 ", Kind("set cboD 0\nset cboL 4\n"));
            }
            finally
            {
                Insert("ESKD.bBolt2", "set cboD 1\nset cboD 0\n");
            }
        }

        /// <summary>An E, H or S size picked for nut 1 moves the other size lists to its row.</summary>
        [Fact]
        public void Nut1_SizePickedInTheEList_SetsTheRow()
        {
            string Kind(string s) => Regex.Match(Assert.Single(Groups(Insert("ESKD.bNut1", s))), "kind=\"[^\"]*\"").Value;
            try
            {
                Assert.Equal(Kind("set cboD 3\n"), Kind("set cboD 0\nset cboE 3\n"));
            }
            finally
            {
                Insert("ESKD.bNut1", "set cboD 0\n");
            }
        }

        /// <summary>The hexagon-head screw's cross axes in the head view reach past its corners.</summary>
        [Fact]
        public void Screw4_HexagonHeadAxes_ReachPastTheCorners()
        {
            try
            {
                string[] o = Insert("ESKD.Screw4", "set rButH6 true\nset tabCtrl 1\nset rButTop true\nset chBoxDrawAxes true\n").Split('\n');
                Assert.True(Size(o.Last(l => l.Contains(" pline ")))[1] > Size(o.First(l => l.Contains(" pline ")))[1]);
            }
            finally
            {
                Insert("ESKD.Screw4", "set rButH1 true\nset tabCtrl 1\nset rButMain true\nset chBoxDrawAxes true\n");
            }
        }

        /// <summary>A fastener dialog's angle arrows step by the step typed in its box.</summary>
        [Theory]
        [InlineData(typeof(Bolt.RivetForm), "_angle")]
        [InlineData(typeof(Bolt.Nut1Form), "angle")]
        [InlineData(typeof(Bolt.Screw4Form), "angle")]
        public void AngleArrows_UseTheTypedStep(System.Type form, string angle)
        {
            using (var f = (System.Windows.Forms.Form)System.Activator.CreateInstance(form, 1))
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                form.GetMethod("picBoxA1_click", flags).Invoke(f, new object[] { null, System.EventArgs.Empty });
                f.Controls.Find("edtStep", true)[0].Text = "10";
                form.GetMethod("picAngleUp_click", flags).Invoke(f, new object[] { null, System.EventArgs.Empty });
                Assert.Equal(10.0, (double)form.GetField(angle).GetValue(f));
            }
        }

        /// <summary>The angle-down arrow from 0 gives a negative angle that the rivet dialog accepts.</summary>
        [Fact]
        public void Rivet_AngleDownFromZero_KeepsInsertEnabled()
        {
            using (var f = new Bolt.RivetForm(1))
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(Bolt.RivetForm).GetMethod("picBoxA1_click", flags).Invoke(f, new object[] { null, System.EventArgs.Empty });
                typeof(Bolt.RivetForm).GetMethod("picAngleDown_click", flags).Invoke(f, new object[] { null, System.EventArgs.Empty });
                Assert.True(f._angle < 0 && f.Controls.Find("butFinish", true)[0].Enabled, f._angle.ToString());
            }
        }

        /// <summary>"Own line width" is kept as the inverse of the automatic-width setting, as the dialog reads it back.</summary>
        [Fact]
        public void OwnLineWidthChoice_StaysOnReopening()
        {
            object settings = typeof(Bolt.bNut1).Assembly.GetType("CyteRel.Plugins.ESKD.Bolt.BoltSettings").GetProperty("Default").GetValue(null);
            var autoWidth = settings.GetType().GetProperty("NutsAutoWidth");
            try
            {
                Insert("ESKD.bNut1", "set chBoxLineWidth true\n");
                Assert.False((bool)autoWidth.GetValue(settings));
                Insert("ESKD.bNut1");
                Assert.False((bool)autoWidth.GetValue(settings));
            }
            finally
            {
                Insert("ESKD.bNut1", "set chBoxLineWidth false\n");
            }
        }
    }
}
