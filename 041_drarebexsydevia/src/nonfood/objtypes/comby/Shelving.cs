/*
 * Comby shelving type. It accepts a bCAD object only when that object carries data under its Guid,
 * then reads the common data followed by its own block. On success it records the id and builds
 * its parts. It names a fixed steel material and no wood material.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.comby {
    public class Shelving : NonFoodShelving
    {
        public const string objName = "drarebex.sydevia.nonfood.objtypes.comby.Shelving";

        public static readonly ulong[] GUID = new ulong[] { 3945451685458758394, 12978730936826405394 };
        public static readonly Guid guid = new Guid("36C10F67-6E3C-4afa-B41D-B705D4E92212");

        public Shelving() 
        {}

        static private bool isShelving(int id)
        {
            return (bCAD.chkObjectData(id, guid) == 1);
        }

		protected internal override string getShelvingName()
		{
			return objName;
		}

        public override ulong[] getGUID()
        {
			// A new array on each call keeps callers from altering the static GUID.
			ulong[] res = new ulong[] { 
				(ulong)GUID[0],
				(ulong)GUID[1]};
			return res;
		}

		protected internal override bool createDataFromBCAD(int id)
		{
			if (!isShelving(id))
				return false;

			getCommonDataFromBCAD(id);
			byte[] m_dt = bCAD.getObjectData(id, guid);
			if (!readData(m_dt))
				return false;
			m_id = id;
			fillObjects();
			return true;
		}

        public override string getSteelMaterialGUID()
        {
            return "{1B7DC3B4-9AD9-429b-967F-30C1258974F9}";
        }

        public override string getWoodMaterialGUID()
        {
            return null;
        }

    }
}
