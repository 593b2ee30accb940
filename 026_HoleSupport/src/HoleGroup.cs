/*
 * Represents a group of holes read from the CAD editor, together with the name, code, path and
 * base point of an optional user binding, and chains groups through a next reference. The editor
 * factory turns each object id into Hole objects. The second factory splits an existing group's
 * holes against a board and transforms its base point. The chain is built with setNext and setLast
 * and read back by getAllHoles, getHoleQtty and setHoleIndex, while getZCoord measures the base
 * point from the face chosen by BASE_PLANE.
 */
using System;
using CyteRel.bCAD4;

namespace HoleSupport {
	/// <summary>
	/// Summary description for HoleGroup.
	/// </summary>
	public class HoleGroup: IHoleElem {
		/// <summary>
		/// Selects the face that getZCoord measures from. It is a mutable static shared by every
		/// instance and starts equal to PLANE_FAR.
		/// </summary>
		public static int BASE_PLANE=2;
		public const int PLANE_NEAR=1;
		public const int PLANE_FAR=2;
		private HoleGroup m_next;
		private int m_index=0;
		private string m_designation=string.Empty;
		private string[] m_path;
		private string m_name=string.Empty;
		private string m_code=string.Empty;
		private double[] m_base;
		private int m_groupID;
		private Hole[] m_hole;
		private bool m_onlyBasePoint=false;

		/// <summary>
		/// Returns null when no ids are given, when a groupID other than -1 does not name a
		/// readable user binding, or when none of the ids yields a hole. With -1 the name, code,
		/// base and path stay null.
		/// </summary>
		public static HoleGroup create(bCADEditor ctxt, int groupID, int[] holeID) {
			if(holeID==null || holeID.Length==0) {
				return null;
			}
			fo.bnd.UserBinding userBinding=null;
			if(groupID!=-1) {
				fo.bnd.UserBinding.setContext(ctxt);
				userBinding=new fo.bnd.UserBinding();
				if(!fo.bnd.UserBinding.isUserBinding(groupID)) {
					return null;
				}
				if(!userBinding.fromBCAD(groupID)) {
					return null;
				}
			}
			HoleGroup ret=new HoleGroup(groupID);
			ret.setGroupData(userBinding);
			ret.createAllHoles(ctxt, holeID);
			if(ret.m_hole==null) {
				return null;
			}
			return ret;
		}

		/// <summary>
		/// Hole.create may split each hole into several, and holes that give null are dropped. The
		/// designation is not carried over to the new group.
		/// </summary>
		public static HoleGroup create(HoleGroup holeGr, fo.BoardObject board, bool oneHoleElem, Tform tf) {
			if(holeGr==null || board==null || holeGr.m_hole==null) {
				return null;
			}
			System.Collections.Generic.List<Hole> newHoles=new System.Collections.Generic.List<Hole>();
			for(int idx=0; idx<holeGr.m_hole.Length; ++idx) {
				Hole[] splitted=Hole.create(holeGr.m_hole[idx], board,oneHoleElem,tf);
				if(splitted!=null) {
					newHoles.AddRange(splitted);
				}
			}
			if(newHoles.Count==0) {
				return null;
			}
			HoleGroup ret=new HoleGroup(holeGr.m_groupID);
			ret.m_base=drarebex.geom.Vectmatr.arrayCopy(holeGr.m_base);
			ret.m_hole=newHoles.ToArray();
			Common.tformVector(ret.m_base, ret.m_base,tf,true);
			ret.m_path=fo.FurUtil.getStrings(holeGr.m_path);
			ret.m_name=fo.FurUtil.getString(holeGr.m_name);
			ret.m_code=fo.FurUtil.getString(holeGr.m_code);
			ret.m_onlyBasePoint=holeGr.m_onlyBasePoint;
			return ret;
		}

		public int HoleDirection {
			get {
				// The first hole's direction stands for the whole group, and 0 is returned when
				// there are no holes.
				if(m_hole==null || m_hole.Length<=0) {
					return 0;
				}
				return m_hole[0].HoleDirection;
			}
		}

		public string Name {
			get {
				return m_name;
			}
		}

		private HoleGroup(int groupID) {
			m_groupID=groupID;
			m_index=0;
			m_onlyBasePoint=false;
		}

		public virtual int getHoleCount() {
			if(m_hole!=null) {
				return m_hole.Length;
			}
			return 0;
		}

		/// <summary>
		/// An index outside the array, or a missing array, yields null instead of an exception.
		/// </summary>
		public virtual Hole getHole(int index) {
			try {
				return m_hole[index];
			} catch(Exception) {
			}
			return null;
		}

		public int GroupID {
			get {
				return m_groupID;
			}
		}

		/// <summary>
		/// With uncludeNext set, the same index is passed down the whole chain.
		/// </summary>
		public virtual void setHoleIndex(int index, bool uncludeNext) {
			m_index=index;
			if(m_next!=null) {
				if(uncludeNext) {
					m_next.setHoleIndex(m_index, uncludeNext);
				}
			}
		}

		public int HoleIndex {
			get {
				return m_index;
			}
		}

		public virtual double[] BasePoint {
			get {
				return m_base;
			}
		}

		/// <summary>
		/// Off the main view the coordinate is measured from the opposite side, so coord 4 on a
		/// board 16 thick gives 12.
		/// </summary>
		public static double getRealCoord(double coord, double boardVal, bool mainView) {
			if(mainView) {
				return coord;
			}
			return boardVal-coord;
		}
	
		public static double getZCoord(int basePlane, double curZ, double boardT, bool mainView) {
			// The near plane inverts the view flag, so near and far give mirrored values for the
			// same input.
			if(basePlane==PLANE_FAR) {
				return getRealCoord(curZ, boardT, mainView);
			} else if(basePlane==PLANE_NEAR) {
				return getRealCoord(curZ, boardT, !mainView);
			} else {
				throw new ApplicationException("Unknown base plane");
			}
		}

		public virtual double getZCoord(double boardT, bool mainView) {
			if(m_base!=null) {
				return getZCoord(BASE_PLANE,m_base[2], boardT, mainView);
			}
			return Double.NaN;
		}

		/// <summary>
		/// Comparing by means of designation
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj) {
			if(obj==null) {
				return false;
			}
			if(obj is HoleGroup) {
				HoleGroup holeGr=(HoleGroup)obj;
				// A group without a binding id never equals anything, not even itself.
				if(m_groupID==-1 || holeGr.m_groupID==-1) {
					return false;
				}
				return m_designation.Equals(holeGr.m_designation);
			}
			return false;
		}

		public void setLast(IHoleElem hole) {
			if(hole!=null && !(hole is HoleGroup)) {
				throw new SystemException("Must be HoleGroup type");
			}
			HoleGroup t=this;
			while(t.m_next!=null) {
				t=t.m_next;
			}
			t.m_next=(HoleGroup)hole;
		}

		/// <summary>
		/// Replaces the next link, which detaches any groups that followed this one.
		/// </summary>
		public void setNext(IHoleElem hole) {
			if(hole is HoleGroup) {
				m_next=(HoleGroup)hole;
			} else if(hole==null) {
				m_next=null;
			} else {
				throw new SystemException("Must be HoleGroup type");
			}
		}

		public IHoleElem Next {
			get {
				return m_next;
			}
		}

		/// <summary>
		/// Counts this group and every group after it, so a lone group gives 1.
		/// </summary>
		public virtual int getHoleQtty() {
			int ret=1;
			if(m_next!=null) {
				HoleGroup t=m_next;
				while(t!=null) {
					t=t.m_next;
					++ret;
				}
			}
			return ret;
		}

		public IHoleElem[] getAllHoles() {
			if(m_next==null) {
				return new HoleGroup[] {this};
			}
			System.Collections.Generic.List<HoleGroup> ret=new System.Collections.Generic.List<HoleGroup>();
			for(HoleGroup t=this; t!=null; t=t.m_next) {
				ret.Add(t);
			}
			if(ret.Count==0) {
				return null;
			}
			return ret.ToArray();
		}

		/// <summary>
		/// Copies the group data and index but neither the holes nor the next link, so the copy
		/// reports zero holes.
		/// </summary>
		public virtual IHoleElem getSimpleCopy() {
			HoleGroup ret=new HoleGroup(this.m_groupID);
			ret.m_index=this.m_index;
			ret.m_designation=fo.FurUtil.getString(this.m_designation);
			ret.m_path=fo.FurUtil.getStrings(this.m_path);
			ret.m_name=fo.FurUtil.getString(this.m_name);
			ret.m_code=fo.FurUtil.getString(this.m_code);
			ret.m_base=drarebex.geom.Vectmatr.arrayCopy(this.m_base);
			ret.m_onlyBasePoint=this.m_onlyBasePoint;
			return ret;
		}

		public virtual bool OnlyBasePoint {
			get {
				return m_onlyBasePoint;
			}
		}

		private void addHole(bCADEditor ctxt, System.Collections.Generic.List<Hole> holes, int id) {
			// A stepped cylinder yields one hole, and a fastening angle up to two, each tagged
			// with the angle's ObjID. A user binding is read but adds no hole, and other ids are
			// ignored.
			if(fo.StepCilinder.isThisType(id)) {
				fo.StepCilinder cyl=new fo.StepCilinder(ctxt);
				if(!cyl.fromBCAD(id)) {
					return;
				}
				Hole hole=Hole.create(cyl);
				if(hole==null) {
					return;
				}
				holes.Add(hole);
			} else if(fo.FasteningAngle.isThisType(id)) {
				fo.FasteningAngle ang=new fo.FasteningAngle(ctxt);
				if(!ang.fromBCAD(id)) {
					return;
				}
				for(int idx=0; idx<2; ++idx) {
					fo.StepCilinder cyl=ang.getStepCilinder(idx);
					if(cyl!=null) {					
						cyl.ObjID=ang.ObjID;
						Hole hole=Hole.create(cyl);
						if(hole!=null) {
							holes.Add(hole);
						}
					}
				}
			} else if(fo.bnd.UserBinding.isThisType(id)) {
				fo.bnd.UserBinding userB=new fo.bnd.UserBinding();
				fo.bnd.UserBinding.setContext(ctxt);
				userB.fromBCAD(id);
			}
		}

		private void createAllHoles(bCADEditor ctxt, int[] id) {
			System.Collections.Generic.List<Hole> holes=new System.Collections.Generic.List<Hole>();
			for(int idx=0; idx<id.Length; ++idx) {
				addHole(ctxt, holes, id[idx]);
			}
			// With no holes m_hole stays null, which makes create return null.
			if(holes.Count==0) {
				return;
			}
			m_hole=holes.ToArray();
		}

		private void setGroupData(fo.bnd.UserBinding ub) {
			if(ub==null) {
				m_name=null;
				m_code=null;
				m_base=null;
				m_path=null;
				return;
			}
			m_name=ub.Name;
			m_code=ub.Code;
			double[] t=ub.getAxes();
			if(t!=null) {
				// Only the first three axis values are kept as the base point.
				m_base=new double[] {t[0], t[1], t[2]};
			} else {
				m_base=null;
			}
			m_path=ub.getPath();
			m_onlyBasePoint=ub.OnlyBasePoint;
		}

		public virtual void transform(Tform tf) {
			if(m_base!=null) {
				tf.tformVector(m_base, m_base, false);
			}
			if(m_hole!=null) {
				for(int idx=0; idx<m_hole.Length; ++idx) {
					m_hole[idx].transform(tf);
				}
			}
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
