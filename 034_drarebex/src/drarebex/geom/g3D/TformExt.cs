// *****************************************************************************
// Класс реализует:
//  - перемещение на вектор
//  - матричные преобразования
// *****************************************************************************
using System;

using CyteRel.bCAD4;

namespace drarebex.geom.g3D
{
    /// <summary>
    /// Keeps a direct matrix (dir) and its inverse (inv) side by side; every method that changes
    /// one must change the other the matching way, or points mapped forward and back stop returning
    /// to where they started.
    /// </summary>
    public class TformExt : Tform
    {
        /// <summary>
        ///  Угловой шаг поворота в радианах.
        /// </summary>
        static internal double m_AngleStep = 0.78539816339744831; //(Math.PI / 4);
        
        protected static double AngleStep
        {
            get { return m_AngleStep; }
            set { m_AngleStep=value; }
        }
        // -------------------
        // Конструкторы
        // -------------------
        /// <summary>
        /// конструктор1 - соответствует конструктору Tform по умолчанию
        /// </summary>
        public TformExt()
            : base()
        {
        }

        /// <summary>
        /// конструктор2 - тождественная трансформация с последующим применением tf с учетом invers
        /// </summary>
        /// <param name="tf"></param>
        /// <param name="invers"></param>
        public TformExt(Tform tf, bool invers) : this()
        {
            // Starts from identity, so the result is just tf, or its inverse when invers is true.
            this.ApplyTform(tf, invers);
        }

        /// <summary>
        /// Установка тождественного преобразования
        /// </summary>
        public virtual void Identity()
        {
            base.identity();
        }

        /// <summary>
        /// Копирование ПРЯМОГО и ОБРАТНОГО трансформа dest в ПРЯМОЙ и ОБРАТНЫЙ this
        /// </summary>
        /// <param name="dest"></param>
        public virtual void CopyFrom(Tform dest)
        {
            // Copies the arrays element by element instead of sharing them, so later changes to
            // dest do not reach this; both arrays must already be the same length as dest's.
            dest.dir.CopyTo(this.dir, 0);
            dest.inv.CopyTo(this.inv, 0);
        }

        /// <summary>
        /// Копирование ПРЯМОГО и ОБРАТНОГО трансформа this в ПРЯМОЙ и ОБРАТНЫЙ dest
        /// </summary>
        /// <param name="dest"></param>
        public virtual void CopyTo(Tform dest)
        {
            this.dir.CopyTo(dest.dir, 0);
            this.inv.CopyTo(dest.inv, 0);
        }

        /// <summary>
        /// Примение трансформации tf базового к this 
        ///                           с учетом признака обратного
        /// </summary>
        /// <param name="tf"></param>
        /// <param name="invers"></param>
        public virtual void ApplyTform(Tform tf, bool invers)
        {
            // The inverse of a product is the product of the inverses in reverse order, so inv
            // takes the other transform on the opposite side from dir.
            if (invers){
                // With invers, tf.inv is appended to dir and tf.dir goes in front of inv, which
                // keeps dir and inv inverse to each other.
                Tform.matrMatrix(this.dir, this.dir, tf.inv);
                Tform.matrMatrix(this.inv, tf.dir, this.inv);
            } else {
                Tform.matrMatrix(this.dir, this.dir, tf.dir);
                Tform.matrMatrix(this.inv, tf.inv, this.inv);
            }
        }

        /// <summary>
        /// Постановка результата (как базовый) для преобразования T с учетом this
        /// </summary>
        /// <param name="res"></param>
        /// <param name="T"></param>
        public void tformTform(Tform res, Tform T, bool invers) {
            // Same rule as ApplyTform, but the result is written to res and this is left
            // unchanged; T's matrix goes first and this one second.
            if (invers) {
                matrMatrix(res.dir, T.dir, this.inv);
                matrMatrix(res.inv, this.dir, T.inv);
            } else {
                matrMatrix(res.dir, T.dir, this.dir);
                matrMatrix(res.inv, this.inv, T.inv);
            }
        }

        /// <summary>
        /// Получение копии трансформации, при invers - с переставленными матрицами
        /// </summary>
        /// <param name="source"></param>
        /// <param name="invers"></param>
        /// <returns></returns>
        static public Tform TformDouble(Tform source, bool invers) {
            // Returns a new Tform, so the caller may change it without touching source.
            Tform result = new Tform();
            if (invers){
                // Swapping the matrices turns the copy into the inverse transform with no matrix
                // inversion.
                source.dir.CopyTo(result.inv, 0);
                source.inv.CopyTo(result.dir, 0);
            } else {
                source.dir.CopyTo(result.dir, 0);
                source.inv.CopyTo(result.inv, 0);
            }
            return result;
        }

        /// <summary>
        /// Замена трансформации на обратную
        /// </summary>
        /// <param name="source"></param>
        static public void TformInvers(Tform source) {
            // Swaps the array references rather than copying, so it costs nothing, and any code
            // holding source.dir now sees the inverse matrix.
            double[] m=source.dir;
            source.dir=source.inv;
            source.inv=m;
        }

        public virtual void MoveTo(Point NewOrigin)
        {
            // Applies a shift by the coordinates of NewOrigin on top of the current transform; it
            // does not set an absolute position.
            shift(NewOrigin.X, NewOrigin.Y, NewOrigin.Z);
        }
        
        /// <summary>
        /// Статическая функция добавления в трансформ 
        /// поворота от вектора start к end. 
        /// Не модифицирует точки.
        /// </summary>
        /// <param name="res">Трансформ поворота</param>
        /// <param name="start">Точка начального положения вектора, остается на месте.</param>
        /// <param name="end">Точка конечного положения вектора.</param>
        /// <param name="angle">угол поворота против часовой стрелки</param>
        /// <returns></returns>
        static internal void RotateTform(Tform res, Point start, Point end, double angle)
        {
            // The rotation is built separately and then chained onto res, so earlier steps in res
            // are kept and the rotation comes after them.
            Tform  rotTform = new Tform();
            rotTform.rotate(start.ToTriplet(), end.ToTriplet(), angle);
            res.tformTform(res, rotTform);
        }

        /// <summary>
        /// Поворот вокруг оси OX на угол angle
        /// </summary>
        /// <param name="angle"></param>
        public virtual void RotateOX(double angle)
        {
            // The axis runs from the origin through the unit point on X; the sign of angle follows
            // the direction of that axis.
            RotateTform(this, Const.PointZero, Const.PointXdir, angle);
        }

        /// <summary>
        /// Поворот вокруг оси OX на угловой шаг
        /// </summary>
        public virtual void RotateOX()
        {
            RotateOX(m_AngleStep);
        }

        /// <summary>
        /// Поворот вокруг оси OY на угол angle
        /// </summary>
        /// <param name="angle"></param>
        public virtual void RotateOY(double angle)
        {
            RotateTform(this, Const.PointZero, Const.PointYdir, angle);
        }

        /// <summary>
        /// Поворот вокруг оси OY на угловой шаг
        /// </summary>
        public virtual void RotateOY()
        {
            RotateOY(m_AngleStep);
        }

        /// <summary>
        /// Поворот вокруг оси OZ на угол angle
        /// </summary>
        /// <param name="angle"></param>
        public virtual void RotateOZ(double angle)
        {
            RotateTform(this, Const.PointZero, Const.PointZdir, angle);
        }

        /// <summary>
        /// Поворот вокруг оси OZ на угловой шаг
        /// </summary>
        public virtual void RotateOZ()
        {
            RotateOZ(m_AngleStep);
        }

        /// <summary>
        /// Статическая функция добавления в трансформ
        /// перемещения от вектора start до end.
        /// Не модифицирует точки.
        /// </summary>
        /// <param name="res"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public static void ShiftTform(Tform res, Point start, Point end)
        {
            Tform shiftTform = new Tform();
            // Only the difference end - start matters: start (1,1,0) to end (4,5,0) shifts by
            // (3,4,0).
            shiftTform.shift(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
            res.tformTform(res, shiftTform);
        }

        private static double[] getNormVector(double[] begin, double[] end) {
            // The result has length 1; if begin and end are the same point, the direction is
            // undefined.
            double[] dd = Triplets3D.sub(end , begin);
            Triplets3D.setLength(dd, 1);
            return dd;
        }

        /// <summary>
        /// basePoints must hold at least 12 numbers: OO, OX, OY and OZ as x,y,z triples in that
        /// order.
        /// </summary>
        static public bool CountTform(Tform tf, double[] basePoints) {
            return CountTform(tf,
                    new double[] { basePoints[0], basePoints[1], basePoints[2] },
                    new double[] { basePoints[3], basePoints[4], basePoints[5] },
                    new double[] { basePoints[6], basePoints[7], basePoints[8] },
                    new double[] { basePoints[9], basePoints[10], basePoints[11] }
                    );
        }

        static public bool CountTform(Tform tf, Point OO, Point OX, Point OY, Point OZ) {
            return CountTform(tf, OO.ToTriplet(), OX.ToTriplet(), OY.ToTriplet(), OZ.ToTriplet());
        }

        /// <summary>
        /// Подсчет Tform по четырем точкам OO,OX,OY,OZ c центром в начале старой системы
        /// и координатами в координатах старой системы.
        /// </summary>
        /// <param name="OO"></param>
        /// <param name="OX"></param>
        /// <param name="OY"></param>
        /// <param name="OZ"></param>
        /// <returns></returns>
        static public bool CountTform(Tform tf, double[] OO, double[] OX, double[] OY, double[] OZ) {
            // Resetting first makes the result depend only on the four points and not on what tf
            // held before.
            tf.identity();
            double[] p0 = OO;
            // The axes are only normalised and never made orthogonal, so OX, OY and OZ must
            // already lie at right angles around OO; otherwise inv is not the true inverse of dir.
            double[] px = getNormVector(p0, OX);
            double[] py = getNormVector(p0, OY);
            double[] pz = getNormVector(p0, OZ);
            // матрица пересчета координат из старой системы в новую
            tf.inv[0] = px[0];
            tf.inv[1] = py[0];
            tf.inv[2] = pz[0];
            tf.inv[3] = 0;
            tf.inv[4] = px[1];
            tf.inv[5] = py[1];
            tf.inv[6] = pz[1];
            tf.inv[7] = 0;
            tf.inv[8] = px[2];
            tf.inv[9] = py[2];
            tf.inv[10] = pz[2];
            tf.inv[11] = 0;
            // Minus the dot product of each axis with the origin, so OO maps to (0,0,0) in the new
            // system.
            tf.inv[12] = -px[0] * p0[0] - px[1] * p0[1] - px[2] * p0[2];
            tf.inv[13] = -py[0] * p0[0] - py[1] * p0[1] - py[2] * p0[2];
            tf.inv[14] = -pz[0] * p0[0] - pz[1] * p0[1] - pz[2] * p0[2];
            tf.inv[15] = 1;
            // обратная - локальная система старой в координатах новой
            tf.dir[0] = px[0];
            tf.dir[1] = px[1];
            tf.dir[2] = px[2];
            tf.dir[3] = 0;
            tf.dir[4] = py[0];
            tf.dir[5] = py[1];
            tf.dir[6] = py[2];
            tf.dir[7] = 0;
            tf.dir[8] = pz[0];
            tf.dir[9] = pz[1];
            tf.dir[10] = pz[2];
            tf.dir[11] = 0;
            // The new origin goes in the translation row, so new (0,0,0) maps back to OO.
            tf.dir[12] = p0[0];
            tf.dir[13] = p0[1];
            tf.dir[14] = p0[2];
            tf.dir[15] = 1;
            return true;
        }

        /// <summary>
        /// Подсчет Tform по трем точкам OO,OX,OY c центром в начале старой системы
        /// и координатами в координатах старой системы. 
        /// переворот - поворот в координатах новой системы.
        /// </summary>
        /// <param name="OO"></param>
        /// <param name="OX"></param>
        /// <param name="OY"></param>
        /// <returns></returns>
        static public bool CountTform(Tform tf, double[] OO, double[] OX, double[] OY) {
            bool ok = true;
            tf.identity();
            double[] p0 = OO;
            double[] px = OX;
            double[] py = OY;
            double[] pz = new double[3];

            // The normal comes from the three points; near zero length means they lie on one line
            // and give no plane, so the method returns false and tf is left as a plain identity.
            Vectmatr.vectCalcNormal(pz, p0, px, py);
            if (Vectmatr.vectLength(pz) < 0.0001) {
                return false;
            }
            // Moves OO to the origin first, so the later rotations turn about the new origin.
            tf.shift(-p0[0], -p0[1], -p0[2]);
            double[] p0mertv = new double[3];
            double[] pxmertv = new double[3];
            tf.tformVector(p0mertv, p0, false);
            tf.tformVector(pxmertv, px, false);

            // поворот по нормали
            double[] mtrx = new double[16];
            // Turns the plane normal onto the Z axis, one step for dir and the opposite step for
            // inv, keeping the pair inverse to each other.
            Tform.matrNmatr(mtrx, p0mertv, pz[0], pz[1], pz[2], true);
            Tform.matrMatrix(tf.dir, tf.dir, mtrx);
            Tform.matrNmatr(mtrx, p0mertv, pz[0], pz[1], pz[2], false);
            Tform.matrMatrix(tf.inv, mtrx, tf.inv);
            tf.tformVector(p0mertv, p0, false);
            tf.tformVector(pxmertv, px, false);

            // After aligning the normal, OX lies in the XY plane; its angle around Z is then
            // removed so OO to OX becomes the new +X direction.
            double a = Triplets3D.getAbsoluteAngle(pxmertv[0], pxmertv[1], p0mertv[0], p0mertv[1]);
            Tform.matrRotate(mtrx, p0mertv, 0, 0, 1, -a);
            Tform.matrMatrix(tf.dir, tf.dir, mtrx);
            Tform.matrRotate(mtrx, p0mertv, 0, 0, 1, a);
            Tform.matrMatrix(tf.inv, mtrx, tf.inv);
            return ok;
        }

        /// <summary>
        /// определение стандартных видов по матрице преобразования
        /// </summary>
        /// <returns></returns>
        public static TformStandardViewEnum defineTformViewIndex() {
            // Reads the transform of the current view from the host application.
            Tform curTform = bCAD.getViewTform();
            return defineTformViewIndex(curTform);
        }

        /// <summary>
        ///     Анализ ориентации трансформа tf 
        ///         1. Z вверх, X вправо    - вид СПЕРЕДИ.
        ///         2. Z вниз, X вправо     - вид СЗАДИ.
        ///         3. Y вверх, X вправо,   - вид СВЕРХУ.
        ///         4. Y вниз, X вправо,    - вид СНИЗУ.
        ///         5. Y вверх, Z влево,    - вид СЛЕВА.
        ///         6. Y вверх, Z вправо,   - вид СПРАВА
        /// </summary>
        /// <returns>Результат определения</returns>
        public static TformStandardViewEnum defineTformViewIndex(Tform tf) {
            double[] zero = new double[3];
            double[] xPos = new double[3] { 1, 0, 0 };
            double[] yPos = new double[3] { 0, 1, 0 };
            double[] zPos = new double[3] { 0, 0, 1 };
            // Maps the origin and the three unit points; comparing their projected X,Y on screen
            // shows which axis points at the viewer.
            tf.tformVector(zero, zero, false);
            tf.tformVector(xPos, xPos, false);
            tf.tformVector(yPos, yPos, false);
            tf.tformVector(zPos, zPos, false);
            // Z lies along the line of sight when its unit point projects onto the origin; the
            // sign of the X scale then tells front from back.
            if (Math.Abs(zero[1] - zPos[1]) < 0.0000001 && Math.Abs(zero[0] - zPos[0]) < 0.0000001) {
                // The tolerance of 1e-7 allows only round-off, so a view turned even slightly is
                // reported as UNKNOWN.
                if (xPos[0] - zero[0] > 0 && Math.Abs((xPos[0] - zero[0]) - (yPos[1] - zero[1])) < 0.0000001) {
                    return TformStandardViewEnum.FRONT_VIEW;
                } else if (xPos[0] - zero[0] < 0 && Math.Abs((xPos[0] - zero[0]) + (yPos[1] - zero[1])) < 0.0000001) {
                    return TformStandardViewEnum.BACK_VIEW;
                }
            } else if (Math.Abs(zero[1] - yPos[1]) < 0.0000001 && Math.Abs(zero[0] - yPos[0]) < 0.0000001) {
                if (zPos[1] - zero[1] > 0 && Math.Abs((zPos[1] - zero[1]) - (xPos[0] - zero[0])) < 0.0000001) {
                    return TformStandardViewEnum.BOTTOM_VIEW;
                } else if (zPos[1] - zero[1] < 0 && Math.Abs((zPos[1] - zero[1]) + (xPos[0] - zero[0])) < 0.0000001) {
                    return TformStandardViewEnum.TOP_VIEW;
                }
            } else if (Math.Abs(zero[1] - xPos[1]) < 0.0000001 && Math.Abs(zero[0] - xPos[0]) < 0.0000001) {
                if (zPos[0] - zero[0] > 0 && Math.Abs((yPos[1] - zero[1]) - (zPos[0] - zero[0])) < 0.0000001) {
                    return TformStandardViewEnum.LEFT_VIEW;
                } else if (zPos[0] - zero[0] < 0 && Math.Abs((yPos[1] - zero[1]) + (zPos[0] - zero[0])) < 0.0000001) {
                    return TformStandardViewEnum.RIGHT_VIEW;
                }
            }
            // Reached for any oblique view, and also when an axis is on the line of sight but the
            // in-plane signs match none of the cases.
            return TformStandardViewEnum.UNKNOWN;
        }

    }
}
