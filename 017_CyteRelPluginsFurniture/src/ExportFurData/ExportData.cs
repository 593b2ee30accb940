using System;
using System.Collections.Generic;
using System.IO;
using ContBase;
using CyteRel.Plugins.Furniture.ExportFurData.objCSV;
using CyteRel.Plugins.Furniture.ExportFurData.objxml;
using CyteRel.Plugins.Furniture.paneldrawing;
using CyteRel.UILibrary;
using fo;
using fo.Edges;
using fo.bnd;
using fo.material;
using drarebex.sys;

using fo.util;
using ObjectCreator = fo.util.ObjectCreator;
using DrillingListXml = CyteRel.Plugins.Furniture.ExportFurData.objxml.DrillingListXml;
using DrillingListEqualsXml = CyteRel.Plugins.Furniture.ExportFurData.objxml.DrillingListEqualsXml;
using MatTreeNode = fo.material.MatTreeNode;

namespace CyteRel.Plugins.Furniture.ExportFurData
{
    /// <summary>
    /// Класс, осуществляющий экспорт данных из Корпусной мебели в файл в формате XML
    /// </summary>
    public class ExportData
    {
        #region fields

        /// <summary>
        /// параметры экспорта
        /// </summary>
        private ExportParam _param;

        /// <summary>
        /// имя создаваемого файла
        /// </summary>
        private string _fileName;

        /// <summary>
        /// схема (используется в Cutrite)
        /// </summary>
        private string _schema;

        /// <summary>
        /// дерево материалов
        /// </summary>
        private MatTreeNode _materialTree;

        /// <summary>
        /// дерево контуров кромок и профилей
        /// </summary>
        private ContourTreeNode _contourTree;

        /// <summary>
        /// единичная привязка
        /// </summary>
        private SimpleBnd.Binding _binding;

        /// <summary>
        /// дерево произвольной привязки
        /// </summary>
        private BindingTreeNode _aTree;

        /// <summary>
        /// дерево компонентной привязки
        /// </summary>
        private BindingTreeNode _cTree;

        /// <summary>
        /// дерево типов кромок
        /// </summary>
        private RootEdge _rootEdge;

        private ObjectCreator _creator;

        private CyteRel.bCAD4.bCADEditor _ctxt;

        private static bool splitDrillSegment = true;
        public static bool SplitDrillSegment
        {
            get { return splitDrillSegment; }
            set { splitDrillSegment = value; }
        }
        #endregion

        #region properties

        /// <summary>
        /// параметры экспорта
        /// </summary>
        public ExportParam Parameters
        {
            get { return _param; }
            set { _param = value; }
        }

        /// <summary>
        /// имя создаваемого файла
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// схема (используется в Cutrite)
        /// </summary>
        public string Schema
        {
            get { return _schema; }
            set { _schema = value; }
        }

        #endregion

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="ctxt">контекст bCAD</param>
        /// <param name="param">параметры экспорта</param>
        public ExportData(CyteRel.bCAD4.bCADEditor ctxt, ExportParam param)
        {
            _ctxt = ctxt;
            _param = param;
            _fileName = string.Empty;
            _schema = string.Empty;
        }

        /// <summary>
        /// осуществляет разбивку выбранной объектов в контексте bCAD, помещает данные обо всех элементах в корневой узел
        /// "MEBELROOTNODEXML" приводит к строковому представлению в формате XML и помещает в файл нужного формата
        /// </summary>
        /// <returns>сообщение о наличии ошибок определенного рода или null, если ошибок нет</returns>
        /// <seealso cref="LibraryXML.MEBELROOTNODEXML"/>
        public virtual string export()
        {
            initMaterialData();
            createMebelObjects(_param.ObjectType, _param.Disassembly);
            var project = CreateProject(null);
            // The per-component pass runs only when component bindings were exported and the
            // project holds at least one; otherwise only the main file is written.
            if (_param.AssembleWriteState && project.bindings != null
                && project.bindings.companentryBnd.listObject != null
                && project.bindings.companentryBnd.listObject.Length > 0)
            {
                // The current selection is saved and cleared so that each component can be marked
                // and broken down on its own; it is restored after the loop.
                int[] selected = CyteRel.bCAD4.bCAD.getSelectedObjects();
                CyteRel.bCAD4.bCAD.remFromMarked(selected, false);

                // Component files go into a folder named after the main file without its
                // extension, e.g. "C:\out\order.xml" gives "C:\out\order\".
                string assembleDir = Path.ChangeExtension(_fileName, null) + Path.DirectorySeparatorChar;
                if (!Directory.Exists(assembleDir))
                {
                    Directory.CreateDirectory(assembleDir);
                }
                // The path stored in each component is relative to the main file's folder, e.g.
                // "order\" plus the component file name.
                string relativeDir = Path.GetFileNameWithoutExtension(_fileName) + Path.DirectorySeparatorChar;

                // One reused single-element array holds the object id of the component being
                // marked.
                int[] marked = new int[1];
                CommentedObjectXML[] components = project.bindings.companentryBnd.listObject;
                for (int i = 0; i < components.Length; i++)
                {
                    BindingCompanentryXML component = components[i] as BindingCompanentryXML;
                    if (component == null) continue;
                    // With the modified-only option, unchanged components keep whatever
                    // exportFileNameXML they already had.
                    if (_param.AssembleWriteModifiedOnly && !component.modified) continue;

                    marked[0] = component.m_bnd.ObjID;
                    CyteRel.bCAD4.bCAD.addToMarked(marked, false);
                    // This rebuilds _creator from the marked component only, with selection type 4
                    // and disassembly on, so the shared creator no longer describes the whole
                    // selection.
                    createMebelObjects(4, true);
                    ProjectXML componentProject = CreateProject(component);

                    string componentFile = FileNameRules.getNameByRules(component.name, component.code, _param.AssembleFileNameRuleIdx);
                    // When the naming rule yields nothing, the component's index in the list
                    // becomes the file name, e.g. "3".
                    if (string.IsNullOrEmpty(componentFile))
                    {
                        componentFile = i.ToString();
                    }
                    // The name is made unique inside the folder so that components with the same
                    // name do not overwrite each other's files.
                    componentFile = FileNameRules.combineUniquaeFileName(assembleDir, componentFile, "xml");
                    // This is set before the main project is saved, so the main file records where
                    // each component file went.
                    component.exportFileNameXML = Path.Combine(relativeDir, Path.GetFileName(componentFile));
                    componentProject.save(componentFile);

                    // The component is unmarked before the next one is marked, so each breakdown
                    // sees exactly one component.
                    CyteRel.bCAD4.bCAD.remFromMarked(marked, false);
                }
                // The original selection is marked again so that the CSV pass and the user see the
                // same selection as before the export.
                CyteRel.bCAD4.bCAD.addToMarked(selected, true);
            }
            // An empty or null result from save is treated as success; any other text is returned
            // to the caller as the error message.
            string xmlAssemble = project.save(_fileName);
            if (string.IsNullOrEmpty(xmlAssemble) && _param.PartsCSVWrite)
            {
                ProjectCSV_Cutrite csvp = new ProjectCSV_Cutrite(_param.ProjectName, _param.ProjectCode);
                // The objects are broken down again because the component loop may have replaced
                // _creator with data for the last component.
                createMebelObjects(_param.ObjectType, _param.Disassembly);
                csvp.LoadData(_creator);
                xmlAssemble = csvp.save(_fileName);
            }
            return xmlAssemble;
        }
        /// <summary>
        /// инициализация данных о разрешенных материалах (загружаются из файла Material.dat)
        /// </summary>
        public void initMaterialData()
        {
            // All bank paths below are built by plain concatenation, so the bank directory is
            // expected to end with a separator.
            string firstBankPath = drarebex.sys.baseDir.getDataBankDir();
            //строки с абсолютными путями к файлам данных
            string materialPath = firstBankPath
                                  + @"material" + Path.DirectorySeparatorChar;
            string bindingPath = firstBankPath
                                 + @"block" + Path.DirectorySeparatorChar;

            // The profile file name carries the language suffix, e.g. "Profile" + suffix + ".dat"
            // in the Material folder.
            string profilePath = materialPath + "Profile" +
                    Utils.getLangStr()
                    + ".dat"
                ;

            ListMat currency = new ListMat();
            ListMat consumablesList = new ListMat();
            ListMat operationList = new ListMat();
            ListMat profileMaterialList = new ListMat();
            ListMat profileAssortmentList = new ListMat();

            _materialTree = MaterialUtil.initMaterialTreeNode();

            _contourTree = ContUtil.readContourTree(profilePath, "SECTION_CAP", "PATH_CAP", "MILLING");
            // The section tree is set before the material data is read, because ReadWriteMaterial
            // is given it through a static property.
            ReadWriteMaterial.SectionTree = _contourTree.FirstNode;

            ReadWriteMaterial.readMaterialData(materialPath, currency, consumablesList, profileMaterialList
                                               , profileAssortmentList, operationList, _materialTree);

            ListMat objectList = new ListMat();
            
            _aTree = new BindingTreeNode("aTree");
            _cTree = new BindingTreeNode("cTree");
            ReadWriteBinding.readBindingData(bindingPath, profileMaterialList, profileAssortmentList, objectList, operationList, _aTree, _cTree);
            
            string BinPath = drarebex.sys.baseDir.getDataBankDir() + "Binding.dat";
            SimpleBnd.ReadWriteSmpBinding reader = new SimpleBnd.ReadWriteSmpBinding(BinPath);
            // The reader takes its lists from static properties, so they must be set before
            // readBinding is called.
            SimpleBnd.ReadWriteSmpBinding.Currency = profileAssortmentList;
            SimpleBnd.ReadWriteSmpBinding.OperationList = operationList;
            _binding = reader.readBinding();
            // A missing or unreadable Binding.dat leaves an empty binding instead of null, so the
            // creator always gets a binding object.
            if (_binding == null)
            {
                _binding = new SimpleBnd.Binding();
            }
            
            _rootEdge = new RootEdge();
            _rootEdge.init();
            _rootEdge.read();
            
            // The edge types are registered with UtilsXML for use when the XML nodes are written.
            UtilsXML.setRootEdge(_rootEdge);
        }

        /// <summary>
        /// сбор данных о настройках списков материалов и привязки и инициализация ими объекта,
        /// способного осуществлять разбивку объектов в контексте bCAD
        /// <seealso cref="fo.util.ObjectCreator"/>
        /// </summary>
        /// <returns>инициализированный объект <see cref="fo.util.ObjectCreator"/></returns>
        /// <seealso cref="LibraryXML.MEBELROOTNODEXML"/>
        /// <seealso cref="ExportParam"/>
        /// <seealso cref="MaterialUpdateNodeXML"/>
        /// <seealso cref="MaterialCoreListXML"/>
        /// <seealso cref="MaterialOuterListXML"/>
        /// <seealso cref="MaterialProfileCoreListXML"/>
        /// <seealso cref="MaterialProfileAssortmentListXML"/>
        /// <seealso cref="BindingRootNodeXML"/>
        private ObjectCreator initObjectCreator()
        {
            ObjectCreator oc = new ObjectCreator(_ctxt);

            oc.ApplicationType = 3;
            oc.Disassembly = _param.Disassembly;
            // Panels and profiles are also broken down when only materials are exported, because
            // the material lists are filled from them.
            oc.CreateBoardsObjects = _param.ExportPanels || _param.ExportMaterials;
            oc.CreateProfilesObjects = _param.ExportProfiles || _param.ExportMaterials;
            // Binding objects are created only when the binding option is on and at least one
            // binding kind is chosen.
            oc.CreateBindingObjects = (_param.ExportArbitraryBinding || _param.ExportComponentryBinding || _param.ExportStandartBinding) && _param.ExportBinding;
            // Holes are not created here; panel drilling is gathered later through HoleGroup in
            // setHolesToBoard.
            oc.CreateHolesObjects = false;
            oc.CreateCommentObjects = true;
            oc.FillAccessoryMaterials = _param.ExportMaterials;
            oc.FillOperations = _param.ExportMaterials;
            oc.CreateAllMebelObjects = false;

            oc.setBankData(null, _materialTree, _binding, _aTree, _cTree);

            return oc;
        }

        public ObjectCreator CreateMebelObjects()
        {
            return createMebelObjects(_param.ObjectType, _param.Disassembly);
        }

        /// <summary>
        /// Each call replaces _creator with a new creator, so CreateProject always works on the
        /// latest breakdown.
        /// </summary>
        private ObjectCreator createMebelObjects(int objectSelectType, bool disassembly)
        {
            _creator = initObjectCreator();
            _creator.Disassembly = disassembly;
            _creator.createObjects(objectSelectType, true);
            return _creator;
        }

        /// <summary>
        /// Создание списка приводов, существующих в выбранных в данный момент объектах,
        /// упорядоченных по номеру привода
        /// проверяет на совпадение параметров привода по полю type
        /// если типы совпадают, то игнорирует объект
        /// </summary>
        /// <param name="cb">все существующие приводы в порядке выбора</param>
        /// <returns>список приводов <see cref="CommentedObjectListXML"/>, 
        /// отсортированный по типу привода </returns>
        private CommonBinding[] getUniqueCommonBinding(CommonBinding[] cb)
        {
            List<CommonBinding> ar = new List<CommonBinding>();

            for (int i = 0; i < cb.Length; i++)
            {
                if (cb[i] == null) continue;
                cb[i].usedCount = 1;
                for (int j = i + 1; j < cb.Length; j++)
                {
                    if (cb[j] == null) continue;
                    if (cb[i].equalsByType(cb[j]))
                    {
                        cb[i].creator.Add(cb[j].creator.ObjID);
                        cb[i].usedCount++;
                        cb[j] = null;
                    }
                }
                ar.Add(cb[i]);
            }

            // Returns null when no non-null entries are left.
            CommonBinding[] f = (ar.Count == 0) ? null : ar.ToArray();

            return f;
        }

        /// <summary>
        /// Создание списка приводов, существующих в выбранных в данный момент объектах,
        /// упорядоченных по типу
        /// </summary>
        /// <param name="cb">все существующие приводы в порядке выбора</param>
        /// <param name="sortByType">флаг, сигнализирующий о необходимости сортировки по типу</param>
        /// <returns>список приводов <see cref="CommentedObjectListXML"/>,отсортированный по типу привода </returns>
        private CommentedObjectListXML createBindingList(CommonBinding[] cb, bool sortByType)
        {
            // A null input gives an empty list.
            if (cb == null)
            {
                return new CommentedObjectListXML();
            }

            // u is null when every input entry is null; that also gives an empty list.
            CommonBinding[] u = getUniqueCommonBinding(cb);
            if (u == null)
            {
                return new CommentedObjectListXML();
            }

            if (sortByType)
            {
                // The first element is used as the comparer for the whole array.
                Array.Sort(u, u[0]);
            }

            BindingXML[] ar = new BindingXML[u.Length];

            for (int i = 0; i < ar.Length; i++)
            {
                // The position after sorting becomes the binding index, and usedCount is written
                // as the quantity.
                ar[i] = BindingXML.create(u[i], i, u[i].usedCount);
            }

            return new CommentedObjectListXML(ar);
        }

        /// <summary>
        /// Создание списка привязки, существующих в выбранных в данный момент объектах,
        /// упорядоченных по имени привязки (Name)
        /// если имена привязок совпадают, то игнорирует объект
        /// </summary>
        /// <param name="ub">все существующие привязки в порядке выбора</param>
        /// <returns>список привязок <see cref="CommentedObjectListXML"/>,
        /// отсортированный по имени привязки </returns>
        private UserBinding[] getUniqueUB(UserBinding[] ub)
        {
            if (ub == null)
            {
                return null;
            }

            List<UserBinding> ar = new List<UserBinding>();
            
            for (int i = 0; i < ub.Length; i++)
            {
                if (ub[i] == null) continue;
                for (int j = i + 1; j < ub.Length; j++)
                {
                    if (ub[j] == null) continue;
                    if (ub[i].equals(ub[j]))
                    {
                        ub[i].Add(ub[j].ObjID);
                        ub[j] = null;
                    }
                }
                ar.Add(ub[i]);
            }

            UserBinding[] f = ar.ToArray();

            return f;
        }

        /// <summary>
        /// Works like getUniqueUB but wraps each kept entry in CommentedObjectXML before its
        /// duplicates are merged into it, so the wrapper must not copy the id list at construction
        /// time.
        /// </summary>
        private List<CommentedObjectXML> getUniqueCommentedObject(List<CommentedObject> ub)
        {
            if (ub == null)
            {
                return null;
            }

            List<CommentedObjectXML> f = new List<CommentedObjectXML>();

            for (int i = 0; i < ub.Count; i++)
            {
                if (ub[i] == null) continue;
                CommentedObjectXML xml = new CommentedObjectXML(ub[i]);
                f.Add(xml);
                for (int j = i + 1; j < ub.Count; j++)
                {
                    if (ub[j] == null) continue;
                    if (ub[i].Equals(ub[j]))
                    {
                        ub[i].Add(ub[j].ObjID);
                        ub[j] = null;
                    }
                }
            }            

            return f;
        }

        private CommentedObjectListXML createCommentedObjectRootNode(ObjectCreator m_oc)
        {
            CommentedObjectListXML ar = null;
            // Returns null when commented objects are not exported, so that node is left out of
            // the project.
            if (_param.ExportCommentedObject)
            {
                List<CommentedObjectXML> f = getUniqueCommentedObject(m_oc.CommObjBaseOnly);
                ar = new CommentedObjectListXML(f);
            }
            return ar;
        }

        /// <summary>
        /// Создание списка привязки, существующих в выбранных в данный момент объектах,
        /// упорядоченных по имени привязки
        /// для единических и компонентных привязок имя - это вторая привязка на текущей панели
        /// </summary>
        /// <param name="ub">все существующие привязки в порядке выбора</param>
        /// <returns>список привязок <see cref="CommentedObjectListXML"/>,
        /// отсортированный по имени привязки </returns>
        private CommentedObjectListXML createBindingList(UserBinding[] ub)
        {
            if (ub == null)
            {
                return new CommentedObjectListXML();
            }

            BindingXML[] ar = new BindingXML[ub.Length];

            for (int i = 0; i < ar.Length; i++)
            {
                ar[i] = BindingXML.create(ub[i], i);
            }

            return new CommentedObjectListXML(ar);
        }

        /// <summary>
        /// Создание списка всех разрешенных материалов и присвоение индекса корневому узлу 
        /// <see cref="MaterialRootNodeXML"/>
        /// </summary>
        /// <param name="oc">класс, позволяющий разложить выбранные в данный момент объекты на объекты, входящие в состав</param>
        /// <returns>корневой узел параметров листов и кромок<see cref="MaterialRootNodeXML"/></returns>
        /// <seealso cref="LibraryXML.MEBELROOTNODEXML"/>
        /// <seealso cref="MaterialRootNodeXML"/>
        /// <seealso cref="MatCoreXML"/>
        /// <seealso cref="MatOuterXML"/>
        /// <seealso cref="ExportParam"/>
        private MaterialRootNodeXML createMaterialRootNode(ObjectCreator oc)
        {
            MaterialRootNodeXML materialRootNodeXML = null;
            if (_param.ExportMaterials)
            {
                MaterialCoreListXML materialListNodeXML =
                    MaterialCoreListXML.getMaterialList(oc.CoreMaterialList);

                MaterialOuterListXML m1 = MaterialOuterListXML.getMaterialList(oc.FaceMaterialList);
                MaterialOuterListXML m2 = MaterialOuterListXML.getMaterialList(oc.BackMaterialList);
                MaterialOuterListXML m3 = MaterialOuterListXML.getMaterialList(oc.EdgeMaterialList);

                MaterialProfileCoreListXML m5 = MaterialProfileCoreListXML.getMaterialList(oc.ProfileMaterialList);
                MaterialProfileAssortmentListXML m6 =
                    MaterialProfileAssortmentListXML.getMaterialList(oc.ProfileAssortmentList);


                MaterialOuterListXML m7 =
                    MaterialOuterListXML.getMaterialList(oc.ProfileCoverMaterialList);

                MaterialListXML m8 = MaterialListXML.getAccessoryMaterialList(oc.AccessoryMaterialList);
                MaterialListXML m9 = MaterialListXML.getMaterialList(oc.OperationList);

                materialRootNodeXML = new MaterialRootNodeXML(materialListNodeXML, m1, m2, m3, m5, m6, m7, m8, m9);
            }

            return materialRootNodeXML;
        }

        /// <summary>
        /// Создание корневого узла привязки
        /// </summary>
        /// <param name="oc">класс, позволяющий разложить выбранные в данный момент объекты на объекты, входящие в состав</param>
        /// <returns>корневой привязки полностью построенного фурнитурного элемента<see cref="BindingRootNodeXML"/></returns>
        /// <seealso cref="LibraryXML.MEBELROOTNODEXML"/>
        /// <seealso cref="BindingXML"/>
        /// <seealso cref="ExportParam"/>
        private BindingRootNodeXML createBindingRootNode(ObjectCreator oc)
        {
            if (!_param.ExportBinding) { return null; }

            // Componentry and arbitrary bindings are only merged here; unlike the standard
            // bindings they are not sorted.
            UserBinding[] ub1 = (_param.ExportComponentryBinding) ? getUniqueUB(oc.ComponentryBindingSource) : null;
            UserBinding[] ub2 = (_param.ExportArbitraryBinding) ? getUniqueUB(oc.ArbitraryBindingSource) : null;


            CommentedObjectListXML ax = createBindingList
                 (_param.ExportStandartBinding ? oc.AxisSymmetricBinding : null, true);
            //сортировка по типу
            CommentedObjectListXML ac = createBindingList(_param.ExportStandartBinding ? oc.getFasteningAngles() : null, true);
            CommentedObjectListXML c1 = createBindingList(ub1);
            CommentedObjectListXML c2 = createBindingList(ub2);

            // The componentry list is passed last, after the arbitrary one.
            return new BindingRootNodeXML(ax, ac, c2, c1);
        }

        /// <summary>
        /// Создание корневого узла профилей
        /// создается список привязанных профилей по типу
        /// профиль, привязанный к двум панелям (start=0) помещвется в output дважды
        /// </summary>
        /// <param name="oc">класс, позволяющий разложить выбранные в данный момент объекты на объекты, входящие в состав</param>
        /// <returns>корневой узел профилей фурнитурного элемента, заполненный <see cref="ProfileXML"/></returns>
        /// <seealso cref="LibraryXML.MEBELROOTNODEXML"/>
        /// <seealso cref="ProfileXML"/>
        /// <seealso cref="ExportParam"/>
        private CommentedObjectListXML createProfileRootNode(ObjectCreator oc)
        {
            if (!_param.ExportProfiles) { return null; }

            Profile[] ar = oc.Profiles;
            if (ar == null)
            {
                return null;
            }
            //убираем дублирование профиля в списке
            //выполняем сравнение
            List<ProfileXML> arr = new List<ProfileXML>();
            for (int i = 0; i < ar.Length; i++)
            {
                if (ar[i] == null) continue;
                for (int j = i + 1; j < ar.Length; j++)
                {
                    if (ar[j] == null) continue;
                    if (ar[i].equals(ar[j]))
                    {
                        ar[i].Add(ar[j].ObjID);
                        ar[j] = null;
                    }
                }

                // The XML is built after the inner loop, so it includes all ids merged into this
                // profile.
                ProfileXML ignore = new ProfileXML(ar[i]);
                arr.Add(ignore);
            }


            ProfileXML[] arx = arr.ToArray();

            CommentedObjectListXML fa = new CommentedObjectListXML(arx);

            // The list is renamed so that it is written under the profile root tag.
            fa.ElementName = "PROFILEROOTNODEXML";
            return fa;
        }

        private DrillingListEqualsXml[] getEqualDrilingList(Hole[] hole)
        {
            if (hole == null)
            {
                return null;
            }

            // The top-level holes are sorted first, so the segment or index numbering follows that
            // order.
            HoleElemSorter hs = new HoleElemSorter();

            hs.sort(hole);

            // In split mode each hole's sub-holes can give several segments; addSplittedSegment
            // returns how many it added, so the ids keep counting across holes.
            if (splitDrillSegment)
            {
                List<DrillingListEqualsXml> list = new List<DrillingListEqualsXml>();
                int splitId = 0;
                for (int i = 0; i < hole.Length; i++)
                {
                    Hole[] cc = (Hole[])hole[i].getAllHoles();
                    // The sub-holes of each hole are sorted with the same sorter settings in both
                    // modes.
                    hs.sort(cc, 1, 0, 0);
                    splitId += DrillingListEqualsXml.addSplittedSegment(list, cc, splitId);
                }
                return list.ToArray();

            }

            DrillingListEqualsXml[] d = new DrillingListEqualsXml[hole.Length];

            for (int i = 0; i < hole.Length; i++)
            {
                Hole[] cc = (Hole[])hole[i].getAllHoles();
                hs.sort(cc, 1, 0, 0);
                d[i] = new DrillingListEqualsXml(cc, i);
            }
            return d;
        }

        private DrillingListXml getBoardDrilingList(Hole[] holeF, Hole[] holeB, Hole[] holeE)
        {
            DrillingListEqualsXml[] f = getEqualDrilingList(holeF);

            DrillingListEqualsXml[] b = getEqualDrilingList(holeB);

            DrillingListEqualsXml[] e = getEqualDrilingList(holeE);

            DrillingListXml ld = new DrillingListXml(f, b, e);

            return ld;
        }

        private void setHolesToBoard(BoardXML b, BoardObject bo, HoleGroup hg)
        {
            if (hg == null)
            {
                //нет отверстий для обработки
                b.driling = getBoardDrilingList(null, null, null);
                return;
            }

            // Holes are found by projecting the group onto a drawing plane built for this panel;
            // when no plane can be built the panel gets an empty drilling list.
            DrawingPanel p = DrawingPanelPlane.create(-1, bo);

            if (p == null)
            {
                b.driling = getBoardDrilingList(null, null, null);
                return;
            }

            p.setHoleGroup(new HoleGroup[] { hg }, false); // не исключаем невидимые

            // Must be called before the face, back and edge hole arrays are read.
            p.prepareForDrawings(1);

            Hole[] mbHoleF = p.FaceDirHoles;
            Hole[] mbHoleB = p.BackDirHoles;
            Hole[] mbHoleE = p.EdgeDirHoles;

            b.driling = getBoardDrilingList(mbHoleF, mbHoleB, mbHoleE);
            return;
        }

        /// <summary>
        /// Создание отверстия (HoleGroup) на выборку, если не null
        /// </summary>
        /// <param name="id">массив id, на выборку</param>
        /// <returns>группа отверстий</returns>
        private HoleGroup createHoleGroup(int[] id)
        {
            if (id == null)
            {
                return null;
            }
            return HoleGroup.create(_ctxt, -1, id);
        }

        /// <summary>
        /// Создает BoardXml в зависимости от типа платы 
        /// </summary>
        /// <param name="bo">BoardObject</param>
        /// <returns>BoardXml</returns>
        private BoardXML createBoardXML(BoardObject bo)
        {
            BoardXML b;
            if (bo is SmpBoard)
            {
                b = new BoardSmpXML((SmpBoard)bo);
            }
            else if (bo is FigBoard)
            {
                b = new BoardFigXML((FigBoard)bo);
            }
            else if (bo is BentBoard)
            {
                b = new BoardBentXML((BentBoard)bo);
            }
            else
            {
                throw new ApplicationException("Unknown board type");
            }
            return b;
        }

        /// <summary>
        /// Создание списка плат
        /// </summary>
        /// <param name="bo">плата/board</param>
        /// <param name="bndID">id привязок на выборку для обработки отверстий</param>
        /// <param name="checkDrilling">флаг, указывающий, что нужно проверять совпадают ли сверлениия для определения дубликата</param>
        /// <returns>список плат <see cref="CommentedObjectListXML"/>, отсортированный по типу привода </returns>
        private CommentedObjectListXML getBoardList(BoardObject[] bo, int[] bndID, bool checkDrilling)
        {
            if (bo == null)
            {
                return new CommentedObjectListXML();
            }

            // One hole group, built from the used binding ids, is shared by all panels of this
            // kind; with panel drilling off every panel gets an empty drilling list.
            HoleGroup hg = _param.ExportPanelDrills ? createHoleGroup(bndID) : null;

            BoardXML[] ar = new BoardXML[bo.Length];

            for (int i = 0; i < bo.Length; i++)
            {
                // The XML for every panel, including drilling, is built before duplicates are
                // removed, so drilling can be compared in the second loop.
                ar[i] = createBoardXML(bo[i]);
                setHolesToBoard(ar[i], bo[i], hg);
            }

            List<BoardXML> lst = new List<BoardXML>();

            for (int i = 0; i < bo.Length; i++)
            {
                // This loop nulls entries of the caller's array, so the passed array must not be
                // reused afterwards.
                if (bo[i] == null) continue;
                for (int j = i + 1; j < bo.Length; j++)
                {
                    if (bo[j] == null) continue;
                    if (bo[i].equals(bo[j]))
                    {
                        //если нужно учитывать сверления, панели считаются одинаковыми, 
                        //если их свертения одинаковые
                        if (!checkDrilling || ar[i].driling.Equals(ar[j].driling))
                        {
                            // The kept panel gets the ids of its duplicates; the duplicate's XML
                            // is not added.
                            bo[i].Add(bo[j].ObjID);
                            bo[j] = null;
                        }
                    }
                }
                lst.Add(ar[i]);
            }

            BoardXML[] arr = lst.ToArray();

            return new CommentedObjectListXML(arr);
        }

        /// <summary>
        /// Создание корневого узла параметров плат
        /// </summary>
        /// <param name="oc">класс, позволяющий разложить выбранные в данный момент объекты на объекты, входящие в состав</param>
        /// <returns>корневой узел параметров плат<see cref="BoardRootNodeXML"/> </returns>
        /// <seealso cref="LibraryXML.MEBELROOTNODEXML"/>
        /// <seealso cref="BoardRootNodeXML"/>
        /// <seealso cref="BoardXML"/>
        /// <seealso cref="ExportParam"/>
        private BoardRootNodeXML createBoardRootNode(ObjectCreator oc)
        {
            if (_param.ExportPanels)
            {
                bool checkDrilling = _param.CheckDrilling;
                // One set of binding ids is used for the drilling of all three panel kinds.
                int[] bndId = oc.getUsedBindingID(_param.ObjectType);
                CommentedObjectListXML bsxml = getBoardList(oc.SmpBoards, bndId, checkDrilling);
                CommentedObjectListXML bfxml = getBoardList(oc.FigBoards, bndId, checkDrilling);
                CommentedObjectListXML bbxml = getBoardList(oc.BentBoards, bndId, checkDrilling);

                return new BoardRootNodeXML(bsxml, bfxml, bbxml);
            }
            
            return null;
        }

        /// <summary>
        /// Returns null when no objects have been broken down yet. label is passed to the project,
        /// and the component loop in export passes the component itself.
        /// </summary>
        public ProjectXML CreateProject(BindingArbitraryXML label)
        {
            ProjectXML project = null;
            if (_creator != null)
            {
                MaterialRootNodeXML tn = createMaterialRootNode(_creator);

                BoardRootNodeXML bn = createBoardRootNode(_creator);

                CommentedObjectListXML pn = createProfileRootNode(_creator);

                BindingRootNodeXML btn = createBindingRootNode(_creator);

                CommentedObjectListXML cmn = createCommentedObjectRootNode(_creator);

                project = new ProjectXML(_schema, _param.ProjectName, _param.ProjectCode, tn, bn, pn, btn, cmn, _param.SchemaLocation, label);
            }
            return project;
        }
    }
}
