/*
 * Static helpers for the XML export. They map user binding flags and material type codes to
 * numbers and tag text, find an edge's template under a shared root edge, wrap an edge in a named
 * EdgeXML, and build a Guid from two longs. rootEdge is static state shared by every caller, so
 * setRootEdge must run before getEdgeTemplate or getEdge.
 */
using System;

using CyteRel.bCAD4;
using static SupportClass;
using bnd = fo.bnd;
using fo;
using fo.Edges;

using CyteRel.Plugins.Furniture.paneldrawing;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class UtilsXML {
    
        /// <summary>
        /// Null until setRootEdge is called; while it is unset, reaching rootEdge.find throws
        /// NullReferenceException.
        /// </summary>
        static fo.Edges.RootEdge rootEdge;
        private UtilsXML() { }

        //--------------------------------------------------------------------------
        // !!! Внимание нужно выполнить этот метод с первым ведущим ребром кромки
        // иначе в некоторых случаях можно словить NULL при получении ссылки на первое ведущую кромку
        //--------------------------------------------------------------------------
        public static void setRootEdge(RootEdge edge) { rootEdge = edge; }
        //--------------------------------------------------------------------------
        public static int getUserBndType(bnd.UserBinding bnd)
        {
	        // Flags are checked in priority order, so an object marked both solid and group gives
	        // 3; with no flag set the result is 1.
	        if (bnd.SolidObject) {
			    return 3;
		    }
		    else if (bnd.GroupObject) {
			    return 4;
		    }
		    else if (bnd.AllowParentObject) {
			    return 2;
		    }
		    return 1;
        }
        //--------------------------------------------------------------------------
        public static string getUserBndTypeStr(int type)
        {
            // Any code other than 3, 4 or 2, including 1, gives "ASSEMBLY".
            switch (type) {
                case 3: return "SOLID";
                case 4: return "GROUP";
                case 2: return "ASSEMBLYALLOWPAR";
            }
            return "ASSEMBLY";
        }
        //--------------------------------------------------------------------------
        public static fo.Edges.IEdge getEdgeTemplate(fo.Edge edge)
        {
            fo.Edges.IEdge templEdge = fo.FurUtil.findEdgeGroup(rootEdge, edge);
            // When no group template matches, the template stored under a new EdgeSimple's EdgeID
            // is looked up instead; the result can still be null if the root holds none.
            if (templEdge == null) {
                EdgeSimple edgeSimple = new EdgeSimple();
                templEdge = rootEdge.find(edgeSimple.EdgeID);
            }
            return templEdge;
        }
        //--------------------------------------------------------------------------
        public static EdgeXML getEdge(fo.Edge edge, int idx, string name)
        {
            // A null edge gives null rather than an element, so callers must skip it.
            if (edge == null)
                return null;
                
            EdgeXML edgeXml = new EdgeXML(edge, getEdgeTemplate(edge), idx);
            edgeXml.ElementName = name;
            return edgeXml;
        }
        //--------------------------------------------------------------------------
        public static int getMaterialType(int type)
        {
            // Codes 0 and 4 both become 0, codes 1 and 2 are kept, and any other code throws
            // ApplicationException; getMaterialTypeStr uses the same grouping.
            switch (type) {
                case 0:
		        case 4:
			        return 0;// "EDGE_MATERIAL"
		        case 1:
			        return 1;// "FACE_MATERIAL"
		        case 2:
			        return 2;// "BACK_MATERIAL"
	        }
	        throw new ApplicationException("Unknown edge material type");
        }
        //--------------------------------------------------------------------------
        public static string getMaterialTypeStr(int type)
        {
            switch (type) {
                case 0:
                case 4:
                    return "EDGE_MATERIAL";
                case 1:
                    return "FACE_MATERIAL";
                case 2:
                    return "BACK_MATERIAL";
            }
            throw new ApplicationException("Unknown edge material type");
        }
        //--------------------------------------------------------------------------
        public static System.Guid convertLongArrToGuid(long[] arr)
        {
            // arr[0] supplies the first 8 bytes and arr[1] the last 8, most significant first, so
            // the Guid's text reads as the two hex numbers in order. For example,
            // 0x0011223344556677 and 0x8899AABBCCDDEEFF give 00112233-4455-6677-8899-aabbccddeeff.
            // The array needs at least two elements.
            System.Guid guid = new System.Guid((uint)(arr[0] >> 32), (ushort)(arr[0] >> 16), (ushort)(arr[0]), (byte)(arr[1] >> 56), (byte)(arr[1] >> 48), (byte)(arr[1] >> 40), (byte)(arr[1] >> 32), (byte)(arr[1] >> 24), (byte)(arr[1] >> 16), (byte)(arr[1] >> 8), (byte)(arr[1]));
            return guid;
        }
    }
}
