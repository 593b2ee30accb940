/*
 * Edits how a contour-shaped milling sits on a board: the board side, a horizontal and a vertical
 * snap mode, the snap offsets, and the contour itself. setFormMilling loads an IBoardMilling
 * object into the controls, and getFormMilling writes the controls back to it. The six snap check
 * boxes act as two radio groups through their CheckedChanged handlers, and each group enables only
 * the offset box that applies. Offsets are checked when focus leaves a box, against 0 up to board
 * size minus contour size. A contour comes either from a tree dialog or from picked drawing
 * objects; both paths record its size and refresh the contour display.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using fo;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
    /// <summary>
    /// Call setBoardParam before setFormMilling, because setFormMilling clamps offsets against the
    /// board sizes, and call setFormMilling before getFormMilling or setMillingHeader, because both
    /// read or write through m_fm.
    /// </summary>
    [ToolboxItem(true)]                                                                                        
	public class GeomFormMillingCtrl : System.Windows.Forms.UserControl
	{
        #region

        /// <summary>
        /// Localized texts read once when the type is initialized; VAL_BETWEEN and AND build the
        /// range message in getSnapMessage, and the others label butCont or the error boxes.
        /// </summary>
        private static string VAL_BETWEEN = foStrings.ID_VAL_BETWEEN;
        private static string AND = foStrings.IDS_AND;
        private static string BIG_CONTOUR = foStrings.IDS_BIG_CONTOUR;
        private static string STR_NO_CONT = foStrings.ID_NO_CONT;
        private static string STR_OBJ_CONT = foStrings.ID_OBJ_CONT;
        private static string STR_SEL_2D_OBJ = foStrings.ID_SEL_2D_OBJ;
        private static string STR_ANOTHER_C = foStrings.IDS_ANOTHER_C;
        #endregion //for localization

        /// <summary>
        /// Decimal places used when the offset boxes are parsed, checked and formatted.
        /// </summary>
        private const int DIGITS = 1;

        [Obfuscation(Exclude = true)]
        private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblHorz;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxMill;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblCont;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblVert;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ComboBox cboPlace;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblPlace;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtLeftSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtRightSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtTopSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtBottomSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCont;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butGetCont;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butLeftSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butCenterHSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butRightSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butTopSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butCenterVSnap;
		[Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butBottomSnap;

		/// <summary>
		/// components owns errorProvider and toolTip, so disposing it releases both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code
        /// <summary>
        /// Designer code: each snap check box gets butSnap_click plus the horizontal or vertical
        /// CheckedChanged handler, and each offset box gets edtSnap_leave on Leave. setLanguage
        /// later replaces the texts and combo items applied here from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeomFormMillingCtrl));
            this.lblHorz = new System.Windows.Forms.Label();
            this.grBoxMill = new System.Windows.Forms.GroupBox();
            this.butGetCont = new System.Windows.Forms.Button();
            this.butBottomSnap = new System.Windows.Forms.CheckBox();
            this.butCenterVSnap = new System.Windows.Forms.CheckBox();
            this.butTopSnap = new System.Windows.Forms.CheckBox();
            this.butRightSnap = new System.Windows.Forms.CheckBox();
            this.butCenterHSnap = new System.Windows.Forms.CheckBox();
            this.butLeftSnap = new System.Windows.Forms.CheckBox();
            this.butCont = new System.Windows.Forms.Button();
            this.edtBottomSnap = new System.Windows.Forms.TextBox();
            this.edtTopSnap = new System.Windows.Forms.TextBox();
            this.edtRightSnap = new System.Windows.Forms.TextBox();
            this.edtLeftSnap = new System.Windows.Forms.TextBox();
            this.cboPlace = new System.Windows.Forms.ComboBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblCont = new System.Windows.Forms.Label();
            this.lblVert = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grBoxMill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHorz
            // 
            resources.ApplyResources(this.lblHorz, "lblHorz");
            this.lblHorz.Name = "lblHorz";
            // 
            // grBoxMill
            // 
            this.grBoxMill.Controls.Add(this.butGetCont);
            this.grBoxMill.Controls.Add(this.butBottomSnap);
            this.grBoxMill.Controls.Add(this.butCenterVSnap);
            this.grBoxMill.Controls.Add(this.butCont);
            this.grBoxMill.Controls.Add(this.lblCont);
            this.grBoxMill.Controls.Add(this.butTopSnap);
            this.grBoxMill.Controls.Add(this.butRightSnap);
            this.grBoxMill.Controls.Add(this.butCenterHSnap);
            this.grBoxMill.Controls.Add(this.butLeftSnap);
            this.grBoxMill.Controls.Add(this.edtBottomSnap);
            this.grBoxMill.Controls.Add(this.edtTopSnap);
            this.grBoxMill.Controls.Add(this.edtRightSnap);
            this.grBoxMill.Controls.Add(this.edtLeftSnap);
            this.grBoxMill.Controls.Add(this.cboPlace);
            this.grBoxMill.Controls.Add(this.lblPlace);
            this.grBoxMill.Controls.Add(this.lblVert);
            this.grBoxMill.Controls.Add(this.lblHorz);
            resources.ApplyResources(this.grBoxMill, "grBoxMill");
            this.grBoxMill.Name = "grBoxMill";
            this.grBoxMill.TabStop = false;
            // 
            // butGetCont
            // 
            this.butGetCont.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.SelectContour;
            resources.ApplyResources(this.butGetCont, "butGetCont");
            this.butGetCont.Name = "butGetCont";
            this.butGetCont.Click += new System.EventHandler(this.butGetCont_click);
            // 
            // butBottomSnap
            // 
            resources.ApplyResources(this.butBottomSnap, "butBottomSnap");
            this.butBottomSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignBottom;
            this.butBottomSnap.Name = "butBottomSnap";
            this.butBottomSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butBottomSnap.CheckedChanged += new System.EventHandler(this.butVertSnap_checkedChanged);
            // 
            // butCenterVSnap
            // 
            resources.ApplyResources(this.butCenterVSnap, "butCenterVSnap");
            this.butCenterVSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignVCenter;
            this.butCenterVSnap.Name = "butCenterVSnap";
            this.butCenterVSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butCenterVSnap.CheckedChanged += new System.EventHandler(this.butVertSnap_checkedChanged);
            // 
            // butTopSnap
            // 
            resources.ApplyResources(this.butTopSnap, "butTopSnap");
            this.butTopSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignTop;
            this.butTopSnap.Name = "butTopSnap";
            this.butTopSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butTopSnap.CheckedChanged += new System.EventHandler(this.butVertSnap_checkedChanged);
            // 
            // butRightSnap
            // 
            resources.ApplyResources(this.butRightSnap, "butRightSnap");
            this.butRightSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignRight;
            this.butRightSnap.Name = "butRightSnap";
            this.butRightSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butRightSnap.CheckedChanged += new System.EventHandler(this.butHorzSnap_checkedChanged);
            // 
            // butCenterHSnap
            // 
            resources.ApplyResources(this.butCenterHSnap, "butCenterHSnap");
            this.butCenterHSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignHCenter;
            this.butCenterHSnap.Name = "butCenterHSnap";
            this.butCenterHSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butCenterHSnap.CheckedChanged += new System.EventHandler(this.butHorzSnap_checkedChanged);
            // 
            // butLeftSnap
            // 
            resources.ApplyResources(this.butLeftSnap, "butLeftSnap");
            this.butLeftSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignLeft;
            this.butLeftSnap.Name = "butLeftSnap";
            this.butLeftSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butLeftSnap.CheckedChanged += new System.EventHandler(this.butHorzSnap_checkedChanged);
            // 
            // butCont
            // 
            resources.ApplyResources(this.butCont, "butCont");
            this.butCont.Name = "butCont";
            this.butCont.Click += new System.EventHandler(this.butCont_click);
            // 
            // edtBottomSnap
            // 
            this.edtBottomSnap.AcceptsReturn = true;
            resources.ApplyResources(this.edtBottomSnap, "edtBottomSnap");
            this.edtBottomSnap.Name = "edtBottomSnap";
            this.edtBottomSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // edtTopSnap
            // 
            this.edtTopSnap.AcceptsReturn = true;
            resources.ApplyResources(this.edtTopSnap, "edtTopSnap");
            this.edtTopSnap.Name = "edtTopSnap";
            this.edtTopSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // edtRightSnap
            // 
            this.edtRightSnap.AcceptsReturn = true;
            resources.ApplyResources(this.edtRightSnap, "edtRightSnap");
            this.edtRightSnap.Name = "edtRightSnap";
            this.edtRightSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // edtLeftSnap
            // 
            this.edtLeftSnap.AcceptsReturn = true;
            resources.ApplyResources(this.edtLeftSnap, "edtLeftSnap");
            this.edtLeftSnap.Name = "edtLeftSnap";
            this.edtLeftSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // cboPlace
            // 
            this.cboPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlace.Items.AddRange(new object[] {
                resources.GetString("cboPlace.Items"),
                resources.GetString("cboPlace.Items1")});
            resources.ApplyResources(this.cboPlace, "cboPlace");
            this.cboPlace.Name = "cboPlace";
            // 
            // lblPlace
            // 
            resources.ApplyResources(this.lblPlace, "lblPlace");
            this.lblPlace.Name = "lblPlace";
            // 
            // lblCont
            // 
            resources.ApplyResources(this.lblCont, "lblCont");
            this.lblCont.Name = "lblCont";
            // 
            // lblVert
            // 
            resources.ApplyResources(this.lblVert, "lblVert");
            this.lblVert.Name = "lblVert";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // GeomFormMillingCtrl
            // 
            this.Controls.Add(this.grBoxMill);
            resources.ApplyResources(this, "$this");
            this.Name = "GeomFormMillingCtrl";
            this.grBoxMill.ResumeLayout(false);
            this.grBoxMill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Shows the range message from editLeave next to the offending box; an empty message
        /// clears it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;

        #region miscellaneous variables

        /// <summary>
        /// Used only by butGetCont_click to close the hosting dialog.
        /// </summary>
        private BoardHoles.BoardHolesForm _mainForm;
		private fo.BoardObject _board;

        /// <summary>
        /// Tree handed to the selection dialog in butCont_click; it is set only through
        /// contourTreeNode.
        /// </summary>
        private ContBase.ContourTreeNode m_contTree = null;

        /// <summary>
        /// Board sizes and the bounding-box width and height of the selected contour; boardA -
        /// contA and boardB - contB are the largest allowed horizontal and vertical offsets.
        /// </summary>
        private double m_boardA, m_boardB, m_contA, m_contB;
        /// <summary>
        /// Path that goes with m_selCont; it is null for a contour built from picked objects.
        /// </summary>
        private string[] m_selContPath;
        private ContBase.Contour m_selCont;
        private bm.IBoardMilling m_fm;
        /// <summary>
        /// Editor context and board transform, both passed to the contour creator in
        /// edtSelecObjectNewContour.
        /// </summary>
        private CyteRel.bCAD4.bCADEditor m_ctxt;
        private CyteRel.bCAD4.Tform m_boardTf = null;
		#endregion

		public GeomFormMillingCtrl(BoardHolesForm mainForm, fo.BoardObject board)
		{
			// setLanguage must follow InitializeComponent so the localized texts overwrite the
			// resource texts, and cboPlace ends up with exactly two items: 0 = face, 1 = back.
			InitializeComponent();

            setLanguage();
			_mainForm = mainForm;
			_board = board;
		}
        /// <summary>
        /// Reads m_fm, so it can run only after setFormMilling.
        /// </summary>
        public void setMillingHeader()
        {
            bool showPlateControl = m_fm.ShowPlateControl;
            this.grBoxMill.Text = showPlateControl ? foStrings.ID_MILLING : foStrings.ID_FREE_HOLE_NAME_DEF;
        }

        private void setLanguage()
        {
            grBoxMill.Text = foStrings.ID_MILLING;
            lblHorz.Text = foStrings.ID_HORZ_POS;
            lblVert.Text = foStrings.ID_VERT_POS;
            lblCont.Text = foStrings.IDS_CONT;
            lblPlace.Text = foStrings.ID_PLANE_POS;
            // Clearing first keeps indices 0 and 1 matching the mapping in getPlaneParam and
            // setPlaneParam.
            cboPlace.Items.Clear();
            cboPlace.Items.AddRange(new object[] {
                foStrings.IDS_FACE_PLANE,
                foStrings.IDS_BACK_PLANE});
        }

		/// <summary>
		/// Lets the host check the box being edited before accepting, even if focus never left it;
		/// returns false when that box's value is out of range.
		/// </summary>
		public virtual bool leave()
		{
            if (ActiveControl is TextBox)
                return editLeave(ActiveControl as TextBox);
            else
			    return true;
		}

        public ContBase.ContourTreeNode contourTreeNode
        {
            // Write-only; the tree is read only when the selection dialog opens.
            set { m_contTree = value; }
        }
        public virtual void setUseContourTree(bool useContour)
        {
            butCont.Enabled = useContour; 
        }

		public virtual void Context(CyteRel.bCAD4.bCADEditor ctxt)
		{
			m_ctxt = ctxt;
		}

        public virtual void setBoardTform(CyteRel.bCAD4.Tform tf)
        {
            m_boardTf = tf;
        }

        public virtual void setBoardParam(double boardA, double boardB)
        {
            m_boardA = boardA;
            m_boardB = boardB;
        }

        /// <summary>
        /// Throws on null. Contour sizes are copied only when the object already has a contour;
        /// otherwise the previous sizes stay. The order matters: setSnapParam fills the offset
        /// boxes, and setContourParam then clamps those same values against board minus contour.
        /// </summary>
        public virtual void setFormMilling(bm.IBoardMilling fm)
		{
            if (fm == null)
            {
                throw new ApplicationException("fm == null");
            }
            m_fm = fm;

            m_selCont = (ContBase.Contour)m_fm.getFormMillingPathContour();
            m_selContPath = (string[])m_fm.getFormMillingPathPlace();

            if (m_selCont != null)
            {
                m_contA = m_fm.SizeA;
                m_contB = m_fm.SizeB;
            }

			setPlaneParam();
            setSnapParam();
            setContourParam();
		}

		/// <summary>
		/// Plane and snap values are written to m_fm even when the result is false because no
		/// contour is selected; the path and the data are stored only when a contour exists.
		/// </summary>
		public virtual bool getFormMilling()
		{
            getPlaneParam();
            getSnapParam();

            if (m_selCont == null)
            {
                return false;
            }


            m_fm.setPath(m_selContPath, m_selCont);

            m_fm.setAllDataToObject(m_boardA, m_boardB);
            
            return true;
		}

        #region Board Side ------------------------
        private void getPlaneParam()
        {
            // SelectedIndex -1 reaches the default branch and throws; after setPlaneParam the
            // index is always 0 or 1.
            switch (cboPlace.SelectedIndex)
            {
                case 0:
                    m_fm.BoardSide = (int)BoardSideEnum.Face;
                    break;
                case 1:
                    m_fm.BoardSide = (int)BoardSideEnum.Back;
                    break;
                default:
                    throw new ApplicationException("Unknown selected index");
            }
        }

        /// <summary>
        /// The label and combo show only when the milling object asks for the plate control.
        /// </summary>
        private void setPlaneParam()
        {
            bool showPlateControl = m_fm.ShowPlateControl;
            lblPlace.Visible = showPlateControl;
			cboPlace.Visible = showPlateControl;
			if(showPlateControl)
			{
                if (m_fm.BoardSide == (int)BoardSideEnum.Face)
                    cboPlace.SelectedIndex = 0;
                else if (m_fm.BoardSide == (int)BoardSideEnum.Back)
                    cboPlace.SelectedIndex = 1;
                else
                    throw new ApplicationException("Add new BoardSideEnum constants");
            }
            else
            {
                // With the combo hidden, index 0 is forced so getPlaneParam still writes Face.
                cboPlace.SelectedIndex = 0;
            }
        }
        #endregion // Board Side ------------


        #region Snap Type --------------------------
        /// <summary>
        /// Center and left both read the left box, and right reads the right box; vertical center
        /// and top read the top box, and bottom reads the bottom box. If no button in a group is
        /// checked, that snap type stays unchanged and 0 is sent for the offset.
        /// </summary>
        private void getSnapParam()
        {
            double leftOrCenterSnap = 0.0;
            double bottomOrCenterSnap = 0.0;

            //horz 
            if (butCenterHSnap.Checked == true)
            {
                m_fm.HorzSnapType = (int)SnapHorzEnum.Center;
                leftOrCenterSnap = LeftSnap;
            }
            else if (butLeftSnap.Checked == true)
            {
                m_fm.HorzSnapType = (int)SnapHorzEnum.Left;
                leftOrCenterSnap = LeftSnap;
            }
            else if (butRightSnap.Checked == true)
            {
                m_fm.HorzSnapType = (int)SnapHorzEnum.Right;
                leftOrCenterSnap = RightSnap;
            }

            //vert
            if (butCenterVSnap.Checked == true)
            {
                m_fm.VertSnapType = (int)SnapVertEnum.Center;
                bottomOrCenterSnap = TopSnap;
            }
            else if (butTopSnap.Checked == true)
            {
                m_fm.VertSnapType = (int)SnapVertEnum.Top;
                bottomOrCenterSnap = TopSnap;
            }
            else if (butBottomSnap.Checked == true)
            {
                m_fm.VertSnapType = (int)SnapVertEnum.Bottom;
                bottomOrCenterSnap = BottomSnap;
            }

			// Both offsets go to the milling object in one call after both snap types are set.
			m_fm.setPosition(leftOrCenterSnap, bottomOrCenterSnap);
		}

        /// <summary>
        /// Setting Checked raises the CheckedChanged handlers, which uncheck the other buttons in
        /// the group and enable or disable the boxes. An unknown stored value throws.
        /// </summary>
        private void setSnapParam()
        {
			int horzSnapType = m_fm.HorzSnapType;
			switch (horzSnapType)
			{
                case (int)SnapHorzEnum.Center:
					butCenterHSnap.Checked = true;
					break;
                case (int)SnapHorzEnum.Left:
					butLeftSnap.Checked = true;
					break;
                case (int)SnapHorzEnum.Right:
					butRightSnap.Checked = true;
					break;
				default:
					throw new ApplicationException("Add new SnapHorzEnum constants");
			}

			switch (m_fm.VertSnapType)
			{
                case (int)SnapVertEnum.Center:
					butCenterVSnap.Checked = true;
					break;
                case (int)SnapVertEnum.Top:
					butTopSnap.Checked = true;
					break;
                case (int)SnapVertEnum.Bottom:
					butBottomSnap.Checked = true;
					break;
				default:
					throw new ApplicationException("Add new SnapVertEnum constants");
			}

			// Both boxes in a group get the same stored offset, so switching from left to right
			// snap keeps the number already shown.
			LeftSnap  = RightSnap  = m_fm.PositionHorz;
			TopSnap = BottomSnap = m_fm.PositionVert;
		}

        /// <summary>
        /// Clamps each offset to board size minus contour size. For example, with board A 600 and
        /// contour A 200 the limit is 400: a left offset of 450 becomes 400, and 100 stays 100.
        /// Without a contour, both center buttons are forced and the edge buttons are disabled, so
        /// only center snap can be chosen.
        /// </summary>
        private void setContourParam()
        {
            bool isCont = (m_selCont != null);

            if (isCont)
            {
                double aboveBoard;

                double horzContOfs = m_boardA - m_contA;
                aboveBoard = (horzContOfs - LeftSnap) > 0 ? (LeftSnap) : horzContOfs;
                LeftSnap = aboveBoard;

                aboveBoard = (horzContOfs - RightSnap) > 0 ? (RightSnap) : horzContOfs;
                RightSnap = aboveBoard;

                double vertContOfs = m_boardB - m_contB;
                aboveBoard = (vertContOfs - TopSnap) > 0 ? (TopSnap) : vertContOfs;
                TopSnap = aboveBoard;

                aboveBoard = (vertContOfs - BottomSnap) > 0 ? (BottomSnap) : vertContOfs;
                BottomSnap = aboveBoard;

                // A contour with an empty name, such as one built from picked objects, is shown
                // with the object-contour label instead of a path name.
                if (string.IsNullOrEmpty(m_selCont.Name))
                {
                    butCont.Text = STR_OBJ_CONT;
                }
                else
                {
                    butCont.Text = fo.FurUtil.getFullName(m_selCont.Name, m_selContPath, true, STR_NO_CONT);
                }
            }
            else
            {
                butCenterHSnap.Checked = true;
                butCenterVSnap.Checked = true;

                butCont.Text = STR_NO_CONT;
            }

            butLeftSnap.Enabled = isCont;
            butRightSnap.Enabled = isCont;
            butTopSnap.Enabled = isCont;
            butBottomSnap.Enabled = isCont;
        }

        #region for edtSnap --------------------

        private double getEditValue(TextBox edt)
        {
            // NaN is returned when parsing or rounding throws; the exception is only traced.
            double result = double.NaN;
            try
            {
                drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                // The box may hold an arithmetic expression, not only a number; the result is
                // rounded to DIGITS places.
                result = parser.Parse(edt.Text);
                result = drarebex.util.Round.roundDouble(result, DIGITS);
            }
            catch (Exception ex)
            {
                drarebex.sys.baseDir.traceErrorMessage(ex);
            }
            return result;
        }

        private void setEditValue(TextBox edt, double val)
        {
            // Formats with DIGITS places and the decimal delimiter supplied by Round.delimeter.
            edt.Text = drarebex.util.Round.round(val, DIGITS, drarebex.util.Round.delimeter());
        }

        /// <summary>
        /// Each read reparses the text box; no value is cached, so reads always reflect what the
        /// user typed.
        /// </summary>
        private double LeftSnap
        {
            get { return getEditValue(edtLeftSnap); }
            set { setEditValue(edtLeftSnap, value); }
        }

        private double RightSnap
        {
            get { return getEditValue(edtRightSnap); }
            set { setEditValue(edtRightSnap, value); }
        }
        private double TopSnap
        {
            get { return getEditValue(edtTopSnap); }
            set { setEditValue(edtTopSnap, value); }
        }
        private double BottomSnap
        {
            get { return getEditValue(edtBottomSnap); }
            set { setEditValue(edtBottomSnap, value); }
        }
        private void setEditEnabled(TextBox edt, bool enabled)
        {
            // Besides disabling the box, the background is dimmed to mark it as not in use.
            edt.BackColor = enabled ? SystemColors.Window : SystemColors.InactiveBorder;
            edt.Enabled = enabled;
        }
        /// <summary>
        /// Returns an empty string when 0 &lt;= val &lt;= max, otherwise the "between 0 and max"
        /// message; for example, with max 400 both 401 and -1 produce the message.
        /// </summary>
        private string getSnapMessage(double val, double max)
        {
            int digits = 1;
            if (val > max || val < 0)
            {
                return VAL_BETWEEN + drarebex.util.Round.round(0, digits) + AND + drarebex.util.Round.round(max, digits);
            }
            return string.Empty;
        }


        #endregion


        #endregion // Snap Type

        private bool editLeave(TextBox edt)
        {
            string text = edt.Text;
            drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
            double val = parser.Parse(text);

            // NaN or negative input becomes MaxValue/2, which always exceeds the limit, so "-5" or
            // unparsable text is reported as out of range.
            if ( !double.IsNaN(val) && (val >= 0.0))
            {
                val = drarebex.util.Round.roundDouble(val, DIGITS);
            }
            else
            {
                val = double.MaxValue / 2;
            }

            string err_msg = string.Empty;
            // Horizontal boxes are checked against boardA - contA and vertical boxes against
            // boardB - contB; any other box gets no message.
            if ((edt == edtLeftSnap) || (edt == edtRightSnap))
            {
                err_msg = getSnapMessage(val, m_boardA - m_contA);
            }
            else if ((edt == edtTopSnap) || (edt == edtBottomSnap))
            {
                err_msg = getSnapMessage(val, m_boardB - m_contB);
            }
            
            bool result = true;

            if (!string.IsNullOrEmpty(err_msg))
            {
                // On error, focus goes back to the box with its text selected, and the text is
                // left as typed.
                ActiveControl = edt;
                edt.SelectAll();

                result = false;
            }
            else
            {
                // On success the box is rewritten with the rounded value, so "12.34" shows as
                // "12.3".
                edt.Text = drarebex.util.Round.round(val, DIGITS, drarebex.util.Round.delimeter());
            }
            // Called in both branches, so a valid value clears an earlier error mark.
            errorProvider.SetError(edt, err_msg);

            return result;
        }


		private void edtSnap_leave(object sender, System.EventArgs e)
		{
			// The result is ignored here; when the value is bad, editLeave has already moved focus
			// back to the box.
			TextBox edt = sender as TextBox;
			if(edt == null)
				return;

            editLeave(edt);
        }

        private void butHorzSnap_checkedChanged(Object source, EventArgs e)
        {
            // Verify CheckBox control is checked
            CheckBox cbk = (CheckBox)source;
            // Unchecking the other buttons below raises this handler again with Checked false;
            // this early return stops that from recursing.
            if (!cbk.Checked)
                return;

            CheckBox checkToUncheck1 = null, checkToUncheck2 = null;

            // Verify sync according with checked control
            if (cbk == this.butLeftSnap)
            {
                setEditEnabled(edtLeftSnap, true);
                setEditEnabled(edtRightSnap, false);

                checkToUncheck1 = this.butCenterHSnap;
                checkToUncheck2 = this.butRightSnap;
            }
            else if (cbk == this.butCenterHSnap)
            {
                // Center snap needs no offset, so both horizontal boxes are disabled.
                setEditEnabled(edtLeftSnap, false);
                setEditEnabled(edtRightSnap, false);

                checkToUncheck1 = this.butLeftSnap;
                checkToUncheck2 = this.butRightSnap;
            }
            else if (cbk == this.butRightSnap)
            {
                setEditEnabled(edtLeftSnap, false);
                setEditEnabled(edtRightSnap, true);

                checkToUncheck1 = this.butLeftSnap;
                checkToUncheck2 = this.butCenterHSnap;
            }
            else
                throw new ApplicationException("Unknown Horizontal snap button"); 

            // Uncheck others controls
            checkToUncheck1.Checked = false;
            checkToUncheck2.Checked = false;
        }

        private void butVertSnap_checkedChanged(Object source, EventArgs e)
        {
            // Verify CheckBox control is checked
            CheckBox cbk = (CheckBox)source;
            // Same guard as the horizontal handler: an unchecked button returns at once, so
            // unchecking the others ends the chain.
            if (!cbk.Checked)
                return;

            CheckBox checkToUncheck1 = null, checkToUncheck2 = null;

            // Verify sync according with checked control
            if (cbk == this.butTopSnap)
            {
                setEditEnabled(edtTopSnap, true);
                setEditEnabled(edtBottomSnap, false);

                checkToUncheck1 = this.butCenterVSnap;
                checkToUncheck2 = this.butBottomSnap;
            }
            else if (cbk == this.butCenterVSnap)
            {
                // Center snap needs no offset, so both vertical boxes are disabled.
                setEditEnabled(edtTopSnap, false);
                setEditEnabled(edtBottomSnap, false);

                checkToUncheck1 = this.butTopSnap;
                checkToUncheck2 = this.butBottomSnap;
            }
            else if (cbk == this.butBottomSnap)
            {
                setEditEnabled(edtTopSnap, false);
                setEditEnabled(edtBottomSnap, true);

                checkToUncheck1 = this.butCenterVSnap;
                checkToUncheck2 = this.butTopSnap;
            }
            else
                throw new ApplicationException("Unknown Vertical snap button"); 

            // Uncheck others controls
            checkToUncheck1.Checked = false;
            checkToUncheck2.Checked = false;
        }

		#region for select contour ------------------------------
		/// <summary>
		/// Opens the selection dialog with the current contour preselected. A picked contour whose
		/// width reaches board A, or whose height reaches board B, is refused with a message, and
		/// the previous selection stays.
		/// </summary>
		private void butCont_click(object source, System.EventArgs e)
		{
            fo.ui.SelContForm contourDialog = new fo.ui.SelContForm(false);
            contourDialog.setContourTree(m_contTree);
			contourDialog.setSelectedContour(m_selCont, m_selContPath);
            fo.util.Utils.setModalFormLocation(contourDialog, this.Parent);
            if (contourDialog.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
                ContBase.ContourTreeNode selCont = contourDialog.getSelectedNode();
				
                double[] minPt = new double[3], maxPt = new double[3];

                if ( (selCont != null) && (selCont.Data != null) )
                {
                    selCont.Data.getObjectBound(minPt, maxPt);

                    // The test uses >=, so a contour exactly as wide as the board (600 on a 600
                    // board) is refused, because it would leave no room to offset.
                    if ((maxPt[0] - minPt[0] >= m_boardA) || (maxPt[1] - minPt[1] >= m_boardB))
                    {
                        MessageBox.Show(this.ParentForm, BIG_CONTOUR, foStrings.IDS_ERROR,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    m_contA = maxPt[0] - minPt[0];
                    m_contB = maxPt[1] - minPt[1];

                    m_selCont = selCont.Data;
                    m_selContPath = selCont.getSearchTypePath();

                    // Reclamps the existing offsets against the new contour size and updates the
                    // button text and edge-button state.
                    setContourParam();
                }

			}
		}
        #endregion

        /// <summary>
        /// A CheckBox toggles before Click runs, so a click on the already-checked button would
        /// uncheck it; checking it again keeps one button checked in each group.
        /// </summary>
        private void butSnap_click(object source, System.EventArgs e)
        {
            CheckBox checkButton = source as CheckBox;
            if (checkButton == null || checkButton.Checked == true)
                return;
            checkButton.Checked = true;
        }

        #region New Contour -----------
        /// <summary>
        /// Closes the host with OK and sets InsertState to 6; the host acts on that state after the
        /// dialog closes.
        /// </summary>
        private void butGetCont_click(object source, EventArgs e)
        {
            _mainForm.DialogResult = DialogResult.OK;
            _mainForm.InsertState = 6;
            _mainForm.Close();
        }

        /// <summary>
        /// Builds a contour from the picked object ids through the editor context and board
        /// transform. On a nonzero creator return code, contour is set to null, an error is shown
        /// and false is returned.
        /// </summary>
        public bool edtSelecObjectNewContour(ref int[] contour, ContBase.Contour boardContour)
        {
            ContBase.Contour cont1 = new ContBase.Contour();
            ContBase.ContourCreator cc = new ContBase.ContourCreator();
            int retcode = cc.createContours((CyteRel.bCAD4.bCAD)m_ctxt, contour, 64, cont1, m_boardTf);
            if (retcode != 0)
            {
                contour = null;
                MessageBox.Show(foStrings.IDS_CONT_INVALID, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Holes are dropped, so only the outer outline is kept.
            cont1.HoleContours = null;
            double[] minPt = new double[3], maxPt = new double[3];
            cont1.getObjectBound(minPt, maxPt);
            // A bounding box that starts below zero on either axis is refused the same way as a
            // failed build.
            if (minPt[0] < 0.0 || minPt[1] < 0.0)
            {
                contour = null;
                MessageBox.Show(foStrings.IDS_CONT_INVALID, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            double[] moveByPoint = { -minPt[0], -minPt[1], -minPt[2] };
            // Moves the contour so its minimum corner sits at the origin; the old corner becomes
            // the offset from the board's left and bottom edges.
            cont1.setBasePoint(moveByPoint);

            // Checking these buttons runs the snap handlers, which enable the left and bottom
            // boxes that receive the offsets next.
            butLeftSnap.Checked = true;
            butBottomSnap.Checked = true;

            // For a box from (50,30) to (250,130), the left offset is 50, the bottom offset is 30,
            // and the contour size is 200 by 100.
            LeftSnap = minPt[0];
            BottomSnap = minPt[1];

            m_contA = maxPt[0] - minPt[0];
            m_contB = maxPt[1] - minPt[1];
            m_selCont = cont1;
            // An empty name and a null path make setContourParam label the button as an object
            // contour, and it also clamps the offsets just written.
            m_selCont.Name = string.Empty;
            m_selContPath = null;
            setContourParam();

            return true;
        }

        #endregion
    }
}
