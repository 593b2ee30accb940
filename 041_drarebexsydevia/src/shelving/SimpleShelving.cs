/*
 * A Shelving subtype identified by a fixed GUID, exposed both as a two-ulong pair and as the Guid
 * built from it. checkType accepts an id only when the base Shelving check passes and
 * bCAD.chkObjectData returns 1 for this GUID.
 */
using System;
using System.Runtime.InteropServices;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
    public class SimpleShelving : drarebex.sydevia.shelving.Shelving
    {
        public SimpleShelving() 
        { 
        
        }

        public static readonly ulong[] GUID = new ulong[] { 5808548094810407942ul, 10925996860615201681ul };
        public static readonly Guid SimpleShelvingGuid = bCAD.GuidFromUlongs(GUID[0], GUID[1]);

        public override ulong[] Ulongs
        {
            get
            {
                return GUID;
            }
        }

        public override System.Guid _guid
        {
            get
            {
                return SimpleShelvingGuid;
            }
        }

        public static bool checkType(int id)
        {            
            // The && short-circuits, so chkObjectData is not called for ids that fail the base
            // check.
            return Shelving.checkType(id)
                && bCAD.chkObjectData(id, SimpleShelvingGuid) == 1;
        }
    }
}
