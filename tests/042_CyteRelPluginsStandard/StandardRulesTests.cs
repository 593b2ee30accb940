using System;
using System.Linq;
using bCADLib.Geometry;
using bCADLib.Region;
using CadHost;
using Xunit;

namespace CyteRel.Plugins.Standard.Tests
{
    /// <summary>
    /// Mistakes the tools check for, and the geometry rules they rest on.
    /// </summary>
    [Collection("host")]
    public class StandardRulesTests
    {
        [Fact]
        public void Tools_RefuseWrongInput_AndLeaveTheDrawingAlone()
        {
            // Three points on one line give no plane: the projector reports it and projects nothing.
            string output = Script.Run("add line 0 0 50 100 0 80\ntool Standard.PolyLineProjector\npoint 0 0 0\npoint 100 0 0\n"
                + "point 200 0 0\nend");
            Assert.Contains("PROJECTOR ERROR", output);
            Assert.Single(Drawing.Objects);

            // An offset that is not a number keeps the dialog open; cancelling it makes nothing.
            output = Script.Run("add box 0 0 0 100 100 100\ntool Standard.Equidistant\npick 1\nset txtOffset abc\nok\ncancel\nend");
            Assert.Contains("(EquidistantForm) <- cancel", output);
            Assert.Single(Drawing.Objects);

            // A mesh without a texture is not taken by the texture tool.
            output = Script.Run("add box 0 0 0 100 100 100\ntool Standard.StretchTexture\npoint 50 50 0\nkey enter\nesc\nend");
            Assert.DoesNotContain("StretchForm", output);

            // Escape at the path pick ends the path array without a path.
            output = Script.Run("add line 0 0 0 1000 0 0\ntool Standard.ObjectPlacer\nesc\nend");
            Assert.DoesNotContain("! exception", output);
            Assert.Single(Drawing.Objects);

            // An angle beyond a full turn is refused and nothing turns.
            output = Script.Run("add box 100 0 0 50 50 50\ntool Standard.ObjectRotator\npoint 120 20 10\nkey enter\npoint 0 0 0\n"
                + "point 0 0 100\nset edtValue 400\npress butOK\ncancel\nend");
            double[] lo = new double[3], hi = new double[3];
            Drawing.Bounds(new[] { 1 }, lo, hi);
            Assert.Equal(100, lo[0], 6);
        }

        [Fact]
        public void TangentTools_MakeNothingWhereNoTangentExists()
        {
            // A base point inside the circle has no tangent: the editor cancels.
            Script.Run("add circle 0 0 50\ntool Standard.TangElArcFromExtPoint\npoint 50 0 0\npoint 10 0 0\nesc\nend");
            Assert.Single(Drawing.Objects);
            // Parallel lines have no bisector: no circle touches both.
            Script.Run("add line 0 0 0 200 0 0\nadd line 0 100 0 200 100 0\ntool Standard.TangCirclesBy2Line\npoint 150 0 0\n"
                + "point 150 100 0\npoint 50 40 0\nesc\nesc\nend");
            Assert.Equal(2, Drawing.Objects.Count);
            // Nested circles have no common tangent.
            Script.Run("add circle 0 0 50\nadd circle 0 0 20\ntool Standard.Tang2ElArc\npoint 50 0 0\npoint 20 0 0\npoint 0 35 0\n"
                + "esc\nesc\nend");
            Assert.Equal(2, Drawing.Objects.Count);
            // A pick off every arc selects nothing and the tool ends.
            string output = Script.Run("add circle 0 0 50\ntool Standard.TangElArcByArcPoint\npoint 500 500 0\nesc\nend");
            Assert.DoesNotContain("! exception", output);
            Assert.Single(Drawing.Objects);
        }

        [Fact]
        public void Intersections_OfLinesAndArcs_LieOnBothCurves()
        {
            Line line = Line.NewLine(new Vector(-100, 10, 0), new Vector(100, 10, 0));
            // Upper half of a circle of radius 50 about the origin.
            Elarc arc = Elarc.NewElarc(new Vector(0, 0, 0), new Vector(50, 0, 0), new Vector(0, 50, 0), 0, Math.PI);
            Vector[] ip = Intersections.Find(line, arc);
            Assert.Equal(2, ip.Length);
            foreach (Vector v in ip)
            {
                Assert.Equal(10, v._y, 6);
                Assert.Equal(50, Math.Sqrt(v._x * v._x + v._y * v._y), 6);
            }
            // The lower half is off the span of the arc.
            Line below = Line.NewLine(new Vector(-100, -10, 0), new Vector(100, -10, 0));
            Assert.Null(Intersections.Find(below, arc));
            Assert.Single(Intersections.Find(line, Line.NewLine(new Vector(0, 0, 0), new Vector(0, 100, 0))));
        }

        [Fact]
        public void SignedAngles_SumToAFullTurnAroundAnInnerPoint()
        {
            Vector[] square = { new Vector(0, 0, 0), new Vector(10, 0, 0), new Vector(10, 10, 0), new Vector(0, 10, 0) };
            double inside = 0, outside = 0;
            for (int i = 0; i < 4; i++)
            {
                inside += bCADLib.Geometry.Geometry.SignedAngle(new Vector(5, 5, 0), square[i], square[(i + 1) % 4]);
                outside += bCADLib.Geometry.Geometry.SignedAngle(new Vector(50, 5, 0), square[i], square[(i + 1) % 4]);
            }
            Assert.Equal(2 * Math.PI, inside, 9);
            Assert.Equal(0, outside, 9);
            Assert.True(double.IsNaN(bCADLib.Geometry.Geometry.SignedAngle(new Vector(5, 0, 0), square[0], square[1])));
            Assert.Equal(Math.PI / 2, bCADLib.Geometry.Geometry.RangeAngle(-3 * Math.PI / 2), 9);
        }

        [Fact]
        public void PointDescriptors_AreOrderedByAngleThenCurvature()
        {
            Assert.True(PointDescriptor.CompareDerivatives(new[] { 1.0 }, new[] { 2.0 }) < 0);
            Assert.Equal(0, PointDescriptor.CompareDerivatives(new[] { 1.0 }, new[] { 1.0, 0.0 }));
            Assert.True(PointDescriptor.CompareDerivatives(new[] { 1.0, 0.5 }, new[] { 1.0 }) > 0);
        }

        [Fact]
        public void MLine_TurnsTheOtherWayForANegativeAngle()
        {
            var line = new CyteRel.Plugins.Standard.Surfaces.MLine(new double[] { 100, 0, 0, 200, 0, 0 });
            line.Rotate(new global::Geometry.CVector(0, 0, 0), new global::Geometry.CVector(0, 0, 1), -Math.PI / 2, false);
            Assert.Equal(0, line.GetVertices()[0].Source[0], 6);
            Assert.Equal(-100, line.GetVertices()[0].Source[1], 6);
        }

        [Fact]
        public void NumberFormat_OfTheNormalsDialog_WritesPlainDecimals()
        {
            SupportClass.TextNumberFormat nf = SupportClass.TextNumberFormat.getTextNumberInstance(new System.Globalization.CultureInfo("en-US"));
            nf.GroupingUsed = false;
            nf.setMinimumFractionDigits(0);
            nf.setMaximumFractionDigits(10);
            Assert.Equal("0.001", nf.FormatDouble(0.001));
            Assert.Equal("12345", nf.FormatDouble(12345));
        }
    }
}
