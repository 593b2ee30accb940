/*
 * Identifies one refrigerator subtype by a fixed identifier, given both as two ulongs and as a
 * Guid, and accepts a drawing object only when it passes the base check and carries data under
 * that Guid.
 */
using System;

using CyteRel.bCAD4;

namespace drarebex.sydevia.refrigerator
{
	public class RefrigeratorVersa : Refrigerator
	{
		public static readonly ulong[] GUID = {0xC8A3FD5E95644F6C, 0xBB15E68C043CC0A1};
		public static readonly Guid VersaGuid = new Guid("C8A3FD5E-9564-4f6c-bb15-e68c043cc0a1");


		public RefrigeratorVersa() : base()
		{
		}


		override public ulong[] Ulongs
		{
			get { return GUID; }
		}


		override public Guid _guid
		{
			get { return VersaGuid; }
		}

		new public static bool checkType(int id)
		{
			// The base refrigerator check runs first, so the object-data lookup is done only for
			// ids that already qualify as refrigerators.
			return (Refrigerator.checkType(id) && (bCAD.chkObjectData(id,VersaGuid) == 1));
		}
	}
}
