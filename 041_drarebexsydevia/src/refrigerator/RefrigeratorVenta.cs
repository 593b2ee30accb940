/*
 * Marks the "venta" refrigerator type by its own GUID and recognises drawing objects that pass the
 * base refrigerator check and also carry that GUID as object data.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.refrigerator {
    public class RefrigeratorVenta : Refrigerator {        
        public static readonly ulong[] GUID = { 0x1418599a53e24424, 0xaf49948069fbb7e0 }; //-- venta
        public static readonly Guid VentaGuid = new Guid("1418599A-53E2-4424-AF49-948069FBB7E0");

        /// <summary>
        /// venta
        /// </summary>
        public RefrigeratorVenta() { }



        public override ulong[] Ulongs { get { return GUID; } }        
        public override Guid _guid { get { return VentaGuid; } }
        
        /// <summary>
        /// True only when the base refrigerator check passes and the object data query for
        /// VentaGuid returns exactly 1; any other return value counts as not a match.
        /// </summary>
        public static bool checkType(int id) {
            return Refrigerator.checkType(id)
                && CyteRel.bCAD4.bCAD.chkObjectData(id, VentaGuid) == 1;
        }

    }

}
