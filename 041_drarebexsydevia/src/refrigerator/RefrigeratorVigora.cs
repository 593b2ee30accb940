/*
 * Concrete refrigerator type: it supplies the ulong pair written as the record header and the Guid
 * under which the record is stored. checkType needs both the shared vertex tag and data under
 * VigoraGuid, which keeps it apart from the sibling types probed in Refrigerator.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.refrigerator
{
    public class RefrigeratorVigora : Refrigerator
    {
        public static readonly ulong[] GUID = new ulong[]
        {
            18225018487289824744UL,
            11542964678583796505UL
        };

        public static readonly System.Guid VigoraGuid = new System.Guid("FCEC45C0-FFD6-45e8-A030-D937C9DE4319");

        public RefrigeratorVigora()
        {
        }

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
                return VigoraGuid;
            }
        }

        public static bool checkType(int id)
        {
            return Refrigerator.checkType(id) && (bCAD.chkObjectData(id, VigoraGuid) == 1);
        }
    }
}
