/*
 * Computes where, and in which direction, an object is inserted by snapping a mouse point onto one
 * of several series of line segments, each series with its own direction. Segments and directions
 * are kept in the object's own coordinates. They are converted to world coordinates when they are
 * added or read and when the object transform changes. They are converted to integer screen
 * coordinates only while an insert point is being computed. getInsertPoint picks a series through
 * getMaxZSeries, then the nearest segment in it, then the foot of the perpendicular from the mouse
 * onto that segment, clamped to the segment ends.
 */
using System;
using System.Collections;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood
{
	public class InsPointLinesDir : InsPoint
	{
		internal const System.String objName = "InsPointLinesDir";
		private const System.String childObjName = "LineDirObj";
		private const System.String childObjCont = "LineDirList";
		
		/// <summary>
		/// Series in the order they were added. addNewSeries returns each one's index and addLine
		/// needs that index, so a series must exist before lines are added to it.
		/// </summary>
		private System.Collections.ArrayList m_list;
		
		public InsPointLinesDir(Tform objTf):base(objTf)
		{
			m_list = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Example: on a new object the first call returns 0 and the second returns 1.
		/// </summary>
		public virtual int addNewSeries(double[] dir)
		{
			LinesDir lines = new LinesDir(this, dir);
			m_list.Add(lines);
			return m_list.Count - 1;
		}
		
		/// <summary>
		/// series must be an index returned by addNewSeries; any other value makes the ArrayList
		/// indexer throw.
		/// </summary>
		public virtual void  addLine(int series, double[] start, double[] end)
		{
			((LinesDir) m_list[series]).addLine(start, end);
		}
		
		//transofrm all data to world coords
		public override void  updateObjectTform(Tform tf)
		{
			// Children are converted with tf itself before m_tf is replaced, so they do not depend
			// on the old object transform.
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while (it.MoveNext())
			{
				LinesDir lDir = (LinesDir) it.Current;
				lDir.updateObjectTform(tf);
			}
			// Starting from identity means the new m_tf is built from tf rather than from the
			// previous value; addLine and read later use this m_tf for new data.
			m_tf.identity();
			this.m_tf.tformTform(m_tf, tf);
		}
		
		public override byte[] getBytes()
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			// Layout: int 0, the objName string, group 10 with the series count, one block per
			// series from LinesDir.write, then -1 as the end marker that read loops up to.
			ms.WriteInt(0);
			ms.WriteString(objName);
			Utils.writeInt(ms, 10, m_list.Count);
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while (it.MoveNext())
			{
				LinesDir lDir = (LinesDir) it.Current;
				lDir.write(ms);
			}
			ms.WriteInt(- 1);
			return Utils.getBytes(ms);
		}
		
		protected internal override bool read(SupportClass.MemoryStream data)
		{
			LinesDir lDir;
			
			int groupCode;
			int i, count;
			
			try
			{
				// Only group codes are read here, so the leading 0 and objName must already have
				// been consumed by the caller; unknown codes are passed to
				// ElementReader.readWithSkip and do not stop the read.
				while ((groupCode = data.ReadInt()) != - 1)
				{
					switch (groupCode)
					{
						
						case 10:  //Collection
							count = data.ReadInt();
							for (i = 0; i < count; i++)
							{
								// Each series block must start with the childObjCont name; any
								// other name makes the whole read return false.
								if (!ElementReader.getElementName(data).Equals(childObjCont))
									return false;
								lDir = new LinesDir(this);
								if (!lDir.read(data))
									return false;
								// LinesDir.read restores only the object-space direction and the
								// segments, so the world direction is computed here from m_tf.
								lDir.toWrdCoord(m_tf);
								m_list.Add(lDir);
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
				// Any exception while reading, such as one from a truncated stream, becomes a
				// false result.
				return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Counts components whose absolute value is below 0.001. Example: {0.0004, -1, 0} gives 2.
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
		/// Returns false only when every series' screen direction has exactly two near-zero
		/// components and its remaining component is screen X or Y, so that each series runs
		/// straight along a screen axis; an empty list also gives false. Example: {1,0,0} and
		/// {0,-1,0} give false, while {0.7,0,0.7} or {0,0,1} give true. m_dirScr must be current,
		/// which getMaxZSeries ensures.
		/// </summary>
		private bool workByMaxZ()
		{
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while (it.MoveNext())
			{
				LinesDir lDir = (LinesDir) it.Current;
				if (calculateZeroValues(lDir.m_dirScr) != 2)
				{
					return true;
				}
				if (getNotZeroIdx(lDir.m_dirScr) == 2)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns the first index above 0.001 in absolute value, or 0 when all components are near
		/// zero. In getMaxZSeries it is only reached after workByMaxZ has found one such component
		/// in each series.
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
		
		
		private LinesDir getMaxZSeries(Tform scrViewTf, double[] wrdPoint)
		{
			//fill axix
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			LinesDir lDir;
			LinesDir resLdir = null;
			while (it.MoveNext())
			{
				lDir = (LinesDir) it.Current;
				// Screen directions of all series must be refreshed before workByMaxZ and getNormZ
				// read m_dirScr.
				lDir.toScreenCoord(scrViewTf);
			}
			if (workByMaxZ())
			{
				double maxZ = System.Double.MinValue;
				it.Reset();
				while (it.MoveNext())
				{
					lDir = (LinesDir) it.Current;
					double curZ = lDir.getNormZ();
					// The strict > keeps the first series on ties.
					if (curZ > maxZ)
					{
						maxZ = curZ;
						resLdir = lDir;
					}
				}
			}
			else
			{
				//view is orthogonal, lines has only X or Y
				//in and must check by getting point
				it.Reset();
				// viewPoint is the mouse point in screen coordinates.
				double[] viewPoint = new double[3];
				//zero is in screen coords now, must be in world
				scrViewTf.tformVector(viewPoint, wrdPoint, false);
				//get world to screen translate
				double[] zero = new double[3];
				// Tzero is the same array as zero. The object-space origin goes to world through
				// m_tf and then to screen, which gives the object's origin on screen.
				double[] Tzero = zero;
				m_tf.tformVector(Tzero, Tzero, true);
				scrViewTf.tformVector(Tzero, Tzero, false);
				int idx;
				while (it.MoveNext())
				{
					lDir = (LinesDir) it.Current;
					idx = getNotZeroIdx(lDir.m_dirScr);
					// Picks the first series whose direction points along its axis the same way as
					// the offset from the object origin to the mouse. Example: with screen
					// directions {1,0,0} and {-1,0,0} and the origin at x 100, a mouse at x 150
					// gives (150-100)*1 = 50 > 0 and picks the first series. A mouse at x 60 gives
					// -40 for the first and 40 for the second, so the second is picked.
					if ((viewPoint[idx] - Tzero[idx]) * lDir.m_dirScr[idx] > 0)
					{
						resLdir = lDir;
						break;
					}
				}
				// When no series matches, for example because the mouse shares the origin's value
				// on that axis, the first series is used; this needs at least one series.
				if (resLdir == null)
				{
					resLdir = (LinesDir) m_list[0];
				}
			}
			return resLdir;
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
			//find out ldir which has minimal distance to point
			double[] tmpPoint = new double[3];
			int[] scrCoord = new int[3];
			//convert to screen coords
			scrViewTf.tformVector(tmpPoint, wrdPoint, false);
			// Integer screen coordinates from the inherited convertToIntCoord; all segment math
			// below works on these integers.
			convertToIntCoord(scrCoord, tmpPoint);
			
			LinesDir lDir = getMaxZSeries(scrViewTf, wrdPoint);
			//here we have necessary LinesDir
			LineObj lineObj = lDir.getNearestLine(scrViewTf, scrCoord);
			// tmpDir is the segment's screen direction turned by a right angle: (dy, -dx).
			double[] tmpDir = new double[2] {lineObj.endScr[1] - lineObj.startScr[1], - (lineObj.endScr[0] - lineObj.startScr[0])};
			int[] point3 = new int[2] {scrCoord[0] + (int) tmpDir[0], scrCoord[1] + (int) tmpDir[1]};
			//here is necessary line
			int x1 = point3[0] - scrCoord[0];
			int y1 = point3[1] - scrCoord[1];
			int x2 = lineObj.startScr[0] - scrCoord[0];
			int y2 = lineObj.startScr[1] - scrCoord[1];
			int x3 = lineObj.endScr[0] - lineObj.startScr[0];
			int y3 = lineObj.endScr[1] - lineObj.startScr[1];
			// t2 solves mouse + s*(x1,y1) = start + t2*(x3,y3) by cross products, giving the
			// fraction along the segment where the perpendicular meets it. Example: start (0,0),
			// end (10,0), mouse (4,5) give (x1,y1) = (0,-10), (x2,y2) = (-4,-5), (x3,y3) = (10,0),
			// so t2 = (0*-5 - (-10)*(-4)) / (-10*10 - 0) = -40 / -100 = 0.4.
			double t2 = (x1 * y2 - y1 * x2) / (double) (y1 * x3 - x1 * y3);
			// A zero-length segment makes the denominator zero, so it is tested first and snaps to
			// the start. t2 <= 0 clamps to the start and t2 >= 1 clamps to the end.
			if ((x3 == 0 && x3 == y3) || t2 <= 0)
			{
				resPoint[0] = lineObj.startWrd[0];
				resPoint[1] = lineObj.startWrd[1];
				resPoint[2] = lineObj.startWrd[2];
			}
			else if (t2 >= 1)
			{
				resPoint[0] = lineObj.endWrd[0];
				resPoint[1] = lineObj.endWrd[1];
				resPoint[2] = lineObj.endWrd[2];
			}
			else
			{
				// The screen fraction is applied to the world end points, so the example above
				// lands 40% of the way from startWrd to endWrd.
				resPoint[0] = t2 * (lineObj.endWrd[0] - lineObj.startWrd[0]) + lineObj.startWrd[0];
				resPoint[1] = t2 * (lineObj.endWrd[1] - lineObj.startWrd[1]) + lineObj.startWrd[1];
				resPoint[2] = t2 * (lineObj.endWrd[2] - lineObj.startWrd[2]) + lineObj.startWrd[2];
			}
			
			// The result is the series' normalized direction in object coordinates, copied element
			// by element into the caller's array.
			double[] dir = lDir.getDir();
			resDir[0] = dir[0];
			resDir[1] = dir[1];
			resDir[2] = dir[2];
		}
		
		/// <summary>
		/// One segment held in three forms: start/end in object coordinates, which are the only
		/// ones serialized; startWrd/endWrd from the object transform; and integer startScr/endScr,
		/// refreshed on each insert-point query.
		/// </summary>
		public class LineObj
		{
			private InsPointLinesDir enclosingInstance;
			
			public LineObj(InsPointLinesDir enclosingInstance)
			{
				InitBlock(enclosingInstance);
				this.start = new double[3];
				this.end = new double[3];
				this.startWrd = new double[3];
				this.endWrd = new double[3];
				this.startScr = new int[3];
				this.endScr = new int[3];
			}
			public LineObj(InsPointLinesDir enclosingInstance, double[] s, double[] e)
			{
				InitBlock(enclosingInstance);
				this.start = new double[]{s[0], s[1], s[2]};
				this.end = new double[]{e[0], e[1], e[2]};
				this.startWrd = new double[3];
				this.endWrd = new double[3];
				this.startScr = new int[3];
				this.endScr = new int[3];
			}
			private void  InitBlock(InsPointLinesDir enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public InsPointLinesDir Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal double[] start;
			internal double[] end;
			//calculated world coordinates for def coords
			internal double[] startWrd;
			internal double[] endWrd;
			//calculated screen coordinates int type
			internal int[] startScr;
			internal int[] endScr;

			//convert dir to world coord by translate to world
			public virtual void  toWrdCoord(Tform tf)
			{
				// Across this class, the inverse flag true takes object coordinates to world and
				// false takes world coordinates to screen.
				tf.tformVector(startWrd, start, true);
				tf.tformVector(endWrd, end, true);
			}
			
			public virtual void  toScreenCoord(Tform tf)
			{
				// One buffer serves both end points, because each result is converted to integers
				// before the buffer is overwritten.
				double[] resPoint = new double[3];
				tf.tformVector(resPoint, startWrd, false);
				Enclosing_Instance.convertToIntCoord(startScr, resPoint);
				tf.tformVector(resPoint, endWrd, false);
				Enclosing_Instance.convertToIntCoord(endScr, resPoint);
			}
			
			public virtual void  write(SupportClass.MemoryStream ms)
			{
				// Layout: int 0, childObjName, groups 100-102 for start X,Y,Z and 200-202 for end
				// X,Y,Z, then -1.
				ms.WriteInt(0);
				ms.WriteString(InsPointLinesDir.childObjName);
				Utils.writeDouble(ms, 100, start[0]);
				Utils.writeDouble(ms, 101, start[1]);
				Utils.writeDouble(ms, 102, start[2]);
				Utils.writeDouble(ms, 200, end[0]);
				Utils.writeDouble(ms, 201, end[1]);
				Utils.writeDouble(ms, 202, end[2]);
				ms.WriteInt(- 1);
			}
			
			public virtual bool read(SupportClass.MemoryStream ms)
			{
				int groupCode;
				try
				{
					// Components missing from the stream keep their prior values, zeros for a
					// LineObj from the one-argument constructor. World coordinates are computed by
					// the caller afterwards.
					while ((groupCode = ms.ReadInt()) != - 1)
					{
						switch (groupCode)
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
		/// A series: one direction in object, world and screen form, plus its segments.
		/// </summary>
		private class LinesDir
		{
			private InsPointLinesDir enclosingInstance;
			
			public LinesDir(InsPointLinesDir enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_listLines = new System.Collections.ArrayList();
				m_dirWrd = new double[3];
				m_dirScr = new double[3];
			}
			public LinesDir(InsPointLinesDir enclosingInstance, double[] dir):this(enclosingInstance)
			{
				// Only the first three components of dir are copied, then normalized and converted
				// to world with the owner's current m_tf.
				this.m_dir = new double[]{dir[0], dir[1], dir[2]};
				Enclosing_Instance.norm3D(m_dir);
				toWrdCoord(Enclosing_Instance.m_tf);
			}
			private void  InitBlock(InsPointLinesDir enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public InsPointLinesDir Enclosing_Instance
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
			
			//list of LineObj
			private System.Collections.ArrayList m_listLines;
			
			public virtual double[] getDir()
			{
				return m_dir;
			}
			
			/// <summary>
			/// A direction is transformed as the transformed point minus the transformed origin, so
			/// any translation in tf cancels. Example: with a pure shift by (5,0,0), src (1,0,0)
			/// becomes (6,0,0) - (5,0,0) = (1,0,0).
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
				// m_dirScr is derived from m_dirWrd, so toWrdCoord must have run with the current
				// object transform first.
				transformDir(m_dirScr, m_dirWrd, tf, false);
			}
			
			public virtual void  addLine(double[] start, double[] end)
			{
				LineObj lineObj = new LineObj(enclosingInstance, start, end);
				// A segment is converted with the owner's m_tf at the time it is added; later
				// transform changes reach it only through updateObjectTform.
				lineObj.toWrdCoord(Enclosing_Instance.m_tf);
				m_listLines.Add(lineObj);
			}
			
			//transofrm all data to world coords
			public virtual void  updateObjectTform(Tform tf)
			{
				toWrdCoord(tf);
				System.Collections.IEnumerator it = m_listLines.GetEnumerator();
				while (it.MoveNext())
				{
					LineObj lineObj = (LineObj) it.Current;
					lineObj.toWrdCoord(tf);
				}
			}
			
			/// <summary>
			/// Screen distance from coord to the segment. dot1 &lt;= 0 means the point lies before
			/// the start, and dot2 &lt;= dot1 means it lies past the end; otherwise the distance is
			/// measured to the foot of the perpendicular. Example: segment (0,0)-(10,0) and point
			/// (4,5), with zero Z, give dot1 = 40 and dot2 = 100. The projection is then (0.4*10-4,
			/// 0-5) = (0,-5), so the distance is 5.
			/// </summary>
			public virtual double getDistance(LineObj line, int[] coord)
			{
				//VEctor formalgorightm from nehe.gamedev.net help
				int[] line3D = Enclosing_Instance.sub(line.endScr, line.startScr);
				int[] line3DToPoint = Enclosing_Instance.sub(coord, line.startScr);
				
				double dot1 = Enclosing_Instance.dot(line3DToPoint, line3D);
				if (dot1 <= 0)
					return Enclosing_Instance.getLen(line3DToPoint);
				double dot2 = Enclosing_Instance.dot(line3D, line3D);
				if (dot2 <= dot1)
					return Enclosing_Instance.getLen(Enclosing_Instance.sub(coord, line.endScr));
				//just use this new 2D vector we're generating to point offset based on similar triangles
				double[] projection = new double[2] {dot1 / dot2 * line3D[0] - line3DToPoint[0], dot1 / dot2 * line3D[1] - line3DToPoint[1]};
				//clear off the Z component and find the normal length
				return System.Math.Sqrt(projection[0] * projection[0] + projection[1] * projection[1]);
			}
			
			public virtual LineObj getNearestLine(Tform tf, int[] coord)
			{
				System.Collections.IEnumerator it = m_listLines.GetEnumerator();
				LineObj lineObj;
				LineObj resLineObj = null;
				double min = System.Double.MaxValue;
				// Each segment is refreshed on screen with tf before it is measured; the strict <
				// keeps the first of equally near segments.
				while (it.MoveNext())
				{
					lineObj = (LineObj) it.Current;
					lineObj.toScreenCoord(tf);
					double curVal = getDistance(lineObj, coord);
					if (curVal < min)
					{
						min = curVal;
						resLineObj = lineObj;
					}
				}
				return resLineObj;
			}
			
			public virtual void  write(SupportClass.MemoryStream ms)
			{
				// Layout: int 0, childObjCont, code 1600 with the direction length and values,
				// group 10 with the segment count, one LineObj block each, then -1.
				ms.WriteInt(0);
				ms.WriteString(InsPointLinesDir.childObjCont);
				ms.WriteInt(1600);
				//DirVector size
				ms.WriteInt(m_dir.Length);
				//DirVector
				ms.WriteDoubles(m_dir);
				//collection of children
				Utils.writeInt(ms, 10, m_listLines.Count);
				System.Collections.IEnumerator it = m_listLines.GetEnumerator();
				while (it.MoveNext())
				{
					LineObj lObj = (LineObj) it.Current;
					lObj.write(ms);
				}
				ms.WriteInt(- 1);
			}
			
			public virtual bool read(SupportClass.MemoryStream ms)
			{
				int groupCode, count;
				LineObj lObj;
				int i;
				try
				{
					while ((groupCode = ms.ReadInt()) != - 1)
					{
						switch (groupCode)
						{
							case 10: //collection of LineObj
								count = ms.ReadInt();
								for (i = 0; i < count; i++)
								{
									if (!ElementReader.getElementName(ms).Equals(childObjName))
										return false;
									lObj = new LineObj(enclosingInstance);
									if (!lObj.read(ms))
										return false;
									// Each segment gets its world coordinates from the owner's
									// m_tf as soon as it is read.
									lObj.toWrdCoord(Enclosing_Instance.m_tf);
									m_listLines.Add(lObj);
								}
								break;
							
							case 1600: //direction vector
								// The stored direction replaces m_dir with its stored length. It
								// is not normalized again, and m_dirWrd is left for the caller to
								// compute.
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
				// Example: m_dirScr {0.6, 0.3, 0.8} gives tmp (0.6, 0.8), already of length 1, so
				// 0.8 is returned; screen Y plays no part.
				double[] tmp = new double[]{m_dirScr[0], m_dirScr[2]};
				Enclosing_Instance.norm(tmp);
				return tmp[1];
			}
		}
	}
}
