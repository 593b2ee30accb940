using System;
using drarebex.geom.g2D;
using Xunit;

/// <summary>
/// The rules of the plane shapes (drarebex.geom.g2D) that the tangent tools and the contour
/// approximation rest on.
/// </summary>
public class PlaneShapesTests
{
    static PVector[] Points(int n)
    {
        PVector[] p = new PVector[n];
        for (int i = 0; i < n; i++)
            p[i] = new PVector(0, 0);
        return p;
    }

    /// <summary> Value of the ellipse's equation at p (0 on the curve), in the ellipse's own frame. </summary>
    static double OnEllipse(PEllipse e, PVector p)
    {
        double dx = p.x - e.center.x, dy = p.y - e.center.y, c = Math.Cos(e.angle), s = Math.Sin(e.angle);
        double u = (dx * c + dy * s) / e.radius_a, v = (-dx * s + dy * c) / e.radius_b;
        return u * u + v * v - 1;
    }

    [Fact]
    public void CommonTangentsOfTwoEllipses_TouchBoth()
    {
        PEllipse e1 = new PEllipse(0, 0, 60, 30, 0), e2 = new PEllipse(200, 50, 40, 20, Math.PI / 6);
        PVector[] p1 = Points(8), p2 = Points(8);
        int n = PGeometry.TangentLine(e1, e2, p1, p2);
        // Two apart ellipses have two outer and two inner common tangents.
        Assert.Equal(4, n);
        for (int i = 0; i < n; i++)
        {
            Assert.Equal(0, OnEllipse(e1, p1[i]), 6);
            Assert.Equal(0, OnEllipse(e2, p2[i]), 6);
            // The line only touches each ellipse: it does not cross either in two apart points.
            PLine line = new PLine(p1[i], p2[i]);
            foreach (PEllipse e in new[] { e1, e2 })
            {
                PVector[] cross = Points(2);
                Assert.True(e.Intersection(line, cross) == 0 || cross[0].Distance(cross[1]) < 1e-2);
            }
        }
        // Nested ellipses have none.
        Assert.Equal(0, PGeometry.TangentLine(e1, new PEllipse(5, 0, 20, 10, 0), Points(8), Points(8)));
    }

    [Fact]
    public void CirclesOfRadiusR_TouchingTwoEllipses_AreRFromBoth()
    {
        PEllipse e1 = new PEllipse(0, 0, 50, 25, 0), e2 = new PEllipse(120, 0, 40, 40, 0);
        PVector[] centres = Points(8);
        int n = PGeometry.ExTangentCircleR(20, e1, e2, centres);
        Assert.Equal(2, n);
        for (int i = 0; i < n; i++)
        {
            PVector near = new PVector(0, 0);
            Assert.Equal(20, PGeoSnap.Distance(centres[i], e2, near), 4);
            Assert.Equal(20, new AEllipse(e1).MinDistance(centres[i], near), 4);
        }
        // Too small a radius to bridge the gap: no circle.
        Assert.Equal(0, PGeometry.ExTangentCircleR(5, e1, e2, Points(8)));
    }

    [Fact]
    public void TheAxisThroughAPointMeetsACircleOnTheCircle()
    {
        PVector p = new PVector(0, 0);
        Assert.True(new PCircle(100, 50, 20).IntersectionWithAxisOA(new PVector(100, 0), p));
        Assert.Equal(100, p.x, 6);
        Assert.Equal(30, p.y, 6);
    }

    [Fact]
    public void CrossingCircles_MeetInTwoPoints_ApartCirclesInNone()
    {
        PVector[] p = Points(4);
        Assert.Equal(2, PGeometry.Intersection(new PCircle(0, 0, 50), new PCircle(60, 0, 30), p));
        foreach (PVector v in new[] { p[0], p[1] })
        {
            Assert.Equal(50, v.Length(), 6);
            Assert.Equal(30, v.Distance(new PVector(60, 0)), 6);
        }
        Assert.Equal(0, PGeometry.Intersection(new PCircle(0, 0, 50), new PCircle(200, 0, 30), Points(4)));
    }
}
