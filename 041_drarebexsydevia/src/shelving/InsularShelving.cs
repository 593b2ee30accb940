/*
 * A Shelving subtype identified by a fixed pair of ulongs that bCAD.GuidFromUlongs turns into a
 * Guid. Ulongs and _guid both return this identity.
 */
using CyteRel.bCAD4;
using System;

namespace drarebex.sydevia.shelving {
    public class InsularShelving : Shelving {
        public static readonly ulong[] GUID = { 6372102392203529631UL, 12447367930616464090UL };

        public static readonly Guid InsularShelvingGuid = bCAD.GuidFromUlongs(GUID[0], GUID[1]);

        public InsularShelving() {
        }

        public override ulong[] Ulongs {
            get {
                return GUID;
            }
        }

        public override Guid _guid {
            get {
                return InsularShelvingGuid;
            }
        }

        /// <summary>
        /// Hides the base check. An id passes only when Shelving.checkType passes and chkObjectData
        /// returns 1 for this Guid.
        /// </summary>
        new public static bool checkType(int id) {
            return Shelving.checkType(id)
                && bCAD.chkObjectData(id, InsularShelvingGuid) == 1;
        }
    }
}
