/*
 * Declares objects that give their contour vertices as a flat double array.
 */
namespace fo
{
    public interface IBoardObject
    {
        double[] getContourVertices();
    }
}
