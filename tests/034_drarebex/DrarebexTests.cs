/*
 * Checks the drarebex geometry, file and dialog helpers one rule at a time. These include contour
 * and contour-tree round trips through streams and files, path indications, arc rebuilding and
 * scaling, and plane fitting. They also cover vector helpers, expression parsing, hole subtraction
 * with triangulation, coordinate comparison, box overruns, contour building from drawing objects,
 * and dimension groups. Tests that touch the model start one with bCAD.newModel and attach objects
 * through the do-nothing Ctx context. TformZ gives a pure rotation about Z, and Close lets array
 * asserts allow a tolerance.
 */
using System;
using ContBase;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.ui;
using Xunit;

public class DrarebexTests
{
    /// <summary>
    /// Returns five x, y, z points (15 doubles) with the first repeated at the end to close the
    /// square. The points run anticlockwise when x1 &gt; x0 and y1 &gt; y0.
    /// </summary>
    static double[] Square(double x0, double y0, double x1, double y1, double z)
    {
        return new double[] { x0, y0, z, x1, y0, z, x1, y1, z, x0, y1, z, x0, y0, z };
    }

    [Fact]
    public void ContourComesBackFromItsStream()
    {
        var cont = new Contour("plate");
        cont.MainContour = new ContPath();
        // Any non-negative result from Add is accepted.
        Assert.True(cont.MainContour.Add(new PolyLine(Square(0, 0, 100, 50, 0))) >= 0);
        var hole = new ContPath();
        hole.Add(new PolyLine(Square(10, 10, 20, 20, 0)));
        cont.HoleContours = new[] { hole };

        var ms = new SupportClass.MemoryStream();
        Assert.True(cont.writeContour(ms));
        // Rewound so that readContour starts at the first byte written.
        ms.SetPosition(0);
        Contour back = Contour.readContour(ms);

        Assert.Equal("plate", back.Name);
        Assert.Equal(cont.getMainContourShape(), back.getMainContourShape());
        Assert.Single(back.HoleContours);
        Assert.Equal(hole.getShape(), back.HoleContours[0].getShape());
        // Position equal to length shows readContour consumed exactly what writeContour wrote.
        Assert.Equal(ms.GetLength(), ms.GetPosition());
    }

    [Fact]
    public void ContourTreeComesBackFromItsFile()
    {
        var root = new ContourTreeNode();
        var c = new Contour("sq");
        c.ObjType = IContConst_Fields.CONTOUR;
        c.MainContour = new ContPath();
        c.MainContour.Add(new PolyLine(Square(0, 0, 10, 10, 0)));
        root.addNode(new ContourTreeNode(c));
        string fn = System.IO.Path.GetTempFileName();
        var f = SupportClass.File.Create(fn);
        Assert.True(root.writeTree(f));
        // Closed before the file is opened again for reading.
        f.Close();
        var read = SupportClass.File.OpenRead(fn);
        ContourTreeNode back = ContourTreeNode.readTree(read);
        read.Close();
        // The temporary file is removed before the asserts run.
        System.IO.File.Delete(fn);
        Assert.NotNull(back);
        Assert.Equal("sq", back.FirstNode.Data.Name);
        Assert.Equal(c.getMainContourShape(), back.FirstNode.Data.getMainContourShape());
    }

    [Fact]
    public void IndicationOfAPathAlongTwoLines()
    {
        var sec = new Contour("s");
        sec.MainContour = new ContPath();
        sec.MainContour.Add(new PolyLine(Square(0, 0, 10, 10, 0)));
        var path = new Contour("p");
        path.MainContour = new ContPath();
        path.MainContour.Add(new PolyLine(new double[] { 0, 0, 0, 100, 0, 0 }));
        path.MainContour.Add(new PolyLine(new double[] { 100, 0, 0, 100, 50, 0 }));
        var ind = new ContItemIndCreator();
        ind.setContours(sec, path);
        // 100 along X, a left turn of 90 at the joint, then 50.
        Assert.Equal("100+R0/90+50", ind.getPathIndincation().getIndingcationByPath("R", 0, '.'));
    }

    [Fact]
    public void ArcFromItsReferencePointsAndScaled()
    {
        // Axes turning clockwise, the X axis at 0.5 rad: rebuilt from its points (as a profile
        // path is), the arc keeps its ends.
        double[] c = { 5, 7, 0 };
        // The X reference point is at radius 10 from the centre, at angle 0.5.
        double[] x = { 5 + 10 * Math.Cos(0.5), 7 + 10 * Math.Sin(0.5), 0 };
        // (sin 0.5, -cos 0.5) is the direction at angle 0.5 - π/2, so the Y axis is X turned a
        // quarter clockwise.
        double[] y = { 5 + 10 * Math.Sin(0.5), 7 - 10 * Math.Cos(0.5), 0 };
        var arc = new Arc(c, x, y, 0.3, 1.2, 0.1);
        // Rebuilt from getReferencesPoints alone, as the existing comment says profile paths are.
        var back = (Arc)arc.createItem(arc.getReferencesPoints());
        Assert.Equal(arc.FirstPoint, back.FirstPoint, new Close(1e-6));
        Assert.Equal(arc.LastPoint, back.LastPoint, new Close(1e-6));
        // Scaled about the origin, its points are taken from the scaled centre.
        arc.scale(new double[3], 2);
        double[] p = new double[3];
        // Parameter 0 gives the first point, which the assert compares with FirstPoint.
        arc.getPoint(0, false, p, new double[3]);
        Assert.Equal(arc.FirstPoint, p, new Close(1e-6));
    }

    [Fact]
    public void PlaneOfContourPoints()
    {
        // A square in the plane x = z, so its local system is tilted by 45 degrees.
        double[] pts = { 0, 0, 0, 10, 0, 10, 10, 5, 10, 0, 5, 0 };
        Tform tf = ContourCreator.findContourTform(pts);
        Assert.NotNull(tf);
        Assert.True(ContourCreator.isObjectInOnePlane(pts, tf));
        // The third point has z = 11 where x = 10, so it leaves the plane x = z.
        Assert.False(ContourCreator.isObjectInOnePlane(new double[] { 0, 0, 0, 10, 0, 10, 10, 5, 11 }, tf));
        double[] local = new double[3];
        // Mapping the point into the local system and back must return it unchanged.
        tf.tformVector(local, new double[] { 10, 5, 10 }, false);
        tf.tformVector(local, local, true);
        Assert.Equal(new[] { 10.0, 5.0, 10.0 }, local, new Close());
        // Points on one line give no plane.
        Assert.Null(ContourCreator.findContourTform(new double[] { 0, 0, 0, 1, 1, 1, 2, 2, 2 }));
    }

    [Fact]
    public void VectorRules()
    {
        double[] all = new double[9];
        // The third argument is the destination offset, so 1, 2, 3 lands at index 3.
        Vectmatr.vectCopy(all, new double[] { 1, 2, 3 }, 3);
        // In the four-argument form, 6 is the destination offset and 3 the source offset, which
        // copies entries 3 to 5 into 6 to 8.
        Vectmatr.vectCopy(all, all, 6, 3);
        Assert.Equal(new double[] { 0, 0, 0, 1, 2, 3, 1, 2, 3 }, all);
        // X cross Y gives Z.
        Assert.Equal(new double[] { 0, 0, 1 }, Vectmatr.vect_mul(Vectmatr.vect_Xdir, Vectmatr.vect_Ydir));
        // The points differ by (3, 4, -14) but the result is 5, so vectDist2 measures over x and y
        // only.
        Assert.Equal(5.0, Vectmatr.vectDist2(new double[] { 0, 0, 7 }, new double[] { 3, 4, -7 }));
        // The third argument is an offset into the first array. From 3 it compares 1, 2, 3 against
        // 1, 2, 3.0005 and passes; from 0 it compares 0, 0, 0 and fails.
        Assert.True(Vectmatr.inEpsilon(all, new double[] { 1, 2, 3.0005 }, 3));
        Assert.False(Vectmatr.inEpsilon(all, new double[] { 1, 2, 3.0005 }, 0));
        double[] zero = new double[3];
        // A zero vector stays zero rather than turning into NaN.
        Vectmatr.vectNormal(zero);
        Assert.Equal(new double[3], zero);

        var tf = new Tform();
        // The three angles given to rotate come back from extract_3ds_angles.
        tf.rotate(new double[3], 0.3, -0.4, 0.5);
        Assert.Equal(0.5, Vectmatr.matr_z_angle(new TformZ(0.5)), 9);
        double[] angles = new double[3];
        Vectmatr.extract_3ds_angles(tf, angles);
        Assert.Equal(new[] { 0.3, -0.4, 0.5 }, angles, new Close());
    }

    [Fact]
    public void ArithmeticInDialogFields()
    {
        var p = new ArithmeticParser();
        // The comma is read as a decimal point: (2.5 + 1) * 2 = 7.
        Assert.Equal(7.0, p.Parse("(2,5+1)*2"));
        Assert.Equal(-1.5, p.Parse(" -3 / 2 "));
        // Multiplication binds first: 2 + 12 = 14.
        Assert.Equal(14.0, p.Parse("2+3*4"));
        // An incomplete expression gives NaN and sets Error.
        Assert.True(double.IsNaN(p.Parse("2*")));
        Assert.NotEqual(string.Empty, p.Error);
        Assert.True(double.IsNaN(p.Parse("1/0")));
        Assert.True(double.IsNaN(p.Parse("")));
        Assert.Equal(600.0 / 7, p.Parse("600/7"));
        // A successful parse clears the Error left by the failures before it.
        Assert.Equal(string.Empty, p.Error);
    }

    [Fact]
    public void BoardOutlineLessHoleIsTriangulated()
    {
        double[] outline = Square(0, 0, 10, 10, 5);
        double[] hole = Square(2, 2, 4, 4, 5);
        // Polygons keeps its state between calls. The outline and hole are set first, and
        // Substruct must run before Triangulate and getEXT3D; each length is the count of doubles,
        // 15.
        Polygons.SetMainContour(outline.Length, outline);
        Polygons.SetHole(hole.Length, hole);
        Assert.True(Polygons.Substruct());
        Assert.True(Polygons.Triangulate());
        EXT3D mesh = Polygons.getEXT3D();
        double area = 0;
        // faces holds three edge indexes per triangle, and each edge keeps its two vertex indexes
        // at edges[e * 3] and edges[e * 3 + 1]. Putting both ends of the three edges into a set
        // leaves the triangle's three vertices.
        for (int f = 0; f < mesh.faces.Length; f += 3)
        {
            var v = new System.Collections.Generic.HashSet<int>();
            for (int k = 0; k < 3; k++)
            {
                v.Add(mesh.edges[mesh.faces[f + k] * 3]);
                v.Add(mesh.edges[mesh.faces[f + k] * 3 + 1]);
            }
            var p = new System.Collections.Generic.List<int>(v);
            Func<int, int, double> c = (i, j) => mesh.vertices[p[i] * 3 + j];
            // Half the absolute cross product of two sides is the triangle's area.
            area += Math.Abs((c(1, 0) - c(0, 0)) * (c(2, 1) - c(0, 1)) - (c(2, 0) - c(0, 0)) * (c(1, 1) - c(0, 1))) / 2;
        }
        // The 10 x 10 outline less the 2 x 2 hole is 100 - 4 = 96.
        Assert.Equal(96.0, area, 6);
        // The outline's z of 5 carries into the mesh vertices.
        Assert.Equal(5.0, mesh.vertices[2]);
    }

    [Fact]
    public void PointsAreComparedByTheirTransformedCoordinate()
    {
        // Turned a quarter about Z, x becomes y: the compared x is the points' y.
        var byX = new ComarePointsByCoord();
        byX.CompareTform = new TformZ(Math.PI / 2);
        Point a = new Point(0, 0, 0), b = new Point(5, 0, 0), c = new Point(0, 5, 0);
        // a and b both end up with compared x 0 after the quarter turn, so they compare equal in
        // either order.
        Assert.Equal(0, byX.Compare(a, b));
        Assert.Equal(0, byX.Compare(b, a));
        // Swapping the arguments flips the sign of the result.
        Assert.Equal(-byX.Compare(a, c), byX.Compare(c, a));
        Assert.NotEqual(0, byX.Compare(a, c));
    }

    [Fact]
    public void InsertPointIsHeldInsideTheBox()
    {
        var box = new BoxBoundary(new Point(0, 0, 0), new Point(100, 50, 20));
        var obj = new PointsSetLCS(new double[] { 10, 10, 10, 60, 10, 10 });
        // The points lie at x 10 and 60, both inside the box's 100.
        Assert.Equal(0.0, box.OverrunMaxX(obj));
        obj.LocalCS.shift(45, 0, 0);
        // The far corner is now at x = 105: the object must move back by 5.
        Assert.Equal(5.0, box.OverrunMaxX(obj), 6);
        Assert.Equal(0.0, box.OverrunMaxY(obj));
        // 100.5 lies past the box's x of 100, even with the bound included.
        Assert.False(box.LocateInInclusive(new Point(100.5, 0, 0)));
    }

    [Fact]
    public void ContourFromDrawingObjects()
    {
        // A fresh model so the objects of earlier tests cannot join the contour.
        bCAD.newModel("t");
        int outer = bCAD.createRect(new double[] { 0, 0, 0 }, 100, 50);
        int inner = bCAD.createRect(new double[] { 10, 10, 0 }, 20, 20);
        var cc = new ContourCreator();
        var cont = new Contour();
        // The inner rectangle is passed first, yet the outer one becomes the main contour and the
        // inner one the single hole.
        Assert.Equal(ContResult.RES_OK, cc.createContours(new Ctx(), new[] { inner, outer }, false, cont, new Tform()));
        double[] low = new double[3], high = new double[3];
        cont.MainContour.getObjectBound(low, high);
        Assert.Equal(new double[] { 100, 50 }, new[] { high[0] - low[0], high[1] - low[1] });
        Assert.Single(cont.HoleContours);
        // An open line cannot close an outline.
        int line = bCAD.createLine(new double[] { 0, 0, 0 }, new double[] { 5, 5, 0 });
        Assert.Equal(ContResult.ERR_NO_CLOSED, cc.createContours(new Ctx(), new[] { line }, false, new Contour(), new Tform()));
        // An empty id array gives ERR_NO_OBJECT.
        Assert.Equal(ContResult.ERR_NO_OBJECT, cc.createContours(new Ctx(), new int[0], false, new Contour(), new Tform()));
    }

    [Fact]
    public void RadiusDimensionIsDrawnAsOneGroup()
    {
        bCAD.newModel("t");
        var param = new dim.DimensionParam();
        param.mainDim = "R10";
        var draw = new dim.DimensionDraw(param);
        int grp = draw.new_rad(new double[] { 0, 0, 0 }, new double[] { 30, 20, 0 }, 10, 3);
        Assert.True(grp >= 0);
        int[] parts = bCAD.groupObjects(grp);
        Assert.True(parts.Length > 1);
        var texts = new System.Collections.Generic.List<string>();
        // Walks nested groups with a stack; the seen set skips ids already visited, and a null
        // from groupObjects is treated as no members.
        var todo = new System.Collections.Generic.Stack<int>(parts);
        var seen = new System.Collections.Generic.HashSet<int>();
        while (todo.Count > 0)
        {
            int id = todo.Pop();
            if (!seen.Add(id)) continue;
            // attach returns an object that is not a TEXT2 for non-text parts, so the as-cast
            // yields null and those parts are skipped.
            var t = OBJECT.attach(new Ctx(), id) as TEXT2;
            if (t != null) texts.Add(t.str);
            foreach (int sub in bCAD.groupObjects(id) ?? new int[0]) todo.Push(sub);
        }
        Assert.Contains("R10", texts);

        // With no arrow the radius is still one group; with ticks only the ticks are drawn wider,
        // the diameter's leader lines keep the dimension's line width.
        param.arrow = dim.DimensionDraw.dim_none;
        Assert.True(draw.new_rad(new double[] { 0, 0, 0 }, new double[] { 30, 20, 0 }, 10, 3) >= 0);
        param.arrow = dim.DimensionDraw.dim_tick;
        param.dimW = 0.5;
        param.mainDim = "D20";
        var widths = new System.Collections.Generic.List<double>();
        foreach (int id in bCAD.groupObjects(draw.new_diam(new double[] { 0, 0, 0 }, new double[] { 30, 20, 0 }, 10)))
        {
            var o = OBJECT.attach(new Ctx(), id);
            if (!(o is TEXT2)) widths.Add(o.line_width);
        }
        // Two parts are drawn at 0.75 and two keep the dimension width of 0.5.
        Assert.Equal(2, widths.FindAll(w => w == 0.75).Count);
        Assert.Equal(2, widths.FindAll(w => w == 0.5).Count);
    }

    /// <summary>
    /// A bCAD whose bcadmain does nothing and whose GetUIInfo returns null, used only as the
    /// context for attach and createContours.
    /// </summary>
    class Ctx : bCAD
    {
        public override void bcadmain() { }
        public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int lang, int tools) { return null; }
    }

    class TformZ : Tform
    {
        public TformZ(double a) { rotate(new double[3], 0, 0, a); }
    }

    class Close : System.Collections.Generic.IEqualityComparer<double>
    {
        readonly double eps;
        public Close(double eps = 1e-9) { this.eps = eps; }
        public bool Equals(double a, double b) { return Math.Abs(a - b) < eps; }
        /// <summary>
        /// Returning the same hash for every value means values that Equals calls close are never
        /// split by their hashes.
        /// </summary>
        public int GetHashCode(double a) { return 0; }
    }
}
