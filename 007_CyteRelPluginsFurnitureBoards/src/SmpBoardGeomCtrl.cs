/*
 * A WinForms user control that edits one board: its name and code, core, face and back materials,
 * the A and B sizes, corner shapes through a CornersControl, alignment with its normal direction,
 * side border offsets and the texture direction. The host loads a board with setBoardData and gets
 * a fresh copy back with getBoardData; in between, event handlers change a private SmpBoardData
 * copy held in data. Checking both left and right borders, or both front and back while they are
 * enabled, hands that size over to the border offsets. The size is then parked at double.MaxValue,
 * with its last real value kept in m_oldA or m_oldB until the borders are released. Text boxes are
 * checked and rounded to prec decimals when they lose focus, with errors shown through
 * errorProvider.
 */
namespace CyteRel.Plugins.Furniture.Boards {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;

	using drarebex.util;
	
	[ToolboxItem(true)]
	public partial class SmpBoardGeomCtrl : System.Windows.Forms.UserControl
	{
		#region Controls
		/// <summary>
		/// Board align state. 
		/// </summary>
		public const int BACK_ALIGN = 0; // backward align
		/// <summary>
		/// Board align state. 
		/// </summary>
		public const int TOP_ALIGN = 1; // positive Y align
		/// <summary>
		/// Board align state. 
		/// </summary>
		public const int SIDE_ALIGN = 2; // horizontal align
		/// <summary>
		/// Board border frame state. 
		/// </summary>
		public const int LEFT_BORDER = 1;
		/// <summary>
		/// Board border frame state. 
		/// </summary>
		public const int RIGHT_BORDER = 2;
		/// <summary>
		/// Board border frame state. 
		/// </summary>
		public const int BACK_BORDER = 4;
		/// <summary>
		/// Board border frame state. 
		/// </summary>
		public const int FRONT_BORDER = 8;
		/// <summary>
		/// Shows validation messages next to the size and offset boxes; editLeave clears a box's
		/// error before checking it again.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private const int SIMPLE_CORNER = 0;
		private const int CHAMFER_CORNER = 1;
		private const int ROUND_CORNER = 2;

		/// <summary>
		/// Highest texture state the texture button cycles through (0 along, 1 cross, 2 none);
		/// state 3 can only come from the field's initial value.
		/// </summary>
		private const int MAX_STATE_VALUE = 2;

		private int _mode;
		/// <summary>
		/// Number of decimals used when sizes and offsets are rounded for display and when
		/// editLeave rounds parsed offsets with 10^prec.
		/// </summary>
		private int prec = 1;

		private System.ComponentModel.IContainer components;
		#endregion Controls

        #region form
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMat;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblCode;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox sizeT;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox sizeB;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox sizeA;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblBMat;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMatCore;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtCode;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblCode1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chkByView;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox FrameBox;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox btnFrontal;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox btnHorizontal;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox btnVertical;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxAlign;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxCorner;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chkTextureByLen;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtDeltaBack;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtDeltaFront;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtDeltaRight;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtDeltaLeft;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox pictureBox1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox pictureBox2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox pictureBox3;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox pictureBox4;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chkDrawCenter;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSetGabarit;
        [Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx nameBoad;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnTexture;
        [Obfuscation(Exclude = true)]
        private fo.ui.SelectMatCtrl selBackMat;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox btnChangeNorm;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox btnBorderBack;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox btnBorderFront;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox btnBorderRight;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox btnBorderLeft;
        [Obfuscation(Exclude = true)]
        private fo.ui.SelectMatCtrl selCoreMat;
        [Obfuscation(Exclude = true)]
        private fo.ui.SelectMatCtrl selFaceMat;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butNextCode;
        #endregion form

        #region Patch
        /// <summary>
        /// Backing delegate for BoardSizeClick, kept so that OnBoardSizeClick can invoke the
        /// handlers directly.
        /// </summary>
        private EventHandler sizeEvent;

        /// <summary>
        /// Raised when the user clicks butSetGabarit; the host decides what the size action does.
        /// </summary>
        [Browsable( true )]
        public virtual event EventHandler BoardSizeClick {
            add {
                sizeEvent += value;
            }
            remove {
                sizeEvent -= value;
            }
        }
#endregion Patch

        /// <summary>
        /// Releases the designer container, which owns errorProvider and toolTip, then lets the
        /// base class dispose the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Localized message parts used when validating: index 2 for the non-numeric size message,
        /// 4 for the minimum-size message, and 5 and 6 around the size letter in setBoardSize.
        /// </summary>
        internal string[] msg = { foStrings.ID_TYPE_ERR,
                                foStrings.ID_VAL_BETWEEN,
                                foStrings.ID_VAL_HIGHER,
                                foStrings.IDS_AND,
                                foStrings.ID_VAL_H_OR_EQ,
                                foStrings.IDS_AMOUNT,
                                foStrings.ID_WRONG_VALUE2,
                                foStrings.IDS_ABSENT_MATERIAL };

        // board data
        private fo.SmpBoardData data;
        // previous values of sizes
        private double m_oldA;
        /// <summary>
        /// Last real A and B sizes, kept while the matching size is parked at double.MaxValue
        /// because both opposing borders are checked.
        /// </summary>
        private double m_oldB;

		/// <summary>
		/// Border offsets in model units; each one is written through its Delta property or by
		/// editLeave after parsing its text box.
		/// </summary>
		private double _deltaLeft;
		private double _deltaRight;
		private double _deltaBack;
		private double _deltaFront;

		// state textureImage for the board
		private int _textureState = 3; // 3 is an uninitialized value
		/// <summary>
		/// Designer-created editor for the four corners; its xSize and ySize are kept in step with
		/// the board sizes so it can check corner limits.
		/// </summary>
		private fo.CornersControl _cornersControl;
      
		/// <summary>
		/// Auto-code settings shared with the caller; butNextCode_click advances its firstIndex in
		/// place.
		/// </summary>
		private AutoCode.AutoCodeParam m_autoCodeParam;
        internal System.Windows.Forms.CheckBox chkFavorite;
		private ToolTip toolTip;

		/// <summary>
		/// InitializeComponent must run first, because init reads label texts and writes to the
		/// designer-created controls.
		/// </summary>
		public SmpBoardGeomCtrl()
		{
			InitializeComponent();
			init();
		}

        /// <summary>
        /// Write-only: when editing an existing board the size button is disabled.
        /// </summary>
        public bool IsEdit {
			set {
				butSetGabarit.Enabled = !value;
            } 
        }
        
        /// <summary>
        /// Invokes the BoardSizeClick handlers with this control as the sender; nothing happens if
        /// no handler is attached.
        /// </summary>
        protected internal virtual void OnBoardSizeClick( EventArgs e ) {
            // Raise the BoardSizeClick event
            if (sizeEvent != null)
            {
                sizeEvent(this, e);
            }
        }
        
        #region controls
        /// <summary>
        /// When length-driven texture is on, the texture direction follows the board shape;
        /// otherwise the button shows the stored state unchanged.
        /// </summary>
        private void setTextureAlong() {
			// An unchecked or disabled by-length box leaves _textureState as it is and only
			// refreshes its icon.
			if( !chkTextureByLen.Checked || !chkTextureByLen.Enabled ) {
				textureImage();
				return;
			}
			// A size owned by both opposing borders is unknown here (parked at MaxValue), so the
			// texture cannot be derived from it and state 2 is used.
			bool s1 = btnBorderLeft.Checked && btnBorderRight.Checked;
			bool s2 = btnBorderFront.Checked && btnBorderBack.Checked && btnBorderBack.Enabled;

			if( s1 || s2 ) {
				btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureUnknown;;
				_textureState = 2;
			}
			else {

				// Example: A 600, B 800 gives cross (state 1); A 800, B 600 or equal sizes give
				// along (state 0).
				if( data.bSize > data.aSize ) {
					btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureCross;;
					_textureState = 1;
				}
				else {
					btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
					_textureState = 0;
				}
			}
		}
		// board size
		public double dataAsize { get { return data.aSize; } }
		/// <summary>
		/// Returns double.MaxValue while both front and back borders own the B size; the A getter
		/// above does the same for A.
		/// </summary>
		public double dataBsize { get { return data.bSize; } }
		/// <summary>
		/// Brings offset boxes, size boxes, the corner editor and the texture icon in line with the
		/// current border checkboxes.
		/// </summary>
		private void setBorderData() {
			bool bb = btnBorderLeft.Checked & btnBorderRight.Checked;
			bool bf = btnBorderFront.Checked & btnBorderBack.Checked & btnBorderBack.Enabled;
			// Front and back boxes also require their checkbox to be enabled, which happens only
			// while a left or right border is checked.
			setEditEnabled(edtDeltaLeft, btnBorderLeft.Checked);
			setEditEnabled(edtDeltaRight, btnBorderRight.Checked);
			setEditEnabled(edtDeltaFront, btnBorderFront.Checked && btnBorderFront.Enabled);
			setEditEnabled(edtDeltaBack, btnBorderBack.Checked && btnBorderBack.Enabled);

			// The corner editor always gets a real size, using the saved value while the size is
			// parked.
			_cornersControl.xSize = (data.aSize != double.MaxValue) ? data.aSize : m_oldA;
			_cornersControl.ySize = (data.bSize != double.MaxValue) ? data.bSize : m_oldB;

			// Parking happens only once: the inner check keeps m_oldA from being overwritten with
			// MaxValue on repeated calls.
			if( bb ) {
				if( data.aSize != double.MaxValue ) {
					m_oldA = data.aSize;
					data.aSize = double.MaxValue;
					sizeA.Text = "";
					setEditEnabled(sizeA, false);
				}
			}
			else {
				// Restores the saved width when the pair of side borders is released, for example
				// after unchecking the right border.
				if( data.aSize == double.MaxValue ) {
					data.aSize = m_oldA;
					sizeA.Text = Round.round(data.aSize, prec);
					setEditEnabled(sizeA, true);
				}
			}
			if( bf ) {
				if( data.bSize != double.MaxValue ) {
					m_oldB = data.bSize;
					data.bSize = double.MaxValue;
					sizeB.Text = "";
					setEditEnabled(sizeB, false);
				}
			}
			else {
				if( data.bSize == double.MaxValue ) {
					data.bSize = m_oldB;
					sizeB.Text = Round.round(data.bSize, prec);
					setEditEnabled(sizeB, true);
				}
			}
			// Recomputed last because the sizes may have just been parked or restored.
			setTextureAlong();
		}
		/// <summary>
		/// Sets a new text for the right offset.
		/// </summary>
		/// <param name="txt"></param>
		public void setEdtDeltaRightText(string txt) {
			// Only the text changes; the _deltaRight field keeps its old value until editLeave
			// parses this box or DeltaRight is set. The three setters below behave the same way.
			edtDeltaRight.Text = txt;
		}
		
		/// <summary>
		/// Sets a new text for the left offset.
		/// </summary>
		/// <param name="txt"></param>
		public void setEdtDeltaLeft(string txt) {
			edtDeltaLeft.Text = txt;
		}
		
		/// <summary>
		/// Sets a new text for the front offset.
		/// </summary>
		/// <param name="txt"></param>
		public void setEdtDeltaFront(string txt) {
			edtDeltaFront.Text = txt;
		}
		/// <summary>
		/// Sets a new text for the back offset.
		/// </summary>
		/// <param name="txt"></param>
		public void setEdtDeltaBack(string txt) {
			edtDeltaBack.Text = txt;
		}
		
		// sets captions after initialization
		
		private void setLanguage() {
			// Reuses the localized label texts as captions of the material selection dialogs.
			selCoreMat.FormCaption = lblMatCore.Text;
			selFaceMat.FormCaption = lblMat.Text;
			selBackMat.FormCaption = lblBMat.Text;
		}
		// initialize object with default values
		private void init() {
			// data must exist before setBorderState, because setBorderData reads and writes its
			// sizes; setAutoCodeParam(null) starts with the next-code button disabled.
			setLanguage();

			data = new fo.SmpBoardData();
			setDeltaValues( _deltaLeft, _deltaRight, _deltaBack, _deltaFront );
			setBorderState( 0 );
            setAutoCodeParam( null );
        }

		/// <summary>
		/// Returns textureImage angle to assign to a board object.
		/// </summary>
		/// <param name="sizeA">width of a board</param>
		/// <param name="sizeB">height of a board</param>
		/// <returns></returns>
		public virtual double getTextureAngle( double sizeA, double sizeB ) {
			// With by-length texture on, the answer depends only on the sizes passed in: B greater
			// than A gives cross, otherwise 0.
			if( chkTextureByLen.Checked ) {
				return (sizeB > sizeA) ? fo.BoardObject.TEXTURECROSS : 0.0;
			}
			switch( _textureState ) {
				case 0 : // always along
					return 0.0;
				case 1 : // always cross
					return fo.BoardObject.TEXTURECROSS;
				case 2 : // none
					return fo.BoardObject.TEXTURENONE;
				// State 3 (never set) falls back to the same size comparison as by-length mode.
				default :
					if( sizeB > sizeA ) {
						return fo.BoardObject.TEXTURECROSS;
					}
					else {
						return 0.0;
					}
			}

		}

		/// <summary>
		/// Sets align in UI for a shelf style.
		/// </summary>
		/// <param name="mode">align for shelf</param>
		public virtual void setAlignShelf( int mode ) {
			// _mode is only stored here. Values 4 and 3 select frontal and vertical; 2 and any
			// other value select horizontal.
			_mode = mode;
			switch( mode ) {
				case 4:
					btnFrontal.Checked = true;
					btnHorizontal.Checked = false;
					btnVertical.Checked = false;
					break;
				case 3:
					btnFrontal.Checked = false;
					btnHorizontal.Checked = false;
					btnVertical.Checked = true;
					break;
				case 2:
				default :
					btnFrontal.Checked = false;
					btnHorizontal.Checked = true;
					btnVertical.Checked = false;
					break;
			}
			// Shelf mode locks alignment, turns on by-view and checks all four borders with their
			// offset boxes disabled. getByView therefore returns false here, because it also
			// requires chkByView to be enabled.
			btnFrontal.Enabled = false;
			btnHorizontal.Enabled = false;
			btnVertical.Enabled = false;
			chkByView.Enabled = false;
			chkByView.Checked = true;
			// Setting Checked on a border box raises its CheckedChanged handler when the value
			// changes, which reruns the border logic.
			btnBorderLeft.Enabled = false;
			btnBorderLeft.Checked = true;
			edtDeltaLeft.Enabled = false;
			btnBorderRight.Enabled = false;
			btnBorderRight.Checked = true;
			edtDeltaRight.Enabled = false;
			btnBorderFront.Enabled = false;
			btnBorderFront.Checked = true;
			edtDeltaFront.Enabled = false;
			btnBorderBack.Enabled = false;
			btnBorderBack.Checked = true;
			edtDeltaBack.Enabled = false;
		}
		/// <summary>
		/// Sets align in UI.
		/// </summary>
		/// <param name="align">align of a board</param>
		/// <param name="byView">useView flag</param>
		/// <param name="en">true to enable UI</param>
		public virtual void setAlign( int align, bool byView, bool en ) {
			// When disabled, the control falls back to frontal alignment with no borders and locks
			// every alignment and border checkbox.
			if( !en ) {
				btnFrontal.Checked = true;
				btnFrontal.Enabled = en;
				btnHorizontal.Checked = en;
				btnHorizontal.Enabled = en;
				btnVertical.Checked = en;
				btnVertical.Enabled = en;
				chkByView.Enabled = en;
				btnBorderLeft.Enabled = en;
				btnBorderLeft.Checked = en;
				btnBorderRight.Enabled = en;
				btnBorderRight.Checked = en;
				btnBorderFront.Enabled = en;
				btnBorderFront.Checked = en;
				btnBorderBack.Enabled = en;
				btnBorderBack.Checked = en;
			}
			else {
				// An align value other than the three constants changes only the by-view checkbox.
				chkByView.Checked = byView;
				switch( align ) {
					case BACK_ALIGN:
						btnFrontal.Checked = true;
						// The handler is called directly because setting Checked to a value it
						// already has raises no CheckedChanged, and the sibling boxes and normal
						// icon still need updating.
						butAlign_checkedChanged( btnFrontal, EventArgs.Empty );
						break;
					case TOP_ALIGN:
						btnHorizontal.Checked = true;
						butAlign_checkedChanged( btnHorizontal, EventArgs.Empty );
						break;
					case SIDE_ALIGN:
						btnVertical.Checked = true;
						butAlign_checkedChanged( btnVertical, EventArgs.Empty );
						break;
				}
			}
		}
		/// <summary>
		/// Sets delta values in UI.
		/// </summary>
		/// <param name="left">self-descriptive value</param>
		/// <param name="right">self-descriptive value</param>
		/// <param name="back">self-descriptive value</param>
		/// <param name="front">self-descriptive value</param>
		public virtual void setDeltaValues( double left, double right, double back, double front ) {
			// Each property setter stores the value and rewrites its text box, rounded to prec.
			DeltaLeft = left;
			DeltaRight = right;
			DeltaBack = back;
			DeltaFront = front;
		}

		public double DeltaLeft {
			get { return _deltaLeft; }
			set {
				_deltaLeft = value;
				edtDeltaLeft.Text = Round.round( _deltaLeft, prec );
			}
		}
		public double DeltaRight {
			get { return _deltaRight; }
			set {
				_deltaRight = value;
				edtDeltaRight.Text = Round.round( _deltaRight, prec );
			}
		}
		public double DeltaBack {
			get { return _deltaBack; }
			set {
				_deltaBack = value;
				edtDeltaBack.Text = Round.round( _deltaBack, prec );
			}
		}
		public double DeltaFront {
			get { return _deltaFront; }
			set {
				_deltaFront = value;
				edtDeltaFront.Text = Round.round( _deltaFront, prec );
			}
		}

		public virtual double getLeftRightBoardDelta() {
			// A sum is returned only when both side borders are checked; one side alone gives 0.
			// Example: left 2 and right 3 give 5.
			if( btnBorderRight.Checked && btnBorderLeft.Checked ) {
				return _deltaLeft + _deltaRight;
			}
			return 0;
		}
		public virtual double getFrontBackBoardDelta() {
			// Requires the front box to be enabled, so with no side border checked this is 0 even
			// if front and back are checked.
			if( btnBorderFront.Enabled && btnBorderFront.Checked && btnBorderBack.Checked ) {
				return _deltaFront + _deltaBack;
			}
			return 0;
		}

		public virtual double getBoardDeltaX() {
			// The right offset wins over the left one; with neither border checked the shift is 0.
			if( btnBorderRight.Checked ) {
				return _deltaRight;
			}
			if( btnBorderLeft.Checked ) {
				return _deltaLeft;
			}
			return 0;
		}

		public virtual double getBoardDeltaY() {
			// A disabled front box means the front and back borders are not in use (no side border
			// is checked), so no Y shift applies.
			if( !btnBorderFront.Enabled ) {
				return 0;
			}
			if( btnBorderBack.Checked ) {
				return _deltaBack;
			}
			if( btnBorderFront.Checked ) {
				return _deltaFront;
			}
			return 0;
		}

		/// <summary>
		/// Returns useView.
		/// </summary>
		/// <returns>useView value</returns>
		public virtual bool getByView() {
			// A checked box that has been disabled does not count as by-view.
			bool ret = chkByView.Checked && chkByView.Enabled;
			return ret;
		}
		/// <summary>
		/// Gets align state from UI.
		/// </summary>
		/// <returns>align as self-descriptive value</returns>
		public virtual int getAlign() {
			// The first checked button in frontal, horizontal, vertical order wins; with none
			// checked the result is BACK_ALIGN.
			if( btnFrontal.Checked ) {
				return BACK_ALIGN;
			}
			if( btnHorizontal.Checked ) {
				return TOP_ALIGN;
			}
			if( btnVertical.Checked ) {
				return SIDE_ALIGN;
			}
			return BACK_ALIGN;
		}
		/// <summary>
		/// Sets border frame mode in UI.
		/// </summary>
		/// <param name="state">border frame state as self-descriptive value</param>
		public virtual void setBorderState( int state ) {
			// Bit flags: for example, 9 (LEFT_BORDER plus FRONT_BORDER) checks left and front
			// only.
			btnBorderLeft.Checked = (state & LEFT_BORDER) > 0;
			btnBorderRight.Checked = (state & RIGHT_BORDER) > 0;
			btnBorderFront.Checked = (state & FRONT_BORDER) > 0;
			btnBorderBack.Checked = (state & BACK_BORDER) > 0;
			// Called directly because setting a box to the value it already has raises no event,
			// and the border-dependent controls still need updating (as in init with state 0).
			butBorderSide_checkedChanged( null, EventArgs.Empty );
		}
		/// <summary>
		/// Gets border frame state from UI.
		/// </summary>
		/// <returns>border frame state as self-descriptive value</returns>
		public virtual int getBorderState() {
			// The flags are distinct bits, so adding them equals a bitwise OR: left and back give
			// 1 + 4 = 5.
			int retVal = 0;
			retVal += btnBorderLeft.Checked ? LEFT_BORDER : 0;
			retVal += btnBorderRight.Checked ? RIGHT_BORDER : 0;
			retVal += btnBorderFront.Checked ? FRONT_BORDER : 0;
			retVal += btnBorderBack.Checked ? BACK_BORDER : 0;
			return retVal;
		}
		/// <summary>
		/// Sets size. If size not set MaxValue after set it to board data.
		/// </summary>
		/// <param name="a">width of a board</param>
		/// <param name="b">height of a board</param>
		public virtual void setBoardSize( double a, double b ) {
			bool a_res, b_res;
			// find max offsets
			double r1 = data.cnLT.Hsize + data.cnRT.Hsize;
			double r2 = data.cnLB.Hsize + data.cnRB.Hsize;
			double r = Math.Max( r1, r2 );
			if( r < data.thickness ) {
				r = data.thickness;
			}
			// With no corner cut and no thickness the minimum is effectively 0, so the width only
			// has to exceed the tolerance.
			if( Math.Abs( r ) < fo.FurnitureObject.tolerance ) {
				a_res = a > fo.FurnitureObject.tolerance;
			}
			else {
				a_res = a >= r;
			}
			if( a_res ) {
				// A parked width is not shown; the new value is only remembered in m_oldA for when
				// the borders are released.
				if( data.aSize != double.MaxValue ) {
					data.aSize = a;
					sizeA.Text = Round.round( data.aSize, prec );
					_cornersControl.xSize = data.aSize;
				}
				else {
					m_oldA = a;
				}
				_cornersControl.xSize = a;
			}
			// The same check for height uses the left and right corner pairs' vertical sizes.
			r1 = data.cnLT.Vsize + data.cnLB.Vsize;
			r2 = data.cnRT.Vsize + data.cnRB.Vsize;
			r = Math.Max( r1, r2 );
			if( r < data.thickness ) {
				r = data.thickness;
			}
			if( Math.Abs( r ) < fo.FurnitureObject.tolerance ) {
				b_res = b > fo.FurnitureObject.tolerance;
			}
			else {
				b_res = b >= r;
			}
			if( b_res ) {
				if( data.bSize != double.MaxValue ) {
					data.bSize = b;
					sizeB.Text = Round.round( data.bSize, prec );
					_cornersControl.ySize = data.bSize;
				}
				else {
					m_oldB = b;
				}
				_cornersControl.ySize = b;
			}
			// Sizes that fail are left unchanged and the call does not throw. The message goes on
			// sizeB only when A passed; if both fail, the combined two-line message is shown on
			// sizeA.
			if( !a_res || !b_res ) {
				string err = "";
				if( !a_res ) {
					err = msg[5] + 'A' + msg[6];
				}
				if( !b_res ) {
					if( err.Length > 0 ) {
						err += "\r\n";
					}
					err += msg[5] + 'B' + msg[6];
				}
				errorProvider.SetError( a_res ? sizeB : sizeA, err );
			}
			else {
				errorProvider.SetError( sizeA, "" );
				errorProvider.SetError( sizeB, "" );
			}
		}

		/// <summary>
		/// Sets data structure to UI.
		/// </summary>
		/// <param name="smpData">board data</param>
		public virtual void setBoardData( fo.SmpBoardData smpData ) {
			// Works on a copy, so the caller's object is not changed until getBoardData hands back
			// another copy.
			data = new fo.SmpBoardData( smpData );
            sizeA.Text = Round.round( data.aSize, prec );
			sizeB.Text = Round.round( data.bSize, prec );
			// Materials are set before thickness because setThickness sums the layers and decides
			// whether texture controls are enabled.
			setMaterialToCtrl();
			setThickness(); // to control
			// corners
			_cornersControl.xSize = data.aSize;
			_cornersControl.ySize = data.bSize;

			// The corner editor shares the same corner objects as data, so edits made there change
			// data directly.
			_cornersControl._cnLB._corner = data.cnLB;
			_cornersControl._cnLT._corner = data.cnLT;
			_cornersControl._cnRB._corner = data.cnRB;
			_cornersControl._cnRT._corner = data.cnRT;
			
			_cornersControl.CheckCorners();
			_cornersControl.updateEditors();

			// Clearing by-length first means the texture state comes from the stored angle, not
			// from the sizes.
			chkTextureByLen.Checked = false;
			// NaN means no texture (state 2); an angle near TEXTURECROSS gives cross and near 0
			// gives along; any other angle keeps the current state.
			if( double.IsNaN( data.textureAngle ) ) {
				_textureState = 2;
			}
			else {
				if( Math.Abs( data.textureAngle - fo.BoardObject.TEXTURECROSS ) < 
					fo.FurnitureObject.tolerance ) {

					_textureState = 1;
				}
				else if( Math.Abs( data.textureAngle - 0.0 ) < fo.FurnitureObject.tolerance ) {
					_textureState = 0;
				}
			}
			textureImage();
			nameBoad.Text = data.name;
			edtCode.Text = data.code;

			// The flag is inverted first so that the click handler flips it back to the loaded
			// value while also refreshing the normal icon for the current alignment.
			data.botNorm = !data.botNorm;
			butChangeNorm_click( btnChangeNorm, EventArgs.Empty );
            // Grows A and B if they are smaller than the loaded corners need.
            setMinValues();
			chkDrawCenter.Checked = data.drawCenterLine;
		}
		/// <summary>
		/// Returns board data from UI.
		/// </summary>
		/// <returns>Reference to Board object</returns>
		public virtual fo.SmpBoardData getBoardData() {
			// The UI values are written into data first, then copied, so data and the result agree
			// except for the size fixes below.
			data.name = nameBoad.Text;
			data.code = edtCode.Text;

			// State 3 leaves the stored texture angle untouched.
			if( _textureState == 0 ) {
				data.textureAngle = 0;
			}
			else if( _textureState == 1 ) {
				data.textureAngle = fo.BoardObject.TEXTURECROSS;
			}
			else if( _textureState == 2 ) {
				data.textureAngle = fo.BoardObject.TEXTURENONE;
			}
			fo.SmpBoardData ret = new fo.SmpBoardData( data );
			// A parked size is replaced in the copy by its saved value, so callers never see the
			// MaxValue placeholder.
			if( data.aSize == double.MaxValue ) {
				ret.aSize = m_oldA;
			}
			if( data.bSize == double.MaxValue ) {
				ret.bSize = m_oldB;
			}
			// The minimum sizes are set to the current sizes.
			ret.aMin = ret.aSize;
			ret.bMin = ret.bSize;
			ret.drawCenterLine = chkDrawCenter.Checked;
			return ret;
		}
		/// <summary>
		/// Function to check haven't TextBoxes content residuary invalid values after click on OK button.
		/// </summary>
		/// <param name="edt">TextBox to check</param>
		/// <returns>true if value is ok</returns>
		public virtual bool editLeave( TextBox edt ) {
			// The code box accepts any text.
			if( edt == edtCode ) {
				return true;
			}
			bool result = true;
			double num = 0;
			string txt = edt.Text;
			errorProvider.SetError( edt, String.Empty );
			// Offset boxes accept a number of either sign; the flag passed to convert differs from
			// the one used for sizes.
			if( edt == edtDeltaBack ||
				edt == edtDeltaFront ||
				edt == edtDeltaLeft ||
				edt == edtDeltaRight ) {
				if( fo.FurUtil.convert( txt, false ) ) {
					num = drarebex.DigitalParser.ParseDouble( txt );
					// Rounds half away from zero to prec decimals by truncating after a shift of
					// 0.5. With prec 1: 2.34 gives 23.9, truncated to 23, so 2.3; -2.36 gives
					// -24.1, truncated to -24, so -2.4.
					if( num > 0 ) {
						num = (int)(num * Math.Pow( 10, prec ) + 0.5) / Math.Pow( 10, prec );
					}
					else {
						num = (int)(num * Math.Pow( 10, prec ) - 0.5) / Math.Pow( 10, prec );
					}
					if( edt == edtDeltaBack ) {
						_deltaBack = num;
					}
					else if( edt == edtDeltaFront ) {
						_deltaFront = num;
					}
					else if( edt == edtDeltaLeft ) {
						_deltaLeft = num;
					}
					else if( edt == edtDeltaRight ) {
						_deltaRight = num;
					}
					edt.Text = Round.round( num, prec );
				}
				else {
					// On bad input the text is selected and focus is kept on the box, so the user
					// can retype at once.
					edt.SelectAll();
					ActiveControl = edt;
					string s = foStrings.ID_TYPE_NUM + '.';
					errorProvider.SetError( edt, s );
					result = false;
				}
				// Offset boxes return here after rewriting their own text; the shared rewrite at
				// the end is only for the size branch.
				return result;
			}
			else {
				if( fo.FurUtil.convert( txt, true ) ) {
					num = drarebex.DigitalParser.ParseDouble( txt );
					num = Round.roundDouble( num, prec );
					// Width must cover the wider corner pair's horizontal sizes; thickness is not
					// part of this check.
					if( edt == sizeA ) {
						// find max offsets
						double r1 = data.cnLT.Hsize + data.cnRT.Hsize;
						double r2 = data.cnLB.Hsize + data.cnRB.Hsize;
						double r = Math.Max( r1, r2 );
						if( num < r ) {
							edt.SelectAll();
							ActiveControl = edt;
							string s = msg[4] + Round.round( r, prec ) + '.';
							errorProvider.SetError( edt, s );
							result = false;
						}
						else {
							// An accepted width goes to both data and the corner editor, and the
							// texture direction is recomputed because the shape may have changed.
							_cornersControl.xSize = data.aSize = num;
							setTextureAlong();
						}
					}
					else if( edt == sizeB ) {
						// Height must cover the taller side's vertical corner sizes.
						double v1 = data.cnLT.Vsize + data.cnLB.Vsize;
						double v2 = data.cnRT.Vsize + data.cnRB.Vsize;
						double v = Math.Max( v1, v2 );
						if( num < v ) {
							edt.SelectAll();
							ActiveControl = edt;
							string s = msg[4] + Round.round( v, prec ) + '.';
							errorProvider.SetError( edt, s );
							result = false;
						}
						else {
							_cornersControl.ySize = data.bSize = num;
							setTextureAlong();
						}
					}
				}
				else {
					edt.SelectAll();
					ActiveControl = edt;
					String s = msg[2] + "0.";
					errorProvider.SetError( edt, s );
					result = false;
				}
			}
			// A valid value is shown again rounded to prec. A box other than the sizes, offsets or
			// code is only parsed and rounded.
			if( result ) {
				edt.Text = Round.round( num, prec );
			}
			return result;
		}
		/// <summary>
		/// Returns status of a material.
		/// </summary>
		/// <returns>true if material is assigned</returns>
		public virtual bool isMaterialOK() {
			// A core material is the only one required; face and back may be null.
			return data.materialCore != null;
		}

		/// <summary>
		/// Returns status of a thickness value in data structure.
		/// </summary>
		/// <returns>true if thickness value is greter 0</returns>
		public virtual bool isThicknessOK() {
			// Thickness is 0 whenever no core material is set, see setThickness.
			return data.thickness > 0;
		}
		/// <summary>
		/// Sets parameters for automatic coding. If null disables automatic coding.
		/// </summary>
		/// <param name="autoCodeParam">automatic coding parameters</param>
		public virtual void setAutoCodeParam( AutoCode.AutoCodeParam autoCodeParam ) {
			m_autoCodeParam = autoCodeParam;
			// Passing null turns off automatic coding by disabling the next-code button.
			butNextCode.Enabled = m_autoCodeParam != null;
		}

		private void copyFromLB() {
			// Copies the left-bottom corner's chamfers and radius to the other three corners, then
			// enforces the minimum sizes again.
			double newVal = data.cnLB.ChamferH;
			data.cnRB.ChamferH = newVal;
			data.cnRT.ChamferH = newVal;
			data.cnLT.ChamferH = newVal;

			newVal = data.cnLB.ChamferV;
			data.cnRB.ChamferV = newVal;
			data.cnRT.ChamferV = newVal;
			data.cnLT.ChamferV = newVal;

			newVal = data.cnLB.Radius;
			data.cnRB.Radius = newVal;
			data.cnRT.Radius = newVal;
			data.cnLT.Radius = newVal;
            setMinValues();
		}
		/// <summary>
		/// Grows, and never shrinks, the sizes to what the corners need. A parked size (MaxValue)
		/// is never exceeded, so it stays parked.
		/// </summary>
		private void setMinValues() {
			// width
			double a1 = data.cnLB.Hsize + data.cnRB.Hsize;
			double a2 = data.cnLT.Hsize + data.cnRT.Hsize;
			double mX = Math.Max( a1, a2 );
			if( mX > data.aSize ) {
				data.aSize = mX;
				sizeA.Text = Round.round( data.aSize, prec );
			}
			// height
			a1 = data.cnLB.Vsize + data.cnLT.Vsize;
			a2 = data.cnRB.Vsize + data.cnRT.Vsize;
			mX = Math.Max( a1, a2 );
			if( mX > data.bSize ) {
				data.bSize = mX;
				sizeB.Text = Round.round( data.bSize, prec );
			}
			// When the corner editor reports all corners equal, the left-bottom corner's state is
			// copied to the others.
			if( _cornersControl.AllEqual ) {
				int state = data.cnLB.ObjState;
				data.cnLT.ObjState = state;
				data.cnRT.ObjState = state;
				data.cnRB.ObjState = state;
			}
		}
		/// <summary>
		/// The background is also changed, so a disabled box looks inactive even where Enabled
		/// alone would not show it clearly.
		/// </summary>
		private void setEditEnabled( TextBox edt, bool enabled ) {
			if( enabled ) {
				edt.BackColor = SystemColors.Window;
			}
			else {
				edt.BackColor = SystemColors.InactiveBorder;
			}
			edt.Enabled = enabled;
		}
		private void setMaterialToCtrl() {
			// The casts assume each stored material is a FurObjectMat or null.
			selCoreMat.setMaterial( (fo.FurObjectMat)data.materialCore );
			selFaceMat.setMaterial( (fo.FurObjectMat)data.materialFace );
			selBackMat.setMaterial( (fo.FurObjectMat)data.materialBack );
		}

		/// <summary>
		/// A material counts as textured only if it exists, has bank data and its texture flag is
		/// on.
		/// </summary>
		private bool isHaveTexture( fo.Material m ) {
			if( m == null ) {
				return false;
			}
			if( !((fo.FurObjectMat)m).HaveBankData ) {
				return false;
			}
			return m.m_matProp.texture_enabled;
		}
		private void setThickness() {
			double h = 0;
			// Face and back thickness are added only on top of a core; without a core the total is
			// 0 and the box shows N/A.
			if( data.materialCore != null ) {
				h += data.materialCore.m_thickness;
				if( data.materialFace != null ) {
					h += data.materialFace.m_thickness;
				}
				if( data.materialBack != null ) {
					h += data.materialBack.m_thickness;
				}
			}
			else {
				h =0;
			}
			if( h == 0 ) {
				sizeT.Text = "N/A";
			}
			else {
				sizeT.Text = Round.round( h, prec );
			}
			data.thickness = h;
			bool tx0 = isHaveTexture( data.materialFace );
			bool tx2 = isHaveTexture( data.materialBack );
			bool tx1 = isHaveTexture( data.materialCore );
			// Texture controls are available if any of the three layers is textured.
			tx1 = ( tx0 || tx2 ) ? true : tx1;
			if( !tx1 ) {
				chkTextureByLen.Checked = false;
				textureImage();
			}
			chkTextureByLen.Enabled = tx1;
			btnTexture.Enabled = tx1;
			// With no textured layer the state becomes 2 (no texture), which getBoardData stores
			// as TEXTURENONE.
			if( !tx1 ) {
				_textureState = 2;
			}
		}

		// Event handlers

        private void butAlign_checkedChanged( object sender, EventArgs e ) {
			// Null or non-checkbox senders are ignored.
			CheckBox cb = sender as CheckBox;
			if( cb == null ) {
				return;
			}
			// Makes the three alignment boxes act like radio buttons; the siblings it unchecks
			// raise this handler again with Checked false, which does nothing.
			if( cb.Checked ) {
				if( cb == btnFrontal ) {
					btnVertical.Checked = false;
					btnHorizontal.Checked = false;
				}
				else if( cb == btnHorizontal ) {
					btnVertical.Checked = false;
					btnFrontal.Checked = false;
				}
				else if( cb == btnVertical ) {
					btnHorizontal.Checked = false;
					btnFrontal.Checked = false;
				}
                // The normal icon depends on the alignment, so it is redrawn with the unchanged
                // normal flag.
                setBotNorm( data.botNorm );
            }
		}

		[Browsable(true)]
		private void edit_leave( object sender, EventArgs e ) {
			// Wired to the Leave event of the size and offset boxes.
			TextBox source = sender as TextBox;
			if( source == null ) {
				return;
			}
			editLeave( source );
		}
		
        [Browsable( true )]
		protected override void OnLeave(EventArgs e) {

			// When focus leaves the whole control, the box that was active is validated too. If it
			// is invalid, focus is pulled back and base.OnLeave is skipped, so the Leave event is
			// not raised.
			TextBox edt = null;
			if( ActiveControl is TextBox ) {
				edt = ActiveControl as TextBox;
			}
			if( edt != null ) {
				if( !editLeave( edt ) ) {
					Focus();
					return;
				}
			}
			base.OnLeave(e);
		}

		private void edt_enter( object source, EventArgs e ) {
			((TextBox)source).SelectAll();
		}

        public virtual bool getBotNorm() 
        {
            return data.botNorm;
        }

        /// <summary>
        /// Stores the normal flag and shows the image pair for the checked alignment; with no
        /// alignment checked the image stays as it was.
        /// </summary>
        public virtual void setBotNorm( bool state )
        {
            data.botNorm = state;

            if( btnFrontal.Checked )
            {
                #region Resources
                btnChangeNorm.Image = data.botNorm == true ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.mainFront
                    : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.mainBack;
                #endregion Resources
            }
            else if( btnHorizontal.Checked )
            {
                #region Resources
                btnChangeNorm.Image = data.botNorm == true ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.HorizontalNormDown
                    : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.HorizontalNormUp;
                #endregion Resources
            }
            else if( btnVertical.Checked )
            {
                #region Resources
                btnChangeNorm.Image = data.botNorm == true ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.VerticalNormLeft
                    : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.VerticalNormRight;
                #endregion Resources
            }
        }

        private void butChangeNorm_click( object source, EventArgs e ) 
        {
            // Each click flips the normal direction.
            setBotNorm( !data.botNorm );
        }

        private void butSize_click( object source, EventArgs e ) 
        {
            OnBoardSizeClick( e );
        }
        
	    private void textureImage() 
        {
            // States 0 to 2 have their own image; any other value, such as the initial 3, shows
            // the unknown image.
            if( _textureState == 0 ) 
            {
#region Resources
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
#endregion Resources
            }
            else if( _textureState == 1 ) 
            {
#region Resources
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureCross;
#endregion Resources
            }
            else if( _textureState == 2 ) 
            {
#region Resources
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureNone;
#endregion Resources
            }
            else 
            {
#region Resources
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureUnknown;
#endregion Resources
            }
        }

        private void butTexture_click( object source, EventArgs e ) 
        {
            if( !btnTexture.Enabled ) 
            {
                return;
            }
            // Cycles 0, 1, 2, 0; the initial state 3 goes to 1 because (3 + 1) % 3 = 1.
            _textureState = (_textureState + 1) % (MAX_STATE_VALUE + 1);
            textureImage();
        }

        private void chBoxTexByLen_checkedChanged( object source, EventArgs e ) 
        {
            setTextureAlong();
            // While the texture follows the sizes, manual cycling is disabled.
            btnTexture.Enabled = !chkTextureByLen.Checked;
        }

        private void butBorderSide_checkedChanged( object source, EventArgs e ) 
        {
            // Front and back borders only make sense together with a side border: they are enabled
            // only then, vertical alignment is given up for frontal, and the size button is
            // locked.
            bool c = btnBorderLeft.Checked || btnBorderRight.Checked;
            btnBorderFront.Enabled = c;
            btnBorderBack.Enabled = c;
            if( c ) 
            {
                if( btnVertical.Checked ) 
                {
                    btnFrontal.Checked = true;
                }
            }
            btnVertical.Enabled = !c;
            butSetGabarit.Enabled = !c;
            if( c ) 
            {
#region Resources
                btnFrontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsPlastSmart;
                btnHorizontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsHorizontalSmart;
#endregion Resources
            }
            else 
            {
#region Resources
                btnFrontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsPlast;
                btnHorizontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsHor;
#endregion Resources
            }
            setBorderData();
        }

        private void butBorderFrontBack_checkedChanged( object source, EventArgs e ) 
        {
            // Front and back changes only affect the B size and the texture, so the full
            // side-border handling is not needed.
            setBorderData();
        }

        /// <summary>
        /// Raises BoardSizeClick for the host; the board size itself is set later through
        /// setBoardSize.
        /// </summary>
        private void butSetGabarit_click( object source, EventArgs e ) 
        {
            OnBoardSizeClick( e );
        }

        private void selCoreMat_matChangeEvent( object source, EventArgs e ) {
			// Each material change stores the new layer in data and recomputes thickness and
			// texture availability.
			data.materialCore = selCoreMat.getMaterial();
			setThickness();
        }

        private void selFaceMat_matChangeEvent( object source, EventArgs e ) {
			data.materialFace = selFaceMat.getMaterial();
			setThickness();
        }

        private void selBackMat_matChangeEvent( object source, EventArgs e ) {
			data.materialBack = selBackMat.getMaterial();
			setThickness();
        }

        private void butNextCode_click( object source, EventArgs e ) {
			// No parameters means automatic coding is off, so the click is ignored.
			if( m_autoCodeParam == null ) {
				return;
			}
			string s;
			if( m_autoCodeParam.codePrefixType == AutoCode.CodePrefixTypeEnum.CODEPREFIXTYPE_IDENTICAL ) {
				s = m_autoCodeParam.prefixIdentical;
			}
			else if( m_autoCodeParam.codePrefixType == AutoCode.CodePrefixTypeEnum.CODEPREFIXTYPE_SMPBOARD ) {
				s = m_autoCodeParam.prefixSmpBoard;
			} 
			else {
				// A prefix type other than the two handled ones ends the click with an exception.
				throw new System.ApplicationException();
			}
			// Uses the current index, then advances it in the shared parameters and wraps to 1
			// past the maximum. Example: with maximum 999 and index 999, code 999 is shown and the
			// next index is 1.
			edtCode.Text = s + m_autoCodeParam.getStringCodeRepresentation( m_autoCodeParam.firstIndex );
			m_autoCodeParam.firstIndex++;
			if( m_autoCodeParam.getMaxCodeIndex() < m_autoCodeParam.firstIndex ) {
				m_autoCodeParam.firstIndex = 1;
			}
        }

        private void OnFavoriteChanged( object sender, EventArgs e ) {
            // Passes the favorite checkbox state on to the name combo box's UseTextChanged
            // setting.
            nameBoad.UseTextChanged = chkFavorite.Checked;
            }
            
        #endregion controls
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmpBoardGeomCtrl));
            this.lblMat = new System.Windows.Forms.Label();
            this.grBoxCorner = new System.Windows.Forms.GroupBox();
            this._cornersControl = new CyteRel.Plugins.Furniture.fo.CornersControl();
            this.lblCode = new System.Windows.Forms.Label();
            this.sizeT = new System.Windows.Forms.TextBox();
            this.sizeB = new System.Windows.Forms.TextBox();
            this.sizeA = new System.Windows.Forms.TextBox();
            this.FrameBox = new System.Windows.Forms.GroupBox();
            this.btnBorderLeft = new System.Windows.Forms.CheckBox();
            this.btnBorderRight = new System.Windows.Forms.CheckBox();
            this.btnBorderFront = new System.Windows.Forms.CheckBox();
            this.btnBorderBack = new System.Windows.Forms.CheckBox();
            this.btnTexture = new System.Windows.Forms.Button();
            this.edtDeltaLeft = new System.Windows.Forms.TextBox();
            this.edtDeltaRight = new System.Windows.Forms.TextBox();
            this.edtDeltaFront = new System.Windows.Forms.TextBox();
            this.edtDeltaBack = new System.Windows.Forms.TextBox();
            this.butSetGabarit = new System.Windows.Forms.Button();
            this.chkDrawCenter = new System.Windows.Forms.CheckBox();
            this.chkTextureByLen = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.grBoxAlign = new System.Windows.Forms.GroupBox();
            this.btnChangeNorm = new System.Windows.Forms.CheckBox();
            this.btnFrontal = new System.Windows.Forms.CheckBox();
            this.btnHorizontal = new System.Windows.Forms.CheckBox();
            this.btnVertical = new System.Windows.Forms.CheckBox();
            this.chkByView = new System.Windows.Forms.CheckBox();
            this.lblBMat = new System.Windows.Forms.Label();
            this.lblMatCore = new System.Windows.Forms.Label();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.lblCode1 = new System.Windows.Forms.Label();
            this.butNextCode = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chkFavorite = new System.Windows.Forms.CheckBox();
            this.selBackMat = new fo.ui.SelectMatCtrl();
            this.selFaceMat = new fo.ui.SelectMatCtrl();
            this.selCoreMat = new fo.ui.SelectMatCtrl();
            this.nameBoad = new fo.ui.ComboBoxEx();
            this.grBoxCorner.SuspendLayout();
            this.FrameBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.grBoxAlign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMat
            // 
            this.lblMat.AccessibleDescription = null;
            this.lblMat.AccessibleName = null;
            resources.ApplyResources(this.lblMat, "lblMat");
            this.errorProvider.SetError(this.lblMat, resources.GetString("lblMat.Error"));
            this.lblMat.Font = null;
            this.errorProvider.SetIconAlignment(this.lblMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMat, ((int)(resources.GetObject("lblMat.IconPadding"))));
            this.lblMat.Name = "lblMat";
            this.toolTip.SetToolTip(this.lblMat, resources.GetString("lblMat.ToolTip"));
            // 
            // grBoxCorner
            // 
            this.grBoxCorner.AccessibleDescription = null;
            this.grBoxCorner.AccessibleName = null;
            resources.ApplyResources(this.grBoxCorner, "grBoxCorner");
            this.grBoxCorner.BackgroundImage = null;
            this.grBoxCorner.Controls.Add(this._cornersControl);
            this.errorProvider.SetError(this.grBoxCorner, resources.GetString("grBoxCorner.Error"));
            this.grBoxCorner.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxCorner, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxCorner.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxCorner, ((int)(resources.GetObject("grBoxCorner.IconPadding"))));
            this.grBoxCorner.Name = "grBoxCorner";
            this.grBoxCorner.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxCorner, resources.GetString("grBoxCorner.ToolTip"));
            // 
            // _cornersControl
            // 
            this._cornersControl.AccessibleDescription = null;
            this._cornersControl.AccessibleName = null;
            resources.ApplyResources(this._cornersControl, "_cornersControl");
            this._cornersControl.BackgroundImage = null;
            this.errorProvider.SetError(this._cornersControl, resources.GetString("_cornersControl.Error"));
            this.errorProvider.SetIconAlignment(this._cornersControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_cornersControl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this._cornersControl, ((int)(resources.GetObject("_cornersControl.IconPadding"))));
            this._cornersControl.Name = "_cornersControl";
            this.toolTip.SetToolTip(this._cornersControl, resources.GetString("_cornersControl.ToolTip"));
            // 
            // lblCode
            // 
            this.lblCode.AccessibleDescription = null;
            this.lblCode.AccessibleName = null;
            resources.ApplyResources(this.lblCode, "lblCode");
            this.errorProvider.SetError(this.lblCode, resources.GetString("lblCode.Error"));
            this.errorProvider.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
            this.lblCode.Name = "lblCode";
            this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
            // 
            // sizeT
            // 
            this.sizeT.AcceptsReturn = true;
            this.sizeT.AccessibleDescription = null;
            this.sizeT.AccessibleName = null;
            resources.ApplyResources(this.sizeT, "sizeT");
            this.sizeT.BackColor = System.Drawing.SystemColors.Control;
            this.sizeT.BackgroundImage = null;
            this.errorProvider.SetError(this.sizeT, resources.GetString("sizeT.Error"));
            this.sizeT.Font = null;
            this.errorProvider.SetIconAlignment(this.sizeT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeT.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.sizeT, ((int)(resources.GetObject("sizeT.IconPadding"))));
            this.sizeT.Name = "sizeT";
            this.sizeT.ReadOnly = true;
            this.sizeT.TabStop = false;
            this.toolTip.SetToolTip(this.sizeT, resources.GetString("sizeT.ToolTip"));
            // 
            // sizeB
            // 
            this.sizeB.AcceptsReturn = true;
            this.sizeB.AccessibleDescription = null;
            this.sizeB.AccessibleName = null;
            resources.ApplyResources(this.sizeB, "sizeB");
            this.sizeB.BackgroundImage = null;
            this.errorProvider.SetError(this.sizeB, resources.GetString("sizeB.Error"));
            this.errorProvider.SetIconAlignment(this.sizeB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeB.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.sizeB, ((int)(resources.GetObject("sizeB.IconPadding"))));
            this.sizeB.Name = "sizeB";
            this.toolTip.SetToolTip(this.sizeB, resources.GetString("sizeB.ToolTip"));
            this.sizeB.Leave += new System.EventHandler(this.edit_leave);
            this.sizeB.Enter += new System.EventHandler(this.edt_enter);
            // 
            // sizeA
            // 
            this.sizeA.AcceptsReturn = true;
            this.sizeA.AccessibleDescription = null;
            this.sizeA.AccessibleName = null;
            resources.ApplyResources(this.sizeA, "sizeA");
            this.sizeA.BackgroundImage = null;
            this.errorProvider.SetError(this.sizeA, resources.GetString("sizeA.Error"));
            this.errorProvider.SetIconAlignment(this.sizeA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeA.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.sizeA, ((int)(resources.GetObject("sizeA.IconPadding"))));
            this.sizeA.Name = "sizeA";
            this.toolTip.SetToolTip(this.sizeA, resources.GetString("sizeA.ToolTip"));
            this.sizeA.Leave += new System.EventHandler(this.edit_leave);
            this.sizeA.Enter += new System.EventHandler(this.edt_enter);
            // 
            // FrameBox
            // 
            this.FrameBox.AccessibleDescription = null;
            this.FrameBox.AccessibleName = null;
            resources.ApplyResources(this.FrameBox, "FrameBox");
            this.FrameBox.BackgroundImage = null;
            this.FrameBox.Controls.Add(this.btnBorderLeft);
            this.FrameBox.Controls.Add(this.btnBorderRight);
            this.FrameBox.Controls.Add(this.btnBorderFront);
            this.FrameBox.Controls.Add(this.btnBorderBack);
            this.FrameBox.Controls.Add(this.btnTexture);
            this.FrameBox.Controls.Add(this.sizeA);
            this.FrameBox.Controls.Add(this.sizeB);
            this.FrameBox.Controls.Add(this.edtDeltaLeft);
            this.FrameBox.Controls.Add(this.edtDeltaRight);
            this.FrameBox.Controls.Add(this.edtDeltaFront);
            this.FrameBox.Controls.Add(this.edtDeltaBack);
            this.FrameBox.Controls.Add(this.butSetGabarit);
            this.FrameBox.Controls.Add(this.chkDrawCenter);
            this.FrameBox.Controls.Add(this.chkTextureByLen);
            this.FrameBox.Controls.Add(this.pictureBox1);
            this.FrameBox.Controls.Add(this.pictureBox2);
            this.FrameBox.Controls.Add(this.pictureBox3);
            this.FrameBox.Controls.Add(this.pictureBox4);
            this.errorProvider.SetError(this.FrameBox, resources.GetString("FrameBox.Error"));
            this.FrameBox.Font = null;
            this.errorProvider.SetIconAlignment(this.FrameBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FrameBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.FrameBox, ((int)(resources.GetObject("FrameBox.IconPadding"))));
            this.FrameBox.Name = "FrameBox";
            this.FrameBox.TabStop = false;
            this.toolTip.SetToolTip(this.FrameBox, resources.GetString("FrameBox.ToolTip"));
            // 
            // btnBorderLeft
            // 
            this.btnBorderLeft.AccessibleDescription = null;
            this.btnBorderLeft.AccessibleName = null;
            resources.ApplyResources(this.btnBorderLeft, "btnBorderLeft");
            this.btnBorderLeft.BackgroundImage = null;
            this.errorProvider.SetError(this.btnBorderLeft, resources.GetString("btnBorderLeft.Error"));
            this.btnBorderLeft.Font = null;
            this.errorProvider.SetIconAlignment(this.btnBorderLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderLeft.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnBorderLeft, ((int)(resources.GetObject("btnBorderLeft.IconPadding"))));
            #region Resources
            this.btnBorderLeft.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.LeftBorderArrow;
            #endregion Resources
            this.btnBorderLeft.Name = "btnBorderLeft";
            this.btnBorderLeft.TabStop = false;
            this.toolTip.SetToolTip(this.btnBorderLeft, resources.GetString("btnBorderLeft.ToolTip"));
            this.btnBorderLeft.CheckedChanged += new System.EventHandler(this.butBorderSide_checkedChanged);
            // 
            // btnBorderRight
            // 
            this.btnBorderRight.AccessibleDescription = null;
            this.btnBorderRight.AccessibleName = null;
            resources.ApplyResources(this.btnBorderRight, "btnBorderRight");
            this.btnBorderRight.BackgroundImage = null;
            this.errorProvider.SetError(this.btnBorderRight, resources.GetString("btnBorderRight.Error"));
            this.btnBorderRight.Font = null;
            this.errorProvider.SetIconAlignment(this.btnBorderRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderRight.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnBorderRight, ((int)(resources.GetObject("btnBorderRight.IconPadding"))));
            #region Resources
            this.btnBorderRight.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.RightBorderArrow;
            #endregion Resources
            this.btnBorderRight.Name = "btnBorderRight";
            this.btnBorderRight.TabStop = false;
            this.toolTip.SetToolTip(this.btnBorderRight, resources.GetString("btnBorderRight.ToolTip"));
            this.btnBorderRight.CheckedChanged += new System.EventHandler(this.butBorderSide_checkedChanged);
            // 
            // btnBorderFront
            // 
            this.btnBorderFront.AccessibleDescription = null;
            this.btnBorderFront.AccessibleName = null;
            resources.ApplyResources(this.btnBorderFront, "btnBorderFront");
            this.btnBorderFront.BackgroundImage = null;
            this.errorProvider.SetError(this.btnBorderFront, resources.GetString("btnBorderFront.Error"));
            this.btnBorderFront.Font = null;
            this.errorProvider.SetIconAlignment(this.btnBorderFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderFront.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnBorderFront, ((int)(resources.GetObject("btnBorderFront.IconPadding"))));
            #region Resources
            this.btnBorderFront.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.BottomBorderArrow;
            #endregion Resources
            this.btnBorderFront.Name = "btnBorderFront";
            this.btnBorderFront.TabStop = false;
            this.toolTip.SetToolTip(this.btnBorderFront, resources.GetString("btnBorderFront.ToolTip"));
            this.btnBorderFront.CheckedChanged += new System.EventHandler(this.butBorderFrontBack_checkedChanged);
            // 
            // btnBorderBack
            // 
            this.btnBorderBack.AccessibleDescription = null;
            this.btnBorderBack.AccessibleName = null;
            resources.ApplyResources(this.btnBorderBack, "btnBorderBack");
            this.btnBorderBack.BackgroundImage = null;
            this.errorProvider.SetError(this.btnBorderBack, resources.GetString("btnBorderBack.Error"));
            this.btnBorderBack.Font = null;
            this.errorProvider.SetIconAlignment(this.btnBorderBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderBack.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnBorderBack, ((int)(resources.GetObject("btnBorderBack.IconPadding"))));
            #region Resources
            this.btnBorderBack.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TopBorderArrow;
            #endregion Resources
            this.btnBorderBack.Name = "btnBorderBack";
            this.btnBorderBack.TabStop = false;
            this.toolTip.SetToolTip(this.btnBorderBack, resources.GetString("btnBorderBack.ToolTip"));
            this.btnBorderBack.CheckedChanged += new System.EventHandler(this.butBorderFrontBack_checkedChanged);
            // 
            // btnTexture
            // 
            this.btnTexture.AccessibleDescription = null;
            this.btnTexture.AccessibleName = null;
            resources.ApplyResources(this.btnTexture, "btnTexture");
            this.btnTexture.BackgroundImage = null;
            this.errorProvider.SetError(this.btnTexture, resources.GetString("btnTexture.Error"));
            this.btnTexture.Font = null;
            this.errorProvider.SetIconAlignment(this.btnTexture, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTexture.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnTexture, ((int)(resources.GetObject("btnTexture.IconPadding"))));
            #region Resources
            this.btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
            #endregion Resources
            this.btnTexture.Name = "btnTexture";
            this.btnTexture.TabStop = false;
            this.toolTip.SetToolTip(this.btnTexture, resources.GetString("btnTexture.ToolTip"));
            this.btnTexture.Click += new System.EventHandler(this.butTexture_click);
            // 
            // edtDeltaLeft
            // 
            this.edtDeltaLeft.AcceptsReturn = true;
            this.edtDeltaLeft.AccessibleDescription = null;
            this.edtDeltaLeft.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaLeft, "edtDeltaLeft");
            this.edtDeltaLeft.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaLeft.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaLeft, resources.GetString("edtDeltaLeft.Error"));
            this.edtDeltaLeft.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaLeft.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaLeft, ((int)(resources.GetObject("edtDeltaLeft.IconPadding"))));
            this.edtDeltaLeft.Name = "edtDeltaLeft";
            this.toolTip.SetToolTip(this.edtDeltaLeft, resources.GetString("edtDeltaLeft.ToolTip"));
            this.edtDeltaLeft.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaLeft.Enter += new System.EventHandler(this.edt_enter);
            // 
            // edtDeltaRight
            // 
            this.edtDeltaRight.AcceptsReturn = true;
            this.edtDeltaRight.AccessibleDescription = null;
            this.edtDeltaRight.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaRight, "edtDeltaRight");
            this.edtDeltaRight.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaRight.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaRight, resources.GetString("edtDeltaRight.Error"));
            this.edtDeltaRight.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaRight.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaRight, ((int)(resources.GetObject("edtDeltaRight.IconPadding"))));
            this.edtDeltaRight.Name = "edtDeltaRight";
            this.toolTip.SetToolTip(this.edtDeltaRight, resources.GetString("edtDeltaRight.ToolTip"));
            this.edtDeltaRight.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaRight.Enter += new System.EventHandler(this.edt_enter);
            // 
            // edtDeltaFront
            // 
            this.edtDeltaFront.AcceptsReturn = true;
            this.edtDeltaFront.AccessibleDescription = null;
            this.edtDeltaFront.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaFront, "edtDeltaFront");
            this.edtDeltaFront.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaFront.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaFront, resources.GetString("edtDeltaFront.Error"));
            this.edtDeltaFront.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaFront.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaFront, ((int)(resources.GetObject("edtDeltaFront.IconPadding"))));
            this.edtDeltaFront.Name = "edtDeltaFront";
            this.toolTip.SetToolTip(this.edtDeltaFront, resources.GetString("edtDeltaFront.ToolTip"));
            this.edtDeltaFront.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaFront.Enter += new System.EventHandler(this.edt_enter);
            // 
            // edtDeltaBack
            // 
            this.edtDeltaBack.AcceptsReturn = true;
            this.edtDeltaBack.AccessibleDescription = null;
            this.edtDeltaBack.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaBack, "edtDeltaBack");
            this.edtDeltaBack.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaBack.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaBack, resources.GetString("edtDeltaBack.Error"));
            this.edtDeltaBack.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaBack.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaBack, ((int)(resources.GetObject("edtDeltaBack.IconPadding"))));
            this.edtDeltaBack.Name = "edtDeltaBack";
            this.toolTip.SetToolTip(this.edtDeltaBack, resources.GetString("edtDeltaBack.ToolTip"));
            this.edtDeltaBack.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaBack.Enter += new System.EventHandler(this.edt_enter);
            // 
            // butSetGabarit
            // 
            this.butSetGabarit.AccessibleDescription = null;
            this.butSetGabarit.AccessibleName = null;
            resources.ApplyResources(this.butSetGabarit, "butSetGabarit");
            this.butSetGabarit.BackgroundImage = null;
            this.errorProvider.SetError(this.butSetGabarit, resources.GetString("butSetGabarit.Error"));
            this.butSetGabarit.Font = null;
            this.errorProvider.SetIconAlignment(this.butSetGabarit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetGabarit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSetGabarit, ((int)(resources.GetObject("butSetGabarit.IconPadding"))));
            this.butSetGabarit.Name = "butSetGabarit";
            this.butSetGabarit.TabStop = false;
            this.toolTip.SetToolTip(this.butSetGabarit, resources.GetString("butSetGabarit.ToolTip"));
            this.butSetGabarit.Click += new System.EventHandler(this.butSetGabarit_click);
            // 
            // chkDrawCenter
            // 
            this.chkDrawCenter.AccessibleDescription = null;
            this.chkDrawCenter.AccessibleName = null;
            resources.ApplyResources(this.chkDrawCenter, "chkDrawCenter");
            this.chkDrawCenter.BackgroundImage = null;
            this.errorProvider.SetError(this.chkDrawCenter, resources.GetString("chkDrawCenter.Error"));
            this.chkDrawCenter.Font = null;
            this.errorProvider.SetIconAlignment(this.chkDrawCenter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDrawCenter.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkDrawCenter, ((int)(resources.GetObject("chkDrawCenter.IconPadding"))));
            this.chkDrawCenter.Name = "chkDrawCenter";
            this.toolTip.SetToolTip(this.chkDrawCenter, resources.GetString("chkDrawCenter.ToolTip"));
            // 
            // chkTextureByLen
            // 
            this.chkTextureByLen.AccessibleDescription = null;
            this.chkTextureByLen.AccessibleName = null;
            resources.ApplyResources(this.chkTextureByLen, "chkTextureByLen");
            this.chkTextureByLen.BackgroundImage = null;
            this.errorProvider.SetError(this.chkTextureByLen, resources.GetString("chkTextureByLen.Error"));
            this.chkTextureByLen.Font = null;
            this.errorProvider.SetIconAlignment(this.chkTextureByLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkTextureByLen.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkTextureByLen, ((int)(resources.GetObject("chkTextureByLen.IconPadding"))));
            this.chkTextureByLen.Name = "chkTextureByLen";
            this.toolTip.SetToolTip(this.chkTextureByLen, resources.GetString("chkTextureByLen.ToolTip"));
            this.chkTextureByLen.CheckedChanged += new System.EventHandler(this.chBoxTexByLen_checkedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
            #region Resources
            this.pictureBox1.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardLeftOffset;
            #endregion Resources
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox2, resources.GetString("pictureBox2.Error"));
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox2, ((int)(resources.GetObject("pictureBox2.IconPadding"))));
            #region Resources
            this.pictureBox2.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardRightOffset;
            #endregion Resources
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox3, resources.GetString("pictureBox3.Error"));
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox3, ((int)(resources.GetObject("pictureBox3.IconPadding"))));
            #region Resources
            this.pictureBox3.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardTopOffset;
            #endregion Resources
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            // 
            // pictureBox4
            // 
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox4, resources.GetString("pictureBox4.Error"));
            this.pictureBox4.ErrorImage = null;
            this.pictureBox4.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox4, ((int)(resources.GetObject("pictureBox4.IconPadding"))));
            #region Resources
            this.pictureBox4.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardTopOffset;
            #endregion Resources
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // 
            // grBoxAlign
            // 
            this.grBoxAlign.AccessibleDescription = null;
            this.grBoxAlign.AccessibleName = null;
            resources.ApplyResources(this.grBoxAlign, "grBoxAlign");
            this.grBoxAlign.BackgroundImage = null;
            this.grBoxAlign.Controls.Add(this.btnChangeNorm);
            this.grBoxAlign.Controls.Add(this.btnFrontal);
            this.grBoxAlign.Controls.Add(this.btnHorizontal);
            this.grBoxAlign.Controls.Add(this.btnVertical);
            this.grBoxAlign.Controls.Add(this.chkByView);
            this.errorProvider.SetError(this.grBoxAlign, resources.GetString("grBoxAlign.Error"));
            this.grBoxAlign.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxAlign, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxAlign.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxAlign, ((int)(resources.GetObject("grBoxAlign.IconPadding"))));
            this.grBoxAlign.Name = "grBoxAlign";
            this.grBoxAlign.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxAlign, resources.GetString("grBoxAlign.ToolTip"));
            // 
            // btnChangeNorm
            // 
            this.btnChangeNorm.AccessibleDescription = null;
            this.btnChangeNorm.AccessibleName = null;
            resources.ApplyResources(this.btnChangeNorm, "btnChangeNorm");
            this.btnChangeNorm.BackgroundImage = null;
            this.errorProvider.SetError(this.btnChangeNorm, resources.GetString("btnChangeNorm.Error"));
            this.btnChangeNorm.Font = null;
            this.errorProvider.SetIconAlignment(this.btnChangeNorm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnChangeNorm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnChangeNorm, ((int)(resources.GetObject("btnChangeNorm.IconPadding"))));
            #region Resources
            this.btnChangeNorm.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.mainFront;
            #endregion Resources
            this.btnChangeNorm.Name = "btnChangeNorm";
            this.toolTip.SetToolTip(this.btnChangeNorm, resources.GetString("btnChangeNorm.ToolTip"));
            this.btnChangeNorm.Click += new System.EventHandler(this.butChangeNorm_click);
            // 
            // btnFrontal
            // 
            this.btnFrontal.AccessibleDescription = null;
            this.btnFrontal.AccessibleName = null;
            resources.ApplyResources(this.btnFrontal, "btnFrontal");
            this.btnFrontal.BackgroundImage = null;
            this.errorProvider.SetError(this.btnFrontal, resources.GetString("btnFrontal.Error"));
            this.btnFrontal.Font = null;
            this.errorProvider.SetIconAlignment(this.btnFrontal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFrontal.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnFrontal, ((int)(resources.GetObject("btnFrontal.IconPadding"))));
            #region Resources
            this.btnFrontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsPlast;
            #endregion Resources
            this.btnFrontal.Name = "btnFrontal";
            this.toolTip.SetToolTip(this.btnFrontal, resources.GetString("btnFrontal.ToolTip"));
            this.btnFrontal.CheckedChanged += new System.EventHandler(this.butAlign_checkedChanged);
            // 
            // btnHorizontal
            // 
            this.btnHorizontal.AccessibleDescription = null;
            this.btnHorizontal.AccessibleName = null;
            resources.ApplyResources(this.btnHorizontal, "btnHorizontal");
            this.btnHorizontal.BackgroundImage = null;
            this.errorProvider.SetError(this.btnHorizontal, resources.GetString("btnHorizontal.Error"));
            this.btnHorizontal.Font = null;
            this.errorProvider.SetIconAlignment(this.btnHorizontal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnHorizontal.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnHorizontal, ((int)(resources.GetObject("btnHorizontal.IconPadding"))));
            #region Resources
            this.btnHorizontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsHor;
            #endregion Resources
            this.btnHorizontal.Name = "btnHorizontal";
            this.toolTip.SetToolTip(this.btnHorizontal, resources.GetString("btnHorizontal.ToolTip"));
            this.btnHorizontal.CheckedChanged += new System.EventHandler(this.butAlign_checkedChanged);
            // 
            // btnVertical
            // 
            this.btnVertical.AccessibleDescription = null;
            this.btnVertical.AccessibleName = null;
            resources.ApplyResources(this.btnVertical, "btnVertical");
            this.btnVertical.BackgroundImage = null;
            this.errorProvider.SetError(this.btnVertical, resources.GetString("btnVertical.Error"));
            this.btnVertical.Font = null;
            this.errorProvider.SetIconAlignment(this.btnVertical, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnVertical.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnVertical, ((int)(resources.GetObject("btnVertical.IconPadding"))));
            #region Resources
            this.btnVertical.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsVert;
            #endregion Resources
            this.btnVertical.Name = "btnVertical";
            this.toolTip.SetToolTip(this.btnVertical, resources.GetString("btnVertical.ToolTip"));
            this.btnVertical.CheckedChanged += new System.EventHandler(this.butAlign_checkedChanged);
            // 
            // chkByView
            // 
            this.chkByView.AccessibleDescription = null;
            this.chkByView.AccessibleName = null;
            resources.ApplyResources(this.chkByView, "chkByView");
            this.chkByView.BackgroundImage = null;
            this.errorProvider.SetError(this.chkByView, resources.GetString("chkByView.Error"));
            this.chkByView.Font = null;
            this.errorProvider.SetIconAlignment(this.chkByView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkByView.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkByView, ((int)(resources.GetObject("chkByView.IconPadding"))));
            this.chkByView.Name = "chkByView";
            this.toolTip.SetToolTip(this.chkByView, resources.GetString("chkByView.ToolTip"));
            // 
            // lblBMat
            // 
            this.lblBMat.AccessibleDescription = null;
            this.lblBMat.AccessibleName = null;
            resources.ApplyResources(this.lblBMat, "lblBMat");
            this.errorProvider.SetError(this.lblBMat, resources.GetString("lblBMat.Error"));
            this.lblBMat.Font = null;
            this.errorProvider.SetIconAlignment(this.lblBMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBMat, ((int)(resources.GetObject("lblBMat.IconPadding"))));
            this.lblBMat.Name = "lblBMat";
            this.toolTip.SetToolTip(this.lblBMat, resources.GetString("lblBMat.ToolTip"));
            // 
            // lblMatCore
            // 
            this.lblMatCore.AccessibleDescription = null;
            this.lblMatCore.AccessibleName = null;
            resources.ApplyResources(this.lblMatCore, "lblMatCore");
            this.errorProvider.SetError(this.lblMatCore, resources.GetString("lblMatCore.Error"));
            this.lblMatCore.Font = null;
            this.errorProvider.SetIconAlignment(this.lblMatCore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMatCore.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMatCore, ((int)(resources.GetObject("lblMatCore.IconPadding"))));
            this.lblMatCore.Name = "lblMatCore";
            this.toolTip.SetToolTip(this.lblMatCore, resources.GetString("lblMatCore.ToolTip"));
            // 
            // edtCode
            // 
            this.edtCode.AcceptsReturn = true;
            this.edtCode.AccessibleDescription = null;
            this.edtCode.AccessibleName = null;
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.BackgroundImage = null;
            this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
            this.edtCode.Font = null;
            this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
            this.edtCode.Name = "edtCode";
            this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
            this.edtCode.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblCode1
            // 
            this.lblCode1.AccessibleDescription = null;
            this.lblCode1.AccessibleName = null;
            resources.ApplyResources(this.lblCode1, "lblCode1");
            this.errorProvider.SetError(this.lblCode1, resources.GetString("lblCode1.Error"));
            this.lblCode1.Font = null;
            this.errorProvider.SetIconAlignment(this.lblCode1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCode1, ((int)(resources.GetObject("lblCode1.IconPadding"))));
            this.lblCode1.Name = "lblCode1";
            this.toolTip.SetToolTip(this.lblCode1, resources.GetString("lblCode1.ToolTip"));
            // 
            // butNextCode
            // 
            this.butNextCode.AccessibleDescription = null;
            this.butNextCode.AccessibleName = null;
            resources.ApplyResources(this.butNextCode, "butNextCode");
            this.butNextCode.BackgroundImage = null;
            this.errorProvider.SetError(this.butNextCode, resources.GetString("butNextCode.Error"));
            this.butNextCode.Font = null;
            this.errorProvider.SetIconAlignment(this.butNextCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butNextCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butNextCode, ((int)(resources.GetObject("butNextCode.IconPadding"))));
            this.butNextCode.Name = "butNextCode";
            this.toolTip.SetToolTip(this.butNextCode, resources.GetString("butNextCode.ToolTip"));
            this.butNextCode.Click += new System.EventHandler(this.butNextCode_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // chkFavorite
            // 
            this.chkFavorite.AccessibleDescription = null;
            this.chkFavorite.AccessibleName = null;
            resources.ApplyResources(this.chkFavorite, "chkFavorite");
            this.chkFavorite.BackgroundImage = null;
            this.errorProvider.SetError(this.chkFavorite, resources.GetString("chkFavorite.Error"));
            this.chkFavorite.Font = null;
            this.errorProvider.SetIconAlignment(this.chkFavorite, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkFavorite.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkFavorite, ((int)(resources.GetObject("chkFavorite.IconPadding"))));
            #region Resources
            this.chkFavorite.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Favorites_x16;
            #endregion Resources
            this.chkFavorite.Name = "chkFavorite";
            this.toolTip.SetToolTip(this.chkFavorite, resources.GetString("chkFavorite.ToolTip"));
            this.chkFavorite.UseVisualStyleBackColor = true;
            this.chkFavorite.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // selBackMat
            // 
            this.selBackMat.AccessibleDescription = null;
            this.selBackMat.AccessibleName = null;
            resources.ApplyResources(this.selBackMat, "selBackMat");
            this.selBackMat.BackgroundImage = null;
            this.errorProvider.SetError(this.selBackMat, resources.GetString("selBackMat.Error"));
            this.selBackMat.FormCaption = "Select material";
            this.errorProvider.SetIconAlignment(this.selBackMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selBackMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selBackMat, ((int)(resources.GetObject("selBackMat.IconPadding"))));
            this.selBackMat.MaterialType = 1;
            this.selBackMat.Name = "selBackMat";
            this.selBackMat.ShowBackMatNode = true;
            this.selBackMat.ShowDeleteButton = true;
            this.selBackMat.ShowDeleteNode = false;
            this.selBackMat.ShowFaceMatNode = false;
            this.selBackMat.ShowKeepCurrentNode = false;
            this.selBackMat.ShowMaterialList = true;
            this.selBackMat.ShowSelectTexture = false;
            this.selBackMat.ShowThickness = true;
            this.selBackMat.TextureAngle = 0;
            this.toolTip.SetToolTip(this.selBackMat, resources.GetString("selBackMat.ToolTip"));
            this.selBackMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
            this.selBackMat.MatChangeEvent += new System.EventHandler(this.selBackMat_matChangeEvent);
            // 
            // selFaceMat
            // 
            this.selFaceMat.AccessibleDescription = null;
            this.selFaceMat.AccessibleName = null;
            resources.ApplyResources(this.selFaceMat, "selFaceMat");
            this.selFaceMat.BackgroundImage = null;
            this.errorProvider.SetError(this.selFaceMat, resources.GetString("selFaceMat.Error"));
            this.selFaceMat.FormCaption = "Select material";
            this.errorProvider.SetIconAlignment(this.selFaceMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selFaceMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selFaceMat, ((int)(resources.GetObject("selFaceMat.IconPadding"))));
            this.selFaceMat.MaterialType = 1;
            this.selFaceMat.Name = "selFaceMat";
            this.selFaceMat.ShowBackMatNode = false;
            this.selFaceMat.ShowDeleteButton = true;
            this.selFaceMat.ShowDeleteNode = false;
            this.selFaceMat.ShowFaceMatNode = true;
            this.selFaceMat.ShowKeepCurrentNode = false;
            this.selFaceMat.ShowMaterialList = true;
            this.selFaceMat.ShowSelectTexture = false;
            this.selFaceMat.ShowThickness = true;
            this.selFaceMat.TextureAngle = 0;
            this.toolTip.SetToolTip(this.selFaceMat, resources.GetString("selFaceMat.ToolTip"));
            this.selFaceMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
            this.selFaceMat.MatChangeEvent += new System.EventHandler(this.selFaceMat_matChangeEvent);
            // 
            // selCoreMat
            // 
            this.selCoreMat.AccessibleDescription = null;
            this.selCoreMat.AccessibleName = null;
            resources.ApplyResources(this.selCoreMat, "selCoreMat");
            this.selCoreMat.BackgroundImage = null;
            this.errorProvider.SetError(this.selCoreMat, resources.GetString("selCoreMat.Error"));
            this.selCoreMat.FormCaption = "Select material";
            this.errorProvider.SetIconAlignment(this.selCoreMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selCoreMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selCoreMat, ((int)(resources.GetObject("selCoreMat.IconPadding"))));
            this.selCoreMat.MaterialType = 0;
            this.selCoreMat.Name = "selCoreMat";
            this.selCoreMat.ShowBackMatNode = false;
            this.selCoreMat.ShowDeleteButton = false;
            this.selCoreMat.ShowDeleteNode = false;
            this.selCoreMat.ShowFaceMatNode = false;
            this.selCoreMat.ShowKeepCurrentNode = false;
            this.selCoreMat.ShowMaterialList = true;
            this.selCoreMat.ShowSelectTexture = false;
            this.selCoreMat.ShowThickness = true;
            this.selCoreMat.TextureAngle = 0;
            this.toolTip.SetToolTip(this.selCoreMat, resources.GetString("selCoreMat.ToolTip"));
            this.selCoreMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
            this.selCoreMat.MatChangeEvent += new System.EventHandler(this.selCoreMat_matChangeEvent);
            // 
            // nameBoad
            // 
            this.nameBoad.AccessibleDescription = null;
            this.nameBoad.AccessibleName = null;
            resources.ApplyResources(this.nameBoad, "nameBoad");
            this.nameBoad.BackgroundImage = null;
            this.errorProvider.SetError(this.nameBoad, resources.GetString("nameBoad.Error"));
            this.nameBoad.Font = null;
            this.errorProvider.SetIconAlignment(this.nameBoad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nameBoad.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.nameBoad, ((int)(resources.GetObject("nameBoad.IconPadding"))));
            this.nameBoad.Name = "nameBoad";
            this.nameBoad.Sorted = true;
            this.toolTip.SetToolTip(this.nameBoad, resources.GetString("nameBoad.ToolTip"));
            // 
            // SmpBoardGeomCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.chkFavorite);
            this.Controls.Add(this.sizeT);
            this.Controls.Add(this.lblMatCore);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.lblCode1);
            this.Controls.Add(this.lblBMat);
            this.Controls.Add(this.lblMat);
            this.Controls.Add(this.grBoxCorner);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.grBoxAlign);
            this.Controls.Add(this.butNextCode);
            this.Controls.Add(this.selBackMat);
            this.Controls.Add(this.selFaceMat);
            this.Controls.Add(this.selCoreMat);
            this.Controls.Add(this.nameBoad);
            this.Controls.Add(this.FrameBox);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "SmpBoardGeomCtrl";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxCorner.ResumeLayout(false);
            this.FrameBox.ResumeLayout(false);
            this.FrameBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.grBoxAlign.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
