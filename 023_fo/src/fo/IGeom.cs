/*
 * Declares geometry that gives a contour item, points from coordinates, and first and last points.
 */
namespace fo
{
    using CyteRel.bCAD4;
    using drarebex.util;

    public interface IGeom
    {
        ContBase.ContItem getContItem();
        Point2D getPoint(double x, double y);

        double[] getFirstPoint();
        double[] getLastPoint();
    }
}
