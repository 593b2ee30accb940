/*
 * Shelving type whose objects are recognized by data stored under one fixed GUID built from two
 * ulongs. createDataFromBCAD rejects objects without that data, reads the common fields, then
 * parses this GUID's bytes with readData. Only after a successful read does it set m_id and call
 * fillObjects.
 */
using System;
using CyteRel.bCAD4;


namespace drarebex.sydevia.nonfood.objtypes.cross.powder
{
	public class Shelving : NonFoodShelving
	{
	  public const string objName = "drarebex.sydevia.nonfood.objtypes.cross.stainless.Shelving";
	  public static readonly ulong[] GUID = new ulong[] { 12480546516441712039, 13705366695871201512 };
	  private static readonly Guid guid = bCAD.GuidFromUlongs(GUID[0], GUID[1]);

	  public Shelving()
	  {
	  }

	  private static bool isShelving(int id)
	  {
		return(bCAD.chkObjectData(id, Shelving.guid) == 1 ? true : false);
	  }

	  protected internal override string getShelvingName()
	  {
		return objName;
	  }

	  public override ulong[] getGUID()
	  {
		ulong[] buf;
		// Returns a new array on each call, so callers cannot change the static GUID.
		buf = new ulong[] { GUID[0], GUID[1] };
		return buf;
	  }

	  protected internal override bool createDataFromBCAD(int id)
	  {
		if(!(isShelving(id)))
		  return false;

		getCommonDataFromBCAD(id);
		byte[] b = bCAD.getObjectData(id, guid);
		if(!(readData(b)))
		  return false;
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
