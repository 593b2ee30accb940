/*
 * Merges furniture data read from another file into the data that is already loaded, asking the
 * user about each name that already exists, and shows every added or overwritten entry in a
 * Windows Forms tree view. The caller first passes in the target trees and lists, the imported
 * ones and the view nodes through the set methods, then calls addAllData. addAllData runs the
 * merge steps in a fixed order and stops at the first step that reports failure. Most steps handle
 * duplicates the same way: Yes overwrites this duplicate and every later one in that step, Ignore
 * skips them all, OK overwrites only this one, and any other answer skips only this one. Each
 * change sets a shared flag that NeedSave reads, and after a full run the merged data is handed to
 * an Update object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using fo;
using fo.bnd;
using fo.material;
using fo.ui;

using SimpleBnd;

using CyteRel.Plugins.Furniture.UpdateFurData;

using ContBase;

using drarebex.sys;

using foEdges = fo.Edges;
using Binding = SimpleBnd.Binding;

namespace CyteRel.Plugins.Furniture.ExpImp
{
    /// <summary>
    /// Holds three groups of references: the imported data, the current data it is merged into, and
    /// the view nodes that show the current data. The merge edits the current objects through these
    /// references, so after addAllData the properties below return the merged content.
    /// </summary>
    public class ImportMebelData
    {
        //данные для объединения
        private ListMat m_visualPropListImp;
        /// <summary>
        /// The imported lists are only read by the merge. addAllData reads isEmpty on each of them,
        /// so setFurnitureListImpData must have been called with non-null lists before it runs.
        /// </summary>
        private ListMat m_textureListImp;
        private ListMat m_producerListImp;
        private ListMat m_currencyListImp;
        private ListMat m_operationListImp;
        private ListMat m_blockListImp;

        /// <summary>
        /// The imported binding, material and profile trees. addSimpleBinding reads each array on
        /// m_simpleBndImp, and the tree merges start from FirstNode of the imported roots.
        /// </summary>
        private Binding         m_simpleBndImp;
        private BindingTreeNode m_aTreeImp;
        private BindingTreeNode m_cTreeImp;
        private MatTreeNode     m_materialTreeImp;
        private ContourTreeNode m_profileTreeImp;
        private foEdges.TreeNodeEdge _edgesTreeImp;
        //данные в которые объединяем
        private ListMat m_visualPropList;
        /// <summary>
        /// Target lists that receive new items or are overwritten in place, and are later handed to
        /// update.
        /// </summary>
        private ListMat m_textureList;
        private ListMat m_producerList;
        private ListMat m_currencyList;
        private ListMat m_operationList;
        private ListMat m_blockList;

        /// <summary>
        /// Target binding arrays and trees. addSimpleBinding replaces the arrays on m_simpleBnd,
        /// while the tree merges add child nodes to the existing roots.
        /// </summary>
        private Binding         m_simpleBnd;
        private BindingTreeNode m_aTree;
        private BindingTreeNode m_cTree;
        private MatTreeNode     m_materialTree;
        private ContourTreeNode m_profileTree;
        private foEdges.TreeNodeEdge _edgeTree;
        //необходимо для визуализации
        private TreeNode m_smpBndViewNode;
        /// <summary>
        /// View nodes that mirror the target trees. The merges find view children by the position
        /// of the matching data node, so each view node's children must be in the same order as its
        /// data tree.
        /// </summary>
        private TreeNode m_aViewNode;
        private TreeNode m_cViewNode;
        private TreeNode m_materialViewNode;
        private TreeNode m_profileViewNode;
        private TreeNode _edgeViewNode;

        private string  m_caption = String.Empty;
        /// <summary>
        /// A single dialog instance is reused for every duplicate prompt. Its result is checked
        /// against Yes, Ignore and OK to pick overwrite-all, skip-all or overwrite-this-one.
        /// </summary>
        private MessageBoxEx    m_messageBox;

        /// <summary>
        /// These flags are fields, not locals, so every recursive call of one tree merge shares the
        /// same overwrite-all or skip-all answer. The wrapper methods reset them before each tree.
        /// </summary>
        private bool  m_yesAll;
        private bool  m_noAll;
        /// <summary>
        /// Set when anything is added or overwritten. addAllData clears it at the start, so
        /// NeedSave only reports the most recent run.
        /// </summary>
        private bool  m_needSave;



        /// <summary>
        /// Инициализация переменных
        /// </summary>
        public ImportMebelData()
        {
            m_simpleBnd         = null;
            m_aTree             = null;
            m_cTree             = null;
            m_materialTree      = null;
            m_profileTree       = null;
            _edgeTree           = null;

            m_smpBndViewNode    = null;
            m_aViewNode         = null;
            m_cViewNode         = null;
            m_materialViewNode  = null;
            m_profileViewNode   = null;

            m_yesAll    = false;
            m_noAll     = false;
            m_needSave  = false;

            // This caption is the title of every prompt and warning shown during the merge.
            this.m_caption = foStrings.ID_IMPORT;

            this.m_messageBox = new MessageBoxEx();
        }

        /// <summary>
        /// Получаем данные
        /// </summary>
        /// <param name="simpleBnd">Простые связки</param>
        /// <param name="aTree">Пользовательская связка</param>
        /// <param name="saTree">Компонентная связка</param>
        /// <param name="matTree">Материал</param>
        /// <param name="profileTree">Профили</param>
        public virtual void setFurnitureData(Binding simpleBnd, BindingTreeNode aTree, BindingTreeNode сTree,
                                             MatTreeNode materialTree, ContourTreeNode profileTree,
                                             foEdges.TreeNodeEdge edgeTree)
        {
            // Stores the trees that receive the merge. The references are kept as given, so the
            // caller's objects are the ones that change.
            this.m_simpleBnd    = simpleBnd;
            this.m_aTree        = aTree;
            this.m_cTree        = сTree;
            this.m_materialTree = materialTree;
            this.m_profileTree  = profileTree;
            this._edgeTree      = edgeTree;
        }

        /// <summary>
        /// Получаем списки данных
        /// </summary>
        /// <param name="visualPropList">Список в окне свойств</param>
        /// <param name="textureList">Список в окне добавления текстур</param>
        /// <param name="producerList">Список производителей</param>
        /// <param name="currencyList">Список валют</param>
        /// <param name="operationList">Список в окне обработки</param>
        public virtual void setFurnitureListData(ListMat visualPropList, ListMat textureList,
                                                 ListMat producerList, ListMat currencyList,
                                                 ListMat operationList, ListMat blockList)
        {
            // Stores the target lists. addBlockItems casts a found block entry to BlockObject, so
            // m_blockList is expected to hold BlockObject items.
            this.m_visualPropList   = visualPropList;
            this.m_textureList      = textureList;
            this.m_producerList     = producerList;
            this.m_currencyList     = currencyList;
            this.m_operationList    = operationList;
            this.m_blockList        = blockList;
        }

        /// <summary>
        /// Сохранение настроек фурнитуры из объединяемого файла
        /// </summary>
        /// <param name="simpleBnd">Простая связь</param>
        /// <param name="aTree">Пользовательская связь</param>
        /// <param name="сTree">Компонентная связь</param>
        /// <param name="materialTree">материал</param>
        /// <param name="profileTree">Профиль</param>
        public virtual void setFurnitureImpData(Binding simpleBnd, BindingTreeNode aTree, BindingTreeNode cTree,
                                                MatTreeNode materialTree, ContourTreeNode profileTree, foEdges.TreeNodeEdge edgesTree)
        {
            // Stores the imported trees. If m_simpleBndImp is null, the first read of one of its
            // arrays in addSimpleBinding throws, and that method then returns false.
            this.m_simpleBndImp     = simpleBnd;
            this.m_aTreeImp         = aTree;
            this.m_cTreeImp         = cTree;
            this.m_materialTreeImp  = materialTree;
            this.m_profileTreeImp   = profileTree;
            this._edgesTreeImp      = edgesTree;
        }

        /// <summary>
        /// Сохранение списков фурнитуры из объединяемого файла
        /// </summary>
        /// <param name="visualPropList">стили</param>
        /// <param name="textureList">текстуры</param>
        /// <param name="producerList">производители</param>
        /// <param name="currencyList">валюта</param>
        /// <param name="operationList">операции</param>
        public virtual void setFurnitureListImpData(ListMat visualPropList, ListMat textureList, ListMat producerList,
			                                        ListMat currencyList, ListMat operationList, ListMat blockList)
        {
            // Stores the imported lists. Their items are cast during the merge: texture items to
            // TextureExpImp and block items to BlockObjectExpImp.
            this.m_visualPropListImp   = visualPropList;
            this.m_textureListImp      = textureList;
            this.m_producerListImp     = producerList;
            this.m_currencyListImp     = currencyList;
            this.m_operationListImp    = operationList;
            this.m_blockListImp        = blockList;
        }

        /// <summary>
        /// Инициализация TreeNode
        /// </summary>
        /// <param name="smpBndNode">простая связь</param>
        /// <param name="aNode">аппликатура</param>
        /// <param name="cNode">компонентная</param>
        /// <param name="materialNode">материал</param>
        /// <param name="profileNode">профиль</param>
        public virtual void setTreeNode(TreeNode smpBndNode, TreeNode aNode, TreeNode cNode,
                                        TreeNode materialNode, TreeNode profileNode)
        {
            // Stores the view nodes. smpBndNode needs at least nine children, because
            // addSimpleBinding reads Nodes[0] through Nodes[8], one per binding kind.
            this.m_smpBndViewNode   = smpBndNode;
            this.m_aViewNode        = aNode;
            this.m_cViewNode        = cNode;
            this.m_materialViewNode = materialNode;
            this.m_profileViewNode  = profileNode;
        }

        /// <summary>
        /// Свойство получения простых связей
        /// </summary>
        public virtual Binding SimpleBinding
        {
            // Returns the target reference passed to setFurnitureData, not the imported one. The
            // same holds for the tree and list properties that follow.
            get{ return this.m_simpleBnd;}
        }

        /// <summary>
        /// Свойство получения аппликатуры
        /// </summary>
        public virtual BindingTreeNode ArbitraryBinding
        {
            get{ return this.m_aTree;}
        }

        /// <summary>
        /// Свойство получения компонентной связи
        /// </summary>
        public virtual BindingTreeNode ComponentryBinding
        {
            get{ return this.m_cTree;}
        }

        /// <summary>
        /// Свойство получения материялов
        /// </summary>
        public virtual MatTreeNode Materials
        {
            get{ return this.m_materialTree;}
        }

        /// <summary>
        /// Свойство получения профилей
        /// </summary>
        public virtual ContourTreeNode Contours
        {
            get{ return this.m_profileTree;}
        }

        /// <summary>
        /// Получение списка в окне свойств
        /// </summary>
        public virtual ListMat VisualPropList
        {
            get{ return this.m_visualPropList;}
        }

        /// <summary>
        /// Получение списка в окне добавления текстуры
        /// </summary>
        public virtual ListMat TextureList
        {
            get{ return this.m_textureList;}
        }

        /// <summary>
        /// Получение списка производителей
        /// </summary>
        public virtual ListMat ProducerList
        {
            get{ return this.m_producerList;}
        }

        /// <summary>
        /// Получение списка валют
        /// </summary>
        public virtual ListMat CurrencyList
        {
            get{ return this.m_currencyList;}
        }

        /// <summary>
        /// Получение списка операций
        /// </summary>
        public virtual ListMat OperationList
        {
            get{ return this.m_operationList;}
        }

        /// <summary>
        /// Получение списка блоков
        /// </summary>
        public virtual ListMat BlockList
        {
            get { return this.m_blockList; }
        }

        /// <summary>
        /// Изменения сохранены
        /// </summary>
        public virtual bool NeedSave
        {
            // True only when the last addAllData added or overwrote at least one item. A run in
            // which every duplicate was skipped and nothing new was found leaves it false.
            get{ return this.m_needSave;}
        }

        /// <summary>
        /// Добавляем все данные
        /// </summary>
        public virtual bool   addAllData()
        {
            // Cleared here so that NeedSave reflects only this call.
            m_needSave = false;
            // Blocks are restored from the "block" subfolder of the data bank. Textures and the
            // other material data come from the "material" subfolder. With a bank dir of
            // "D:\Bank\" that gives "D:\Bank\block\" and "D:\Bank\material\".
            string ss = baseDir.getDataBankDir();
            string blockPath = ss + "block\\";
            ss +=  "material\\";

            // Textures and blocks are merged first and the list merges follow. A false result
            // stops the run at once, and changes already made by earlier steps stay in place.
            if (!addTextuteItems(ss)){ return false;}
            if (!addBlockItems(blockPath)) { return false; }

            // Each list merge has its own prompt prefix and its own local overwrite or skip flags,
            // so an "all" answer given for currencies does not carry over to operations.
            if (!addListItems(m_currencyList,   m_currencyListImp,  foStrings.ID_CURRENCY_EXIST))   {   return    false;}

            if (!addListItems(m_operationList,  m_operationListImp, foStrings.ID_OPERATION_DD))     {   return    false;}

            if (!addListItems(m_producerList,   m_producerListImp,  foStrings.ID_PRODUCER_DD))      {   return    false;}

            if (!addListItems(m_visualPropList, m_visualPropListImp,foStrings.ID_VISSTYLE_EXIST))   {   return    false;}

            // The tree merges return true unless addSimpleBinding catches a null reference, so in
            // practice only that step or the texture and block restores can end the run early
            // here.
            if (!addSimpleBinding())        {   return    false;}
            if (!addUserBinding())          {   return    false;}
            if (!addProfiles())             {   return    false;}
            if (!addMaterials())            {   return    false;}
            // Reached only when every step succeeded, so a failed run never pushes its partial
            // result through Update.
            update();
            
            return true;
        }

        /// <summary>
        /// Метод расширяет все родительские узлы
        /// </summary>
        /// <param name="node">дочерний узел</param>
        private void expandAllParentNodes(TreeNode node)
        {
            // The loop runs at least once, so node must not be null. It expands the node and then
            // each ancestor up to the root, which makes a newly added child reachable in the view.
            TreeNode tempNode = node;
            do
            {
                tempNode.Expand();
                tempNode = tempNode.Parent;
            }while(tempNode != null);
        }

        /// <summary>
        /// added   21.11.2006
        /// Добавляем текстуры
        /// </summary>
        private bool addTextuteItems(string path)
        {
            // An empty import list is not an error; the step succeeds without changing anything.
            if (m_textureListImp.isEmpty) { return true; }

            // res starts with a value that is neither OK nor Yes. A duplicate can only be
            // overwritten after a real answer has been given.
            DialogResult res  = DialogResult.Retry;
            string name = foStrings.ID_TEXTURE_DD;
            string toDo = foStrings.ID_ALREADY_EXIST_COPY;

            bool overwriteAll = false;
            bool skipAll = false;
            bool add = true;

            for( int i = 0; i < m_textureListImp.ItemsCount; i++ )
            {
                TextureExpImp newTexture = (TextureExpImp)m_textureListImp.getItem(i);
                // Matching is by name only; other fields of the texture are not compared.
                ListObject cur = m_textureList.findObject(newTexture.Name);
                if( cur != null )
                {
                    // Once an "all" flag is set, no more prompts appear. If the flag is skipAll,
                    // res still holds Ignore from the prompt that set it, so the test below yields
                    // false for every later duplicate.
                    if (!overwriteAll && !skipAll)
                    {
                        res = m_messageBox.show(name + newTexture.Name + toDo, m_caption);

                        if (res == DialogResult.Yes)
                        {
                            overwriteAll = true;
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            skipAll = true;
                        }
                    }

                    // Example: three duplicates answered OK, Cancel and Yes. The first is
                    // overwritten, the second is skipped, and the third and every later duplicate
                    // are overwritten without a prompt.
                    if (overwriteAll || res == DialogResult.OK)
                    {
                        add = true;
                    }
                    else
                    {
                        add = false;
                    }
                }
                else
                {
                    add = true;
                }

                if( add == true )
                {
                    // The image is restored from the material folder path. A failure aborts the
                    // whole merge, and textures handled before it stay restored.
                    if( !newTexture.restoreImage(path) )
                    {
                        return false;
                    }

                    // For an overwritten texture the existing list entry is kept as it is. Only a
                    // new name gets an entry, and that entry is a ListObject built from the name
                    // alone.
                    if( cur == null )
                    {
                        m_textureList.addItem( new ListObject( newTexture.Name ) );
                    }
                    m_needSave = true;
                }
            }//for
            return true;
        }

        /// <summary>
        /// added   11.05.2007
        /// Добавляем блоки
        /// </summary>
        /// <param name="path">путь</param>
        /// <returns>результат выполнения</returns>
        private bool addBlockItems(string path)
        {
            // Follows the same prompt rules as addTextuteItems, applied to blocks restored from
            // the block folder.
            if (m_blockListImp.isEmpty) { return true; }

            DialogResult res = DialogResult.Retry;
            string name = foStrings.ID_BLOCK_DD;
            string toDo = foStrings.ID_ALREADY_EXIST_COPY;

            bool overwriteAll = false;
            bool skipAll = false;
            bool add = true;

            for (int i = 0; i < m_blockListImp.ItemsCount; i++)
            {
                // The item is cast to BlockObjectExpImp, so the imported block list must hold only
                // that type.
                BlockObjectExpImp newBlock = (BlockObjectExpImp)m_blockListImp.getItem(i);
                ListObject cur = m_blockList.findObject(newBlock.Name);
                if (cur != null)
                {
                    if (!overwriteAll && !skipAll)
                    {
                        res = m_messageBox.show(name + newBlock.Name + toDo, m_caption);

                        if (res == DialogResult.Yes)
                        {
                            overwriteAll = true;
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            skipAll = true;
                        }
                    }

                    if (overwriteAll || res == DialogResult.OK)
                    {
                        add = true;
                    }
                    else
                    {
                        add = false;
                    }
                }
                else
                {
                    add = true;
                }


                // restoreBlock runs before the list changes. If it fails, the block is neither
                // added nor copied, and the whole merge stops.
                if (add == true)
                {
                    // новый блок
                    if (!newBlock.restoreBlock(path))
                    {
                        return false;
                    }

                    // A new name gets a fresh BlockObject built from the imported block. An
                    // existing entry is updated in place through copyFrom, so references other
                    // code holds to it stay valid.
                    if (cur == null)
                    {
                        m_blockList.addItem(new BlockObject((BlockObject)newBlock));
                    }
                    else
                    {
                        ((BlockObject)cur).copyFrom(newBlock);
                    }
                    m_needSave = true;
                }
            }//for
            return true;
        }

        /// <summary>
        /// added 21.11.2006
        /// Добавляем в список(m_currencyList и m_operationList)
        /// </summary>
        /// <param name="cur">список в который будем вливать данные</param>
        /// <param name="imp">список который вливать в cur</param>
        /// <returns>результат выполнения</returns>
        private bool addListItems(ListMat cur, ListMat imp, string name)
        {
            // Serves the currency, operation, producer and visual style lists. name is the prompt
            // prefix shown before the item name.
            if (imp.isEmpty) { return true; }

            DialogResult res = DialogResult.Retry;
            string toDo = foStrings.ID_ALREADY_EXIST_COPY;

            bool overwriteAll = false;
            bool skipAll = false;
            bool add = true;

            for( int i = 0; i < imp.ItemsCount; i++ )
            {
                // curItem is the imported item, and newItem is the matching item already in the
                // target list, or null when there is none.
                ListObject curItem = imp.getItem(i);
                ListObject newItem = cur.findObject(curItem.Name);
                if( newItem != null )
                {
                    if (!overwriteAll && !skipAll)
                    {
                        res = m_messageBox.show(name + curItem.Name + toDo, m_caption);

                        if (res == DialogResult.Yes)
                        {
                            overwriteAll = true;
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            skipAll = true;
                        }
                    }

                    // Same outcome as the longer if/else used in the texture and block merges:
                    // overwrite when overwrite-all is set or this answer was OK.
                    add = overwriteAll || res == DialogResult.OK;
                }
                else
                {
                    add = true;
                }

                if (add)
                {
                    // A new name passes the imported item itself to addItem. An existing one is
                    // updated in place with copyFrom.
                    if( newItem == null )
                    {
                        cur.addItem(curItem);
                    }
                    else
                    {
                        newItem.copyFrom(curItem);
                    }
                    m_needSave = true;
                }
            }
            return true;
        }

        /// <summary>
        /// added 21.11.2006
        /// Добавляем простые соединения
        /// </summary>
        private bool addSimpleBinding()
        {
            // items is reused for each binding kind. When a kind returns null, the target array
            // for that kind is left untouched.
            List<fo.CommonBinding> items = null;

            #region FasteningAngleA
            // A NullReferenceException, for example a missing imported binding or view child, is
            // caught here. In that case the current array for this kind is left as it was and the
            // merge reports failure.
            try
            {
                // Each kind passes its own view child (indexes 0 to 8 in this method), image index
                // (22 to 30) and prompt prefix. The view child at each index must belong to the
                // same kind as the array.
                items = addCommonBindingItems( m_simpleBnd.fAngleA, m_simpleBndImp.fAngleA,
                                               m_smpBndViewNode.Nodes[0], 22, foStrings.ID_FANGLE);
                if( items != null )
                {
                    // The array is rebuilt with the concrete element type of this kind and filled
                    // through array covariance, so every item in the list must be of that type.
                    // Existing items keep their positions and new ones follow them.
                    m_simpleBnd.fAngleA = new SimpleBnd.FasteningAngleA[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.fAngleA);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region FasteningAngleB
            try
            {
                // Same pattern as above for the second kind. A null reference in this or a later
                // region returns false, and kinds already replaced above stay merged.
                items = addCommonBindingItems( m_simpleBnd.fAngleB, m_simpleBndImp.fAngleB,
                                               m_smpBndViewNode.Nodes[1], 23, foStrings.ID_BUCKLE);
                if( items != null )
                {
                    m_simpleBnd.fAngleB = new SimpleBnd.FasteningAngleB[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.fAngleB);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region cSunkScrew
            try
            {
                items = addCommonBindingItems( m_simpleBnd.cSunkScrew, m_simpleBndImp.cSunkScrew,
                                               m_smpBndViewNode.Nodes[2], 24, foStrings.ID_CSSCREW_EXIST);
                if( items != null )
                {
                    m_simpleBnd.cSunkScrew = new SimpleBnd.Screw[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.cSunkScrew);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region cylScrew
            try
            {
                items = addCommonBindingItems( m_simpleBnd.cylScrew, m_simpleBndImp.cylScrew,
                                               m_smpBndViewNode.Nodes[3], 25, foStrings.ID_CYLSCREW_EXIST);
                if( items != null )
                {
                    m_simpleBnd.cylScrew = new SimpleBnd.Screw[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.cylScrew);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region woodScrew
            try
            {
                // Same pattern for the fifth kind, using view child 4 and image index 26.
                items = addCommonBindingItems( m_simpleBnd.woodScrew, m_simpleBndImp.woodScrew,
                                               m_smpBndViewNode.Nodes[4], 26, foStrings.ID_WOODSCREW_EXIST);
                if( items != null )
                {
                    m_simpleBnd.woodScrew = new SimpleBnd.Screw[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.woodScrew);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region cork
            try
            {
                items = addCommonBindingItems( m_simpleBnd.cork, m_simpleBndImp.cork,
                                               m_smpBndViewNode.Nodes[5], 27, foStrings.ID_CORCK_EXIST);
                if( items != null )
                {
                    m_simpleBnd.cork = new SimpleBnd.CorkA[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.cork);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region sHoldA
            try
            {
                items = addCommonBindingItems( m_simpleBnd.sHoldA, m_simpleBndImp.sHoldA,
                                               m_smpBndViewNode.Nodes[6], 28, foStrings.ID_SHELFHOLDER);
                if( items != null )
                {
                    m_simpleBnd.sHoldA = new SimpleBnd.ShelfHolderA[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.sHoldA);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region dowel
            try
            {
                items = addCommonBindingItems( m_simpleBnd.dowel, m_simpleBndImp.dowel,
                                               m_smpBndViewNode.Nodes[7], 29, foStrings.ID_DOWEL_EXIST);
                if( items != null )
                {
                    m_simpleBnd.dowel = new SimpleBnd.Dowel[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.dowel);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            #region hole
            // The last kind uses view child 8 and image index 30. After this region every kind has
            // either been rebuilt or kept as it was.
            try
            {
                items = addCommonBindingItems( m_simpleBnd.hole, m_simpleBndImp.hole,
                                               m_smpBndViewNode.Nodes[8], 30, foStrings.ID_HOLE_DD);
                if( items != null )
                {
                    m_simpleBnd.hole = new SimpleBnd.Hole[items.Count];
                    items.CopyTo((fo.CommonBinding[])m_simpleBnd.hole);
                }
            }
            catch (NullReferenceException) { return false; }
            #endregion

            // Reached only when none of the nine regions hit a null reference.
            return true;
        }

        /// <summary>
        /// added   22.11.2006
        /// Добавляем в простой список простого соединения
        /// </summary>
        /// <param name="cur">список в котором перебираем</param>
        /// <param name="imp">список для добавления</param>
        /// <param name="vis">TreeNode для добавления иконки</param>
        private List<CommonBinding> addCommonBindingItems(CommonBinding[] cur, CommonBinding[] imp,
                                                          TreeNode vis, int imageIdx, string name)
        {
            // With nothing to import, it returns null so that the caller keeps its current array,
            // even if that array is null.
            if (imp == null || imp.Length == 0) { return null; }
            List<CommonBinding> items = new List<CommonBinding>();

            // items starts with the current bindings in their existing order, so item index i
            // matches view child i of vis. The overwrite branch below depends on this.
            if (cur != null) { items.AddRange(cur); }

            DialogResult res = DialogResult.Retry;
            string toDo = foStrings.ID_ALREADY_EXIST_COPY;

            bool overwriteAll = false;
            bool skipAll = false;
            bool add = true;

            for( int impIdx = 0; impIdx < imp.Length; impIdx++ )
            {
                // A result of -1 means no match. The search also covers items appended earlier in
                // this loop, so a second import with the same key counts as a duplicate.
                int curIdx = ExpImpUtils.getCommonBindingIndex(items, imp[impIdx]);
                if (curIdx != -1)
                {
                    // The prompt rules are the same as in addListItems, but the flags are local to
                    // each binding kind.
                    if (!overwriteAll && !skipAll)
                    {
                        res = m_messageBox.show(name + imp[impIdx].Name + toDo, m_caption);

                        if (res == DialogResult.Yes)
                        {
                            overwriteAll = true;
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            skipAll = true;
                        }
                    }

                    if (overwriteAll || res == DialogResult.OK)
                    {
                        add = true;
                    }
                    else
                    {
                        add = false;
                    }
                }
                else
                {
                    add = true;
                }

                if (add)
                {
                    if( curIdx == -1 )
                    {
                        // The new item and its view node are both appended at the end, which keeps
                        // the item and view-child indexes in step.
                        TreeNode nodeCommonBinding = new TreeNode(imp[impIdx].Name, imageIdx, imageIdx);
                        items.Add(imp[impIdx]);
                        vis.Nodes.Add(nodeCommonBinding);
                        nodeCommonBinding.EnsureVisible();
                    }
                    else
                    {
                        // The overwrite goes to items[curIdx]. For an existing binding this is the
                        // same object as in the caller's array; otherwise it is an item imported
                        // earlier in this same loop.
                        items[curIdx].copyFrom(imp[impIdx]);
                        // The icon of the existing view child at the same index is refreshed to
                        // this kind's image.
                        TreeNode child = vis.Nodes[curIdx];
                        ExpImpUtils.setTreeNodeImage(child, imageIdx);
                    }
                    // The whole path down to vis is expanded and scrolled into view so that the
                    // user can see where the item went.
                    this.expandAllParentNodes(vis);
                    vis.EnsureVisible();
                    m_needSave = true;
                }//if( add )
            }
            // Returning null makes the caller keep its array; otherwise the caller rebuilds it
            // from this list.
            return items.Count == 0 ? null : items;
        }

        /// <summary>
        /// added   22.11.2006
        /// добавляем пользовательскую связку
        /// </summary>
        /// <param name="parent">родительский узел</param>
        /// <param name="child">дочерний узел</param>
        /// <param name="visParent">узел для визуализации</param>
        private void addUserBinding(BindingTreeNode parent, BindingTreeNode child, TreeNode visParent)
        {
            // Copies one imported node and, for a folder, its whole subtree into parent without
            // prompting. It is used only when no node of that name and kind exists.
            BindingTreeNode curChild = null;
            UserBinding item = null;
            TreeNode visNode;

            if (child.isFolder)
            {
                curChild = new BindingTreeNode(child.Name);
                visNode = new TreeNode(child.Name, 4, 4);
            }
            else
            {
                // A leaf gets a new UserBinding built from the imported node's data, which is cast
                // to FurnitureObject.
                item = new UserBinding((FurnitureObject)child.Data);
                curChild = new BindingTreeNode(item);
                visNode = new TreeNode(child.Name, 31, 31);
            }

            // The data node and view node are both appended last, so their positions under parent
            // and visParent stay in step.
            parent.addNode(curChild);
            visParent.Nodes.Add(visNode);

            this.expandAllParentNodes(visParent);
            visNode.EnsureVisible();
            m_needSave = true;
            // Leaves end here; only folders go on to their children.
            if (!child.isFolder)
            {
                return;
            }

            // Each imported child is added under the new folder, recursing into nested folders.
            BindingTreeNode bindIter = child.FirstNode;
            while (bindIter != null)
            {
                addUserBinding(curChild, bindIter, visNode);
                bindIter = bindIter.NextNode;
            }
        }

        /// <summary>
        /// added 22.11.2006
        /// Добавляем аппликатуру и компонентные связки
        /// </summary>
        /// <param name="cur">пользовательская связь в которую будем ваять данные</param>
        /// <param name="imp">пользовательская связь которую будем вливать</param>
        /// <param name="vis">для добавления иконки</param>
        private void addUserBinding(BindingTreeNode cur, BindingTreeNode imp, TreeNode vis, bool uBnd)
        {
            // uBnd only chooses which of two prompt prefixes is shown.
            string ss = uBnd ? foStrings.ID_USERBND_EXIST : foStrings.ID_COMPONENTRY_EXIST;
            string toDo = foStrings.ID_ALREADY_EXIST_COPY;
            // res is local to each recursive call, but the "all" answers live in the shared
            // fields.
            DialogResult res = DialogResult.Retry;

            BindingTreeNode impIter = imp.FirstNode;
            while (impIter != null)
            {
                // The search matches on both name and folder kind, so a folder and a binding with
                // the same name are not treated as duplicates of each other.
                BindingTreeNode curNode = BindingTreeNode.find(impIter.Name, cur, impIter.isFolder);
                if (curNode == null)
                {
                    // Nothing matches, so the whole imported subtree is copied in without prompts.
                    addUserBinding(cur, impIter, vis);
                }
                else if (impIter.isFolder)
                {
                    // Existing folders are merged rather than duplicated, recursing with the view
                    // child at the same index as the data node.
                    addUserBinding(curNode, impIter, vis.Nodes[curNode.getIndex()], uBnd);
                }
                else
                {
                    if (!m_yesAll && !m_noAll)
                    {
                        res = m_messageBox.show(ss + ExpImpUtils.getBindingTreeNodeFullName(curNode) + toDo, m_caption);

                        if (res == DialogResult.Yes)
                        {
                            m_yesAll = true;
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            m_noAll = true;
                        }
                    }
                    // The !m_noAll test is needed because res can still hold OK from an earlier
                    // prompt in this call after a deeper call has set m_noAll. Without it, that
                    // stale OK would cause an overwrite.
                    if (m_yesAll || (!m_noAll && res == DialogResult.OK))
                    {
                        // The existing node's data is overwritten in place and its view child is
                        // re-iconed with image 31, the same image new bindings get.
                        curNode.Data.copyFrom(impIter.Data);
                        ExpImpUtils.setTreeNodeImage(vis.Nodes[curNode.getIndex()], 31);
                        this.expandAllParentNodes(vis);
                        vis.EnsureVisible();
                        m_needSave = true;
                    }
                }
                impIter = impIter.NextNode;
            }
        }

        /// <summary>
        /// Добавление аппликатурных и компонентных связок
        /// </summary>
        /// <returns>результат выполнения</returns>
        private bool addUserBinding()
        {
            // The flags are reset before each tree, so an "all" answer given in the first tree
            // does not apply to the second. The method returns true; exceptions pass to the
            // caller.
            this.m_yesAll = this.m_noAll = false;
            this.addUserBinding(m_aTree, m_aTreeImp, m_aViewNode, false);
            this.m_yesAll = this.m_noAll = false;
            this.addUserBinding(m_cTree, m_cTreeImp, m_cViewNode, true);
            return true;
        }

        /// <summary>
        /// added   22.11.2006
        /// Возвращаем нужный TreeNode с именем name
        /// </summary>
        /// <param name="name">имя по которому находим TreeNode</param>
        /// <param name="node">TreeNode в котором будем искать</param>
        /// <returns></returns>
        private TreeNode findTreeNode(string name, TreeNode node)
        {
            // Returns node itself when its text equals name, otherwise the first direct child with
            // that text, otherwise null.
            if (node == null) { return null; }

            if (node.Text == name) { return node; }

            // An empty or null name never matches a child, although node itself can still match an
            // empty name above.
            if (node.FirstNode == null || String.IsNullOrEmpty(name)) { return null; }

            // Only direct children are searched. A matching grandchild is not found, and the
            // result is null.
            for (TreeNode child = node.FirstNode; child != null; child = child.NextNode)
            {
                if (child.Text.Equals(name))
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// added   22.11.2006
        /// Добавляем материал
        /// </summary>
        /// <param name="cur">текущий список</param>
        /// <param name="imp">список импортируемых материалов</param>
        /// <param name="vis">TreeNode для визуализации</param>
        private void addMaterials(MatTreeNode cur, MatTreeNode imp, TreeNode vis)
        {
            // Merges materials and assortments by name into cur. It recurses into folders that
            // exist on both sides and shares the prompt flags through the fields.
            string ss = foStrings.ID_MATERIAL_ADD;
            string toDo = foStrings.ID_ALREADY_EXIST_COPY;

            DialogResult res = DialogResult.Retry;

            MatTreeNode impIter = imp.FirstNode;
            while (impIter != null)
            {
                // Imported nodes without data are skipped.
                if (impIter == null || impIter.Data == null)
                {
                    impIter = impIter.NextNode;
                    continue;
                }
                MatTreeNode curNode = cur.find(impIter.Data.Name);
                if (curNode == null)
                {
                    addMaterialsNode(cur, impIter, vis);
                }
                else if (impIter.isFolder() != curNode.isFolder())
                {
                    if (impIter.isFolder())
                    {
                        MessageBox.Show(foStrings.ID_FOLDER_ADD +ExpImpUtils.getMatTreeNodeFullName(impIter)
                                        + foStrings.ID_FOLDER_MAT_ADD, m_caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(foStrings.ID_MATERIAL_ADD + ExpImpUtils.getMatTreeNodeFullName(impIter)
                                        + foStrings.ID_MAT_PATH_FOLDER_ADD, m_caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (impIter.isFolder())
                {
                    // A folder that exists on both sides is merged recursively, using the view
                    // child at the same index as the current folder node.
                    addMaterials(curNode, impIter, vis.Nodes[curNode.getIndex()]);
                }
                else
                {
                    if (!m_yesAll && !m_noAll)
                    {
                        res = m_messageBox.show(ss + ExpImpUtils.getMatTreeNodeFullName(curNode) + toDo, m_caption);

                        if (res == DialogResult.Yes)
                        {
                            m_yesAll = true;
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            m_noAll = true;
                        }
                    }
                    // Same rule as in the binding merge: the !m_noAll test blocks a stale OK in
                    // res after a deeper call chose skip-all.
                    if (m_yesAll || (!m_noAll && res == DialogResult.OK))
                    {
                        if (curNode != null && curNode.Data != null)
                        {
                            curNode.Data.copyFrom(impIter.Data);
                        }

                        // Image 7 is the same image addMaterialsNode gives new material leaves.
                        ExpImpUtils.setTreeNodeImage(vis.Nodes[curNode.getIndex()], 7);

                        this.expandAllParentNodes(vis);
                        vis.EnsureVisible();
                        vis.Expand();
                        m_needSave = true;
                    }
                }

                impIter = impIter.NextNode;
            }
        }

        /// <summary>
        /// Неформально рекурсивный метод для добаление мт-ла в простом режиме, без перезаписи.
        /// </summary>
        /// <param name="parent">родительский узел</param>
        /// <param name="child">дочерний узел</param>
        /// <param name="visParent">узел для визуализации</param>
        private void addMaterialsNode(MatTreeNode parent, MatTreeNode child, TreeNode visParent)
        {
            // Copies one imported node, and a folder's subtree, without prompting. Nodes with null
            // data are skipped.
            if (child == null || child.Data == null) { return; }

            MatTreeNode curChild = null;
            TreeNode visNode = null;

            if (child.isFolder())
            {
                curChild = new MatTreeNode(child.Data.Name);
                visNode = new TreeNode(child.Data.Name, 4, 4);
            }
            else
            {
                ListObject impChild = child.Data;
                ListObject newObj;

                // Only MaterialProp and Assortment leaves are copied, each through its copy
                // constructor. A leaf of any other type returns before anything is added, so it is
                // dropped from the merge.
                if (impChild is MaterialProp) { newObj = new MaterialProp((MaterialProp)impChild); }
                else if (impChild is Assortment) { newObj = new Assortment((Assortment)impChild); }
                else { return; }

                curChild = new MatTreeNode(newObj);
                visNode = new TreeNode(child.Data.Name, 7, 7);
            }

            // The data node and view node are appended together, keeping their child positions in
            // step.
            parent.addNode(curChild);
            visParent.Nodes.Add(visNode);

            this.expandAllParentNodes(visParent);
            visNode.EnsureVisible();
            m_needSave = true;

            // Leaves end here; folders go on to copy their children into the new folder.
            if (!child.isFolder())
            {
                return;
            }

            MatTreeNode iterCh = child.FirstNode;
            while (iterCh != null)
            {
                addMaterialsNode(curChild, iterCh, visNode);
                iterCh = iterCh.NextNode;
            }
        }//addMaterialsNode

        /// <summary>
        /// added   22.11.2006
        /// Добавляем материалы
        /// </summary>
        /// <returns>результат выполнения</returns>
        private bool addMaterials()
        {
            m_yesAll = m_noAll = false;
            addMaterials(m_materialTree, m_materialTreeImp, m_materialViewNode);
            return true;
        }

        /// <summary>
        /// reg     21.11.2006
        /// последняя редакция   22.11.2006
        /// добавляем папки и профили
        /// </summary>
        /// <param name="parent">родительский объект</param>
        /// <param name="child">дочерний объект</param>
        /// <param name="visParent">TreeNode для визуализации</param>
        private void addProfiles(ContourTreeNode parent, ContourTreeNode child, TreeNode visParent)
        {
            // Merges a profile tree by name. Folders that exist are reused, and leaves are added
            // only when no view node with their name is found. Existing profiles are neither
            // prompted for nor overwritten.
            if (child == null || child.Data == null) { return; }

            ContourTreeNode curChild = null;
            TreeNode visNode = null;
            bool isFolder = child.isFolder();
            bool newNode = false;

            if (isFolder)
            {
                // An imported folder with the same name as parent is merged into parent itself.
                // This lets the imported root map onto the current root.
                if (child.Data.Name == parent.Data.Name)
                {
                    curChild = parent;
                    // findTreeNode checks visParent itself first, so when visParent is that
                    // folder's view node it is returned directly.
                    visNode = this.findTreeNode(child.Data.Name, visParent);
                }
                else
                {
                    // An existing folder with this name is reused. A new one copies ObjType from
                    // the imported folder and is marked new so that it gets attached below.
                    curChild = parent.find(child.Data.Name);
                    if (curChild == null)
                    {
                        curChild = new ContourTreeNode(child.Data.Name);
                        curChild.Data.ObjType = child.Data.ObjType;
                        visNode = new TreeNode(child.Data.Name, 4, 4);
                        newNode = true;
                    }
                    else
                    {
                        visNode = this.findTreeNode(child.Data.Name, visParent);
                    }
                }
            }
            else
            {
                // A new contour node is built from the imported data, but it is attached only when
                // no view node with this name exists under visParent.
                Contour cont = new Contour(child.Data);
                curChild = new ContourTreeNode(cont);
                visNode = this.findTreeNode(child.Data.Name, visParent);
                if (visNode == null)
                {
                    // The flags are tested in order BOTTOM, MODEL, REACTIVE. Example: an ObjType
                    // with both the BOTTOM and MODEL bits set gets image 10, because the BOTTOM
                    // test comes first.
                    if ((child.Data.ObjType & (int)catcherEnum.nmShapeObject.BOTTOM) > 0)
                    {
                        visNode = new TreeNode(child.Data.Name, 10, 10);
                    }
                    else if ((child.Data.ObjType & (int)catcherEnum.nmShapeObject.MODEL) > 0)
                    {
                        visNode = new TreeNode(child.Data.Name, 11, 11);
                    }
                    else if ((child.Data.ObjType & (int)catcherEnum.nmShapeObject.REACTIVE) > 0)
                    {
                        visNode = new TreeNode(child.Data.Name, 33, 33);
                    }
                    newNode = true;
                }
            }

            // When no view node was found or made above, a contour node is built from child.Data
            // and marked new, with the image chosen by the same flag order.
            if (visNode == null)
            {
                Contour cont = new Contour(child.Data);
                curChild = new ContourTreeNode(cont);
                if ((child.Data.ObjType & (int)catcherEnum.nmShapeObject.BOTTOM) > 0)
                {
                    visNode = new TreeNode(child.Data.Name, 10, 10);
                }
                else if ((child.Data.ObjType & (int)catcherEnum.nmShapeObject.MODEL) > 0)
                {
                    visNode = new TreeNode(child.Data.Name, 11, 11);
                }
                else if ((child.Data.ObjType & (int)catcherEnum.nmShapeObject.REACTIVE) > 0)
                {
                    visNode = new TreeNode(child.Data.Name, 33, 33);
                }
                newNode = true;
            }

            // Only new nodes are attached. Reused folders and existing profiles leave both trees
            // as they are.
            if (newNode)
            {
                parent.addNode(curChild);
                visParent.Nodes.Add(visNode);

                this.expandAllParentNodes(visParent);
                visNode.EnsureVisible();
                m_needSave = true;
            }

            // Leaves end here. A folder's children are merged into curChild, which is either the
            // reused folder or the new one.
            if (!child.isFolder()) { return; }

            ContourTreeNode iterCh = child.FirstNode;
            while (iterCh != null)
            {
                addProfiles(curChild, iterCh, visNode);
                iterCh = iterCh.NextNode;
            }
        }

        /// <summary>
        /// added   22.11.2006
        /// Добавляем профили
        /// </summary>
        /// <returns>результат выполнения</returns>
        private bool addProfiles()
        {
            m_yesAll = m_noAll = false;
            addProfiles(m_profileTree, m_profileTreeImp, m_profileViewNode);
            return true;
        }

        /// <summary>
        /// Добавляем грани
        /// </summary>
        /// <param name="parent">родительский объект</param>
        /// <param name="child">дочерний объект</param>
        /// <param name="visParent">TreeNode для визуализации</param>
        private void addEdges(foEdges.TreeNodeEdge parent, foEdges.TreeNodeEdge child, TreeNode visParent)
        {
            // Does for edge trees what addProfiles does for profiles. It uses Name and EdgeObject
            // instead of Data, and gives every new leaf image 10.
            foEdges.TreeNodeEdge curChild = null;
            TreeNode visNode = null;
            bool isFolder = child.isFolder;
            bool newNode = false;

            if (isFolder)
            {
                // An imported folder named like parent maps onto parent itself, as in addProfiles.
                if (child.Name == parent.Name)
                {
                    curChild = parent;
                    visNode = this.findTreeNode(child.Name, visParent);
                }
                else
                {
                    curChild = parent.find(child.Name);
                    if (curChild == null)
                    {
                        curChild = new foEdges.TreeNodeEdge(child.Name);
                        // A new folder takes the EdgeObject of the imported folder.
                        curChild.EdgeObject = child.EdgeObject;
                        visNode = new TreeNode(child.Name, 4, 4);
                        newNode = true;
                    }
                    else
                    {
                        visNode = this.findTreeNode(child.Name, visParent);
                    }
                }
            }
            else
            {
                // A leaf gets a new TreeNodeEdge named after its edge object. It is attached only
                // when visParent has no view node with the leaf's name.
                foEdges.IEdge cont = child.EdgeObject;
                curChild = new foEdges.TreeNodeEdge(cont.Name);
                curChild.EdgeObject = cont;
                visNode = this.findTreeNode(child.Name, visParent);
                if (visNode == null)
                {
                    visNode = new TreeNode(child.EdgeObject.Name, 10, 10);
                    newNode = true;
                }
            }

            // This fallback only builds a node when the imported node has an edge object;
            // otherwise visNode stays null.
            if (visNode == null)
            {
                if (child != null && child.EdgeObject != null)
                {
                    foEdges.IEdge cont = child.EdgeObject;
                    curChild = new foEdges.TreeNodeEdge(cont.Name);
                    curChild.EdgeObject = cont;
                    visNode = new TreeNode(child.EdgeObject.Name, 10, 10);
                    newNode = true;
                }
            }

            if (newNode)
            {
                parent.addNode(curChild);
                visParent.Nodes.Add(visNode);

                this.expandAllParentNodes(visParent);
                visNode.EnsureVisible();
                m_needSave = true;
            }


            // Recursion depends on whether the imported node has children, not on its folder flag.
            if (child.Nodes == null || child.Nodes.Count == 0) { return; }

            // The children are cast to TreeNodeEdge, so the imported edge tree must hold only that
            // node type.
            foEdges.TreeNodeEdge iterCh = (foEdges.TreeNodeEdge)child.FirstNode;
            while (iterCh != null)
            {
                addEdges(curChild, iterCh, visNode);
                iterCh = (foEdges.TreeNodeEdge)iterCh.NextNode;
            }
        }

        /// <summary>
        /// Добавляем грани
        /// </summary>
        /// <returns>результат выполнения</returns>
        private bool addEdges()
        {
            // The prompt flags are reset to match the other tree merges. The edge merge itself
            // never prompts.
            m_yesAll = m_noAll = false;
            addEdges(this._edgeTree, this._edgesTreeImp, this._edgeViewNode);
            return true;
        }

        /// <summary>
        /// update   23.11.2006
        /// последняя редакция   23.11.2006
        /// Обновление модулей OpenGl и AD
        /// </summary>
        private void update()
        {
            // Passes the merged lists, the simple bindings, the a and c binding trees, the block
            // list and the material tree to an Update object, then asks it to refresh.
            Update updData  = new Update();
            updData.VisualPropList  = this.m_visualPropList;
            updData.TextureList     = this.m_textureList;
            updData.ProducerList    = this.m_producerList;
            updData.CurrencyList    = this.m_currencyList;
            updData.OperationList   = this.m_operationList;
            updData.binding         = this.m_simpleBnd;
            updData.setBindingTreeNode(this.m_aTree, this.m_cTree);
            updData.BlockList       = this.m_blockList;
            updData.matTreeNode     = this.m_materialTree;
            // Called last, so Update sees the data after every merge step has finished.
            updData.updateData();
        }
    }
}
