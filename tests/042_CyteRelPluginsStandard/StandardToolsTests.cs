/*
 * Tests that drive each tool of the Standard plugin by name through Script.Run, which takes one
 * newline-separated script (add, tool, pick, point, set, press, key, value, ok, cancel, esc) and
 * returns a text log, then check the resulting Drawing through Bounds, Points, Find, Area and
 * Length. The helpers below wrap the calls every test repeats, and Run fails a test as soon as the
 * log shows an exception. The tests assume ids count from 1 in creation order and that each
 * Script.Run starts from an empty drawing: several tests reuse the same ids across runs, such as
 * Box(3) in both halves of the cone test. The xUnit "host" collection keeps these tests from
 * running in parallel with the other class in it.
 */
using System;
using System.Linq;
using CadHost;
using CyteRel.bCAD4;
using Xunit;

namespace CyteRel.Plugins.Standard.Tests
{
    /// <summary>
    /// Each tool of 042 run through the host stand-in by its [Plugin] name on a short script.
    /// </summary>
    [Collection("host")]
    public class StandardToolsTests
    {
        /// <summary>
        /// Joins the arguments into one script, one command per argument, and fails the test if the
        /// log holds the "! exception" marker, so every test built on it also checks that the tool
        /// raised nothing; the log is returned for later asserts.
        /// </summary>
        static string Run(params string[] lines)
        {
            string output = Script.Run(string.Join("\n", lines));
            Assert.DoesNotContain("! exception", output);
            return output;
        }

        /// <summary>
        /// Fails at once when Bounds reports no extents for the id, rather than handing zeros on;
        /// the result is min x, y, z then max x, y, z, so UnitBox gives {0, 0, 0, 100, 100, 100}.
        /// </summary>
        static double[] Box(int id)
        {
            double[] lo = new double[3], hi = new double[3];
            Assert.True(Drawing.Bounds(new[] { id }, lo, hi));
            return new[] { lo[0], lo[1], lo[2], hi[0], hi[1], hi[2] };
        }

        /// <summary>
        /// Checks the lengths first so that a shorter actual array cannot pass on a matching
        /// prefix; digits is xUnit's decimal-place precision, three by default.
        /// </summary>
        static void Near(double[] expected, double[] actual, int digits = 3)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], digits);
        }

        /// <summary>
        /// Gives the type name that the asserts compare with, such as "pline" or "mesh".
        /// </summary>
        static string Kind(int id) { return Drawing.TypeName(Drawing.Find(id)); }

        /// <summary>
        /// A corner and three sizes, as the other boxes show: "add box 100 0 0 50 50 50" spans x
        /// 100 to 150.
        /// </summary>
        const string UnitBox = "add box 0 0 0 100 100 100";

        [Fact]
        public void Spiral_CylinderSpiralIsAPolylineAroundTheAxis()
        {
            // The axis runs from the origin up to z 100, and the third point sets a radius of 50.
            Run("tool Standard.Spiral", "set amountOfTurns 3", "set curveApproximation 12", "press btnCylinderSpiral",
                "point 0 0 0", "point 0 0 100", "point 50 0 100", "esc");
            Assert.Equal("pline", Kind(1));
            // Reaching -50 in both x and y means the curve goes all the way round the axis, and
            // its top lies at the axis end, z 100.
            Near(new double[] { -50, -50, 100 }, new[] { Box(1)[0], Box(1)[1], Box(1)[5] });
        }

        [Fact]
        public void Spiral_FlatSpiralInRingRunsFromInnerToOuterRadius()
        {
            Run("tool Standard.Spiral", "set amountOfTurns 2", "set curveApproximation 36", "press btnFlatSpiralInRing",
                "point 0 0 0", "point 10 0 0", "point 50 0 0", "esc");
            // Here p is the last point and q the first, the reverse of the cone test below.
            double[] p = Drawing.Points(1).Last(), q = Drawing.Points(1).First();
            Near(new double[] { 50, 0 }, new[] { p[0], p[1] });
            Assert.Equal(10, Math.Sqrt(q[0] * q[0] + q[1] * q[1]), 6);
        }

        [Fact]
        public void Spiral_ConeSpiralRunsFromTheVertexToTheBaseRadius()
        {
            Run("tool Standard.Spiral", "set amountOfTurns 2", "set curveApproximation 12", "press btnConeSpiral",
                "point 0 0 0", "point 0 0 100", "point 50 0 100", "esc");
            // The first point sits on the axis, at the vertex picked first; the last reaches the
            // base plane at z 100, and its radius may fall anywhere from 45 to 50.
            double[] p = Drawing.Points(1).First(), q = Drawing.Points(1).Last();
            Assert.Equal(0, Math.Sqrt(p[0] * p[0] + p[1] * p[1]), 6);
            Assert.Equal(100, q[2], 6);
            Assert.InRange(Math.Sqrt(q[0] * q[0] + q[1] * q[1]), 45, 50);
        }

        [Fact]
        public void Stairs_AreCreatedAndCopiedToThePickedPoints()
        {
            // Ok accepts the dialog's defaults; each of the two points places a flight, esc ends
            // the placing and cancel closes the dialog.
            Run("tool Standard.Stairs", "ok", "point 100 0 0", "point 500 0 0", "esc", "cancel");
            int[] ids = Drawing.TopLevel().Select(e => e.Id).ToArray();
            Assert.Equal(2, ids.Length);
            // The picks are 400 apart in x, and so are the two flights' minimum x values.
            Assert.Equal(400, Box(ids[1])[0] - Box(ids[0])[0], 6);
        }

        [Fact]
        public void Stairs_SpiralHandrailsStayInPlaceWithoutPosts()
        {
            // Builds a spiral flight with both handrails, with posts on or off, and returns the
            // bounds of every polyline member of the top-level objects, written to three decimals
            // so the two runs can be compared as strings.
            Func<string, string[]> rails = posts =>
            {
                Run("tool Standard.Stairs", "set cboType Spiral", "set chBoxHandrailL true", "set chBoxHandrailR true",
                    "set chBoxBalustradeL " + posts, "set chBoxBalustradeR " + posts, "ok", "point 0 0 0", "esc", "cancel");
                return Drawing.TopLevel().SelectMany(e => e.Members).Where(id => Kind(id) == "pline")
                    .Select(id => string.Join(" ", Box(id).Select(v => v.ToString("F3")))).ToArray();
            };
            string[] withPosts = rails("true");
            Assert.Equal(2, withPosts.Length);
            // Equal bounds with and without posts show that the rails do not depend on the posts.
            Assert.Equal(withPosts, rails("false"));
            // A straight flight with balustrades; Run's exception check is the only assert here.
            Run("tool Standard.Stairs", "set cboType Straight", "set chBoxBalustradeL true", "set chBoxBalustradeR true", "ok",
                "esc", "cancel");
        }

        [Fact]
        public void LineWidth_SetsTheWidthOfPickedLinesAndArcs()
        {
            // The point 50 0 0 lies on the line and 230 0 0 on the circle of radius 30 about (200,
            // 0); enter ends the picking.
            Run("add line 0 0 0 100 0 0", "add circle 200 0 30", "tool Standard.bLineWidth", "point 50 0 0", "point 230 0 0",
                "key enter", "set rButEq true", "set edtWidth 0.7", "press butApply", "esc");
            Assert.Equal(0.7, Drawing.Find(1).Obj.line_width, 6);
            Assert.Equal(0.7, Drawing.Find(2).Obj.line_width, 6);
        }

        [Fact]
        public void ObjectExplode_MovesObjectsAwayFromTheCommonCentre()
        {
            // The boxes' centres are at x 50 and 250, so their common centre is 150, and a track
            // of 50 pushes each one 50 further out along x.
            Run(UnitBox, "add box 200 0 0 100 100 100", "tool Standard.ObjectExplode", "set chkUseAll true", "set tntTrack 50",
                "set cSaveOriginal false", "press btnOK");
            // Box 1 moves from 0 to -50 and box 2 from 200 to 250; with the original not saved, no
            // copies are added.
            Assert.Equal(-50, Box(1)[0], 6);
            Assert.Equal(250, Box(2)[0], 6);
        }

        [Fact]
        public void ObjectPlacer_CopiesTheObjectAlongThePath()
        {
            // The point 500 0 0 picks the path and 0 0 10 picks the box centred on x 0; with
            // rbCount the value 5 is read as a count.
            Run("add line 0 0 0 1000 0 0", "add box -10 -10 0 20 20 20", "tool Standard.ObjectPlacer", "point 500 0 0",
                "point 0 0 10", "key enter", "set txtValue 5", "set rbCount true", "press btnOK");
            Assert.Equal(6, Drawing.Objects.Count);
            // The last object made has min x 990, so being 20 wide it is centred on the path's end
            // at x 1000.
            Assert.Equal(990, Box(6)[0], 3);
        }

        [Fact]
        public void Angle3D_ReportsTheAngleAtTheVertex()
        {
            // The first point is the vertex and the arms run along x and y, so the log shows the
            // angle both as a decimal and in degrees, minutes and seconds.
            string output = Run("tool Standard.Angle3D", "point 0 0 0", "point 100 0 0", "point 0 100 0", "ok");
            Assert.Contains("90.00", output);
            Assert.Contains("90°00'00\"", output);
        }

        [Fact]
        public void ObjectRotator_TurnsObjectsAboutThePickedAxis()
        {
            // The first point picks the box and enter ends the picking; the axis is the z axis.
            Run("add box 100 0 0 50 50 50", "tool Standard.ObjectRotator", "point 120 20 10", "key enter", "point 0 0 0",
                "point 0 0 100", "set edtValue 90", "press butOK", "esc");
            // A quarter turn about z maps (x, y) to (-y, x): x from 100 to 150 becomes y from 100
            // to 150, and y from 0 to 50 becomes x from -50 to 0.
            Near(new double[] { -50, 100, 0, 0, 150, 50 }, Box(1));
        }

        [Fact]
        public void PolyLineProjector_ProjectsAPolylineOntoThePlaneOfThreePoints()
        {
            // The first three points lie in z = 0, and the next two span the polyline.
            Run("add line 0 0 50 100 0 80 100 100 20", "tool Standard.PolyLineProjector", "point 0 0 0", "point 100 100 0",
                "point 0 100 0", "point -10 -10 0", "point 200 200 0", "key enter");
            // The projection drops z from (0, 0), (100, 0) and (100, 100), so the new object 2 is
            // flat at z 0; the original stays as object 1.
            Near(new double[] { 0, 0, 0, 100, 100, 0 }, Box(2));
        }

        [Fact]
        public void PolyLineProjector_TakesAPlaneWhoseSecondPointLiesOnTheXAxis()
        {
            // The same plane as before, but given with its second point on the x axis.
            Run("add line 0 0 50 100 0 80 100 100 20", "tool Standard.PolyLineProjector", "point 0 0 0", "point 100 0 0",
                "point 0 100 0", "point -10 -10 0", "point 200 200 0", "key enter");
            Near(new double[] { 0, 0, 0, 100, 100, 0 }, Box(2));
        }

        [Fact]
        public void VertexBMove_MovesOnlyTheVerticesInTheBlock()
        {
            // Pick the box, then a block from (-10, -10) to (50, 110) that holds only the vertices
            // at x 0; they then move by (-50, 0, 0).
            Run(UnitBox, "tool Standard.VertexBMove", "point 50 50 0", "point -10 -10 0", "point 50 110 0", "point 0 0 0",
                "point -50 0 0");
            // Only the face at x 0 moves to x -50, and the far face keeps x 100.
            Near(new double[] { -50, 0, 0, 100, 100, 100 }, Box(1));
        }

        [Fact]
        public void BlockScale_ScalesTheBlockFromTheBasePoint()
        {
            // Same block; scaling by 2 from the origin sends those vertices' y and z from 100 to
            // 200 while x stays 0.
            Run(UnitBox, "tool Standard.BlockScale", "point 50 50 0", "point -10 -10 0", "point 50 110 0", "point 0 0 0", "value 2");
            Near(new double[] { 0, 0, 0, 100, 200, 200 }, Box(1));
        }

        [Fact]
        public void BlockRotate_TurnsTheBlockByTheTypedAngle()
        {
            // Same block, turned about the axis from the origin to (0, 100, 0).
            Run(UnitBox, "tool Standard.BlockRotate", "point 50 50 0", "point -10 -10 0", "point 50 110 0", "point 0 0 0",
                "point 0 100 0", "value 90");
            Assert.Equal(-100, Box(1)[0], 3);
        }

        [Fact]
        public void BlockBend_BendsTheBlock()
        {
            // This block covers the whole box, and the bend is about the y axis line; an arc of
            // 100 over a quarter turn gives 100 / (pi / 2).
            Run(UnitBox, "tool Standard.BlockBend", "point 50 50 0", "point -10 -10 0", "point 110 110 0", "point 0 0 0",
                "point 0 100 0", "value 90");
            // A quarter bend lays the 100 long block on an arc of radius 200 / pi.
            Assert.Equal(-200 / Math.PI, Box(1)[0], 3);
        }

        [Fact]
        public void BlockTwist_TwistsTheBlock()
        {
            // The whole box, twisted a quarter turn along the axis from the origin to (0, 100, 0).
            Run(UnitBox, "tool Standard.BlockTwist", "point 50 50 0", "point -10 -10 0", "point 110 110 0", "point 0 0 0",
                "point 0 100 0", "value 90");
            Assert.Equal(-100, Box(1)[0], 3);
        }

        /// <summary>
        /// Four edges of a 100 square whose corner at (100, 100) is raised to z 20; each line
        /// shares its ends with two others.
        /// </summary>
        const string Square = "add line 0 0 0 100 0 0\nadd line 0 100 0 100 100 20\nadd line 0 0 0 0 100 0\nadd line 100 0 0 100 100 20";

        [Fact]
        public void FourBorders_MakesAMeshBetweenTheFourCurves()
        {
            Run(Square, "tool Standard.FourBorders", "pick 1", "pick 2", "pick 3", "pick 4", "ok");
            // Object 5 is the mesh made after the four lines.
            Assert.Equal("mesh", Kind(5));
            // The top above 19 shows that the surface reaches the raised corner.
            Assert.True(Box(5)[5] > 19);
        }

        [Fact]
        public void ThreeBorders_MakesAMeshFromOneGeneratingAndTwoDirectingCurves()
        {
            Run("add line 0 0 0 100 0 0", "add line 0 0 0 0 100 0", "add line 100 0 0 100 100 0", "tool Standard.ThreeBorders",
                "pick 1", "pick 2", "pick 3", "ok");
            // One generating line along x slid along two parallel lines along y gives a flat 100
            // by 100 surface.
            Assert.Equal(10000, Drawing.Area(4), 3);
        }

        [Fact]
        public void TwoSliders_SlidesTheCurveAlongTheTwoDirectingCurves()
        {
            // The directing lines rise to z 50, so the slid curve should reach nearly that height.
            Run("add line 0 0 0 100 0 0", "add line 0 0 0 0 100 50", "add line 100 0 0 100 100 50", "tool Standard.TwoSliders",
                "pick 1", "pick 2", "pick 3", "ok");
            Assert.Equal("mesh", Kind(4));
            Assert.True(Box(4)[5] > 45);
        }

        [Fact]
        public void MultilineSurface_TakesAnyNumberOfCurvesEachWay()
        {
            // Esc ends each group: first the curves of one direction, then those of the other.
            Run(Square, "tool Standard.MultilineSurface", "pick 1", "pick 2", "esc", "pick 3", "pick 4", "esc", "ok");
            Assert.Equal("mesh", Kind(5));
        }

        [Fact]
        public void MultilineSurface_TakesOneDirectingCurve()
        {
            // A straight and a raised generating curve; the one directing curve bends 30 to the side.
            Run("add line 0 0 0 100 0 0", "add line 0 100 0 75 100 30 150 100 0", "add line 0 0 0 30 50 0 0 100 0",
                "tool Standard.MultilineSurface", "pick 1", "pick 2", "esc", "pick 3", "esc", "ok");
            // The expression in the next assert, (2(x - 100) - y) / sqrt(5), is a point's distance
            // from the chord line through (100, 0) and (150, 100).
            Assert.Equal("mesh", Kind(4));
            // The far edge, from (100, 0) to (150, 100), keeps the directing curve's bend of 30 off its chord.
            Assert.InRange(Drawing.Points(4).Max(p => (2 * (p[0] - 100) - p[1]) / Math.Sqrt(5)), 29, 31);
            // Rows blend from the straight curve to the raised one, so the near half stays low.
            Assert.InRange(Drawing.Points(4).Where(p => p[1] < 50).Max(p => p[2]), 10, 20);
        }

        [Fact]
        public void ConeMorpher_AndConeSweeper_MakeACone()
        {
            // Around the circle of radius 50 up to the apex at z 100, bulging out to the profile's 60.
            Run("add circle 0 0 50", "add line 50 0 0 60 0 50 0 0 100", "tool Standard.ConeMorpher", "pick 1", "pick 2", "ok");
            // The contour lies in z = 0, and the profile bulges out to x 60.
            double[] b = Box(3);
            Assert.InRange(b[2], -0.5, 0.5);
            Assert.InRange(b[3], 50, 61);
            // The profile given from the apex: the whole way round.
            Run("add circle 0 0 50", "add line 0 0 100 60 0 50 50 0 0", "tool Standard.ConeSweeper", "pick 1", "pick 2", "ok");
            // Object 3 again, in a drawing rebuilt by the new Run.
            b = Box(3);
            Assert.InRange(b[1], -61, -50);
            Assert.InRange(b[4], 50, 61);
            // The apex is at z 100, given here as the profile's first point.
            Assert.InRange(b[5], 99, 100.5);
        }

        [Fact]
        public void ConeSweeper_BulgesAllRoundAContourAwayFromTheOrigin()
        {
            // The contour is centred at (200, 0), and the profile bulges out to 60 from it.
            Run("add circle 200 0 50", "add line 200 0 100 260 0 50 250 0 0", "tool Standard.ConeSweeper", "pick 1", "pick 2", "ok");
            double[] b = Box(3);
            // The contour's own min x is 150, so a value below it shows that the bulge also
            // reaches the side facing the origin.
            Assert.InRange(b[0], 139, 150);
            Assert.InRange(b[4], 55, 61);
        }

        [Fact]
        public void ConeSweeper_BulgesEachLineAcrossItsOwnSlope()
        {
            // Each net line runs from the contour to the apex; its bulge moves points across it, not along it.
            Run("add circle 0 0 50", "add line 0 0 100 60 0 50 50 0 0", "tool Standard.ConeSweeper", "pick 1", "pick 2", "ok");
            // The points are read in runs of 30, one run per net line from the contour to the
            // apex.
            double[][] p = Drawing.Points(3).ToArray();
            for (int i = 0; i + 29 < p.Length; i += 30)
            {
                // u runs from a line's first point to its last, and l is its length.
                double[] u = Enumerable.Range(0, 3).Select(k => p[i + 29][k] - p[i][k]).ToArray();
                double l = Math.Sqrt(u.Sum(v => v * v));
                for (int j = 0; j < 30; j++)
                    Assert.Equal(j * l / 29, Enumerable.Range(0, 3).Sum(k => (p[i + j][k] - p[i][k]) * u[k]) / l, 6);
            }
        }

        [Fact]
        public void Ending_CapsTheContourUnderTheTwoCrossingArcs()
        {
            // The contour is a circle of radius 50, and the two arcs, in the xz and yz planes,
            // cross over its centre at z 50.
            Run("add circle 0 0 50", "add line 50 0 0 35 0 35 0 0 50 -35 0 35 -50 0 0", "add line 0 50 0 0 35 35 0 0 50 0 -35 35 0 -50 0",
                "tool Standard.Ending", "pick 1", "pick 2", "pick 3", "ok");
            Assert.Equal("mesh", Kind(4));
            Assert.Equal(50, Box(4)[5], 1);
            // An open contour: its first row is closed like the others, by an edge back to its start.
            Run("add line 50 -50 0 50 50 0 -50 50 0 -50 -50 0", "add line 50 0 0 35 0 35 0 0 50 -35 0 35 -50 0 0",
                "add line 0 50 0 0 35 35 0 0 50 0 -35 35 0 -50 0", "tool Standard.Ending", "pick 1", "pick 2", "pick 3", "ok");
            // The vertices are three numbers each, and the edges three ints each, whose first two
            // are vertex indices.
            EXT3D x = ((MESH3)Drawing.Find(4).Obj).Exts[0];
            // True when vertex v lies at x px, y -50, z 0.
            Func<int, double, bool> at = (v, px) => Math.Abs(x.vertices[v * 3] - px) < 1e-6 && Math.Abs(x.vertices[v * 3 + 1] + 50) < 1e-6
                && Math.Abs(x.vertices[v * 3 + 2]) < 1e-6;
            // Looks for an edge between (50, -50, 0) and (-50, -50, 0), in either order: the
            // segment from the open contour's last point back to its first.
            Assert.Contains(Enumerable.Range(0, x.edges.Length / 3), e => at(x.edges[e * 3], -50) && at(x.edges[e * 3 + 1], 50)
                || at(x.edges[e * 3], 50) && at(x.edges[e * 3 + 1], -50));
        }

        [Fact]
        public void Equidistant_MakesAnOffsetCopyOfTheMesh()
        {
            // An offset of 10 from the unit box makes copy 2.
            Run(UnitBox, "tool Standard.Equidistant", "pick 1", "set txtOffset 10", "ok");
            // A max x above 105 shows that the copy stands out past the box's 100.
            Assert.True(Box(2)[3] > 105);
        }

        [Fact]
        public void Body_MakesTheOffsetCopyAndItsWalls()
        {
            // The surface is object 5 and Body's offset copy is 6, so the walls are object 7.
            Run(Square, "tool Standard.FourBorders", "pick 1", "pick 2", "pick 3", "pick 4", "ok", "tool Standard.Body", "pick 5",
                "set txtOffset 10", "ok");
            // The walls join the surface's border (about 402.6 long) to the copy 10 away.
            Assert.InRange(Drawing.Area(7), 4020, 4030);
        }

        [Fact]
        public void MeshBorder_DrawsTheOpenBorderOfASurface()
        {
            // The border becomes object 6 after the surface at 5.
            Run(Square, "tool Standard.FourBorders", "pick 1", "pick 2", "pick 3", "pick 4", "ok", "tool Standard.MeshBorder", "pick 5");
            Assert.Equal("pline", Kind(6));
            Assert.Equal(402.58, Drawing.Length(6), 2);
        }

        [Fact]
        public void Align_MovesTheObjectsToTheTarget()
        {
            // The first point picks box 1 and the second box 2.
            Run(UnitBox, "add box 300 200 0 50 50 50", "tool Standard.Align", "point 50 50 0", "point 320 220 0", "key enter",
                "press Apply", "esc");
            // Box 2 is 50 wide and now starts at x 25, so its centre, 50, matches box 1's centre.
            Assert.Equal(25, Box(2)[0], 6);
        }

        [Fact]
        public void AxesComb_LaysTheOldAxisOntoTheNewOne()
        {
            // After the box is picked, the old axis runs along x and the new one along y; rbFirst
            // is set and chkCopy is off, so the box itself moves.
            Run("add box 0 0 0 100 10 10", "tool Standard.AxesComb", "point 50 5 0", "key enter", "point 0 0 0", "point 100 0 0",
                "point 0 0 0", "point 0 100 0", "set rbFirst true", "set chkCopy false", "ok", "esc");
            // A quarter turn about z maps (x, y) to (-y, x): x from 0 to 100 becomes y from 0 to
            // 100, and y from 0 to 10 becomes x from -10 to 0.
            Near(new double[] { -10, 0, 0, 0, 100, 10 }, Box(1));
        }

        [Fact]
        public void AxesComb_ShiftsOrTurnsOntoAParallelAxis_AndCancelLeavesNoHelperLines()
        {
            // Shared steps: pick the box and give the old axis from (0, 0) to (100, 0).
            string start = "add box 0 0 0 100 10 10\ntool Standard.AxesComb\npoint 50 5 0\nkey enter\npoint 0 0 0\npoint 100 0 0\n";
            // Along the same way the box only moves; the other way it turns a half turn in its plane.
            Run(start + "point 0 50 0\npoint 100 50 0\nset rbFirst true\nset chkCopy false\nok\nesc");
            // The new axis points the same way 50 higher, so the box only shifts to y 50 to 60.
            Near(new double[] { 0, 50, 0, 100, 60, 10 }, Box(1));
            Run(start + "point 100 50 0\npoint 0 50 0\nset rbFirst true\nset chkCopy false\nok\nesc");
            // Reversed, the map is (x, y) to (100 - x, 50 - y), so y from 0 to 10 becomes 40 to 50
            // and x keeps 0 to 100.
            Near(new double[] { 0, 40, 0, 100, 50, 10 }, Box(1));
            Run(start + "point 0 50 0\npoint 100 50 0\ncancel\nesc");
            // Cancel keeps just the box at the top level, so no helper lines are left behind.
            Assert.Single(Drawing.TopLevel());
        }

        [Fact]
        public void AxisView_TakesTwoPointsAndStartsAgain()
        {
            // Two axes are given; after the second, the tool prompts again for a start point.
            string output = Run("tool Standard.AxisView", "point 0 0 0", "point 0 0 100", "point 0 0 0", "point 100 0 0", "esc");
            // Only the status lines count, and the last one must end with the prompt.
            Assert.EndsWith("Specify axis start point", output.Split('\n').Where(l => l.Contains("status:")).Last().Trim());
            // The last axis, along X: the view turned a quarter about Y, its corner 100 units before the start.
            Near(new double[] { 0, 90, 0, 1, -100, -100 }, new[] { Drawing.View[0] * 180 / Math.PI, Drawing.View[1] * 180 / Math.PI,
                Drawing.View[2] * 180 / Math.PI, Drawing.View[3], Drawing.View[4], Drawing.View[5] });
        }

        [Fact]
        public void StretchTexture_LaysOnePictureOverThePickedMeshes()
        {
            // A short file in the temp folder gives the texture command a picture path.
            string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "042-texture.bmp");
            System.IO.File.WriteAllBytes(picture, new byte[] { 66, 77 });
            // Both boxes get the picture and are marked before the tool starts, so ok applies to
            // both.
            string output = Run("add box 0 0 0 100 50 20", "add box 200 0 0 50 50 50", "texture 1 2 " + picture, "mark 1 2",
                "tool Standard.StretchTexture", "ok");
            // Their common bounds: 250 by 50 from above, centred at (125 25 25).
            Assert.Equal(2, output.Split('\n').Count(l => l.Contains("map=(250 50 1)@(125 25 25) modified")));
        }

        [Fact]
        public void StretchTexture_OffersOneRibbonEntry()
        {
            // Tool set 0 must still give exactly one entry.
            Assert.Single(new StretchTexture().GetUIInfo(CadModuleBase.LanguageID, 0));
        }

        [Fact]
        public void ToolsOfferEachRibbonEntryOnceInEveryToolSet()
        {
            // These three are checked under both the standard and the pro tool set.
            foreach (CadModuleBase m in new CadModuleBase[] { new ObjectRotator(), new AxesComb(), new ObjectPlacer.ObjectPlacer() })
                foreach (int tools in new[] { bcadVers.StandardTools, bcadVers.ProTools })
                    Assert.Single(m.GetUIInfo(CadModuleBase.LanguageID, tools));
            // These are checked under tool set 0 only.
            foreach (CadModuleBase m in new CadModuleBase[] { new AxesViev(), new Spirals.Spiral(), new PolyLineProjector(),
                new Tangent.bTang2ElArc(), new Tangent.bTangCirclesBy2Line(), new Tangent.bTangElArcByArcPoint(), new Tangent.bTangElArcFromExtPoint() })
                Assert.Single(m.GetUIInfo(CadModuleBase.LanguageID, 0));
            // Align is the one tool here that offers four entries.
            Assert.Equal(4, new Align.Align().GetUIInfo(CadModuleBase.LanguageID, 0).Count());
        }

        [Fact]
        public void MeshObjEditor_OpensItsPanelForThePickedMesh()
        {
            // Picks the box; the log must show its editor panel before cancel.
            string output = Run(UnitBox, "tool Standard.MeshObjEditor", "point 50 50 0", "key enter", "cancel");
            Assert.Contains("(EditorObjForm)", output);
        }

        [Fact]
        public void MeshObjEditor_MovesAndTurnsThePickedVertices()
        {
            // The two top vertices at x 100 go up 50, then turn a typed 90 degrees about the origin.
            Run(UnitBox, "tool Standard.MeshObjEditor", "point 50 50 0", "key enter", "point 100 100 100", "point 100 0 100",
                "set tabControl1 1", "press butMove", "point 0 0 0", "point 0 0 50", "press butRotate", "point 0 0 0",
                "point 100 0 0", "value 90");
            // The turn sends the raised vertices at (100, 0) and (100, 100) to (0, 100) and (-100,
            // 100), giving min x -100 and max z 150, while the rest keep x and y up to 100.
            Near(new double[] { -100, 0, 0, 100, 100, 150 }, Box(1));
        }

        [Fact]
        public void MeshObjEditor_SkewsThePickedVertexAlongABaseLineAwayFromTheOrigin()
        {
            // The base line runs from (200 200) back to the vertex; the vertex follows the click square to it.
            Run(UnitBox, "tool Standard.MeshObjEditor", "point 50 50 0", "key enter", "point 100 100 100", "set tabControl1 1",
                "press butSkew", "point 200 200 100", "point 100 100 100", "point 120 80 100");
            // Only max x grows, to 120; the other vertices keep the unit box's extent.
            Near(new double[] { 0, 0, 0, 120, 100, 100 }, Box(1));
        }

        [Fact]
        public void Unify_TurnsTheFacesOfTheMeshOneWay()
        {
            // Body's walls: a quad on each border edge of the surface; bUnify joins them and turns them all one way.
            string output = Run(Square, "tool Standard.FourBorders", "pick 1", "pick 2", "pick 3", "pick 4", "ok", "tool Standard.Body",
                "pick 5", "set txtOffset 10", "ok", "tool Standard.bUnify", "press okButton", "pick 7", "wait 1000", "ok");
            // The pick must land on mesh 7, the walls.
            Assert.Contains("ask pick \"Select a mesh\" -> #7", output);
            EXT3D x = ((MESH3)Drawing.Find(7).Obj).Exts[0];
            // For each face, the sign of its horizontal normal times the way out from (50, 50):
            // each coordinate sum minus 150 is three times the offset of the face's centre from
            // 50.
            int[] sides = Enumerable.Range(0, x.faces.Length / 3).Select(f =>
            {
                // The face's normal against the way out from the middle of the surface.
                double[][] p = x.get_vertices(f).Select(v => new[] { x.vertices[v * 3], x.vertices[v * 3 + 1], x.vertices[v * 3 + 2] }).ToArray();
                double ax = p[1][0] - p[0][0], ay = p[1][1] - p[0][1], bx = p[2][0] - p[0][0], by = p[2][1] - p[0][1];
                double az = p[1][2] - p[0][2], bz = p[2][2] - p[0][2];
                double nx = ay * bz - az * by, ny = az * bx - ax * bz;
                // Rounding to 6 places makes faces with no outward part count as 0, and those are
                // dropped below.
                return Math.Sign(Math.Round(nx * (p[0][0] + p[1][0] + p[2][0] - 150) + ny * (p[0][1] + p[1][1] + p[2][1] - 150), 6));
            }).Where(v => v != 0).Distinct().ToArray();
            // One sign left means every wall faces the same way, in or out.
            Assert.Single(sides);
        }

        [Fact]
        public void Unify_WorksThePickedMeshAndReportsTheOutcome()
        {
            // A closed box is one surface: the work in the progress dialog ends with its message.
            string output = Run(UnitBox, "tool Standard.bUnify", "press okButton", "pick 1", "wait 1000", "ok");
            // The log must show the dialog's message being closed with ok.
            Assert.Contains("\"The normals are unified\" <- ok", output);
        }
        [Fact]
        public void TangElArcFromExtPoint_DrawsTheKeptTangentFromThePoint()
        {
            // From (100,0) to a circle of radius 50: touch points (25, +-43.301); the click keeps the upper line.
            Run("add circle 0 0 50", "tool Standard.TangElArcFromExtPoint", "point 50 0 0", "point 100 0 0", "point 40 30 0", "esc");
            // Every object but the circle; exactly one means that only the kept tangent stays.
            int[] lines = Drawing.TopLevel().Select(e => e.Id).Where(id => id != 1).ToArray();
            Assert.Single(lines);
            Near(new double[] { 25, 0, 0, 100, 43.301, 0 }, Box(lines[0]));
        }

        [Fact]
        public void TangElArcByArcPoint_DrawsTheTangentAtThePickedArcPoint()
        {
            // The tangent at 45 degrees is x + y = 70.711; it ends at the foot of (0,80) on it.
            Run("add circle 0 0 50", "tool Standard.TangElArcByArcPoint", "point 35.35534 35.35534 0", "point 0 80 0", "esc");
            int line = Drawing.TopLevel().Select(e => e.Id).Single(id => id != 1);
            Near(new double[] { -4.645, 35.355, 0, 35.355, 75.355, 0 }, Box(line));
        }

        [Fact]
        public void Tang2ElArc_OffersTheFourCommonTangentsAndKeepsThePickedOne()
        {
            // Print writes the offered tangents to the log, and the click near the top of the
            // second circle keeps one of them.
            string output = Run("add circle 0 0 50", "add circle 200 0 30", "tool Standard.Tang2ElArc", "point 50 0 0",
                "point 230 0 0", "print", "point 200 30.5 0", "esc");
            // Offered (marker colour 13): two outer tangents of length sqrt(200^2 - 20^2), two inner of sqrt(200^2 - 80^2).
            Assert.Equal(2, output.Split('\n').Count(l => l.Contains("color=13") && l.Contains("length=198.997")));
            Assert.Equal(2, output.Split('\n').Count(l => l.Contains("color=13") && l.Contains("length=183.303")));
            int kept = Drawing.TopLevel().Select(e => e.Id).Single(id => id > 2);
            // The upper outer tangent: cos = (50 - 30) / 200 = 0.1, so it touches at (5, 49.749)
            // and (203, 29.85).
            Near(new double[] { 5, 29.85, 0, 203, 49.749, 0 }, Box(kept));
        }

        [Fact]
        public void TangCirclesBy2Line_DrawsCirclesThroughThePointTouchingBothLines()
        {
            // Centres (r, r) with (50 - r)^2 + (40 - r)^2 = r^2: r = 26.754 and 153.246; the click keeps the larger.
            string output = Run("add line 0 0 0 200 0 0", "add line 0 0 0 0 200 0", "tool Standard.TangCirclesBy2Line",
                "point 150 0 0", "point 0 150 0", "point 50 40 0", "print", "point 300 153 0", "esc");
            // The smaller circle, 2r = 53.509 wide, is offered in the log.
            Assert.Contains("box=(0 0 0)-(53.509 53.509 0)", output);
            int kept = Drawing.TopLevel().Select(e => e.Id).Single(id => id > 2);
            // The larger circle spans 2 x 153.246 = 306.491 from the origin.
            Near(new double[] { 0, 0, 306.491, 306.491 }, new[] { Box(kept)[0], Box(kept)[1], Box(kept)[3], Box(kept)[4] });
        }

        [Fact]
        public void TangCirclesBy2Line_FindsTheCirclesOfMirroredLinesByClickOrTypedPoint()
        {
            // Lines y = x + 50 and y = 250 - x, mirrored about x = 100: the circle through (100,100) centred
            // (100, c) with c - 100 = (150 - c)/sqrt(2) has c = 120.711, r = 20.711.
            foreach (string at in new[] { "point 100 100 0", "value 100 100 0" })
            {
                // The first two points pick the lines, and the through point comes either from a
                // click or a typed value.
                string output = Run("add line 50 100 0 100 150 0", "add line 150 100 0 100 150 0", "tool Standard.TangCirclesBy2Line",
                    "point 75 125 0", "point 125 125 0", at, "print", "esc");
                // Centre 120.711 minus r 20.711 gives 100, so the circle passes through (100, 100)
                // at its lowest point.
                Assert.Contains("box=(79.289 100 0)-(120.711 141.421 0)", output);
            }
        }
    }
}
