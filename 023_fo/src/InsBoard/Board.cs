using System;
using CyteRel.bCAD4;
using fo;

namespace InsBoard
{
	/// <summary>
	/// board base class
	/// </summary>
	public class Board : InsConst
	{
		/// <summary>
		/// editor context
		/// </summary>
			
		private bCADEditor m_ctxt;
			
		/// <summary>
		/// insert type
		/// </summary>
			
		private int m_insertType;
			
		/// <summary>
		/// <code>bCAD</code> transformation 
		/// </summary>
			
		private Tform m_bcTF;
			
		/// <summary>
		/// first board axes
		/// </summary>
			
		private double[] m_axesF;
			
		/// <summary>
		/// second board axes
		/// </summary>
			
		private double[] m_axesS;
			
		/// <summary>
		/// border type
		/// </summary>
		protected internal bool m_leftBorder;
			
		/// <summary>
		/// border type
		/// </summary>
		protected internal bool m_rightBorder;
			
		/// <summary>
		/// border type
		/// </summary>
		protected internal bool m_topBorder;
			
		/// <summary>
		/// border type
		/// </summary>
		protected internal bool m_botBorder;
			
		/// <summary>
		/// border delta
		/// </summary>
		protected internal double m_leftBorderDelta;
			
		/// <summary>
		/// border delta
		/// </summary>
		protected internal double m_rightBorderDelta;
			
		/// <summary>
		/// border delta
		/// </summary>
		protected internal double m_topBorderDelta;
			
		/// <summary>
		/// border delta
		/// </summary>
		protected internal double m_botBorderDelta;
			
		/// <summary>
		/// typed board
		/// </summary>
			
		private TypedBoard m_typedBoard;
			
		/// <summary>
		/// object id
		/// </summary>
		public int FirstBoard
		{
			get
			{
				return m_objF;
			}
			set
			{
				m_objF = value;
			}
		}
			
		/// <summary>
		/// object id
		/// </summary>
		public int SecondBoard
		{
			get
			{
				return m_objS;
			}
			set
			{
				m_objS = value;
			}
		}
		
		/// <summary>
		/// object id
		/// </summary>
		private int m_objF = - 1;
		
		/// <summary>
		/// object id
		/// </summary>
		private int m_objS = - 1;
			
		/// <summary>
		/// constructor
		/// </summary>
		public Board(bCADEditor ctxt)
		{
			// The editor context is kept only here; the axes are read later through static bCAD
			// calls.
			m_ctxt = ctxt;
			
			// -1 marks "no board chosen"; canInsertInside and canInsertNear test for it before
			// reading vertices.
			m_objF = - 1;
			m_objS = - 1;
			
			m_bcTF = new Tform();
		}

		/*******************************
		* INSERT
		*******************************/
		
		public virtual void  setInsertType(int type)
		{
			m_insertType = type;
			// The value is stored before the check, so after the exception the object keeps the
			// rejected type; only 1 and 2 are accepted.
			if (m_insertType != 1 && m_insertType != 2)
			{
				throw new System.ArgumentException();
			}
		}
		
		public virtual int getInsertType()
		{
			return m_insertType;
		}
		
		/// <summary>
		/// The border flags are copied into the typed board only when normalAxes runs, so changes
		/// after canInsertBoard do not reach it.
		/// </summary>
		public virtual void  setLeftBorder(bool exist, double value_Renamed)
		{
			m_leftBorder = exist;
			m_leftBorderDelta = value_Renamed;
		}
		
		public virtual void  setRightBorder(bool exist, double value_Renamed)
		{
			m_rightBorder = exist;
			m_rightBorderDelta = value_Renamed;
		}
		
		public virtual void  setTopBorder(bool exist, double value_Renamed)
		{
			m_topBorder = exist;
			m_topBorderDelta = value_Renamed;
		}
		
		public virtual void  setBottomBorder(bool exist, double value_Renamed)
		{
			m_botBorder = exist;
			m_botBorderDelta = value_Renamed;
		}
		
		
		// size setting
		
		public virtual void  setSizeA(double sizeA)
		{
			//in depth
			m_typedBoard.setSizeA(sizeA);
		}
		
		public virtual void  setSizeB(double sizeB)
		{
			//in width
			m_typedBoard.setSizeB(sizeB);
		}
		
		public virtual double getSizeA()
		{
			//in depth
			return m_typedBoard.getSizeA();
		}
		
		public virtual double getSizeB()
		{
			//in width
			return m_typedBoard.getSizeB();
		}
			
		/// <summary>
		/// With both a left and a right border the board goes between two boards; with either one
		/// missing it is placed beside the first board only.
		/// </summary>
		public virtual int canInsertBoard()
		{
			if (m_leftBorder && m_rightBorder)
			{
				return canInsertInside();
			}
			else
			{
				// near
				return canInsertNear();
			}
		}
		
		public virtual Tform getInsertTform()
		{
			// Valid only after canInsertBoard has built the typed board; before that the typed
			// board is null.
			return m_typedBoard.getInsertTform();
		}
		
		/// <summary>
		/// maximal value of sizeA
		/// </summary>
		public virtual double getMaxSizeA()
		{
			return m_typedBoard.getMaxSizeA();
		}
		
		/// <summary>
		/// maximal value of sizeB
		/// </summary>
		public virtual double getMaxSizeB()
		{
			return m_typedBoard.getMaxSizeB();
		}

		public virtual double[] getInsertPoint()
		{
			// Always a new zero point, independent of the chosen boards.
			return new double[3];
		}
		
		/// <summary>
		/// move length
		/// </summary>
		public virtual double getMoveLen()
		{
			return m_typedBoard.getMoveLen();
		}
		
		public virtual Tform bCAD_Tform
		{
			set
			{
				m_bcTF = value;
			}
		}
		
		public virtual bool  getChangeSides()
		{
			return m_typedBoard.getChangeSides();
		}
		
		/// <summary>
		/// Normalaizacja osi tak aby <code>z</code> skierowane byly do gory
		/// <code>x</code> do przodu <code>y</code> w prawo
		/// <p>
		/// Znaczy obracamy osie tak żeby x,y,z odpowiadaly osiam globalnym</p>
		/// <p>
		/// Przeliczamy osie wedlug ich kolejnosci jezeli axis.x nie tak jak x
		/// to zamieniamy z axis.y lub axis.z, a potem obracamy tf tak az bedzie
		/// calkowicie takie jakie wymagane</p>
		/// </summary>
		private void  normalAxes()
		{
			// przeliczyls osie
			if (m_bcTF == null)
			{
				// A null transform is replaced with a new Tform so that the axes can still be
				// transformed below.
				m_bcTF = new Tform();
			}
			double[] org = new double[3], xAxis = new double[]{1, 0, 0}, yAxis = new double[]{0, 1, 0}, zAxis = new double[]{0, 0, 1};
			
			// osie wcale nie równoległe do x,y,z
			double[] org1, xAxis1, yAxis1, zAxis1;
			org1 = new double[3];
			
			xAxis1 = new double[3];
			yAxis1 = new double[3];
			zAxis1 = new double[3];
			
			// przepisz i przeksztal
			
			drarebex.geom.Vectmatr.vectCopy(org1, m_axesF);
			// m_axesF holds four 3-vectors in a row: origin at 0, then the x, y and z axes at
			// offsets 3, 6 and 9.
			drarebex.geom.Vectmatr.vectCopy(xAxis1, m_axesF, 0, 3);
			drarebex.geom.Vectmatr.vectCopy(yAxis1, m_axesF, 0, 6);
			drarebex.geom.Vectmatr.vectCopy(zAxis1, m_axesF, 0, 9);
			
			// The axes are moved into the global frame, so the angles below are measured against
			// the global x, y and z.
			m_bcTF.tformVector(org1, org1);
			m_bcTF.tformVector(xAxis1, xAxis1);
			m_bcTF.tformVector(yAxis1, yAxis1);
			m_bcTF.tformVector(zAxis1, zAxis1);
			
			/////////////////////////////////
			// przeliczenie osi
			double angXX, angXY, angXZ;
			double angYX, angYY, angYZ;
			// Angles of the board's z axis against each global axis; the first match of period pi
			// picks vertical, horizontal or front.
			angXX = InsBoardUtil.getAngle(org1, zAxis1, org, xAxis);
			angXY = InsBoardUtil.getAngle(org1, zAxis1, org, yAxis);
			angXZ = InsBoardUtil.getAngle(org1, zAxis1, org, zAxis);
			
			// If the board's x axis is parallel to no global axis, the board is tilted and is
			// handled as a SimpleBoard with the axes left unchanged.
			angYX = InsBoardUtil.getAngle(org1, xAxis1, org, xAxis);
			angYY = InsBoardUtil.getAngle(org1, xAxis1, org, yAxis);
			angYZ = InsBoardUtil.getAngle(org1, xAxis1, org, zAxis);
			
			// osie obrocone razem z tf glob
			AxesCube ac = new AxesCube(org1, xAxis1, yAxis1, zAxis1);
			
			// The non-short-circuit & evaluates all three tests; none has side effects, so the
			// result is the same as with &&.
			if (!InsBoardUtil.isPeriodicalValue((angYX), System.Math.PI, fo.FurnitureObject.tolerance) & !InsBoardUtil.isPeriodicalValue((angYY), System.Math.PI, fo.FurnitureObject.tolerance) & !InsBoardUtil.isPeriodicalValue((angYZ), System.Math.PI, fo.FurnitureObject.tolerance))
			{
				m_typedBoard = new SimpleBoard(m_axesF, m_axesS, m_bcTF);
				setTypedBoardInserData();
				return ;
			}
			else
			{
				// znaleziona oś
				if (InsBoardUtil.isPeriodicalValue((angXX), System.Math.PI, fo.FurnitureObject.tolerance))
				{
					// Vertical
					org1 = ac.getFrontBottomLeft();
					xAxis1 = ac.getBackBottomLeft();
					yAxis1 = ac.getFrontTopLeft();
					zAxis1 = ac.getFrontBottomRight();
					m_typedBoard = new VertBoard(m_axesF, m_axesS, m_bcTF);
				}
				else if (InsBoardUtil.isPeriodicalValue((angXY), System.Math.PI, fo.FurnitureObject.tolerance))
				{
					// Horizantal
					org1 = ac.getFrontBottomLeft();
					xAxis1 = ac.getFrontBottomRight();
					yAxis1 = ac.getBackBottomLeft();
					zAxis1 = ac.getFrontTopLeft();
					m_typedBoard = new HorizBoard(m_axesF, m_axesS, m_bcTF);
				}
				else if (InsBoardUtil.isPeriodicalValue((angXZ), System.Math.PI, fo.FurnitureObject.tolerance))
				{
					// Front
					org1 = ac.getBackBottomLeft();
					xAxis1 = ac.getBackBottomRight();
					yAxis1 = ac.getBackTopLeft();
					zAxis1 = ac.getFrontBottomLeft();
					m_typedBoard = new FrontBoard(m_axesF, m_axesS, m_bcTF);
				}
				else
				{
					// dowolna
					m_typedBoard = new SimpleBoard(m_axesF, m_axesS, m_bcTF);
				}
				
				// The reordered cube corners are taken back into the local frame with the inverse
				// transform and written over m_axesF, so the typed board sees the normalised axes.
				if (!(m_typedBoard is SimpleBoard))
				{
					// obroc na powrot
					m_bcTF.tformVector(org1, org1, true);
					m_bcTF.tformVector(xAxis1, xAxis1, true);
					m_bcTF.tformVector(yAxis1, yAxis1, true);
					m_bcTF.tformVector(zAxis1, zAxis1, true);
					
					// przepisz
					drarebex.geom.Vectmatr.vectCopy(m_axesF, org1);
					drarebex.geom.Vectmatr.vectCopy(m_axesF, xAxis1, 3, 0);
					drarebex.geom.Vectmatr.vectCopy(m_axesF, yAxis1, 6, 0);
					drarebex.geom.Vectmatr.vectCopy(m_axesF, zAxis1, 9, 0);
				}
			}
			
			// The tilted case returned earlier after setting the same data, so every path ends
			// with the borders copied over.
			setTypedBoardInserData();
		}
		
		/// <summary>
		/// set additional options for <code>TypedBoard</code>
		/// </summary>
		private void  setTypedBoardInserData()
		{
			m_typedBoard.setInsertType(m_insertType);
			m_typedBoard.setLeftBorder(m_leftBorder, m_leftBorderDelta);
			m_typedBoard.setRightBorder(m_rightBorder, m_rightBorderDelta);
			m_typedBoard.setTopBorder(m_topBorder, m_topBorderDelta);
			m_typedBoard.setBottomBorder(m_botBorder, m_botBorderDelta);
		}
		
		private int canInsertInside()
		{
			// Both boards must be chosen; -1 is the "no selection" code and sets the shared error
			// message.
			if (m_objF == - 1 | m_objS == - 1)
			{
				InsBoardMsg.CURRENT_ERROR_MSG = CyteRel.Plugins.Furniture.foStrings.NO_SEL_BOARD;
				return -1;
			}
			
			
			// zdobadz wspolrzedne
			m_axesF = CyteRel.bCAD4.bCAD.getObjectVertices(m_objF, drarebex.sys.StdGuids.BoardBasepointsGuid);
            m_axesS = CyteRel.bCAD4.bCAD.getObjectVertices(m_objS, drarebex.sys.StdGuids.BoardBasepointsGuid);
			
			// czy  φwidth równe
			if (!InsBoardUtil.isPeriodicalValue(InsBoardUtil.getAngle(m_axesF, m_axesS, 0, 9, 0, 9), System.Math.PI, fo.FurnitureObject.tolerance))
			{
				InsBoardMsg.CURRENT_ERROR_MSG = CyteRel.Plugins.Furniture.foStrings.BOARD_NOT_PARALLEL;
				return -2;
			}
			
			// wykonaj normowanie osi
			normalAxes();
			
			// probuj wyznaczyc axesParallel zaleznie od tego jakie osie mamy
			if ((InsBoardUtil.isPeriodicalValue(InsBoardUtil.getAngle(m_axesF, m_axesS, 0, 3, 0, 3), System.Math.PI, fo.FurnitureObject.tolerance)))
			{
				// axesParallel = AXIS_Z zawsze gdy axis.z przod
				m_typedBoard.m_axesParallel = 1;
			}
			else if ((InsBoardUtil.isPeriodicalValue(InsBoardUtil.getAngle(m_axesF, m_axesS, 0, 3, 0, 6), System.Math.PI, fo.FurnitureObject.tolerance)))
			{
				// axesParallel = AXIS_Y
				m_typedBoard.m_axesParallel = 2;
			}
			else
			{
				// blad
				InsBoardMsg.CURRENT_ERROR_MSG = CyteRel.Plugins.Furniture.foStrings.BOARD_NOT_PARALLEL;
				return -2;
			}
			
			// dalej zależnie od TypedBoard
			return m_typedBoard.canInsertInside();
		}
		
        private int canInsertNear()
        {

			// Only the first board is needed when placing beside it.
			if (m_objF == - 1)
			{
				InsBoardMsg.CURRENT_ERROR_MSG = CyteRel.Plugins.Furniture.foStrings.NO_SEL_BOARD;
				return -1;
			}
			
			m_axesF = CyteRel.bCAD4.bCAD.getObjectVertices(m_objF, drarebex.sys.StdGuids.BoardBasepointsGuid);
			
			// wykonaj normowanie osi
			normalAxes();
			
			// dalej zależnie od TypedBoard
			return m_typedBoard.canInsertNear();
		}
	}
}
