using System.Collections.Generic;

namespace fo
{
    /// <summary>
    /// The materials used by a set of objects, one entry per distinct material with the ids of the
    /// objects that use it.
    /// </summary>
    public class ItemsMaterialsList
    {
        private List<ItemsMaterial> m_list = new List<ItemsMaterial>();

        public List<ItemsMaterial> List
        {
            get { return m_list; }
        }

        public int ItemsCount
        {
            get { return m_list.Count; }
        }

        public bool isEmpty
        {
            get { return m_list.Count == 0; }
        }

        /// <summary>
        /// The entry whose material equals the given one, or null.
        /// </summary>
        public virtual ItemsMaterial findItem(Material material)
        {
            if (material == null) return null;
            for (int i = 0; i < m_list.Count; i++)
                if (m_list[i]._material.Equals(material))
                    return m_list[i];
            return null;
        }

        public virtual ItemsMaterial addMaterial(Material material)
        {
            return addMaterial(material, true, -1);
        }

        /// <summary>
        /// With checkExist an equal material already listed takes the object id; otherwise the
        /// material is added as a new entry. Ids of zero or less are not recorded.
        /// </summary>
        public virtual ItemsMaterial addMaterial(Material material, bool checkExist, int id)
        {
            if (material == null) return null;
            ItemsMaterial item = checkExist ? findItem(material) : null;
            if (item == null)
            {
                item = new ItemsMaterial();
                item._material = material;
                m_list.Add(item);
            }
            item.AddId(id);
            return item;
        }

        public virtual void removeAll()
        {
            m_list.Clear();
        }

        public virtual Material[] getMaterialArray()
        {
            Material[] res = new Material[m_list.Count];
            for (int i = 0; i < res.Length; i++)
                res[i] = m_list[i]._material;
            return res;
        }
    }
}
