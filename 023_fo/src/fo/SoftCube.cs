/*
 * A board type whose data and vertices are stored under the box GUIDs and that reports object type
 * 3. isThisType recognises such objects in a drawing.
 */
using CyteRel.bCAD4;
using drarebex.sys;

namespace fo {    
	public class SoftCube : SmpBoard {
		
		public SoftCube(bCADEditor ctxt)
			: base(ctxt) {
			saveDataGuid = StdGuids.BoxDataGuid;
            saveVertGuid = StdGuids.BoxVertexGuid;
		}

        public override int ObjType {
			get {
                return 3;
			}
		}

        public static bool isThisType(bCAD ctxt, int obj) {

            // Both checks must return exactly 1, so an object needs both the box data record and
            // the box vertex record.
            bool ret = 1 == bCAD.chkObjectData(obj, StdGuids.BoxDataGuid) &&
                        1 == bCAD.chkObjectVertices(obj, StdGuids.BoxVertexGuid);

            return ret;
        }
	}
}
