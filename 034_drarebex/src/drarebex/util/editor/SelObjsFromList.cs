/*
 * Limits selection to IDs found in a supplied list of IObjectID items by replacing the
 * compatibility check, so the base _editBoard parent test no longer applies.
 */
using System.Collections.Generic;

using CyteRel.bCAD4;

namespace drarebex.util.editor
{
    public class SelObjsFromList : SelObjs
    {
        private List<IObjectID> m_objListFrom;
        public List<IObjectID> ObjListFrom
        {
            get { return m_objListFrom; }
        }

        public SelObjsFromList(
            bCADEditor api, bool singleObject,
            List<IObjectID> objList)
            : base(api, singleObject)
        {
            // The list is kept by reference, so later changes to it change what can be selected.
            m_objListFrom = objList;
        }

        public override bool isCompatibleObject(int objID)
        {
            foreach (IObjectID obj in m_objListFrom)
            {
                if (obj.ObjID == objID)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
