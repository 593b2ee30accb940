/*
 * Represents a favourite reference to a material entry in a material tree. It is kept as a type
 * code, a name and a folder path so it can be looked up again later. The displayed name, stored in
 * the inherited _name, is rebuilt from path and name by createPropName after each constructor and
 * by start. findMaterialProp searches a tree for the stored path and name, and it keeps the found
 * object only if that object is a MaterialProp or an Assortment. isExistInBank reports whether
 * that lookup, or the constructor, supplied an object.
 */
using System;

namespace galveRa
{
    public class FavouriteProp : ListObject
    {
        public const char MATERIAL_DELIMITER = '\\';

        private int m_matType;
        private ListObject m_objProp;
        private string m_name;
        private string[] m_path;
        private char[] separator = new char[] { MATERIAL_DELIMITER };

        /// <summary>
        /// Leaves the type at -1 and all references null. start later rejects the object if the
        /// type is still invalid, and otherwise builds the name.
        /// </summary>
        protected internal FavouriteProp()
        {
            m_matType = -1;
            m_objProp = null;
            m_name = null;
            m_path = null;
        }

        public FavouriteProp(MatTreeNode node, int matType)
        {
            if (!isGoodObject(node.Data) || !MaterialType.valid(matType))
                throw new ArgumentException();

            m_matType = matType;
            m_objProp = node.Data;
            m_name = m_objProp.Name;
            m_path = MaterialUtil.getMaterialObjPath(node);
            createPropName();
        }

        /// <summary>
        /// Builds a reference by name only, with no resolved object, so isExistInBank is false
        /// until findMaterialProp succeeds.
        /// </summary>
        public FavouriteProp(string name, string[] path, int matType)
        {
            if (!MaterialType.valid(matType))
                throw new ArgumentException();

            m_matType = matType;
            m_objProp = null;
            m_name = name;
            m_path = path;
            createPropName();
        }

        public FavouriteProp(ListObject obj, string[] path, int matType)
        {
            if (!isGoodObject(obj) || !MaterialType.valid(matType))
                throw new ArgumentException();

            m_matType = matType;
            m_objProp = obj;
            m_name = m_objProp.Name;
            m_path = path;
            createPropName();
        }

        /// <summary>
        /// Copies by reference: the path array and the resolved object are shared with the source.
        /// </summary>
        public FavouriteProp(FavouriteProp prop)
        {
            m_matType = prop.m_matType;
            m_objProp = prop.m_objProp;
            m_name = prop.m_name;
            m_path = prop.m_path;
            createPropName();
        }

        protected internal virtual void start()
        {
            if (!MaterialType.valid(m_matType))
                throw new ArgumentException();

            createPropName();
        }

        /// <summary>
        /// Narrows the tree to the node for this type, then looks up path and name under it. Any
        /// failure clears the previously resolved object.
        /// </summary>
        public virtual bool findMaterialProp(MatTreeNode tree)
        {
            MatTreeNode node = tree.getNode(m_matType);
            node = MatTreeNode.getMaterialTreeNode(m_path, m_name, node);

            if (node != null)
            {
                ListObject data = node.Data;
                if (isGoodObject(data))
                {
                    m_objProp = data;
                    return true;
                }
            }

            m_objProp = null;
            return false;
        }

        public virtual bool isExistInBank()
        {
            return m_objProp != null;
        }

        public virtual ListObject getMaterialObjectProp()
        {
            return m_objProp;
        }

        /// <summary>
        /// Setting the path or name does not rebuild the display name; a call to start does.
        /// </summary>
        public string[] MaterialObjectPath
        {
            get
            {
                return m_path;
            }
            set
            {
                m_path = value;
            }
        }

        public string MaterialObjectName
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public int MaterialObjectType
        {
            get
            {
                return m_matType;
            }
            set
            {
                m_matType = value;
            }
        }

        public override string ToString()
        {
            return _name;
        }

        private bool isGoodObject(ListObject obj)
        {
            return obj is MaterialProp || obj is Assortment;
        }

        /// <summary>
        /// Prefixes the path segments from last to first. For example, name "Oak" with path
        /// {"Wood","Boards"} becomes "Wood\Boards\Oak". A null name returns noMat instead.
        /// </summary>
        private string getMaterialFullName(string name, string[] path, bool withPath, string noMat)
        {
            if (name == null)
                return string.Copy(noMat);

            string result = name;

            if (path != null && path.Length > 0)
            {
                if (withPath)
                {
                    for (int i = path.Length - 1; i > -1; i--)
                        result = path[i] + MATERIAL_DELIMITER + result;
                }
            }

            return result;
        }

        private void createPropName()
        {
            _name = getMaterialFullName(m_name, m_path, true, "");
        }
    }
}
