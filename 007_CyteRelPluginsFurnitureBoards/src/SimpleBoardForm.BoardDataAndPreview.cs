/*
 * Loads an existing board into the simple-board dialog, checks typed A and B sizes against the
 * sizes of the corner cut-outs, and draws a 3x3 preview whose sides, corner shapes and inner blue
 * outline follow the four corner types. _cornerType holds those types: element 0 comes from cnLB
 * and is labelled 1 at bottom-left, then 2 bottom-right, 3 top-right and 4 top-left. It sets the
 * preview drawing, the order of rows in the edge table and how edges are grouped. _sellectedRows
 * keeps one flag per preview cell; storeSelection and findRow translate between cells and table
 * rows. The material code compares the selected edge rows and sets the edge and material pickers
 * to a shared value or to a mixed state.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using fo.Edges;
using fo;
using fo.material;
using System.Drawing;
using System.Drawing.Drawing2D;
using drarebex.util;
using fo.util;
using fo.ui;

#endregion

namespace CyteRel.Plugins.Furniture.Boards
{
public partial class SimpleBoardForm : Form
{
	#region DialogFunctions

	//** Редактирование существующей доски *****************************************************//
	public virtual void setEditBoard( SmpBoard board, bool setButton )
	{
		m_changeBoard = false;
		// Only the thickness takes effect here, ahead of the edge checks. The full sizes come from
		// _smpData further down.
		setBoardSize(board.RealSizeA, board.RealSizeB, board.Thickness);
		board.OnTestBoardEdges();
		Edge [] edges = board.BoardEdges;
		if (edges != null)
		{
			for( int i = 0; i < edges.Length; i++ )
			{
				Edge edge = edges[i];
				// An edge marked as using the face or back material keeps that mark only while its
				// material is still the board's current face or back material. Otherwise it is
				// reset to NO_THICK.
				if (edge.material_type == Edge.F_THICK && edge._material != board.FaceMaterial)
					edge.material_type = Edge.NO_THICK;
				if (edge.material_type == Edge.B_THICK && edge._material != board.BackMaterial)
					edge.material_type = Edge.NO_THICK;
			}
		}

		// setButton false means an existing board is being edited. The title, tooltips and convert
		// button switch to edit mode, and isEdit becomes true below.
		if (!setButton)
		{
			this.Text = foStrings.ID_SMP_BRD_EDIT;
			toolTip.SetToolTip( btnInsert, foStrings.ID_READY );
			toolTip.SetToolTip( btnCancel, foStrings.ID_CANCEL );
			// Конвертация в фигурную панель
			btnConvertToFigBoard.Visible = true;
		}   

		// When ObjID is -1, the colour button keeps its current colour.
		if ( board.ObjID != -1 )
			btnColor.ColorNumber = board.ObjectColor;
		
		isEdit = !setButton;
		_board = board;

		nameBoad.Text   = string.Copy( _board.Name );
		nameBoadEx.Text = string.Copy( _board.Name );
		edtCode.Text    = _board.Code;
		edtComment.Text = _board.Comment;

		// _smpData is built from the board's data and then supplies setBoardData, the corner types
		// and the sizes used below.
		SmpBoardData data = board.getSmpBoardData();
		_smpData = new SmpBoardData( data );

		findAllMaterials();
		initEdgeData();

		setBoardData(_smpData);

		UpdateCorners();

		setAlign( getAlign(), getByView(), setButton );

		// The array order is LB, RB, RT, LT. This is the order in which drawNumber labels corners
		// 1 to 4.
		int[] cn_type = new int[4];
			cn_type[0] = _smpData.cnLB.ObjState;
			cn_type[1] = _smpData.cnRB.ObjState;
			cn_type[2] = _smpData.cnRT.ObjState;
			cn_type[3] = _smpData.cnLT.ObjState;

		// setCornerType recounts _edgeCount and clears every _sellectedRows flag. It must
		// therefore run before the loop below, which rebuilds those flags from the grid rows.
		setCornerType( cn_type );
		setEdge( ref _edge );
		setBoardSize(_smpData.aSize, _smpData.bSize, _smpData.thickness);

		// Each row is deselected and its preview flag cleared, and storeChecks receives the row's
		// Rotated value. Each row's DataBoundItem must be an EdgeRow. restoreSelection runs once,
		// after all rows are done.
		for( int i = 0; i < lVEdge.Rows.Count; i++ )
		{
			DataGridViewRow gridRow = lVEdge.Rows[i];
			gridRow.Selected = false;
			storeSelection( gridRow, false );
			EdgeRow edgeRw = (EdgeRow)gridRow.DataBoundItem;
			storeChecks( gridRow, edgeRw.Rotated);
		}
		restoreSelection();
	}
	[System.ComponentModel.Browsable(false)]
	public virtual void setMaterialData( MatTreeNode materialTree, ListMat favList)
	{
		// The tree and favourites list are kept in fields, so setSelMatCtrlData can pass them on
		// to the material picker.
		m_materialTree = materialTree;
		m_favList      = favList;
		setSelMatCtrlData();
	}

	private void setSelMatCtrlData()
	{
		SelectMatCtrl.setApplicationNameForRegistry( "SimpleBoard" );
		SelectMatCtrl.setMaterialBankData( m_materialTree, m_favList );
		Utils.setPreviewDataForSelMatCtrl( MATERIALDIR );
	}

	//** Установка размеров панели ********************************************************//
	public virtual void setBoardSize( double a, double b, double t )
	{
		// Only t is used. It is stored and passed to both m_rootEdge and simp so their thickness
		// matches the dialog's.
		_thickness = t;
		m_rootEdge.setBoardThickness(t);
		simp.setBoardThickness(t);
	}

	//** Установка размеров панели ********************************************************//
	public virtual void setBoardSize( double a, double b )
	{
		bool aok, bok;

		//** проверить размер A
		double Lmax1 = _data.cnLT.Hsize + _data.cnRT.Hsize;
		double Lmax2 = _data.cnLB.Hsize + _data.cnRB.Hsize;
		double Lmax = Math.Max(Lmax1, Lmax2);
		if (Lmax < _data.thickness )
			Lmax = _data.thickness;
		// When Lmax is within tolerance of zero, any a above the tolerance is accepted.
		if( Math.Abs( Lmax ) < FurnitureObject.tolerance )
			aok = a > FurnitureObject.tolerance;
		else
			aok = a >= Lmax;

		if( aok )                 
		{
			// If aSize is double.MaxValue, it is left unchanged: the new value goes only to m_oldA
			// and the text box is not updated. In both cases the corners control gets a and
			// recomputes its limits.
			if( _data.aSize != double.MaxValue )
			{
				_data.aSize = a;    
				sizeA.Text = Round.round( _data.aSize, 1 );
				_cornersControl.xSize = _data.aSize;
			}
			else
				m_oldA = a;
			_cornersControl.xSize = a;
			_cornersControl.OnInitMax();
		}

		//** проверить размер B
		
		Lmax1 = _data.cnLT.Vsize + _data.cnLB.Vsize;
		Lmax2 = _data.cnRT.Vsize + _data.cnRB.Vsize;
		Lmax = Math.Max( Lmax1, Lmax2 );
		if( Lmax < _data.thickness )
			Lmax = _data.thickness;
		if( Math.Abs( Lmax ) < FurnitureObject.tolerance )
			bok = b > FurnitureObject.tolerance;
		else
			bok = b >= Lmax;

		if( bok )                 
		{
			if( _data.bSize != double.MaxValue )
			{
				_data.bSize = b;
				sizeB.Text = Round.round( _data.bSize, 1 );
				_cornersControl.ySize = _data.bSize;
			}
			else
				m_oldB = b;
			_cornersControl.ySize = b;
			_cornersControl.OnInitMax();
		}

		//** обработка неправильного размера
		if(!(aok && bok))
		{
			// A rejected size leaves the stored value and text unchanged. Both messages are joined
			// with a line break. The error icon goes on sizeA unless only B failed, in which case
			// it goes on sizeB.
			string stxt = "";
			if( !aok )
				stxt = msgGeom[(int)ID.ID_GEOM_GE] + 'A' + msgGeom[(int)ID.ID_GEOM_MM];
			if( !bok )
			{
				if (stxt.Length > 0)
					stxt += "\r\n";
				stxt += msgGeom[(int)ID.ID_GEOM_GE] + 'B' + msgGeom[(int)ID.ID_GEOM_MM];
			}
			errorProvider.SetError( aok ? sizeB : sizeA, stxt);
		}
		else
		{
			// When both sizes are accepted, the error is cleared on both boxes.
			errorProvider.SetError( sizeA, "" );
			errorProvider.SetError( sizeB, "" );
		}
	}

	//** Установка типа угла ********************************************************//
	public virtual void setCornerType( int[] cn_type )
	{
		// Anything other than exactly four corner types is ignored, and the previous corners,
		// counts and preview stay as they were.
		if (cn_type == null || cn_type.Length != 4)
			return;

		// Four sides plus one row per shaped corner. Example: two round corners and two ANG_NONE
		// give 6, the same rows counted by storeSelection and findRow.
		_edgeCount = 4;

		for (int i = 0; i < 4; i++)
		{
			_cornerType[i] = cn_type[i];
			if (_cornerType[i] != Corner.ANG_NONE)
				_edgeCount++;
		}

		//init bmp
		Graphics g = Graphics.FromImage(bmp);
		g.FillRectangle(new SolidBrush(SystemColors.Control), 0, 0, 3 * elSize, 3 * elSize);
		g.Dispose();

		// The flags are reset because the mapping from rows to cells changes with the set of
		// corners.
		for (int i = 0; i < _sellectedRows.Length; i++)			
			_sellectedRows[i] = false;
		
		// refresh
		panel_pre.Invalidate();
		// Update repaints the panel immediately instead of waiting for the next paint message.
		panel_pre.Update();
	}

	#endregion
	
	#region Paint

	/// <summary>
	/// Two horizontal and two vertical lines split the 3*elSize square into a 3x3 grid. The centre
	/// cell holds the board outline; the outer cells hold its sides and corners.
	/// </summary>
	private void drawGrid(Graphics g)
	{
		Pen pen = new Pen(Color.Black, 1);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		int x = 0;
		int y = elSize;
		for (int i = 0; i < 2; i++)
		{
			g.DrawLine(pen, x, y, x + 3 * elSize, y);
			y += elSize;
		}
		x = elSize;
		y = 0;
		for (int i = 0; i < 2; i++)
		{
			g.DrawLine(pen, x, y, x, y + 3 * elSize);
			x += elSize;
		}
	}

	/// <summary>
	/// Side labels sit at the middle of each panel edge. A corner number is drawn only when that
	/// corner has a shape, inset 5 pixels from the panel corner.
	/// </summary>
	private void drawNumber(Graphics g)
	{
		SupportClass.GraphicsManager.manager.SetBackColor(g, SystemColors.Control);
		String sNumber = "1-2";
		Point sz = new Point( panel_pre.ClientSize );
		Point strSize = SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
		int x = sz.X / 2 - strSize.X / 2;
		int y = sz.Y - strSize.Y;
		HatchBrush brush = SupportClass.GraphicsManager.manager.GetBrush(g);
		g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		if (_cornerType[1] != Corner.ANG_NONE)
		{
			sNumber = "2";
			strSize = SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
			x = sz.X - strSize.X - 5;
			y = sz.Y - strSize.Y - 5;
			g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		}

		sNumber = "2-3";
		strSize =  SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
		x = sz.X - strSize.X;
		y = sz.Y / 2 - strSize.Y / 2;
		g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		if (_cornerType[2] != Corner.ANG_NONE)
		{
			sNumber = "3";
			strSize = SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
			x = sz.X - strSize.X - 5;
			y = 5;
			g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		}

		sNumber = "3-4";
		strSize = SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
		x = sz.X / 2 - strSize.X / 2;
		y = 0;
		g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		if (_cornerType[3] != Corner.ANG_NONE)
		{
			sNumber = "4";
			strSize = SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
			x = 5;
			y = 5;
			g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		}

		sNumber = "4-1";
		strSize = SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
		x = 2;
		y = sz.Y / 2 - strSize.Y / 2;
		g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		if (_cornerType[0] != Corner.ANG_NONE)
		{
			sNumber = "1";
			strSize = SupportClass.GraphicsManager.GetTextSize(g, panel_pre.Font, sNumber);
			x = 5;
			y = sz.Y - strSize.Y - 5;
			g.DrawString(sNumber, panel_pre.Font, brush, x, y);
		}
	}

	/// <summary>
	/// The side runs along the middle of the bottom row of cells. Next to an unshaped corner it is
	/// lengthened by elSize_2, to x = elSize_2 where drawLeft's line runs, so the two sides meet.
	/// Otherwise it stops at the cell border and the corner shape fills the gap. A selected side is
	/// drawn red.
	/// </summary>
	private void drawBottom(Graphics g, bool selected)
	{
		int len = elSize;
		int x = elSize;
		int y = 2 * elSize + elSize_2;
		if (_cornerType[Corner.POS_LB] == Corner.ANG_NONE)
		{
			len += elSize_2;
			x = elSize_2; 
		}
		if (_cornerType[Corner.POS_RB] == Corner.ANG_NONE)
		{
			len += elSize_2;
		}
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		g.DrawLine(pen, x, y, x + len, y);
	}

	/// <summary>
	/// Same scheme as drawBottom, along the top row at y = elSize_2.
	/// </summary>
	private void drawTop(Graphics g, bool selected)
	{
		int len = elSize;
		int x = elSize;
		int y = elSize_2;
		if (_cornerType[Corner.POS_LT] == Corner.ANG_NONE)
		{
			len += elSize_2;
			x = elSize_2;
		}
		if (_cornerType[Corner.POS_RT] == Corner.ANG_NONE)
		{
			len += elSize_2;
		}
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		g.DrawLine(pen, x, y, x + len, y);
	}

	/// <summary>
	/// Same scheme, vertical at x = elSize_2. The start moves up to elSize_2 when the left-top
	/// corner has no shape.
	/// </summary>
	private void drawLeft(Graphics g, bool selected)
	{
		int len = elSize;
		int x = elSize_2;
		int y = elSize;
		if (_cornerType[Corner.POS_LT] == Corner.ANG_NONE)
		{
			len += elSize_2;
			y = elSize_2;
		}
		if (_cornerType[Corner.POS_LB] == Corner.ANG_NONE)
		{
			len += elSize_2;
		}
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		g.DrawLine(pen, x, y, x, y + len);
	}

	/// <summary>
	/// Same scheme, vertical at x = elSize_2 + 2*elSize, on the right column.
	/// </summary>
	private void drawRight(Graphics g, bool selected)
	{
		int len = elSize;
		int x = elSize_2 + 2 * elSize;
		int y = elSize;
		if (_cornerType[Corner.POS_RT] == Corner.ANG_NONE)
		{
			len += elSize_2;
			y = elSize_2;
		}
		if (_cornerType[Corner.POS_RB] == Corner.ANG_NONE)
		{
			len += elSize_2;
		}
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		g.DrawLine(pen, x, y, x, y + len);
	}

	/// <summary>
	/// An unshaped corner draws nothing. Round draws an arc in an elSize square around (elSize,
	/// 2*elSize). ANG_SERRATION draws an arc in the corner cell bending the other way.
	/// ANG_SERRATION_4 draws a horizontal then a vertical step. Any other type draws one diagonal
	/// that joins the end of the left side to the start of the bottom side.
	/// </summary>
	private void drawLBConer(Graphics g, bool selected)
	{
		if (_cornerType[Corner.POS_LB] == Corner.ANG_NONE)
			return;
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		if (_cornerType[0] == Corner.ANG_ROUND)
		{
			int x = elSize;
			int y = 2 * elSize;
			g.DrawArc(pen, new Rectangle(x - elSize_2, y - elSize_2, elSize, elSize), -180, -90);
		}
		else if (_cornerType[0] == Corner.ANG_SERRATION)
		{
			int x = 0;
			int y = 2 * elSize;
			g.DrawArc(pen, new Rectangle(x, y, elSize, elSize), 0, -90);
		}
		else if (_cornerType[0] == Corner.ANG_SERRATION_4)
		{
			int x = elSize_2;
			int y = 2 * elSize;
			g.DrawLine(pen, x, y, x + elSize_2, y);
			g.DrawLine(pen, x + elSize_2, y, x + elSize_2, y + elSize_2);
		}
		else
		{
			int x = elSize_2;
			int y = 2 * elSize;
			g.DrawLine(pen, x, y, x + elSize_2, y + elSize_2);
		}
	}

	/// <summary>
	/// Same cases as drawLBConer, mirrored into the bottom-right cell.
	/// </summary>
	private void drawRBConer(Graphics g, bool selected)
	{
		if (_cornerType[Corner.POS_RB] == Corner.ANG_NONE)
			return;
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		if (_cornerType[Corner.POS_RB] == Corner.ANG_ROUND)
		{
			int x = 2 * elSize;
			int y = 2 * elSize;
			g.DrawArc(pen, new Rectangle(x - elSize_2, y - elSize_2, elSize, elSize), -270, -90);
		}
		else if (_cornerType[Corner.POS_RB] == Corner.ANG_SERRATION)
		{
			int x = 2 * elSize;
			int y = 2 * elSize;
			g.DrawArc(pen, new Rectangle(x, y, elSize, elSize), -90, -90);
		}
		else if (_cornerType[Corner.POS_RB] == Corner.ANG_SERRATION_4)
		{
			int x = 2 * elSize + elSize_2;
			int y = 2 * elSize;
			g.DrawLine(pen, x, y, x - elSize_2, y);
			g.DrawLine(pen, x - elSize_2, y, x - elSize_2, y + elSize_2);
		}
		else
		{
			int x = 2 * elSize + elSize_2;
			int y = 2 * elSize;
			g.DrawLine(pen, x, y, x - elSize_2, y + elSize_2);
		}
	}

	/// <summary>
	/// Same cases as drawLBConer, mirrored into the top-right cell.
	/// </summary>
	private void drawRTConer(Graphics g, bool selected)
	{
		if (_cornerType[Corner.POS_RT] == Corner.ANG_NONE)
			return;
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		if (_cornerType[Corner.POS_RT] == Corner.ANG_ROUND)
		{
			int x = 2 * elSize;
			int y = elSize;
			g.DrawArc(pen, new Rectangle(x - elSize_2, y - elSize_2, elSize, elSize), -0, -90);
		}
		else if (_cornerType[Corner.POS_RT] == Corner.ANG_SERRATION)
		{
			int x = 2 * elSize;
			int y = 0;
			g.DrawArc(pen, new Rectangle(x, y, elSize, elSize), -180, -90);
		}
		else if (_cornerType[Corner.POS_RT] == Corner.ANG_SERRATION_4)
		{
			int x = 2 * elSize;
			int y = elSize_2;
			g.DrawLine(pen, x, y, x, y + elSize_2);
			g.DrawLine(pen, x, y + elSize_2, x + elSize_2, y + elSize_2);
		}
		else
		{
			int x = 2 * elSize;
			int y = elSize_2;
			g.DrawLine(pen, x, y, x + elSize_2, y + elSize_2);
		}
	}

	/// <summary>
	/// Same cases as drawLBConer, mirrored into the top-left cell.
	/// </summary>
	private void drawLTConer(Graphics g, bool selected)
	{
		if (_cornerType[Corner.POS_LT] == Corner.ANG_NONE)
			return;
		Pen pen = new Pen(selected ? Color.Red : Color.Black, 3);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		if (_cornerType[Corner.POS_LT] == Corner.ANG_ROUND)
		{
			int x = elSize_2;
			int y = elSize_2;
			g.DrawArc(pen, new Rectangle(x, y, elSize, elSize), -90, -90);
		}
		else if (_cornerType[Corner.POS_LT] == Corner.ANG_SERRATION)
		{
			int x = 0;
			int y = 0;
			g.DrawArc(pen, new Rectangle(x, y, elSize, elSize), -270, -90);
		}
		else if (_cornerType[Corner.POS_LT] == Corner.ANG_SERRATION_4)
		{
			int x = elSize;
			int y = elSize_2;
			g.DrawLine(pen, x, y, x, y + elSize_2);
			g.DrawLine(pen, x, y + elSize_2, x - elSize_2, y + elSize_2);
		}
		else
		{
			int x = elSize;
			int y = elSize_2;
			g.DrawLine(pen, x, y, x - elSize_2, y + elSize_2);
		}
	}

	/// <summary>
	/// Draws the board outline on the centre cell in blue. Each shaped corner shortens its two
	/// adjoining sides by elSize_4 and draws a small version of its shape in the gap: SERRATION_1
	/// as a diagonal, SERRATION_4 as a step, SERRATION as an arc in the corner, and any other type
	/// as an arc.
	/// </summary>
	private void drawMiddle(Graphics g)
	{
		Pen pen = new Pen(Color.Blue, 2);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		int bottomLen = elSize;
		int rightLen = elSize;
		int topLen = elSize;
		int leftLen = elSize;
		int bottom_x = elSize;
		int bottom_y = 2 * elSize;
		int right_x = 2 * elSize;
		int right_y = elSize;
		int top_x = elSize;
		int top_y = elSize;
		int left_x = elSize;
		int left_y = elSize;

		// Sides are drawn from their left or top end. So LB moves the start of the bottom side, RT
		// the start of the right side, and LT the starts of the top and left sides, while RB only
		// shortens lengths. Example with elSize 40 and elSize_4 10, only LB shaped: the bottom
		// runs from x 50 to 80, and the left from y 40 to 70.
		if (_cornerType[Corner.POS_LB] != Corner.ANG_NONE)
		{
			int tmp_x = elSize;
			int tmp_y = 2 * elSize;
			bottomLen -= elSize_4;
			leftLen -= elSize_4;
			bottom_x += elSize_4;
			if (_cornerType[Corner.POS_LB] == Corner.ANG_SERRATION_1)
			{
				tmp_y -= elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x + elSize_4, tmp_y + elSize_4);
			}
			else if (_cornerType[Corner.POS_LB] == Corner.ANG_SERRATION_4)
			{
				tmp_y -= elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x + elSize_4, tmp_y);
				g.DrawLine(pen, tmp_x + elSize_4, tmp_y, tmp_x + elSize_4, tmp_y + elSize_4);
			}
			else if (_cornerType[Corner.POS_LB] == Corner.ANG_SERRATION)
			{
				tmp_x -= elSize_4;
				tmp_y -= elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x, tmp_y, elSize_2, elSize_2), 0, -90);
			}
			else
			{
				tmp_y -= elSize_4;
				tmp_x += elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x - elSize_4, tmp_y - elSize_4, elSize_2, elSize_2), -180, -90);
			}
		}
		if (_cornerType[Corner.POS_RB] != Corner.ANG_NONE)
		{
			bottomLen -= elSize_4;
			rightLen -= elSize_4;
			int tmp_x = 2 * elSize;
			int tmp_y = 2 * elSize;
			if (_cornerType[Corner.POS_RB] == Corner.ANG_SERRATION_1)
			{
				tmp_y -= elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x - elSize_4, tmp_y + elSize_4);
			}
			else if (_cornerType[Corner.POS_RB] == Corner.ANG_SERRATION_4)
			{
				tmp_y -= elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x - elSize_4, tmp_y);
				g.DrawLine(pen, tmp_x - elSize_4, tmp_y, tmp_x - elSize_4, tmp_y + elSize_4);
			}
			else if (_cornerType[Corner.POS_RB] == Corner.ANG_SERRATION)
			{
				tmp_x -= elSize_4;
				tmp_y -= elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x, tmp_y, elSize_2, elSize_2), -90, -90);
			}
			else
			{
				tmp_y -= elSize_4;
				tmp_x -= elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x - elSize_4, tmp_y - elSize_4, 2 * elSize_4, 2 * elSize_4), -270, -90);
			}
		}
		if (_cornerType[Corner.POS_RT] != Corner.ANG_NONE)
		{
			rightLen -= elSize_4;
			topLen -= elSize_4;
			int tmp_x = 2 * elSize;
			int tmp_y = elSize;
			right_y += elSize_4;
			if (_cornerType[Corner.POS_RT] == Corner.ANG_SERRATION_1)
			{
				tmp_y += elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x - elSize_4, tmp_y - elSize_4);
			}
			else if (_cornerType[Corner.POS_RT] == Corner.ANG_SERRATION_4)
			{
				tmp_x -= elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x, tmp_y + elSize_4);
				g.DrawLine(pen, tmp_x, tmp_y + elSize_4, tmp_x + elSize_4, tmp_y + elSize_4);
			}
			else if (_cornerType[Corner.POS_RT] == Corner.ANG_SERRATION)
			{
				tmp_y -= elSize_4;
				tmp_x -= elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x, tmp_y, elSize_2, elSize_2), -180, -90);
			}
			else
			{
				tmp_y += elSize_4;
				tmp_x -= elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x - elSize_4, tmp_y - elSize_4, elSize_2, elSize_2), -0, -90);
			}
		}
		if (_cornerType[Corner.POS_LT] != Corner.ANG_NONE)
		{
			topLen -= elSize_4;
			leftLen -= elSize_4;
			int tmp_x = elSize;
			int tmp_y = elSize;
			top_x += elSize_4;
			left_y += elSize_4;
			if (_cornerType[Corner.POS_LT] == Corner.ANG_SERRATION_1)
			{
				tmp_x += elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x - elSize_4, tmp_y + elSize_4);
			}
			else if (_cornerType[Corner.POS_LT] == Corner.ANG_SERRATION_4)
			{
				tmp_x += elSize_4;
				g.DrawLine(pen, tmp_x, tmp_y, tmp_x, tmp_y + elSize_4);
				g.DrawLine(pen, tmp_x, tmp_y + elSize_4, tmp_x - elSize_4, tmp_y + elSize_4);
			}
			else if (_cornerType[Corner.POS_LT] == Corner.ANG_SERRATION)
			{
				tmp_y -= elSize_4;
				tmp_x -= elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x, tmp_y, elSize_2, elSize_2), -270, -90);
			}
			else
			{
				tmp_y += elSize_4;
				tmp_x += elSize_4;
				g.DrawArc(pen, new Rectangle(tmp_x - elSize_4, tmp_y - elSize_4, elSize_2, elSize_2), -90, -90);
			}
		}
		
		// The four sides are drawn after all corner adjustments, so their starts and lengths
		// reflect every shaped corner.
		g.DrawLine(pen, bottom_x, bottom_y, bottom_x + bottomLen, bottom_y);
		g.DrawLine(pen, right_x, right_y, right_x, right_y + rightLen);
		g.DrawLine(pen, top_x, top_y, top_x + topLen, top_y);
		g.DrawLine(pen, left_x, left_y, left_x, left_y + leftLen);
	}

	private void panel_pre_paint(object sender, PaintEventArgs e)
	{
		// Everything is drawn into the shared bmp, which is then copied to the panel in one call.
		// Each element overwrites its earlier look at the same place. _sellectedRows follows the
		// cells row by row from the top-left: 0 LT, 1 T, 2 RT, 3 L, 5 R, 6 LB, 7 B, 8 RB. Index 4,
		// the centre, is never read.
		Graphics g = Graphics.FromImage(bmp);
		drawGrid(g);
		drawNumber(g);
		drawBottom(g, _sellectedRows[7]);
		drawTop(g, _sellectedRows[1]);
		drawLeft(g, _sellectedRows[3]);
		drawRight(g, _sellectedRows[5]);
		drawLBConer(g, _sellectedRows[6]);
		drawRBConer(g, _sellectedRows[8]);
		drawRTConer(g, _sellectedRows[2]);
		drawLTConer(g, _sellectedRows[0]);
		drawMiddle(g);
		e.Graphics.DrawImage(bmp, 0, 0);
		g.Dispose();
	}
	#endregion

	#region State

	/// <summary>
	/// Maps a preview cell to its row in the edge table. Rows run B, RB, R, RT, T, LT, L, LB, and a
	/// corner row exists only when that corner has a shape. Example with only RB and LT shaped:
	/// cell 3 (L) gives 5. An unknown cell, or an unshaped corner, gives -1.
	/// </summary>
	private int findRow(int inSelectedRows)
	{
		int res = 0;

		if (inSelectedRows == 7)//B
			return res;
		res++;
		if (_cornerType[Corner.POS_RB] != Corner.ANG_NONE)
		{
			if (inSelectedRows == 8)
				return res;//RBcorner
			res++;
		}

		if (inSelectedRows == 5)//R
			return res;
		res++;

		if (_cornerType[Corner.POS_RT] != Corner.ANG_NONE)
		{
			if (inSelectedRows == 2)
				return res;
			res++;
		}

		if (inSelectedRows == 1)//T
			return res;
		res++;

		if (_cornerType[Corner.POS_LT] != Corner.ANG_NONE)
		{
			if (inSelectedRows == 0)
				return res;
			res++;
		}

		if (inSelectedRows == 3)//L
			return res;
		res++;

		if (_cornerType[Corner.POS_LB] != Corner.ANG_NONE)
		{
			if (inSelectedRows == 6)
				return res;
		}
		return -1;
	}

	/// <summary>
	/// Linear search of cornerName. Returns -1 when the side is not listed.
	/// </summary>
	private int CornerIndex(string side)
	{
		for (int i = 0; i < cornerName.Length; i++)
		{
			if (cornerName[i] == side)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Even positions, and positions outside 0 to 7, return ANG_NONE. Odd positions 1, 3, 5 and 7
	/// are read as the RB, RT, LT and LB corners. They return ANG_ROUND if that corner is round and
	/// -1 if not; callers treat -1 as a break in a chain.
	/// </summary>
	private int isRoundCorn(int index)
	{
		if (index == 0 || index == 2 || index == 4 || index == 6)
			return Corner.ANG_NONE;		//не скругленная

		if (index == 1)
			return _cornerType[Corner.POS_RB] == Corner.ANG_ROUND ? Corner.ANG_ROUND : -1;
		if (index == 3)
			return _cornerType[Corner.POS_RT] == Corner.ANG_ROUND ? Corner.ANG_ROUND : -1;
		if (index == 5)
			return _cornerType[Corner.POS_LT] == Corner.ANG_ROUND ? Corner.ANG_ROUND : -1;
		if (index == 7)
			return _cornerType[Corner.POS_LB] == Corner.ANG_ROUND ? Corner.ANG_ROUND : -1;

		return Corner.ANG_NONE;	//не скругленная
	}

	/// <summary>
	/// Returns the first row in curEdge with this side, or null if there is none.
	/// </summary>
	private EdgeRow EdgeSide(string side)
	{
		for( int i = 0; i < curEdge.Count; i++ )
		{
			EdgeRow gridRow = curEdge[i];
			if (gridRow.Side == side) return gridRow;
		}
		return null;
	}

	private void TryAddEdgeRow(string side, List<EdgeRow> group, bool down )
	{
		// Walks cornerName cyclically from the side's position, forward when down is true and
		// backward otherwise, adding each neighbour's row. It stops at a non-round corner, at a
		// name with no row, or at a row already in group. That last check also ends a closed ring
		// of round corners. Example: from R going forward with RT round and LT not, RT and T are
		// added, then LT stops the walk.
		int index = CornerIndex(side);
		if (index < 0 || isRoundCorn(index) < 0)
			return;

		while (true)
		{
			if (down)
			{
				index++;
				if (index == cornerName.Length)
					index = 0;
			}
			else
			{
				index--;
				if (index < 0)
					index = cornerName.Length - 1;
			}
			if (isRoundCorn(index) < 0)
				return;
			string sideNext = cornerName[index];
			EdgeRow edge = EdgeSide(sideNext);
			if (edge == null || group.Contains(edge))
				return;
			if (isRoundCorn(index) >= 0)
				group.Add(edge);
		}
	}

	/// <summary>
	/// A non-round corner row forms a group by itself. Any other row extends the group both ways
	/// through round corners, so sides joined by a round corner end up together.
	/// </summary>
	private List<EdgeRow> edgesGroup( EdgeRow row )
	{
		List<EdgeRow> group = new List<EdgeRow>();
		group.Add(row);
	
		int index = CornerIndex(row.Side);
		int sel_index = isRoundCorn(index);
		if (sel_index < 0)
			return group;

		TryAddEdgeRow(row.Side, group, true);
		TryAddEdgeRow(row.Side, group, false);
		
		return group;
	}

	//** Выбор строк в таблице по положению на состоянию уголков**************************//
	private void storeSelection( DataGridViewRow gridRow, bool select)
	{
		// Rows are matched in the same order findRow uses; cur counts the rows consumed so far.
		// The grid must hold at least that many rows, or Rows[cur] goes out of range.
		int cur = 0;
//		Корректируем выделение строк в соответствии с состоянием уголков
		if (lVEdge.Rows[cur++].Index == gridRow.Index)//B
			_sellectedRows[7] = select;

		if (_cornerType[Corner.POS_RB] != Corner.ANG_NONE)
			if (lVEdge.Rows[cur++].Index == gridRow.Index)//RB
				_sellectedRows[8] = select;

		if (lVEdge.Rows[cur++].Index == gridRow.Index)//R
			_sellectedRows[5] = select;

		if (_cornerType[Corner.POS_RT] != Corner.ANG_NONE)
			if (lVEdge.Rows[cur++].Index == gridRow.Index)//RT
				_sellectedRows[2] = select;

		if (lVEdge.Rows[cur++].Index == gridRow.Index)//T
			_sellectedRows[1] = select;

		if (_cornerType[Corner.POS_LT] != Corner.ANG_NONE)
			if (lVEdge.Rows[cur++].Index == gridRow.Index)//LT
				_sellectedRows[0] = select;

		if (lVEdge.Rows[cur++].Index == gridRow.Index)//L
			_sellectedRows[3] = select;

		if (_cornerType[Corner.POS_LB] != Corner.ANG_NONE)
			if (lVEdge.Rows[cur++].Index == gridRow.Index)//LB
				_sellectedRows[6] = select;
	}

	//** Выбор строк в соответствии с парамертом и перемещение на следующую строку************//
	private void selectRow( ref int pos, bool select )
	{
		// Sets the row's selection, repaints just that row, and advances pos so a caller can walk
		// consecutive rows.
		DataGridViewRow gridRow = lVEdge.Rows[pos];
		gridRow.Selected = select;
		lVEdge.InvalidateRow( gridRow.Index );
		pos++;
	}

	#endregion

	#region Material

	//** Сравнение двух кромок **************************************************//
	private bool compare( IEdge edge1, IEdge edge2)
	{
		// Two edges match when their EdgeID is equal and their parameters are both null, both
		// empty, or the same length with equal values. Example: [1, 2] and [1, 2] match, while
		// null and an empty array do not.
		if (edge1.EdgeID.CompareTo(edge2.EdgeID) != 0)
			return false;

		double[] par1 = edge1.getParameters();
		double[] par2 = edge2.getParameters();

		if (par1 == null && par2 == null)
			return true;
		if (par1 != null && par2 != null && par1.Length == 0 && par2.Length == 0)
			return true;
		if (par1 != null && par2 != null && par1.Length > 0 && par2.Length > 0 && par1.Length == par2.Length)
		{
			for (int i = 0; i < par1.Length; i++)
				if (par1[i] != par2[i])
					return false;
			return true;
		}
		return false;
	}

	private bool isAllMaterialOK(DataGridViewSelectedRowCollection li)
	{
		// Rows with no material pass. Any other material is cast to FurObjectMat and must have
		// bank data.
		for (int i = 0; i < li.Count; i++)
		{
			EdgeRow edgeRw = (EdgeRow)li[i].DataBoundItem;
			if (edgeRw.Material != null && !((FurObjectMat)edgeRw.Material).HaveBankData)
				return false;
		}
		return true;
	}

	private bool testFaceMaterial(int materialType, Material material, string name )
	{
		// True only for an F_THICK row whose material is the face picker's current material, or
		// whose material is null and whose name is the face-material label.
		Material fmat = selFaceMat.getMaterial();
		bool local = materialType == Edge.F_THICK &&
					 (material == fmat ||
					 (material == null && name == foStrings.STR_FACE_MAT));
		return local;
	}

	private bool testBackMaterial(int materialType, Material material, string name )
	{
		// Same test as testFaceMaterial, against the back picker and the back-material label.
		Material fmat = selBackMat.getMaterial();
		bool local = materialType == Edge.B_THICK &&
					 (material == fmat ||
					 (material == null && name == foStrings.STR_BACK_MAT));
		return local;
	}

	//** определение выбранного материала и типа стыка **************************//
	private void materialSelection()
	{
		DataGridViewSelectedRowCollection li = lVEdge.SelectedRows;
		// With no selection the edge material picker is disabled and nothing else changes.
		if (li == null || li.Count == 0)
		{
			selEdgeMat.Enabled = false;
			return;
		}
		selEdgeMat.Enabled = true;
		
		bool all = true;
		EdgeRow edgeRw = (EdgeRow)li[0].DataBoundItem;
		IEdge edge = edgeRw.Edge;

		// The edge tree shows a node only when every selected row has the same edge parameters and
		// name. Otherwise it falls back to the zero node.
		for (int i = 1; all && i < li.Count; i++)
		{
			EdgeRow egRw = (EdgeRow)li[i].DataBoundItem;
			all = compare(edge, egRw.Edge) && edge.Name.Equals(egRw.Edge.Name);
		}
		if (all)
		{
			IEdge baseEdge = getBankEdgeForSet(edgeRw.Edge);
			// The bank edge for the first row supplies the tree node through its AttachedObj.
			selectEdgeSection.SelectedNode = (TreeNodeEdge)baseEdge.AttachedObj;
		}
		else
		{
			selectEdgeSection.SelectZeroNode();
		}

		all = true;
		string fullName = edgeRw.MaterialFullName;
		// Second pass: the material picker shows a single material only when every selected row
		// has the same MaterialFullName.
		for (int i = 1; all && i < li.Count; i++)
		{
			EdgeRow egRw = (EdgeRow)li[i].DataBoundItem;
			all = fullName.Equals(egRw.MaterialFullName);
		}
		if (all)
		{
			bool isFace = testFaceMaterial(edgeRw.MaterialType, edgeRw.Material, edgeRw.MaterialName);
			bool isBack = testBackMaterial(edgeRw.MaterialType, edgeRw.Material, edgeRw.MaterialName);
			// Rows linked to the face or back material are set to the current faceMaterial or
			// backMaterial, so they follow later face or back changes.
			if (isFace || isBack)
			{
				for (int i = 0; i < li.Count; i++)
				{
					EdgeRow egRw = (EdgeRow)li[i].DataBoundItem;
					if (isFace) egRw.Material = faceMaterial;
					if (isBack) egRw.Material = backMaterial;
				}
			}
			else
			{
				// For an unlinked material, only the first selected row has its material _type set
				// to 0 and its MaterialType set to NO_THICK.
				if (edgeRw.Material != null)
					edgeRw.Material._type = 0;
				edgeRw.MaterialType = Edge.NO_THICK;
			}
			selEdgeMat.setMaterial((FurObjectMat)edgeRw.Material, isFace, isBack);
		}
		else
			selEdgeMat.setMultiMaterial(isAllMaterialOK(li));
	}

	#endregion
}
}
