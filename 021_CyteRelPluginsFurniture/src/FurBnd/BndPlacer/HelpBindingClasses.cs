using System.ComponentModel;
using CyteRel.bCAD4;
using bCAD = CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    /// <summary>
    /// Result codes of a placement run. The values are consecutive from 1 to 5, so valid() checks a
    /// plain range; a new code must stay inside that range or valid() has to change.
    /// </summary>
    public class EnumBindingPlacer
    {
        /// <summary>
        /// Все ОК
        /// </summary>
        public const int RES_ALL_OK = 1;
        /// <summary>
        /// Проблемы с контуром
        /// </summary>
        public const int RES_BAD_CONTOUR = 2;
        /// <summary>
        /// Не работает смещение (cтолешница)
        /// </summary>
        public const int RES_OFFSET_ERROR = 3;
        /// <summary>
        /// Отказ пользователя
        /// </summary>
        public const int RES_CANCEL = 4;
        /// <summary>
        /// Неизвестная ошибка
        /// </summary>
        public const int RES_UNNOWN_ERROR = 5;
        /// <summary>
        /// Правильное это значение или нет?
        /// </summary>
        /// <param name="value"> значение</param>
        /// <returns> Правильное это значение или нет?</returns>
        public static bool valid(int value)
        {
            // Zero, negative numbers and anything above RES_UNNOWN_ERROR are rejected.
            return value >= RES_ALL_OK && value <= RES_UNNOWN_ERROR;
        }
    }

    /// <summary>
    /// Describes one board edge used for placement: the owning object, the board transform, the
    /// edge direction and its bounding corners.
    /// </summary>
    public class EdgeParam
    {
        public int _objID = -1;
        public Tform _boardTF;
        /// <summary>
        /// координаты минимальных вершин кромки
        /// </summary>
        private double[] _low = new double[3];
        /// <summary>
        /// координаты максимальных вершин кромки
        /// </summary>
        private double[] _high = new double[3];
        /// <summary>
        /// середина кромки
        /// </summary>
        public double[] _edgePoint = new double[3];
        /// <summary>
        /// направление ребра
        /// </summary>
        private double[] _edgeDirection;
        public double[] _middleEdgePoint;
        public bool _lowEnd;
        public bool _oppositeEdge;

        //constant
        private const double gap = 0.01;

        /// <summary>
        /// The direction array is stored by reference, not copied, so later changes by the caller
        /// are seen here.
        /// </summary>
        public EdgeParam(int objID, Tform boardTF, double[] edgeDirection, bool oppositeEdge)
        {
            _boardTF = boardTF;
            _edgeDirection = edgeDirection;
            _objID = objID;
            _oppositeEdge = oppositeEdge;
        }

        /// <summary>
        /// The setter widens the stored box by gap on every axis and copies the values into its own
        /// array. The getter returns that array itself, so writes through it skip the widening.
        /// </summary>
        public double[] Low
        {
            get
            {
                return _low;
            }
            set
            {
                // The corner moves down by gap, e.g. an input of (10, 0, 5) is stored as (9.99,
                // -0.01, 4.99), so points lying exactly on the edge still fall inside the box.
                _low[0] = value[0] - gap;
                _low[1] = value[1] - gap;
                _low[2] = value[2] - gap;
            }
        }

        public double[] High
        {
            get
            {
                return _high;
            }
            set
            {
                // The corner moves up by gap, e.g. an input of (10, 0, 5) is stored as (10.01,
                // 0.01, 5.01).
                _high[0] = value[0] + gap;
                _high[1] = value[1] + gap;
                _high[2] = value[2] + gap;
            }
        }
    }

    /// <summary>
    /// Placer settings for the edge mode. The base settings are extended by the depth offset
    /// m_placeZDelta, which is copied and persisted together with them.
    /// </summary>
    public class ByEdgeParam : CommonPlacerParam
    {
        protected internal double m_placeZDelta = 0;

        public ByEdgeParam()
            : base()
        {
        }

        public ByEdgeParam(string name)
            : base(name)
        {
        }

        /// <summary>
        /// This constructor does not call the named base constructor, so every field comes only
        /// from copyFrom.
        /// </summary>
        public ByEdgeParam(ByEdgeParam object_Renamed)
        {
            copyFrom(object_Renamed);
        }

        /// <summary>
        /// Копируем значения полей полноценно
        /// </summary>
        /// <param name="object_Renamed"> другой объект</param>
        public override void copyFrom(CommonPlacerParam object_Renamed)
        {
            base.copyFrom(object_Renamed);
            // The cast throws InvalidCastException if the source is a different CommonPlacerParam
            // subclass.
            m_placeZDelta = ((ByEdgeParam)object_Renamed).m_placeZDelta;
        }

        /// <summary>
        /// Создает копию этого объекта
        /// </summary>
        /// <returns>копия этого объекта</returns>
        public override fo.material.ListObject Copy()
        {
            return new ByEdgeParam(this);
        }

        /// <summary>
        /// Идентификатор типа
        /// </summary>
        /// <returns>идентификатор типа</returns>
        protected internal override ulong[] getTypeGUID()
        {
            return GUID;
        }

        /// <summary>
        /// Запись данных наследника
        /// </summary>
        /// <param name="ds">поток данных</param>
        protected internal override void writeHeritorData(drarebex.util.IDataStream ds)
        {
            // The offset is written under the first heritor index. readHeritorData must use the
            // same id or the value is lost on reading.
            fo.SimpleData.writeSimpleData(ds, START_HERITOR_IDX, m_placeZDelta);
        }

        /// <summary>
        /// Чтение данных наследника
        /// </summary>
        /// <param name="ds">поток данных</param>
        /// <param name="id">идентификатор</param>
        /// <returns> нашлась ли такя метка?</returns>
        protected internal override bool readHeritorData(drarebex.util.IDataStream ds, int id)
        {
            // Any other id returns false so the caller can handle the tag itself.
            if (id == START_HERITOR_IDX)
            {
                m_placeZDelta = (double)ds.ReadDouble();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Читает сложный объект описывающий параметры
        /// </summary>
        /// <param name="ds">поток</param>
        /// <returns>объект параметров</returns>
        public static CommonPlacerParam readPlacerParam(drarebex.util.IDataStream ds)
        {
            CommonPlacerParam ret = new ByEdgeParam();
            // Returns null when the stream cannot be read, so callers must check for it.
            return ret.readData(ds) ? ret : null;
        }

        /// <summary>
        /// Запись в  поток
        /// </summary>
        /// <param name="ds">запись</param>
        /// <returns>результат</returns>
        public override bool writePlacerParam(drarebex.util.IDataStream ds)
        {
            return writeData(ds);
        }

        /// <summary>
        /// Отступ для размещения
        /// </summary>
        public virtual double PlaceZDelta
        {
            set
            {
                m_placeZDelta = value;
            }
            get
            {
                return m_placeZDelta;
            }
        }

        /// <summary>
        /// Builds the placement transform: first a rotation about the X axis set by the board's
        /// normal side, then a shift along Z to the chosen depth.
        /// </summary>
        public override Tform getTform(fo.BoardObject board)
        {
            Tform dtform = new Tform();
            Tform tform = new Tform();
            double[] vecOX = { 1, 0, 0 };
            double[] vecOY = { 0, 1, 0 };
            double shiftZ, angleX;
            double[] vecNorm = { 0, 0, 0 };

            //Направление нормали
            if (!board.botNorm)
                Vectmatr.vecInvert(vecOX);

            //вычисление смещения вдоль оси z по отступу
            if (m_placeZStart == (int)EnumPlaceZStart.Z_START_BASE)
                shiftZ = board.botNorm ? m_placeZDelta : board.Thickness - m_placeZDelta;
            else if (m_placeZStart == (int)EnumPlaceZStart.Z_START_BOTTOM)
                shiftZ = board.botNorm ? board.Thickness - m_placeZDelta : m_placeZDelta;
            else if (m_placeZStart == (int)EnumPlaceZStart.Z_START_MIDDLE)
                shiftZ = board.Thickness / 2;
            else
                throw new InvalidEnumArgumentException("placeZStart", m_placeZStart, typeof(EnumPlaceZStart));

            //поворот
            Tform.matrNmatr(dtform.dir, vecNorm, vecOX[0], vecOX[1], vecOX[2], false);
            Tform.matrNmatr(dtform.inv, vecNorm, vecOX[0], vecOX[1], vecOX[2], true);
            dtform.tformVector(vecOY, vecOY, false);
            // The angle of the transformed Y axis in the XY plane gives the rotation needed.
            angleX = ContBase.ContUtil.getAbsoluteAngle(0, 0, vecOY[0], vecOY[1]);
            // The sign of the angle is reversed when the normal points the other way, so the
            // result matches the side the normal is on.
            tform.rotate(vecNorm, board.botNorm ? angleX : -angleX, 0, 0);
            tform.tformTform(dtform, dtform);

            //смещение по OZ
            tform.identity();
            // The shift is applied after the rotation, so it uses the rotated frame. For a board
            // of thickness 18 with offset 3, the base start gives 3 or 15, the bottom start gives
            // 15 or 3, and the middle start gives 9.
            tform.shift(0, 0, shiftZ);
            tform.tformTform(dtform, dtform);

            return dtform;
        }

        /// <summary>
        /// Нужно ли вносить смещение во вне
        /// </summary>
        public override bool OutOffset
        {
            get
            {
                return m_useShiftType == (int)EnumShiftType.OUT_OFFSET;
            }
        }

        public override double OffsetVal
        {
            get
            {
                if (m_useShiftType == (int)EnumShiftType.IN_OFFSET)
                    return m_shiftInValue;
                if (m_useShiftType == (int)EnumShiftType.OUT_OFFSET)
                    return m_shiftOutValue;
                // Shift types other than IN_OFFSET and OUT_OFFSET have no offset value and throw.
                throw new InvalidEnumArgumentException("useShiftType", m_useShiftType, typeof(EnumShiftType));
            }
        }

        /// <summary>
        /// Type identifier returned by getTypeGUID. Changing it would stop data already written
        /// from matching this type.
        /// </summary>
        private static readonly ulong[] GUID = { 0xB40D0AC2912C4D61, 0xA537B98A10ADAE09 };
    }
}
