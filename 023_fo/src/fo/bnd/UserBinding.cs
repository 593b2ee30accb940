using System;
using fo.material;
using drarebex.geom.g3D;
using drarebex.geom;
using System.Collections.Generic;


namespace fo.bnd
{
    /// <summary>
    /// Класс UserBinding представляет двоичный (пользовательский) объект.
    /// </summary>
    public class UserBinding : FurnitureObject
    {
        #region attributes

        public static double axisLength = 1;

        static private String BLOCKFOLDER = null;

        private List<AccOperationProp> m_operation = new List<AccOperationProp>();

        /// <summary>Код Guid объекта в Autocad-е.</summary>
        public readonly Guid userBindGuid = drarebex.sys.StdGuids.UserBindingGuid;

        private String[] m_path;

        /// <summary>Счетчик исползованных объектов.</summary>
        private int m_usedCount;

        #endregion
        #region methods

        private double[] m_basePoints;
        private int m_measure;
        private double m_price;
        private double m_extra;
        private CurrencyProp m_currency;
        private bool m_onlyBasePoint;
        private ListObject m_producer;
        private BlockObject m_block;
        private bool m_groupObject;
        private bool m_solidObject;
        private bool m_componentry;
        private bool m_allowParObj;
        private bool m_fromBank;
        private bool m_modified;

        /// <summary>
        /// Создает новый объект UserBinding с именем name.
        /// </summary>
        /// <param name="name">Имя нового объекта.</param>
        public UserBinding(String name)
        {
            this.Name = name;
            this.Code = String.Empty;
            // New objects start with measure unit 4, no currency, supplier or block, and no base
            // points, so updateBlock returns -1 until a block has been placed or axes set.
            m_measure = 4;
            m_price = 0;
            m_extra = 0;
            m_currency = null;
            m_producer = null;
            m_block = null;
            m_onlyBasePoint = false;
            m_basePoints = null;
            m_solidObject = false;
            m_componentry = false;
            m_groupObject = false;
            m_fromBank = false;
            m_modified = false;
        }

        /// <summary>
        /// Создает новый объект UserBinding со стандартным значением свойств.
        /// </summary>
        public UserBinding()
            : this("DEFAULT")
        {

        }

        /// <summary>
        /// Создает новый объект UserBinding на основе объект obj.
        /// </summary>
        /// <param name="obj">Объект INamedObject.</param>
        public UserBinding(FurnitureObject obj)
            : base(obj)
        {
            UserBinding ubObj = obj as UserBinding;

            if (ubObj != null)
            {
                this.copyFrom(ubObj);
            }
        }

        /// <summary>
        /// Cтанавливает текущий контекст редактора чертежей.
        /// </summary>
        /// <param name="ctxt">Текущий контекст.</param>
        public static void setContext(CyteRel.bCAD4.bCADEditor ctxt)
        {
            FurnitureObject._ctxt = ctxt;
        }

        /// <summary>
        /// Устанавливает каталог в котором лежат Автокадовские блоки.
        /// </summary>
        /// <param name="folder">Новый каталог.</param>
        public static void setBlockFolder(string folder)
        {
            BLOCKFOLDER = folder;
        }

        /// <summary>
        /// Возвращает цену объекта.
        /// </summary>
        /// <returns>Цена объекта.</returns>
        public override double getPrice()
        {
            return this.Price;
        }

        /// <summary>
		/// Возвращает и устанавливает цену объекта.
		/// </summary>
        public double Price 
        { 
            get { return m_price; }
            set { m_price = value; }
        }

        /// <summary>
        /// Возвращает и устанавливает накрутку объекта.
        /// </summary>
        public double Extra
        {
            get { return m_extra; }
            set { m_extra = value; }
        }

        /// <summary>
        /// Установливает или возвращает признак того, что объект взят из банка.
        /// </summary>
        public bool FromBank
        {
            get { return m_fromBank; }
            set { m_fromBank = value; }
        }

        /// <summary>
		/// Устанавливает/Возвращает флаг vbp, указывающий, использовать ли 
        /// во время работы команды Promt только базовую точку редактируемого объекта.
		/// </summary>
        public bool OnlyBasePoint
        {
            get { return m_onlyBasePoint; }
            set { m_onlyBasePoint = value; }
        }

        public override int setName(string name)
        {
            this.Name = name;

            // ObjID -1 means the object is not yet placed in the drawing, so only the in-memory
            // name changes and -1 is returned.
            if (this.ObjID != -1)
            {
                return CyteRel.bCAD4.bCAD.setObjectKind(this.ObjID, this.Name);
            }

            return -1;
        }

        /// <summary>
		/// Устанавливает блок(не обязательно связанный с данным объектом).
		/// </summary>
		/// <param name="block">Блок.</param>
        public BlockObject Block
        {
            get { return m_block; }
            set { m_block = value; }
        }

        /// <summary>
		/// Устанавливает комментарии.
		/// </summary>
		/// <param name="comment">Комментарии.</param>
        public override string Comment
        {
            get { return base.Comment; }

            set
            {
                base.Comment = value;
            }
        }

        /// <summary>
        /// Находит/Устанавливает внутренний счетчик объектов.
        /// </summary>
        public int CountUsed
        {
            get
            {
                return m_usedCount;
            }

            set
            {
                m_usedCount = value;
            }
        }

        /// <summary>
        /// Устанавливает текущую валюту.
		/// </summary>
        /// <param name="curr">Валюта.
		/// (Смотри CurrencyObject.)</param>
        public CurrencyProp CurencyProp
        {
            get { return m_currency; }
            set { m_currency = value; }
        }

        /// <summary>
		/// Устанавливает единицу измерения цены.
        /// (Возможные варианты:шт., п.м., кв.м, м.куб, п.в.)
		/// </summary>
		/// <param name="measure">Единица измерения.</param>
        public int MeasureUnit
        {
            get { return m_measure; }
            set { m_measure = value; }
        }

        /// <summary>
		/// Устанавливает поставщика.
		/// </summary>
		/// <param name="producer">Поставщик.</param>
        public ListObject Producer
        {
            get { return m_producer; }
            set { m_producer = value; }
        }

        /// <summary>
        /// Добавляет операцию в список всех произв.операций, производимых c объектом
        /// </summary>
        /// <param name="prop">Производимая операция.</param>
        public virtual void addOperation(AccOperationProp prop)
        {
            // Entries without an operation are dropped here, so every element of the list has a
            // non-null operation.
            if (prop != null && prop.operation != null)
            {
                m_operation.Add(prop);
            }
        }

        /// <summary>
        /// Возвращает количество произв.операций
        /// </summary>
        public virtual int OperationCount { get { return m_operation.Count; } }

        /// <summary>
        /// Возвращает операцию из списка всех произв. операций по индексу
        /// </summary>
        /// <param name="index">Индекс.</param>
        /// <returns>Операция.</returns>
        public virtual AccOperationProp getOperation(int index)
        {
            return (m_operation[index]);
        }

        /// <summary>
        /// Удаляет операцию из списка всех произв.операций по индексу
        /// </summary>
        /// <param name="index">Индекс операции для удаления в списке всех произв.операций.</param>
        public virtual void removeOperation(int index)
        {
            m_operation.RemoveAt(index);
        }

        /// <summary>
        /// Возвращает указатель на текущую последовательность операций.
        /// </summary>
        public List<AccOperationProp> List { get { return m_operation; } }

        /// <summary>
        /// Преобразует массив всех произв.операций в массив AccOperationProp[].
        /// </summary>
        /// <returns>массив операций AccOperationProp[].</returns>
        public AccOperationProp[] toArray()
        {
            return m_operation.ToArray();
        }

        /// <summary>
        /// Sorting reorders the shared list in place, which also changes what List and getOperation
        /// return.
        /// </summary>
        public void Sort()
        {
            m_operation.Sort(new AccOperationPropComparer());
        }

        /// <summary>
        /// Устанавливает\возвращает сплошной объект или нет.           
        /// </summary>
        public bool SolidObject
        {
            get { return m_solidObject; }
            set
            {
                m_solidObject = value;
                if (value) m_groupObject = false;
            }
        }

        /// <summary>
        /// Устанавливает\возвращает группы объектов или нет.           
        /// </summary>
        public bool GroupObject
        {
            get { return m_groupObject; }
            set
            {
                m_groupObject = value;
                if (value) m_solidObject = false;
            }
        }

        /// <summary>
        /// Устанавливает\возвращает тип 'комплектующее или мебель'.           
        /// </summary>
        public bool ComponentryType
        {
            get { return m_componentry; }
            set { m_componentry = value; }
        }

        /// <summary>
        /// Устанавливает \ возвращает признак того, что объект был модифицирован
        /// </summary>
        public bool Modified
        {
            get { return m_modified; }
            set { m_modified = value; }
        }

        /// <summary>
        /// Устанавливает\возвращает объекты функционала мебельного конструктора будут связаны
        /// с объектом-родителем на этапе экспорта мебели
        /// </summary>
        public bool AllowParentObject
        {
            get { return m_allowParObj; }
            set { m_allowParObj = value; }
        }

        /// <summary>
        /// Копирует объект bnd.
        /// </summary>
        /// <param name="bnd">Объект UserBinding.</param>
        public virtual void copyFrom(UserBinding bnd)
        {
            if (bnd != null)
            {
                this.Name = bnd.Name;
                this.Comment = bnd.Comment;
                this.Code = bnd.Code;
            }
            else
            {
                this.Name = null;
                this.Comment = null;
                this.Code = String.Empty;
                return;
            }

            // Code is normalised to empty so that equals can call Code.Equals without a null
            // check.
            if (bnd.Code == null)
            {
                this.Code = String.Empty;
            }

            m_measure = bnd.m_measure;

            // A NaN price is replaced with 0 on the source object itself as well as on this copy.
            if (Double.IsNaN(bnd.m_price))
            {
                bnd.m_price = 0;
            }

            m_price = bnd.m_price;
            m_extra = bnd.m_extra;
            m_currency = bnd.m_currency;
            m_block = bnd.m_block;
            m_producer = bnd.m_producer;

            //Временный список для отсеивания лишних произв.операций
            List<AccOperationProp> temp = new List<AccOperationProp>();
            for (int i = 0; i < bnd.m_operation.Count; i++)
            {
                AccOperationProp op = bnd.m_operation[i];
                if (op != null && op.operation != null)
                {
                    temp.Add(op);
                }
            }
            m_operation.Clear();
            m_operation.AddRange(temp);
            this.m_onlyBasePoint = bnd.m_onlyBasePoint;
            // setPath makes a fresh array, so later changes to the source path do not affect this
            // copy; an empty path is stored as null.
            this.setPath(bnd.m_path);
            // The fields are assigned directly, so the solid/group exclusion in the setters is not
            // re-applied; componentry and modified are not copied.
            this.m_solidObject = bnd.m_solidObject;
            this.m_groupObject = bnd.m_groupObject;
            this.m_allowParObj = bnd.m_allowParObj;
            this.m_fromBank = bnd.m_fromBank;
        }

        /// <summary>
        /// Возвращает имя указанного объекта.
        /// </summary>
        /// <returns>Имя объекта.</returns>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Проверяет, является ли объект с кодом id объектом класса UserBinding.
        /// </summary>
        /// <param name="id">Код объекта.</param>
        /// <returns>Правда, если объект с кодом идентификатора id объект класса UserBinding.</returns>
        public static bool isThisType(int id)
        {
            return CyteRel.bCAD4.bCAD.chkObjectData(id, drarebex.sys.StdGuids.UserBindingGuid) == 1;
        }

        /// <summary>
		/// Создает бинарное представление объекта и его путей.
		/// </summary>
		/// <param name="path">Пути.</param>
		/// <returns>Результат в бинарном формате.</returns>
        public virtual byte[] getBytesData(string[] path)
        {
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            int m_markerBegin = 150000;
            ms.WriteInt(m_markerBegin);
            SimpleData.writeSimpleData(ms, 150001, this.Name);
            SimpleData.writeSimpleData(ms, 150002, this.Comment);
            SimpleData.writeSimpleData(ms, 150003, this.m_measure);
            SimpleData.writeSimpleData(ms, 150004, this.m_price);

            if (path == null || path.Length == 0)
            {
                SimpleData.writeSimpleData(ms, 150005, 0);
            }
            else
            {
                SimpleData.writeSimpleData(ms, 150005, path.Length);
                for (int i = 0; i < path.Length; i++)
                {
                    ms.WriteString(path[i]);
                }
            }

            SimpleData.writeSimpleData(ms, 150006, this.Code);
            SimpleData.writeSimpleData(ms, 150007, this.m_extra);
            SimpleData.writeSimpleData(ms, 150008, this.m_onlyBasePoint);
            SimpleData.writeSimpleData(ms, 150009, this.m_groupObject);
            SimpleData.writeSimpleData(ms, 150010, this.m_allowParObj);

            // The closing -150000 marker is what ends the read loop in readData; without it the
            // reader runs past the end and fails.
            ms.WriteInt(-m_markerBegin);
            ms.Position = 0;
            return ms.ReadBytes((int)ms.Length);
        }

        /// <summary>
		/// Читает значения из бинарного представления data или в случае ошибки
		/// выводит сообщение и закрывает поток.
		/// </summary>
		/// <param name="data">Бинарные данные.</param>
		/// <returns>Получилось или не получилось считать данные из бинарного представления.</returns>
        public virtual bool readData(byte[] data)
        {
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream(data);
            bool allowParObj = false;

            int f, len;
            try
            {
                if (ms.ReadInt() != (150000))
                {
                    return false;
                }

                while ((f = ms.ReadInt()) != (-150000))
                {
                    switch (f)
                    {
                        case 150001:
                            this.Name = ms.ReadString();
                            break;
                        case 150002:
                            this.Comment = ms.ReadString();
                            break;
                        case 150003:
                            this.m_measure = ms.ReadInt();
                            break;
                        case 150004:
                            // A stored NaN price is read back as 0, the same rule copyFrom
                            // applies.
                            this.m_price = ms.ReadDouble();

                            if (Double.IsNaN(this.m_price))
                            {
                                this.m_price = 0;
                            }

                            break;
                        case 150005:
                            len = ms.ReadInt();

                            // A count of zero or less means no path and clears any path already
                            // held.
                            if (len > 0)
                            {
                                this.m_path = new string[len];

                                for (int i = 0; i < len; i++)
                                {
                                    this.m_path[i] = ms.ReadString();
                                }
                            }
                            else
                            {
                                this.m_path = null;
                            }

                            break;
                        case 150006:
                            this.Code = ms.ReadString();
                            break;
                        case 150007:
                            this.m_extra = ms.ReadDouble();
                            break;
                        case 150008:
                            this.m_onlyBasePoint = ms.ReadBoolean();
                            break;
                        case 150009:
                            this.m_groupObject = ms.ReadBoolean();
                            break;
                        case 150010:
                            this.m_allowParObj = ms.ReadBoolean();
                            allowParObj = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage(e);
                ms.Close();
                return false;
            }

            // Data written before tag 150010 existed has no allow-parent flag, and it then
            // defaults to true rather than to the constructor's false.
            if (!allowParObj)
            {
                this.m_allowParObj = true;
            }

            return true;
        }

        /// <summary>
		/// Устанавливает оси объекта с кодом objId равными basePoints.
		/// </summary>
		/// <param name="objId">Код объекта.</param>
		/// <param name="basePoints">Точки.</param>
        private void setAxis(int objId, double[] basePoints)
        {
            CyteRel.bCAD4.bCAD.setObjectVertices(objId, drarebex.sys.StdGuids.UserBindingAxisGuid, basePoints);
        }

        /// <summary>
		/// Устанавливает для объекта, с кодом objId свойтво - solidObject.
		/// </summary>
		/// <param name="objId">Код объекта.</param>
        private void setSolidFlag(int objId)
        {
            // The flag is only ever written when true; readers treat the mere presence of the data
            // as true, so clearing the field does not remove a flag that is already stored.
            if (m_solidObject)
            {
                byte[] b = new byte[] { 1 };
                CyteRel.bCAD4.bCAD.setObjectData(objId, drarebex.sys.StdGuids.UserBindingSolidGuid, b);
            }
        }

        /// <summary>
        /// Устанавливает для объекта, с кодом objId свойтво - componentry.
        /// </summary>
        /// <param name="objId">Код объекта.</param>
        private void setComponentryFlag(int objId)
        {
            if (m_componentry)
            {
                byte[] b = new byte[] { 1 };
                CyteRel.bCAD4.bCAD.setObjectData(objId, drarebex.sys.StdGuids.UserBindingСmpGuid, b);
            }
        }

        /// <summary>
        /// Настраивает значения векторов вращения и возвращает угол вращения.
        /// </summary>
        /// <param name="bp">Базовые точки.</param>
        /// <param name="rotvec">Вектор вращения.</param>
        /// <param name="dir">Направление.</param>
        /// <returns>Угол.</returns>
        private double getRotateParams(double[] bp, double[] rotvec, int dir)
        {
            rotvec[0] = 0;
            rotvec[1] = 0;
            rotvec[2] = 0;

            double angle = 0;

            switch (dir)
            {
                case 1:
                    rotvec[2] += 100;
                    angle = 90;
                    break;
                case 2:
                    rotvec[2] -= 100;
                    angle = 90;
                    break;
                case 4:
                    rotvec[2] += 100;
                    angle = 180;
                    break;
                case 8:
                    angle = 0;
                    break;
                case 16:
                    rotvec[1] -= 100;
                    angle = 90;
                    break;
                case 32:
                    rotvec[1] += 100;
                    angle = 90;
                    break;
                case 64:
                    rotvec[1] += 100;
                    angle = 0;
                    break;
                case 128:
                    rotvec[1] += 100;
                    angle = 90;
                    break;
                case 256:
                    rotvec[1] += 100;
                    angle = -90;
                    break;
                case 512:
                    rotvec[1] += 100;
                    angle = 180;
                    break;
                case 1024:
                    rotvec[0] += 100;
                    angle = 180;
                    break;
            }

            return angle;
        }

        /// <summary>
        /// Возвращает базовые точки, используясь атрибутов базовой точки, которые извлекаются из данной,
        /// и направлением в dir.
        /// </summary>
        /// <param name="bp">Описание базовой точки...</param>
        /// <param name="dir">Направление.</param>
        /// <returns>Базовые точки (массив из 4 векторов - начало координат + три конца).</returns>
        private double[] getBasePoints(double[] bp, int dir)
        {
            double[] rotvec = new double[3];
            double angle = getRotateParams(bp, rotvec, dir);
            // The rotation axis passes through bp: for bp (10,20,0) and dir 1 it runs from
            // (10,20,0) to (10,20,100).
            double[] alvec = new double[] { bp[0] + rotvec[0], bp[1] + rotvec[1], bp[2] + rotvec[2] };

            CyteRel.bCAD4.Tform tf = new CyteRel.bCAD4.Tform();
            tf.rotate(bp, alvec, angle * (Math.PI / 180.0));

            // The result is four points, an origin followed by three axis ends, each offset by
            // axisLength along X, Y and Z. With bp (0,0,0) and axisLength 1 the result before
            // rotation is (0,0,0),(1,0,0),(0,1,0),(0,0,1).
            double[] res = new double[4 * 3];
            for (int i = 0, k = 0; i < 4; i++)
            {
                res[k++] = bp[0]; res[k++] = bp[1]; res[k++] = bp[2];
            }

            res[3] += axisLength;
            res[7] += axisLength;
            res[11] += axisLength;

            FurUtil.tformVector(tf, res, false);
            return res;
        }

        /// <summary>
        /// Обновляет блоки, связанные с рассматриваемым объектом.
        /// </summary>
        /// <param name="path">Используемые пути.</param>
        public virtual int updateBlock(String[] path)
        {
            if (m_basePoints == null)
            {
                return -1;
            }

            // The block is built unrotated at the origin (dir 8 gives angle 0) and then moved by
            // the transform counted from the stored base points, so it takes up the placement
            // those points record.
            CyteRel.bCAD4.Tform tform = new CyteRel.bCAD4.Tform();
            TformExt.CountTform(tform, m_basePoints);
            int blockId = createBlock(new double[] {0, 0, 0}, path, 8);

            if (blockId == -1)
            {
                return -1;
            }

            CyteRel.bCAD4.bCAD.transform(blockId, false, tform);
            return blockId;
        }

        /// <summary>
        /// Создает блок в указанной точке bp, не обязательно связанный с данным объектом.
        /// </summary>
        /// <param name="bp">Базовая точка.</param>
        /// <param name="path">Пути.</param>
        /// <param name="dir">Направление блока.</param>
        public virtual int createBlock(double[] bp, String[] path, int dir, CyteRel.bCAD4.Tform tf)
        {
            // With no block name there is nothing to load, so -1 is returned and the path and base
            // points are left unchanged.
            if (m_block == null || m_block.Name == null || m_block.Name.Trim().Length == 0)
            {
                return -1;
            }
            // The current transform is reset first so that the block is loaded in untransformed
            // coordinates.
            CyteRel.bCAD4.bCAD.setTformIdentity();
            setPath(path);
            double[] rotvec = new double[3];
            double angle = getRotateParams(bp, rotvec, dir);

            //Создаем блок...
            int blockCreated = CyteRel.bCAD4.bCAD.loadBlock(BLOCKFOLDER + m_block.Name, bp, null, rotvec, angle);

            if (blockCreated == -1)
            {
                return blockCreated;
            }

            // A furniture object that is not a group object is wrapped in a group, and the group's
            // id then replaces the block id for everything below.
            if (!m_groupObject && FurUtil.isFurnitureObject(blockCreated))
            {
                blockCreated = CyteRel.bCAD4.bCAD.makeGroup(new int[] { blockCreated });
            }

            //Устанавливаем базовые точки b найденные атрибуты (базовые точки)...
            this.m_basePoints = this.getBasePoints(bp, dir);
            this.ObjID = blockCreated;
            //Устанавливаем связь между сторгенным объектом и автокадовским блоком
            if (m_groupObject)
            {
                this.setComponentryFlag(blockCreated);
                CyteRel.bCAD4.bCAD.setObjectData(blockCreated, drarebex.sys.StdGuids.UserGroupGuid, this.getBytesData(path));
                FurUtil.setSameObjectCommentName((CyteRel.bCAD4.bCAD) FurnitureObject._ctxt, blockCreated, this.Name);
            }
            else
            {
                this.setSolidFlag(blockCreated);
                this.setComponentryFlag(blockCreated);
                CyteRel.bCAD4.bCAD.setObjectData(blockCreated, drarebex.sys.StdGuids.UserBindingGuid, this.getBytesData(path));
                FurUtil.setSameObjectCommentName((CyteRel.bCAD4.bCAD) FurnitureObject._ctxt, blockCreated, this.Name);
                this.setAxis(blockCreated, m_basePoints);
            }

            // tf is applied inverted and then inverted back, so the caller's transform object is
            // left as it was.
            if (tf != null)
            {
                int[] objs = new int[1]{blockCreated};
                TformExt.TformInvers(tf);
                CyteRel.bCAD4.bCAD.transform(objs, false, tf);
                TformExt.TformInvers(tf);
            }

            return blockCreated;
        }

        public virtual int createBlock(double[] bp, String[] path, int dir)
        {
            return this.createBlock(bp, path, dir, null);
        }

        /// <summary>
        /// Возвращает структуру CommonBinding, на основе данного объекта UserBindig.
        /// </summary>
        /// <returns>Объект структуры CommonBinding.</returns>
        public virtual CommonBinding getCommonBinding()
        {
            CommonBinding cb = new CommonBinding();

            cb.creator = this;
            cb.StoreID();
            cb.currency = this.m_currency;
            // A missing supplier is written as an empty string, never as null.
            cb.produser = (this.m_producer == null) ? String.Empty : this.m_producer.Name;
            cb.price = this.m_price;
            cb.extra = this.m_extra;
            cb.Name = FurUtil.getString(this.Name);
            cb.code = FurUtil.getString(this.Code);
            cb.comment = FurUtil.getString(this.Comment);

            if (this.m_path == null || this.m_path.Length == 0)
            {
                cb._path = null;
            }
            else
            {
                cb._path = new String[this.m_path.Length];
                for (int i = 0; i < this.m_path.Length; i++)
                {
                    cb._path[i] = this.m_path[i];
                }
            }

            if (this.m_componentry)
            {
                // Componentry items get type 4096 and all others 512.
                cb.type = 4096;
            }
            else
            {
                cb.type = 512;
            }

            //---устанавливаем параметры произв.операции---
            if (this.OperationCount != 0)
            {
                for (int i = 0; i < OperationCount; i++)
                {
                    cb.addOperation(this.getOperation(i));
                }
            }

            cb.drawAxis = false;
            cb.existInBank = m_fromBank;

            return cb;
        }

        /// <summary>
        /// Определяет, есть ли у объекта с кодом id базовые точки, фигурирующие в описании.
        /// </summary>
        /// <param name="id">Код объекта.</param>
        /// <returns>Истина, если у объекта с кодом id базовые точки, фигурирующие в описании.</returns>
        public static bool isHaveAxis(int id)
        {
            return CyteRel.bCAD4.bCAD.chkObjectVertices(id, drarebex.sys.StdGuids.UserBindingAxisGuid) == 1;
        }

        /// <summary>
        /// Определяет, есть ли у объекта с кодом id информация о пользовательских настройках.
        /// </summary>
        /// <param name="id">Код объекта.</param>
        /// <returns>Истина, если у объекта с кодом id информация о пользовательских настройках.</returns>
        public static bool isUserBinding(int id)
        {
            return CyteRel.bCAD4.bCAD.chkObjectData(id, drarebex.sys.StdGuids.UserBindingGuid) == 1;
        }

        /// <summary>
        /// Определяет, есть ли у объекта с кодом id информация о группе объектов - составляющих данный объект UserBinding.
        /// </summary>
        /// <param name="id">Код объекта.</param>
        /// <returns>Истина, если у объекта с кодом id информация о пользовательских настройках.</returns>
        public static bool isUserGroup(int id)
        {
            return CyteRel.bCAD4.bCAD.chkObjectData(id, drarebex.sys.StdGuids.UserGroupGuid) == 1;
        }

        /// <summary>
        /// Возъь значения из объекта с кода obj.
        /// </summary>
        /// <param name="obj">Код объекта.</param>
        /// <returns>Объект получил значения или нет.</returns>
        public override bool fromBCAD(int obj)
        {
            bool uBnd = UserBinding.isUserBinding(obj);
            bool uGrp = UserBinding.isUserGroup(obj);

            if (!uBnd && !uGrp)
            {
                return false;
            }

            if (uBnd && this.readData(CyteRel.bCAD4.bCAD.getObjectData(obj, drarebex.sys.StdGuids.UserBindingGuid)))
            {
                this.ObjID = obj;
            }
            else if (uGrp && this.readData(CyteRel.bCAD4.bCAD.getObjectData(obj, drarebex.sys.StdGuids.UserGroupGuid)))
            {
                this.ObjID = obj;
            }
            else
            {
                return false;
            }

            if (CyteRel.bCAD4.bCAD.chkObjectVertices(obj, drarebex.sys.StdGuids.UserBindingAxisGuid) == 1)
            {
                this.m_basePoints = CyteRel.bCAD4.bCAD.getObjectVertices(obj, drarebex.sys.StdGuids.UserBindingAxisGuid);
            }
            else
            {
                this.m_basePoints = null;
            }

            this.SolidObject = CyteRel.bCAD4.bCAD.chkObjectData(obj, drarebex.sys.StdGuids.UserBindingSolidGuid) == 1;
            this.ComponentryType = CyteRel.bCAD4.bCAD.chkObjectData(obj, drarebex.sys.StdGuids.UserBindingСmpGuid) == 1;
            this.Modified = CyteRel.bCAD4.bCAD.chkObjectData(obj, drarebex.sys.StdGuids.UserBindingExtModGuid) == 1;
            return true;
        }

        /// <summary>
        /// Возвращает код класса мебели.
        /// </summary>
        public override int ObjType { get { return 2; } }

        /// <summary>
        /// Возвращает структуру FurnitureObjectData, на основе данного объекта UserBindig.
        /// </summary>
        /// <returns>Структура FurnitureObjectData.</returns>
        public override FurnitureObjectData getData()
        {
            FurnitureObjectData fod = new FurnitureObjectData();
            fod.name = BindingUtil.getBindingFullName(this);
            return fod;
        }

        /// <summary>
        /// Сравнивает объект с объектом obj.
        /// </summary>
        /// <param name="obj">Объект для сравнения.</param>
        /// <returns>Они равны или нет.</returns>
        public override bool equals(IFurnitureObject obj)
        {
            UserBinding ubnd = obj as UserBinding;

            if (ubnd == null)
            {
                return false;
            }

            // A modified object never equals anything, itself included.
            if (this.m_modified || ubnd.m_modified)
            {
                return false;
            }

            bool path_equal = false;

            // A null path and an empty path count as equal.
            if ((this.m_path == null || this.m_path.Length == 0) && (ubnd.m_path == null || ubnd.m_path.Length == 0))
            {
                path_equal = true;
            }
            else
            {
                if ((this.m_path == null && ubnd.m_path != null) || (this.m_path != null && ubnd.m_path == null))
                {
                    return false;
                }

                // Paths of different lengths leave path_equal false; string comparison is ordinal
                // and case-sensitive.
                if (this.m_path.Length == ubnd.m_path.Length)
                {
                    path_equal = true;

                    for (int i = 0; i < this.m_path.Length; i++)
                    {
                        if (!this.m_path[i].Equals(ubnd.m_path[i]))
                        {
                            path_equal = false;
                        }
                    }
                }
            }

            // Name and Code must be non-null on this object or Equals throws.
            return ((path_equal) && (this.Name.Equals(ubnd.Name)) && (this.Code.Equals(ubnd.Code)));
        }

        /// <summary>
        /// Сравнивает объект с объектом id.
        /// </summary>
        /// <param name="objID">Код объекта для сравнения.</param>
        /// <returns>Они равны или нет.</returns>
        public override bool equals(int objID)
        {
            UserBinding ub = new UserBinding();

            if (!ub.fromBCAD(objID))
            {
                return false;
            }

            return this.equals(ub);
        }

        /// <summary>
        /// Возвращает массив строк путей, вшитых в этот объект.
        /// </summary>
        /// <returns>Массив строк путей.</returns>
        public virtual String[] getPath()
        {
            return this.m_path;
        }

        /// <summary>
        /// Устанавливает массив строк путей в этот объект.
        /// </summary>
        /// <param name="path">Массив строк путей, которые вшиваются в этот объект.</param>
        public virtual void setPath(String[] path)
        {
            if (path == null || path.Length == 0)
            {
                m_path = null;
                return;
            }

            this.m_path = new String[path.Length];
            for (int i = 0; i < path.Length; i++)
            {
                this.m_path[i] = path[i];
            }
        }

        /// <summary>
        /// Устанавливает значения базовых точек объекта в axes.
        /// </summary>
        /// <param name="axes">Значения, которые будут установлены.</param>
        public virtual void setAxes(double[] axes)
        {
            // axes must hold at least 12 values; only the first 12 are copied.
            this.m_basePoints = new double[12];
            Vectmatr.arrayCopy(this.m_basePoints, axes, this.m_basePoints.Length);
        }

        /// <summary>
        /// Возвращает массив (длиной 12) значений базовых точек объекта.
        /// </summary>
        /// <returns>Значения базовых точек.</returns>
        public virtual double[] getAxes()
        {
            if (this.m_basePoints == null)
            {
                return null;
            }

            // A copy is returned, so callers cannot change the stored points through it.
            double[] res = new double[12];
            Vectmatr.arrayCopy(res, this.m_basePoints, res.Length);
            return res;
        }

        /// <summary>
        /// Создает массив объектов UserBinding по массиву кодов объектов.
        /// </summary>
        /// <param name="ctxt">Контекст.</param>
        /// <param name="objID">Код объекта.</param>
        /// <returns>Массив объектов UserBinding.</returns>
        public static UserBinding[] createObjectsFromArray(CyteRel.bCAD4.bCADEditor ctxt, int[] objID)
        {
            if (objID == null)
            {
                return null;
            }

            FurnitureObject._ctxt = ctxt;
            byte[][] dataArray = CyteRel.bCAD4.bCAD.getObjectsData(objID, drarebex.sys.StdGuids.UserBindingGuid);
            double[][] axisArray = CyteRel.bCAD4.bCAD.getObjectsVertices(objID, drarebex.sys.StdGuids.UserBindingAxisGuid);
            byte[][] solidSary = CyteRel.bCAD4.bCAD.getObjectsData(objID, drarebex.sys.StdGuids.UserBindingSolidGuid);
            byte[][] componentryArray = CyteRel.bCAD4.bCAD.getObjectsData(objID, drarebex.sys.StdGuids.UserBindingСmpGuid);
            byte[][] modifiedArray = CyteRel.bCAD4.bCAD.getObjectsData(objID, drarebex.sys.StdGuids.UserBindingExtModGuid);

            List<UserBinding> objs = new List<UserBinding>();
            for (int i = 0; i < objID.Length; i++)
            {
                if (dataArray[i] != null && dataArray[i].Length != 0)
                {
                    UserBinding ub = new UserBinding();
                    ub.ObjID = objID[i];

                    // The axis array is stored as it is, without the 12-value copy that setAxes
                    // makes.
                    ub.m_basePoints = axisArray[i];

                    if (ub.readData(dataArray[i]))
                    {
                        objs.Add(ub);
                        // The flags are set only after a successful read, since readData does not
                        // touch them.
                        ub.SolidObject = (solidSary[i] != null);
                        ub.ComponentryType = (componentryArray[i] != null);
                        ub.Modified = (modifiedArray[i] != null);
                    }
                }
            }

            if (objs.Count != 0)
            {
                return objs.ToArray();
            }

            return null;
        }
        #endregion
    }
}
