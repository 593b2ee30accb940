/*
 * Models a slot edge whose shape is a profile contour. A new EdgeSlot is a group node that only
 * supplies a label and a placeholder picture. getEdgeForParameters gives a non-group instance, and
 * Copy duplicates one. setContour validates and stores the profile. That profile then drives the
 * picture, the minimum board thickness, the drawing size and path, and the serialized body under
 * tag 3. EdgeFormMilling reuses all of this with its own identifier and name.
 */
using System;
using System.Collections.Generic;
using Drawer = drarebex.drawer;
using bCAD = CyteRel.bCAD4.bCAD;
using Contour = ContBase.Contour;
using ContPath = ContBase.ContPath;
using PolyLine = ContBase.PolyLine;

using drarebex.sys;
using drarebex.util;
using System.Windows.Forms;

namespace fo.Edges
{
	public class EdgeSlot: EdgeBase
	{
        public static readonly Guid EdgeSlotGuid = new Guid("E780E6D5-8C44-4289-92A6-AEE7AA47DBE7");

		/// <summary>
		/// Profile contour. It stays null until setContour, readSpecificEdgeData or Copy fills it.
		/// Group nodes cannot get one through setContour.
		/// </summary>
		protected internal Contour m_cont = null;

		public EdgeSlot() 
		{
			m_group = true;
			m_name = null;
			ParametersCount = 0;
			EdgeID = EdgeSlotGuid;
		}
        public override string Name
        {
            get
            {
                if (m_group)
                {
                    return CyteRel.Plugins.Furniture.foStrings.ID_SLOT;
                }
                return m_name;
            }
        }
		public override void init()
		{
		}

		/// <summary>
		/// Backing field for OnlyOnPlane. While it is true, getEdge returns null instead of the
		/// base edge.
		/// </summary>
		public bool _onlyPlane = true;

		/// <summary>
		/// Accepts the path's flat xyz array only if it has at least three points and its interior
		/// points keep moving right. Each interior X must be no smaller than the previous point's
		/// X, starting from s, and no greater than e's X, with a 0.001 tolerance. The last triple
		/// is not visited. Example: points at X 0, 5, 3, 10 fail at 3, which is below 5 by more
		/// than the tolerance.
		/// </summary>
		protected internal virtual bool checkBody(double[] s, double[] e, double[] body)
		{
			if(body.Length < 9)
				return false;

			double[] sPointit;

			double[] sPoint = {s[0], s[1], s[2]};
			sPointit = sPoint;
			double[] pointi = new double[3];
			
			for(int i=body.Length-3, j=3; j<i; j+=3)
			{
				drarebex.geom.Vectmatr.vectCopy(pointi,body,0,j);
				if(Math.Abs(pointi[0] - sPointit[0]) > 0.001)
				{
					if(pointi[0] < sPointit[0])
						return false;
				}
				if(Math.Abs(pointi[0] - e[0]) > 0.001)
				{
					if(pointi[0] > e[0])
						return false;
				}
				// The current point becomes the reference for the next comparison. sPointit
				// started as a fresh copy of s, so s itself is not overwritten.
				drarebex.geom.Vectmatr.vectCopy(sPointit,pointi);
			}
			return true;
		}

		/// <summary>
		/// Works on a copy of the contour. Closed paths are rejected. An open path running right to
		/// left is reversed, so its start has the smaller X before checkBody runs. On success the
		/// path and the contour both get ObjType 6, and a null name becomes empty.
		/// </summary>
		protected internal virtual Contour getValidContour(Contour c)
		{
			if(c == null)
				return null;
			Contour newBox = new Contour(c);
			ContPath p = newBox.MainContour;
			if(p.Complete)
				return null;
			double[] s = p.BeginPoint;
			double[] e = p.EndPoint;
			if(s[0] > e[0])
			{
				p = p.getReversePath();
				newBox.MainContour = p;
				s = p.BeginPoint;
				e = p.EndPoint;
			}
			if(checkBody(s,e,p.getShape()))
			{
				p.ObjType = 6;
				newBox.ObjType = 6;
				if(newBox.Name == null)
					newBox.Name = string.Empty;
				return newBox;
			}
			return null;
		}
	
		/**
		 * задает контур профиля.
		 */
		public virtual bool setContour(Contour c) 
		{
			return setContour(c, true);
		}
		public virtual bool setContour(Contour c, bool verify) 
		{
			if(m_group)
				throw new ApplicationException("This is a group edge node");
			//proverka
			Contour newBox = verify ? getValidContour(c) : c;
			if(newBox == null)
				return false;
			m_cont = newBox;
			return true;
		}

		/**
		 * вернуть контур профиля.
		 */
		public virtual Contour getContour() 
		{
			return new Contour(m_cont);
		}

		/// <summary>
		/// Reduces the profile to one straight segment from its begin point to its end point,
		/// keeping the path and contour ObjType values. Any exception while building it gives null.
		/// </summary>
		public virtual Contour getStartEndPointContour()
		{
			double[] p = new double[6];
			drarebex.geom.Vectmatr.vectCopy(p,m_cont.MainContour.BeginPoint);
			drarebex.geom.Vectmatr.vectCopy(p,m_cont.MainContour.EndPoint,3,0);
			try
			{
				PolyLine line = new PolyLine(p);
				ContPath path = new ContPath();
				path.Add(line);
				path.ObjType = m_cont.MainContour.ObjType;
				Contour box = new Contour();
				box.ObjType = m_cont.ObjType;
				box.MainContour = path;
				return box;
			}
			catch(Exception) { 
			}
			return null;
		}

		/// <summary>
		/// Есть ли ограничение на 1 плоскости
		/// </summary>
		public virtual bool OnlyOnPlane 
		{
			get
			{
				return _onlyPlane;
			}
		}
		
		/// <summary>
		/// Only the parameter count is checked. Nothing is stored, and getParameters always returns
		/// null.
		/// </summary>
		public override bool setParameters(double[] val) 
		{
			if(isValidParamQty(val))
			{
				return true;
			}
			return false;
		}

        public override bool Editable
        {
            get { return false; }
        }

        public override bool GroupEdge
        {
            get { return m_group; }
        }
		
		public override double[] getParameters() 
		{
			return null;
		}
		
		public override string[] ParametersName()
		{
			return null;
		}
		
        public override System.Drawing.Image EdgePicture
        {
            get
            {
                if (m_group)
                    return EdgeImages.IMG_NO;
                return fo.util.Utils.drawProfile(m_cont, 100, 100, false);
            }
        }
		
        public override double MinimumBoardThickness
        {
            get 
			{
				// толщина зависит только от самого профиля
                double[] min = new double[3],max = new double[3];
				// With no contour the bounds stay zero, so the thickness is 0.
				if(m_cont != null)
				{
					m_cont.getContourBound(min, max);
				}
                return max[1] - min[1];
            }
        }
		
        public override bool isSuitableForThickness(double val)
        {
            double min = MinimumBoardThickness;
			// Accepts boards at least as thick as the profile height, with a 0.001 tolerance below
			// it. For a profile height of 16, 15.9995 passes and 15.998 does not.
			return val > min || Math.Abs(val - min) < 0.001;
        }
		
		public override IEdge Copy()
		{
			if(m_group)
				return null;
			EdgeSlot e = new EdgeSlot();
			e.m_boardT = m_boardT;
			e.m_group = false;
			e.m_name = string.IsNullOrEmpty(m_name) ? string.Empty : string.Copy(m_name);
			e.m_cont = new Contour(m_cont);
			return e;
		}

		public override IEdge getEdgeForParameters()
		{
			EdgeSlot nn = new EdgeSlot();
			nn.m_group = false;
			return nn;
		}

        public override int OldINdex { get { return -1; } }
        public override Edge getEdge() {
            // With the default _onlyPlane of true, no Edge is produced.
            return OnlyOnPlane ? null : base.getEdge();
        }

		public override bool isEqualsTo(IEdge edge)
		{
			bool res = base.isEqualsTo(edge);
			if(res)
			{
				// Once the base comparison passes, edge is cast to EdgeSlot and the two profiles
				// decide equality.
				return m_cont.Equals(((EdgeSlot)edge).m_cont);
			}
			return res;
		}
		
		// ! записать параметры кромки в поток выходных данных
		protected internal override void writeEdgeBody(IDataStream stream) 
		{
			base.writeEdgeBody(stream);
			// Tag 3 marks the contour block, and readSpecificEdgeData recognizes the same tag, so
			// the two must change together.
			stream.WriteInt(3);
			m_cont.writeContour(stream);
		}
		
		// ! прочитать параметры кромки из потока входных данных
		protected internal override bool readSpecificEdgeData(IDataStream stream, int id)
		{
			if(id == 3)
			{
				m_cont = Contour.readContour(stream);
				// Any other id returns false, and so does a failed contour read.
				return m_cont != null;
			}
			return false;
		}

        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] min = new double[3],max = new double[3];
            m_cont.getContourBound(min, max);
            // Gives the profile's bound width and height times scale. Bounds of 0..20 by 0..5 at
            // scale 0.5 give {10, 2.5}.
            return new double[2]{(max[0] - min[0]) * scale, (max[1] - min[1]) * scale};
        }

        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
			mirrorX = mirrorX ^ Rotated;
			ContPath path = new ContPath(m_cont.MainContour);
            double[] origin, min = new double[3],max = new double[3];
            origin = new double[3];
            path.scale(origin, scale);
            m_cont.getContourBound(min, max);
            // Moves the bound minimum onto bp. The bounds come from the unscaled contour, so they
            // are scaled about the origin to match the already scaled path.
            double[] shift = new double[3] { bp[0] - min[0] * scale, bp[1] - min[1] * scale, bp[2] };
            // Example: a bound minimum of (2,1), scale 2 and bp (10,10) give a shift of (6,8), so
            // the scaled minimum (4,2) lands on bp. Z moves by bp[2] alone.
            path.shift(shift);
            return path;
        }

        public override System.Collections.Generic.List<int> createDrawing(CyteRel.bCAD4.bCAD ctxt, double[] bp, double scale, bool mirrorX, bool mirrorY, double mainLW, double auxLW, dim.DimensionDraw dimD)
        {
			double[] bpath = m_cont.MainContour.BeginPoint;
			double[] epath = m_cont.MainContour.EndPoint;
			// Only profiles whose begin and end share the same Y, within 0.001, are drawn here as
			// a solid contour with mainLW. Others fall back to the base drawing.
			if(Math.Abs(bpath[1] - epath[1]) > 0.001)
				return base.createDrawing(ctxt, bp, scale, mirrorX, mirrorY,mainLW, auxLW, dimD);

			setSolidLineStyle();
            ContPath path = createPath(bp, scale, mirrorX,mirrorY);
			if(path == null)
				return new System.Collections.Generic.List<int>();

			return createContour(ctxt, path, mainLW);
        }

        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, dim.DimensionDraw dimD)
		{
			return null;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, dim.DimensionParam dimP)
        {
            return new EdgeDimOut( 0.0, 0.0, 0.0, 0.0 );
        }

        #region For XML building

        /// <summary>
        /// Writes every child edge to the data bank path plus "Edge", each wrapped in its own begin
        /// and end group. If prepareForWrite fails, nothing is written and endWrite is not called.
        /// </summary>
        public void write()
        {
            string path = baseDir.getDataBankDir() + "Edge";
            EdgeReadWrite writer = new EdgeReadWrite(path);
            if(!writer.prepareForWrite())
                return;
            for (int i = 0; i < m_childEdges.Count; i++)
            {
                IEdge edge = m_childEdges[i];
                IDataStream dS = writer.beginWriteEdgeGroup(edge);
                edge.write(dS);
                writer.endWriteEdgeGroup();
            }
            writer.endWrite();
        }

        #endregion
	}

    public class EdgeFormMilling: EdgeSlot
    {
		public static readonly Guid EdgeFormMillingGuid = new Guid("9E62C295-9B0B-4F80-9B95-F0863745103E");

		public EdgeFormMilling()
        {
            EdgeID = EdgeFormMillingGuid;
        }

        public override string Name
        {
            get
            {
                // In group mode the form-milling label is written into m_name on every read.
                // Otherwise the stored name is returned.
                if (m_group) m_name = CyteRel.Plugins.Furniture.foStrings.ID_FORMMILLING;
                return m_name;
            }
        }

        /**
         * Превратить в копию.
         */
        public override IEdge Copy()
        {
            if (m_group)
                return null;
            // Overridden so the copy keeps the EdgeFormMilling type and its identifier. The copied
            // fields match EdgeSlot.Copy.
            EdgeFormMilling e = new EdgeFormMilling();
            e.m_boardT = m_boardT;
            e.m_group = false;
            e.m_name = string.IsNullOrEmpty(m_name) ? string.Empty : string.Copy(m_name);
            e.m_cont = new Contour(m_cont);
            return e;
        }

        public override IEdge getEdgeForParameters()
        {
            EdgeFormMilling nn = new EdgeFormMilling();
            nn.m_group = false;
            return nn;
        }
    }
}
