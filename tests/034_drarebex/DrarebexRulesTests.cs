/*
 * Tests three drarebex rules. The insert-in-box editor's overrun widens only the effective box. A
 * name with a null path compares as lower than one with a path. A circle of a given radius can
 * touch both a line and a circle. The geometry calls write into preallocated PVector arrays from
 * Points and return how many results they fill.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using drarebex.util.editor;
using drarebex.xml;
using Xunit;

public class DrarebexRulesTests
{
    [Fact]
    public void BoxOverrunWidensTheEffectiveBoxOnly()
    {
        var box = new BoxBoundary(new Point(0, 0, 0), new Point(100, 50, 20));
        var ed = new InsertObjectInBox(new Tool());
        ed.Boundaries = box;
        var overrun = new BoxBoundary(new Point(), new Point());
        overrun.Left = 5;
        ed.BoundariesOverrun = overrun;
        // Worked out again, as a new insert does: the overrun still counts once.
        ed.defineBoundariesEffective();
        // The boundary object the editor was given keeps Left 0, so the overrun is not written
        // back into it.
        Assert.Equal(0.0, box.Left);
        var res = new Point();
        // The requested x of -20 lies past the box's left side at 0; with the overrun of 5 the
        // result stops at -5.
        ed.correctInsertPointByBoundary(res, new Point(), new Point(-20, 10, 10), new Point());
        Assert.Equal(-5.0, res.X, 6);
    }

    [Fact]
    public void NameWithoutAPathIsNotEqualToOneWithAPath()
    {
        var bare = new FullName("Item", (string[])null, "a");
        var inDir = new FullName("Item", new[] { "dir" }, "a");
        Assert.Equal(0, bare.compareContent(new FullName("Item", (string[])null, "a")));
        // A null path sorts before any path, and the next line checks that the reverse comparison
        // agrees.
        Assert.True(bare.compareContent(inDir) < 0);
        Assert.True(inDir.compareContent(bare) > 0);
    }

    [Fact]
    public void CircleOfRadiusR_TouchingALineThroughTheCircleCentre()
    {
        PVector[] c = Points(4), onLine = Points(4), onCircle = Points(4);
        // The line is 100 long; the circle of radius 20 sits on it at (50, 0).
        int n = PGeometry.JunctionLineCircleR(new PLine(0, 0, 100, 0), new PCircle(50, 0, 20), 10, c, onLine, onCircle);
        Assert.Equal(4, n);
        for (int i = 0; i < n; i++)
        {
            // A radius of 10 puts each centre 10 from the line (y = 0) and 20 + 10 = 30 from the
            // circle's centre, so the two circles touch from outside.
            Assert.Equal(10, Math.Abs(c[i].y), 6);
            Assert.Equal(30, c[i].Distance(new PVector(50, 0)), 6);
        }
    }

    /// <summary>
    /// Every slot gets its own point, so the array the geometry call receives has no null entries.
    /// </summary>
    static PVector[] Points(int n)
    {
        PVector[] p = new PVector[n];
        for (int i = 0; i < n; i++)
            p[i] = new PVector(0, 0);
        return p;
    }

    /// <summary>
    /// A bare editor, so that InsertObjectInBox can be built: it offers no UI entries and does
    /// nothing when started.
    /// </summary>
    class Tool : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langIDint, int usedTools) { yield break; }
        protected override void OnEditorStarted() { }
    }
}
