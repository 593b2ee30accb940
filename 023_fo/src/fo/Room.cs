using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using CyteRel.UILibrary;
using drarebex.xml;
using drarebex.geom;
using drarebex.geom.g3D;
using static SupportClass;
using drarebex.util;
using drarebex.sys;
using fo.material;

namespace fo
{
    /// <summary>
    /// Задание габаритов помещения + 2D вид пола (трансформируется до 3D)
    /// Класс не зависит от видовых трансформаций.
    /// </summary>
    public class Room
    {
        /// <summary>
        /// The two halves of the identifier that must open a room record in the object data.
        /// readData compares both before it reads anything else.
        /// </summary>
        public const ulong ID_L = 10405477770301161652UL;
        public const ulong ID_H = 13548432784031066501UL;
        public readonly Guid roomGuid = StdGuids.RoomGuid;

        /// <summary>
        /// Wall flags are bit values, so ROOM_LR_WALL (6) equals ROOM_L_WALL | ROOM_R_WALL (2 | 4).
        /// HaveLeftWall and HaveRightWall compare _type with ==, not with a bit mask.
        /// </summary>
        public const int ROOM_L_WALL = 2;
        public const int ROOM_R_WALL = 4;
        public const int ROOM_LR_WALL = 6;
        public const int WALL_LEFT = 2;
        public const int WALL_RIGHT = 4;
        public const int WALL_REAR = 8;
        public const int FLOOR = 0x10;

        /// <summary>
        /// Tag numbers of the fields in a stored room record. They match the case labels in
        /// readData: 1 is the name and 22 is the level line colour.
        /// </summary>
        private const int IDX_NAME = 1;
        private const int IDX_TYPE = 2;
        private const int IDX_W = 3;
        private const int IDX_L = 4;
        private const int IDX_H = 5;
        private const int IDX_BOTLEVEL = 6;
        private const int IDX_TOPLEVEL = 7;
        private const int IDX_LEVLINEL = 8;
        private const int IDX_LSTEP = 9;
        private const int IDX_FSTEP = 10;
        private const int IDX_LEFTMATTD = 11;
        private const int IDX_LEFTMAT = 12;
        private const int IDX_RIGHTMATTD = 13;
        private const int IDX_RIGHTMAT = 14;
        private const int IDX_REARMATTD = 15;
        private const int IDX_REARMAT = 16;
        private const int IDX_FLOORMATTD = 17;
        private const int IDX_FLOORMAT = 18;
        private const int IDX_T = 19;
        private const int IDX_ROOMCOL = 20;
        private const int IDX_FLOORGRCOL = 21;
        private const int IDX_LEVELCOL = 22;

        private int m_objID = -1; //номер объекта bCAD Model RoomGuid				

        private string m_name = string.Empty;
        public int _type = ROOM_L_WALL; //Тип комнаты
        // Внутренние габаритные размеры помещения
        private double m_w = 3000; //мм
        private double m_l = 5000; //мм
        private double m_h = 2700; //мм
        // Габаритные размеры помещения во внешней СК
        private double[] ptF0;
        private double[] ptFX;
        private double[] ptFZ;
        private double[] ptFD;
        private double[] ptC0;
        private double[] ptCX;//Дальний правый угол потолка(подшив)
        private double[] ptCZ;
        private double[] ptCD;
        private PointsSetLCS m_projPontsSet = new PointsSetLCS();

        //фиксируем координаты граней помещения во внешней СК
        /* 
            c0-----CD-------cX
             |\        \      |	
             | \        \     |
            CZ-\-- ptC0  \    |
             \  \_   \__   \  |
              \    \		FX  |
	           FZ---\\--\--FD |
                 \   \   \   |
                  \   \   \  |
                   F0--\--FX
                     \  \	|
                      \  \  |
                      H\  \ |
			             \ \L|
			              \\ |
			               \|
        */

        //В размерах помещения учтены размер плинтуса, линии уровня, пола.
        private double m_botLevel = 1500; //Уровень пола в помещении мм
        private double m_topLevel = 2400; //Уровень подвеса потолка мм
        public double _levLineL = 10; //Длина черточки обозначающей линию уровня
        public double _lineStep = 50; //Шаг через который прочерчиваются линии уровня на стене
        public double _floorStep = 250; //Шаг через который прочерчиваются линии на полу
        private int m_leftMatTD = 1; //Тип покрытия 0-плитка, 1-покраска, 2-штукатурка 
        public Material _leftMat = null;
        private int m_rightMatTD = 1; //Тип покрытия 0-плитка, 1-покраска, 2-штукатурка 
        public Material _rightMat = null;
        private int m_rearMatTD = 1; //Тип покрытия 0-плитка, 1-покраска, 2-штукатурка 
        public Material _rearMat = null;
        private int m_floorMatTD = 1; //Тип покрытия 0-плитка, 1-покраска, 2-штукатурка 
        public Material _floorMat = null;
        private double m_t = 150; //Толщина стен
        private int m_roomCol = 0;
        public int _floorGrCol = 1; //Цвет дополнительных линий на полу
        public int _levelCol = 1; //Цвет линии уровня
        private BoxBoundary m_boundaryOut = null;
        private static bool _shift;

        public PointsSetLCS ProjPontsSet
        {
            get { return m_projPontsSet; }
        }

        public BoxBoundary BoundaryOut
        {
            // Built on first access from the length, height and width current at that moment.
            // Later calls return the same box.
            get
            {
                if (m_boundaryOut == null)
                    m_boundaryOut = new BoxBoundary(drarebex.geom.g3D.Const.PointZero, new Point(RoomLength, RoomHeight, RoomWidth));
                return m_boundaryOut;
            }
        }

        /// <summary>
        /// (Полученная комнатой от внешней СК) точка
		/// перемещения. Должна быть в viewCS.
        /// </summary>
        private RoomPoint _currPoint = new RoomPoint
		(
			new double[3] {0.0, 0.0, 0.0},
			RoomElement.WallFront
		);

        /// <summary>
        /// Создает комнату.
        /// </summary>
        public Room()
        {
            m_objID = -1;
            m_name = string.Empty;

            ptF0 = new double[3];
            ptFX = new double[3];
            ptFZ = new double[3];
            ptFD = new double[3];

            ptC0 = new double[3];
            ptCX = new double[3];
            ptCZ = new double[3];
            ptCD = new double[3];
               countGabaritPoints();
        }

        /// <summary>
        /// Recomputes the eight corners from m_l, m_h and m_w. It must run after any change of
        /// size, as readData does, or the projections use stale corners. With the defaults (l=5000,
        /// h=2700, w=3000), ptCD is (5000, 2700, 3000) and ptFZ is (0, 0, 3000).
        /// </summary>
        internal void countGabaritPoints()
        {
            ptF0[0] = 0;
            ptF0[1] = 0;
            ptF0[2] = 0;

            ptFX[0] = m_l;
            ptFX[1] = 0;
            ptFX[2] = 0;

            ptFZ[0] = 0;
            ptFZ[1] = 0;
            ptFZ[2] = m_w;

            ptFD[0] = m_l;
            ptFD[1] = 0;
            ptFD[2] = m_w;

            ptC0[0] = 0;
            ptC0[1] = m_h;
            ptC0[2] = 0;

            ptCX[0] = m_l;
            ptCX[1] = m_h;
            ptCX[2] = 0;

            ptCZ[0] = 0;
            ptCZ[1] = m_h;
            ptCZ[2] = m_w;

            ptCD[0] = m_l;
            ptCD[1] = m_h;
            ptCD[2] = m_w;
        }

        /// <summary>
        /// Назначить точку перемещения (т.е. точку приближения) к модели.
        /// </summary>
        public RoomPoint CurrPoint
        {
            get { return _currPoint; }
            set { _currPoint = value; }
        }
        /// <summary>
        /// Установить/получить ширину помещения
        /// </summary>
        public double RoomWidth
        {
            get { return m_w; }
            set { m_w = value; countGabaritPoints(); }
        }
        /// <summary>
        /// Установить/получить длину помещения
        /// </summary>
        public double RoomLength
        {
            get { return m_l; }
            set { m_l = value; countGabaritPoints(); }
        }
        /// <summary>
        /// Установить/получить высоту потолка
        /// </summary>
        public double RoomHeight
        {
            get { return m_h; }
            set { m_h = value; countGabaritPoints(); }
        }
        /// <summary>
        /// Установить/получить уровень пола в помещении
        /// </summary>
        public double BottomLevel
        {
            get { return m_botLevel; }
            set { m_botLevel = value; }
        }
        /// <summary>
        /// Установить/получить уровень верха подвесного потолка в помещении
        /// </summary>
        public double TopLevel
        {
            get { return m_topLevel; }
            set { m_topLevel = value; }
        }

        public string RoomName
        {
            get { return m_name; }
        }

        /// <summary>
        /// Получить габарит, внутри которого лежит помещение, базис внешней СК.
        /// </summary>
        public virtual void getInternalBounds(double[] l, double[] h)
        {
            l[0] = 0;
            l[1] = 0;
            l[2] = 0;
            h[0] = l[0] + m_l;
            h[1] = l[1] + m_h;
            h[2] = l[2] + m_w;
        }

        /// <summary>
        /// Левая боковая стена есть?
        /// </summary>
        public virtual bool HaveLeftWall
        {
            get { return (_type == ROOM_L_WALL || _type == ROOM_LR_WALL); }
        }

        /// <summary>
        /// Правая боковая стена есть?
        /// </summary>
        public virtual bool HaveRightWall
        {
            get { return (_type == ROOM_R_WALL || _type == ROOM_LR_WALL); }
        }

        /// <summary>
        /// Вернуть номер родительского объекта в bCAD.
        /// </summary>
        public virtual int getbCAD_ID()
        {
            return m_objID;
        }

        /// <summary>
        /// Загрузить материал комнаты из MemoryStream.
        /// </summary>
        /// <param name="ms">Поток, из которого надо производить чтение. GUID материала должен находиться
        /// ровно по текущему смещению в данном потоке.</param>
        /// <returns>Возвращает объект Material, сформированный по считанным из потока данным, null 
        /// в том случае, если в данном потоке материал не был обнаружен.</returns>
        private fo.Material CMaterialLoad(MemoryStream ms)
        {
            const ulong g_l = 572588817922867431UL;
            const ulong g_h = 12667910181605524582UL;

            bool ok = true;
            long initialPosition = ms.Position;
            ulong curr_l = ms.ReadULong();
            ulong curr_h = ms.ReadULong();

            if (curr_l != g_l || curr_h != g_h)
            {
                ms.Position = initialPosition;
                return null;
            }

            fo.Material mm = new fo.Material();

            int size = ms.ReadInt();
            // The size counts from this point. Jumping to initialPosition + size afterwards skips
            // any bytes the loop did not use.
            initialPosition = ms.Position;

            // цикл перебора всех параметров загружаемого дескриптора
            for (; ok; )
            {
                int cT = ms.ReadInt();
                if (cT == 0)
                    break;

                int curr_s = ms.ReadInt();
                switch (cT)
                {
                    case 1: //Name
                        mm.m_name = ms.readStringCharsAnsi(ms.ReadInt());
                        break;
                    case 2: //Price
                        mm.m_price = ms.ReadDouble();
                        break;
                    case 3: //Path(Texture path)
                        mm.m_path = MemoryStream.readStringArray(ms);
                        break;
                    case 4: //Type
                        mm._type = ms.ReadInt();
                        break;
                    case 5: //Size
                        mm.m_thickness = ms.ReadDouble();
                        break;
                    // Unknown tags are skipped by their stored size, so records with extra fields
                    // still load.
                    default://В случае иного дескриптора
                        ms.Position += curr_s;
                        break;
                }
            }
            ms.Position = initialPosition + size;
            return mm;
        }

        /// <summary>
        /// Прочитать данные из BCAD-модели
        /// </summary>
        public virtual bool readData(MemoryStream ms)
        {
            bool ok = true;
            long initialPosition = ms.Position;
            ulong curr_l = ms.ReadULong();
            ulong curr_h = ms.ReadULong();

            if (curr_l != (ulong)ID_L || curr_h != (ulong)ID_H)
            {
                ms.Position = initialPosition;
                return false;
            }

            int sz = ms.ReadInt();
            initialPosition = ms.Position;
            // цикл перебора всех параметров загружаемого дескриптора
            while (ok)
            {
                int cT = ms.ReadInt();
                if (cT == 0)
                    break;

                int ssz = ms.ReadInt();
                switch (cT)
                {
                    case 1:
                        m_name = ms.readStringCharsAnsi(ms.ReadInt());
                        break;
                    case 2:
                        _type = ms.ReadInt();
                        break;
                    case 3:
                        m_w = ms.ReadDouble();
                        break;
                    case 4:
                        m_l = ms.ReadDouble();
                        break;
                    case 5:
                        m_h = ms.ReadDouble();
                        break;
                    case 6:
                        m_botLevel = ms.ReadDouble();
                        break;
                    case 7:
                        m_topLevel = ms.ReadDouble();
                        break;
                    case 8:
                        _levLineL = ms.ReadDouble();
                        break;
                    case 9:
                        _lineStep = ms.ReadDouble();
                        break;
                    case 10:
                        _floorStep = ms.ReadDouble();
                        break;
                    case 11:
                        m_leftMatTD = ms.ReadInt();
                        break;
                    case 12:
                        _leftMat = CMaterialLoad(ms);
                        break;
                    case 13:
                        m_rightMatTD = ms.ReadInt();
                        break;
                    case 14:
                        _rightMat = CMaterialLoad(ms);
                        break;
                    case 15:
                        m_rearMatTD = ms.ReadInt();
                        break;
                    case 16:
                        _rearMat = CMaterialLoad(ms);
                        break;
                    case 17:
                        m_floorMatTD = ms.ReadInt();
                        break;
                    case 18:
                        _floorMat = CMaterialLoad(ms);
                        break;
                    case 19:
                        m_t = ms.ReadDouble();
                        break;
                    case 20:
                        m_roomCol = ms.ReadInt();
                        break;
                    case 21:
                        _floorGrCol = ms.ReadInt();
                        break;
                    case 22:
                        _levelCol = ms.ReadInt();
                        break;
                    default: //В случае иного дескриптора
                        // Skipping by the stored size keeps the stream aligned when a tag is not
                        // known.
                        ms.Position += ssz;
                        break;
                }
            }
            // Sets the position to the end of the record whatever the loop read. The corners are
            // then rebuilt so they match the loaded sizes.
            ms.Position = initialPosition + sz;
            countGabaritPoints();
            return ok;
        }

        /// <summary>
        /// Определить габарит объектов по их 3D-представлению. Если задан
        /// allow_2D_IfNo_3D и 3D-габарит пуст, берется 2D-габарит.
        /// </summary>
        private static void get3DObjectsBound(int[] obj, double[] l, double[] h, bool allow_2D_IfNo_3D)
        {
            bCAD.getTypedObjectBound(obj, l, h, false, 1, true);
            if (allow_2D_IfNo_3D)
                if (l[0] > h[0] || l[1] > h[1])
                    bCAD.getTypedObjectBound(obj, l, h, false, 0, true);
        }

        /// <summary>
        /// Выдает список всех объектов модели, имеющих непустой 3D-габарит.
        /// </summary>
        ///<param name="room">Объект комната</param>
        ///<returns>Список номеров объектов</returns>
        private static List<int> GetRoomObjects(Room room)
        {
            double[] l = new double[3];
            double[] h = new double[3];
            room.getInternalBounds(l, h);
            l[0] = -((Room)room).m_l;
            List<int> list = new List<int>();
            int[] all = bCAD.getAllObjects(true);
            if (all == null || all.Length == 0)
                return list;

            double[] minv = new double[3];
            double[] maxv = new double[3];
            int[] check = new int[1];
            for (int i = 0; i < all.Length; i++)
            {
                check[0] = all[i];
                get3DObjectsBound(check, minv, maxv, false);
                if (minv[1] > maxv[1] || minv[0] > maxv[0])
                    continue;
                list.Add(all[i]);
            }
            return list;
        }

        /// <summary>
        /// Считать и получить параметры комнаты модели.
        /// </summary>
        public static Room getModelRoom()
        {
            int[] objs = bCAD.getAllObjects(false, StdGuids.RoomGuid);
            if (objs == null || objs.Length == 0)
                return null;

            Room room = new Room();
            if (!room.fromBCAD(objs[0]))
                return null;

            // _shift is set by fromBCAD. When it is set, the room object and every object with a
            // 3D bound are moved together by the room length along X, so they keep their relative
            // places.
            if (_shift)
            {
                //возможно, что комнату нужно будет отсдвинуть, т.к. при
                //Zoom3DAll наедут друг на друга комната и вся мебель.
                List<int> list = GetRoomObjects(room);
                list.Add(objs[0]);
                Tform sh = new Tform();
                sh.shift(room.m_l, 0, 0);
                bCAD.transform(list, false, sh);
            }
            return room;
        }

        /// <summary>
        /// Попадает ли точка в БОКС внутри комнаты (его также называют bounding box)
        /// </summary>
        public bool LocateInInclusive(Point pt)
        {
            BoxBoundary bb = BoundaryOut;
            bool found = bb.LocateInInclusive(pt);
            return found;
        }

        /// <summary>
        /// Picks the wall by where the point lies relative to the box in X and Z; Y is ignored.
        /// Beyond a corner the two gaps are compared. For example, a point 500 left of Left and 200
        /// behind Back has 500 &gt; 200, so it gives WallLeft. Equal gaps give the back or front
        /// wall.
        /// </summary>
        public RoomElement getNearestWall(drarebex.geom.g3D.Point pt)
        {
            RoomElement room = RoomElement.Undefined;

            BoxBoundary bb = BoundaryOut;
            if (pt.X < bb.Left)
            {
                if (pt.Z < bb.Back)
                    if (Math.Abs(bb.Left - pt.X) > Math.Abs(bb.Back - pt.Z)) room = RoomElement.WallLeft;
                    else room = RoomElement.WallBack;
                else if (pt.Z > bb.Front)
                    if (Math.Abs(bb.Left - pt.X) > Math.Abs(bb.Front - pt.Z)) room = RoomElement.WallLeft;
                    else room = RoomElement.WallFront;
                else
                    room = RoomElement.WallLeft;
            }
            else if (pt.X > bb.Right)
            {
                if (pt.Z < bb.Back)
                    if (Math.Abs(bb.Right - pt.X) > Math.Abs(bb.Back - pt.Z)) room = RoomElement.WallRight;
                    else room = RoomElement.WallBack;
                else if (pt.Z > bb.Front)
                    if (Math.Abs(bb.Right - pt.X) > Math.Abs(bb.Front - pt.Z)) room = RoomElement.WallRight;
                    else room = RoomElement.WallFront;
                else
                    room = RoomElement.WallRight;
            }
            else
            {
                if (pt.Z > bb.Front)
                    room = RoomElement.WallFront;
                else
                    room = RoomElement.WallBack;
            }
            return room;
        }

        internal virtual bool fromBCAD(int obj)
        {
            // Anything other than 1 from chkObjectData means the object carries no room data under
            // roomGuid.
            if (bCAD.chkObjectData(obj, roomGuid) != 1)
                return false;
            m_objID = obj;
            MemoryStream ms = new MemoryStream(bCAD.getObjectData(obj, roomGuid));
            bool res = readData(ms);
            // _shift is static and is reset on every read, so it reflects only the room read last.
            _shift = false;
            // 4 is the value of ROOM_R_WALL. A shift is flagged only when the room's bound reaches
            // more than 0.1 below zero on X.
            if (_type == 4)
            {
                double[] ll = new double[3];
                double[] hh = new double[3];
                bCAD.getObjectBound(obj, ll, hh);
                if (ll[0] < 0 && Math.Abs(ll[0]) > 0.1)
                    _shift = true;
            }
            return res;
        }

        /// <summary>
        /// Проекция точки на комнату.
        /// </summary>
        /// <param name="viewTform">Трансформация, в базис которой нужно осуществлять проекцию. Точка ВСЕГДА
        /// задается в внешней СК.</param>
        /// <param name="layerHeight">Дополнительная константа смещения луча проектирования.</param>
        /// <param name="onlyWalls">Можно указать, что требуется проецирование только на стены. В этом случае надо передавать
        /// именно этот параметр. Когда его не задавать - пересчет идет на все поверхности разом.</param>
        public PointsSetLCS calcPointProjections
		(
			Point srcPoint, Tform viewTform, double layerHeight, bool onlyWalls
		)
        {
            //Подготавливаем список точек пересечения луча проекции с гранями куба.
            m_projPontsSet.Clear();
            m_projPontsSet.SetTform(viewTform, false);

            Point pt;
            double[] p = srcPoint.ToTriplet();
            double[] d = new double[3];
            //Получаем точку, строящую спроектированный луч в бЦС.
            viewTform.tformVector(d, p, false);
            //Дальше считаем Z-смещение точки относительно видовой
            //плоскости. Нужно для последующего отсечения false-positive результатов.
            double[] pt2;
            // val is a maximum of absolute values, so it is never negative and d[2] always grows
            // by val. For example, d = (100, -300, 50) gives val 300 and d[2] 350.
            double val = Math.Max(Math.Abs(d[0]), Math.Max(Math.Abs(d[1]), Math.Abs(d[2])));
            //Сдвигаем d по оси Z. Это нужно для того, чтобы
            //после пересечения с кубиком мы гарантировано получили точку,
            //лежащую дальше видовой плоскости. И не произошел false-positive матч.
            d[2] += val >= 0 ? val : -val;
            // d is brought back from view space to room space before the intersections are
            // computed.
            viewTform.tformVector(d, d, true);

            //точки
            double[] vF0 = new double[3];
            double[] vFX = new double[3];
            double[] vC0 = new double[3];
            double[] vCZ = new double[3];

            viewTform.tformVector(vF0, ptF0, false);
            viewTform.tformVector(vFX, ptFX, false);
            viewTform.tformVector(vC0, ptC0, false);
            // vCZ holds the floor corner ptFZ, not the ceiling corner ptCZ, so val3 measures the
            // width direction.
            viewTform.tformVector(vCZ, ptFZ, false);
            //находим растояние от точек до нашей плоскости
            double val1 = vFX[2] - vF0[2];
            double val2 = vC0[2] - vF0[2];
            double val3 = vCZ[2] - vF0[2];

            //Пересчитываем 6 граней
            if (!onlyWalls)
            {
                // Floor when the ceiling corner C0 lies deeper than F0 in view; otherwise ceiling.
                // Only one face of each pair is tested.
                if (val2 > 0.0001)
                {
                    pt2 = drarebex.geom.Math3D.calcPlaneLineIntersectionPoint(this.ptF0, this.ptFZ, this.ptFX, p, d);
                    // A null result means no intersection was found, and the set then gets no
                    // point for that face.
                    if (pt2 != null)
                    {
                        pt = new RoomPoint(pt2, RoomElement.Floor); ;
                        m_projPontsSet.Add(pt);
                    }
                }				
                else
                {
                    pt2 = drarebex.geom.Math3D.calcPlaneLineIntersectionPoint(this.ptC0, this.ptCX, this.ptCZ, p, d);
                    if (pt2 != null)
                    {
                        pt = new RoomPoint(pt2, RoomElement.Ceiling); ;
                        m_projPontsSet.Add(pt);
                    }
                }
            }

            // Back wall when the width direction goes deeper in view; otherwise front. At most
            // three points are added: floor or ceiling, back or front, left or right.
            if (val3 > 0.0001)
            {
                pt2 = drarebex.geom.Math3D.calcPlaneLineIntersectionPoint(ptF0, ptFX, ptC0, p, d);
                if (pt2 != null)
                {
                    pt = new RoomPoint(pt2, RoomElement.WallBack); ;
                    m_projPontsSet.Add(pt);
                }
            }
            else
            {
                pt2 = drarebex.geom.Math3D.calcPlaneLineIntersectionPoint(ptFZ, ptFD, ptCZ, p, d);
                if (pt2 != null)
                {
                    pt = new RoomPoint(pt2, RoomElement.WallFront); ;
                    m_projPontsSet.Add(pt);
                }
            }

            // The 0.0001 margin sends near-zero depth differences to the right wall, the front
            // wall and the ceiling.
            if (val1 > 0.0001)
            {
                pt2 = drarebex.geom.Math3D.calcPlaneLineIntersectionPoint(ptF0, ptFZ, ptC0, p, d);
                if (pt2 != null)
                {
                    pt = new RoomPoint(pt2, RoomElement.WallLeft); ;
                    m_projPontsSet.Add(pt);
                }
            }
            else
            {
                pt2 = drarebex.geom.Math3D.calcPlaneLineIntersectionPoint(ptFX, ptFD, ptCX, p, d);
                if (pt2 != null)
                {
                    pt = new RoomPoint(pt2, RoomElement.WallRight); ;
                    m_projPontsSet.Add(pt);
                }
            }
            return m_projPontsSet;
        }
    }
}
