/*
 * An insert point that keeps two extra transforms, left and right, beside the object transform of
 * InsPoint, and decides which side a cursor is closer to on screen. The left and right transforms
 * are held as private copies on the way in and out. getBytes serialises them as tagged blocks and
 * read rebuilds them. Both must be set, through setObjectTforms or read, before the side tests
 * run. getInsertPoint yields no position, only NaN.
 */
using System;

using CyteRel.bCAD4;


namespace drarebex.sydevia.nonfood
{
    public class InsPointPointTform: InsPoint
    {
        internal const String objName = "InsPointPointTform";

        private Tform m_leftTf;
        private Tform m_rightTf;
		
		public InsPointPointTform(Tform objTf):
            base(objTf)
        {
            m_leftTf = null;
            m_rightTf = null;
		}

        public virtual void setObjectTforms(Tform leftTf, Tform rightTf)
		{
            // Copies are stored so that later changes to the caller's transforms do not move these
            // points.
            m_leftTf = getTformCopy(leftTf);
            m_rightTf = getTformCopy(rightTf);
		}

        private Tform getTformCopy(Tform src)
        {
            Tform tf = new Tform();
            copyTform(tf, src);
            return tf;
        }

        /// <summary>
        /// Returns a copy, so callers cannot alter the stored transform.
        /// </summary>
        public virtual Tform getLeftTform()
		{
            return getTformCopy(m_leftTf);
		}

        public virtual Tform getRightTform()
		{
            return getTformCopy(m_rightTf);
		}

		/// <summary>
		/// Only the object transform is updated: the stored left and right transforms stay as they
		/// are when the object transform changes.
		/// </summary>
		public override void updateObjectTform(Tform tf)
		{
            copyTform(m_tf, tf);
		}

        public override byte[] getBytes()
		{
            SupportClass.MemoryStream stream = new SupportClass.MemoryStream();
            // Layout: the name, then 1200 opens the left transform and 1600 and 1601 carry its dir
            // and inv arrays, each preceded by its length. 1201 opens the right transform with
            // 1602 and 1603, and -1 ends the record.
            Utils.writeString(stream, 0, objName);
            
            stream.WriteInt(1200);

            stream.WriteInt(1600);
            stream.WriteInt(m_leftTf.dir.Length);
            stream.WriteDoubles(m_leftTf.dir);

            stream.WriteInt(1601);
            stream.WriteInt(m_leftTf.inv.Length);
            stream.WriteDoubles(m_leftTf.inv);

            stream.WriteInt(1201);

            stream.WriteInt(1602);
            stream.WriteInt(m_rightTf.dir.Length);
            stream.WriteDoubles(m_rightTf.dir);

            stream.WriteInt(1603);
            stream.WriteInt(m_rightTf.inv.Length);
            stream.WriteDoubles(m_rightTf.inv);

            stream.WriteInt(-1);

            return Utils.getBytes(stream);
        }
		
        protected internal override bool read(SupportClass.MemoryStream data)
		{
			int id = 0;
			int len = 0;

            try
            {
                // The marker 1200 or 1201 must come before its array tags, because those tags read
                // into the arrays of the transform the marker creates.
                while ((id = data.ReadInt()) != -1)
                {
                    switch (id)
                    {
                        case 1200:
                            m_leftTf = new Tform();
                            break;
                        case 1201:
                            m_rightTf = new Tform();
                            break;
                        case 1600:
                            len = data.ReadInt();
                            // ReadDoubles fills the existing array of a new Tform, so len must not
                            // exceed that array's size.
                            data.ReadDoubles(m_leftTf.dir, 0, len);
                            break;
                        case 1601:
                            len = data.ReadInt();
                            data.ReadDoubles(m_leftTf.inv, 0, len);
                            break;
                        case 1602:
                            len = data.ReadInt();
                            data.ReadDoubles(m_rightTf.dir, 0, len);
                            break;
                        case 1603:
                            len = data.ReadInt();
                            data.ReadDoubles(m_rightTf.inv, 0, len);
                            break;
                        default:
                            // Unknown tags go to ElementReader.readWithSkip, so extra blocks in
                            // the record are passed over.
                            ElementReader.readWithSkip(id, data);
                            break;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // An exception, such as data ending before -1 or an array tag arriving before its
                // marker, gives false, possibly with one transform already replaced.
                return false;
            }
        }

        private bool isLeftGreaterThenRight(Tform scrViewTf, double[] wrdPoint)
        {
            double[] scrPoint = new double[3];
            scrViewTf.tformVector(scrPoint, wrdPoint);

            double[] p1 = new double[3];
            double[] p2 = new double[3];

            // p1 and p2 start at the origin. Each side transform maps it, then m_tf with the true
            // flag, then the view into screen space.
            m_leftTf.tformVector(p1, p1);
            m_rightTf.tformVector(p2, p2);
            m_tf.tformVector(p1, p1, true);
            m_tf.tformVector(p2, p2, true);
            scrViewTf.tformVector(p1, p1);
            scrViewTf.tformVector(p2, p2);

            p1 = sub(p1, scrPoint);
            p2 = sub(p2, scrPoint);

            // True when the left point is farther from the cursor on screen than the right point.
            return getLen(p1) > getLen(p2);
        }

        public virtual bool isLeftInsert(Tform scrViewTf, double[] wrdPoint)
        {
            // Equal distances count as a left insert.
            return !isLeftGreaterThenRight(scrViewTf, wrdPoint);
        }

        public virtual bool isRightInsert(Tform scrViewTf, double[] wrdPoint)
        {
            return isLeftGreaterThenRight(scrViewTf, wrdPoint);
        }

        public override void getInsertPoint(Tform scrViewTf, double[] wrdPoint, double[] resPoint, double[] resDir)
        {
            resPoint[0] = Double.NaN;
            resPoint[1] = Double.NaN;
            resPoint[2] = Double.NaN;

            // Only the first direction component is set; the others keep what the caller passed.
            resDir[0] = Double.NaN;
        }
    }//class InsPointPointTform
}//namespace drarebex.sydevia.nonfood
