/*
 * A selection editor that accepts only objects whose ObjID is in the given placer list; the list
 * can be read back through ObjList.
 */
using CyteRel.bCAD4;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    internal class SelPlacerObjsFromList : SelObjs
    {
        private PlacerObjectsList m_objList;
        public PlacerObjectsList ObjList { get { return m_objList; } }

        public SelPlacerObjsFromList(bCADEditor api, bool singleObject, PlacerObjectsList objList)
            : base(api, singleObject)
        {
            m_objList = objList;
            DontAsk = false;
        }

        /// <summary>
        /// Scans the list in order; an empty list rejects every object.
        /// </summary>
        public override bool isCompatibleObject(int objID)
        {
            foreach (PlacerObject po in m_objList)
                if (po.ObjID == objID)
                    return true;
            return false;
        }
    }
}
