/*
 * Binds a label to object ids in the bCAD drawing: a primary id in m_objID plus a list of all
 * bound ids. Add, Remove and the ObjID setter keep both in step, and Qty counts the list. setName
 * pushes a new name as object kind to the listed ids.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;

namespace fo
{
    public class CommentedObject : ObjectLabel
    {
        /// <summary>
        /// -1 means no object is bound.
        /// </summary>
        internal int m_objID = -1;
        private List<int> objIDList;

        internal CommentedObject()
        {
            m_objID = -1;
            objIDList = new List<int>();
        }

        public CommentedObject(string name)
            : this()
        {
            _name = FurUtil.getString(name);
        }

        /// <summary>
        /// The copy's list holds only co's primary id, not co's other ids.
        /// </summary>
        public CommentedObject(CommentedObject co)
            : this(co._name, co.m_objID)
        {
            _code = FurUtil.getString(co.Code);
            m_comment = FurUtil.getString(co.m_comment);
        }

        public CommentedObject(string name, int obj) : this(name)
        {
            ObjID = obj;
        }

        public int ObjID//软件中对象id
        {
            get
            {
                return m_objID;
            }
            set
            {
                // Appends without the duplicate check that Add makes, so the old primary id also
                // stays listed.
                m_objID = value;
                objIDList.Add(m_objID);
            }
        }

        public int Qty
        {
            get
            {
                return objIDList.Count;
            }
        }

        public void Add(int id)
        {
            if (!objIDList.Contains(id))
            {
                objIDList.Add(id);
            }
        }

        public void Remove(int id)
        {
            objIDList.Remove(id);
            // A removed primary id is replaced by the first remaining id, or by -1 if none remain.
            // For example, with list [5, 7] and primary 5, Remove(5) leaves [7] with primary 7.
            if (m_objID == id)
            {
                if (objIDList.Count > 0)
                {
                    m_objID = objIDList[0];
                }
                else
                {
                    m_objID = -1;
                }
            }
        }

        /// <summary>
        /// 设置命名
        /// </summary>
        public virtual int setName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return -1;
            }
            _name = string.Copy(name);
            // Returns 0 only when the primary id and every other non-negative listed id accept the
            // kind. One failed call pins ret at -1. The name is kept locally either way.
            int ret = -1;
            if (m_objID != -1)
            {
                ret = bCAD.setObjectKind(m_objID, _name);
            }
            if (objIDList != null && ret == 0)
            {
                foreach (int id in objIDList)
                {
                    if (id != m_objID && id >= 0)
                    {
                        ret = bCAD.setObjectKind(id, _name) == 0 ? ret : -1;
                    }
                }
            }
            return ret;
        }
    }
}
