/*
 * Pairs a two-part type identifier with an InsPoint rule and serializes the pair as a tagged
 * element: codes 1000 and 1001 carry the two halves as longs, 1200 is followed by the rule's own
 * bytes, and -1 ends the element. read rebuilds a rule and returns null when no insertion point
 * was read or anything throws. updateObjectTform forwards to the held rule.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood
{

   public class InsertRule
   {

      internal const string name = "InsertRule";
      private ulong[] m_type;
      private InsPoint m_ins;

      /// <summary>
      /// Used only by read; m_ins stays null until code 1200 is seen.
      /// </summary>
      private InsertRule()
      {
         m_type = new ulong[2];
      }

      public InsertRule(ulong[] type, InsPoint ins)
      {
         // Copies only the first two entries of type.
         m_type = new ulong[] { type[0], type[1] };
         m_ins = ins;
      }

      public virtual bool isEqualByType(ulong[] type)
      {
         return m_type[0] == type[0] && m_type[1] == type[1];
      }

      public virtual InsPoint getInsPoint()
      {
         return m_ins;
      }

      public virtual void write(SupportClass.MemoryStream stream)
      {
         stream.WriteInt(0);
         stream.WriteString(name);
         // The ulong-to-long cast, and the reverse cast in read, keep the bits unchanged in an
         // unchecked context, so values above long.MaxValue round-trip.
         Utils.writeLong(stream, 1000, (long)m_type[0]);
         Utils.writeLong(stream, 1001, (long)m_type[1]);

         // On reading, the stream is handed to InsPoint.readInsPoint right after this code, and
         // that method starts by reading the rule's element header.
         stream.WriteInt(1200);
         stream.WriteBytes(m_ins.getBytes());
         stream.WriteInt(-1);
      }

      public virtual void updateObjectTform(Tform tf)
      {
         m_ins.updateObjectTform(tf);
      }

      protected internal static InsertRule read(SupportClass.MemoryStream stream, CoordSystem cs)
      {
         int code;
         InsertRule ret = new InsertRule();
         try
         {
            while ((code = stream.ReadInt()) != -1)
            {
               switch (code)
               {
                  case 1000:
                     ret.m_type[0] = (ulong)stream.ReadLong();
                     break;
                  case 1001:
                     ret.m_type[1] = (ulong)stream.ReadLong();
                     break;
                  case 1200:
                     ret.m_ins = InsPoint.readInsPoint(stream, cs);
                     break;
                  default:
                     ElementReader.readWithSkip(code, stream);
                     break;
               }
            }
            // A rule without an insertion point is rejected even when every other field was read.
            if (ret.m_ins == null)
            {
               return null;
            }
         }
         catch (System.Exception)
         {
            return null;
         }
         return ret;
      }
   }
}
