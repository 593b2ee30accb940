using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

using bCAD = CyteRel.bCAD4.bCAD;

namespace drarebex.sydevia.nonfood.objtypes
{
    /// <summary>
    /// Section object made of other section objects: a drawing group whose members that carry section object data
    /// are its children. Materials go to the children; the group keeps no data of its own beyond SecObject's.
    /// </summary>
    public class SecGroupObj : SecObject
    {
        protected internal const string objName = "SecGroupObj";

        private readonly List<SecObject> m_childs = new List<SecObject>();

        public SecGroupObj()
            : base()
        {
        }

        /// <summary>
        /// The section objects inside the group, in the group's order.
        /// </summary>
        public virtual List<SecObject> ChildObjectsList
        {
            get { return m_childs; }
        }

        /// <summary>
        /// The child (at any depth) whose drawing object is id; null when none is.
        /// </summary>
        public virtual SecObject findObjectById(int id)
        {
            foreach (SecObject child in m_childs)
            {
                if (child.ObjId == id)
                    return child;
                SecGroupObj group = child as SecGroupObj;
                SecObject found = group == null ? null : group.findObjectById(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected internal override bool fromBCAD(int id)
        {
            bool result = base.fromBCAD(id);
            m_childs.Clear();
            int[] members = bCAD.analyseGroup(id);
            if (members != null)
                foreach (int member in members)
                {
                    SecObject child = member == id ? null : SecObject.create(member);
                    if (child != null)
                        m_childs.Add(child);
                }
            return result;
        }

        public override void setMaterials(bCADEditor ctxt)
        {
            foreach (SecObject child in m_childs)
                child.setMaterials(ctxt);
        }

        public override void updateMaterial(bCADEditor ctxt)
        {
            foreach (SecObject child in m_childs)
                child.updateMaterial(ctxt);
        }

        public override int load(bCADEditor ctxt)
        {
            return -1;
        }

        public override int loadPriorDataForFantom(bCADEditor ctxt)
        {
            return -1;
        }

        protected internal override void writeSpecificData(SupportClass.MemoryStream stream)
        {
        }

        protected internal override bool readSpecificData(SupportClass.MemoryStream stream, int code)
        {
            return false;
        }

        protected internal override bool readSpecificData(SupportClass.File stream, int code)
        {
            return false;
        }

        protected internal override String getObjectName()
        {
            return objName;
        }
    }
}
