/*
 * Keeps a chain of curve items, each stored with a direction flag, and grows it by matching the
 * endpoints of each new item against the chain's current begin or end point. Add is the entry
 * point: it checks that the item lies in one plane, does not cross the chain and touches one of
 * its ends, then stores the item reversed or forward so the chain stays continuous; the chain is
 * marked Complete once its end meets its begin. Every shape, point and tangent query walks the
 * items in order and reads each one in its stored direction. Offsetting moves each item relative
 * to its neighbours' tangents, then rebuilds a joined chain. read and write move the chain through
 * an IDataStream as a tagged block.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.util;
using drarebex.sys;
using drarebex.geom;

namespace ContBase
{
	public class ContPath:List<ContPathItem>  
	{
        /// <summary>
        /// Insert-point codes: the first word says which end of the path matched (its begin or end
        /// point) and the second says which end of the new item matched; NO_EQUALS means neither
        /// did.
        /// </summary>
        public const int FIRST_FIRST = 1;
        public const int FIRST_LAST = 2;
        public const int LAST_FIRST = 4;
        public const int LAST_LAST = 8;
        public const int NO_EQUALS = 16;
        /// <summary>
        /// These two values are not insert codes; they are the states of _lastAdd, which tell
        /// getInsertPoint which path end to try first.
        /// </summary>
        private const int TRY_ADD_FIRST = 32;
        private const int TRY_ADD_LAST = 33;

		/// <summary>
		/// Slack used for the closure and junction tests in insertItemFirst, for the joins in
		/// offset rebuilding, for inRect and for the tangency test.
		/// </summary>
		private const double epsilon = 0.001;
        
		/// <summary>
		/// Holds -1 for no preference, or TRY_ADD_FIRST or TRY_ADD_LAST; getInsertPoint updates it
		/// after each search, and Add sets it when it flips a lone first item.
		/// </summary>
		private int _lastAdd;
		private int m_type;
		private bool m_complete;
		
		/// <summary>
		/// When true, Add rejects items whose base points, together with the existing ones, do not
		/// lie in one plane.
		/// </summary>
		private bool m_planeContour;
		private Tform m_tf;
		/// <summary>
		/// When true, the plane in m_tf is kept fixed and is not refitted, so an item off that
		/// plane makes Add return -15.
		/// </summary>
		private bool m_fixTform;

		public int ObjType
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public bool PlaneContour
		{
			get { return m_planeContour; }
		}

		/// <summary>
		/// Computed lazily on first read; findContourTform can return null for six or fewer
		/// coordinates, so the getter may return null and will try again on the next read.
		/// </summary>
		public Tform PlaneTform
		{
			get
			{
                if (m_tf == null)
                {
                    m_tf = findContourTform();
                }
                return m_tf;
            }
			set { m_tf = value; }
		}
        
		public ContPath()
		{
			m_complete = false;
			_lastAdd = -1;
            m_type = (int)ObjectType.bCAD_CONTOUR_PATH_Type;
			m_tf = new Tform();
			m_planeContour = true;
			m_fixTform = false; 
		}

		/// <summary>
		/// fixTform takes effect only when a transform is supplied; with a null transform the plane
		/// stays free to be fitted from the items.
		/// </summary>
		public ContPath(bool planeContour, Tform planeTform, bool fixTform):
            this()
		{
			m_planeContour = planeContour;
			m_tf = planeTform;
			if (m_tf == null) { m_fixTform = false;  return;  }
			m_fixTform = fixTform;
		}
        
		/// <summary>
		/// Items are duplicated through ContItem.copy, but the Tform reference is assigned, so both
		/// paths share one transform object.
		/// </summary>
		public ContPath(ContPath path):
            this()
		{
			for (int i = 0; i < path.Count; i++)
			{
				ContPathItem item = path[i];
				ContItem citem = item.m_item.copy();
				ContPathItem newitem = new ContPathItem(citem, item.m_beginFirst);
				this.Add(newitem);
			}
			this.m_type = path.m_type;
			this.m_complete = path.m_complete;
			this.m_planeContour = path.m_planeContour;
			this.m_tf = path.m_tf;
			this.m_fixTform = path.m_fixTform;
			this._lastAdd = path._lastAdd;
		}
        
		/// <summary>
		/// Appends the ObjID of each item that is non-negative and not already in list, so repeated
		/// calls do not add duplicates.
		/// </summary>
		public void  addItems(List<int> list)
		{
			int ObjID;
			foreach (ContPathItem item in this)
			{
				if (item.m_item != null)
				{
					ObjID = item.m_item.ObjID;
					if (ObjID >= 0 && (!list.Contains(ObjID)))
						list.Add(ObjID);
				}
			}
		}

		public virtual bool getCrossed(ContItem item)
		{
			foreach (ContPathItem itcur in this)
			{
				if (ContUtil.isCross(itcur.m_item, item))
					return true;
			}
			return false;
		}
        
		/// <summary>
		/// With six or fewer base coordinates there is too little to fit a plane, so null is
		/// returned without calling ContourCreator.
		/// </summary>
		public virtual Tform findContourTform()
		{
			Tform tf = null;
            List<double> points = getBasePointsList();
            if (points.Count > 6)
            {
                tf = ContourCreator.findContourTform(points.ToArray(), this.m_tf);
            }
            return tf;
		}

		/// <summary>
		/// Return codes: -14 for a null item, -15 when the item is off the plane, -1 for a closed
		/// item offered to a non-empty path, -2 when it crosses the path, -3 when no end matches,
		/// and -4 from the insert helpers; 0 means it was added and the path is open, 1 means it
		/// was added and the path is closed.
		/// </summary>
		public virtual int Add(ContItem item)
		{
			if (item == null)
				return -14;
			double[] arr;
			List<double> points;
            Tform tf;
            if (m_planeContour)
            {
                // The new item's base points are appended to a fresh list of the path's own base
                // points, so the plane test covers the whole combined set.
                arr = item.getBasePoints();
                points = this.getBasePointsList();
                if (points.Count > 0)
                {
                    points.AddRange(arr);
                    arr = points.ToArray();
                }
                if (arr.Length > 6)
                {
                    // If no plane exists yet or the combined points leave it, the code refits a
                    // plane from all points unless the plane is fixed; the new plane is adopted
                    // only if every point then lies on it.
                    if (this.PlaneTform == null || (!ContourCreator.isObjectInOnePlane(arr, PlaneTform)))
                    {
                        if (this.m_fixTform)
                        {
                            return -15; //not in plane
                        }
                        else
                        {
                            tf = ContourCreator.findContourTform(arr);
                            if (tf != null &&
                                ContourCreator.isObjectInOnePlane(arr, tf))
                            {
                                m_tf = tf;
                            }
                            else
                                return -15; //not in plane
                        }
                    }
                }
            }
			// The first item is always stored forward, and the contCOMPLETE check below is skipped
			// for it, so a closed item can start a path and make it Complete at once.
			if (this.Count == 0)
			{
				return setFirstItem(new ContPathItem(item, true));
			}
			if ((item.ContItemType & ContItem.contCOMPLETE) > 0)
				return -1; //complete
			if (getCrossed(item))
				return -2;

            int point = getInsertPoint(item);
            // A lone item's direction is arbitrary. If the new item touches the path's begin, the
            // code flips the lone item so the match lands at the end and searches again, trying
            // the end first. Example: a lone A→B with a new item starting at A becomes B→A, and
            // the new item is then appended after A.
            if (this.Count == 1)
            {
                if (point == ContPath.FIRST_FIRST || point == ContPath.FIRST_LAST)
                {
                    _lastAdd = TRY_ADD_LAST;
                    base[0].m_beginFirst = !base[0].m_beginFirst;
                    point = this.getInsertPoint(item);
                }
            }
            ContPathItem newItem = null;
			// FIRST_FIRST stores the item reversed so that it finishes at its own first point,
			// which is the path's begin; FIRST_LAST stores it forward. LAST_FIRST stores it
			// forward so that it starts at the path's end; LAST_LAST stores it reversed.
			switch (point)
			{
                case ContPath.FIRST_FIRST : 
                    newItem = new ContPathItem(item, false); //false -> reverse
                    return insertItemFirst(newItem);
                case ContPath.FIRST_LAST :
                    newItem = new ContPathItem(item, true); 
                    return insertItemFirst(newItem);
                case ContPath.LAST_FIRST : 
                    newItem = new ContPathItem(item, true); 
                    return insertItemLast(newItem);
                case ContPath.LAST_LAST : 
                    newItem = new ContPathItem(item, false); //false -> reverse
                    return insertItemLast(newItem);
			}
			return -3; //not connected
		}

		public virtual ContItem getItem(int idx)
		{
			return base[idx].m_item;
		}
        
        /// <summary>
        /// Flips only the direction flag of the first item; it throws on an empty path.
        /// </summary>
        public void SwapFirst()
        {
            ContPathItem item = base[0];
            item.m_beginFirst = !item.m_beginFirst;
        }

        /// <summary>
        /// A pickXpline object becomes a PolyLine and a pickElarc object becomes an Arc; any other
        /// type gives null. A construction exception is traced with the object's name and also
        /// gives null, and an item with a negative _lineWidth is discarded.
        /// </summary>
        public static ContItem ContItemFromBCAD(CyteRel.bCAD4.bCAD ctxt, int obj, bool ZeroZ)
        {
            ContItem item = null;
            try
            {
                int nA1 = CyteRel.bCAD4.bCAD.getObjectType(obj);
                if (nA1 == CyteRel.bCAD4.bCAD.pickXpline)
                {
                    item = new PolyLine(ctxt, obj, null, ZeroZ);
                }
                else if (nA1 == CyteRel.bCAD4.bCAD.pickElarc)
                {
                    item = new Arc(ctxt, obj, null, ZeroZ);
                }
            }
            catch(Exception)
            {
                string typeName = bCAD.getObjectName(obj);
                bCAD.traceMessage(drarebex.drarebexStrings.MsgAddProblem+' '+typeName);
            }
            if (item != null && item._lineWidth < 0)
                item = null;
            return item;
        }
        
		/// <summary>
		/// Returns -5 when the bCAD object could not be turned into an item; otherwise it returns
		/// Add's code.
		/// </summary>
		public virtual int addItem(CyteRel.bCAD4.bCAD ctxt, int obj, bool ZeroZ)
		{
			int res = -5;
            ContItem item = ContItemFromBCAD(ctxt, obj, ZeroZ);
			if (item != null)
			{
				res = Add(item);
			}
			return res;
		}

        /// <summary>
        /// удаление объекта по его идентификатору
        /// </summary>
        public virtual bool removeItem(int objID)
        {
            bool res = false;
            foreach (ContPathItem item in this)
            {
                if (item.m_item.ObjID == objID)
                {
                    // The loop stops right after Remove, because changing a List while foreach is
                    // still enumerating it would throw on the next step.
                    res = Remove(item);
                    break;
                }
            }
            return res;
        }

		public virtual void  shift(double[] shft)
		{
			foreach (ContPathItem item in this)
			{
				item.m_item.shift(shft);
			}
		}
        
		/// <summary>
		/// Returns the vector that moves the shape's lowest x and lowest y to the origin. The step
		/// of 2 plus the i++ in the body walks xyz triples. Example: points (2,5,0) and (4,1,0)
		/// give {-2,-1,0}.
		/// </summary>
		public virtual double[] getShift()
		{
			double[] points = getShape();
			if (points == null)
				return null;
			double xMin = System.Double.MaxValue, yMin = System.Double.MaxValue;
			for (int i = 0; i < points.Length; i += 2)
			{
                if (xMin > points[i])
                    xMin = points[i];
                i++;
                if (yMin > points[i])
					yMin = points[i];
			}
            return new double[] { -xMin, -yMin, 0 };
		}

        private void AddDoubles(List<double> dest, double[] array, int offset, int count)
        {
            int i = 0, j = offset;
            while (i < count)
            {
                dest.Add(array[j++]);
                i++;
            }
        }
		
		/// <summary>
		/// Joins the items' visible outlines in path order, reversing any item stored backwards.
		/// Each item's last xyz point is dropped because it repeats the next item's first point,
		/// and the final item's last point is added after the loop. Example: (0,0)→(1,0) then
		/// (1,0)→(1,1) gives three points.
		/// </summary>
		public virtual double[] getVisibleShape()
		{
			List<double> list = new List<double>();
			double[] tmp = null;
			
			for (int i = 0; i < this.Count; i++)
			{
                tmp = this[i].m_item.getVisibleShape();
				if (!this[i].m_beginFirst)
				{
					ContItem.changeDirection(tmp);
				}
                if (tmp != null)
                {
                    AddDoubles(list, tmp, 0, tmp.Length - 3);
                }
            }
            if (tmp != null)
                AddDoubles(list, tmp, tmp.Length - 3, 3);

			if (list.Count != 0)
				return list.ToArray();
            return null;
		}

		private double[] getItemShape(ContPathItem item)
		{
			double[] arr;
			
			arr = item.m_item.getShape();
			if (!item.m_beginFirst)
			{
				ContItem.changeDirection(arr);
			}
			return arr;
		}

        /// <summary>
        /// Returns null rather than an empty array when the path has no items.
        /// </summary>
        public virtual int[] getItemsObjectID()
        {
            int[] res = null;
            if (this.Count > 0)
            {
                res = new int[this.Count];
                for (int i = 0; i < this.Count; i++)
                {
                    res[i] = this[i].m_item.ObjID;
                }
            }
            return res;
        }

		public virtual double[][] getItemsShape()
		{
			double[][] res = new double[Count][];
			for (int i = 0; i < Count; i++)
			{
				res[i] = this.getItemShape(this[i]);
			}
			return res;
		}

		/// <summary>
		/// Finds the 2D extent of all shape points, rounds it to Tolerances.ToleranceDistanceDigit
		/// and returns four xyz corners at z 0, starting at (xMin,yMin) and going through
		/// (xMax,yMin), (xMax,yMax) and (xMin,yMax). Item directions do not matter here. An empty
		/// path leaves the extremes at Double.MaxValue and Double.MinValue.
		/// </summary>
		public virtual double[] getBound()
		{
			double xMin = System.Double.MaxValue, yMin = System.Double.MaxValue;
			double xMax = System.Double.MinValue, yMax = System.Double.MinValue;
			int cnt;
			double[] arr;
			double x, y;
			for (cnt = 0; cnt < this.Count; cnt++)
			{
				arr = base[cnt].m_item.getShape();
				for (int j = 0; j < arr.Length; j += 3)
				{
					x = arr[j];
					y = arr[j + 1];
					if (xMin > x)
						xMin = x;
					if (yMin > y)
						yMin = y;
					if (xMax < x)
						xMax = x;
					if (yMax < y)
						yMax = y;
				}
			}
            xMin = Math.Round(xMin, Tolerances.ToleranceDistanceDigit);
            xMax = Math.Round(xMax, Tolerances.ToleranceDistanceDigit);
            yMin = Math.Round(yMin, Tolerances.ToleranceDistanceDigit);
            yMax = Math.Round(yMax, Tolerances.ToleranceDistanceDigit);
            List<double> list = new List<double>();
			list.Add(xMin);
            list.Add(yMin);
			list.Add(0.0);
            list.Add(xMax);
            list.Add(yMin);
            list.Add(0.0);
            list.Add(xMax);
            list.Add(yMax);
            list.Add(0.0);
            list.Add(xMin);
            list.Add(yMax);
            list.Add(0.0);
			return list.ToArray();
		}
		
		/// <summary>
		/// Same joining as getVisibleShape, but it uses each item's full shape; the result feeds
		/// getShift, getPerimeter and the orientation test in offset1.
		/// </summary>
		public virtual double[] getShape()
		{
			List<double> list = new List<double>();
			double[] arr = null;
			
			for (int cnt = 0; cnt < this.Count; cnt++)
			{
     			arr = base[cnt].m_item.getShape();
				if (!base[cnt].m_beginFirst)
				{
					ContItem.changeDirection(arr);
				}
                AddDoubles(list, arr, 0, arr.Length - 3);
            }
            if (arr != null)
                AddDoubles(list, arr, arr.Length - 3, 3);
            if (list.Count != 0)
				return list.ToArray();
            return null;
		}

		public virtual List<int> draw(bCAD ctxt, double[] bp)
		{
			List<int> res = new List<int>();
			for (int cnt = 0; cnt < Count; cnt++)
			{
				res.Add(base[cnt].m_item.draw(ctxt, bp));
			}
			return res;
		}

		/// <summary>
		/// Unlike the overload above, this one keeps only non-negative ids from the items' draw
		/// calls.
		/// </summary>
		public virtual List<int> draw(double[] bp)
		{
			List<int> list = new List<int>();
			for (int i = 0; i < this.Count; i++)
			{
				int id = base[i].m_item.draw(bp);
				if (id >= 0)
					list.Add(id);
            }
			return list;
        }

		/// <summary>
		/// The setter stores the value as given, with no check against the actual endpoints.
		/// </summary>
		public bool Complete
		{
			get { return m_complete; }
			set { m_complete = value; }
		}

		/// <summary>
		/// Layout: a contourStart int, a long block length, then tagged fields until contourFinish.
		/// If the leading tag is wrong, the stream is rewound and null is returned. Since write
		/// counts the length from the start tag, pos + blockLen - 4 is where the contourFinish int
		/// lies, so an unknown tag or a failed item read jumps there and the loop ends on its next
		/// read.
		/// </summary>
		public static ContPath read(IDataStream ms)
		{
			long pos = ms.GetPosition();
			int leader = ms.ReadInt();
			if (leader != DProtocol.contourStart)
			{
				ms.SetPosition(pos);
				return null;
			}
			ContPath list = new ContPath();
			long blockLen = ms.ReadLong();
			int tag = 0;
			while ((tag = ms.ReadInt()) != DProtocol.contourFinish)
			{
                switch (tag)
                {
                    case DProtocol.contourType:
                        list.m_type = ms.ReadInt();
                        break;

                    case DProtocol.contourComplete:
                        list.m_complete = ms.ReadBoolean();
                        break;

                    case DProtocol.contourContents:
                        int count = ms.ReadInt();
                        // cp is only a carrier for readItem; each call returns a new item, or null
                        // on failure, which also turns the result into null.
                        ContPathItem cp = new ContPathItem(null, false);
                        for (int i = 0; i < count; i++)
                        {
                            ContPathItem item = cp.readItem(ms);
                            if (item == null)
                            {
                                list = null;
                                ms.SetPosition(pos + blockLen - 4);
                                break;
                            }
                            list.Add(item);
                        }
                        break;

                    default:
                        ms.SetPosition(pos + blockLen - 4);
                        break;
                }
			}
			return list;
		}
        
		/// <summary>
		/// The payload is built in memory first so that its length is known. The written length
		/// adds 4 bytes for the start tag and 8 for the length itself, matching read's jump
		/// arithmetic. Any exception makes the method return false.
		/// </summary>
		public virtual bool write(IDataStream ms)
		{
			bool ret = false;
			try
			{
				SupportClass.MemoryStream ws = new SupportClass.MemoryStream();

                SimpleData.writeSimpleData(ws, DProtocol.contourType, m_type);
                SimpleData.writeSimpleData(ws, DProtocol.contourComplete, m_complete);
                SimpleData.writeSimpleData(ws, DProtocol.contourContents, Count);

 				bool[] arr = new bool[Count];
				for (int i = 0; i < Count; i++)
				{
					base[i].writeItem(ws);
				}

				SimpleData.writeSimpleData(ws, DProtocol.contourDirects, arr);
				
				ws.WriteInt(DProtocol.contourFinish);

				ws.Position = 0;
				ms.WriteInt(DProtocol.contourStart);
				ms.WriteLong(ws.Length + 4 + 8); // + 4 + 8 ContourStart+Length
				ms.WriteBytes(ws.ReadBytes((int)(ws.Length)));
				ret = true;
			}
			catch (Exception)
			{
				ret = false;
			}
			return ret;
		}
        
		/// <summary>
		/// Both BeginPoint and EndPoint follow the stored direction, and both throw on an empty
		/// path because they index the list directly.
		/// </summary>
		public virtual double[] BeginPoint
		{
			get { return getFirstPoint(base[0]); }
		}

		public virtual double[] EndPoint
		{
			get { return getLastPoint(base[Count - 1]); }
		}

		public virtual int getPointsNumber()
		{
			int max = 0;
			if (Count > 0)
			{
				foreach (ContPathItem item in this)
				{
					max += item.m_item.getPointsNumber();
				}
			}
			return max;
		}

		/// <summary>
		/// Maps a path-wide point index onto an item; a reversed item is counted from its own end.
		/// Example: items with 3 and 4 points and index 4 give next=3 for the second item, so a
		/// forward item reads local 1 and a reversed one reads 4-4+3-1=2. An index past the end
		/// gives null.
		/// </summary>
		public virtual double[] getPoint(int index)
		{
			int next = 0;
			for (int cnt = 0; cnt < Count; cnt++)
			{
				if (next + base[cnt].m_item.getPointsNumber() > index)
				{
					if (base[cnt].m_beginFirst)
					{
						return base[cnt].m_item.getPoint(index - next);
					}
					else
					{
						return base[cnt].m_item.getPoint(base[cnt].m_item.getPointsNumber() -
							index + next - 1);
					}
				}
				next += base[cnt].m_item.getPointsNumber();
			}
			return null;
		}

		/// <summary>
		/// An empty path has a null shape and a perimeter of 0.
		/// </summary>
		public virtual double getPerimeter()
		{
			double[] arr = getShape();
			double ret = 0;
			if (arr == null) return ret;
			ret = ContUtil.getPerimeter(arr);
			return ret;
		}
        
		/// <summary>
		/// transform, scale and mirrorX change the items in place; they do not reset the cached
		/// plane transform.
		/// </summary>
		public virtual void transform(Tform tf)
		{
			for (int i = 0; i < Count; i++)
			{
				base[i].m_item.transform(tf);
			}
		}

		public virtual void scale(double[] base_Renamed, double scale)
		{
			for (int i = 0; i < Count; i++)
			{
				base[i].m_item.scale(base_Renamed, scale);
			}
		}

		public virtual void mirrorX(double[] base_Renamed)
		{
			for (int i = 0; i < Count; i++)
			{
				base[i].m_item.mirrorX(base_Renamed);
			}
		}
        
		/// <summary>
		/// low and high need at least three elements; with no items they stay at Double.MaxValue
		/// and Double.MinValue.
		/// </summary>
		public virtual void getObjectBound(double[] low, double[] high)
		{
			low[0] = low[1] = low[2] = System.Double.MaxValue;
			high[0] = high[1] = high[2] = System.Double.MinValue;
			double[] l = new double[3];
			double[] h = new double[3];
			for (int j = 0; j < Count; j++)
			{
				base[j].m_item.getObjectBound(l, h);
				for (int i = 0; i < l.Length; i++)
				{
					low[i] = System.Math.Min(low[i], l[i]);
					high[i] = System.Math.Max(high[i], h[i]);
				}
			}
		}
        
		/// <summary>
		/// Runs a trial offset to see which sign of val moves toward the requested side, comparing
		/// x-widths. For inside, widening by more than val+0.01 flips the sign (wi=100, val=5,
		/// newWi=110 gives 5&gt;0.01, so -val is used); for outside, shrinking does. Each offset
		/// item then becomes its own one-item segment path. Any exception yields null.
		/// </summary>
		public virtual ContPath[] getOffsetedPathesByObjects(double val, bool inside)
		{
			ContPath[] res;
			try
			{
				double[] lo = new double[3], hi = new double[3];
				this.getObjectBound(lo, hi);
				double wi = System.Math.Abs(hi[0] - lo[0]);

				ContPath newPath = this.offset0(val, inside);
				newPath.getObjectBound(lo, hi);
				double newWi = System.Math.Abs(hi[0] - lo[0]);
				ContItem[] offList;
				if (inside)
				{
					if (newWi - wi - val > 0.01)
					{
						offList = this.offset1(-val, inside);
					}
					else
					{
						offList = this.offset1(val, inside);
					}
				}
				else
				{
					if (wi - newWi - val > 0.01)
					{
						offList = this.offset1(-val, inside);
					}
					else
					{
						offList = this.offset1(val, inside);
					}
				}
				res = new ContPath[offList.Length];
				for (int i = 0; i < offList.Length; i++)
				{
					res[i] = new ContPath();
                    res[i].ObjType = (int)ObjectType.bCAD_CONTOUR_PATH_Segment_Type;
					res[i].Add(offList[i]);
				}
			}
			catch (System.Exception)
			{
				res = null;
			}
			return res;
		}

		/// <summary>
		/// Tries val, then -val if the first offset gives null; it then checks the x-width and
		/// recomputes with -val when an inside offset grew or an outside offset shrank. Example:
		/// inside, wi=50, newWi=54 leads to recomputing with -val.
		/// </summary>
		public virtual ContPath offset(double val, bool inside)
		{
			double[] lo = new double[3], hi = new double[3];
			this.getObjectBound(lo, hi);
			double wi = System.Math.Abs(hi[0] - lo[0]);

			ContPath newPath = this.offset0(val, inside);
            if (newPath == null)
            {
                newPath = this.offset0(-val, inside);
            }
            if (newPath == null) return null;
			newPath.getObjectBound(lo, hi);
			double newWi = System.Math.Abs(hi[0] - lo[0]);
			if (inside && newWi > wi)
			{
				return this.offset0(-val, inside);
			}
			else if (!inside && newWi < wi)
			{
				return this.offset0(-val, inside);
			}
			return newPath;
		}

		/// <summary>
		/// A 2D test with epsilon slack, so a point up to 0.001 beyond an edge still counts as
		/// inside; z is ignored.
		/// </summary>
		public static bool inRect(double[] point, double[] low, double[] high)
		{
            if (point[0] > high[0] || point[1] > high[1])
            {
                double dx = point[0] - high[0];
                if (dx > epsilon)
                    return false;
                double dy = point[1] - high[1];
                if (dy > epsilon)
                    return false;
            }
            if (point[0] < low[0] || point[1] < low[1])
            {
                double dx = low[0] - point[0];
                if (dx > epsilon)
                    return false;
                double dy = low[1] - point[1];
                if (dy > epsilon)
                    return false;
            }
			return true;
		}

		/// <summary>
		/// Only items whose chord midpoint, the mean of their first and last points, falls in the
		/// rectangle are asked for their nearest segment to p. The dist filled by ref is compared
		/// across items, the smallest wins, and null is returned if nothing qualifies.
		/// </summary>
		public virtual ContItem getNearestSegment(double[] low, double[] high, double[] p)
		{
			double dist = System.Double.NaN;
			double minDist = System.Double.MaxValue;
			ContItem ret = null;
			for (int cnt = 0; cnt < this.Count; cnt++)
			{
				ContItem item = base[cnt].m_item;
                double[] first = item.FirstPoint;
                double[] last = item.LastPoint;
                double[] center = new double[] { (first[0] + last[0]) / 2, (first[1] + last[1]) / 2, 0 };
				if (inRect(center, low, high))
				{
					ContItem newItem = item.getNearestSegment(p, ref dist);
					if (!System.Double.IsNaN(dist) && dist < minDist)
					{
						minDist = dist;
						ret = newItem;
					}
				}
			}
			return ret;
		}
        
		//перерыв - разбиение контура по примитивам
		public virtual ContPath[] getPathesByObjects()
		{
			// Each piece holds a copy of one item with its direction and AttachedObject kept;
			// setFirstItem marks a piece Complete when the item is closed.
			ContPath[] res = new ContPath[this.Count];
			for (int i = 0; i < this.Count; i++)
			{
				ContPathItem item = base[i];
				res[i] = new ContPath();
				res[i].m_type = this.m_type;
				ContItem ci = item.m_item.copy();
				ci.AttachedObject = item.m_item.AttachedObject;
				res[i].setFirstItem(new ContPathItem(ci, item.m_beginFirst));
			}
			return res;
		}

		/// <summary>
		/// Reverses the item order and flips each direction flag, so the new path runs from the old
		/// end to the old begin. getReversContPathItems drops items whose m_body has fewer than 6
		/// values.
		/// </summary>
		public virtual ContPath getReversePath()
		{
			ContPath res = new ContPath();
			res.m_type = m_type;
			res.m_complete = m_complete;
			ContPathItem[] pathItems = getReversContPathItems();
			for (int i = 0; i < pathItems.Length; i++)
			{
				pathItems[i].m_beginFirst = !pathItems[i].m_beginFirst;
			}
			res.AddRange(pathItems);
			return res;
		}

        /// <summary>
        /// Compares the tangent at the path end of item idx with the tangent at the path start of
        /// the next item, wrapping from the last item to the first. It returns true when the
        /// normalised tangents sum to a vector shorter than epsilon, that is, when they point in
        /// opposite directions. Arc–arc pairs give false when ignoreArcArc is set.
        /// </summary>
        public virtual bool isNextTangentTo(int idx, bool ignoreArcArc)
        {
            ContPathItem item1 = base[idx];
            ContPathItem item2;
            if (idx < Count - 1)
            {
                item2 = base[idx + 1];
            }
            else
            {
                item2 = base[0];
            }
            if (ignoreArcArc && item1.m_item is Arc && item2.m_item is Arc)  return false;
            
            double[] tan1 = item1.m_item.tangent(!item1.m_beginFirst);
            double[] tan2 = item2.m_item.tangent(item2.m_beginFirst);
            Vectmatr.vectNormal(tan1);
            Vectmatr.vectNormal(tan2);
            return (Vectmatr.vectLength(Vectmatr.Vsum(tan1, tan2)) < epsilon);
        }

		/// <summary>
		/// Works only on Complete paths. clockWiseOutside starts as whether the shape's winding
		/// from ContUtil.clockWise matches inside, and the first item can flip it. Each item is
		/// offset using the inverted end tangent of its predecessor and the start tangent of its
		/// successor, wrapping at both ends because cur starts null and next is null for the last
		/// item. Reversed items get the two tangents swapped and the side flag inverted.
		/// </summary>
		private ContItem[] offset1(double val, bool inside)
		{
			if (!m_complete)
				return null;
			ContItem[] res = new ContItem[Count];
            ContPathItem prev = base[0], cur = null;
	 		bool isClock;
            ContPathItem next = null;
            double[] points = this.getShape();
            isClock = ContUtil.clockWise(points);
            bool clockWiseOutside = (isClock == inside);
            if (prev.m_item is Arc)
            {
                if (!isClock && ((Arc)prev.m_item).clockWise() && Count > 1)
                    clockWiseOutside = !clockWiseOutside; 
            }
            else if (!prev.m_beginFirst && Count > 1)
            {
                clockWiseOutside = !clockWiseOutside; 
            }
			bool error = false;
			for (int icnt = 0; icnt < Count; icnt++)
			{
                bool isLast = (icnt + 1 == Count); 
                prev = base[icnt];
				next = (isLast ? null : base[icnt+1]);
				if (prev.m_beginFirst)
				{
					res[icnt] = prev.m_item.offset(val, getTangentVect(cur, next, true), 
                        getTangentVect(cur, next, false), clockWiseOutside, ref error); 
				}
				else
				{
					res[icnt] = prev.m_item.offset(val, getTangentVect(cur, next, false), 
                        getTangentVect(cur, next, true), !clockWiseOutside, ref error);
				}
				// Returns null as soon as an item's offset call leaves the flag false.
				if (!error)
					return null;
				if (res[icnt] != null)
					res[icnt].AttachedObject = prev.m_item.AttachedObject;
				cur = prev;
            }
 			return res;
		}

		private ContPath offset0(double val, bool inside)
		{
            ContItem[] arr = this.offset1(val, inside);
            if (arr == null)
                return null;
			return createContPath(arr);
		}

        /// <summary>
        /// begin=true gives the tangent at the path's begin point and false the one at its end,
        /// chosen from each end item's stored direction.
        /// </summary>
        protected internal virtual double[] tangent(bool begin)
        {
            ContItem itm;
            double[] arr;
            if (begin)
            {
                itm = this[0].m_item;
                if (this[0].m_beginFirst)
                    arr = itm.tangent(true);
                else
                    arr = itm.tangent(false);
            }
            else
            {
                itm = this[this.Count - 1].m_item;
                if (this[this.Count - 1].m_beginFirst)
                    arr = itm.tangent(false);
                else
                    arr = itm.tangent(true);
            }
            return arr;
        }

        private ContPathItem[] getReversContPathItems()
		{
			List<ContPathItem> list = new List<ContPathItem>();
			
			for (int cnt = 0; cnt < Count; cnt++)
			{
				ContItem item = base[cnt].m_item;
				if (item.m_body.Length >= 6)
				{
					ContItem newItem = item.copy();
					newItem.AttachedObject = base[cnt].m_item.AttachedObject;
					ContPathItem it = new ContPathItem(newItem, base[cnt].m_beginFirst);
					list.Add(it);
				}
            }
            list.Reverse();
            return list.ToArray();
        }

        /// <summary>
        /// With TRY_ADD_LAST the end is tried first, and a match found only at the begin switches
        /// the preference to TRY_ADD_FIRST. With TRY_ADD_FIRST or -1 the begin is tried first and
        /// the preference follows whichever end matched. No match resets it to -1.
        /// </summary>
        private int getInsertPoint(ContItem item)
        {
            int res = ContPath.NO_EQUALS;
            if (_lastAdd == TRY_ADD_LAST)
            {
                res = tryFindInsertLast(item);
                if (res == ContPath.NO_EQUALS)
                {
                    res = tryFindInsertFirst(item);
                    _lastAdd = TRY_ADD_FIRST;
                }
            }
            else if (_lastAdd == TRY_ADD_FIRST || _lastAdd == -1)
            {
                res = tryFindInsertFirst(item);
                if (res == ContPath.NO_EQUALS)
                {
                    res = tryFindInsertLast(item);
                    _lastAdd = TRY_ADD_LAST;
                }
                else
                {
                    _lastAdd = TRY_ADD_FIRST;
                }
            }
            if (res == ContPath.NO_EQUALS)
            {
                _lastAdd = -1;
            }
            return res;
        }

        /// <summary>
        /// The item's first point is tested before its last, so an item with both ends on the begin
        /// point reports FIRST_FIRST. tryFindInsertLast below follows the same order at the end
        /// point.
        /// </summary>
        private int tryFindInsertFirst(ContItem item)
        {
            double[] first = this.BeginPoint;
            if (first != null)
            {
                if (ContUtil.compareVert(first, item.FirstPoint))
                {
                    return ContPath.FIRST_FIRST;
                }
                else if (ContUtil.compareVert(first, item.LastPoint))
                {
                    return ContPath.FIRST_LAST;
                }
            }
            return ContPath.NO_EQUALS;
        }

        private int tryFindInsertLast(ContItem item)
        {
            double[] last = this.EndPoint;
            if (last != null)
            {
                if (ContUtil.compareVert(last, item.FirstPoint))
                {
                    return ContPath.LAST_FIRST;
                }
                else if (ContUtil.compareVert(last, item.LastPoint))
                {
                    return ContPath.LAST_LAST;
                }
            }
            return ContPath.NO_EQUALS;
        }

        /// <summary>
        /// Returns 1 when the single item is itself closed (contCOMPLETE) and 0 otherwise.
        /// </summary>
        private int setFirstItem(ContPathItem item)
		{
            this.Add(item);
			m_complete = ((item.m_item.ContItemType & ContItem.contCOMPLETE) > 0);
			if (!m_complete)
				return 0;
            return 1;
		}

		/// <summary>
		/// After insertion, a new begin that equals the end within epsilon closes the path and
		/// returns 1. A new begin that touches an endpoint of any later item would form a junction,
		/// so the insert is undone and -4 returned.
		/// </summary>
		private int insertItemFirst(ContPathItem item)
		{
			if (this.Count == 0)
			{
				return setFirstItem(item);
			}
			this.Insert(0, item);
			double[] first = this.BeginPoint;
			double eps = epsilon;
			if (ContUtil.compareVert(first, EndPoint, eps))
			{
				m_complete = true;
                return 1;
            }
			for (int cnt = 1; cnt < Count; cnt++)
			{
				if (ContUtil.compareVert(first, base[cnt].m_item.FirstPoint, epsilon) ||
					ContUtil.compareVert(first, base[cnt].m_item.LastPoint, epsilon))
				{
					this.RemoveAt(0);
					return -4; // error path error - ошибка разомкнутости контура
				}
            }
            return 0;
        }

		/// <summary>
		/// The mirror of insertItemFirst at the end of the path, but here compareVert uses its
		/// default tolerance instead of epsilon.
		/// </summary>
		private int insertItemLast(ContPathItem item)
		{
			if (Count == 0)
			{
				return setFirstItem(item);
			}
			this.Add(item);
			double[] last = this.EndPoint;
			if (ContUtil.compareVert(last, BeginPoint))
			{
				m_complete = true;
                return 1; 
			}
			for (int cnt = 0; cnt < Count - 1; cnt++)
			{
				if (ContUtil.compareVert(last, base[cnt].m_item.FirstPoint) ||
					ContUtil.compareVert(last, base[cnt].m_item.LastPoint))
				{
					this.RemoveAt(Count - 1);
					return -4; // error path error - ошибка разомкнутости контура
				}
            }
            return 0;
        }

		/// <summary>
		/// prevTang=true takes the tangent at the path end of prev, or of the last item when prev
		/// is null. Otherwise it takes the tangent at the path start of next, or of the first item
		/// when next is null. The vector is inverted in place before it is returned.
		/// </summary>
		private double[] getTangentVect(ContPathItem prev, ContPathItem next, bool prevTang)
		{
			double[] vect;
			if (prevTang)
			{
				if (prev == null) prev = base[Count-1];
				vect =  prev.m_item.tangent(!prev.m_beginFirst);
			}
			else
			{
				if (next == null) next = base[0];
				vect = next.m_item.tangent(next.m_beginFirst);
			}
			Vectmatr.vecInvert(vect);
			return vect;
		}

		private double[] getFirstPoint(ContPathItem item)
		{
			if (item.m_beginFirst)
			{
				return item.m_item.FirstPoint;
			}
			return item.m_item.LastPoint;
		}

		private double[] getLastPoint(ContPathItem item)
		{
			if (item.m_beginFirst)
			{
				return item.m_item.LastPoint;
			}
			return item.m_item.FirstPoint;
		}

		/// <summary>
		/// Appends a straight two-point PolyLine bridging the end of one arc and the start of the
		/// next. It does nothing when the gap is within epsilon and ignores a construction failure.
		/// </summary>
		private void addLacingItem(ContPath res, ContPathItem arcCur, ContPathItem arcNext)
		{
			double[] last = getLastPoint(arcCur);
			double[] first = getFirstPoint(arcNext);
			if (ContUtil.compareVert(last, first, epsilon))
				return;
			double[] lo = new double[6] { last[0], last[1], last[2],
				first[0], first[1], first[2] };
			try
			{
				PolyLine pl = new PolyLine(lo);
				ContPathItem pi = new ContPathItem(pl, true);
				res.insertItemLast(pi);
			}
			catch (System.Exception)
			{
				return;
			}
		}

		/// <summary>
		/// Closes a gap to an adjacent arc by adding that arc's touching endpoint as a new vertex
		/// at the polyline's path start (beg) or path end. The addVertex flag is chosen from the
		/// stored direction so the vertex lands on the correct physical end.
		/// </summary>
		private void addPolyLinePoint(ContPathItem pl, ContPathItem arc, bool beg)
		{
			double[] pol_p;
            double[] arc_p;
            if (beg)
            {
                pol_p = getFirstPoint(pl);
                arc_p = getLastPoint(arc);
            }
            else
			{
				pol_p = getLastPoint(pl);
				arc_p = getFirstPoint(arc);
            }
			if (ContUtil.compareVert(pol_p, arc_p, epsilon))
				return;
			if (beg)
			{
				if (pl.m_beginFirst)
				{
					((PolyLine)(pl.m_item)).addVertex(arc_p, false);
				}
				else
				{
					((PolyLine)(pl.m_item)).addVertex(arc_p, true);
				}
			}
			else
			{
				if (pl.m_beginFirst)
				{
					((PolyLine)(pl.m_item)).addVertex(arc_p, true);
				}
				else
				{
					((PolyLine)(pl.m_item)).addVertex(arc_p, false);
				}
			}
		}

		/// <summary>
		/// Arcs are appended unchanged, with a bridging line added when the next item is also an
		/// arc; polylines are first extended toward neighbouring arcs and then appended. Any other
		/// item type throws.
		/// </summary>
		private void addCrossLinkedItems(ContPath res, ContPathItem prev, ContPathItem cur, ContPathItem next)
		{
			if (cur.m_item == null)
				return;
			if (cur.m_item is Arc)
			{
				res.insertItemLast(cur);
				if (next.m_item is Arc)
				{
					addLacingItem(res, cur, next);
				}
			}
			else if (cur.m_item is PolyLine)
			{
				if (prev.m_item is Arc)
				{
					addPolyLinePoint(cur, prev, true);
				}
				if (next.m_item is Arc)
				{
					addPolyLinePoint(cur, next, false);
				}
				res.insertItemLast(cur);
			}
			else
				throw new System.ApplicationException("Unknown object type");
		}
        
		/// <summary>
		/// Pairs offset item i with this path's item i direction, so arr must be no longer than
		/// Count. An out-of-range array index throws and is caught, which wraps prev to the last
		/// item for cnt=0 and next to the first item for the last cnt.
		/// </summary>
		private ContPath createContPath(ContItem[] arr)
		{
			ContPath res = new ContPath();
			res.m_type = this.m_type;
			ContPathItem[] items = new ContPathItem[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				items[i] = new ContPathItem(arr[i], base[i].m_beginFirst);
			}
			ContPathItem next, prev;
			for (int cnt = 0; cnt < arr.Length; cnt++)
			{
				try
				{
					prev = items[cnt - 1];
				}
				catch (System.Exception)
				{
					prev = items[items.Length - 1]; 
				}
				try
				{
					next = items[cnt + 1];
				}
				catch (System.Exception)
				{
					next = items[0]; 
				}
				addCrossLinkedItems(res, prev, items[cnt], next);
			}
			return res;
		}

		/// <summary>
		/// Paths are equal when they hold the same number of items and ContUtil.compareObject
		/// matches them pairwise in order; direction flags are not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			ContPath p;
			bool res = false;
			if ((obj != null) && (obj is ContPath))
			{
				p = (ContPath)obj;
			}
			else
			{
                return res;
			}
			if (obj == this) return true;
			if (this.Count != p.Count) return res;
			res = true;
			ContItem item1, item2;
			for (int cnt = 0; cnt < Count; cnt++)
			{
				item1 = this[cnt].m_item;
				item2 = p[cnt].m_item;
				if (!ContUtil.compareObject(item1, item2))
				{
					res = false;
					break;
				}
            }
			return res;
		}

		/// <summary>
		/// Builds a one-item path from a flat coordinate array. Add's return code is not checked,
		/// and an exception is traced and gives null.
		/// </summary>
		public static ContPath MakeBy(double[] line_triplets)
		{
			ContPath cont;
			try
			{
				PolyLine item = new PolyLine(line_triplets);
				cont = new ContPath();
				cont.Add(item);
			}
			catch (System.Exception e)
			{
                baseDir.traceErrorMessage(@"ContBase.ContPath::makeBy.line_triplets", e);
				cont = null;
			}
			return cont;
		}

        /// <summary>
        /// Returns a new list on each call, so Add can append the new item's points without
        /// touching stored data; items with null base points are skipped.
        /// </summary>
        protected virtual List<double> getBasePointsList()
        {
            List<double> list = new List<double>();
            for (int cnt = 0; cnt < Count; cnt++)
            {
                double[] points = base[cnt].m_item.getBasePoints();
                if (points != null)
                {
                    list.AddRange(points);
                }
            }
            return list;
        }
        
        /// <summary>
        /// Returns null rather than an empty array when no item supplies base points.
        /// </summary>
        public virtual double[] getBasePoints()
        {
            List<double> list = getBasePointsList();
            if (list.Count != 0)
                return list.ToArray();
            return null;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
