/*
 * Shelving type recognized by a fixed GUID attached to bCAD object data. createDataFromBCAD
 * rejects objects without that GUID. For the rest it reads the common data, then this type's data
 * block, and only if that block parses does it store the ID and build the child objects.
 */
using System;
using drarebex.sydevia.nonfood.objtypes.cross.stainless;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes.kaskad.stainless;

namespace drarebex.sydevia.nonfood.objtypes
{

	public class ForteShelving : NonFoodShelving
	{
		public const string objName = "ForteShelving";
		/// <summary>
		/// Holds the same value as guid below, split into two 64-bit halves.
		/// </summary>
		public static readonly ulong[] GUID = new ulong[]{0x4EEE7F75EA934101L, 0xBCF61E7C3530ED40L};
		public static readonly System.Guid guid = new System.Guid("4EEE7F75-EA93-4101-BCF6-1E7C3530ED40");

		public ForteShelving()
		{
		}

		private static bool isForteShelving(int id)
		{
			return bCAD.chkObjectData(id, guid) == 1;
		}

		protected internal override System.String getShelvingName()
		{
			return objName;
		}

		public override ulong[] getGUID()
		{
			// Returns a new array on each call, so changes a caller makes to it leave GUID
			// unchanged.
			ulong[] buf;
			ulong[] tmpArray = new ulong[2];
			tmpArray[0] = GUID[0];
			tmpArray[1] = GUID[1];
			buf = tmpArray;
			return buf;
		}

		protected internal override bool createDataFromBCAD(int id)
		{
			if (!isForteShelving(id)) {
				return false;
			}
			getCommonDataFromBCAD(id);
			byte[] buf = bCAD.getObjectData(id, guid);
			if (!readData(buf)) {
				return false;
			} else {
				m_id = id;
				fillObjects();
				return true;
			}
		}



		public override string getSteelMaterialGUID()
		{
			return "{1491A6B3-3918-420e-BA3D-C5B0EC8B7185}";
		}

		public override string getWoodMaterialGUID()
		{
			// No wood material for this shelving type.
			return null;
		}
	}
}
