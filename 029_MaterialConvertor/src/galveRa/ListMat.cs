using System.Collections.Generic;

namespace galveRa
{
    /// <summary>
    /// One list of the bank (textures, producers, currencies, visual properties, operations),
    /// found by name or by index.
    /// </summary>
    public class ListMat
    {
        private List<ListObject> m_list = new List<ListObject>();

        /// <summary>
        /// Adds an object unless one of the same name is already there; returns its index or -1.
        /// </summary>
        public virtual int addItem(ListObject obj)
        {
            if (obj == null || findObject(obj.Name) != null)
                return -1;
            m_list.Add(obj);
            return m_list.Count - 1;
        }

        public virtual ListObject findObject(string name)
        {
            for (int i = 0; i < m_list.Count; i++)
            {
                if (m_list[i] != null && m_list[i].Name == name)
                    return m_list[i];
            }
            return null;
        }

        public virtual ListObject getItem(int index)
        {
            if (index < 0 || index >= m_list.Count)
                return null;
            return m_list[index];
        }

        /// <summary>
        /// Replaces the contents with the given array; null or empty leaves the list empty.
        /// </summary>
        public virtual void setArray(ListObject[] objects)
        {
            m_list.Clear();
            if (objects != null)
                m_list.AddRange(objects);
        }

        public virtual ListObject[] getArray()
        {
            return m_list.ToArray();
        }

        /// <summary>
        /// Drops empty places, so that indexes run over the objects only.
        /// </summary>
        public virtual void flush()
        {
            m_list.RemoveAll(o => o == null);
        }

        public virtual bool isEmpty()
        {
            return m_list.Count == 0;
        }

        public virtual int ItemsNumber
        {
            get { return m_list.Count; }
        }
    }
}
