using System;
using drarebex.geom.g2D;
using Xunit;

public class DrarebexRulesTests
{
    [Fact]
    public void CircleOfRadiusR_TouchingALineThroughTheCircleCentre()
    {
        PVector[] c = Points(4), onLine = Points(4), onCircle = Points(4);
        // The line is 100 long; the circle of radius 20 sits on it at (50, 0).
        int n = PGeometry.JunctionLineCircleR(new PLine(0, 0, 100, 0), new PCircle(50, 0, 20), 10, c, onLine, onCircle);
        Assert.Equal(4, n);
        for (int i = 0; i < n; i++)
        {
            Assert.Equal(10, Math.Abs(c[i].y), 6);
            Assert.Equal(30, c[i].Distance(new PVector(50, 0)), 6);
        }
    }

    static PVector[] Points(int n)
    {
        PVector[] p = new PVector[n];
        for (int i = 0; i < n; i++)
            p[i] = new PVector(0, 0);
        return p;
    }
}
