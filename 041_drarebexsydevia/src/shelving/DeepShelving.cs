/*
 * Marks deep shelving with its own ulong pair and Guid. checkType accepts an id only when
 * Shelving.checkType passes and bCAD.chkObjectData returns 1 for DeepShelvingGuid.
 */
namespace drarebex.sydevia.shelving {

	using System;
	using CyteRel.bCAD4;


	public class DeepShelving: Shelving {
		public static readonly ulong[] GUID = {11517635315854101618ul, 11314453667857964242ul};

		public static readonly Guid DeepShelvingGuid = CyteRel.bCAD4.bCAD.GuidFromUlongs(GUID[0], GUID[1]);
		
		public DeepShelving(): base() {
		}

		public override ulong[] Ulongs {
			get {
				return GUID;
			}
		}
		
		public override Guid _guid {
			get {
				return DeepShelvingGuid;
			}
		}
		
		public static bool checkType(int id) {
			return (Shelving.checkType(id) && bCAD.chkObjectData(id, DeepShelvingGuid) == 1);
		}
	}

}
