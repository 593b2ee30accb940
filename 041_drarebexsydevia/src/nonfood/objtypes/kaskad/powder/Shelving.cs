/*
 * Powder shelving type: it supplies its class name, its data GUID and a steel material GUID, has
 * no wood material, and loads itself from a bCAD object. Its own data block is read from the slot
 * keyed by guid and parsed by the base class's readData.
 */
using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.creator;
using drarebex.sydevia.nonfood.objtypes.kaskad;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
    /// <summary>
    /// Summary description for Shelving.
    /// </summary>
    public class Shelving : NonFoodShelving
    {
        public static readonly Guid guid=
            new Guid("2B0E9DAC-2D4E-46e3-9E7B-322B66BDC997");
        public static readonly ulong[] GUID = 
            new ulong[] { 3102590556124890851, 11419776442116721047 };

        public const string objName = 
            "drarebex.sydevia.nonfood.objtypes.kaskad.powder.Shelving";

        public Shelving()
        {
        }

        private static bool isShelving(int id)
        {
            return bCAD.chkObjectData(id, guid) == 1;
        }

        protected internal override string getShelvingName()
        {
            return objName;
        }

        /// <summary>
        /// Returns a fresh array, so callers cannot change the shared GUID values.
        /// </summary>
        public override ulong[] getGUID()
        {
            return new ulong[] { GUID[0], GUID[1] };
        }

        /// <summary>
        /// Order matters: common data is read first, then the own block, then m_id is set, which
        /// fillObjects needs to scan the shelving group. Any failure returns false before m_id is
        /// assigned.
        /// </summary>
        protected internal override bool createDataFromBCAD(int id)
        {
            if (!isShelving(id))
            {
                return false;
            }
            getCommonDataFromBCAD(id);
            byte[] b = bCAD.getObjectData(id, guid);
            if (!readData(b))
            {
                return false;
            }
            m_id = id;
            fillObjects();
            return true;
        }

        public override string getSteelMaterialGUID()
        {
            return "{1491A6B3-3918-420e-BA3D-C5B0EC8B7185}";
        }

        public override string getWoodMaterialGUID()
        {
            return null;
        }
    }
}
