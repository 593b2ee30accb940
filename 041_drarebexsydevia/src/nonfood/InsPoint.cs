/*
 * Abstract base for insertion-point rules, each a serialized element that maps a cursor point to a
 * snapped point and direction. readInsPoint reads an element name, picks the subclass whose
 * objName equals it, constructs it with the inverse of the coordinate system's transform, and lets
 * the subclass read its own fields. An unknown name, a failed read or any exception yields null.
 * The base keeps the object transform in m_tf and supplies small vector helpers shared by
 * subclasses.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood
{

   public abstract class InsPoint : IInsPointRule
   {

      /// <summary>
      /// Object transform that subclasses apply to their local points; it starts as a new Tform
      /// combined with the constructor's objTf, and subclasses may reset it.
      /// </summary>
      protected internal Tform m_tf;
      protected internal abstract bool read(SupportClass.MemoryStream data);

      public abstract byte[] getBytes();
      public abstract void getInsertPoint(Tform scrViewTf, double[] wrdPoint, double[] resPoint, double[] resDir);
      public abstract void updateObjectTform(Tform tf);

      public InsPoint(Tform objTf)
      {
         m_tf = new Tform();
         m_tf.tformTform(m_tf, objTf);
      }

      public virtual Tform getObjectTform()
      {
         return m_tf;
      }

      private static readonly ulong[] GUID = new ulong[] { 2762320117837481770UL, 13595145933945508543UL };

      /// <summary>
      /// The inverted coordinate-system transform becomes the new rule's object transform. Example:
      /// a name of InsPointLines.objName creates an InsPointLines that then reads its own code-10
      /// list.
      /// </summary>
      public static InsPoint readInsPoint(SupportClass.MemoryStream ms, CoordSystem cs)
      {
         try
         {
            Tform invCsTf = Utils.changeDirInvArr(cs.getTform());
            InsPoint ret = null;

            string elemName = ElementReader.getElementName(ms);
            if (elemName.Equals(InsPointLines.objName))
            {
               ret = new InsPointLines(invCsTf);
            }
            else if (elemName.Equals(InsPointPoints.objName))
            {
               ret = new InsPointPoints(invCsTf);
            }
            else if (elemName.Equals(InsPointPoint.objName))
            {
               ret = new InsPointPoint(invCsTf);
            }
            else if (elemName.Equals(InsPointPointTform.objName))
            {
               ret = new InsPointPointTform(invCsTf);
            }
            else if (elemName.Equals(InsPointPointsDir.objName))
            {
               ret = new InsPointPointsDir(invCsTf);
            }
            else if (elemName.Equals(InsPointLinesDir.objName))
            {
               ret = new InsPointLinesDir(invCsTf);
            }
            else
            {
               return null;
            }
            if (!ret.read(ms))
            {
               return null;
            }
            return ret;
         }
         catch (Exception)
         {
            return null;
         }
      }

      /// <summary>
      /// Rounds by adding 0.5 and truncating toward zero: 2.4 gives 2 and 2.5 gives 3, but -1.9
      /// gives -1.
      /// </summary>
      protected internal virtual void convertToIntCoord(int[] dst, double[] src)
      {
         for (int i = 0; i < src.Length; ++i)
         {
            dst[i] = (int)(src[i] + 0.5);
         }
      }

      /// <summary>
      /// Both sub overloads fill only x and y; the third component stays 0.
      /// </summary>
      protected internal virtual double[] sub(double[] end, double[] start)
      {
         double[] res = new double[3];
         res[0] = end[0] - start[0];
         res[1] = end[1] - start[1];
         return res;
      }

      protected internal virtual int[] sub(int[] end, int[] start)
      {
         int[] res = new int[3];
         res[0] = end[0] - start[0];
         res[1] = end[1] - start[1];
         return res;
      }

      /// <summary>
      /// A zero-length vector divides by zero here, and every component becomes NaN.
      /// </summary>
      protected internal virtual void norm3D(double[] vec)
      {
         double len = Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);
         vec[0] /= len;
         vec[1] /= len;
         vec[2] /= len;
      }

      protected internal virtual void norm(double[] vec2D)
      {
         double len = Math.Sqrt(vec2D[0] * vec2D[0] + vec2D[1] * vec2D[1]);
         vec2D[0] /= len;
         vec2D[1] /= len;
      }

      protected internal virtual double getLen(double[] v)
      {
         return Math.Sqrt(v[0] * v[0] + v[1] * v[1]);
      }

      protected internal virtual double getLen(int[] v)
      {
         return Math.Sqrt(v[0] * v[0] + v[1] * v[1]);
      }

      /// <summary>
      /// 2D dot product computed in int arithmetic before it is widened to double.
      /// </summary>
      protected internal virtual double dot(int[] v1, int[] v2)
      {
         return v1[0] * v2[0] + v1[1] * v2[1];
      }

      /// <summary>
      /// Copies dir and inv element by element for src.dir.Length entries, so dst must have arrays
      /// at least that long.
      /// </summary>
      protected internal virtual void copyTform(Tform dst, Tform src)
      {
         for (int i = 0; i < src.dir.Length; ++i)
         {
            dst.dir[i] = src.dir[i];
            dst.inv[i] = src.inv[i];
         }
      }
   }
}
