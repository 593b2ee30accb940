/*
 * Finds the segment of a contour path that a picked board edge points at, and the picked point and
 * offset direction that go with it. Candidate edges come from EXT3D vertex and edge arrays,
 * keeping only edge triplets whose third value is zero. Each GeomEdge holds world endpoints plus
 * copies re-projected by the last transform applied. findPoint is self-contained, but findContItem
 * needs setFinderParam first, and getContItem and getClockWiseOffset read the segment findContItem
 * stores.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using ContBase;
using drarebex.geom;
using drarebex.sys;
using fo;
using drarebex.util.editor;
using editor = drarebex.util.editor;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class ContItemFinder
	{
		private List<GeomEdge> m_edge;
		private ContPath m_path;
		private Tform _boardTF;
		private ContItem m_resItem;
		private bool m_fromStart;
		private EdgeParam _param;
		public ContItemFinder(){
			m_edge=null;
			m_path=null;
			_boardTF=null;
			m_resItem=null;
			m_fromStart=false;
		}
		private List<GeomEdge> createEdgeParam(EXT3D[] ext){
			List<GeomEdge> list=new List<GeomEdge>();
			for(int i=0;i<ext.Length;i++){
				// Edges come in triplets of start index, end index and flag, and the indices are
				// scaled by 3 into the flat xyz vertex array, so triplet (2,5,0) reads offsets 6
				// and 15.
				for(int j=0;j<ext[i].edges.Length;j+=3){
					if(ext[i].edges[j+2]==0){
						GeomEdge it=new GeomEdge(ext[i].vertices,ext[i].edges[j]*3,ext[i].edges[j+1]*3,_boardTF);
						list.Add(it);
					}
				}
			}
			return list;
		}
		public virtual void setFinderParam(EdgeParam curr,ContPath path,EXT3D[] ext){
			m_resItem=null;
			m_fromStart=false;
			m_path=path;
			// The board transform is taken from the current parameter before createEdgeParam runs,
			// because every GeomEdge is built with it.
			_boardTF=curr._boardTF;
			_param=curr;
			m_edge=createEdgeParam(ext);
		}
		
		private List<GeomEdge> getEgdesWhitMinDist(double[] point,Tform tf){
			double dist=double.MaxValue;
			List<GeomEdge> retval=new List<GeomEdge>();
			for(int i=0;i<m_edge.Count;i++){
				GeomEdge it=m_edge[i];
				// transform overwrites the edge's projected coordinates in place, so every edge in
				// m_edge afterwards reflects this tf.
				it.transform(tf);
				double d=it.getDistance(point);
				if (!double.IsNaN(d)) {
					// Ties are judged against the first minimum, since dist is not updated on a
					// tie: with dist 5.0, both 5.0008 and 4.9995 are added.
					if (Math.Abs(d - dist) < 0.001)
						retval.Add(it);
					else if (d < dist) {
						retval.Clear();
						retval.Add(it);
						dist = d;
					}
				}
			}
			return retval;
		}
		
		private List<GeomEdge> getEgdesWhitMinDist(double[] p,double[] tl,double[] th,Tform tf,List<GeomEdge> edge){
			double dist=double.MaxValue;
			List<GeomEdge> retval=new List<GeomEdge>();
			for(int i=0;i<edge.Count;i++){
				edge[i].transform(tf);
				double d=edge[i].getDistance(p,tl,th);
				if (!double.IsNaN(d)) {
					if (Math.Abs(d - dist) < 0.001) retval.Add(edge[i]);
					else if (d < dist) {
						retval.Clear();
						retval.Add(edge[i]);
						dist = d;
					}
				}
			}
			return retval;
		}
		
		/// <summary>
		/// Among equal MinZ values the earlier edge wins, because the comparison is strict.
		/// </summary>
		private GeomEdge getEgdeWhitMinZ(List<GeomEdge> edge){
			if (edge == null || edge.Count == 0)
				return null;
			if (edge.Count == 1)
				return edge[0];
			GeomEdge retval = null;
			double z = double.MaxValue;
			for(int i=0;i<edge.Count;i++) {
				if (edge[i].MinZ < z) {
					retval = edge[i];
					z = edge[i].MinZ;
				}
			}
			return retval;
		}
		
		/// <summary>
		/// Returns the flat offset, a multiple of 3, of the first path vertex matching the item's
		/// first vertex within 0.001, and throws when none matches.
		/// </summary>
		private int getFirstEqIndex(double[] pathVert,double[] contVert) {
			double[] vc = new double[3] { contVert[0], contVert[1], contVert[2] };
			double[] vp = new double[3];
			for (int i = 0; i < pathVert.Length; i += 3) {
				Vectmatr.vectCopy(vp, pathVert, 0, i);
				if (ContUtil.compareVert(vc, vp, 0.001))
					return i;
			}
			throw new ArgumentException("Path have not this cont item");
		}
		
		private bool isOneWay(double[] pathVert,double[] contVert){
			int i = getFirstEqIndex(pathVert, contVert);
			// The item runs the same way as the path when the path vertex after the match equals
			// the item's second vertex.
			return ContUtil.compareVert(ContUtil.getNextPoint(pathVert, i), ContUtil.getNextPoint(contVert,0), 0.001);
		}
		
		public double[] findPoint(SelectEdgeEditor edt,Tform boardTF,EXT3D[] ext){
			double[] pos=new double[3];
			double tol=edt.TargetSize[0];
			Tform tf=bCAD.getViewTform();
			tf.tformVector(pos, ((CurEditor)edt).ClickPoint);
			// A square of side tol is centred on the projected click, so pos (10,20) with tol 4
			// gives low (8,18) and high (12,22).
			double[] low=new double[]{pos[0]-tol/2,pos[1]-tol/2,0};
			double[] high=new double[]{low[0]+tol,low[1]+tol,0};
			List<GeomEdge> egdList=createEdgeParam(ext);
			List<GeomEdge> nearestEdge=getEgdesWhitMinDist(pos,low,high,tf,egdList); 
			if(nearestEdge.Count==0)
				return null;
			GeomEdge edge=getEgdeWhitMinZ(nearestEdge);
			double[] nearestEdgePoint=edge.getWorldNearestEdgePoint(pos);
			// pos is reused as the output buffer, holding the chosen world point mapped by
			// boardTF.
			boardTF.tformVector(pos,nearestEdgePoint);
			return pos;
		}
		
		public virtual void findContItem(){
			double[] point=new double[3];
			Vectmatr.vectCopy(point,_param._edgePoint);
			m_resItem=m_path.getNearestSegment(_param.Low,_param.High,point);
			if(m_resItem==null)
				return;
			// Z is cleared before comparing distances to both ends, so FromStart is true when the
			// start point is nearer.
			point[2]=0;
			m_fromStart=Vectmatr.vectDist3(point,m_resItem.FirstPoint)<Vectmatr.vectDist3(point, m_resItem.LastPoint);
		}
		/// <summary>
		/// With byGabarit, a two-point axis-aligned polyline lying on a side of the path's bounding
		/// box is stretched to the full box extent, keeping its direction. A vertical segment at
		/// x=0 from y=10 to y=50, with bounds x 0..80 and y 0..100, becomes (0,0)-(0,100).
		/// </summary>
		public virtual ContItem getContItem(bool byGabarit){
			if (byGabarit && m_resItem is PolyLine) {
				double[] v = m_resItem.getShape();
				double[] minBound = new double[3], maxBound = new double[3];
				bool was_changed=false;
				// Polylines with more than two vertices are returned unchanged.
				if (v.Length > 6)
					return m_resItem;
				if (FurUtil.isEquals(v[0], v[3], 0.001)) {
					m_path.getObjectBound(minBound, maxBound);
					if (	FurUtil.isEquals(minBound[0], v[3], 0.001) ||
						FurUtil.isEquals(maxBound[0], v[3], 0.001) ) {
						//correct y;
						if (v[1] < v[4]) {
							v[1] = minBound[1];
							v[4] = maxBound[1];
						} else {
							v[1] = maxBound[1];
							v[4] = minBound[1];
						}
						was_changed=true;
					}
				}
				else if (FurUtil.isEquals(v[1], v[4], 0.001)) {
					m_path.getObjectBound(minBound, maxBound);
					if (FurUtil.isEquals(minBound[1], v[1], 0.001)
						|| FurUtil.isEquals(maxBound[1], v[1], 0.001)) {
						//correct x;
						if (v[0] < v[3]) {
							v[0] = minBound[0];
							v[3] = maxBound[0];
						} else {
							v[0] = maxBound[0];
							v[3] = minBound[0];
						}
						was_changed=true;
					}
				}
				if(was_changed){
					// If building the stretched polyline throws, the error is traced and the
					// unmodified segment is returned.
					try {
						return new PolyLine(v);
					} catch (Exception e) {
						baseDir.traceErrorMessage(e);
						return m_resItem;
					}
				}
				return m_resItem;
			} else
				return m_resItem;
		}
		public bool FromStart {
			get { return m_fromStart; }
		}
		/// <summary>
		/// The result is the path's winding, flipped when the found segment runs against the path
		/// direction.
		/// </summary>
		public virtual bool getClockWiseOffset(){
			double[] pathShape=m_path.getShape();
			double[] segShape=m_resItem.getShape();
			bool oneWay=isOneWay(pathShape, segShape);
			bool clockWise=ContUtil.clockWise(pathShape);
			if (oneWay)
				return clockWise;
			else
				return !clockWise;
		}
		/// <summary>
		/// The w fields are world endpoints and the t fields are projected ones. tL and tH hold the
		/// per-axis minimum and maximum of the projected endpoints, filled by transform.
		/// </summary>
		public class GeomEdge
		{
		//=============================
		//===== Edge of Object ========
		//=============================
			internal double[] m_wS;
			internal double[] m_wE;
			internal double[] m_tS;
			internal double[] m_tE;
			internal double[] m_tL;
			internal double[] m_tH;
			public GeomEdge(double[] vert,int sIdx,int eIdx,Tform boardTF){
				init();
				FurUtil.copy_vect(m_wS,vert,0,sIdx);
				FurUtil.copy_vect(m_wE,vert,0,eIdx);
				// The projected copies start equal to the world endpoints until transform is
				// called.
				FurUtil.copy_vect(m_tS, m_wS, 0, 0);
				FurUtil.copy_vect(m_tE, m_wE, 0, 0);
			}
			private void init(){
				m_wS=new double[3];
				m_wE=new double[3];
				m_tS=new double[3];
				m_tE=new double[3];
				m_tL=new double[3];
				m_tH=new double[3];
			}
			public virtual void transform(Tform tf){
				tf.tformVector(m_tS, m_wS);
				tf.tformVector(m_tE, m_wE);
				for(int i=0;i<m_tL.Length;i++){
					if (m_tS[i] < m_tE[i]) {
						m_tL[i] = m_tS[i];
						m_tH[i] = m_tE[i];
					} else {
						m_tL[i] = m_tE[i];
						m_tH[i] = m_tS[i];
					}
				}
			}
			public virtual double getDistance(double[] from){
				return ContUtil.getDistance(from, m_tS, m_tE);
			}
			public virtual  double getDistance(double[] from,double[] l,double[] h){
					return ContUtil.getDistance(from, m_tS, m_tE,l,h,m_tL,m_tH);
			}
			/// <summary>
			/// MinZ uses projected coordinates, so it gives depth under the most recent transform.
			/// </summary>
			public double MinZ {
				get { return Math.Min(m_tS[2], m_tE[2]); }
				}
			/// <summary>
			/// Both projected and world endpoints are handed to the helper, and findPoint maps the
			/// result through the board transform as a world point.
			/// </summary>
			public virtual double[] getWorldNearestEdgePoint(double[] from){
				return ContUtil.getWorldNearestEdgePoint(from, m_tS, m_tE, m_wS, m_wE);
			}
		}
	}
}
