/*
 * A shelving subtype identified by its own type GUID, which is built from two ulongs. checkType
 * accepts an id only when the base Shelving check passes and chkObjectData reports this GUID by
 * returning 1.
 */
using System;

using drarebex.sydevia.nonfood;
using drarebex.sydevia.nonfood.creator;
using drarebex.sydevia.nonfood.objtypes;

using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
   public class SnakeShelving : Shelving
   {
      public static readonly ulong[] GUID = new ulong[] { 5833479268195257118UL, 12792674102081825384UL };
      public static readonly Guid SnakeShelvingGuid = bCAD.GuidFromUlongs(GUID[0], GUID[1]);

      public SnakeShelving()
         : base()
      {
      }

      /// <summary>
      /// Ulongs and _guid both expose this subtype's identifier.
      /// </summary>
      public override ulong[] Ulongs
      {
         get
         {
            return GUID;
         }
      }

      public override Guid _guid
      {
         get
         {
            return SnakeShelvingGuid;
         }
      }

      public static bool checkType(int id)
      {
         return Shelving.checkType(id) && bCAD.chkObjectData(id, SnakeShelvingGuid) == 1;
      }
   }
}
