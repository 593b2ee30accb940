/*
 * Orders change rows for sorting by comparing their name and code strings through reflected
 * property getters. The constructor looks up the getters once. setCompareData picks which getter
 * groups take part, setMainField builds the ordered getter list that Compare walks, and setSortDir
 * sets the direction. setCompareData must come before setMainField, because the list is built from
 * the flags as they stand at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;

using drarebex.util;

namespace ccn {
    public class BaseChangeCompare : IComparer, ChangeCodeNameConst {

        /// <summary>
        /// Getters by fixed slot: 0 NameNew, 1 NameOld, 2 CodeNew, 3 CodeOld. getMethodIndexes and
        /// fillInvokeList rely on these slots.
        /// </summary>
        private MethodInfo[]    m_method;
        private MethodInfo[]    m_invokeList;
        private bool            m_sortName;
        private bool            m_sortCode;
        private int             m_sortDir;

        public BaseChangeCompare() {
            m_invokeList = null;
            getAllSortMethods();
        }

        public virtual void setCompareData(bool sortName, bool sortCode) {
            m_sortName = sortName;
            m_sortCode = sortCode;
        }

        public virtual void setMainField(int field) {
            // One slot is always kept for NameNew, one more for NameOld and two for the code
            // getters, so with both flags on this gives 1 + 1 + 2 = 4.
            int count = ((m_sortName ? 1 : 0) + (m_sortCode ? 2 : 0)) + 1;
            if(count == 0) { m_invokeList = null; return; }
            int[] methodIndex = getMethodIndexes(count);
            fillInvokeList(field, methodIndex);
        }

        public virtual void setSortDir(int sortDirection) {
            m_sortDir = sortDirection;
        }


        private int[] getMethodIndexes(int count) {
            int index = 0;
            int[] methodIndex = new int[count];
            // Slot 0 always comes first, so NameNew takes part even with name sorting off; e.g.
            // names off and codes on gives {0, 2, 3}.
            methodIndex[index++] = 0;
            if(m_sortName) {
                methodIndex[index++] = 1;
            }
            if(m_sortCode) {
                methodIndex[index++] = 2; methodIndex[index++] = 3;
            }
            return methodIndex;
        }

        private void fillInvokeList(int field, int[] methodIndex) {
            int k       = 0;
            // When name sorting is on, the code getters sit at positions 2 and 3 of methodIndex;
            // otherwise at 1 and 2.
            int kName   = m_sortName ? 2 : 1;
            m_invokeList = new MethodInfo[methodIndex.Length];
            // The chosen field's getter is moved to the front and its slot is marked -1 so the
            // loop skips it; e.g. both flags on and field 4 give CodeNew, NameNew, NameOld,
            // CodeOld. A field whose group is off, or any other value, keeps the default order.
            switch(field) {
                case 2:
                    if(m_sortName) {
                        m_invokeList[k++] = m_method[0]; methodIndex[0] = -1;
                    }
                    break;
                case 1:
                    if(m_sortName) {
                        m_invokeList[k++] = m_method[1]; methodIndex[1] = -1;
                    }
                    break;
                case 4:
                    if(m_sortCode) {
                        m_invokeList[k++] = m_method[2]; methodIndex[kName] = -1;
                    }
                    break;
                case 3:
                    if(m_sortCode) {
                        m_invokeList[k++] = m_method[3]; methodIndex[kName + 1] = -1;
                    }
                    break;
            }
            // The remaining getters are taken from m_method by the value stored in methodIndex.
            for(int i = 0; i < methodIndex.Length; i++) {
                if(methodIndex[i] >= 0) {
                    m_invokeList[k++] = m_method[methodIndex[i]];
                }
            }
        }

        private void getAllSortMethods() {
            try {
                // If the type or a getter is not found, the slots stay null with no error;
                // Compare's catch then reports such pairs as equal.
                Type TTT = Type.GetType("ccn.BaseChange");
                m_method = new MethodInfo[4];
                m_method[0] = TTT.GetMethod("get_NameNew", new Type[] { } );
                m_method[1] = TTT.GetMethod("get_NameOld", new Type[] { } );
                m_method[2] = TTT.GetMethod("get_CodeNew", new Type[] { } );
                m_method[3] = TTT.GetMethod("get_CodeOld", new Type[] { } );
            } catch(Exception) {
            }
        }
        //Метод сравнения двух объектов
        //Основное его предназначение - сортировка массива объектов
        public virtual int Compare(Object obj1, Object obj2) {
            if(m_invokeList == null) return 0;
            int tres = 0;
            try {
                for(int iii = 0; iii < m_invokeList.Length; iii++) {
                    // An object that is not a BaseChange makes Invoke throw, and the pair counts
                    // as equal.
                    String s1 = (String)m_invokeList[iii].Invoke(obj1, null);
                    String s2 = (String)m_invokeList[iii].Invoke(obj2, null);
                    tres = String.CompareOrdinal(s1, s2);
                    if(tres != 0) break;
                }
            } catch(Exception) {
                tres = 0;
            }
            // Only a direction of 128 keeps ascending order; any other value, including the
            // default 0, reverses it.
            return (m_sortDir == 128) ? tres : -1 * tres;
        }
    }
}
