/*
 * Exports a fixed set of furniture data (currencies, textures, producers, operations, visual
 * properties, blocks, a material tree, user binding trees, a standard binding and a contour tree)
 * to one binary file, and imports such a file back into fields. The file starts with a 16-byte
 * format GUID and an 11-entry offset table; each section then starts with its own GUID and is
 * found again on import through that table. Export needs setFurnitureListData and setFurnitureTree
 * called first, because the writers read those fields and publish the lists to static fields of
 * the material and binding reader/writer classes. Import reads the lists first and publishes each
 * one, then reads the trees that follow. The static lockBD, unlockBD, canWrite and whoLock methods
 * share one static flag that tracks whether all four data stores were locked together.
 */
using System;
using drarebex.util;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.ExpImp
{
    /// <summary>
    /// This class serves for export/import all custom textures, producers, currencies,
    /// user bindings, etc. to/from external file.
    /// </summary>
    public class ReadWriteExpImp
    {
        /// <summary>
        /// File header accepted on import for the non-assortment layout; export never writes it,
        /// since writeExportData always writes IMPEXP_HEADER_A.
        /// </summary>
        private static readonly Guid IMPEXP_HEADER = new Guid("63988104-56EF-4549-B2DB-7C82F2C8CA64");
        // assortment mode
        private static readonly Guid IMPEXP_HEADER_A = new Guid("EEBAF542-ED12-4a99-BB55-DD2F8F8EA876");

        /// <summary>
        /// Section GUIDs: each section starts with one of these, written as two ulongs, and
        /// checkFormat compares them on import before the section is parsed.
        /// </summary>
        private static readonly Guid IMPEXP_HDR_VISPROP = new Guid("11C8C094-0450-4136-BBF9-8540C6EC32F4");
        private static readonly Guid IMPEXP_HDR_TEXTURE = new Guid("F45F349B-AEFC-4DA6-BC0C-38F92DE3DA45");
        private static readonly Guid IMPEXP_HDR_PRODUCER = new Guid("1241868F-B9C7-4B2C-8B1D-F0A7EB93A891");
        private static readonly Guid IMPEXP_HDR_CURRENCY = new Guid("0137DEC7-A703-4A8D-ADEA-D0C2E61A2B13");
        private static readonly Guid IMPEXP_HDR_OPERATION = new Guid("B0884E87-9CB9-4531-9293-223DF74C4F24");
        private static readonly Guid IMPEXP_HDR_BLOCK = new Guid("3F1C71B0-CCAA-4D0E-A75F-9A9CB3731C27");
        private static readonly Guid IMPEXP_HDR_SMPBND = new Guid("B8501519-8E74-42CD-B943-FB20677AE9B3");
        private static readonly Guid IMPEXP_HDR_USERBND = new Guid("3F171029-E8C7-4435-A881-98FBBEA4309C");
        private static readonly Guid IMPEXP_HDR_MAT = new Guid("F8C1B4B3-565B-4A33-B40C-EE058E25FF6D");
        private static readonly Guid IMPEXP_HDR_CONT = new Guid("A78961D9-04BF-4BF4-96C3-BA2CD6C4B9DC");
        private static readonly Guid IMPEXP_HDR_EDGE = new Guid("51A2047B-9FAC-4edc-8787-9F4DA4B53CEC");

        /// <summary>
        /// Kvoli importu. 
        /// </summary>
        static bool lockedBD = false;

        /// <summary>
        /// Lock all enabled object data.
        /// After unlocking, do not forget to call unlockBD.
        /// </summary>
        /// <returns>True when all object data was locked by bCAD code.</returns>
        public static bool lockBD()
        {
            // Locks the four stores in a fixed order: materials, user bindings, standard bindings
            // and contours.
            bool lb = fo.material.ReadWriteMaterial.lockBD();

            // The bool &= operator does not short-circuit, so every lockBD call runs even after an
            // earlier one has failed.
            lb &= fo.bnd.ReadWriteBinding.lockBD();
            lb &= SimpleBnd.ReadWriteSmpBinding.lockBD();
            lb &= ContBase.ContourTreeNode.lockBD();

            // Rolls back if any store failed, calling unlockBD on all four, including those whose
            // lock succeeded, so no partial lock stays held.
            if (lb == false)
            {
                fo.material.ReadWriteMaterial.unlockBD();
                fo.bnd.ReadWriteBinding.unlockBD();
                SimpleBnd.ReadWriteSmpBinding.unlockBD();
                ContBase.ContourTreeNode.unlockBD();
            }
            // The shared static flag is true only when all four locks succeeded; unlockBD and
            // canWrite depend on it.
            lockedBD = lb;
            return lockedBD;
        }
        /// <summary>
        /// Unlock all enabled object data.
        /// Call this function when importing has been finished or failed.
        /// bCAD object data may be modified by importing via this class, so they must be managed by bCAD code.
        /// </summary>
        public static void unlockBD()
        {
            // This does nothing unless the last lockBD fully succeeded. The flag is cleared
            // here, so canWrite returns false after unlocking.
            if (lockedBD == true)
            {
                fo.material.ReadWriteMaterial.unlockBD();
                fo.bnd.ReadWriteBinding.unlockBD();
                SimpleBnd.ReadWriteSmpBinding.unlockBD();
                ContBase.ContourTreeNode.unlockBD();
                lockedBD = false;
            }
        }
        /// <summary>
        /// Function return info about possibility of writing an importing file.
        /// </summary>
        /// <returns>True means that the bCAD object data are all locked.</returns>
        public static bool canWrite()
        {
            // Reports only this class's static flag; it does not ask the four stores again.
            return lockedBD;
        }
        /// <summary>
        /// Who lock BD
        /// </summary>
        /// <returns>Info about plugins(with count of data lines)
        /// that prevent importing. 
        /// An empty string means nothing is locked.</returns>
        public static string whoLock()
        {
            // Joins the non-null reports of the four stores. For example, if only materials report
            // "A" and contours report "B", the result is "Materials: A\nContours: B". If the
            // materials report is null but another is set, the result starts with a line break.
            string who = "";
            string tmpLock = null;
            tmpLock = fo.material.ReadWriteMaterial.whoLock();
            if (tmpLock != null)
                who = "Materials: " + tmpLock;
            
            tmpLock = fo.bnd.ReadWriteBinding.whoLock();
            if (tmpLock != null)
                who += "\nUsrBinding: " + tmpLock;

            tmpLock = SimpleBnd.ReadWriteSmpBinding.whoLock();
            if (tmpLock != null)
                who += "\nStdBinding: " + tmpLock;

            tmpLock = ContBase.ContourTreeNode.whoLock();
            if (tmpLock != null)
                who += "\nContours: " + tmpLock;
            return who;
        }
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ReadWriteExpImp()
        {
            // Everything starts as null, so setFurnitureListData and setFurnitureTree must run
            // before writeExportData, whose writers read ItemsCount and tree nodes from these
            // fields; otherwise the exception is caught there and export returns false.
            m_visualPropList = null;
            m_textureList    = null;
            m_producerList   = null;
            m_currencyList   = null;
            m_operationList  = null;
            m_blockList      = null;
            m_simpleBnd      = null;
            m_aTree          = null;
            m_cTree          = null;
            m_materialTree   = null;
            m_profileTree    = null;

            m_assortment_mode = false;
        }

        /// <summary>
        /// Set trees of the bCAD object data, that will be exported.
        /// </summary>
        /// <param name="simpleBnd">Standard binding.</param>
        /// <param name="aTree">Arbitrary binding.</param>
        /// <param name="cTree">Componentry binding.</param>
        /// <param name="materialTree">Material tree.</param>
        /// <param name="profileTree">Contour tree.</param>
        public virtual void setFurnitureTree(SimpleBnd.Binding simpleBnd,
                                             fo.bnd.BindingTreeNode aTree,
                                             fo.bnd.BindingTreeNode cTree,
                                             fo.material.MatTreeNode materialTree,
                                             ContBase.ContourTreeNode profileTree
                                             )
        {
            // Stores the trees that writeUserBindingTree, writeSimpleBinding, writeContourTree and
            // writeMaterialTree export; the profile tree is also read by setListToReadWriteClasses
            // for its node 0.
            m_simpleBnd = simpleBnd;
            m_aTree = aTree;
            m_cTree = cTree;
            m_materialTree = materialTree;
            m_profileTree = profileTree;
        }
        /// <summary>
        /// Set object data lists, that will be exported.
        /// </summary>
        /// <param name="visualPropList">Visual properties.</param>
        /// <param name="textureList">Textures.</param>
        /// <param name="producerList">Producers.</param>
        /// <param name="currencyList">Currencies.</param>
        /// <param name="operationList">Operations.(WoodWork)</param>
        /// <param name="blockList">Block library.</param>
        public virtual void setFurnitureListData(fo.material.ListMat visualPropList,
                                                 fo.material.ListMat textureList,
                                                 fo.material.ListMat producerList,
                                                 fo.material.ListMat currencyList,
                                                 fo.material.ListMat operationList,
                                                 fo.material.ListMat blockList )
        {
            // Stores the lists that writeExportData writes and that setListToReadWriteClasses
            // copies into the static fields of the reader/writer classes.
            m_visualPropList = visualPropList;
            m_textureList    = textureList;
            m_producerList   = producerList;
            m_currencyList   = currencyList;
            m_operationList  = operationList;
            m_blockList      = blockList;
        }
        /// <summary>
        /// Visual props as features list.
        /// </summary>
        public virtual fo.material.ListMat VisualPropList
        {
            // After a successful readExportData these getters return the lists and trees built
            // from the file; a failed import can leave some fields replaced, partly filled or
            // still holding the earlier data.
            get
            {
                return m_visualPropList;
            }
        }
        /// <summary>
        /// Individual textures list.
        /// </summary>
        public virtual fo.material.ListMat TextureList
        {
            get
            {
                return m_textureList;
            }
        }
        /// <summary>
        /// Producers list.
        /// </summary>
        public virtual fo.material.ListMat ProducerList
        {
            get
            {
                return m_producerList;
            }
        }
        /// <summary>
        /// Currencies list.
        /// </summary>
        public virtual fo.material.ListMat CurrencyList
        {
            get
            {
                return m_currencyList;
            }
        }
        /// <summary>
        /// WoodWork operations list.
        /// </summary>
        public virtual fo.material.ListMat OperationList
        {
            get
            {
                return m_operationList;
            }
        }
        /// <summary>
        /// Block library.
        /// </summary>
        public virtual fo.material.ListMat BlockList
        {
            get
            {
                return m_blockList;
            }
        }
        /// <summary>
        /// Standard binding tree.
        /// </summary>
        public virtual SimpleBnd.Binding SimpleBinding
        {
            get
            {
                return m_simpleBnd;
            }
        }
        /// <summary>
        /// Arbitrary binding tree.
        /// </summary>
        public virtual fo.bnd.BindingTreeNode ArbitraryBinding
        {
            get
            {
                return m_aTree;
            }
        }
        /// <summary>
        /// Componentry binding tree.
        /// </summary>
        public virtual fo.bnd.BindingTreeNode ComponentryBinding
        {
            get
            {
                return m_cTree;
            }
        }
        /// <summary>
        /// Material tree.
        /// </summary>
        public virtual fo.material.MatTreeNode Materials
        {
            get
            {
                return m_materialTree;
            }
        }
        /// <summary>
        /// Contours/profiles tree.
        /// </summary>
        public virtual ContBase.ContourTreeNode Contours
        {
            get
            {
                return m_profileTree;
            }
        }
        /// <summary>
        /// Edges tree.
        /// </summary>
        public fo.Edges.TreeNodeEdge Edges
        {
            get
            {
                // Always returns null; neither export nor import in this class fills an edge tree.
                return null;
            }
        }
        //-
        //private methods.
        //-

        /// <summary>
        /// Write a list.
        /// Return size of writing data.
        /// if list == 0, return size of header only.
        /// </summary>
        private int writeList(fo.material.ListMat list, Guid giud, SupportClass.File file)
        {
            // Each section size is measured as the file position after writing minus the position
            // before it, so the returned size includes the GUID header and the count field.
            long startPos = file.Position;
            file.WriteULongs(bCAD.guidUlongs(giud));

            // An empty list is still written as its GUID and a zero count, so the importer finds a
            // valid header and reads no items.
            if (list.ItemsCount == 0)
            {
                file.WriteInt(0);
                long r = file.Position - startPos;
                return (int)r;
            }
            file.WriteInt(list.ItemsCount);

            // The type of the first item selects the writeData overload for the whole list, so
            // every item must be of that type or the cast throws and export fails through
            // writeExportData's catch.
            fo.material.ListObject firstitem = list.getItem(0);
            if (firstitem is fo.material.OperationProp)
            {
                for (int n = 0; n < list.ItemsCount; n++)
                    fo.material.ReadWriteMaterial.writeData((fo.material.OperationProp)list.getItem(n), file);
            }
            else if (firstitem is fo.material.VisualProp)
            {
                for (int n = 0; n < list.ItemsCount; n++)
                    fo.material.ReadWriteMaterial.writeData((fo.material.VisualProp)list.getItem(n), file);
            }
            else if (firstitem is fo.material.CurrencyProp)
            {
                for (int n = 0; n < list.ItemsCount; n++)
                    fo.material.ReadWriteMaterial.writeData((fo.material.CurrencyProp)list.getItem(n), file);
            }
            else
            {
                // Items that are none of the three property types, such as producers, go through
                // the general ListObject overload.
                for (int n = 0; n < list.ItemsCount; n++)
                    fo.material.ReadWriteMaterial.writeData(list.getItem(n), file);
            }
            // The position difference is a long, narrowed to int because the offset table holds
            // ints.
            long endRPos = file.Position - startPos;
            return (int)endRPos;
        }
        /// <summary>
        /// Write texture list.
        /// Return size of writing data.
        /// "file" is file opened for writing.
        /// "path" is path to directory, where texture
        /// pictures exist. They are copied to outputfile 
        /// directory. If the output file has the same path
        /// and pictures already exist, the pictures are
        /// not copied.
        /// if list == 0, return size of header only.
        /// </summary>
        private int writeTextureList(string path, SupportClass.File file)
        {
            // Same layout as writeList (GUID, count, items), but each texture is wrapped in a
            // TextureExpImp built with the texture directory.
            long startPos = file.Position;
            file.WriteULongs(bCAD.guidUlongs(IMPEXP_HDR_TEXTURE));

            if (m_textureList.ItemsCount == 0)
            {
                file.WriteInt(0);
                long r = file.Position - startPos;
                return (int)r;
            }

            file.WriteInt(m_textureList.ItemsCount);
            for (int n = 0; n < m_textureList.ItemsCount; n++)
            {
                // A null wrapper ends the section with -1 after the header, count and earlier
                // textures are already in the file; writeExportData then stops and returns false.
                TextureExpImp expImp = TextureExpImp.create(m_textureList.getItem(n),path);
                if (expImp == null)
                    return -1;
                expImp.writeData(file);
            }
            long endRPos = file.Position - startPos;
            return (int)endRPos;
        }
        /// <summary>
        /// Write block list.
        /// Return size of writing data.
        /// </summary>
        private int writeBlockList(SupportClass.File file, string path)
        {
            long startPos = file.Position;
            file.WriteULongs(bCAD.guidUlongs(IMPEXP_HDR_BLOCK));

            if (m_blockList.ItemsCount == 0)
            {
                file.WriteInt(0);
                long r = file.Position - startPos;
                return (int)r;
            }

            file.WriteInt(m_blockList.ItemsCount);
            for (int n = 0; n < m_blockList.ItemsCount; n++)
            {
                // Every item of the block list must be a BlockObject for this cast; a null wrapper
                // gives -1 the same way as textures.
                BlockObjectExpImp expImp = BlockObjectExpImp.create((fo.bnd.BlockObject)m_blockList.getItem(n), path);
                if (expImp == null)
                    return -1;
                expImp.writeData(file);
            }
            long endRPos = file.Position - startPos;
            return (int)endRPos;
        }
        /// <summary>
        /// Write material tree.
        /// </summary>
        private int writeMaterialTree(SupportClass.File file)
        {
            // Writing a stream must be to memory first.
            // The function WriteTree calls nested writing, but it crashes in:
            // file.WriteULongs(bCAD.guidUlongs(tmpNode.GUID));
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            // The GUID goes into the memory stream too, so the size returned by
            // writeMemoryStreamToFile covers the whole section.
            ms.WriteULongs(bCAD.guidUlongs(IMPEXP_HDR_MAT));
            // Node 6 is written first and node 7 last, with 0 to 5 between them; readMaterialTree
            // reads in the same order, and that order must be kept on both sides.
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(6), ms, 6);
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(0), ms, 0);
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(1), ms, 1);
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(2), ms, 2);
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(3), ms, 3);
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(4), ms, 4);
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(5), ms, 5);
            fo.material.ReadWriteMaterial.writeTree(m_materialTree.getNode(7), ms, 7);

            // The section size is the length of the memory stream, which equals the number of
            // bytes copied into the file.
            return writeMemoryStreamToFile(file, ms);
        }
        /// <summary>
        /// Write user bindings trees - arbitrary and componenty.
        /// </summary>
        private int writeUserBindingTree(SupportClass.File file)
        {
            long startPos = file.Position;
            // The user-binding section holds no count or length; the two trees follow the GUID
            // directly, and on import their end is known only from the next section's offset.
            file.WriteULongs(bCAD.guidUlongs(IMPEXP_HDR_USERBND));

            // The arbitrary tree comes first and the componentry tree second; readUserBindingTree
            // reads them in this order.
            fo.bnd.ReadWriteBinding.writeTree(m_aTree, file);
            fo.bnd.ReadWriteBinding.writeTree(m_cTree, file);

            long endRPos = file.Position - startPos;
            return (int)endRPos;
        }
        /// <summary>
        /// Export contour/profile tree.
        /// </summary>
        private int writeContourTree(SupportClass.File file)
        {
            long startPos = file.Position;
            file.WriteULongs(bCAD.guidUlongs(IMPEXP_HDR_CONT));
            // The contour writer reports failure by returning false, which becomes -1 here and
            // stops the export.
            if (!m_profileTree.writeTree(file))
                return -1;
            long endRPos = file.Position - startPos;
            return (int)endRPos;
        }
        /// <summary>
        /// Write standard binding.
        /// </summary>
        private int writeSimpleBinding(SupportClass.File file)
        {
            long startPos = file.Position;
            file.WriteULongs(bCAD.guidUlongs(IMPEXP_HDR_SMPBND));
            // A new ReadWriteSmpBinding is used for each call; a false result from writeBinding
            // becomes -1.
            SimpleBnd.ReadWriteSmpBinding smpBnd = new SimpleBnd.ReadWriteSmpBinding();
            if (!smpBnd.writeBinding(m_simpleBnd, file))
                return -1;
            long endRPos = file.Position - startPos;
            return (int)endRPos;
        }


        /// <summary>
        /// Set lists to ReadWriteMaterial and ReadWriteBinding classes.
        /// </summary>
        private void setListToReadWriteClasses()
        {
            // The material and binding reader/writer classes keep these lists in static fields, so
            // they must be set before any section that refers to them is written.
            fo.material.ReadWriteMaterial.CurrencyList   = m_currencyList;
            fo.material.ReadWriteMaterial.TextureList    = m_textureList;
            fo.material.ReadWriteMaterial.ProducerList   = m_producerList;
            fo.material.ReadWriteMaterial.OperationList  = m_operationList;
            fo.material.ReadWriteMaterial.VisualPropList = m_visualPropList;
            // Requires m_profileTree to be set, as node 0 of the contour tree is published as the
            // section tree for material writing.
            fo.material.ReadWriteMaterial.SectionTree    = m_profileTree.getNode(0);
            fo.bnd.ReadWriteBinding.CurrencyList      = m_currencyList;
            fo.bnd.ReadWriteBinding.ProducerList      = m_producerList;
            fo.bnd.ReadWriteBinding.BlockList         = m_blockList;
            fo.bnd.ReadWriteBinding.OperationList     = m_operationList;
            SimpleBnd.ReadWriteSmpBinding.Currency    = m_currencyList;
            SimpleBnd.ReadWriteSmpBinding.OperationList = m_operationList;
        }

        private int writeMemoryStreamToFile(SupportClass.File file, SupportClass.MemoryStream ms)
        {
            // Copies the whole memory stream from offset 0, whatever its current position is, and
            // returns the byte count as the section size.
            int count = (int)ms.Length;
            ms.Position = 0;
            file.WriteBytes(ms.ReadBytes(count));
            return count;
        }

        private bool checkFormat(IDataStream ms, uint pos, Guid GUID)
        {
            // Seeks to the absolute offset taken from the file's offset table, so sections can be
            // read in any order regardless of their order in the file.
            ms.SetPosition((long)pos);
            // Reads the 16 section-header bytes as two ulongs and compares them with the expected
            // GUID; on a mismatch it sets the shared error message and returns false.
            if (ExpImpUtils.compareLongArrays(ms.ReadULongs(2), bCAD.guidUlongs(GUID)) == false)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return false;
            }
            return true;
        }
        private bool readCurrencyList(SupportClass.DataStream ms, uint pos)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_CURRENCY) == false)
                return res;
            // A new list replaces the field before any item is read, so a failure partway leaves
            // this field holding a partly filled list.
            m_currencyList = new fo.material.ListMat();

            // The item count is the int written right after the GUID; zero gives an empty list and
            // success.
            int count = ms.ReadInt();

            fo.material.CurrencyProp cp;
            for (int n = 0; n < count; n++)
            {
                // A null item means the data did not parse; reading stops at once and the error
                // message is set.
                cp = fo.material.ReadWriteMaterial.readCurrencyProp(ms);
                if (cp == null)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
                m_currencyList.addItem(cp, false);
            }
            res = true;

            // Published only after all items were read, so the binding and material readers that
            // run later resolve currencies against this list.
            fo.material.ReadWriteMaterial.CurrencyList = m_currencyList;
            fo.bnd.ReadWriteBinding.CurrencyList = m_currencyList;
            SimpleBnd.ReadWriteSmpBinding.Currency = m_currencyList;
            return res;
        }
        private bool readTextureList(SupportClass.DataStream ms, uint pos)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_TEXTURE) == false)
                return res;
            
            m_textureList = new fo.material.ListMat();

            int count = ms.ReadInt();

            TextureExpImp itex;
            for (int n = 0; n < count; n++)
            {
                // Textures are read back through TextureExpImp, the same wrapper type the writer
                // used, and the wrappers themselves are stored in the list.
                itex = TextureExpImp.readData(ms);
                if (itex == null)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
                m_textureList.addItem(itex, false);
            }
            res = true;

            // Only the material reader/writer gets the texture list; the binding classes are not
            // given it.
            fo.material.ReadWriteMaterial.TextureList = m_textureList;
            return res;
        }
        private bool readProducerList(SupportClass.DataStream ms, uint pos)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_PRODUCER) == false)
                return res;
            
            m_producerList = new fo.material.ListMat();

            int count = ms.ReadInt();

            fo.material.ListObject pp;
            for (int n = 0; n < count; n++)
            {
                pp = fo.material.ReadWriteMaterial.readListObject(ms);
                if (pp == null)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
                m_producerList.addItem(pp, false);
            }
            res = true;

            // The material and user-binding classes both get the producer list.
            fo.material.ReadWriteMaterial.ProducerList = m_producerList;
            fo.bnd.ReadWriteBinding.ProducerList       = m_producerList;
            return res;
        }
        private bool readOperationList(drarebex.util.IDataStream ms, uint pos)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_OPERATION) == false)
                return res;
           
            m_operationList = new fo.material.ListMat();

            int count = ms.ReadInt();

            fo.material.OperationProp op;
            for (int n = 0; n < count; n++)
            {
                // The operation reader takes the IDataStream interface, which checkFormat also
                // uses.
                op = fo.material.ReadWriteMaterial.readOperationProp(ms);
                if (op == null)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
                m_operationList.addItem(op, false);
            }
            res = true;

            // Operations go to all three reader/writer classes, as in setListToReadWriteClasses.
            fo.material.ReadWriteMaterial.OperationList = m_operationList;
            fo.bnd.ReadWriteBinding.OperationList      = m_operationList;
            SimpleBnd.ReadWriteSmpBinding.OperationList = m_operationList;
            return res;
        }
        private bool readVisualPropList(SupportClass.DataStream ms, uint pos)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_VISPROP) == false)
                return res;

            m_visualPropList = new fo.material.ListMat();

            int count = ms.ReadInt();

            fo.material.VisualProp vp;
            for (int n = 0; n < count; n++)
            {
                vp = fo.material.ReadWriteMaterial.readVisualProp(ms);
                if (vp == null)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
                m_visualPropList.addItem(vp, false);
            }
            res = true;
            // Only the material reader/writer gets the visual properties.
            fo.material.ReadWriteMaterial.VisualPropList = m_visualPropList;
            return res;
        }
        private bool readBlockList(SupportClass.DataStream ms, uint pos)
        {
            if (checkFormat(ms, pos, IMPEXP_HDR_BLOCK) == false)
                return false;

            m_blockList = new fo.material.ListMat();

            int count = ms.ReadInt();

            BlockObjectExpImp itex;
            for (int n = 0; n < count; n++)
            {
                // Block entries are BlockObjectExpImp wrappers, matching what writeBlockList
                // wrote.
                itex = BlockObjectExpImp.readData(ms);
                if (itex == null)
                {
                    // Unlike the other list readers, this path does not set ExpImpErrMsg.ErrorMsg
                    // before returning false.
                    return false;
                }
                m_blockList.addItem(itex, false);
            }
            
            fo.bnd.ReadWriteBinding.BlockList = m_blockList;
            return true;
        }
        private bool readMaterialTree(SupportClass.DataStream ms, uint pos, uint next)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_MAT) == false)
                return res;
            // Needs m_profileTree already imported, which is why readExportData reads the contour
            // section before this one.
            fo.material.ReadWriteMaterial.SectionTree = m_profileTree.getNode(0);

            // Starts from a freshly initialised tree; each readTree call fills the node with the
            // index it is given.
            m_materialTree = ExpImpUtils.initMaterialTree();

            // Node 6 is read first, matching the writer, and is passed to setAccMaterialTree
            // before the other nodes are read.
            if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(6), ms, 6))
            {
                fo.material.ReadWriteMaterial.setAccMaterialTree(m_materialTree.getNode(6));
            } else {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(0), ms, 0) == false)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(1), ms, 1) == false)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(2), ms, 2) == false)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(3), ms, 3) == false)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            // Nodes 4 and 5 are read only for files with the assortment header; for the other
            // header they stay as initMaterialTree set them.
            if (m_assortment_mode) {
                if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(4), ms, 4) == false)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
                if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(5), ms, 5) == false)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
            }
            // If the stream already sits at the start of the next section, node 7 is absent and
            // the tree is accepted without it.
            if (ms.Position == next)
                return true;

            if (fo.material.ReadWriteMaterial.readTree(m_materialTree.getNode(7), ms, 7) == false)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            return true;
        }
        private bool readUserBindingTree(SupportClass.DataStream ms, uint pos, uint posNext)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_USERBND) == false)
                return res;

            // Both trees are freshly initialised, so the componentry tree stays at its initial
            // content when the file has none.
            m_aTree = ExpImpUtils.initBindingData();
            m_cTree = ExpImpUtils.initComponentryData();

            if (fo.bnd.ReadWriteBinding.readTree(m_aTree, ms) == false)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            // The componentry tree is read only if bytes remain before the next section's offset;
            // the user-binding section has no count telling how many trees it holds.
            if (ms.Position != posNext)
            {
                if (fo.bnd.ReadWriteBinding.readTree(m_cTree, ms) == false)
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return res;
                }
            }
            res = true;
            return res;
        }
        private bool readContourTree(SupportClass.DataStream ms, uint pos)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_CONT) == false)
                return res;

            m_profileTree = ContBase.ContourTreeNode.readTree(ms);
            // A missing tree or one with fewer than two nodes is taken as a bad file.
            if (m_profileTree == null || m_profileTree.getNodeCount() < 2)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }

            // A tree with two nodes (or more than three) gets a milling tree added by
            // addMillingTree with the name "test"; only a three-node tree is left as read.
            if (m_profileTree.getNodeCount() != 3)
            {
                ContBase.ContUtil.addMillingTree(m_profileTree, "test");
            }

            // Node names are set after the node count is adjusted, so they apply to the final
            // tree.
            ExpImpUtils.setProfileNodeName(m_profileTree);
            res = true;
            return res;
        }
        private bool readSimpleBinding(SupportClass.DataStream ms, uint pos)
        {
            bool res = false;
            if (checkFormat(ms, pos, IMPEXP_HDR_SMPBND) == false)
                return res;

            SimpleBnd.ReadWriteSmpBinding smpBnd = new SimpleBnd.ReadWriteSmpBinding();
            // A null result from readBinding is the only failure signal from the standard binding
            // reader.
            m_simpleBnd = smpBnd.readBinding(ms);
            if (m_simpleBnd == null)
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                return res;
            }
            res = true;
            return res;
        }
        //-
        
        /// <summary>
        /// Export data to an external file, that can be shared with other bCAD users.
        /// </summary>
        /// <param name="fileName">External file path to export the data</param>
        /// <returns>True if export was successful</returns>
        public virtual bool writeExportData(string fileName)
        {
            SupportClass.File file = null;
            bool ret = false;
            try
            {
                string textureDir, blockDir;
                // Both directories start from the data bank directory and get their own subfolder
                // appended; the texture and block wrappers receive these paths.
                textureDir = blockDir = drarebex.sys.baseDir.getDataBankDir();
                textureDir += @"material\";
                blockDir   += @"block\";
                
                // toto je dolezite, lebo export edges sa tiez pouziva.
                setListToReadWriteClasses();

                //-
                int[] pos = new int[11];
                //first write dummy pos
                file = SupportClass.File.Create(fileName);

                // Export always writes the assortment header, so import of its own output reads
                // material nodes 4 and 5.
                file.WriteULongs(bCAD.guidUlongs(IMPEXP_HEADER_A));
                // Eleven placeholder ints reserve room for the offset table; the real offsets are
                // filled in after all sections are written.
                file.WriteInts(pos);

                // The first section starts right after the header and the table.
                pos[0] = (int)file.Position;

                // The sections are written in a fixed order, and each offset is the previous one
                // plus the size of the previous section. For example, if pos[0] is 60 and the
                // currency section takes 20 bytes, pos[1] is 80.
                int val = writeList(m_currencyList, IMPEXP_HDR_CURRENCY, file);

                // The offset of the next section is worked out before its writer runs, so a writer
                // that fails with -1 never goes into the sum.
                pos[1] = pos[0] + val;
                val = writeTextureList(textureDir, file);

                // The texture, block, simple binding and contour writers can return -1; export
                // stops then instead of adding it into the following offsets.
                if (val < 0) return false;
                // The plain list writers cannot return -1, so their sizes go into the sum without
                // a check.
                pos[2] = pos[1] + val;
                val = writeList(m_producerList, IMPEXP_HDR_PRODUCER, file);
                pos[3] = pos[2] + val;
                val = writeList(m_operationList, IMPEXP_HDR_OPERATION, file);
                pos[4] = pos[3] + val;
                val = writeList(m_visualPropList, IMPEXP_HDR_VISPROP, file);
                pos[5] = pos[4] + val;
                val = writeBlockList(file, blockDir);
                if (val < 0) return false;
                pos[6] = pos[5] + val;
                // The material tree size comes from its memory stream copy rather than from file
                // positions, but it adds into the offsets the same way.
                val = writeMaterialTree(file);

                pos[7] = pos[6] + val;
                val = writeUserBindingTree(file);
                pos[8] = pos[7] + val;
                val = writeSimpleBinding(file);
                if (val < 0) return false;
                pos[9] = pos[8] + val;
                val = writeContourTree(file);
                if (val < 0) return false;
                // pos[10] is the end of the contour section, which is the end of the data; import
                // does not read this entry.
                pos[10] = pos[9] + val;

                // Flushes the written sections before rewinding to overwrite the table.
                file.Flush();

                //write real pos
                file.Position = 16;
                // Position 16 is just past the two-ulong file header, so this overwrites exactly
                // the placeholder table. On an early return false the table stays all zero.
                file.WriteInts(pos);
                ret = true;
            }
            catch (Exception e)
            {
                // Any exception while writing is traced and reported as a file that cannot be
                // created; the finally block still closes the file.
                drarebex.sys.baseDir.traceErrorMessage(e);
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + " " + fileName + " " + ExpImpErrMsg.STR_FILE_CANT_CREATE;
                ret = false;
            }
            finally
            {
                if (file != null)
                    file.Close();
            }
            return ret;
        }
        /// <summary>
        /// Read and record data from an external file, that has been shared with others bCAD users.
        /// </summary>
        /// <param name="fileName">External file path to read the data</param>
        /// <returns>True if import was successful</returns>
        public virtual bool readExportData(string fileName)
        {
            // A missing file is reported before anything is opened, with its own error text.
            if (!System.IO.File.Exists(fileName)) {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + fileName + ExpImpErrMsg.STR_FILE_CANT_READ;
                return false;
            }

            SupportClass.File file = null;
            bool ret = false;
            try
            {
                
                uint[] pos = new uint[11];
                file       = SupportClass.File.OpenRead(fileName);

                // The first 16 bytes are the file header, compared as two ulongs against the two
                // accepted header GUIDs.
                ulong[] id = file.ReadULongs(2);
                // The header chooses m_assortment_mode, which readMaterialTree later uses to
                // decide whether nodes 4 and 5 are present.
                if (ExpImpUtils.compareLongArrays(id,bCAD.guidUlongs(IMPEXP_HEADER))) 
                {
                    m_assortment_mode = false;
                } else if (ExpImpUtils.compareLongArrays(id,bCAD.guidUlongs(IMPEXP_HEADER_A))) {
                    m_assortment_mode = true;
                } else {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_WRONG_FORMAT;
                    return false;
                }

                // Reads the 11 offsets as uints; the writer stored them as ints of the same
                // positions.
                pos = file.ReadUInts(pos.Length);

                // The lists are read first, and each one publishes itself to the static
                // reader/writer fields, so the tree readers that follow find them set.
                if (readCurrencyList(file, pos[0]) == false)
                    return false;
                if (readTextureList(file, pos[1]) == false)
                    return false;
                if (readProducerList(file, pos[2]) == false)
                    return false;
                if (readOperationList(file, pos[3]) == false)
                    return false;
                if (readVisualPropList(file, pos[4]) == false)
                    return false;
                if (readBlockList(file, pos[5]) == false)
                    return false;
                // The contour tree is read before the material tree, out of file order, because
                // readMaterialTree takes node 0 of m_profileTree.
                if (readContourTree(file, pos[9]) == false)
                    return false;
                // The material and user-binding readers also get the next section's offset, since
                // their sections can end early when optional content is absent.
                if (readMaterialTree(file, pos[6], pos[7]) == false)
                    return false;
                if (readUserBindingTree(file, pos[7], pos[8]) == false)
                    return false;
                if (readSimpleBinding(file, pos[8]) == false)
                    return false;

                // Reached only when every section reader succeeded; any false result returns at
                // once, and the file is still closed by finally.
                ret = true;
            }
            catch (Exception e)
            {
                // Exceptions during parsing, such as a bad offset, are traced and turned into a
                // read error naming the file.
                drarebex.sys.baseDir.traceErrorMessage("Exception in readExportData", e);
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE_ERROR_READ + fileName;
                ret = false;
            }
            finally
            {
                if (file != null)
                    file.Close();
            }
            return ret;
        }

        //# Attributes #

        /// <summary>
        /// Visual properties list.
        /// </summary>
        private fo.material.ListMat m_visualPropList;
        /// <summary>
        /// Individual textures list.
        /// </summary>
        private fo.material.ListMat m_textureList;
        /// <summary>
        /// Producer textures list.
        /// </summary>
        private fo.material.ListMat m_producerList;
        /// <summary>
        /// Currencies list.
        /// </summary>
        private fo.material.ListMat m_currencyList;
        /// <summary>
        /// WoodWork operations list.
        /// </summary>
        private fo.material.ListMat m_operationList;
        /// <summary>
        /// Block library.
        /// </summary>
        private fo.material.ListMat m_blockList;
        /// <summary>
        /// Standard binding tree.
        /// </summary>
        private SimpleBnd.Binding m_simpleBnd;
        /// <summary>
        /// Arbitrary binding tree.
        /// </summary>
        private fo.bnd.BindingTreeNode m_aTree;
        /// <summary>
        /// Componentry binding tree.
        /// </summary>
        private fo.bnd.BindingTreeNode m_cTree;
        /// <summary>
        /// Material tree.
        /// </summary>
        private fo.material.MatTreeNode m_materialTree;
        /// <summary>
        /// Contour/profile tree.
        /// </summary>
        private ContBase.ContourTreeNode m_profileTree;

        /// <summary>
        /// Set by readExportData from the file header (true for IMPEXP_HEADER_A) and read only by
        /// readMaterialTree; the constructor starts it false.
        /// </summary>
        private bool m_assortment_mode;
    }
//eof
}
