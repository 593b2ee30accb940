using System;
using System.Drawing;
using xml;
using fo;

namespace fo.material
{
	/// <summary>
	/// A favourite reference to a material, found by type, path and name, and linked to the bank
	/// object only when one is resolved.
	/// </summary>
	public class FavouriteProp : ListObject
	{
		/// <summary>
		/// Тип материала. Установка этого значения запрещена для класса FavouriteProp
		/// и его наследников
		/// </summary>
		private	int			m_matType;
		/// <summary>
		/// Указатель на оригинальное значение материала. Значение может быть null
		/// </summary>
		private	ListObject	m_objProp;
		/// <summary>
		/// Имя материала
		/// </summary>
		private	string		m_name;
		/// <summary>
		/// Путь к материалу
		/// </summary>
		private	string[]	m_path;

		protected internal FavouriteProp()
		{
			// -1 is not a valid type, so start() throws until the type is set.
			m_matType = -1;
			m_objProp = null;
			m_name = null;
			m_path = null;
		}

		/// <summary>
		/// Конструктор из узла дерева. Недопустимо, чтобы node был null или его данные не относились к поддерживаемым типам
		/// </summary>
		/// <param name="node">Узел дерева материалов</param>
		/// <param name="matType">Тип материала, в которых хранится материал</param>
		public FavouriteProp(MatTreeNode node, int matType)
		{
			// A null node throws before the check; unsupported data or an invalid type throws
			// ArgumentException.
			if (isGoodObject(node.Data) && MaterialType.valid(matType)) {
				m_matType = matType;
				m_objProp = node.Data;
				m_name = FurUtil.getString(m_objProp.Name);
				m_path = MaterialUtil.getMaterialObjPath(node);
				createPropName();
			} else {
				throw new System.ArgumentException();
			}
		}

		/// <summary>
		/// Конструктор, в котором в качестве параметров используется имя материала и путь к нему.
		/// Если путь null или имя не определено, то объект имеет имя null
		/// </summary>
		/// <param name="name">Имя материала</param>
		/// <param name="path">Путь к материалу</param>
		/// <param name="matType">Тип материала</param>
		public FavouriteProp(string name, string[] path, int matType)
		{
			// Only the type is checked here; name and path are kept without checking that a
			// material with them exists.
			if (!MaterialType.valid(matType)) {
				throw new System.ArgumentException();
			}
			m_matType = matType;
			m_objProp = null;
			m_name = FurUtil.getString(name);
			m_path = FurUtil.getStrings(path);
			createPropName();
		}

		public FavouriteProp(ListObject obj, string[] path, int matType)
		{
			if (!isGoodObject(obj) || !MaterialType.valid(matType)) {
				throw new System.ArgumentException();
			}
			m_matType = matType;
			m_objProp = obj;
			m_name = FurUtil.getString(m_objProp.Name);
			m_path = FurUtil.getStrings(path);
			createPropName();
		}

		/// <summary>
		/// The path and name are copied, but the linked material object is shared with the source.
		/// </summary>
		public FavouriteProp(FavouriteProp prop)
		{
			m_matType = prop.m_matType;
			m_objProp = prop.m_objProp;
			m_name = FurUtil.getString(prop.m_name);
			m_path = FurUtil.getStrings(prop.m_path);
			createPropName();
		}

		/// <summary>
		/// Настраивает параметры объекта так, как это должно быть.
		/// </summary>
		protected internal virtual void start()
		{
			if (!MaterialType.valid(m_matType)) {
				throw new ArgumentException();
			}
			createPropName();
		}

		/// <summary>
		/// Поиск оригинального значения материала по дереву материалов. Sets m_objProp и
		/// возвращает значение m_objProp != null
		/// </summary>
		/// <param name="tree">Дерево материалов</param>
		/// <returns>m_objProp != null</returns>
		public virtual bool findMaterialProp(MatTreeNode tree)
		{
			// Looks in the branch for the stored type, then by path and name; the link is cleared
			// when nothing is found or the node holds another kind of data.
			MatTreeNode	node = tree.getNode(m_matType);
			node = MatTreeNode.getMaterialTreeNode(m_path, m_name, node);

			if (node != null) {
				ListObject	prop = node.Data;
				if (isGoodObject(prop)) {
					m_objProp = prop;
					return true;
				}
			}
			m_objProp = null;
			return false;
		}

		/// <summary>
		/// Возвращает true, если оригинальный материал найден в dictionary.
		/// </summary>
		public virtual bool isExistInBank()
		{
			return m_objProp != null;
		}

		public virtual string getMaterialText(int len, Graphics g)
		{
			return MaterialUtil.getMaterialButtonText(m_name, m_path, len, g);
		}

		public virtual ListObject getMaterialObjectProp()
		{
			return m_objProp;
		}

		public string[] MaterialObjectPath
		{
			get { 
				return FurUtil.getStrings(m_path); 
			}
			set { 
				// The setter keeps the given array itself while the getter returns a copy, and the
				// display name is not rebuilt.
				m_path = value; 
			}
		}

      public string MaterialObjectName
		{
			get {
            return m_name; 
			}
			set {
            m_name = value;
			}
		}
      
      public int MaterialObjectType
      {
         get {
            return m_matType; 
         }
         set {
            m_matType = value;
         }
      }

		public override string ToString()
		{
			return _name;
		}

		private bool isGoodObject(ListObject obj)
		{
			// Only sheet materials and assortments can be favourites.
			return obj is MaterialProp || obj is Assortment;
		}

		private void createPropName()
		{
      _name = MaterialUtil.getMaterialFullName(m_name, m_path, true, "");
		}
	}
}
