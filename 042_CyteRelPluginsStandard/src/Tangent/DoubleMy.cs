/*
 * Wraps one mutable double that callers overwrite through ReInit and read through Value; the
 * parameterless constructor leaves it at zero.
 */
namespace CyteRel.Plugins.Standard.Tangent
{
    public class DoubleMy
    {
        double value_Renamed;
        internal DoubleMy()
        {
        }
        internal DoubleMy(double Value) : base()
        {
            value_Renamed = Value;
        }
        public virtual void ReInit(double Value)
        {
            value_Renamed = Value;
        }
        public virtual double Value()
        {
            return value_Renamed;
        }
    }
}
