/*
 * Builds one DXF TABLE block: named entries are kept in insertion order with duplicates rejected
 * by name, then written out as group codes. The output is the TABLE marker, the name (code 2), the
 * handle (5), the owner "0" (330), the symbol-table subclass marker, the entry count (70),
 * optional dimension-style fields, each entry's own output, and ENDTAB.
 */
using System;
using System.Collections;

using drarebex.dxf.commondata;
using drarebex.dxf.util;

namespace drarebex.dxf.tables
{
    /// <summary> model DXF Table section
    /// 
    /// </summary>
    public class Table
    {
        private static readonly Value0_9Gr START = new Value0_9Gr(0, "TABLE");
        private static readonly Value0_9Gr END = new Value0_9Gr(0, "ENDTAB");
        private static Value330_369Gr OWNERHANDLE = new Value330_369Gr(330, "0");
        private static readonly Value100Gr SUBCLASSMARKER = new Value100Gr(100, "AcDbSymbolTable");
        private static readonly Value100Gr m_dimStyleTableMarker = new Value100Gr(100, "AcDbDimStyleTable");
        private Value0_9Gr m_tableName;
        private Value0_9Gr m_handle;
        private Value60_79Gr m_qty;
        private Value100Gr m_subclassMarker;
        private ArrayList m_items;
        private Value330_369Gr m_styleHandle;

        private Value60_79Gr m_DIMTOL;
        public Table(string name, string subclassMarker)
        {
            m_tableName = new Value0_9Gr(2, name);
            // A handle is drawn when the table is constructed, so each Table consumes one handle
            // from the shared counter in creation order.
            m_handle = new Value0_9Gr(5, CommonProp.getNextHandleHex());
            m_subclassMarker = new Value100Gr(100, subclassMarker);
            m_items = new ArrayList();
            m_styleHandle = null;
            m_DIMTOL = null;
        }

        /**
        *  getter to tableName
        * @return  tableName
        */

        protected internal virtual string getName()
        {
            return m_tableName.getValue();
        }

        /**
        *  getter to handle
        * @return  handle
        */

        protected internal virtual string getHandle()
        {
            return m_handle.getValue();
        }

        /**
        *  getter to subclassMarker
        * @return  subclassMarker
        */

        protected internal virtual string getSubclassMarker()
        {
            return m_subclassMarker.getValue();
        }

        /**
        *  find an item in the cur table 
        * @param name name used as key in the find.
        * @return  <CODE>TableObject</CODE> object found
        */

        public virtual TableObject find(string name)
        {
            // Linear scan using case-sensitive string equality; the first match wins, and null is
            // returned when no entry has that name.
            IEnumerator enu = m_items.GetEnumerator();
            enu.Reset();
            while (enu.MoveNext())
            {
                TableObject temp = (TableObject) enu.Current;
                if (temp.getName().Equals(name))
                {
                    return temp;
                }
            }
            return null;
        }

        /**
        *  add an item to the symbol table.
        * @param to added to the symbol table 
        * @return the cur added
        */

        public virtual TableObject add(TableObject to)
        {
            // For a duplicate name the existing entry is returned and the argument is dropped, so
            // callers should keep using the returned object.
            TableObject t = find(to.getName());
            if (t == null)
            {
                if (to is Dimstyle)
                {
                    // Each newly added Dimstyle overwrites the 340 handle, so the last one added
                    // is the one written; code 71 is set to 1.
                    m_styleHandle = new Value330_369Gr(340, ((Dimstyle) to).getStyleHandle());
                    m_DIMTOL = new Value60_79Gr(71, 1);
                }
                m_items.Add(to);

                return to;
            }
            return t;
        }

        public virtual void write(SupportClass.DataStream stream)
        {
            START.write(stream);
            m_tableName.write(stream);
            m_handle.write(stream);
            OWNERHANDLE.write(stream);
            SUBCLASSMARKER.write(stream);
            // The count is taken at write time, so entries added after construction are included;
            // it is cast to short for group code 70.
            m_qty = new Value60_79Gr(70, (short) (m_items.Count));
            m_qty.write(stream);
            // The dimension-style fields are written only after a Dimstyle has been added, in the
            // order: subclass marker, then 71, then 340.
            if (m_styleHandle != null)
            {
                m_dimStyleTableMarker.write(stream);
                m_DIMTOL.write(stream);
                m_styleHandle.write(stream);
            }

            IEnumerator enu = m_items.GetEnumerator();
            enu.Reset();
            while (enu.MoveNext())
            {
                ((TableObject) enu.Current).write(stream);
            }

            // Closes the block after all entries have been written.
            END.write(stream);
        }
    }
}
