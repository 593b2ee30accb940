using System;
using System.Collections;
using System.Collections.Generic;
using Comparer = System.Collections.Generic.IComparer<object>;

namespace fo.bnd
{
	#region fo.bnd.BindingTreeNode -------------------------------------------
	/// <summary>
	/// Summary description for BindingTreeNode.
	/// </summary>
	public class BindingTreeNode: IComparer
	{
		// название крепления
		private string m_name = string.Empty;
		
		
		// является ли узел папкой (нужно в случае, когда папка окажется пустой).
		private bool _folder;
		
		// ссылка на крепление если это узел а не папка. 
		private UserBinding m_object;
		
		// ссылка на родительский узел
		private BindingTreeNode m_parent;
		
		// ссылка на следующий узел текущего уровня
		private BindingTreeNode m_next;
		
		// ссылка на предыдущий узел текущего уровня
		private BindingTreeNode m_prev;
		
		// ссылка на дочерний узел
		private BindingTreeNode _child;
		
		
		/// <summary>
		/// Создает папку
		/// </summary>
		public BindingTreeNode(string name)
		{
			if(string.IsNullOrEmpty(name))
			{
				throw new NullReferenceException();
			}
			m_name = name;
			_folder = true;
			m_object = null;
		}
		
		/// <summary>
		/// оздает узел крепления
		/// </summary>
		public BindingTreeNode(UserBinding binding)
		{
			m_object = binding;
			if(m_object == null)
			{
				_folder = true;
			}
			else
			{
				_folder = false;
				Name = m_object.Name;
			}
		}
		
		/// <summary>
		/// Copies name, kind and a new binding object only; links to parent, siblings and children
		/// stay empty.
		/// </summary>
		public BindingTreeNode(BindingTreeNode copy)
		{
			init();
			m_name = copy.m_name;
			_folder = copy._folder;
			m_object = null;
			if(copy.m_object != null)
			{
				m_object = new UserBinding((FurnitureObject)copy.m_object);
			}
		}
		
		private void init()
		{
			m_parent = null;
			m_next = null;
			m_prev = null;
			_child = null;
		}
		
		public bool isFolder
		{
			get
			{
				return _folder;
			}
		}
		
		public string Name
		{
			get
			{
				return m_name;
			}
			// For a binding node the name is also written into the binding.
			set
			{
				m_name = value;
				if(!_folder && m_object != null)
				{
					m_object.setName(value);
				}
			}
		}
		
		/// <summary>
		/// Добавление узла на последнее место текущего уровня
		/// </summary>
		public virtual void addNode(BindingTreeNode node)
		{
			if(node == null)
			{
				return;
			}
			// LastNode walks the whole level, so each append costs the length of the level.
			BindingTreeNode last = LastNode;
			if(last != null)
			{
				// ставим вперед, если узлы уже были
				last.m_next = node;
				node.m_prev = last;
			}
			else
			{
				// задаем первый узел
				_child = node;
				node.m_prev = null;
			}
			node.m_parent = this;
			node.m_next = null;
		}
		
		/// <summary>
		/// Поиск узла по имени в дочерних узлах. 
		/// </summary>
		public virtual BindingTreeNode find(string name)
		{
			return find(name, this, false);
		}
		
		/// <summary>
		/// Поиск узла по имени и по пути. 
		/// </summary>
		public virtual BindingTreeNode find(string name, string[] path)
		{
			BindingTreeNode node = getNode(path);
			if(node != null)
			{
				node = find(name, node, false);
				if(node != null)
				{
					return node;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Поиск дочернего узла по имени и принадлежности к типу папки.
		/// </summary>
		public static BindingTreeNode find(string name, BindingTreeNode node, bool folder)
		{
			if(node._child == null || string.IsNullOrEmpty(name))
			{
				return null;
			}
			for(BindingTreeNode tn = node._child; tn != null; tn = tn.m_next)
			{
				// когда имена совпадают и принадлежность одинакова
				if(tn.m_name.Equals(name) && folder == tn._folder)
				{
					return tn;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Данные о креплении.
		/// </summary>
		public UserBinding Data
		{
			get
			{
				return m_object;
			}
			// Turns the node into a binding node and drops its children; value must not be null.
			set
			{
				_folder = false;
				m_object = value;
				m_name = value.Name;			
				_child = null;
			}
		}
		
		/// <summary>
		/// Lists the ancestor names from the parent up to the root, so the nearest folder comes
		/// first.
		/// </summary>
		public virtual string[] getFullPath()
		{
			if(m_parent == null)
			{
				// у корневого узла нет пути
				return null;
			}
			List<string> res = new List<string>();
			for(BindingTreeNode node = m_parent; node != null; node = node.m_parent)
			{
				res.Add(node.m_name);
			}
			return res.ToArray();
		}
		
		public BindingTreeNode Parent
		{
			get
			{
				return m_parent;
			}
		}
		
		public virtual BindingTreeNode FirstNode
		{
			get
			{
				return _child;
			}
		}
		
		public virtual BindingTreeNode LastNode
		{
			get
			{
				if(_child == null)
					return null;
				BindingTreeNode tn = _child;
				for(; tn.m_next != null; tn = tn.m_next)
				{
				}
				return tn;
			}
		}
		
		public virtual BindingTreeNode NextNode
		{
			get
			{
				return m_next;
			}
		}
		
		public virtual BindingTreeNode PrevNode
		{
			get
			{
				return m_prev;
			}
		}
		
		/// <summary>
		/// Порядковый номер.
		/// </summary>
		public virtual int getIndex()
		{
			int res = 0;
			for(BindingTreeNode node = m_prev; node != null; node = node.m_prev)
			{
				res++;
			}
			return res;
		}
		
		/// <summary>
		/// Получить крепление по его порядковому номеру.
		/// </summary>
		public virtual BindingTreeNode getNode(int index)
		{
			if(_child == null || index < 0)
			{
				throw new IndexOutOfRangeException("Index of bound " + index);
			}
			BindingTreeNode node = _child;
			BindingTreeNode tn = _child;
			int iii = 0;
			for(node = tn.m_next; iii < index && node != null; node = node.m_next, iii++)
			{
				tn = node;
			}
			if(iii < index)
			{
				throw new IndexOutOfRangeException("Index of bound " + index);
			}
			return tn;
		}
		
		/// <summary>
		/// path[0] must be this node's own name; later entries name nested folders. An empty path
		/// means this node.
		/// </summary>
		public virtual BindingTreeNode getNode(string[] path)
		{
			if(path == null || path.Length == 0)
				return this;
			BindingTreeNode node = this;
			if(node.m_name != path[0])
				return null;
			for(int i = 1; i < path.Length; i++)
			{
				node = find(path[i], node, true);
				if(node == null)
					return null;
			}
			return node;
		}
		
		/// <summary>
		/// Only unlinks the first child; the children keep their parent links.
		/// </summary>
		public virtual void removeAll() 
		{
			_child = null;
		}
		
		/// <summary>
		/// Убрать узел
		/// </summary>
		public virtual void removeNode(int index)
		{
			BindingTreeNode node = getNode(index);
			if(node.m_prev == null)
			{
				if(node.m_next != null)
				{
					_child = node.m_next;
					_child.m_prev = null;
				}
				else
				{
					_child = null;
				}
			}
			else
			{
				BindingTreeNode pr;
				if(node.m_next == null)
				{
					pr = node.m_prev;
					pr.m_next = null;
				}
				else
				{
					pr = node.m_prev;
					pr.m_next = node.m_next;
					pr.m_next.m_prev = pr;
				}
			}
		}
		
		/// <summary>
		/// Unlinks this node from its level and clears all its links; the node must have a parent
		/// when it is first on its level.
		/// </summary>
		public virtual void remove()
		{
			if(m_prev == null)
			{
				if(m_next != null)
				{
					m_parent._child = m_next;
					m_next.m_prev = null;
				}
				else
				{
					m_parent._child = null;
				}
			}
			else
			{
				if(m_next == null)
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
			init();
		}
		
		/// <summary>
		/// Вставка узла
		/// </summary>
		public virtual void insertNode(int index, BindingTreeNode node) 
		{
			BindingTreeNode n = getNode(index);
			node.m_parent = this;
			if(n.m_prev == null)
			{
				node.m_prev = null;
				node.m_next = n;
				_child = node;
			}
			else
			{
				node.m_prev = n.m_prev;
				n.m_prev.m_next = node;
				node.m_next = n;
			}
			n.m_prev = node;
		}
		
		/// <summary>
		/// Замена узла
		/// </summary>
		public virtual void replaceNode(int index, BindingTreeNode node)
		{
			BindingTreeNode n = getNode(index);
			node.m_parent = this;
			node.m_prev = n.m_prev;
			node.m_next = n.m_next;
			if(node.m_next != null)
			{
				node.m_next.m_prev = node;
			}
			if(n.m_prev == null)
			{
				_child = node;
			}
			else
			{
				node.m_prev.m_next = node;
			}
		}
		
		/// <summary>
		/// Замена местами двух узлов
		/// </summary>
		public virtual void changeNodes(int firstNodeIndex,
		                                int secondNodeIndex)
		{
			if(firstNodeIndex == secondNodeIndex
			   || firstNodeIndex < 0
			   || secondNodeIndex < 0)
			{
				throw new ArgumentException();
			}
			BindingTreeNode fn = getNode(firstNodeIndex);
			BindingTreeNode sn = getNode(secondNodeIndex);
			if(Math.Abs(firstNodeIndex - secondNodeIndex) > 1)
			{
				// если не рядом стоят. то мы их просто меняем.
				// нужно рассмотреть все случаи: когда сказано что первые... 
				if(fn.m_prev != null)
				{
					fn.m_prev.m_next = sn;
				}
				if(fn.m_next != null)
				{
					fn.m_next.m_prev = sn;
				}
				if(sn.m_prev != null)
				{
					sn.m_prev.m_next = fn;
				}
				if(sn.m_next != null)
				{
					sn.m_next.m_prev = fn;
				}
				BindingTreeNode tmp = fn.m_next;
				fn.m_next = sn.m_next;
				sn.m_next = tmp;
				
				tmp = fn.m_prev;
				fn.m_prev = sn.m_prev;
				sn.m_prev = tmp;
			}
			else
			{
				if(firstNodeIndex > secondNodeIndex)
				{
					int intTmp = firstNodeIndex;
					firstNodeIndex = secondNodeIndex;
					secondNodeIndex = intTmp;
					BindingTreeNode tn = fn;
					fn = sn;
					sn = tn;
				}
				BindingTreeNode tmp = fn.m_prev;
				if(fn.m_prev != null)
				{
					fn.m_prev.m_next = sn;
				}
				fn.m_prev = sn;
				sn.m_prev = tmp;
				
				tmp = sn.m_next;
				if(sn.m_next != null)
				{
					sn.m_next.m_prev = fn;
				}
				sn.m_next = fn;
				fn.m_next = tmp;
			}
			
			// If either node was first, the other becomes the level's head.
			if(firstNodeIndex == 0)
			{
				_child = sn;
			}
			else if(secondNodeIndex == 0)
			{
				_child = fn;
			}
		}
		
		/// <summary>
		/// установка новых узлов для всех узлов текущего уровня
		/// </summary>
		/// <param name="nodes"></param>
		public virtual void setNodes(BindingTreeNode[] nodes)
		{
			if(nodes == null)
				return;
			BindingTreeNode iPTNode = null;
			int startIdx = 0;
			for(; startIdx < nodes.Length; startIdx++)
			{
				if(nodes[startIdx] != null)
				{
					iPTNode = nodes[startIdx];
					iPTNode.m_prev = null;
					iPTNode.m_parent = this;
					_child = iPTNode;
					startIdx++;
					break;
				}
			}
			
			int j = startIdx;
			for(; j < nodes.Length; j++)
			{
				if(nodes[j] != null)
				{
					iPTNode.m_next = nodes[j];
					nodes[j].m_prev = iPTNode;
					nodes[j].m_parent = this;
					iPTNode = nodes[j];
				}
			}
			if(iPTNode != null)
			{
				iPTNode.m_next = null;
			}
		}
		
		/// <summary>
		/// Общее количество узлов без учета дочерних
		/// </summary>
		public virtual int getNodeCount()
		{
			int res = 0;
			for(BindingTreeNode tn = _child; tn != null; tn = tn.m_next)
			{
				res++;
			}
			return res;
		}
		
		public virtual int getNodeCount(bool includeSubTrees)
		{
			if(includeSubTrees)
			{
				return getAllNodeCount(this);
			}
			return getNodeCount();
		}
		
		private int getAllNodeCount(BindingTreeNode node)
		{
			int res = 0;
			for(BindingTreeNode tn = node._child; tn != null; tn = tn.m_next)
			{
				res++;
				res += getAllNodeCount(tn);
			}
			return res;
		}
		
		public virtual bool isContainsBinding()
		{
			return isContainsBinding(this);
		}
		
		/// <summary>
		/// A leaf counts as a binding unless it is a folder. Inside the loop the kind of node, not
		/// of tn, is tested, so a folder's children are only found through recursion.
		/// </summary>
		private bool isContainsBinding(BindingTreeNode node)
		{
			bool cor = false;
			if(node._child == null)
			{
				if(node._folder)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			for(BindingTreeNode tn = node._child; tn != null; tn = tn.m_next)
			{
				if(cor)
				{
					break;
				}
				if(node._folder)
				{
					cor = false;
				}
				else
				{
					cor = true;
				}
				if(!cor)
				{
					cor = isContainsBinding(tn);
				}
			}
			return cor;
		}
		
		public virtual bool isContainsUsableNode()
		{
			return isContainsUsableNode(this);
		}
		
		/// <summary>
		/// True if some binding below has CountUsed above zero; a leaf binding must have a non-null
		/// m_object.
		/// </summary>
		private bool isContainsUsableNode(BindingTreeNode node)
		{
			bool cor = false;
			if(node._child == null)
			{
				if(node._folder)
				{
					return false;
				}
				else
				{
					return node.m_object.CountUsed > 0;
				}
			}
			for(BindingTreeNode tn = node._child; tn != null; tn = tn.m_next)
			{
				if(node._folder)
				{
					cor = false;
				}
				else
				{
					cor = tn.m_object.CountUsed > 0;
				}
				if(!cor)
				{
					cor = isContainsUsableNode(tn);
				}
				if(cor)
				{
					break;
				}
			}
			return cor;
		}
		
		/// <summary>
		/// Всегда нужно стоять на первом, чтобы получить все узлы. Если не становиться
		/// то получит их с того места, где стоил. Разумеется всегда будем получать 
		/// нижестоящие узлы.
		/// </summary>
		private BindingTreeNode getLegFirstNode()
		{
			BindingTreeNode fNode = this;
			for(; fNode.m_prev != null; fNode = fNode.m_prev)
			{
			}
			return fNode;
		}
		
		/// <summary>
		/// Collects the whole level this node is on, starting from its first sibling, never its
		/// children.
		/// </summary>
		public virtual BindingTreeNode[] getLegAllNodes()
		{
			List<BindingTreeNode> alNodes = new List<BindingTreeNode>();
			// у первого узла нет соседа.ну если нет его, то этого узла не может 
			//существовать. естественно это вобе и делегируется.
			BindingTreeNode iNode = getLegFirstNode();
			do
			{
				alNodes.Add(iNode);
				iNode = iNode.m_next;
			}
			while(iNode != null);
			
			return alNodes.Count == 0 ? null : alNodes.ToArray();
		}
		
		/// <summary>
		/// Adds only nodes without children to list; empty folders count as leaves, and their
		/// number is returned.
		/// </summary>
		public virtual int treeToList(BindingTreeNode treeNode, List<BindingTreeNode> list)
		{
			int res = 0;
			BindingTreeNode child = treeNode._child;
			for(; child != null; child = child.m_next)
			{
				if(child._child != null)
				{
					res += treeToList(child, list);
				}
				else
				{
					list.Add(child);
					res += 1;
				}
			}
			return res;
		}
		
		/// <summary>
		/// Sorts this node's level by ordinal name and relinks it; the parent's first child is
		/// reset so the head stays valid.
		/// </summary>
		public virtual void sort(bool includeChild)
		{
			// определяем какие узлы на этом уровне
			BindingTreeNode[] legNodes = getLegAllNodes();
			
			// если только один узел, то и сортировать не нужно на этом уровне.
			if(legNodes.Length > 1)
			{
				// сортируем в соответствии с Compare.
				Array.Sort(legNodes, this);
				
				// тут пишеться то, я называю соседство. в зависимости от сортировки
				// каждый имеет своего соседа перед собой и после себя.
				int pp = legNodes.Length - 1;
				legNodes[0].m_prev = null;
				legNodes[0].m_next = legNodes[1];
				int k = 1;
				for(; k < pp; k++)
				{
					legNodes[k].m_prev = legNodes[k - 1];
					legNodes[k].m_next = legNodes[k + 1];
				}
				legNodes[pp].m_prev = legNodes[pp - 1];
				legNodes[pp].m_next = null;
				
				// если родительский узел задан, и на всякий случай проверим 
				// на существование дочернего.
				if(legNodes[0].m_parent != null)
				{
					legNodes[0].m_parent._child = legNodes[0];
				}
			}
			if(includeChild)
			{
				// если задано сортировать так же и все дочерние папки начиная с этого уровня,
				// то делаем это
				for(int k = 0; k < legNodes.Length; k++)
				{
					if(legNodes[k]._child != null)
					{
						legNodes[k]._child.sort(includeChild);
					}
				}
			}
		}
		
		/// <summary>
		/// Сравнение узлов
		/// </summary>
		public virtual int Compare(object obj1, object obj2)
		{
			// A null name compares equal to anything, so such nodes keep no defined place.
			BindingTreeNode tn1 = (BindingTreeNode)obj1;
			BindingTreeNode tn2 = (BindingTreeNode)obj2;
			if(tn1.m_name == null || tn2.m_name == null)
			{
				return 0;
			}
			int res = string.CompareOrdinal(tn1.m_name, tn2.m_name);
			if(res == 0)
			{
				return 0;
			}
			else
			{
				if(res < 0)
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
		}
	}
	#endregion
}
