/*
 * Holds one group object id plus a list of distinct child object ids and passes both to
 * bCAD.makeGroup. addToUndoBuffer looks up the group object through OBJECT.attach and calls apply
 * on it.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    public class GroupID
    {
        private int m_groupID;
        private List<int> m_childID;

        public GroupID(int groupID)
        {
            m_groupID = groupID;
            m_childID = new List<int>();
        }

        // member functions

        public virtual int groupID
        {
            get
            {
                return m_groupID;
            }
        }

        public virtual void addChild(int child)
        {
            // -1 is skipped and repeats are dropped, so calling addChild(5) twice leaves one
            // entry.
            if ((child == -1) || m_childID.Contains(child))
                return;

            m_childID.Add(child);
        }

        public virtual void makeGroup()
        {
            // A negative group id or an empty child list builds no group.
            if ((m_groupID >= 0) && (m_childID.Count > 0))
            {
                bCAD.makeGroup(m_groupID, m_childID);
            }
        }

        public virtual void addToUndoBuffer(bCAD ctxt)
        {
            if (m_groupID >= 0)
            {
                int index = OBJECT.objType(ctxt, m_groupID);
                // Object types 11 and -1 are left alone, as is an id that attach cannot resolve.
                if (index == 11 || index == -1)
                    return;

                OBJECT obj = OBJECT.attach(ctxt, m_groupID);
                if (obj == null)
                    return;
                obj.apply(ctxt);
            }
        }

    }
}
