using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;

namespace CyteRel.Plugins.Standard.Surfaces
{
    /// <summary> Sizes shared by the surface code. </summary>
    public static class SurfaceUtil
    {
        /// <summary> Coordinates of a point in the flat vertex arrays. </summary>
        public const int DIM3 = 3;
    }

    /// <summary> Codes of CalculationException raised while a surface is read or built. </summary>
    public static class Errs
    {
        /// <summary> The data kept on the object cannot be read. </summary>
        public const int FromObjectFault = CalculationException.initialization_error;
        /// <summary> The picked objects cannot make the surface. </summary>
        public const int InvalidObjects = CalculationException.unsuitable_object;
        /// <summary> The surface data do not fit the net. </summary>
        public const int IncorrectSurfaceDataAssigning = CalculationException.notenough_arg_error;
    }
}
