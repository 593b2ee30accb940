/*
 * Keeps an ordered list of alias and ObjExtData pairs. addSectionObject appends a pair, getAlias
 * and getObjExtData read the two halves of one entry by its position, and Size gives the number of
 * entries. Entries are never removed or reordered, so an index stays valid once obtained.
 */
using System;
using System.Collections;
namespace drarebex.sydevia.nonfood.objtypes
{
    public class ObjectPool
    {
        /*
         * Class descibes the pool for collection of objects *
         */
        private class ObjectPoolData
        {
            private void InitBlock(ObjectPool enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public ObjectPool Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            internal System.String alias;
            internal ObjExtData objData;
            private ObjectPool enclosingInstance;
            public ObjectPoolData(ObjectPool enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
        }
        private System.String m_name;
        private int m_materialType;
        private System.Drawing.Image m_image;
        private ArrayList m_extData;
        public ObjectPool()
        {
            m_extData = new ArrayList();
        }

        /// <summary>
        /// Appends without checking for an existing alias, so the same alias can appear at several
        /// indices.
        /// </summary>
        public virtual void addSectionObject(System.String alias, ObjExtData objData)
        {
            ObjectPoolData tempObjectPoolData = new ObjectPoolData(this);
            tempObjectPoolData.alias = alias;
            tempObjectPoolData.objData = objData;
            m_extData.Add(tempObjectPoolData);
        }

        /// <summary>
        /// Valid indices run from 0 to Size - 1; outside that range the ArrayList indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual ObjExtData getObjExtData(int idx)
        {
            return ((ObjectPoolData)m_extData[idx]).objData;
        }

        public virtual System.String getAlias(int idx)
        {
            return ((ObjectPoolData)m_extData[idx]).alias;
        }

        public virtual int Size
        {
            get
            {
                return m_extData.Count;
            }
        }
    }
}
