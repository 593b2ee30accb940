/*
 * Frame shelving type: it recognises and loads its editor objects under its own guid and reports
 * no wood material. Adding the first section also creates a price object and writes the shelving
 * back to the editor.
 */
using System;
using CyteRel.bCAD4;


namespace drarebex.sydevia.nonfood.objtypes.frame
{
	
	public class Shelving:NonFoodShelving
	{
		public const System.String objName = "drarebex.sydevia.nonfood.objtypes.frame.Shelving";
		
		
        public static readonly ulong[] GUID = { 0x5da50b4c88474483L, 0x991d9e6f9ac6dc4fL };
        public static readonly Guid guid = new Guid("5DA50B4C-8847-4483-991D-9E6F9AC6DC4F");
		
		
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
		
		/// <summary>
		/// m_id is assigned only after readData succeeds, and fillObjects runs after that.
		/// </summary>
		protected internal override bool createDataFromBCAD(int id)
		{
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

        /// <summary>
        /// The base call creates the first section, which the price object is then built from at
        /// the same tf. toBCAD runs last, after both exist.
        /// </summary>
        public override void addFirstSection(bCADEditor ctxt, String qualifiedname, int type, Tform tf)
        {
			addFirstSectionBase(ctxt,qualifiedname,type,tf);
			PriceObjectCreator.create(tf, getFirstSection());
            toBCAD();
        }

        public override String getSteelMaterialGUID()
        {
			return "{00000000-0000-0000-0000-000000000000}";
        }

        public override String getWoodMaterialGUID()
        {
			return null;
        }
	}
}
