/*
 * Computes where, and in which direction, an object is inserted by snapping a mouse point to the
 * nearest of a set of points grouped into series, each series with its own direction. Points and
 * directions are stored in object coordinates and converted to world coordinates on add, on read
 * and on transform change. Screen coordinates are computed only during getInsertPoint, which picks
 * a series through getMaxZSeries and then returns the world position of that series' nearest point
 * on screen. getBytes and read share a group-coded layout with nested series and point blocks.
 */
using System;
using System.Collections;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood
{
	public class InsPointPointsDir : InsPoint
	{
		internal const System.String objName = "InsPointPointsDir";
		private const System.String childObjName = "PointDirObj";
		private const System.String childObjCont = "PointDirList";
		
		/// <summary>
		/// Series in the order added; addPoint addresses them by the index addNewSeries returned.
		/// </summary>
		private System.Collections.ArrayList m_list;
		
		public InsPointPointsDir(Tform objTf):base(objTf)
		{
			m_list = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Example: the first call on a new object returns 0, the next returns 1.
		/// </summary>
		public virtual int addNewSeries(double[] dir)
		{
			PointsDir points = new PointsDir(this, dir);
			m_list.Add(points);
			return m_list.Count - 1;
		}
		
		/// <summary>
		/// An index not returned by addNewSeries makes the ArrayList indexer throw.
		/// </summary>
		public virtual void  addPoint(int series, double[] point)
		{
			((PointsDir) m_list[series]).addPoint(point);
		}
		
		//transofrm all data to world coords
		public override void  updateObjectTform(Tform tf)
		{
			// Children are converted with tf directly, before m_tf is replaced.
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while (it.MoveNext())
			{
				PointsDir pDir = (PointsDir) it.Current;
				pDir.updateObjectTform(tf);
			}
			// m_tf is rebuilt from identity and tf, and addPoint and read use it for data that
			// arrives later.
			m_tf.identity();
			this.m_tf.tformTform(m_tf, tf);
		}
		
		public override byte[] getBytes()
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			// Layout: int 0, objName, group 10 with the series count, each PointsDir block, then
			// -1.
			ms.WriteInt(0);
			ms.WriteString(objName);
			Utils.writeInt(ms, 10, m_list.Count);
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while (it.MoveNext())
			{
				PointsDir pDir = (PointsDir) it.Current;
				pDir.write(ms);
			}
			ms.WriteInt(- 1);
			return Utils.getBytes(ms);
		}
		
		protected internal override bool read(SupportClass.MemoryStream data)
		{
			PointsDir pDir;
			
			int groupCode;
			int i, count;
			
			try
			{
				// Reads group codes up to -1; the leading 0 and name must already have been
				// consumed by the caller, and unknown codes are skipped through
				// ElementReader.readWithSkip.
				while ((groupCode = data.ReadInt()) != - 1)
				{
					switch (groupCode)
					{
						
						case 10:  //Collection
							count = data.ReadInt();
							for (i = 0; i < count; i++)
							{
								// A series block with a different name aborts the whole read with
								// false.
								if (!ElementReader.getElementName(data).Equals(childObjCont))
									return false;
								pDir = new PointsDir(this);
								if (!pDir.read(data))
									return false;
								// The world direction is not restored by PointsDir.read, so it is
								// derived here from m_tf.
								pDir.toWrdCoord(m_tf);
								m_list.Add(pDir);
							}
							break;
						
						default: 
							ElementReader.readWithSkip(groupCode, data);
							break;
						
					}
				}
			}
			catch (System.Exception e)
			{
				// Any exception while reading gives false.
				return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Example: {0, 0.0002, -0.5} has 2 components below 0.001.
		/// </summary>
		private int calculateZeroValues(double[] val)
		{
			int zero = 0;
			for (int i = 0; i < val.Length; i++)
			{
				if (System.Math.Abs(val[i]) < .001)
				{
					zero++;
				}
			}
			return zero;
		}
		
		/// <summary>
		/// False only when every series points straight along screen X or Y, meaning two near-zero
		/// components with the third not at index 2. Example: {0,1,0} alone gives false, {0,0,1}
		/// gives true.
		/// </summary>
		private bool workByMaxZ()
		{
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while (it.MoveNext())
			{
				PointsDir pDir = (PointsDir) it.Current;
				if (calculateZeroValues(pDir.m_dirScr) != 2)
				{
					return true;
				}
				if (getNotZeroIdx(pDir.m_dirScr) == 2)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// First index above 0.001 in absolute value, or 0 if none.
		/// </summary>
		private int getNotZeroIdx(double[] val)
		{
			for (int i = 0; i < val.Length; i++)
			{
				if (System.Math.Abs(val[i]) > .001)
				{
					return i;
				}
			}
			return 0;
		}
		
		
		private PointsDir getMaxZSeries(Tform scrViewTf, double[] wrdPoint)
		{
			//fill axix
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			PointsDir pDir;
			PointsDir resPdir = null;
			// Screen directions must be current before workByMaxZ and getNormZ read m_dirScr.
			while (it.MoveNext())
			{
				pDir = (PointsDir) it.Current;
				pDir.toScreenCoord(scrViewTf);
			}
			if (workByMaxZ())
			{
				double maxZ = System.Double.MinValue;
				it.Reset();
				while (it.MoveNext())
				{
					pDir = (PointsDir) it.Current;
					double curZ = pDir.getNormZ();
					// The strict > keeps the earliest series on ties.
					if (curZ > maxZ)
					{
						maxZ = curZ;
						resPdir = pDir;
					}
				}
			}
			else
			{
				//view is orthogonal, lines has only X or Y
				//in and must check by getting point
				it.Reset();
				double[] viewPoint = new double[3];
				//zero is in screen coords now, must be in world
				scrViewTf.tformVector(viewPoint, wrdPoint, false);
				//get world to screen translate
				double[] zero = new double[3];
				// The object-space origin, taken to world with m_tf and then to screen.
				double[] Tzero = zero;
				m_tf.tformVector(Tzero, Tzero, true);
				scrViewTf.tformVector(Tzero, Tzero, false);
				int idx;
				while (it.MoveNext())
				{
					pDir = (PointsDir) it.Current;
					idx = getNotZeroIdx(pDir.m_dirScr);
					// The first series whose axis direction has the same sign as the mouse's
					// offset from that origin wins. Example: directions {0,1,0} and {0,-1,0},
					// origin y 200, mouse y 180: (180-200)*1 = -20 fails and (180-200)*(-1) = 20
					// picks the second.
					if ((viewPoint[idx] - Tzero[idx]) * pDir.m_dirScr[idx] > 0)
					{
						resPdir = pDir;
						break;
					}
				}
				// With no match the first series is used, which needs at least one series.
				if (resPdir == null)
				{
					resPdir = (PointsDir) m_list[0];
				}
			}
			return resPdir;
		}
		
		/// <summary>
		/// Calculates insert point and direction
		/// </summary>
		/// <param name="scrViewTf">transform from world to screen coordinates, point
		/// to look at is the center of map
		/// </param>
		/// <param name="wrdPoint">mouse point in World coordinates</param>
		/// <param name="resPoint">resulting insert point of object
		/// </param>
		/// <param name="resDir">direction of inserted object
		/// </param>
		public override void  getInsertPoint(Tform scrViewTf, double[] wrdPoint, double[] resPoint, double[] resDir)
		{
			//find out pdir which has minimal distance to point
			double[] tmpPoint = new double[3];
			int[] scrCoord = new int[3];
			//convert to screen coords
			scrViewTf.tformVector(tmpPoint, wrdPoint, false);
			// Integer screen position of the mouse, compared against each point's integer screen
			// position.
			convertToIntCoord(scrCoord, tmpPoint);
			
			// getNearestPoint refreshes every point's screen coordinates; the chosen series needs
			// at least one point.
			PointsDir pDir = getMaxZSeries(scrViewTf, wrdPoint);
			//here we have necessary PointsDir
			PointObj pointObj = pDir.getNearestPoint(scrViewTf, scrCoord);
			//here is necessary point
			resPoint[0] = pointObj.pWrd[0];
			resPoint[1] = pointObj.pWrd[1];
			resPoint[2] = pointObj.pWrd[2];
			double[] dir = pDir.getDir();
			resDir[0] = dir[0];
			resDir[1] = dir[1];
			resDir[2] = dir[2];
		}

		/// <summary>
		/// One point: p in object coordinates, which is serialized, pWrd from the object transform,
		/// and integer pScr refreshed for each query.
		/// </summary>
		public class PointObj
		{
			private InsPointPointsDir enclosingInstance;
			
			public PointObj(InsPointPointsDir enclosingInstance)
			{
				InitBlock(enclosingInstance);
				this.p = new double[3];
				this.pWrd = new double[3];
				this.pScr = new int[3];
			}
			public PointObj(InsPointPointsDir enclosingInstance, double[] s)
			{
				InitBlock(enclosingInstance);
				this.p = new double[]{s[0], s[1], s[2]};
				this.pWrd = new double[3];
				this.pScr = new int[3];
			}

			private void  InitBlock(InsPointPointsDir enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public InsPointPointsDir Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal double[] p;
			//calculated world coordinates for def coords
			internal double[] pWrd;
			//calculated screen coordinates int type
			internal int[] pScr;

			//convert dir to world coord by translate to world
			public virtual void  toWrdCoord(Tform tf)
			{
				// The inverse flag true takes object coordinates to world, matching its use for
				// directions.
				tf.tformVector(pWrd, p, true);
			}
			
			public virtual void  toScreenCoord(Tform tf)
			{
				double[] resPoint = new double[3];
				tf.tformVector(resPoint, pWrd, false);
				Enclosing_Instance.convertToIntCoord(pScr, resPoint);
			}
			
			public virtual void  write(SupportClass.MemoryStream ms)
			{
				// Layout: int 0, childObjName, groups 100-102 for X,Y,Z, then -1.
				ms.WriteInt(0);
				ms.WriteString(InsPointPointsDir.childObjName);
				Utils.writeDouble(ms, 100, p[0]);
				Utils.writeDouble(ms, 101, p[1]);
				Utils.writeDouble(ms, 102, p[2]);
				ms.WriteInt(- 1);
			}
			
			public virtual bool read(SupportClass.MemoryStream ms)
			{
				int groupCode;
				try
				{
					// Missing components keep their prior values, zeros from the one-argument
					// constructor; pWrd is set by the caller.
					while ((groupCode = ms.ReadInt()) != - 1)
					{
						switch (groupCode)
						{
							case 100: 
								p[0] = ms.ReadDouble();
								break;
							
							case 101: 
								p[1] = ms.ReadDouble();
								break;
							
							case 102: 
								p[2] = ms.ReadDouble();
								break;
							
							default: 
								ElementReader.readWithSkip(groupCode, ms);
								break;
							
						}
					}
				}
				catch (System.Exception e)
				{
					return false;
				}
				return true;
			}
		}
		/// <summary>
		/// A series: one direction in object, world and screen form, plus its points.
		/// </summary>
		private class PointsDir
		{
			private InsPointPointsDir enclosingInstance;
			
			public PointsDir(InsPointPointsDir enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_listPoints = new System.Collections.ArrayList();
				m_dirWrd = new double[3];
				m_dirScr = new double[3];
			}
			public PointsDir(InsPointPointsDir enclosingInstance, double[] dir):this(enclosingInstance)
			{
				// Only three components are copied; they are normalized and put into world with
				// the owner's current m_tf.
				this.m_dir = new double[]{dir[0], dir[1], dir[2]};
				Enclosing_Instance.norm3D(m_dir);
				toWrdCoord(Enclosing_Instance.m_tf);
			}
			private void  InitBlock(InsPointPointsDir enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public InsPointPointsDir Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			//vector which shows direction from left to right
			internal double[] m_dirWrd;
			//vector which shows direction from left to right in screen coordinates
			internal double[] m_dirScr;
			//vector which shows direction from left to right in def coordinates
			internal double[] m_dir;
			
			//list of PointObj
			private System.Collections.ArrayList m_listPoints;
			
			public virtual double[] getDir()
			{
				return m_dir;
			}

			/// <summary>
			/// Transformed point minus transformed origin, so translation cancels. Example: shift
			/// (0,3,0) maps (0,1,0) to (0,4,0) - (0,3,0) = (0,1,0).
			/// </summary>
			private void  transformDir(double[] dst, double[] src, Tform tf, bool inverse)
			{
				double[] zeroPoint, thirdPoint;
				int i;
				zeroPoint = new double[3];
				thirdPoint = new double[3] {src[0], src[1], src[2]};
				tf.tformVector(zeroPoint, zeroPoint, inverse);
				tf.tformVector(thirdPoint, thirdPoint, inverse);
				for (i = 0; i < thirdPoint.Length; i++)
				{
					dst[i] = thirdPoint[i] - zeroPoint[i];
				}
			}
			
			public virtual void  toWrdCoord(Tform tf)
			{
				transformDir(m_dirWrd, m_dir, tf, true);
			}
			
			public virtual void  toScreenCoord(Tform tf)
			{
				// Uses m_dirWrd, so toWrdCoord must be current.
				transformDir(m_dirScr, m_dirWrd, tf, false);
			}
			
			public virtual void  addPoint(double[] p)
			{
				PointObj pointObj = new PointObj(enclosingInstance, p);
				// Uses the owner's m_tf at add time; later changes arrive through
				// updateObjectTform.
				pointObj.toWrdCoord(Enclosing_Instance.m_tf);
				m_listPoints.Add(pointObj);
			}
			
			//transofrm all data to world coords
			public virtual void  updateObjectTform(Tform tf)
			{
				toWrdCoord(tf);
				System.Collections.IEnumerator it = m_listPoints.GetEnumerator();
				while (it.MoveNext())
				{
					PointObj pointObj = (PointObj) it.Current;
					pointObj.toWrdCoord(tf);
				}
			}
			
			//this function calcualtes distance in 2D (in screen coords space)
			private double getDistance(PointObj point, int[] coord)
			{
				// Example: pScr (13,4) and coord (10,0) give v (3,4), whose length is 5 when
				// getLen is the Euclidean length.
				int[] v = Enclosing_Instance.sub(point.pScr, coord);
				double res = Enclosing_Instance.getLen(v);
				return res;
			}
			
			public virtual PointObj getNearestPoint(Tform tf, int[] coord)
			{
				System.Collections.IEnumerator it = m_listPoints.GetEnumerator();
				PointObj pointObj;
				PointObj resPointObj = null;
				double min = System.Double.MaxValue;
				// Strict < keeps the first of equally near points; an empty series returns null.
				while (it.MoveNext())
				{
					pointObj = (PointObj) it.Current;
					pointObj.toScreenCoord(tf);
					double curVal = getDistance(pointObj, coord);
					if (curVal < min)
					{
						min = curVal;
						resPointObj = pointObj;
					}
				}
				return resPointObj;
			}
			
			public virtual void  write(SupportClass.MemoryStream ms)
			{
				// Layout: int 0, childObjCont, code 1600 with the direction length and values,
				// group 10 with the point count, each PointObj block, then -1.
				ms.WriteInt(0);
				ms.WriteString(InsPointPointsDir.childObjCont);
				ms.WriteInt(1600);
				//DirVector size
				ms.WriteInt(m_dir.Length);
				//DirVector
				ms.WriteDoubles(m_dir);
				//collection of children
				Utils.writeInt(ms, 10, m_listPoints.Count);
				System.Collections.IEnumerator it = m_listPoints.GetEnumerator();
				while (it.MoveNext())
				{
					PointObj pObj = (PointObj) it.Current;
					pObj.write(ms);
				}
				ms.WriteInt(- 1);
			}
			
			public virtual bool read(SupportClass.MemoryStream ms)
			{
				int groupCode, count;
				PointObj pObj;
				int i;
				try
				{
					while ((groupCode = ms.ReadInt()) != - 1)
					{
						switch (groupCode)
						{
							case 10: //collection of PointObj
								count = ms.ReadInt();
								for (i = 0; i < count; i++)
								{
									if (!ElementReader.getElementName(ms).Equals(childObjName))
										return false;
									pObj = new PointObj(enclosingInstance);
									if (!pObj.read(ms))
										return false;
									// Each point is put into world with the owner's m_tf right
									// after reading.
									pObj.toWrdCoord(Enclosing_Instance.m_tf);
									m_listPoints.Add(pObj);
								}
								break;
							
							case 1600: //direction vector

								// The stored direction replaces m_dir as stored, without
								// normalizing it again.
								count = ms.ReadInt();
								m_dir = ms.ReadDoubles(count);
								break;
							
							default: 
								ElementReader.readWithSkip(groupCode, ms);
								break;
							
						}
					}
				}
				catch (System.Exception e)
				{
					return false;
				}
				return true;
			}
			
			//vecror is normalized, so y-component is cos of angle. this is normal Z
			//of 2D normal
			public virtual double getNormZ()
			{
				// Example: m_dirScr {0, 0.9, 1} gives tmp (0, 1), so 1 is returned and screen Y is
				// ignored.
				double[] tmp = new double[]{m_dirScr[0], m_dirScr[2]};
				Enclosing_Instance.norm(tmp);
				return tmp[1];
			}
		}
	}
}
