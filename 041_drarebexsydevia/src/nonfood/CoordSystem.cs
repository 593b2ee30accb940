using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood {
    /// <summary>
    /// Предоставляет интерфейс работы с системой координат.
    /// </summary>
    
    public class CoordSystem {
        /// <summary>
        /// This array is not read by any code in this class; the Guid below is the key used for
        /// loading and saving.
        /// </summary>
        private static readonly ulong[] GUID = new ulong[] {15897856804515106605ul, 9993931261099295759ul};
        /// <summary>
        /// Key under which the 12 frame values are stored on a bCAD object; fromBCAD and toBCAD
        /// both use it, so changing it makes frames saved earlier unreadable.
        /// </summary>
        private static readonly System.Guid guid = new System.Guid("{DCA08888-8326-4f2d-8ab1-9388277ec40f}");

        /// <summary>
        /// True when the in-memory frame differs from what is stored on the object; toBCAD writes
        /// only when this is set.
        /// </summary>
        private bool _requireSave;
        /// <summary>
        /// Each of the four points is its own 3-element array, so values returned by the getters
        /// can be changed without affecting this frame.
        /// </summary>
        private double[] m_c;
        private double[] m_x;
        private double[] m_y;
        private double[] m_z;

        /// <summary>
        /// Возвращает identity-матрицу 4x3, определяющую единичные начало координат.
        /// </summary>
        /// <returns> единичные начало координат</returns>
        public static CoordSystem identity() {
            // The axis entries are end points rather than directions: the origin is at 0,0,0 and
            // each axis ends one unit along X, Y or Z.
            return new CoordSystem(new double[] {0, 0, 0}, new double[] {1, 0, 0}, new double[] {0, 1, 0},
                                   new double[] {0, 0, 1});
        }

        /// <summary>
        /// Конструктор копирования.
        /// </summary>
        /// <param name="cs"> копируемое начало координат.</param>
        
        public CoordSystem(CoordSystem cs) {
            // Copies the values, so the new frame and cs do not share arrays; a copy counts as
            // unsaved.
            m_c = new double[] {cs.m_c[0], cs.m_c[1], cs.m_c[2]};
            m_x = new double[] {cs.m_x[0], cs.m_x[1], cs.m_x[2]};
            m_y = new double[] {cs.m_y[0], cs.m_y[1], cs.m_y[2]};
            m_z = new double[] {cs.m_z[0], cs.m_z[1], cs.m_z[2]};
            _requireSave = true;
        }

        /// <summary>
        /// Определяющий конструктор.
        /// </summary>
        /// <param name="basePoints"> матрица 4x3.</param>
        
        public CoordSystem(double[] basePoints) {
            // Layout matches getArray: origin, X end, Y end, Z end, three values each; at least 12
            // elements are required.
            m_c = new double[] {basePoints[0], basePoints[1], basePoints[2]};
            m_x = new double[] {basePoints[3], basePoints[4], basePoints[5]};
            m_y = new double[] {basePoints[6], basePoints[7], basePoints[8]};
            m_z = new double[] {basePoints[9], basePoints[10], basePoints[11]};
            _requireSave = true;
        }

        /// <summary>
        /// Определяющий конструктор.
        /// </summary>
        /// <param name="c"> точка=начало координат.</param>
        /// <param name="x"> точка=конец оси X.</param>
        /// <param name="y"> точка=конец оси Y.</param>
        /// <param name="z"> точка=конец оси Z.</param>
        
        public CoordSystem(double[] c, double[] x, double[] y, double[] z) {
            // Only the first three elements of each point are read.
            m_c = new double[] {c[0], c[1], c[2]};
            m_x = new double[] {x[0], x[1], x[2]};
            m_y = new double[] {y[0], y[1], y[2]};
            m_z = new double[] {z[0], z[1], z[2]};
            _requireSave = true;
        }

        /// <summary>
        /// Возвращает центральную точку системы координат.
        /// </summary>
        
        public virtual double[] Center {
            get { return new double[] {m_c[0], m_c[1], m_c[2]}; }
        }

        /// <summary>
        /// Возвращает конец оси X.
        /// </summary>
        /// <returns> конец оси X</returns>
        
        public virtual double[] getX() {
            return new double[] {m_x[0], m_x[1], m_x[2]};
        }

        /// <summary>
        /// Возвращает конец оси Y.
        /// </summary>
        /// <returns> конец оси Y</returns>
        
        public virtual double[] getY() {
            return new double[] {m_y[0], m_y[1], m_y[2]};
        }

        /// <summary>
        /// Возвращает конец оси Z.
        /// </summary>
        /// <returns> конец оси Z</returns>
        
        public virtual double[] getZ() {
            return new double[] {m_z[0], m_z[1], m_z[2]};
        }

        /// <summary>
        /// Возвращает матрицу системы координат.
        /// </summary>
        /// <returns> матрица 4x3</returns>
        
        public virtual double[] getArray() {
            double[] retArr = new double[] {
                                               m_c[0], m_c[1], m_c[2],
                                               m_x[0], m_x[1], m_x[2],
                                               m_y[0], m_y[1], m_y[2],
                                               m_z[0], m_z[1], m_z[2],
                                           }
                                  ;
            return retArr;
        }

        /// <summary>
        /// Создает объект системы координат из объекта, расположенного в документе bCAD.
        /// </summary>
        /// <param name="id"> № объекта.</param>
        
        public static CoordSystem fromBCAD(int id) {
            // Returns null when the object has no vertex data under this key or holds fewer than
            // 12 values, so callers must handle null.
            if (bCAD.chkObjectVertices(id, guid) != 1) return null;
            double[] m = bCAD.getObjectVertices(id, guid);
            if (m == null || m.Length < 12) return null;
            CoordSystem _cs = new CoordSystem(m);
            // A frame just read from the object already matches what is stored, so it is marked
            // clean to avoid a needless write back.
            _cs._requireSave = false;
            return _cs;
        }

        /// <summary>
        /// Записывается данные о системе координат объекту, расположенному в документе bCAD.
        /// </summary>
        /// <param name="id"> № объекта.</param>
        
        public virtual void toBCAD(int id) {
            // Skips the write when nothing has changed since fromBCAD.
            if (!_requireSave) return;
            double[] m = getArray();
            bCAD.setObjectVertices(id, guid, m);
        }

        /// <summary>
        /// Builds the transform that maps this frame onto val: dir is this inverse times val
        /// direct, and inv is the reverse product, so the pair stay mutual inverses.
        /// </summary>
        public virtual Tform getTformTo(CoordSystem val) {
            Tform tf1 = getTform();
            Tform tf2 = val.getTform();
            Tform tf = new Tform();
            Tform.matrMatrix(tf.dir, tf1.inv, tf2.dir);
            Tform.matrMatrix(tf.inv, tf2.inv, tf1.dir);
            return tf;
        }

        public virtual Tform getTform() {
            return Utils.getTform(getArray());
        }

        /// <summary>
        /// The points are transformed in place and the frame is marked for saving; inverse applies
        /// tf's inverse matrix.
        /// </summary>
        public virtual void transform(Tform tf, bool inverse) {
            _requireSave = true;
            tf.tformVector(m_c, m_c, inverse);
            tf.tformVector(m_x, m_x, inverse);
            tf.tformVector(m_y, m_y, inverse);
            tf.tformVector(m_z, m_z, inverse);
        }
    }
}
