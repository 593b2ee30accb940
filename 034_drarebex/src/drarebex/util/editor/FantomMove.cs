// *****************************************************************************
// Класс преобразований, используется при смещении графических объектов
// *****************************************************************************


namespace drarebex.util.editor {
    public class FantomMove : drarebex.geom.g3D.TformExt {
        /// <summary>
        /// The _dx, _dy and _dz fields hold the offset from the base point _bp. _ca and _sa start
        /// at 1 and 0, so the rotation is the identity until it is set.
        /// </summary>
        double _dx, _dy, _dz, _sa;
        double[] _bp = new double[3];
        double _ca = 1;

        bool _rot = false;

        public FantomMove(double[] bp) {
            drarebex.geom.Vectmatr.Vcopy(_bp, bp);
        }


        /// <summary>
        /// Stores the point's offset from the base point and turns rotation off. For example, base
        /// (1,2,0) and point (4,6,0) give (3,4,0).
        /// </summary>
        public virtual void update(double[] point) {
            _dx = point[0] - _bp[0];
            _dy = point[1] - _bp[1];
            _dz = point[2] - _bp[2];
            _rot = false;

            shift(_dx, _dy, _dz);
        }

        /// <summary>
        /// Calls update(point) first because it clears _rot, then sets the flag again.
        /// </summary>
        public virtual void update(double[] point, double ca, double sa) {
            update(point);
            _ca = ca;
            _sa = sa;
            _rot = true;
        }

        /// <summary>
        /// With rotation on, x and y turn about _bp and z is kept, then the offset is added. Both
        /// vx and vy are read before res is written, so res and V may be the same array.
        /// </summary>
        public override void tformVector(double[] res, double[] V) {
            double vx, vy;
            if (res != V) {
                res[0] = V[0];
                res[1] = V[1];
                res[2] = V[2];
            }
            if (_rot) {
                vx = V[0] - _bp[0];
                vy = V[1] - _bp[1];
                res[0] = _bp[0] + _ca * vx - _sa * vy;
                res[1] = _bp[1] + _sa * vx + _ca * vy;

            }

            res[0] += _dx;
            res[1] += _dy;
            res[2] += _dz;


        }
    }
}
