using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;

using drarebex.util;
using System.Windows.Forms;
                                                                                                              
namespace ContBase 
{
	///<summary>
	///Класс вершины дерева, в котоырй клдуться конутры
	///</summary>
	public class ContourTreeNode : IComparer 
	{
        /// <summary>
        /// One lock object is shared by every tree in the process; lockBD and whoLock create it on
        /// first use, while unlockBD and canWrite do not.
        /// </summary>
        private static drarebex.util.LockBD lock_ = null;
        private static string lockFileName = "LockSections.$$$";

        ///<summary>
        /// Вызывается при входе в процесс редактирования профилей с целью захвата банка.
        ///</summary>
        public static bool lockBD()
        {
            if (lock_ == null)
            {
                lock_ = new drarebex.util.LockBD(lockFileName);
            }
            // Returns whatever the lock reports; callers must check it before editing profiles,
            // because canWrite later depends on this lock's state.
            return lock_.lockBD();
        }
        ///<summary>
        /// Вызывается когда надо снять захват банка.
        ///</summary>
        public static void unlockBD()
        {
            // Throws NullReferenceException if neither lockBD nor whoLock has run yet, since the
            // lock is only created there.
            lock_.unlockBD();
        }
        /// <summary>
        /// Проверяется можно ли записывать профиля в банк.
        /// Записывать можно если захвачен банк.
        /// </summary>
        public static bool canWrite()
        {
            // With no lock ever created, writing is allowed and only a warning is traced, so a
            // save made without lockBD still goes through.
            if (lock_ == null)
            {
                CyteRel.bCAD4.bCAD.traceMessage("Предупреждение: Проверка возможности записи профилей без захвата банка. Запись разрешена.");
                return true;
            }
            return lock_.canWrite();
        }
        ///<summary>
        /// Кто захватил банк.
        ///</summary>
        public static string whoLock()
        {
            if (lock_ == null)
            {
                lock_ = new drarebex.util.LockBD(lockFileName);
            }
            return lock_.whoLock();
        }
 
		private Contour m_object;//данные, которые содержит вершина дерева
		private ContourTreeNode m_parent;//родитель текущей вершины
		private ContourTreeNode m_next;//следующая вершина
		private ContourTreeNode m_prev;//предыдущая вершина
		private ContourTreeNode m_child;//дочерняя вершина
		
		///<summary>
		///Конструктор
		///</summary>
		public ContourTreeNode():this("Root")//корневая вершина контура
		{
			
			
		}
		///<summary>
		///Конструктор
		///</summary>
		///<param name="name">Имя контура для помещения в текущую вершину</param>
		public ContourTreeNode(System.String name)
		{
				m_object = new Contour(name);
			init();
		}
		///<summary>
		///Конструктор
		///</summary>
		///<param name="object">Контур для помещения в текущую вершину</param>
		public ContourTreeNode(Contour object_Renamed)
		{
			m_object = object_Renamed;
			init();
		}
		///<summary>
		///Функция инициализации для конструкторов
		///</summary>
		private void  init()
		{
			m_parent = null;
			m_next = null;
			m_prev = null;
			m_child = null;
		}
		///<summary>
		///Проверяет является ли данная вершина - папкой
		///</summary>
		///<returns>true - если вершина - папка</returns>
		public virtual bool isFolder()
		{
			// A node with no contour counts as a folder; otherwise bit 16 of ObjType marks a
			// folder, the same bit that writeTree and getContourTreeNode test.
			if (m_object == null)
				return true;
			
			else
				return (m_object.ObjType & 16) > 0;
			
		}
		
		///<summary>
		///Добавляет вершину-потомка
		///</summary>
		///<param name="node">дочерняя вершина</param>
		public virtual void  addNode(ContourTreeNode node)
		{
			if (node == null)
				return ;
			// The node is appended after the last child, so adding costs a walk of the whole
			// sibling list.
			ContourTreeNode last = getLastNode();
			if (last != null)
			{
				last.m_next = node;
				node.m_prev = last;
				// The node's old siblings and parent are not unlinked, so a node still attached
				// elsewhere must be removed first or both lists will share it.
				node.m_parent = this;
			}
			else
			{
				m_child = node;
				node.m_prev = null;
				node.m_parent = this;
			}
			node.m_next = null;
		}
		///<summary>
		///Осуществляет поиск переданного имени в текущей вершине
		///</summary>
		///<param name="name">имя, которое надо найти</param>
		///<returns>вершина</returns>
		public virtual ContourTreeNode find(System.String name)
		{
			return find(name, this);
		}
	
		///<summary>
		///Осуществляет поиск переданного имени 
		///</summary>
		///<param name="name">имя, которое надо найти</param>
		///<param name="path">вершины в дереве, в которых надо найти вершину с переданным именем</param>
		///<returns>вершина</returns>
		public virtual ContourTreeNode find(System.String name, System.String[] path)
		{
			ContourTreeNode node = getNode(path);
			if (node != null)
				return find(name, node);
			return null;
		}
		///<summary>
		///Осуществляет поиск переданного имени 
		///</summary>
		///<param name="name">имя, которое надо найти</param>
		///<param name="node">вершина в дереве, в которой надо найти вершину с переданным именем</param>
		///<returns>вершина</returns>
		private ContourTreeNode find(System.String name, ContourTreeNode node)
		{
			// Only direct children are searched, and names are compared exactly and
			// case-sensitively; the first match wins when names repeat.
			if (node.m_child == null || String.IsNullOrEmpty(name))
				return null;
			for (ContourTreeNode i = node.m_child; i != null; i = i.m_next)
			{
				// Throws if a child holds no contour, because Name is read without a null check.
				if (i.m_object.Name.Equals(name))
					return i;
			}
			return null;
		}
		
		///<summary>
		///Доступ к объекту (до лучше пользоваться - геттер/cеттер)
		///</summary>
		public Contour Data
		{
			get
			{
				return this.m_object;
			}
			
			set
			{
				this.m_object = value;
			}
			
		}
		///<summary>
		///Получить путь к текущей вершине
		///</summary>
		///<returns>Массив - полный путь к текущей вершине</returns>
		public virtual System.String[] getFullPath()
		{
			// Returns null for a node without a parent, so the root has no path and
			// getSearchTypePath would throw on it.
			System.String[] strPath = null;
			if (m_parent != null)
			{
				List<string> paths = new List<string>();
				for (ContourTreeNode i = m_parent; i != null; i = i.m_parent)
				{
					// Names are collected from the parent upwards and then reversed, so the path
					// starts at the root and excludes this node. For root/A/B/C, C gets {root, A,
					// B}.
					paths.Add(i.m_object.Name);
				}
				int len = paths.Count;
				strPath = new string[len];
				for (int i = 0; i < len; i++)
					strPath[i] = System.String.Copy(paths[len - i - 1]);
			}
			return strPath;
		}
		
		///<summary>
		///Получить путь поиска
		///Путь поиска - это полный путь без папок Объекты и Архив
		///</summary>
		///<returns>массив - путь поиска</returns>
		public virtual System.String[] getSearchTypePath()
		{
			System.String[] path = getFullPath();
			// Drops the first two path entries. Paths of two entries or fewer give null rather
			// than an empty array.
			if (path.Length <= 2)
				return null;
			System.String[] path2 = new System.String[path.Length - 2];
			for (int i = 0; i < path2.Length; i++)
				path2[i] = path[i + 2];
			return path2;
		}
		
		///<summary>
		///Доступ к родительской вершине (до лучше пользоваться - геттер)
		///</summary>
		public virtual ContourTreeNode Parent
		{
			get
			{
				return m_parent;
			}
		}
		
		///<summary>
		///Доступ к первой дочерней вершине (до лучше пользоваться - геттер)
		///</summary>
		public virtual ContourTreeNode FirstNode
		{
			get
			{
				return m_child;
			}
		}
		
		///<summary>
		///Получить последнюю дочернюю вершину
		///</summary>
		///<returns>последняя вершина</returns>
		public virtual ContourTreeNode getLastNode()
		{
			if (m_child == null)
				return null;
			ContourTreeNode i = m_child;
			for (; i.m_next != null; i = i.m_next)
				;
			return i;
		}
		///<summary>
		///Доступ к следующей вершине (до лучше пользоваться - геттер)
		///</summary>
		public virtual ContourTreeNode NextNode
		{
			get
			{
				return m_next;
			}
		}
		
		///<summary>
		///Получить индекс вершины относительно родительской
		///</summary>
		///<returns>индекс</returns>
		public virtual int getIndex()
		{
			int i = 0;
			// The index is the number of previous siblings, found in linear time; 0 means the
			// first child.
			for (ContourTreeNode k = m_prev; k != null; k = k.m_prev)
				i++;
			return i;
		}
		
		///<summary>
		///Получить дочернюю вершину с переданным индексом
		///</summary>
		///<param name="index">индекс</param>
		///<returns>вершина</returns>
		public virtual ContourTreeNode getNode(int index)
		{
			// Both an empty child list and a negative index throw IndexOutOfRangeException. An
			// index past the end also throws, after the loop below.
			if (m_child == null || index < 0)
				throw new System.IndexOutOfRangeException("Index of bound " + index);
			ContourTreeNode j = m_child, k = m_child;
			int i = 0;
			// j runs one step ahead of k, so k stops on the child at position index. With index 2
			// the loop runs twice, and k moves from child 0 to child 2.
			for (j = k.m_next; i < index && j != null; j = j.m_next, i++)
			{
				k = j;
			}
			if (i < index)
				throw new System.IndexOutOfRangeException("Index of bound " + index);
			return k;
		}
		
		///<summary>
		///Получить вершину относительно текущей вершины
		///</summary>
		///<param name="path">путь к вершине</param>
		///<returns>вершина</returns>
		public virtual ContourTreeNode getNode(System.String[] path)
		{
			// path[0] must equal this node's own name, and each later entry names one child level.
			// For example, {root, A} finds child A of a node named root.
			if (path == null || path.Length == 0)
				return null;
			ContourTreeNode node = this;
			if (!node.m_object.Name.Equals(path[0]))
				return null;//пути не равны
			int size = path.Length;
			for (int i = 1; i < size; i++)
			{
				node = find(path[i], node);
				if (node == null)
					return null;
			}
			return node;
		}
		///<summary>
		///Удалить всех потомков вершины
		///</summary>
		public virtual void  removeAll()
		{
			// Only the head link is cleared; the removed children keep their parent and sibling
			// links.
			m_child = null;
		}
		///<summary>
		///Удалить потомка с переданным индексом
		///</summary>
		///<param name="index">индекс</param>
		public virtual void  removeNode(int index)
		{
			// getNode throws for a bad index before any link is changed. The removed node keeps
			// its own links and parent.
			ContourTreeNode removedNode = getNode(index);
			if (removedNode.m_prev == null)
			{
				//надо удалиь первый элемент
				if (removedNode.m_next != null)
				{
					m_child = removedNode.m_next;
					m_child.m_prev = null;
				}
				else
				{
					m_child = null;
				}
			}
			else
			{
				ContourTreeNode prevNode;
				if (removedNode.m_next == null)
				{
					prevNode = removedNode.m_prev;
					prevNode.m_next = null;
				}
				else
				{
					prevNode = removedNode.m_prev;
					prevNode.m_next = removedNode.m_next;
					prevNode.m_next.m_prev = prevNode;
				}
			}
		}
		///<summary>
		///Удалить данную вершину
		///</summary>
		public virtual void  remove()
		{
			// A node with no previous sibling is taken to be the first child, so m_parent must be
			// set; calling this on a parentless root throws.
			if (m_prev == null)
			{
				if (m_next != null)
				{
					m_parent.m_child = m_next;
					m_next.m_prev = null;
				}
				else
				{
					m_parent.m_child = null;
				}
			}
			else
			{
				if (m_next == null)
				{
					m_prev.m_next = m_next;
				}
				else
				{
					m_prev.m_next = m_next;
					m_next.m_prev = m_prev;
					m_next = null;
				}
			}
			// Clears all four links after the list is repaired, so the node can be added again
			// with addNode.
			init();//инициализация вершины - очистка вершины
		}
	
		///<summary>
		///Вставить вершину-потомка по индексу
		///</summary>
		///<param name="index">индекс</param>
		///<param name="node">дочерняя вершина</param>
		public virtual void  insertNode(int index, ContourTreeNode node)
		{
			// The new node goes before the existing child at index, so index must name an existing
			// child; appending at the end needs addNode.
			ContourTreeNode prevNode = getNode(index);
			node.m_parent = this;
			if (prevNode.m_prev == null)
			{
				node.m_prev = null;
				node.m_next = prevNode;
				m_child = node;
			}
			else
			{
				node.m_prev = prevNode.m_prev;
				prevNode.m_prev.m_next = node;
				node.m_next = prevNode;
			}
			prevNode.m_prev = node;
			
		}
		///<summary>
		///Заменить вершину по переданному индексу
		///</summary>
		///<param name="index">индекс</param>
		///<param name="node">дочерняя вершина</param>
		public virtual void  replaceNode(int index, ContourTreeNode node)
		{
			// The replaced node keeps its links to its former neighbours and its parent.
			ContourTreeNode replaceNode = getNode(index);
			node.m_parent = this;
			node.m_prev = replaceNode.m_prev;
			node.m_next = replaceNode.m_next;
			if (node.m_next != null)
				node.m_next.m_prev = node;
			if (replaceNode.m_prev == null)
				m_child = node;
			else
				node.m_prev.m_next = node;
		}
		
		///<summary>
		///Поменять местами вершины-потомки
		///</summary>
		///<param name="firstNodeIndex">индекс первой вершины</param>
		///<param name="secondNodeIndex">индекс второй вершины</param>
		public virtual void  changeNodes(int firstNodeIndex, int secondNodeIndex)
		{
			// Equal or negative indices throw ArgumentException. Out-of-range indices throw from
			// getNode.
			if (firstNodeIndex == secondNodeIndex || firstNodeIndex < 0 || secondNodeIndex < 0)
			{
				throw new System.ArgumentException();
			}
			ContourTreeNode firstNode = getNode(firstNodeIndex);
			ContourTreeNode secondNode = getNode(secondNodeIndex);
			ContourTreeNode t = null;
			// Nodes that are not adjacent can swap their four outside links independently.
			// Adjacent nodes point at each other, so they need the separate branch below.
			if (System.Math.Abs(firstNodeIndex - secondNodeIndex) > 1)
			{
				if (firstNode.m_prev != null)
					firstNode.m_prev.m_next = secondNode;
				if (firstNode.m_next != null)
					firstNode.m_next.m_prev = secondNode;
					
				if (secondNode.m_prev != null)
					secondNode.m_prev.m_next = firstNode;
				if (secondNode.m_next != null)
					secondNode.m_next.m_prev = firstNode;
					
				t = firstNode.m_next;
				firstNode.m_next = secondNode.m_next;
				secondNode.m_next = t;
					
				t = firstNode.m_prev;
				firstNode.m_prev = secondNode.m_prev;
				secondNode.m_prev = t;
			}
			else
			{
				// The adjacent branch expects firstNode to come directly before secondNode, so the
				// indices and nodes are swapped together to keep that order.
				if (firstNodeIndex > secondNodeIndex)//стоят не в том порядке
				{
					//важно что за узлом находится другой узел
					int tempValue = firstNodeIndex;
					firstNodeIndex = secondNodeIndex;
					secondNodeIndex = tempValue;
						
					t = firstNode;
					firstNode = secondNode;
					secondNode = t;
				}
				t = firstNode.m_prev;
				if (firstNode.m_prev != null)
					firstNode.m_prev.m_next = secondNode;
				firstNode.m_prev = secondNode;
				secondNode.m_prev = t;
					
				t = secondNode.m_next;
				if (secondNode.m_next != null)
					secondNode.m_next.m_prev = firstNode;
					
				secondNode.m_next = firstNode;
				firstNode.m_next = t;
			}
				
			// Swapping with position 0 moves another node to the head, so m_child must be updated
			// or the list would start at the moved node.
			if (firstNodeIndex == 0)
			{
				m_child = secondNode;
			}
			else if (secondNodeIndex == 0)
			{
				m_child = firstNode;
			}
				
			return ;
		}
		
		///<summary>
		///Задать дочерние вершины для текущей вершины
		///</summary>
		///<param name="nodes">массив вершин для текущей вершины</param>
		public virtual void  setNodes(ContourTreeNode[] nodes)
		{
			if (nodes == null)
				return ;
			ContourTreeNode node = null;
			int i;
			// The first non-null entry becomes the head. i then points past it, so the second loop
			// links only the remaining non-null entries.
			for (i = 0; i < nodes.Length; i++)
			{
				if (nodes[i] != null)
				{
					node = nodes[i];
					node.m_prev = null;
					node.m_parent = this;
					// m_child is replaced only when some entry is non-null; an all-null array
					// leaves the old children in place.
					m_child = node;
					i++;
					break;
				}
			}
			for (int j = i; j < nodes.Length; j++)
			{
				if (nodes[j] != null)
				{
					node.m_next = nodes[j];
					nodes[j].m_prev = node;
					nodes[j].m_parent = this;
					node = nodes[j];
				}
			}
			if (node != null)
				node.m_next = null;
		}
		
		///<summary>
		///Получить количество дочерних вершин (но только на первом уровне)
		///</summary>
		///<returns>количество</returns>
		public virtual int getNodeCount()
		{
			int k = 0;
			for (ContourTreeNode i = m_child; i != null; i = i.m_next)
			{
				k++;
			}
			return k;
		}
		///<summary>
		///Получить количество элементов в вершинах относительно текущей включая и поддеревья
		///</summary>
		///<returns>количество</returns>
		public virtual int getNodeCount(bool includeSubTrees)
		{
			if (includeSubTrees)
				return getAllNodeCount(this);
			else
				return getNodeCount();
		}
		
		///<summary>
		///Получить количество элементов в вершинах относительно текущей включая и поддеревья
		///</summary>
		///<returns>количество</returns>
		private int getAllNodeCount(ContourTreeNode node)
		{
			// Counts all descendants of the node, but not the node itself.
			int count = 0;
			for (ContourTreeNode i = node.m_child; i != null; i = i.m_next)
			{
				count++;
				count += getAllNodeCount(i);
			}
			return count;
		}
		
		
		///<summary>
		///Записать дерево в поток
		///</summary>
		///<param name="tree">дерево</param>
		///<param name="stream">поток для записи</param>
		private static void  writeTree(ContourTreeNode tree, IDataStream stream)
		{
			// File layout: each child is written as a type marker, then its contour, then its
			// subtree, and every child list ends with the end marker. A leaf writes only the end
			// marker.
			if (tree.FirstNode == null)
			{
				stream.WriteInt(808464432);
				return ;
			}
						
			for (ContourTreeNode i = tree.FirstNode; i != null; i = i.NextNode)
			{
				Contour obj = i.Data;
				// Bit 16 clear means a contour, set means a folder; readTree must recognise the
				// same two markers.
				if ((obj.ObjType & 16)==0)//контур
					stream.WriteInt(538976288);
				else
					stream.WriteInt(269488144);
				obj.writeContour(stream);
				writeTree(i, stream);
				
			}
			stream.WriteInt(808464432);
		}
		
		///<summary>
		///Записать дерево в файл
		///</summary>
		///<param name="tree">дерево</param>
		///<param name="stream">файл для записи</param>
		private static void  writeTree(ContourTreeNode tree, SupportClass.File file)
		{
			if (tree.FirstNode == null)
			{
				file.WriteInt(808464432);
				return ;
			}
						
			for (ContourTreeNode i = tree.FirstNode; i != null; i = i.NextNode)
			{
				Contour obj = i.Data;
				if ((obj.ObjType & 16)==0)//контур
					file.WriteInt(538976288);
				else
					file.WriteInt(269488144);
				obj.writeContour(file);
				writeTree(i, file);
				
			}
			file.WriteInt(808464432);
		}
		///<summary>
		///Чтение дерева из потока
		///</summary>
		///<param name="tree">Дерево, в которое заноситься прочитанное дерево</param>
		///<param name="str">Поток для чтения</param>
		private static void  readTree(ContourTreeNode tree, SupportClass.DataStream str)
		{
			int i;
			// Reads children until the end marker, following the layout of writeTree. Each child's
			// subtree is read recursively right after its contour.
			while ((i = str.ReadInt()) != 808464432)
			{
				Contour obj;
				ContourTreeNode node;
				switch (i)
				{
					
					case 269488144: 
						// Folder records have their main and hole contours cleared after reading.
						obj = Contour.readContour(str); obj.MainContour = null; obj.HoleContours = null;
						break;
					
					case 538976288: 
						obj = Contour.readContour(str);
						break;
					
					default: 
						// An unknown marker or a null contour aborts the read; the public
						// overloads catch this and return null.
						throw new System.SystemException();
					
				}
				if (obj == null)
				{
					throw new System.SystemException();
				}
				else
				{
					node = new ContourTreeNode(obj);
					tree.addNode(node);
					readTree(node, str);
				}
			}
		}
		
		///<summary>
		///Чтение дерева из потока
		///</summary>
		///<param name="ms">Поток данных</param>
		///<returns>Объект - Дерево контуров</returns>
		public static ContourTreeNode readTree(SupportClass.DataStream ms)
		{
			var treeNode = new ContourTreeNode();
			try
			{
				readTree(treeNode, ms);
			}
			catch (System.Exception)
			{
				// Any failure gives null rather than a partly read tree.
				treeNode = null;
			}
			return treeNode;
			
		}

        ///<summary>
        ///Чтение дерева из файла
        ///</summary>
        ///<param name="fileName">файл</param>
        ///<returns>Объект - Дерево контуров</returns>
        protected internal static ContourTreeNode readTree(System.String fileName)
		{
			SupportClass.File file = null;
			// The file is read into a new tree whose root is named "Root".
			var treeNode = new ContourTreeNode();
			try
			{
				file = SupportClass.File.OpenRead(fileName);
				readTree(treeNode, file);
			}
			catch (System.Exception)
			{
				treeNode = null;
			}
			finally
			{
				if (file != null)
					file.Close();
				file = null;
			}
			return treeNode;
		}

		///<summary>
		///Запись дерева
		///</summary>
		///<param name="stream">Поток данных</param>
		///<returns>true - если данные записаны</returns>
		public virtual bool writeTree(IDataStream ms)
		{
			bool res = true;
			try
			{
				ContourTreeNode.writeTree(this, ms);
			}
			catch (Exception e)
			{
				CyteRel.bCAD4.bCAD.traceMessage(e.GetType().FullName);
				CyteRel.bCAD4.bCAD.traceMessage(e.Message); 
				res = false;
			}
			return res;
		}
		
		///<summary>
		///Запись дерева
		///</summary>
		///<param name="fileName">файл</param>
		///<returns>true - если данные записаны</returns>
		public virtual bool writeTree(SupportClass.File file)
		{
			var res = true;
			try
			{
				writeTree(this, file);
			}
			catch (Exception e)
			{
                CyteRel.bCAD4.bCAD.traceMessage(e.GetType().FullName);
                CyteRel.bCAD4.bCAD.traceMessage(e.Message); 
				res = false;
			}
			return res;
		}
		///<summary>
		///Запись дерева
		///</summary>
        ///<param name="fileName">имя файла с путем</param>
		///<param name="createBak">true - если надо создать бэикап</param>
		///<returns>true - если данные записаны</returns>
        public virtual bool writeTree(string fileName, bool createBak)
        {
            SupportClass.File f = null;
            bool res = true;
            // Refuses to write while the bank lock is held by someone else; returns false without
            // touching the file.
            if (!canWrite())
                return false;//попытка записи в банк, когда он не захвачен
            try
            {
                // The tree is written to a .tmp file first, so a failed write leaves the existing
                // data file as it was.
                String tempFileName = Path.ChangeExtension(fileName, ".tmp");
                f = SupportClass.File.Create(tempFileName);
                writeTree(this, f);
                f.Flush();
                f.Close();
                f = null;

                bool oldFileExist = System.IO.File.Exists(fileName);
                if (createBak && oldFileExist)
                {
                    String bakFileName = Path.ChangeExtension(fileName, ".bak");
                    // An old .bak is deleted first because File.Move throws when the target
                    // exists.
                    System.IO.File.Delete(bakFileName);
                    System.IO.File.Move(fileName, bakFileName);
                }
                // File.Move throws if the target exists, so the data file is deleted first; once
                // the backup has moved it away, this does nothing.
                System.IO.File.Delete(fileName);
                System.IO.File.Move(tempFileName, fileName);
            }
            catch (Exception e)
            {
                CyteRel.bCAD4.bCAD.traceMessage(e.GetType().FullName);
                CyteRel.bCAD4.bCAD.traceMessage(e.Message); 
                res = false;
            }
            finally
            {
                if (f != null)
                {
                    f.Flush();
                    f.Close();
                    f = null;
                }
            }
            return res;
        }

        /// <summary>
        /// Deep copy: every node gets a new Contour built from the source, and to receives new
        /// child nodes that are appended after any children it already has. from must not be null,
        /// because FirstNode is read from it.
        /// </summary>
        public virtual void copyContourTreeNode(ContourTreeNode from, ContourTreeNode to)
        {
            Contour cn_f = from != null ? from.Data : null;
            if (cn_f != null)
                cn_f = new Contour(cn_f);
            else
                cn_f = null;
            to.Data = cn_f;

            for (ContourTreeNode i = from.FirstNode; i != null; i = i.NextNode)
            {
                ContourTreeNode to2 = new ContourTreeNode();
                to.addNode(to2);
                copyContourTreeNode(i, to2);
            }
        }

        public static ContourTreeNode getContourTreeNode(String[] path, String name,
            ContourTreeNode treeNode)
        {
            if (name == null)
            {
                return null;
            }
            if (treeNode == null)
            {
                return null;
            }
            String[] _path;
            // The search path is built as the tree root's name, then path, then name. For a root
            // named Root, path {A} and name "x", it is {Root, A, x}.
            int dim = 2;
            if ((path != null) && (path.Length > 0))
            {
                dim += path.Length;
            }
            _path = new String[dim];
            _path[0] = treeNode.Data.Name;
            _path[_path.Length - 1] = name;
            int i;
            for (i = 1; i < _path.Length - 1; i++)
            {
                _path[i] = path[i - 1];
            }
            ContourTreeNode node = treeNode.getNode(_path);

            // Only contours are returned; a match that is a folder, bit 16 set, gives null.
            if ((node != null) && (node.Data != null) && (node.Data.ObjType & 16) == 0)
            {
                return node;
            }
            return null;
        }

        public static TreeNode getContourNode(String[] path, String name,
            TreeNode treeNode, ContourTreeNode tree)
        {
            if (name == null)
            {
                return null;
            }
            if (treeNode == null)
            {
                return null;
            }
            // Takes one index per level, from the found node upwards; the root's own index is not
            // taken.
            int dim = 1;
            if (path != null)
            {
                dim += path.Length;
            }

            int[] pos = new int[dim];
            ContourTreeNode _node = getContourTreeNode(path, name, tree);
            if (_node == null)
                return null;
            for (int i = 0; i < dim; i++)
            {
                pos[i] = _node.getIndex();
                _node = _node.Parent;
            }
            // The indices are replayed downwards through the Windows Forms nodes, so treeNode's
            // children must mirror the contour tree's order exactly.
            TreeNode res = treeNode.Nodes[pos[dim - 1]];
            for (int i = dim - 2; i > -1; i--)
            {
                res = res.Nodes[pos[i]];
            }
            return res;
        }

		///<summary>
		///Сортировка элементов в дереве (по имени, где корнем является текущая вершина)
		///</summary>
		///<param name="includeChild">true - если надо сортировать вообще все элементы дерева</param>
		public virtual void sort(bool includeChild)
		{
            List<ContourTreeNode> lst = new List<ContourTreeNode>();
            for (ContourTreeNode i = this.FirstNode; i != null; i = i.NextNode)
            {
                lst.Add(i);
            }
            // A node with no children returns at once; the recursive branch below relies on nodes
            // being non-null.
            ContourTreeNode[] nodes = (lst.Count == 0 ? null : lst.ToArray());
			if (nodes == null)
				return;
			if (nodes.Length > 1)
			{				
				// This node serves as the comparer. Array.Sort is not stable, so entries that
				// compare equal may change order.
				System.Array.Sort(nodes, this);
                
				int len = nodes.Length - 1;
				nodes[0].m_prev = null;
				nodes[0].m_next = nodes[1];
				for (int i = 1; i < len; i++)
				{
					nodes[i].m_prev = nodes[i - 1];
					nodes[i].m_next = nodes[i + 1];
				}
				nodes[len].m_prev = nodes[len - 1];
				nodes[len].m_next = null;
				// Sibling links are rebuilt from the sorted array, and the head is set through the
				// parent, because the first node may have changed.
				if (nodes[0].m_parent != null)
					nodes[0].m_parent.m_child = nodes[0];
			}
			if (includeChild)
			{
				for (int i = 0; i < nodes.Length; i++)
					if (nodes[i] != null)
						nodes[i].sort(includeChild);
			}
		}
		
        //сортировка
		///<summary>
		///Сравнение двух элементов дерева
		///</summary>
		///<param name="obj1">первый объект</param>
		///<param name="obj2">второй объект</param>
		///<returns>код разницы</returns>
		public virtual int Compare(System.Object obj1, System.Object obj2)
		{
			var node1 = (ContourTreeNode) obj1;
			var node2 = (ContourTreeNode) obj2;
			// A node with no contour or no name compares equal to anything, so where such nodes
			// end up after sorting is undefined.
			if (node1.m_object == null || node2.m_object == null)
				return 0;
			if (node1.m_object.Name == null || node2.m_object.Name == null)
				return 0;
			// CompareOrdinal compares by character code, so the order depends on case and is not
			// culture-aware; the result is reduced to -1, 0 or 1.
			int k = System.String.CompareOrdinal(node1.m_object.Name, node2.m_object.Name);
			if (k == 0)
				return 0;
            if (k < 0)
                return -1;
            return 1;
		}
	}
}
