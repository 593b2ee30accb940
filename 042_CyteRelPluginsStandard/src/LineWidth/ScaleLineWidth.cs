/*
 * Scales any line width by the factor given at construction; for example, a scale of 0.5 turns
 * width 2 into 1.
 */
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.LineWidth
{
    public class ScaleLineWidth : LineWidth
    {
        private double _scale = 1;

        public ScaleLineWidth(bCAD api, double scale)
            : base(api)
        {
            _scale = scale;
        }

        public override double getLineWidth(double currentWidth)
        {
            return currentWidth * _scale;
        }
    }
}
