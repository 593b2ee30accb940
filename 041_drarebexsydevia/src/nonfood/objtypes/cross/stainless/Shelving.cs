/*
 * Cross stainless shelving type: it recognises editor objects carrying data under its guid,
 * rebuilds its state from them, and reports a fixed steel material GUID and no wood material.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.cross.stainless
{
	
	public class Shelving:NonFoodShelving
	{
		public const System.String objName = "drarebex.sydevia.nonfood.objtypes.cross.stainless.Shelving";
		
		/// <summary>
		/// Holds the same identifier as guid, split into two 64-bit halves. getGUID hands out a
		/// copy, so callers cannot change this array.
		/// </summary>
		public static readonly ulong[] GUID = { 0xC1B269F09F2D4d59L, 0x89220FA661719BBFL };
		public static readonly Guid guid = new Guid("C1B269F0-9F2D-4d59-8922-0FA661719BBF");
		
		
		public Shelving():base()
		{
		}
		
		private static bool isShelving(int id)
		{
			return (CyteRel.bCAD4.bCAD.chkObjectData(id, Shelving.guid) == 1)?true:false;
		}
		
		protected internal override System.String getShelvingName()
		{
			return objName;
		}
		
		override public ulong[] getGUID()
		{
			ulong[] ret = new ulong[2];
			ret[0] = GUID[0];
			ret[1] = GUID[1];
			
			return ret;
		}
		
		protected internal override bool createDataFromBCAD(int id)
		{
			// Loads only objects whose data check under guid returns 1. m_id is set after readData
			// succeeds and before fillObjects, so a failed read leaves it as it was.
			if (!isShelving(id))
				return false;

            getCommonDataFromBCAD(id);
            byte[] data = CyteRel.bCAD4.bCAD.getObjectData(id, guid);
            if (!readData(data))
                return false;

            m_id = id;

            fillObjects();
            return true;
		}


        public override String getSteelMaterialGUID()
        {
            return "{3821C1EA-AAC8-4ea7-9D88-BF93FA6676CE}";
        }

        public override String getWoodMaterialGUID()
        {
			return null;
        }
	}
}
