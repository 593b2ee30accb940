using System;
using fo;
using drarebex.geom;
using drarebex.util;
using CyteRel.Plugins.Furniture.DxfUI;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	
	// Class to keep user export parameters for single board:
	// size, angle, delta from board, texture sending mode, edge sending mode, etc.
	// THIS IS THE BASE CLASS  (NO CORNERS)

	public class ParamBoard
	{

		protected internal static ParamApp appParam = null;
							// Link to application parameters if they differ for boards of one furniture

		private System.String m_fileNameF = System.String.Empty;
							// File name on face (do not use; for special cases only)
							
		private System.String m_fileNameB = System.String.Empty;
							// File name on back (do not use; for special cases only)

		private double m_boardSizeA = 0.0;	// Board exact size (A > B)
		private double m_boardSizeB = 0.0;	// Board exact size (A > B)

		private bool m_useBlank = false;	// To use or not to use blank

		private double m_blankSizeA = 0.0;	// Blank size (A > B)
		private double m_blankSizeB = 0.0;	// Blank size (A > B)

		private double m_deltaX = 0.0;		// Gap between blank and board in X direction
		private double m_deltaY = 0.0;		// Gap between blank and board in Y direction

		private bool m_relativeTexture = false;	// Texture is set relatively to (A > B axes) or absolutely
												// Convenient for narrow long boards to be unwarped with saw along its length 

		private int m_angleIdx = RotateAngleIndex.ROTATE_0_ANGLE;
												// Rotate angle of board to be sent

		private bool m_useEdgeSend = false;		// True if some edge is allowed to be sent as absolutely plain
		private bool m_sendEdgeBottom = true;		// Send edge on bottom side
		private bool m_sendEdgeTop = true;		// Send edge on top side
		private bool m_sendEdgeLeft = true;		// Send edge on left side
		private bool m_sendEdgeRight = true;		// Send edge on right side

		private double _textureAngle;

		private BaseBoard m_board;			// Link to board

	
		/// <summary>
		/// The blank starts equal to the board with zero gaps, so the blank checks (blank &gt;=
		/// board + delta) hold from the outset and a later delta of zero is accepted.
		/// </summary>
		public ParamBoard( BaseBoard board, double boardSizeA, double boardSizeB, double textureAngle )
		{
			m_board = board;

			_textureAngle = textureAngle;

			m_boardSizeA = boardSizeA;
			m_boardSizeB = boardSizeB;

			m_useBlank = false;

			m_blankSizeA = boardSizeA;
			m_blankSizeB = boardSizeB;

			m_deltaX = 0.0;
			m_deltaY = 0.0;

			m_relativeTexture = false;

			m_angleIdx = RotateAngleIndex.ROTATE_0_ANGLE;

			m_useEdgeSend = false;
			m_sendEdgeBottom = true;
			m_sendEdgeTop = true;
			m_sendEdgeLeft = true;
			m_sendEdgeRight = true;

			// File names start as null here, not empty, even though the field initialisers use
			// String.Empty.
			m_fileNameF = null;
			m_fileNameB = null;
		}


        public ParamBoard(BaseBoard board, ParamBoard p)
        {
            // A null source cannot be copied and is turned into a SystemException, so the board
            // link is only set once copying has succeeded.
            if (!copyFrom(p))
                throw new System.SystemException();

            m_board = board;
        }


		/// <summary>
		/// The source's board link is not copied; the caller passes its own board to the
		/// constructor.
		/// </summary>
		private bool copyFrom( ParamBoard p )
		{
			if( p == null ) return false;

			_textureAngle = p._textureAngle;

			m_boardSizeA = p.m_boardSizeA;
			m_boardSizeB = p.m_boardSizeB;

			m_useBlank = p.m_useBlank;

			m_blankSizeA = p.m_blankSizeA;
			m_blankSizeB = p.m_blankSizeB;

			m_deltaX = p.m_deltaX;
			m_deltaY = p.m_deltaY;

			m_relativeTexture = p.m_relativeTexture;

			m_angleIdx = p.m_angleIdx;

			m_useEdgeSend = p.m_useEdgeSend;
			m_sendEdgeBottom = p.m_sendEdgeBottom;
			m_sendEdgeTop = p.m_sendEdgeTop;
			m_sendEdgeLeft = p.m_sendEdgeLeft;
			m_sendEdgeRight = p.m_sendEdgeRight;

			m_fileNameF = p.m_fileNameF;
			m_fileNameB = p.m_fileNameB;

			return true;
		}

		/// <summary>
		/// A blank is offered only when the plain-edge outer contour is sent and no edge drilling
		/// is sent. This reads the static appParam, so appParam must be set before any call.
		/// </summary>
		private bool isBlankPossible()
		{
			bool bisBlank = appParam._sendExtCont && appParam.m_sendPlainEdgeExtCont;
			bisBlank &= !(appParam.m_enableAngDrill && appParam.m_sendEdgeAngDrill) && !appParam.m_sendEdgeDrill;

			return bisBlank;
		}
		

		// Returns true when board blank is to be saved in board DXF
		public virtual bool isHaveBlank()
		{
			// A stored blank flag does nothing while the application settings rule the blank out.
			return isBlankPossible() && m_useBlank;
		}


		// Put board parameters from ParamBoard to board export form
		public virtual void setBlankParamToAppForm( BoardDXF_Form form )
		{
			form.chBoxUseBlank.Enabled = isBlankPossible();
			// Assigning an unchanged Checked value raises no CheckedChanged event, so the handler
			// is called by hand to keep dependent controls in step.
			if( form.chBoxUseBlank.Checked == m_useBlank )
			{
				form.chBoxUseBlank_checkedChanged( form.chBoxUseBlank, System.EventArgs.Empty );
			}
			else
			{
				form.chBoxUseBlank.Checked = m_useBlank;
			}

			BoardDxfUtils.setDoubleToEdit( form.edtBlankA, m_blankSizeA );
			BoardDxfUtils.setDoubleToEdit( form.edtBlankB, m_blankSizeB );
			BoardDxfUtils.setDoubleToEdit( form.edtDeltaX, m_deltaX );
			BoardDxfUtils.setDoubleToEdit( form.edtDeltaY, m_deltaY );
		}


		public virtual void toAppForm( BoardDXF_Form form )
		{
			setBlankParamToAppForm( form );
			form.chBoxTexture.Checked = this.m_relativeTexture;
			// Angle indices start at 1 and combo items at 0, so ROTATE_90_ANGLE (2) selects item
			// 1.
			form.cboAngle.SelectedIndex = m_angleIdx - 1;
			form.chBoxEdge.Checked = m_useEdgeSend;
			form.chBoxBottom.Checked = m_sendEdgeBottom;
			form.chBoxTop.Checked = m_sendEdgeTop;
			form.chBoxLeft.Checked = m_sendEdgeLeft;
			form.chBoxRight.Checked = m_sendEdgeRight;
		}


		private System.String getEdgeString( bool send, System.String ch )
		{
			// For example "L" with send true gives "L+", and with send false gives "L-".
			return ch + (send ? '+' : '-');
		}


		private System.String getAngleString()
		{
			System.String angleStr = String.Empty;
			if( m_angleIdx == RotateAngleIndex.ROTATE_0_ANGLE )
				angleStr = "0";
			else if( m_angleIdx == RotateAngleIndex.ROTATE_90_ANGLE )
				angleStr = "90";
			else if( m_angleIdx == RotateAngleIndex.ROTATE_180_ANGLE )
				angleStr = "180";
			else if( m_angleIdx == RotateAngleIndex.ROTATE_270_ANGLE )
				angleStr = "270";

			if( m_relativeTexture )
			{
				angleStr += MessagesText.STR_BY_TEXTURE;
			}

			return angleStr;
		}


		/// <summary>
		/// The blank must hold the board plus its gap; for example a blank of 600 fits a 580 board
		/// with a delta of 20, but not with a delta of 21.
		/// </summary>
		private bool isGoodSeries( double blank, double board, double delta )
		{
			return blank >= board + delta;
		}


		// Rotate board with all its features so exported angle will be correct
		// Called in specific parameters of board
		public virtual void applyRotateAngle()
		{
			// Save current blank sizes to check if blank become changed after rotation
			// To preserve blank that was already set this way earlier
			m_board.createRotatedParam();

			// These are read from the board, not from this object, and must be taken before
			// setBoardSize changes the sizes.
			double curBlankSizeA = m_board.BlankSizeA;
			double curBlankSizeB = m_board.BlankSizeB;
			double blankDeltaX = m_board.BlankDeltaX;
			double blankDeltaY = m_board.BlankDeltaY;

			// Save new board sizes from rotated features of board - to know if we need to increase blank
			setBoardSize( m_board.getRotBoardSizeA(), m_board.getRotBoardSizeB() );

			// Blank may be increased
			double newBlankSizeA = BoardSizeA + blankDeltaX;
			// The blank only ever grows here, so a blank set larger earlier is kept. The setters
			// can still refuse a value, for example one that does not pass their own checks.
			double newBlankSizeB = BoardSizeB + blankDeltaY;

			if( newBlankSizeA > curBlankSizeA )
			{
				setBlankSizeA( newBlankSizeA );
			}

			if( newBlankSizeB > curBlankSizeB )
			{
				setBlankSizeB( newBlankSizeB );
			}
		}

		// Set board size
		public virtual void setBoardSize( double boardSizeA, double boardSizeB )
		{
			m_boardSizeA = boardSizeA;
			m_boardSizeB = boardSizeB;
		}


		public virtual double BoardSizeA
		{
			get
			{
				return m_boardSizeA;
			}
		}


		public virtual double BoardSizeB
		{
			get
			{
				return m_boardSizeB;
			}
		}


		public virtual bool UseBlank
		{
			get
			{
				return m_useBlank;
			}
			set
			{
				m_useBlank = value;
			}
		}


		public virtual bool setBlankSizeA( double val )
		{
			// Values are clamped to at least 1. An input that had to move by more than 0.06 counts
			// as invalid and leaves the field unchanged.
			double x = BoardDxfUtils.getValidDoubleValue( val, 1.0, System.Double.MaxValue );
			if( System.Math.Abs( val - x ) > 0.06 )
			{
				return false;
			}
			if( !isGoodSeries( x, m_boardSizeA, m_deltaX ) )
			{
				return false;
			}

			m_blankSizeA = x;
			return true;
		}


		public virtual double BlankSizeA
		{
			get
			{
				return m_blankSizeA;
			}
		}


		public virtual bool setBlankSizeB( double val )
		{
			double x = BoardDxfUtils.getValidDoubleValue( val, 1.0, System.Double.MaxValue );
			if( System.Math.Abs( val - x ) > 0.06 )
			{
				return false;
			}
			if( !isGoodSeries( x, m_boardSizeB, m_deltaY ) )
			{
				return false;
			}
			m_blankSizeB = x;
			return true;
		}


		public virtual double BlankSizeB
		{
			get
			{
				return m_blankSizeB;
			}
		}


		public virtual bool setBoardDeltaX( double val )
		{
			// Gaps may be zero but not negative. A gap is accepted only if the current blank still
			// covers the board plus that gap.
			double x = BoardDxfUtils.getValidDoubleValue( val, 0.0, System.Double.MaxValue );
			if( System.Math.Abs( val - x ) > 0.06 )
			{
				return false;
			}
			if( !isGoodSeries( m_blankSizeA, m_boardSizeA, x ) )
			{
				return false;
			}
			m_deltaX = x;
			return true;
		}


		public virtual double BoardDeltaX
		{
			get
			{
				return m_deltaX;
			}
		}


		public virtual bool setBoardDeltaY( double val )
		{
			double x = BoardDxfUtils.getValidDoubleValue( val, 0.0, System.Double.MaxValue );
			if( System.Math.Abs( val - x ) > 0.06 )
			{
				return false;
			}
			if( !isGoodSeries( m_blankSizeB, m_boardSizeB, x ) )
			{
				return false;
			}
			m_deltaY = x;
			return true;
		}


		public virtual double BoardDeltaY
		{
			get
			{
				return m_deltaY;
			}
		}


		public virtual void setRelativeTexture( bool val )
		{
			if( m_relativeTexture != val )
			{
				m_relativeTexture = val;
			}
		}


		public virtual bool RelativeTexture
		{
			get
			{
				return m_relativeTexture;
			}
		}


		/// <summary>
		/// Only indices 1 to 4 are accepted; any other value returns false and keeps the old angle.
		/// </summary>
		public virtual bool setAngleIndex( int val )
		{
			if( !RotateAngleIndex.valid( val ) )
			{
				return false;
			}
			m_angleIdx = val;
			return true;
		}


		public virtual int AngleIndex
		{
			get
			{
				return m_angleIdx;
			}
		}


		public virtual bool UseEdgeSend
		{
			set
			{
				this.m_useEdgeSend = value;
			}
			get
			{
				return this.m_useEdgeSend;
			}
		}
		

		public virtual bool EdgeBottom
		{
			set
			{
				this.m_sendEdgeBottom = value;
			}
			get
			{
				return this.m_sendEdgeBottom;
			}
		}


		public virtual bool EdgeTop
		{
			set
			{
				this.m_sendEdgeTop = value;
			}
			get
			{
				return this.m_sendEdgeTop;
			}
		}


		public virtual bool EdgeLeft
		{
			set
			{
				this.m_sendEdgeLeft = value;
			}
			get
			{
				return this.m_sendEdgeLeft;
			}
		}
		

		public virtual bool EdgeRight
		{
			set
			{
				this.m_sendEdgeRight = value;
			}
			get
			{
				return this.m_sendEdgeRight;
			}
		}
		

		public virtual System.String FileNameFace
		{
			set
			{
				this.m_fileNameF = value;
			}
			get
			{
				return this.m_fileNameF;
			}
		}
		

		public virtual System.String FileNameBack
		{
			set
			{
				this.m_fileNameB = value;
			}
			get
			{
				return this.m_fileNameB;
			}
		}


		private double getReportBoardSizeA()
		{
			// A NaN texture angle means there is no grain, so the longer side is reported first.
			if( Double.IsNaN(_textureAngle) )
				return Math.Max( m_boardSizeA, m_boardSizeB );

			if( m_relativeTexture )
				return m_boardSizeA;

			// With cross grain the sides are swapped so the report follows the grain, not the
			// stored A and B order.
			if( Math.Abs( _textureAngle - BoardObject.TEXTURECROSS ) < FurnitureObject.tolerance )
				return m_boardSizeB;

			return m_boardSizeA;
		}

		private double getReportBoardSizeB()
		{
			if( Double.IsNaN(_textureAngle) )
				return Math.Min( m_boardSizeA, m_boardSizeB );

			if( m_relativeTexture )
				return m_boardSizeB;

			if( Math.Abs( _textureAngle - BoardObject.TEXTURECROSS ) < FurnitureObject.tolerance )
				return m_boardSizeA;

			return m_boardSizeB;
		}


		/// <summary>
		/// Writes four entries starting at sIdx, so res needs room for sIdx + 4. The blank entry
		/// reads the board's values, not this object's fields.
		/// </summary>
		protected internal virtual void getParamStrings( System.String[] res, int sIdx )
		{
			char decDelimeter = drarebex.util.Round.delimeter();
			// At 90 and 270 degrees the exported part is turned, so the two sizes are reported in
			// the opposite order.
			if( m_angleIdx == RotateAngleIndex.ROTATE_0_ANGLE || m_angleIdx == RotateAngleIndex.ROTATE_180_ANGLE )
			{
				res[sIdx++] = drarebex.util.Round.round( getReportBoardSizeA(), 1, decDelimeter, false ) + 'x' + drarebex.util.Round.round( getReportBoardSizeB(), 1, decDelimeter, false );
			}
			else
			{
				res[sIdx++] = drarebex.util.Round.round( getReportBoardSizeB(), 1, decDelimeter, false ) + 'x' + drarebex.util.Round.round( getReportBoardSizeA(), 1, decDelimeter, false );
			}

			res[sIdx++] = getAngleString();
			res[sIdx++] = drarebex.util.Round.round( this.m_board.BlankSizeA, 1, decDelimeter, false ) + 'x' + drarebex.util.Round.round( this.m_board.BlankSizeB, 1, decDelimeter, false ) + " (" + drarebex.util.Round.round( this.m_board.BlankDeltaX, 1, decDelimeter, false ) + 'x' + drarebex.util.Round.round( this.m_board.BlankDeltaY, 1, decDelimeter, false ) + ')';

			// When edge sending is off, every edge is shown as "-" whatever the per-side flags
			// hold.
			if( m_useEdgeSend )
			{
				res[sIdx++] = getEdgeString( m_sendEdgeLeft, MessagesText.STR_CHAR_L ) + ", " + getEdgeString( m_sendEdgeRight, MessagesText.STR_CHAR_R ) + ", " + getEdgeString( m_sendEdgeTop, MessagesText.STR_CHAR_T ) + ", " + getEdgeString( m_sendEdgeBottom, MessagesText.STR_CHAR_B );
			}
			else
			{
				res[sIdx++] = getEdgeString( false, MessagesText.STR_CHAR_L ) + ", " + getEdgeString( false, MessagesText.STR_CHAR_R ) + ", " + getEdgeString( false, MessagesText.STR_CHAR_T ) + ", " + getEdgeString( false, MessagesText.STR_CHAR_B );
			}
		}
	}
}
