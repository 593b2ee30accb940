/*
 * Represents one hole group, meaning the Hole objects read from bCAD entities plus an optional
 * user binding that supplies a name, code, base point and path. Groups can be chained through
 * m_next into a singly linked list. The head of that list reports the count, array, mirroring and
 * drawings for every member. The first create reads entities from the editor. The second create
 * rebuilds a group for a drawing panel by converting each hole and transforming the base point
 * with the panel's Tform. The drawing methods write entity ids into a memory stream and return
 * them as an int array.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using fo;
using fo.bnd;
using drarebex.geom;
using drarebex.util;
using dim;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class HoleGroup : IHoleElem
	{
		private HoleGroup m_next = null;
		private int m_index;
		private string m_designation = null;
		private string[] m_path;
		private string m_name = String.Empty;
		private string m_code = String.Empty;
		private double[] m_base = null;
		private int m_groupID;
		private Hole[] m_hole = null;
	    private bool m_onlyBasePoint;

		/// <summary>
		/// Returns null for an empty id list, for a groupID that is not -1 but is not a readable
		/// user binding, or when no id yields a hole. With groupID -1 no binding is read, so name,
		/// code, base and path stay null.
		/// </summary>
		public static HoleGroup create(bCADEditor ctxt, int groupID, int[] holeID)
		{
			if (holeID == null || holeID.Length == 0)
				return null;

			UserBinding ub = null;
			if (groupID != -1)
			{
				UserBinding.setContext(ctxt);
				ub = new UserBinding();
				if (!UserBinding.isUserBinding(groupID) || !(ub.fromBCAD(groupID)))
					return null;
			}

			HoleGroup holeGr = new HoleGroup(groupID);
			holeGr.setGroupData(ub);
			holeGr.createAllHoles(ctxt, holeID);
			if (holeGr.m_hole == null)
				return null;

			return holeGr;
		}

		/// <summary>
		/// Builds a panel-specific group from an existing one, where each hole may expand into
		/// several holes through Hole.create. Returns null when nothing converts. The index,
		/// designation and chain link are not carried over.
		/// </summary>
		public static HoleGroup create(HoleGroup holeGr, DrawingPanel dp, bool oneHoleElem)
		{
			if (holeGr == null || dp == null || holeGr.m_hole == null)
				return null;

			List<Hole> holes = new List<Hole>();
			Hole[] arr;
			for (int i = 0; i < holeGr.m_hole.Length; i++)
			{
				arr = Hole.create(holeGr.m_hole[i], dp, oneHoleElem);
                if (arr != null)
                    holes.AddRange(arr);
			}

			if (holes.Count == 0)
				return null;

			HoleGroup newHoleGr = new HoleGroup(holeGr.m_groupID);
			newHoleGr.m_base = Vectmatr.arrayCopy(holeGr.m_base);
			newHoleGr.m_hole = holes.ToArray();
			Tform tform = dp.getTform();
			// The base point is transformed by the panel's Tform, and the result is written back
			// into the same array.
			PanelDrUtils.tformVector(newHoleGr.m_base, newHoleGr.m_base, tform, true);
			newHoleGr.m_path = FurUtil.getStrings(holeGr.m_path);
			newHoleGr.m_name = FurUtil.getString(holeGr.m_name);
			newHoleGr.m_code = FurUtil.getString(holeGr.m_code);
			newHoleGr.m_onlyBasePoint = holeGr.m_onlyBasePoint;

			return newHoleGr;
		}

		/// <summary>
		/// Taken from the first hole. Returns 0 when the group has no holes.
		/// </summary>
		public int HoleDirection
		{
			get
			{
				if (m_hole != null && m_hole.Length > 0)
					return m_hole[0].HoleDirection;
				
				return 0;
			}
		}

		public string Name
		{
			get
			{
				return m_name;
			}
		}

		private HoleGroup(int groupID)
		{
			this.m_groupID = groupID;
			m_index = 0;
			m_onlyBasePoint = false;
		}

		public virtual int getHoleCount()
		{
			if (this.m_hole != null)
				return this.m_hole.Length;
			return 0;
		}

		/// <summary>
		/// An index out of range or a missing hole array gives null instead of an exception.
		/// </summary>
		public virtual Hole getHole(int index)
		{
			try
			{
				return this.m_hole[index];
			}
			catch (System.Exception e)
			{
				return null;
			}
		}

		public int GroupID
		{
			get
			{
				return m_groupID;
			}
		}

		/// <summary>
		/// When uncludeNext is true, the same index is pushed down the whole chain, so all the
		/// linked groups show one number.
		/// </summary>
		public virtual void setHoleIndex(int index, bool uncludeNext)
		{
			this.m_index = index;
			if (m_next != null)
				if (uncludeNext)
					m_next.setHoleIndex(this.m_index, uncludeNext);
		}

		public int HoleIndex
		{
			get
			{
				return m_index;
			}
		}

		public virtual double[] BasePoint
		{
			get
			{
				return m_base;
			}
		}

		/// <summary>
		/// Returns NaN when the group has no base point.
		/// </summary>
		public virtual double getZCoord(double boardT, bool mainView)
		{
			if (m_base != null)
				return PanelDrUtils.getZCoord(PanelDrConst.BASE_PLANE, m_base[2], boardT, mainView);
			return Double.NaN;
		}

		/// <summary>
		/// The designation is built on the first request and kept for later calls.
		/// </summary>
		public virtual string getHoleDesignation()
		{
			if (m_designation == null)
				m_designation = createDesignationString("\\0");
			return m_designation;
		}

		public virtual string getHoleDesignation(String diamSign)
		{
			return createDesignationString(diamSign);
		}

		public virtual string getHoleNameQtty()
		{
			// Example: designation D on a chain of three groups gives "-D (3" followed by
			// STR_HOLE_OTV and ")".
			string str = "-" + getHoleDesignation() + " (" + getHoleQtty() + PanelDrawing.PanelDrawing.STR_HOLE_OTV + ")";
			return str;
		}

		/// <summary>
		/// Groups with ID -1 never compare equal, not even to themselves. Other groups compare by
		/// designation, which this method builds on demand for both sides.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj is HoleGroup)
			{
				HoleGroup other = (HoleGroup)obj;
				if (this.m_groupID == -1 || other.m_groupID == -1)
					return false;
				if (this.m_designation == null)
					getHoleDesignation();
				if (other.m_designation == null)
					other.getHoleDesignation();
				return this.m_designation.Equals(other.m_designation);
			}
			return false;
		}

		/// <summary>
		/// Walks to the tail and appends there. Passing null changes nothing, and an element that
		/// is not a HoleGroup throws.
		/// </summary>
		public void setLast(IHoleElem hole)
		{
		    if (hole != null)
                if (!(hole is HoleGroup))
                    throw new System.SystemException("Must be HoleGroup type");

			HoleGroup theLast = this;
			while (theLast.m_next != null)
				theLast = theLast.m_next;

			theLast.m_next = (HoleGroup) hole;
		}

		/// <summary>
		/// Replaces the direct successor and drops whatever chain followed it. Null detaches the
		/// successor.
		/// </summary>
		public void setNext(IHoleElem hole)
		{
			if (hole is HoleGroup)
				this.m_next = (HoleGroup) hole;
            else if (hole == null)
                this.m_next = null;
			else
				throw new System.SystemException("Must be HoleGroup type");
		}

		public IHoleElem Next
		{
			get
			{
				return this.m_next;
			}
		}

		/// <summary>
		/// Counts this group plus every linked successor, so a lone group gives 1.
		/// </summary>
		public virtual int getHoleQtty()
		{
			int qtty = 1;
			if (m_next != null)
			{
				qtty++;
				HoleGroup theNext = m_next;
				while (theNext.m_next != null)
				{
					theNext = theNext.m_next;
					qtty++;
				}
			}
			return qtty;
		}

		/// <summary>
		/// Returns the nodes from this one to the tail, in link order.
		/// </summary>
		public IHoleElem[] getAllHoles()
		{
			if (m_next == null)
				return new HoleGroup[] {this};

			List<HoleGroup> list = new List<HoleGroup>();
			for (HoleGroup h = this; h != null; h = h.m_next)
				list.Add(h);

			if (list.Count == 0)
				return null;
			return list.ToArray();
		}

		/// <summary>
		/// Mirrors this group's base point and holes, and recursion down the chain handles each
		/// successor's own base and holes.
		/// </summary>
		public virtual void mirrorHole(double sizeA, double sizeB, double t)
		{

			if (m_base != null)
				PanelDrUtils.mirrorHoleCoord(m_base, sizeA, sizeB, t);
			if (m_next != null)
				m_next.mirrorHole(sizeA, sizeB, t);

			if (m_hole != null)
				for (int i = 0; i < m_hole.Length; i++)
					m_hole[i].mirrorHole(sizeA, sizeB, t);
		}

		/// <summary>
		/// Copies the ID, index, designation, texts and base point, but no holes and no link, so
		/// the copy reports a hole count of 0.
		/// </summary>
		public virtual IHoleElem getSimpleCopy()
		{
			HoleGroup newHoleGr = new HoleGroup(this.m_groupID);
			newHoleGr.m_index = this.m_index;
			newHoleGr.m_designation = FurUtil.getString(this.m_designation);
			newHoleGr.m_path = FurUtil.getStrings(this.m_path);
			newHoleGr.m_name = FurUtil.getString(this.m_name);
			newHoleGr.m_code = FurUtil.getString(this.m_code);
			newHoleGr.m_base = Vectmatr.arrayCopy(this.m_base);
		    newHoleGr.m_onlyBasePoint = this.m_onlyBasePoint;

			return newHoleGr;
		}

	    public virtual bool OnlyBasePoint
	    {
	        get
	        {
	            return m_onlyBasePoint;
	        }
	    }

	    /// <summary>
	    /// A step cylinder adds one hole. A fastening angle contributes up to two cylinders, each
	    /// tagged with the angle's object id. A user binding is read but adds nothing. Ids that
	    /// cannot be read and unknown types are skipped.
	    /// </summary>
	    private void addHole(bCADEditor ctxt, List<Hole> holes, int id)
		{
			if (StepCilinder.isThisType(id))
			{
				StepCilinder hole = new StepCilinder(ctxt);
				if (!(hole.fromBCAD(id)))
					return;
				Hole newHole = Hole.create(hole);
				if (newHole == null)
					return;
                holes.Add(newHole);
			}
			else if (FasteningAngle.isThisType(id))
			{
				FasteningAngle fa = new FasteningAngle(ctxt);
				if (!(fa.fromBCAD(id)))
					return;
				for (int i = 0; i < 2; i++)
				{
					StepCilinder hole = fa.getStepCilinder(i);
					if (hole != null)
					{
						hole.ObjID = fa.ObjID;
						Hole newHole = Hole.create(hole);
						if (newHole != null)
                            holes.Add(newHole);
					}
				}
			}
			else if (UserBinding.isThisType(id))
			{
				UserBinding ub = new UserBinding();
				UserBinding.setContext(ctxt);
				ub.fromBCAD(id);
			}
		}

		/// <summary>
		/// m_hole stays null when no id yields a hole, and create treats that as failure.
		/// </summary>
		private void createAllHoles(bCADEditor ctxt, int[] id)
		{
			List<Hole> holes = new List<Hole>();
            for (int i = 0; i < id.Length; i++)
                addHole(ctxt, holes, id[i]);

			if (holes.Count == 0)
				return;
			m_hole = holes.ToArray();
		}

		private void setGroupData(UserBinding ub)
		{
			// Without a binding, the texts, base and path become null rather than empty.
			if (ub == null)
			{
				m_name = null;
				m_code = null;
				m_base = null;
				m_path = null;
				return;
			}

			m_name = ub.Name;
			m_code = ub.Code;

			// Only the first three values of the axes array are kept as the base point.
			double[] UCS = ub.getAxes();
			if (UCS != null)
				m_base = new double[] { UCS[0], UCS[1], UCS[2] };
			else
				m_base = null;
			m_path = ub.getPath();
		    m_onlyBasePoint = ub.OnlyBasePoint;
		}

		private string createDesignationString(String diamSign)
		{
			return FurUtil.getFullName(this.m_name, this.m_path, PanelDrConst.ADD_USERBND_PATH, "noName");
		}

		/// <summary>
		/// Draws a sign for every group in the chain that has a base point, and writes each
		/// returned id to the stream.
		/// </summary>
		private void createSignDrawing(double[] bp, double scale, double sizeX, bool mainView, SupportClass.MemoryStream ms, OneTypeHole holeDr)
		{
			if (this.m_base != null)
			{
				double[] bvc = Vectmatr.arrayCopy(this.m_base);
				double[] hp = Vectmatr.arrayCopy(this.m_base);
				PanelDrUtils.getHolePoints(bp, bvc, hp, scale, sizeX, mainView);
				int id = holeDr.drawPlaneHole(bvc, PanelDrConst.SIGN_SIZE, m_index, 4);
				ms.WriteInt(id);
			}

			if (this.m_next != null)
				this.m_next.createSignDrawing(bp, scale, sizeX, mainView, ms, holeDr);
		}

		/// <summary>
		/// Labels the mark with the 1-based index and pushes the label away from the far half of
		/// the board. Example: with sizeX 600 and scale 0.5, a point 200 right of boardBase exceeds
		/// 150, so the text goes left of the mark by half the sign size plus 0.5 plus the text
		/// width.
		/// </summary>
		private int createDrawingNumber(bCADEditor ctxt, double[] boardBase, double[] bp, double scale, double sizeX, double sizeY)
		{
			string directC = m_index + 1 + "";
			double dxc = bp[0] - boardBase[0];
			double dyc = bp[1] - boardBase[1];
			double sqrtC = PanelDrConst.SIGN_SIZE / 2 + 0.5;
			double[] txtPt = new double[] {bp[0], bp[1], bp[2]};
			double tlenC = bCAD.textLength(directC, PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);
			if (dxc > sizeX / 2 * scale)
				txtPt[0] = txtPt[0] - sqrtC - tlenC;
			else
				txtPt[0] = txtPt[0] + sqrtC;
			if (dyc > sizeY / 2 * scale)
				txtPt[1] = txtPt[1] - sqrtC - PanelDrConst.FONT_H;
			else
				txtPt[1] = txtPt[1] + sqrtC;
			// The text line width is set for this label, and the previous value is restored
			// afterwards.
			double w = bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
			int textId = bCAD.createText2D(txtPt, directC, PanelDrConst.FONT_W, PanelDrConst.FONT_H, 0, 0,
				PanelDrConst.FONT_NAME);
			bCAD.setTextLineWidth(w);
			return textId;			
		}

		/// <summary>
		/// Draws a cross of two auxiliary lines through bp. It adds four corner brackets made from
		/// one three-point polyline that is mirrored three times. It then groups these seven parts
		/// with the number label into one entity.
		/// </summary>
		private int createSimpleDrawing(bCADEditor ctxt, double[] boardBase, double[] bp, double scale, double sizeX, double sizeY)
		{
			bCAD.setLinePattern(PanelDrConst.SOLID);
			bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);

			int[] comp = new int[7];

			double hsize = PanelDrConst.SIGN_SIZE / 2;
			double tsize = hsize/3;
			double sqrt = hsize + 0.5;
			double[] p1 = new double[] {bp[0], bp[1] + sqrt, bp[2]};
			double[] p2 = new double[] {bp[0], bp[1] - sqrt, bp[2]};
			comp[0] = bCAD.createLine(p1, p2);
			p1[0] = p1[0] - sqrt;
			p2[0] = p2[0] + sqrt;
			p1[1] = p2[1] = bp[1];
			comp[1] = bCAD.createLine(p1, p2);

			bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
			double[] p3 = new double[] {bp[0] - hsize, bp[1] + tsize, bp[2],
					bp[0] - hsize, bp[1] + hsize, bp[2],
					bp[0] - tsize, bp[1] + hsize, bp[2]};

			comp[2] = bCAD.createPLine(p3);
			fo.BoardUtil.mirrorAxis(p3, 1, bp[1], false);
			comp[3] = bCAD.createPLine(p3);
			fo.BoardUtil.mirrorAxis(p3, 0, bp[0], false);
			comp[4] = bCAD.createPLine(p3);
			fo.BoardUtil.mirrorAxis(p3, 1, bp[1], false);
			comp[5] = bCAD.createPLine(p3);

			comp[6] = createDrawingNumber(ctxt, boardBase, bp, scale, sizeX, sizeY);

			return bCAD.makeGroup(comp);
		}

		/// <summary>
		/// The bp given here is passed to the inner overload as its boardBase, and the computed
		/// hole point bvc becomes that overload's bp.
		/// </summary>
		private void createSimpleDrawing(bCADEditor ctxt, double[] bp, double scale, double sizeX, double sizeY, bool mainView, SupportClass.MemoryStream ms)
		{
			if (this.m_base != null)
			{
				double[] bvc = Vectmatr.arrayCopy(this.m_base);
				double[] hp = Vectmatr.arrayCopy(bvc);
				PanelDrUtils.getHolePoints(bp, bvc, hp, scale, sizeX, mainView);
				// Z is set to zero because the mark is drawn in 2D.
				bvc[2] = 0;
				ms.WriteInt(this.createSimpleDrawing(ctxt, bp, bvc, scale, sizeX, sizeY));
			}

			if (this.m_next != null)
				this.m_next.createSimpleDrawing(ctxt, bp, scale, sizeX, sizeY, mainView, ms);
		}

		private void createDrawing(bCADEditor ctxt, double[] bp, double scale, double sizeX, double sizeY, bool mainView, SupportClass.MemoryStream ms, OneTypeHole holeDr)
		{
			// A constant decides between the sign symbol and the cross-and-number drawing.
			if (PanelDrConst.DRAW_HOLE_SIGN)
				this.createSignDrawing(bp, scale, sizeX, mainView, ms, holeDr);
			else
				this.createSimpleDrawing(ctxt, bp, scale, sizeX, sizeY, mainView, ms);
		}

		/// <summary>
		/// Each id takes four bytes in the stream, so the length divided by 4 gives the id count.
		/// Returns null when nothing was drawn.
		/// </summary>
		public virtual int[] createDrawing(bCADEditor ctxt, double[] bp, double scale, double sizeX, double sizeY, bool mainView, OneTypeHole holeDr)
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			this.createDrawing(ctxt, bp, scale, sizeX, sizeY, mainView, ms, holeDr);
			if (ms.Length > 0)
			{
				ms.Position = 0;
				return ms.ReadInts((int) ms.Length/4);
			}
			return null;
		}

		/// <summary>
		/// Transforms only this group's base point and holes, and linked groups are not visited.
		/// </summary>
		public virtual void transform(Tform tf)
		{
			if (m_base != null)
				tf.tformVector(m_base, m_base, false);
			if (m_hole != null)
				for (int i = 0; i < m_hole.Length; i++)
					m_hole[i].transform(tf);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
