/*
 * Mutable holder for one double: it starts at 0 with the parameterless constructor, ReInit
 * replaces it and Value reads it.
 */
namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
    public class DoubleMy {

        double value_Renamed;

        internal DoubleMy(double Value) {
            this.value_Renamed= Value;
        }

        internal DoubleMy() {
        }

        public virtual void ReInit(double Value) {
             this.value_Renamed = Value;
        }

        public virtual double Value() {
            return value_Renamed;
        }
    }
}
