/*
 * An insertion point fixed at one stored location. p holds local coordinates and pWrd the same
 * point in world coordinates. read, setPoint and updateObjectTform all recompute pWrd from p
 * through a Tform. The bytes are tagged fields 100 to 102 for p's coordinates, ended by -1.
 * getInsertPoint ignores the cursor and always returns pWrd.
 */
namespace drarebex.sydevia.nonfood
{
	using System;
	using CyteRel.bCAD4;

	public class InsPointPoint : InsPoint
    {
		internal const string objName = "InsPointPoint";
		private const string childObjName = "PointObj";
		internal double[] p = null;
		internal double[] pWrd = null;

		public InsPointPoint(Tform objTf) : base(objTf)
		{
			p = new double[3];
			pWrd = new double[3];
		}

		public override byte[] getBytes()
		{
			SupportClass.MemoryStream mStr = new SupportClass.MemoryStream();
			Utils.writeString(mStr, 0, objName);
			Utils.writeDouble(mStr, 100, p[0]);
			Utils.writeDouble(mStr, 101, p[1]);
			Utils.writeDouble(mStr, 102, p[2]);
			// -1 ends the record; read stops on it.
			mStr.WriteInt(-1);

			return Utils.getBytes(mStr);
		}
		
		public virtual void toWrdCoord(Tform tf)
		{
			tf.tformVector(pWrd, p, true);
		}

		protected internal override bool read(SupportClass.MemoryStream data)
		{
			int code;
			try
			{
				while((code = data.ReadInt()) != -1)
				{
					switch(code)
					{
						case 100:
							p[0] = data.ReadDouble();
							break;
						case 101:
							p[1] = data.ReadDouble();
							break;
						case 102:
							p[2] = data.ReadDouble();
							break;
						default:
							// Unknown tags are skipped so that records carrying extra fields still
							// load.
							ElementReader.readWithSkip(code, data);
							break;
					}
				}
			}
			catch(System.Exception)
			{
				// On any read error the method returns false before pWrd is recomputed.
				return false;
			}

			toWrdCoord(m_tf);

			return true;
		}

		public virtual void setPoint(double[] p)
		{
			this.p[0] = p[0];
			this.p[1] = p[1];
			this.p[2] = p[2];

			toWrdCoord(m_tf);
		}

		public override void updateObjectTform(Tform tf)
		{
			toWrdCoord(tf);
			m_tf.identity();

			m_tf.tformTform(m_tf, tf);
		}

		public override void getInsertPoint(Tform scrViewTf, double[] wrdPoint, double[] resPoint, double[] resDir)
		{
			resPoint[0] = pWrd[0];
			resPoint[1] = pWrd[1];
			resPoint[2] = pWrd[2];

			// Only the first direction component is written, set to NaN; the other two keep
			// whatever the caller passed in.
			resDir[0] = double.NaN;
		}
    }
}
