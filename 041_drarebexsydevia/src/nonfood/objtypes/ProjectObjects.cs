/*
 * Static slots shared by the non-food tools: the image folder, the shelving list and two
 * materials, all null until assigned.
 */
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes;


namespace drarebex.sydevia.nonfood.objtypes {
    public class ProjectObjects
    {
        public static string path = null;

        public static ShelvingList m_shelving = null;
        public static Material m_metalMat = null;
        public static Material m_woodMat = null;
    }
}
