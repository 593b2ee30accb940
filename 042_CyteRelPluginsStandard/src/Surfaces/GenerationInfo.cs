namespace CyteRel.Plugins.Standard.Surfaces
{
    /// <summary>
    /// How the curves of one direction of a surface are rasterised: the number of points (or the
    /// step length when _useLength is set) and how many of the lines are shown.
    /// </summary>
    public class GenerationInfo
    {
        /// <summary> Direction of the generating curves. </summary>
        public const int objects = 0;
        /// <summary> Direction of the directing curves (sliders). </summary>
        public const int sliders = 1;

        public int _dimention;
        public int _visibility;
        public double _length;
        public bool _useLength;
    }

    /// <summary>
    /// What a surface tool reads from its dialog to build the surface.
    /// </summary>
    public interface IGenerationInfo
    {
        /// <summary> Kind of object made (one-based). </summary>
        int Generate { get; }
        int Directions { get; }
        GenerationInfo GetGenerationInfo(int direction);
        double IntersectionTolerance { get; }
        double FuzzArea { get; }
    }

    /// <summary>
    /// Generation settings of the border-curve (Coons) surfaces.
    /// </summary>
    public interface ICoonsGenerationInfo : IGenerationInfo
    {
        bool WideScaling { get; }
    }

    /// <summary>
    /// Generation settings of the section and path surface.
    /// </summary>
    public interface IShapeGenerationInfo : IGenerationInfo
    {
    }

    /// <summary>
    /// Progress shown while a surface tool works.
    /// </summary>
    public interface IToolUI
    {
        void ShowProgress(string message, int current, int total);
    }

    /// <summary>
    /// Stored settings of a surface dialog.
    /// </summary>
    public interface ISurfaceSettings
    {
        uint ObjectDimension { get; set; }
        uint ObjectVisibility { get; set; }
        uint SliderDimension { get; set; }
        uint SliderVisibility { get; set; }
        float Tolerance { get; set; }
        byte ObjectType { get; set; }
        void Save();
    }
}
