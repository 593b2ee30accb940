/*
 * Saves fastener and component data to .dat files in a tagged binary format and reads it back: a
 * block list, plus two trees of folders and UserBinding items. All state is static. One shared
 * memory stream, ms, buffers a single file at a time. The producer, currency, block and operation
 * lists must be set before bindings are written or read, because cross-references are stored as
 * names or list indexes and resolved through those lists. writeBindingData fills ms with each
 * file's content and writeToFile moves the bytes into place through a .tmp file; readBindingData
 * does the reverse. Each record is framed by a start tag and its negative, with numbered field
 * tags in between.
 */
using System;
using drarebex.xml;

namespace fo.bnd
{
	/// <summary>
	/// Создание и чтение информации о крепеже и комплектующих.
	/// Сериализация в том числе и дерева
	/// </summary>
	public class ReadWriteBinding
	{
		/// <summary>
		/// The private parameterless overloads read and write through this stream. It is created on
		/// first use and emptied with SetLength(0) between files.
		/// </summary>
		private static SupportClass.MemoryStream ms = null;
		
		//флаг необходимости создания архива bak-файлов
		private static bool m_createBak = false;
		
		//блокировка банка
		private static drarebex.util.LockBD lock_Renamed = null;
		private static string lockFileName = "LockUsrBinding.$$$";
		
		private const string EXT_TMP = ".tmp";
		private const string EXT_BAK = ".bak";
		private const string EXT_DAT = ".dat";
		
		/// <summary>
		/// These base names are joined to path with no separator added, so path must already end
		/// with one.
		/// </summary>
		private const string BLOCKPROPNAME = "block";
		private const string TREEFILENAME = "BndData";
		private const string COMPONENTRYNAME = "CmnData";
		
		//списки продавцов, валют,...
		private static fo.material.ListMat _producerList = null;
		private static fo.material.ListMat _currencyList = null;
		private static fo.material.ListMat _blockList = null;
		private static fo.material.ListMat _operationList = null;
		
		//данные крепежа
		private static BindingTreeNode _bindingTree = null;

		//данные комплектующих
		private static BindingTreeNode _componentryTree = null;

		private ReadWriteBinding()
		{
		}

		/// <summary>
		/// Захват банка
		/// </summary>
		/// <returns>результат попытки возарвщается через значение
		/// false - банк не захвачен
		/// true - банк захвачен</returns>
		public static bool lockBD()
		{
			// The lock object is created lazily on first use and then kept for later calls.
			if (lock_Renamed == null)
			{
				lock_Renamed = new drarebex.util.LockBD(lockFileName);
			}
			return lock_Renamed.lockBD();
		}
		
		/// <summary>
		/// Освобождения банка
		/// </summary>
		public static void  unlockBD()
		{
			if (lock_Renamed != null)
			{
				lock_Renamed.unlockBD();
			}
		}

		/// <summary>
		/// проверка можем ли мы сохранить данные (возможны поостановка [без предупреждения] и закрытие пользователя [с предупреждением])
		/// </summary>
		/// <returns>true - сохранять можно</returns>
		public static bool canWrite()
		{
			// With no lock object, writing is allowed and only a warning is traced.
			if (lock_Renamed == null)
			{
				CyteRel.bCAD4.bCAD.traceMessage("Предупреждение: Проверка возможности записи крепежа и комплектующих без захвата банка. Запись разрешена.");
				return true;
			}
			else
			{
				return lock_Renamed.canWrite();
			}
		}
		
		/// <summary>
		/// Получение списка блокировок
		/// </summary>
		public static string whoLock()
		{
			// This also creates the lock object if needed, but only queries it without taking the
			// lock.
			if (lock_Renamed == null)
			{
				lock_Renamed = new drarebex.util.LockBD(lockFileName);
			}
			return lock_Renamed.whoLock();
		}
		
		/// <summary>
		/// These write-only setters fill the static lists that the per-record readers and writers
		/// resolve names and indexes through.
		/// </summary>
		public static bool CreateBakFile
		{
			set
			{
				m_createBak = value;
			}
			
		}
        public static fo.material.ListMat BlockList
        {
            set
            {
                _blockList = value;
            }

        }
        public static fo.material.ListMat ProducerList
        {
            set
            {
                _producerList = value;
            }

        }
        public static fo.material.ListMat CurrencyList
        {
            set
            {
                _currencyList = value;
            }

        }

        public static fo.material.ListMat OperationList
        {
            set
            {
                _operationList = value;
            }
        }
		
		//запись данных блока
		public static void  writeData(BlockObject bo, drarebex.util.IDataStream ms)
		{
			// The block record layout is 10000, then Name (10001), comment (10002) and usedCount
			// (10003), then −10000.
			ms.WriteInt(10000);
			
			SimpleData.writeSimpleData(ms, 10001, bo.Name);
			SimpleData.writeSimpleData(ms, 10002, bo.comment);
			SimpleData.writeSimpleData(ms, 10003, bo.usedCount);
			
			ms.WriteInt(- 10000);
		}
		
		private static void  writeData(BlockObject bo)
		{
			writeData(bo, ms);
		}
		
		//чтение данных блока
		public static BlockObject readBlockObject(drarebex.util.IDataStream ms)
		{
			// Returns null on a wrong start tag or any unknown field tag. Fields may come in any
			// order, and missing ones keep the values from new BlockObject("", "").
			if (ms.ReadInt() != 10000)
			{
				return null;
			}
			
			BlockObject bo = new BlockObject("", "");
			
			int tag;
			while ((tag = ms.ReadInt()) != - 10000)
			{
				switch (tag)
				{
					
					case 10001: 
						bo.Name = ms.ReadString();
						break;
					
					case 10002: 
						bo.comment = ms.ReadString();
						break;
					
					case 10003: 
						bo.usedCount = ms.ReadInt();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return bo;
		}
		
		private static BlockObject readBlockObject()
		{
			return readBlockObject(ms);
		}
		
		//запись крепежа и комплектующих
		public static void  writeData(UserBinding ub, drarebex.util.IDataStream ms)
		{
			// Currency, producer and block are written by name and only when set. Tag 11011 is
			// always written with the operation count, and that many untagged 8000 records follow
			// it directly.
			ms.WriteInt(11000);
			
			SimpleData.writeSimpleData(ms, 11001, ub.Name);
			SimpleData.writeSimpleData(ms, 11002, ub.CountUsed);
			SimpleData.writeSimpleData(ms, 11003, ub.Comment);
			SimpleData.writeSimpleData(ms, 11004, ub.MeasureUnit);
			SimpleData.writeSimpleData(ms, 11005, ub.getPrice());
			
			if (ub.CurencyProp != null)
			{
				SimpleData.writeSimpleData(ms, 11006, ub.CurencyProp.Name);
			}
			
			if (ub.Producer != null)
			{
				SimpleData.writeSimpleData(ms, 11007, ub.Producer.Name);
			}
			
			if (ub.Block != null)
			{
				SimpleData.writeSimpleData(ms, 11008, ub.Block.Name);
			}
			
			SimpleData.writeSimpleData(ms, 11009, ub.Code);
			SimpleData.writeSimpleData(ms, 11010, ub.Extra);
			if (ub.OperationCount > 0)
			{
				int iOperationCount = ub.OperationCount;
				SimpleData.writeSimpleData(ms, 11011, iOperationCount);
				for (int icurOp = 0; icurOp < iOperationCount; icurOp++)
				{
					writeData(ub.getOperation(icurOp), ms);
				}
			}
			else
			{
				SimpleData.writeSimpleData(ms, 11011, 0);
			}
			
			SimpleData.writeSimpleData(ms, 11012, ub.OnlyBasePoint);
			SimpleData.writeSimpleData(ms, 11013, ub.SolidObject);
			SimpleData.writeSimpleData(ms, 11014, ub.GroupObject);
			SimpleData.writeSimpleData(ms, 11015, ub.AllowParentObject);
			
			ms.WriteInt(- 11000);
		}
		
		/// <summary>
		/// This writes the same tag and field sequence as the stream overload, so both must change
		/// together.
		/// </summary>
		public static void  writeData(UserBinding ub, SupportClass.File file)
		{
			file.WriteInt(11000);
			
			SimpleData.writeSimpleData(file, 11001, ub.Name);
			SimpleData.writeSimpleData(file, 11002, ub.CountUsed);
			SimpleData.writeSimpleData(file, 11003, ub.Comment);
			SimpleData.writeSimpleData(file, 11004, ub.MeasureUnit);
			SimpleData.writeSimpleData(file, 11005, ub.getPrice());
			
			if (ub.CurencyProp != null)
			{
				SimpleData.writeSimpleData(file, 11006, ub.CurencyProp.Name);
			}
			
			if (ub.Producer != null)
			{
				SimpleData.writeSimpleData(file, 11007, ub.Producer.Name);
			}
			
			if (ub.Block != null)
			{
				SimpleData.writeSimpleData(file, 11008, ub.Block.Name);
			}
			
			SimpleData.writeSimpleData(file, 11009, ub.Code);
			SimpleData.writeSimpleData(file, 11010, ub.Extra);
			if (ub.OperationCount > 0)
			{
				int iOperationCount = ub.OperationCount;
				SimpleData.writeSimpleData(file, 11011, iOperationCount);
				for (int icurOp = 0; icurOp < iOperationCount; icurOp++)
				{
					writeData(ub.getOperation(icurOp), file);
				}
			}
			else
			{
				SimpleData.writeSimpleData(file, 11011, 0);
			}
			
			SimpleData.writeSimpleData(file, 11012, ub.OnlyBasePoint);
			SimpleData.writeSimpleData(file, 11013, ub.SolidObject);
			SimpleData.writeSimpleData(file, 11014, ub.GroupObject);
			SimpleData.writeSimpleData(file, 11015, ub.AllowParentObject);
			
			file.WriteInt(- 11000);
		}
		
		private static void  writeData(UserBinding ub)
		{
			writeData(ub, ms);
		}
		
		//запись расходов на операции при учете расходных материалов
		public static void  writeData(fo.material.AccOperationProp ap, drarebex.util.IDataStream ms)
		{
			// The operation is stored as its index in _operationList, so reading back needs the
			// list in the same order.
			ms.WriteInt(8000);
			
			SimpleData.writeSimpleData(ms, 8001, _operationList.getIndex(ap.operation));
			SimpleData.writeSimpleData(ms, 8002, ap.normValue);
			
			ms.WriteInt(- 8000);
		}
		
		private static void  writeData(fo.material.AccOperationProp ap)
		{
			writeData(ap, ms);
		}
		
		//чтение расходов на операции при учете расходных материалов
		public static fo.material.AccOperationProp readAccOperationProp(drarebex.util.IDataStream ms)
		{
			if (ms.ReadInt() != 8000)
			{
				return null;
			}
			
			fo.material.AccOperationProp ap = new fo.material.AccOperationProp();
			
			int tag;
			while ((tag = ms.ReadInt()) != - 8000)
			{
				switch (tag)
				{
					
					case 8001: 
						ap.operation = (fo.material.OperationProp) _operationList.getItem(ms.ReadInt());
						break;
					
					case 8002: 
						ap.normValue = ms.ReadDouble();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return ap;
		}
		
		private static fo.material.AccOperationProp readAccOperationProp()
		{
			return readAccOperationProp(ms);
		}
		
		//чтение крепежа и комектующих
		public static UserBinding readUserBinding(drarebex.util.IDataStream ms)
		{
			// Fields may arrive in any order. Any unknown tag, or any operation record that fails
			// to read, makes the whole binding null.
			if (ms.ReadInt() != 11000)
			{
				return null;
			}
			
			bool bAllowFolderCheck = false;
			UserBinding ub = new UserBinding();
			
			int tag;
			while ((tag = ms.ReadInt()) != - 11000)
			{
				switch (tag)
				{
					
					case 11001: 
						ub.setName(ms.ReadString());
						break;
					
					case 11002: 
						ub.CountUsed = ms.ReadInt();
						break;
					
					case 11003: 
						ub.Comment = ms.ReadString();
						break;
					
					case 11004: 
						ub.MeasureUnit = ms.ReadInt();
						break;
					
					case 11005: 
						ub.Price = ms.ReadDouble();
						break;
					
					case 11006: 
						string s = ms.ReadString();
						ub.CurencyProp = (fo.material.CurrencyProp) _currencyList.findObject(s);
						break;
					
					case 11007: 
						s = ms.ReadString();
						ub.Producer = _producerList.findObject(s);
						break;
					
					case 11008: 
						s = ms.ReadString();
						ub.Block = (BlockObject) _blockList.findObject(s);
						break;
					
					case 11009: 
						ub.Code = ms.ReadString();
						break;
					
					case 11010: 
						ub.Extra = ms.ReadDouble();
						break;
					
					case 11011: 
						// The operation records come right after the count with no tag of their
						// own, so they are read here in a loop.
						int iOperationCount = ms.ReadInt();
						if (iOperationCount != 0)
						{
							for (int icurOp = 0; icurOp < iOperationCount; icurOp++)
							{
								fo.material.AccOperationProp ap = readAccOperationProp(ms);
								if (ap == null)
								{
									return null;
								}
								ub.addOperation(ap);
							}
						}
						break;
					
					case 11012: 
						ub.OnlyBasePoint = ms.ReadBoolean();
						break;
					
					case 11013: 
						ub.SolidObject = ms.ReadBoolean();
						break;
					
					case 11014: 
						ub.GroupObject = ms.ReadBoolean();
						break;
					
					case 11015: 
						ub.AllowParentObject = ms.ReadBoolean();
						// This records that the file carries tag 11015, so the default below is
						// not applied.
						bAllowFolderCheck = true;
						break;
					
					default: 
						return null;
					
				}
			}
			
			//обработка файлов старых версий (до введения параметра 11015)
			if (!bAllowFolderCheck)
			{
				ub.AllowParentObject = true;
			}
			
			return ub;
		}
		
		private static UserBinding readUserBinding()
		{
			return readUserBinding(ms);
		}
		
		//сохранениее данных крепежа и комплектующих в виде входящих в них дерева папок
		public static void  writeTree(BindingTreeNode tree, drarebex.util.IDataStream ms)
		{
			// Writes in pre-order. Each child gets a folder marker 0x10101010 or an item marker
			// 0x20202020, then its name; items add their 11000 record. Next come the child's own
			// children, and every child list ends with 0x30303030. For example, folder A holding
			// item B gives 0x10…, "A", 0x20…, "B", the record, then 0x30… three times (B's list,
			// A's list, the root's list).
			if (tree.FirstNode == null)
			{
				ms.WriteInt(0x30303030); // 0000
                return;
			}
            
            for (BindingTreeNode node = tree.FirstNode; node != null; node = node.NextNode)
            {
                if (node.isFolder)
                {
                    ms.WriteInt(0x10101010);
                    ms.WriteString(node.Name);
                }
                else
                {
					ms.WriteInt(0x20202020);
					ms.WriteString(node.Name);
                    writeData(node.Data, ms);
                }
                writeTree(node, ms);
            }
			
			ms.WriteInt(0x30303030); // 0000
		}
		
		/// <summary>
		/// This has the same layout as the stream overload, written straight to a file.
		/// </summary>
		public static void  writeTree(BindingTreeNode tree, SupportClass.File file)
		{
			if (tree.FirstNode == null)
			{
				file.WriteInt(0x30303030); // 0000
                return;
			}
            
            for (BindingTreeNode node = tree.FirstNode; node != null; node = node.NextNode)
            {
                if (node.isFolder)
                {
                    file.WriteInt(0x10101010);
                    file.WriteString(node.Name);
                }
                else
                {
					file.WriteInt(0x20202020);
					file.WriteString(node.Name);
                    writeData(node.Data, file);
                }
                writeTree(node, file);
            }
			
			file.WriteInt(0x30303030); // 0000
		}
		
		//чтение дерева папок и элементов дерева
		public static bool readTree(BindingTreeNode tree, drarebex.util.IDataStream ms)
		{
			int tag;
			string s = string.Empty;

    		// Reads child entries until the 0x30303030 terminator, recursing into each one so that
    		// the layout written by writeTree is mirrored. An unknown marker or an unreadable
    		// binding returns false, and the nodes already added stay in the tree.
    		while ((tag = ms.ReadInt()) != 0x30303030)
			{
                BindingTreeNode node;
				switch (tag)
				{
					
					case 0x10101010: 
                        s = ms.ReadString();
						node = new BindingTreeNode(s);
						break;
					
					case 0x20202020:
						s = ms.ReadString();
                        // Item nodes are never given an empty name; folder names are taken as
                        // read.
                        if (string.IsNullOrEmpty(s))
                        {
                            s = "_";
                        }
						node = new BindingTreeNode(s);
						UserBinding ubs;
                        ubs = readUserBinding(ms);
						if (ubs == null)
						{
							return false;
						}
                        node.Data = ubs;
						break;
					
					default: 
						return false;
					
				}
                // The node is attached before its children are read, so a failure deeper down
                // still leaves it in the tree.
                tree.addNode(node);
				if (!readTree(node, ms))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool readTree(BindingTreeNode tree)
		{
			return readTree(tree, ms);
		}
		
		//сохранение данных в файлах
		private static void  writeToFile(string path, string fileName)
		{
			// The whole buffer goes to .tmp first and only then replaces .dat. When backups are on
			// and a .dat exists, the previous .bak is deleted and the current .dat becomes the new
			// .bak.
			if (canWrite())
			{
				//генерация имен файлов
				string filePathTemp = path + fileName + EXT_TMP;
				string filePathDat = path + fileName + EXT_DAT;
				
				//сохранение данных в временном файле
				SupportClass.File file = SupportClass.File.Create(filePathTemp);
				// The buffer was just written and sits at its end, so it is rewound before the
				// bytes are copied out.
				ms.Position = 0;
				file.WriteBytes(ms.ReadBytes((int) ms.Length));
				file.Close();
				
				//работа с файлами
				bool exFile = System.IO.File.Exists(filePathDat);
				if (m_createBak)
				{
					if (exFile)
					{
						//создание и перемещение файла в архив
						string filePathBak = path + fileName + EXT_BAK;
						System.IO.File.Delete(filePathBak);
						System.IO.File.Move(filePathDat, filePathBak);
					}
				}
				// File.Delete does not throw for a missing file, so this is harmless when .dat was
				// just moved to .bak.
				System.IO.File.Delete(filePathDat);
				System.IO.File.Move(filePathTemp, filePathDat);
			}
			else
			{
				// writeBindingData catches this, logs it and returns false.
				throw new System.InvalidOperationException("Запись крепежа и комплектующих запрещена блокировкой банка: " + fileName);
			}
		}
		
		/// <summary>
		/// write binding data
		/// </summary>
		/// <param name="path">path to file</param>
		/// <returns></returns>
		public static bool writeBindingData(string path, fo.material.ListMat producerList, fo.material.ListMat currencyList, fo.material.ListMat blockList, fo.material.ListMat operationList, BindingTreeNode bindingTree, BindingTreeNode componentryTree)
		{
			// The lists are stored statically because the per-record writers reach them through
			// the fields, not through parameters.
			_producerList = producerList;
			_currencyList = currencyList;
			_blockList = blockList;
			_operationList = operationList;
			_bindingTree = bindingTree;
			_componentryTree = componentryTree;
			try
			{
				if (ms == null)
				{
					ms = new SupportClass.MemoryStream();
				}
				else
				{
					ms.SetLength(0);
				}
				
				//запись блоков
				int blockCount = blockList.ItemsCount;
				// The block file holds 100000, then the block count, then one 10000 record per
				// block.
				ms.WriteInt(100000);
				ms.WriteInt(blockCount);
				System.Collections.Generic.List<fo.material.ListObject> arr = blockList.List;
				for (int b = 0; b < blockCount; b++)
				{
					// Every item in blockList must be a BlockObject, or the cast throws and the
					// save returns false.
					writeData((BlockObject) arr[b]);
				}
				// Each file is replaced on its own, so a failure at a later file leaves the
				// earlier ones already updated.
				writeToFile(path, BLOCKPROPNAME);
				ms.SetLength(0);
				
				//запись дерева крепежа
				writeTree(bindingTree, ms);
				writeToFile(path, TREEFILENAME);
				ms.SetLength(0);

				//запись дерева комплектующих
				writeTree(componentryTree, ms);
				writeToFile(path, COMPONENTRYNAME);
			}
			catch (System.Exception e)
			{
				drarebex.sys.baseDir.traceErrorMessage(e);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// read binding data
		/// </summary>
		/// <param name="path">path to file</param>
		/// <returns></returns>
		public static bool readBindingData(string path, fo.material.ListMat producerList, fo.material.ListMat currencyList, fo.material.ListMat blockList, fo.material.ListMat operationList, BindingTreeNode bindingTree, BindingTreeNode componentryTree)
		{
			_producerList = producerList;
			_currencyList = currencyList;
			_blockList = blockList;
			_operationList = operationList;
			SupportClass.File file = null;
			try
			{
				if (ms == null)
				{
					ms = new SupportClass.MemoryStream();
				}
				else
				{
					ms.SetLength(0);
				}
				
				//чтение блоков
				file = SupportClass.File.OpenRead(path + "block" + EXT_DAT);
				ms.WriteBytes(file.ReadBytes((int) file.Length));
				file.Close();
				ms.Position = 0;
				if (ms.ReadInt() != 100000)
				{
					return false;
				}
				int count = ms.ReadInt();
				// If the stored count is zero or less, blockList keeps its current contents.
				if (count > 0)
				{
					BlockObject[] arr = new BlockObject[count];
					for (int i = 0; i < count; i++)
					{
						BlockObject bo = readBlockObject();
						if (bo == null)
						{
							return false;
						}
						arr[i] = bo;
					}
					
					// Blocks are loaded before the trees because binding tag 11008 resolves block
					// names through _blockList.
					blockList.setArray(arr);
                    blockList.sort();
				}
				ms.SetLength(0);
				

				//чтение дерева крепежа
				if (System.IO.File.Exists(path + TREEFILENAME + EXT_DAT))
				{
					file = SupportClass.File.OpenRead(path + TREEFILENAME + EXT_DAT);
					ms.WriteBytes(file.ReadBytes((int) file.Length));
					file.Close();
					// file is set to null after a normal close so that the catch below does not
					// close it again.
					file = null;
					ms.Position = 0;
					// Nodes are appended to the tree passed in, so a failed read leaves partial
					// content there.
					if (!readTree(bindingTree))
					{
						return false;
					}
					ms.SetLength(0);
				}

				//чтение дерева комплектующих
				if (System.IO.File.Exists(path + COMPONENTRYNAME + EXT_DAT))
				{
					file = SupportClass.File.OpenRead(path + COMPONENTRYNAME + EXT_DAT);
					ms.WriteBytes(file.ReadBytes((int) file.Length));
					file.Close();
					file = null;
					ms.Position = 0;
					if (!readTree(componentryTree))
					{
						return false;
					}
				}
			}
			catch (System.Exception e)
			{
				drarebex.sys.baseDir.traceErrorMessage(e);
				if (file != null)
				{
					file.Close();
				}
				return false;
			}
			
			return true;
		}
	}
}
