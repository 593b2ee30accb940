using fo;
using fo.util;
using fo.material;
using SimpleBnd;

namespace CyteRel.Plugins.Furniture.TablePrice
{
    /// <summary>
    /// Класс, предоставляющий набор групп TPItemGroup, созданных на основании опроса к классу MatBankData
    /// </summary>
    public class TPGroupCreator
    {
        // Данные
        private MatBankData m_data;

        // Конструктор
        public TPGroupCreator(MatBankData data)
        {
            m_data = data;
        }

        /// <summary>
        /// Создает и возвращает набор групп для материалов
        /// </summary>
        /// <param name="goodIdx">Индекс картинки для корректных материалов</param>
        /// <param name="badIdx">Индекс картинки для некорректных материалов</param>
        /// <param name="grImage">Индекс картинки для группы</param>
        /// <returns>Массив групп TPItemGroup</returns>
        public virtual TPItemGroup[] getMaterialGroups(int goodIdx, int badIdx, int grImage)
        {
            MatTreeNode materialTree = m_data.materialTree; //Дерево материалов базы, заполняется при считывании файлов
            // Display order is fixed by this array, not by tree index: assortment (node 5) comes
            // before profiles (nodes 3 and 4), and salon (node 7) before accessory materials (node
            // 6).
            TPItemGroup[] retValue = new TPItemGroup[8];//Массив типов создаваемых групп из свойств класса MatBankData
            // Each group takes one top-level node of the tree; getNode must have nodes 0 to 7,
            // filled when the files are read.
            retValue[0] = new TPItemGroup(TPStringConst.MAT_BOARD, materialTree.getNode(0), goodIdx, badIdx, grImage);
            retValue[1] = new TPItemGroup(TPStringConst.MAT_PLANE, materialTree.getNode(1), goodIdx, badIdx, grImage);
            retValue[2] = new TPItemGroup(TPStringConst.MAT_EDGE, materialTree.getNode(2), goodIdx, badIdx, grImage);
            retValue[3] = new TPItemGroup(TPStringConst.MAT_ASSORTMENT, materialTree.getNode(5), goodIdx, badIdx, grImage);
            retValue[4] = new TPItemGroup(TPStringConst.MAT_PROFILE, materialTree.getNode(3), goodIdx, badIdx, grImage);
            retValue[5] = new TPItemGroup(TPStringConst.MAT_PROFILE_COVERING, materialTree.getNode(4), goodIdx, badIdx, grImage);
            retValue[6] = new TPItemGroup(TPStringConst.MAT_SALON, materialTree.getNode(7), goodIdx, badIdx, grImage);
            retValue[7] = new TPItemGroup(TPStringConst.MAT_ACCESSORYMAT, materialTree.getNode(6), goodIdx, badIdx, grImage);

            return retValue;
        }
        /// <summary>
        /// Создает и возвращает набор групп для заготовок
        /// </summary>
        /// <param name="goodIdx">Индекс картинки для корректных заготовок</param>
        /// <param name="badIdx">Индекс картинки для некорректных заготовок</param>
        /// <param name="grImage">Индекс картинки для группы</param>
        /// <returns>Массив групп TPItemGroup</returns>
        public virtual TPItemGroup[] getBindingGroups(int goodIdx, int badIdx, int grImage)
        {
            // The first eight groups come from the fastener lists of the binding data, the last
            // two from the user and componentry trees.
            Binding bindingsList = m_data._binding;
            TPItemGroup[] retValue = new TPItemGroup[10];//Массив типов создаваемых групп из свойств класса MatBankData
            retValue[0] = new TPItemGroup(TPStringConst.BND_FASTENINGANGLE, bindingsList.fAngleA, goodIdx, badIdx, grImage);
            // Two different angle lists: fAngleA feeds the fastening angle group, fAngleB the
            // buckle group.
            retValue[1] = new TPItemGroup(TPStringConst.BND_BUCKLE, bindingsList.fAngleB, goodIdx, badIdx, grImage);
            retValue[2] = new TPItemGroup(TPStringConst.BND_CSUNKSCREW, bindingsList.cSunkScrew, goodIdx, badIdx, grImage);
            retValue[3] = new TPItemGroup(TPStringConst.BND_CYLSCREW, bindingsList.cylScrew, goodIdx, badIdx, grImage);
            retValue[4] = new TPItemGroup(TPStringConst.BND_WOODSCREW, bindingsList.woodScrew, goodIdx, badIdx, grImage);
            retValue[5] = new TPItemGroup(TPStringConst.BND_CORK, bindingsList.cork, goodIdx, badIdx, grImage);
            retValue[6] = new TPItemGroup(TPStringConst.BND_SHOLDA, bindingsList.sHoldA, goodIdx, badIdx, grImage);
            retValue[7] = new TPItemGroup(TPStringConst.BND_DOWEL, bindingsList.dowel, goodIdx, badIdx, grImage);
            // User parts and componentry are not in the binding data but in separate trees of
            // MatBankData.
            retValue[8] = new TPItemGroup(TPStringConst.BND_USERBND, m_data.aTree, goodIdx, badIdx, grImage);
            retValue[9] = new TPItemGroup(TPStringConst.BND_COMPONENTRY, m_data.cTree, goodIdx, badIdx, grImage);
            return retValue;
        }

        /// <summary>
        /// Создает и возвращает набор групп для операций
        /// </summary>
        /// <param name="goodIdx">Индекс картинки для корректных операций</param>
        /// <param name="badIdx">Индекс картинки для некорректных операций</param>
        /// <returns>Массив групп TPItemGroup</returns>
        public virtual TPItemGroup[] getOperationGroups(int goodIdx, int badIdx)
        {
            // Operations form one group and take no group image index, unlike materials and
            // bindings.
            TPItemGroup[] retValue = new TPItemGroup[1];
            retValue[0] = new TPItemGroup(TPStringConst.OP_COMMON, m_data.operationList, goodIdx, badIdx);

            return retValue;
        }
    }

}
