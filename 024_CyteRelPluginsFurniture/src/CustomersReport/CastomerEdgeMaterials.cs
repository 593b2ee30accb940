/*
 * Keeps an ordered list of distinct edge material names whose positions act as material indices;
 * names can be added until setUpdateEnable(false) closes the list, after which addMaterialName
 * throws.
 */
using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.CustomersReport
{
    public class CastomerEdgeMaterials
    {
        private List<string> m_matNameVec;
        private bool m_enableAddMat;

        public CastomerEdgeMaterials() {
            m_matNameVec = new List<string>();
            m_enableAddMat = true;
        }

        public virtual void addMaterialName(string name) {
            if (!m_enableAddMat) throw new SystemException("Object is close for adding material");
            // A repeated name is ignored, so each name keeps the index of its first addition.
            if (!m_matNameVec.Contains(name)) m_matNameVec.Add(name);
        }

        public virtual string getMaterialName(int idx) { return m_matNameVec[idx]; }

        public virtual int getMaterialNameIndex(string name) {
            if (string.IsNullOrEmpty(name)) return -1;
            return m_matNameVec.IndexOf(name);
        }

        public int MaterialCount {
            get { return m_matNameVec.Count; }
        }

        protected internal virtual void setUpdateEnable(bool val) { m_enableAddMat = val; }
    }
}
