/*
 * Limits where an insert editor places objects: the snapped cursor point is clamped to a box of
 * allowed coordinates or, when object extra points exist, pulled back by how far those points
 * overrun the box, and may then be moved off internal boundaries. Each of the three boundary
 * setters recomputes the effective box, which is the boundary widened by the overrun on every
 * side. onInit fills defaults and the object extra points before the base init runs.
 * defineInsertPoint then converts the snapped point into the UCS when one is active, runs the
 * correction, converts back and writes the result into both editors' insert points.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.geom.g3D;
using ExtendedPoint = drarebex.geom.g3D.Point;
using ExtendedCS = drarebex.geom.g3D.CoordinateSystem;

namespace drarebex.util.editor
{
	/// <summary>
	/// Another version of InsertObjectMulti                
	/// Added borders Boundaries 
	/// </summary>
	public class InsertObjectInBox: InsertObjectMulti
	{

		/// <summary>
		/// Box the correction actually works against; it is either the same object as m_Boundaries,
		/// when there is no overrun, or a separate box recomputed from both, and is only written by
		/// defineBoundariesEffective.
		/// </summary>
		private BoxBoundary m_BoundariesEffective;
		/// <summary>
		/// Outward margins: subtracted from Left, Bottom and Back and added to Right, Top and Front
		/// of m_Boundaries.
		/// </summary>
		internal BoxBoundary m_BoundariesOverrun;
		internal BoxBoundary m_Boundaries;
		/// <summary>
		/// Read only when object extra points exist; the first entry also decides whether any
		/// search is done.
		/// </summary>
		internal System.Collections.Generic.List<Boundary> m_InternalBoundaries;

		internal bool m_useObjectBounds;
		/// <summary>
		/// Points describing the inserted objects' extent; when set, they switch the correction
		/// from clamping to overrun-based shifting.
		/// </summary>
		private PointsSetLCS m_objectExtraPoints;

		#region Properties
		public BoxBoundary BoundariesOverrun
		{
			get { return m_BoundariesOverrun; }
			set { m_BoundariesOverrun = value; defineBoundariesEffective(); }

		}
		public BoxBoundary Boundaries
		{
			get { return m_Boundaries; }
			set { m_Boundaries = value; defineBoundariesEffective(); }

		}
		public List<Boundary> InternalBoundaries
		{
			get { return m_InternalBoundaries; }
			set { m_InternalBoundaries = value; defineBoundariesEffective(); }
		}


		public bool UseObjectBounds
		{
			get { return m_useObjectBounds; }
			// Unlike the boundary setters this one recomputes nothing; it only takes effect in
			// onInit, so it has to be set before the editor initializes.
			set { m_useObjectBounds = value; }
		} 
		internal PointsSetLCS ObjectExtraPoints
		{
			get { return m_objectExtraPoints; }
			set { m_objectExtraPoints = value; }
		}
		#endregion
		private void CommonInit()
		{
			m_insertPointEditor = this;  
			this._countCoordinateSystemShift=this;
			m_useObjectBounds = false;
			m_objectExtraPoints = null;
		}
		public InsertObjectInBox(bCADEditor ctxt) : base(ctxt)
		{
			CommonInit();
		}

		public InsertObjectInBox(bCADEditor ctxt, int[] objsID, ExtendedPoint basePoint) : base (ctxt, objsID, basePoint) 
		{
			CommonInit();
		}

		public override void onInit()
		{
			// Defaults: an empty boundary box and an overrun made from two default-constructed
			// points, then the effective box is derived from them.
			if (m_Boundaries == null)
				m_Boundaries = new BoxBoundary();
			if (m_BoundariesOverrun == null)
				m_BoundariesOverrun = new BoxBoundary(new ExtendedPoint(), new ExtendedPoint());
			defineBoundariesEffective();
			// Extra points are taken from the inserted objects' box only when none were supplied
			// through ObjectExtraPoints; this runs before base.onInit so the editor starts with
			// boundaries and extra points in place.
			if (m_useObjectBounds && m_objectExtraPoints == null)
			{
				BoxBoundary box = drarebex.geom.g3D.BoxBoundary.defineObjectsBoxBoundary(m_objsID, false, false);
				m_objectExtraPoints = box.CalculateExtraPoint();
			}
			base.onInit();
		}

		/// <summary>
		/// Example: Boundaries Left=0, Right=1000 and overrun Left=10, Right=20 give effective
		/// Left=-10, Right=1020. With m_Boundaries null the effective box keeps its previous
		/// values.
		/// </summary>
		public void defineBoundariesEffective()
		{
			if (m_BoundariesEffective == null)
			{
				m_BoundariesEffective = new BoxBoundary();
			}
			if(m_Boundaries != null)
			{
				if(m_BoundariesOverrun == null)
				{
					m_BoundariesEffective = m_Boundaries;
				}
				else
				{
					// After a null overrun the effective box is the same object as m_Boundaries,
					// so writing its sides without a fresh box would change m_Boundaries too.
					if (ReferenceEquals(m_BoundariesEffective, m_Boundaries))
						m_BoundariesEffective = new BoxBoundary();
					m_BoundariesEffective.Left = m_Boundaries.Left - m_BoundariesOverrun.Left;
					m_BoundariesEffective.Right = m_Boundaries.Right + m_BoundariesOverrun.Right;

					m_BoundariesEffective.Bottom = m_Boundaries.Bottom - m_BoundariesOverrun.Bottom;
					m_BoundariesEffective.Top = m_Boundaries.Top + m_BoundariesOverrun.Top;

					m_BoundariesEffective.Back = m_Boundaries.Back - m_BoundariesOverrun.Back;
					m_BoundariesEffective.Front = m_Boundaries.Front + m_BoundariesOverrun.Front;
				}
			}
		}
		/// <summary>
		/// OldPoint is not read. With extra points, the point is pulled back along each axis by the
		/// overrun the effective box reports for the shifted points; without them each coordinate
		/// is clamped, e.g. effective Left=-10, Right=1020 turns SrcPoint.X=1100 into 1020 and
		/// leaves 500 unchanged.
		/// </summary>
		public virtual void correctInsertPointByBoundary(ExtendedPoint ResPoint, ExtendedPoint BasePoint,ExtendedPoint SrcPoint, ExtendedPoint OldPoint)
		{
			if (m_objectExtraPoints != null)
			{
				// Extract point is in world coord. Intermediate point is in coord system of the picture with the expected result
				m_objectExtraPoints.LocalCS.shift(SrcPoint.X - BasePoint.X, SrcPoint.Y - BasePoint.Y, SrcPoint.Z - BasePoint.Z);
				ResPoint.X = -m_BoundariesEffective.OverrunMaxX(m_objectExtraPoints) + SrcPoint.X; 
				ResPoint.Y = -m_BoundariesEffective.OverrunMaxY(m_objectExtraPoints) + SrcPoint.Y;
				ResPoint.Z = -m_BoundariesEffective.OverrunMaxZ(m_objectExtraPoints) + SrcPoint.Z;
			}
			else
			{
				ResPoint.X = SrcPoint.X < m_BoundariesEffective.Left  ? m_BoundariesEffective.Left: SrcPoint.X > m_BoundariesEffective.Right ? m_BoundariesEffective.Right : SrcPoint.X;
				ResPoint.Y = SrcPoint.Y < m_BoundariesEffective.Bottom  ? m_BoundariesEffective.Bottom: SrcPoint.Y > m_BoundariesEffective.Top ? m_BoundariesEffective.Top : SrcPoint.Y;
				ResPoint.Z = SrcPoint.Z < m_BoundariesEffective.Back  ? m_BoundariesEffective.Back: SrcPoint.Z > m_BoundariesEffective.Front ? m_BoundariesEffective.Front : SrcPoint.Z;
			}

			//Если задана коллекция Boundaries
			if (m_InternalBoundaries != null && m_InternalBoundaries.Count > 0 && m_objectExtraPoints != null)
			{
				//Generates points
				PointsSetLCS points = new PointsSetLCS(m_objectExtraPoints.ToPointsSetWCS(), false);

				// Nothing more is done unless the objects' points cross the first internal
				// boundary (inclusive test).
				if (!m_InternalBoundaries[0].LocateCrossInclusive(points))
					return;
				//Возвращает коллекцию векторов.... Точка результата находится на вершине одного из этих векторов
				PointsSetLCS indents = new PointsSetLCS();
				ExtendedPoint indentLast = new ExtendedPoint();
				//Функция возвращает коллекцию внутренних отступов Границ... И коллекцию векторов они же 
				//Функция возвращает коллекцию векторов....
				//возвращается - точки внутреннего отступа границы точек по бокам.... Символизирующих размер точек в плоскостях tx,ty.... 
				//... По которым точки скользить точно не могут.... 
				if (Boundary.Indent(m_InternalBoundaries, m_objectExtraPoints, indents))
				{
					// Tries each indent vector, negated and applied to the points from an identity
					// local system, against each boundary in turn; the first position that neither
					// crosses that boundary exclusively nor lies over it is accepted. A candidate
					// is checked only against the boundary of the loop it is tried in.
					bool found = false;
					PointsSet pointsResults = new PointsSet();
					foreach (Boundary boundary in m_InternalBoundaries)
					{
						//Проходим по вершинам векторов
						for (var i = 0; i < indents.Count; i++)
						{
							indentLast = indents[i];				 		


							//Инвертируем вектор
							indentLast.X = -indentLast.X;
							indentLast.Y = -indentLast.Y;
							indentLast.Z = -indentLast.Z;
							
							//Сбрасывает матрицу в едининчную
							points.LocalCS.Identity();
							//Сдвигаем локальную систему координат к текущей вершине Nового вектора, и получаем результат....
							points.Shift(indentLast);
							pointsResults = points.ToPointsSetWCS();
							if (!boundary.LocateCrossExclusive(pointsResults) &&
								!boundary.LocateOver(pointsResults))
							{
								found = true;
								break;
							}
						}
						if (found)
							break;
					}

					// When a position is found, the result becomes the cursor point shifted by
					// that negated indent, replacing the earlier correction; otherwise ResPoint
					// keeps the value computed above.
					if (found)
					{
						SrcPoint.CopyTo(ResPoint);
						ResPoint.Shift(indentLast);
					}
				}
			}
		}

		/// <summary>
		/// Calculates the insertion point considering the passed basic points.
		/// </summary>
		/// <param name="activEditor"><c>InsertObjectSingle</c> editor.</param>
		public override void defineInsertPoint(InsertObjectSingle activEditor)
		{
			ExtendedPoint ptNew  = new ExtendedPoint();
			ExtendedPoint ptInt  = activEditor.m_pointInsert;
			ExtendedPoint ptSrc  = activEditor.PointSnapped;
			ExtendedPoint ptBase = BasePointsLayersList.BasePoint;

			if (m_useObjectBounds)
			{
				// Each call rebuilds the extra points' local system from the active editor's
				// coordinate system, which also drops the shift applied by the previous
				// correction; this relies on onInit having filled m_objectExtraPoints.
				m_objectExtraPoints.LocalCS = new ExtendedCS(activEditor.m_CoordinateSystem, false);
			}
			if (m_byUCS && m_UCS != null)
			{
				// The snapped point is moved into the UCS so the box limits apply in UCS
				// coordinates, and the result is moved back to world afterwards.
				ptSrc.ApplyTform(m_UCS, true); // porting from world to ucs... 
				correctInsertPointByBoundary(ptNew, ptBase, ptSrc, ptInt);
				ptNew.ApplyTform(m_UCS, false);
			}
			else
			{
				correctInsertPointByBoundary(ptNew, ptBase, ptSrc, ptInt);
			}

			// The corrected point is written to both this editor's and the active editor's insert
			// points.
			ptNew.CopyTo(m_pointInsert);
			ptNew.CopyTo(activEditor.m_pointInsert);
		}
	}

}
