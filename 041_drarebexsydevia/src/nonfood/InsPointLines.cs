/*
 * An insertion rule that snaps the cursor to the nearest of a set of line segments. Segments are
 * kept in local coordinates inside LineObj and mapped to world coordinates through m_tf when added
 * or read, and through a new transform whenever updateObjectTform is called. getInsertPoint
 * projects the cursor and every segment into integer screen coordinates, picks the segment closest
 * on screen, finds the foot parameter t along it, clamps t to the segment ends, and interpolates
 * between the world endpoints. The direction is always returned as NaN. getBytes and read use the
 * tagged format, with code 10 for the segment list and -1 as terminator.
 */
using System;
using System.Collections;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood
{

   public class InsPointLines : InsPoint
   {

      /// <summary>
      /// InsPoint.readInsPoint compares element names against this string to choose this class.
      /// </summary>
      internal const string objName = "InsPointLines";

      private const string childObjName = "LineObj";

      /// <summary>
      /// Holds only LineObj instances.
      /// </summary>
      private ArrayList m_list;

      public InsPointLines(Tform objTf)
         : base(objTf)
      {
         m_list = new ArrayList();
      }

      public override byte[] getBytes()
      {
         SupportClass.MemoryStream res = new SupportClass.MemoryStream();
         // The header (0 plus name) is what getElementName expects. The segment count follows
         // under code 10, then one child element per segment, then -1.
         res.WriteInt(0);
         res.WriteString(objName);

         Utils.writeInt(res, 10, m_list.Count);
         IEnumerator enu = m_list.GetEnumerator();
         while (enu.MoveNext())
         {
            LineObj item = (LineObj)enu.Current;
            item.write(res);
         }
         res.WriteInt(-1);
         return Utils.getBytes(res);
      }

      /// <summary>
      /// Reads codes until -1. Code 10 introduces a count of child elements, and each must be named
      /// LineObj and read successfully. Another code-10 block would append more segments. Other
      /// codes are skipped, and a mismatch, a failed child read or an exception returns false.
      /// </summary>
      protected internal override bool read(SupportClass.MemoryStream data)
      {
         try
         {
            while (true)
            {
               int code = data.ReadInt();
               if (code == -1)
               {
                  break;
               }
               switch (code)
               {
                  case 10:
                     int count = data.ReadInt();
                     for (int i = 0; i < count; i++)
                     {
                        if (!ElementReader.getElementName(data).Equals(childObjName))
                        {
                           return false;
                        }
                        LineObj lnObj = new LineObj(this);
                        if (!lnObj.read(data))
                        {
                           return false;
                        }
                        // The stream holds local coordinates, so world coordinates are derived
                        // right after each segment is read.
                        lnObj.toWrdCoord(m_tf);
                        m_list.Add(lnObj);
                     }
                     break;
                  default:
                     ElementReader.readWithSkip(code, data);
                     break;
               }
            }
         }
         catch (Exception)
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// The endpoints are given in local coordinates and copied into the new LineObj.
      /// </summary>
      public virtual void addLine(double[] start, double[] end)
      {
         LineObj ln = new LineObj(this, start, end);
         ln.toWrdCoord(m_tf);
         m_list.Add(ln);
      }

      /// <summary>
      /// Every segment is re-mapped with tf itself, then m_tf is reset to identity and combined
      /// with tf, so later additions use the same transform.
      /// </summary>
      public override void updateObjectTform(Tform tf)
      {
         IEnumerator enu = m_list.GetEnumerator();
         while (enu.MoveNext())
         {
            LineObj item = (LineObj)enu.Current;
            item.toWrdCoord(tf);
         }
         m_tf.identity();
         m_tf.tformTform(m_tf, tf);
      }

      /// <summary>
      /// The cursor's world point is projected with the view transform and rounded to integer
      /// screen coordinates.
      /// </summary>
      public override void getInsertPoint(Tform scrViewTf, double[] wrdPoint, double[] resPoint, double[] resDir)
      {
         double[] scrPointD = new double[3];
         int[] scrPointI = new int[3];
         scrViewTf.tformVector(scrPointD, wrdPoint, false);
         convertToIntCoord(scrPointI, scrPointD);

         // With no lines there is nothing to snap to: the cursor point is kept, with no direction.
         LineObj ln = getNearestLine(scrViewTf, scrPointI);
         if (ln == null)
         {
            Array.Copy(wrdPoint, resPoint, 3);
            resDir[0] = Double.NaN;
            return;
         }

         // perpPoint is the cursor shifted by the segment vector rotated a quarter turn, so perp
         // equals (lnVec.y, -lnVec.x).
         int[] perpPoint = new int[] { scrPointI[0] + ln.endScr[1] - ln.startScr[1],
                        scrPointI[1] - ln.endScr[0] + ln.startScr[0] };

         int[] perp = sub(perpPoint, scrPointI);
         int[] dr = sub(ln.startScr, scrPointI);
         int[] lnVec = sub(ln.endScr, ln.startScr);

         // t solves cursor + s*perp = start + t*lnVec. Example: start (0,0), end (10,0) and cursor
         // (4,3) give perp (0,-10) and dr (-4,-3), so t = -40 / -100 = 0.4. The denominator is
         // minus the squared segment length.
         double t = (double)(perp[0] * dr[1] - perp[1] * dr[0]) / (double)(perp[1] * lnVec[0] - perp[0] * lnVec[1]);

         // A zero-length segment makes the denominator zero, so that case is checked first. The t
         // computed in screen space is then reused to interpolate the world endpoints.
         if ((lnVec[0] == 0 && lnVec[1] == lnVec[0]) || t <= 0) //len of line is zero or nearest end is start
         {
            resPoint[0] = ln.startWrd[0];
            resPoint[1] = ln.startWrd[1];
            resPoint[2] = ln.startWrd[2];
         }
         else if (t >= 1) //nearest end is end
         {
            resPoint[0] = ln.endWrd[0];
            resPoint[1] = ln.endWrd[1];
            resPoint[2] = ln.endWrd[2];
         }
         else //middle of the line
         {
            resPoint[0] = t * (ln.endWrd[0] - ln.startWrd[0]) + ln.startWrd[0];
            resPoint[1] = t * (ln.endWrd[1] - ln.startWrd[1]) + ln.startWrd[1];
            resPoint[2] = t * (ln.endWrd[2] - ln.startWrd[2]) + ln.startWrd[2];
         }
         // A NaN first component tells callers that this rule supplies no direction.
         resDir[0] = Double.NaN;
      }

      /// <summary>
      /// Each segment's screen coordinates are refreshed as a side effect, which getInsertPoint
      /// relies on afterwards. Ties keep the earlier segment, and an empty list returns null.
      /// </summary>
      private LineObj getNearestLine(Tform tf, int[] coord)
      {
         IEnumerator enu = m_list.GetEnumerator();
         LineObj line;
         LineObj nearest = null;
         double curDist = Double.MaxValue;

         while (enu.MoveNext())
         {
            line = (LineObj)enu.Current;
            line.toScreenCoord(tf);
            double dist = getDistance(line, coord);
            if (dist < curDist)
            {
               curDist = dist;
               nearest = line;
            }
         }
         return nearest;
      }

      /// <summary>
      /// Point-to-segment distance in screen pixels. Example with segment (0,0)-(10,0): the point
      /// (13,4) gives c1 130 &gt;= c2 100, so the distance to the end is 5; the point (4,3) gives b
      /// 0.4 and a distance of 3.
      /// </summary>
      private double getDistance(LineObj line, int[] coord)
      {
         int[] l = sub(line.endScr, line.startScr);
         int[] pl = sub(coord, line.startScr);

         double c1 = dot(pl, l);

         if (c1 <= 0)
         {
            return getLen(pl);
         }

         double c2 = dot(l, l);
         if (c2 <= c1)
         {
            return getLen(sub(coord, line.endScr));
         }

         double b = c1 / c2;

         double[] pb = new double[] { b * l[0] - pl[0], b * l[1] - pl[1] };
         return Math.Sqrt(pb[0] * pb[0] + pb[1] * pb[1]);

      }

      /// <summary>
      /// One segment at three stages: local start/end, world startWrd/endWrd from toWrdCoord, and
      /// integer screen startScr/endScr from toScreenCoord. Each stage is derived from the previous
      /// one.
      /// </summary>
      private class LineObj
      {

         private void InitBlock(drarebex.sydevia.nonfood.InsPointLines enclosingInstance)
         {
            this.enclosingInstance = enclosingInstance;
         }

         private drarebex.sydevia.nonfood.InsPointLines enclosingInstance;
         internal double[] start;
         internal double[] end;
         
         internal double[] startWrd;
         internal double[] endWrd;
         internal int[] startScr;
         internal int[] endScr;
         
         public InsPointLines Enclosing_Instance
         {
            get
            {
               return enclosingInstance;
            }

         }
         
         public LineObj(drarebex.sydevia.nonfood.InsPointLines enclosingInstance)
         {
            InitBlock(enclosingInstance);
            start = new double[3];
            end = new double[3];
            startWrd = new double[3];
            endWrd = new double[3];
            startScr = new int[3];
            endScr = new int[3];

         }
         
         /// <summary>
         /// Copies only the first three components of s and e.
         /// </summary>
         public LineObj(drarebex.sydevia.nonfood.InsPointLines enclosingInstance, double[] s, double[] e)
         {
            InitBlock(enclosingInstance);
            LineObj enclosing_instance = this;
            double[] arr1 = new double[3]; arr1[0] = s[0]; arr1[1] = s[1]; arr1[2] = s[2];
            enclosing_instance.start = arr1;
            LineObj enclosing_instance1 = this;
            double[] arr2 = new double[3]; arr2[0] = e[0]; arr2[1] = e[1]; arr2[2] = e[2];
            enclosing_instance1.end = arr2;
            startWrd = new double[3];
            endWrd = new double[3];
            startScr = new int[3];
            endScr = new int[3];
         }
         
         /// <summary>
         /// Maps the local endpoints into world coordinates through tf.
         /// </summary>
         public virtual void toWrdCoord(Tform tf)
         {
            tf.tformVector(startWrd, start, true);
            tf.tformVector(endWrd, end, true);
         }
         
         /// <summary>
         /// Projects the world endpoints through the view transform and rounds them with the
         /// enclosing instance's convertToIntCoord; tmp is reused for both endpoints.
         /// </summary>
         public virtual void toScreenCoord(Tform tf)
         {
            double[] tmp = new double[3];
            tf.tformVector(tmp, startWrd, false);
            Enclosing_Instance.convertToIntCoord(startScr, tmp);
            tf.tformVector(tmp, endWrd, false);
            Enclosing_Instance.convertToIntCoord(endScr, tmp);
         }
         
         /// <summary>
         /// Codes 100-102 hold the start and 200-202 the end. All six lie in the double range, so
         /// readers that don't handle them can skip them.
         /// </summary>
         public virtual void write(SupportClass.MemoryStream ms)
         {
            ms.WriteInt(0);
            ms.WriteString(childObjName);
            Utils.writeDouble(ms, 100, start[0]);
            Utils.writeDouble(ms, 101, start[1]);
            Utils.writeDouble(ms, 102, start[2]);

            Utils.writeDouble(ms, 200, end[0]);
            Utils.writeDouble(ms, 201, end[1]);
            Utils.writeDouble(ms, 202, end[2]);
            ms.WriteInt(-1);
         }
         
         /// <summary>
         /// Any coordinate whose code is absent keeps its initial 0, unknown codes are skipped, and
         /// an exception returns false.
         /// </summary>
         public virtual bool read(SupportClass.MemoryStream ms)
         {
            try
            {
               while (true)
               {
                  int code = ms.ReadInt();
                  if (code == -1)
                  {
                     break;
                  }
                  switch (code)
                  {
                     case 100:
                        start[0] = ms.ReadDouble();
                        break;
                     
                     case 101:
                        start[1] = ms.ReadDouble();
                        break;
                     
                     case 102:
                        start[2] = ms.ReadDouble();
                        break;
                     
                     case 200:
                        end[0] = ms.ReadDouble();
                        break;
                     
                     case 201:
                        end[1] = ms.ReadDouble();
                        break;
                     
                     case 202:
                        end[2] = ms.ReadDouble();
                        break;
                     
                     default:
                        ElementReader.readWithSkip(code, ms);
                        break;
                     
                  }
               }
            }
            catch (System.Exception)
            {
               return false;
            }
            return true;
         }
      }
   }
}
