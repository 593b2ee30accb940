/*
 * Describes a stainless shelving type identified by one GUID, kept both as two ulong halves and as
 * a Guid with the same hex digits. createDataFromBCAD loads an object only if it carries data
 * under that GUID. It reads common data first, then the GUID's data block, and sets m_id and calls
 * fillObjects only after readData succeeds.
 */
using System;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless {

    public class Shelving : NonFoodShelving {

        public const String objName = "drarebex.sydevia.nonfood.objtypes.kaskad.stainless.Shelving";

        public static readonly ulong[] GUID = { 0x6F87AD74228A40C8UL, 0x883193DC386FA363UL };
        public static readonly Guid guid = new Guid( "6f87ad74-228a-40c8-8831-93dc386fa363" );

        public Shelving() { }

        static bool isShelving( int id ) {
            return CyteRel.bCAD4.bCAD.chkObjectData( id, guid ) == 1;
        }

        override protected internal String getShelvingName() {
            return objName;
        }

        /// <summary>
        /// Returns a fresh array, so callers cannot change the static GUID.
        /// </summary>
        override public ulong[] getGUID() {
            ulong[] guid = new ulong[] { GUID[0], GUID[1] };
            return guid;
        }

        override protected internal bool createDataFromBCAD( int id ) {
            if ( !isShelving( id ) )
                return false;
            getCommonDataFromBCAD( id );
            byte[] data = CyteRel.bCAD4.bCAD.getObjectData( id, guid );
            if ( !readData( data ) ) {
                return false;
            }
            m_id = id;
            fillObjects();
            return true;
        }

        public override String getSteelMaterialGUID() {
            return "{3821C1EA-AAC8-4ea7-9D88-BF93FA6676CE}";
        }

        public override string getWoodMaterialGUID() {
            return null;
        }
    }
}
