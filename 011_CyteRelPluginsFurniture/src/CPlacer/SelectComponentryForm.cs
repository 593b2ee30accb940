/*
 * A dialog where the user picks a component from a binding tree and sets how it is inserted: a
 * snap level, placing inside the room or against a wall, and the wall side. Its settings come from
 * Reg when it is built and go back to Reg in OnClosing, whether the dialog was accepted or
 * cancelled. The caller passes image paths through setPreviewConst and the tree through
 * setComponentryTree, then reads the choice with getSelectedObjectWithParam. Selecting a tree node
 * sets the preview image and the comment text, and enables Insert. The snap level is kept in
 * m_snapLevel in room units and is shown divided by Reg.Divisor.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using fo;
using fo.bnd;

using Reg = CyteRel.Plugins.Furniture.CPlacer.CPlacerReg;
using foStrings = CyteRel.Plugins.Furniture.foStrings;
using bCAD_Controls;
using bnd = CyteRel.Plugins.Furniture.FurBnd;
using drarebex.ui;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.CPlacer
{
	/// <summary>
	/// Summary description for SelectComponentryForm.
	/// </summary>
	public class SelectComponentryForm : Form
	{
		/// <summary>
		/// True until the first OnActivated, so the root node is expanded and selected only once.
		/// </summary>
		private bool _firstTime;
	
		/// <summary>
		/// Both directories are joined to file names by plain concatenation, so each needs its
		/// trailing separator; both are set only in setPreviewConst.
		/// </summary>
		private string CONST_IMG_DIR;
		private string BINDINGDIR;

		private int MIN_SIZE_W;
		private int MIN_SIZE_H;

		//Room
		private Room m_room;

		internal System.Windows.Forms.RadioButton butRight;
		internal System.Windows.Forms.RadioButton butLeft;
		internal System.Windows.Forms.RadioButton butNear;
		internal System.Windows.Forms.RadioButton butFar;
		private System.Windows.Forms.GroupBox groupBoxSide;

		/// <summary>
		/// Level in the same units as m_room.RoomHeight; initSnapLevel and edtSnapLevel_leave both
		/// keep it within 0..RoomHeight.
		/// </summary>
		private double m_snapLevel;
		/// <summary>
		/// Separator passed to Round.round whenever a level is formatted for display.
		/// </summary>
		char delim = drarebex.util.Round.delimeter();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TreeView tVCmp;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal bCAD_Controls.BreakLine breakLine1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butInsert;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butCancel;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ImageList imageList;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal CyteRel.Plugins.Furniture.FurBnd.BndPreview bndPreview;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtComment;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButByWall;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox grBoxLevel;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblMesUnit;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ComboBox cboSnap;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtSnapLevel;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxByWall;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox grBoxPlacing;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButByRoom;
		#region constructor - destructor
		/// <summary>
		/// InitializeComponent must run first because init fills and sets the controls, and m_room
		/// must be set before init because initSnapLevel and the snap handler read it.
		/// </summary>
		public SelectComponentryForm(Room room)
		{
			InitializeComponent();

			m_room = room;
			init();
		}

		/// <summary>
		/// Clean up any resources being used.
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
		#endregion
		#region init
		/// <summary>
		/// Order matters: items must exist before setInitialState range-checks the snap index, and
		/// setting that index fires cboSnap_selectedIndexChanged, which reads m_snapLevel, so
		/// initSnapLevel must run first.
		/// </summary>
		private void init() {
			_firstTime = true;

			MIN_SIZE_W = this.Width;
			MIN_SIZE_H = this.Height;

			loadCboItems();
			// The stored values are loaded before the snap level, units and window bounds read them.
			Reg.fromRegistry();
			initSnapLevel();
			setSnapLevelMesUnitStr();

			setFormSizeStartPosition();
			setInitialState();
		}
		/// <summary>
		/// Clamps the stored level: with RoomHeight 2700, a stored 3000 becomes 2700 and -5 becomes
		/// 0. A NaN value fails both comparisons and is kept.
		/// </summary>
		private void initSnapLevel() {
			m_snapLevel = Reg.SNAP_LEVEL;
			if (m_snapLevel < 0.0) { 
				m_snapLevel = 0.0;
				return;
			}
			if (m_snapLevel > m_room.RoomHeight)
				m_snapLevel = m_room.RoomHeight;
        }

		/// <summary>
		/// An unknown unit value throws, which aborts construction of the form.
		/// </summary>
		private void setSnapLevelMesUnitStr() {
			switch (Reg.MES_UNITS) { 
				case PlacerMeasureUnitsEnum.MILLIMETER: lblMesUnit.Text = foStrings.ID_STR_MILLIMETER;
					break;
				case PlacerMeasureUnitsEnum.CENTIMETER: lblMesUnit.Text = foStrings.ID_STR_CENTIMETER;
					break;
				case PlacerMeasureUnitsEnum.METRE:  lblMesUnit.Text = foStrings.ID_STR_METRE;
					break;
				default: throw new System.ApplicationException("Check measure units");
            }
        }

		/// <summary>
		/// The item order must match the index mapping in getSnapType (0 floor through 5 defined).
		/// </summary>
		private void loadCboItems() {
			cboSnap.Items.Add(foStrings.ID_SNAP_FLOOR);
			cboSnap.Items.Add(foStrings.ID_SNAP_BOTTOM_SUSPENSION);
			cboSnap.Items.Add(foStrings.ID_SNAP_TOP_SUSPENSION);
			cboSnap.Items.Add(foStrings.ID_SNAP_CEILING);
			cboSnap.Items.Add(foStrings.ID_SNAP_FREE);
			cboSnap.Items.Add(foStrings.ID_SNAP_DEFINED);
        }

		/// <summary>
		/// The window is centred if no position is stored (-1) or if it would pass the right or
		/// bottom edge of the working area. For example, a 400-wide window with a stored X of 1700
		/// in a 1920-wide area gives 2100 &gt; 1920, so it is centred at 760. The stored size is
		/// applied afterwards, so the edge test uses the designer size.
		/// </summary>
		private void setFormSizeStartPosition() {
			System.Drawing.Rectangle Workarea = SystemInformation.WorkingArea;
			if ( (Reg.SEL_WND_X == -1) || (Reg.SEL_WND_Y == -1) )
				this.SetDesktopLocation((Workarea.Width - this.Width) / 2, (Workarea.Height - this.Height) / 2);
            else {
			 if (Reg.SEL_WND_X + this.Width > Workarea.X + Workarea.Width || Reg.SEL_WND_Y + this.Height > Workarea.Y + Workarea.Height)
                this.SetDesktopLocation((Workarea.Width - this.Width) / 2, (Workarea.Height - this.Height) / 2);
			 else
				this.SetDesktopLocation(Reg.SEL_WND_X, Reg.SEL_WND_Y);
            }

			if (Reg.SEL_WND_W != -1 && Reg.SEL_WND_H != -1)
				this.Size = new System.Drawing.Size(Reg.SEL_WND_W, Reg.SEL_WND_H);
			}

		/// <summary>
		/// Copies the current bounds into Reg; OnClosing calls it before Reg.toRegistry.
		/// </summary>
		private void getFormSizeStartPosition() {
			Point Location = this.DesktopLocation;
			Reg.SEL_WND_X = Location.X;
			Reg.SEL_WND_Y = Location.Y;

			System.Drawing.Size Size = this.Size;
			Reg.SEL_WND_W = Size.Width;
			Reg.SEL_WND_H = Size.Height;
         }

		/// <summary>
		/// A stored snap index outside 0..Count-1, such as -1 or 6, falls back to 0 (floor). An
		/// invalid place type is reset to inside-room before the radios are set.
		/// </summary>
		public virtual void setInitialState() {
			Reg.fromRegistry();

			//-- snap type
			int snapType = Reg.SNAP_TYPE;
			if (snapType < 0 || snapType > (cboSnap.Items.Count - 1) )
				cboSnap.SelectedIndex = 0;
            else
				cboSnap.SelectedIndex = snapType;
		
			// -- place type
			if (!PlacingTypeEnum.valid(Reg.PLACE_TYPE))
				Reg.PLACE_TYPE = PlacingTypeEnum.PLACING_INSIDE_ROOM;
			setPlacingType(Reg.PLACE_TYPE, Reg.ROTATE_IDX);


			chBoxByWall.Checked = Reg.BASE_BY_WALL;
		}
		/// <summary>
		/// Types 2 to 5 check By wall and any other value checks By room. The rotation picks one
		/// side button, and any unlisted value picks Far. Checking rButByRoom clears the designer
		/// default on rButByWall, which fires rButByWall_checkedChanged and disables chBoxByWall.
		/// </summary>
		private void setPlacingType(int type, int rotType) {
		 switch(type) {
		  //FAR - NEAR - RIGH - LEFT
		  case 2: case 3: case 4: case 5 : {
					rButByWall.Checked = true;
					break;
				 }
		  //BY_ROOM
		  case 1: case 6: case 7: default: {
					rButByRoom.Checked = true;
					break;
				}
		 }
		//rotation
		 switch(rotType) {
		  //LEFT
		  case RotateIndexEnum.LeftWall:  {
					butLeft.Checked = true;
					break;
				}
          //NEAR
		  case RotateIndexEnum.NearWall:  {
					butNear.Checked = true;
					break;
				}
		  //RIGHT
		  case RotateIndexEnum.RightWall:  {
					butRight.Checked = true;
					break;
				}
		  //FAR
		  default:  {
					butFar.Checked = true;
					break;
				}
			}
        }

		/// <summary>
		/// Reads the controls back into Reg. getPlacingType and getRotateIndex throw if no matching
		/// radio is checked.
		/// </summary>
		private void getRegistryValues() {
			Reg.SNAP_TYPE = cboSnap.SelectedIndex;
			Reg.PLACE_TYPE = getPlacingType();
			Reg.ROTATE_IDX = getRotateIndex();
			Reg.BASE_BY_WALL = chBoxByWall.Checked;
			Reg.SNAP_LEVEL = m_snapLevel;
		}
		#endregion
		#region public methods
		public virtual void setPreviewConst(string constImgDir, string bndDir, string htmlFile) {
			CONST_IMG_DIR = constImgDir;
			BINDINGDIR = bndDir;

			// NoBnd.bmp in constImgDir is the fallback image used wherever a node has no preview.
			bndPreview.setURL(htmlFile, constImgDir + "NoBnd.bmp");
		}
		/// <summary>
		/// Replaces the whole tree with one root. Call this before the form is first activated so
		/// OnActivated can expand and select that root.
		/// </summary>
		public virtual void setComponentryTree(bnd.BndTreeNode node) {
			tVCmp.Nodes.Clear();
			tVCmp.Nodes.Add(node);
		}

		/// <summary>
		/// The selected node is cast to BndTreeNode and may be null if nothing is selected.
		/// getSnapType throws if the combo has no selection.
		/// </summary>
		public virtual InsertObjectProperty getSelectedObjectWithParam() {
			return new InsertObjectProperty((bnd.BndTreeNode)tVCmp.SelectedNode, getSnapType(), m_snapLevel,
				                            getPlacingType(), getRotateIndex(), chBoxByWall.Checked);
		}

		#endregion
		#region private methods (set data)
		/// <summary>
		/// Folders, the root, not-available nodes and nodes without a user binding show the
		/// fallback image. Object nodes ask BindingUtil for their image and pass the same fallback.
		/// </summary>
		private void setPreviewImage(bnd.BndTreeNode node) {
			string path = null;

			if (node == null)
				path = CONST_IMG_DIR + "NoBnd.bmp";
            else {
				int type = node.NodeType;
				UserBinding ub = bnd.BindingUtil.getUserBinding(node);
				if ((bnd.BndNodeType.containThisType(type, bnd.BndNodeType.FOLDER)) || type == (bnd.BndNodeType.ROOT))
					path = CONST_IMG_DIR + "NoBnd.bmp";  //folder or root
				else 
					if ( (bnd.BndNodeType.containThisType(type, bnd.BndNodeType.NOT_AVAILABLE)) || (ub == null) ) {
						path = CONST_IMG_DIR + "NoBnd.bmp";  //not available node
					} else {
						//object node
						path = bnd.BindingUtil.getImageName(BINDINGDIR, ub, CONST_IMG_DIR + "NoBnd.bmp");
                        }
             }
				 
			bndPreview.setImagePath(path);
			}

		/// <summary>
		/// A node without a binding clears the comment. Otherwise the binding is cast to
		/// ObjectLabel to read its Comment.
		/// </summary>
		private void setBindingComment(bnd.BndTreeNode node) {
			UserBinding ub = bnd.BindingUtil.getUserBinding(node);
			if (ub == null)
				edtComment.Text = "";
			else
				edtComment.Text = ((ObjectLabel)ub).Comment;
        }

		private int getSnapType() {
			switch(cboSnap.SelectedIndex) {
				case 0:  return SnapTypeEnum.SNAP_FLOOR;
				case 1:  return SnapTypeEnum.SNAP_BOTTOM_SUSPENSION;
				case 2:  return SnapTypeEnum.SNAP_TOP_SUSPENSION;
				case 3:  return SnapTypeEnum.SNAP_CEILING;
				case 4:  return SnapTypeEnum.SNAP_FREE;
				case 5:  return SnapTypeEnum.SNAP_DEFINED;
				default: throw new ApplicationException("Check snap types");
			}
		}

		/// <summary>
		/// By room takes precedence. Otherwise the checked side button picks the wall, so the same
		/// four buttons give both the placing type and the rotation index.
		/// </summary>
		private int getPlacingType() {
			if (rButByRoom.Checked)
				return PlacingTypeEnum.PLACING_INSIDE_ROOM;

			if (butFar.Checked)
				return PlacingTypeEnum.PLACING_FAR_WALL;
			if (butNear.Checked)
				return PlacingTypeEnum.PLACING_NEAR_WALL;
			if (butRight.Checked)
				return PlacingTypeEnum.PLACING_RIGHT_WALL;
			if (butLeft.Checked)
				return PlacingTypeEnum.PLACING_LEFT_WALL;
			throw new ApplicationException("Check placing types");
		}

		private int getRotateIndex() {
			if (this.butFar.Checked)
				return RotateIndexEnum.FarWall;
			if (butLeft.Checked)
				return RotateIndexEnum.LeftWall;
			if (butNear.Checked)
				return RotateIndexEnum.NearWall;
			if (this.butRight.Checked)
				return RotateIndexEnum.RightWall;
			throw new ApplicationException("Check placing types");
		}

		/// <summary>
		/// NaN empties the box, which is how the free snap mode shows. Otherwise the value is shown
		/// in display units: 1250 with Divisor 10 and 1 digit is formatted as 125.0.
		/// </summary>
		private void setLevelValueToEdit(double value) {
			if (double.IsNaN(value)) {
				edtSnapLevel.Clear();
				return;
            }
			edtSnapLevel.Text = Round.round(value / Reg.Divisor, Reg.PrecissionDigit, delim, false);
		}

		#endregion
		#region is property
		/// <summary>
		/// Not-available and folder nodes cannot be inserted. Arbitrary and componentry nodes also
		/// need their material file to exist under BINDINGDIR. Any other node type is insertable.
		/// </summary>
		private bool isHaveInsertData(bnd.BndTreeNode node) {
			int type = node.NodeType;
			if ((type & bnd.BndNodeType.NOT_AVAILABLE) > 0 || (type & bnd.BndNodeType.FOLDER) > 0)
				return false;
			if (bnd.BndNodeType.isArbitraryType(type) || bnd.BndNodeType.isComponentryType(type)) {
				fo.material.ListObject mat = (fo.material.ListObject)bnd.BindingUtil.getUserBinding(node).Block;
				if (!File.Exists(BINDINGDIR + mat.Name))
					return false;
             }
			return true;
			}
		#endregion

		#region EVENT handler
		/// <summary>
		/// This runs when OnActivated selects the root, so the first preview, comment and Insert
		/// state appear without user action.
		/// </summary>
		private void tVCmp_afterSelect(object source, TreeViewEventArgs e) {
			if (e.Node == null)
				return;
			bnd.BndTreeNode node = (bnd.BndTreeNode)e.Node;
			setPreviewImage(node);

			setBindingComment(node);

			butInsert.Enabled = isHaveInsertData(node);
        }

		/// <summary>
		/// Image index 0 is shown for collapsed nodes and 1 for expanded ones.
		/// </summary>
		private void tVCmp_beforeCollapse(object source, TreeViewCancelEventArgs e) {
			bnd.BindingUtil.setNodeImageIndex(e.Node, 0);
		}

		private void tVCmp_beforeExpand(object source, TreeViewCancelEventArgs e) {
			bnd.BindingUtil.setNodeImageIndex(e.Node, 1);
		}

		/// <summary>
		/// Setting DialogResult closes the dialog with OK. The check keeps a disabled Insert from
		/// accepting.
		/// </summary>
		private void butInsert_click(object source, EventArgs e) {
			if (butInsert.Enabled)
				DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Only the defined mode makes the box editable. The other modes show a level taken from
		/// the room, and free clears the box.
		/// </summary>
		private void cboSnap_selectedIndexChanged(object source, EventArgs e) {
			int snapType = getSnapType();
			//edtSnapLevel
			edtSnapLevel.ReadOnly = (snapType != SnapTypeEnum.SNAP_DEFINED);
			edtSnapLevel.BackColor = (snapType == SnapTypeEnum.SNAP_DEFINED) ? 
				                          SystemColors.Window : SystemColors.Control;
			switch (snapType) {
				case SnapTypeEnum.SNAP_FLOOR        : setLevelValueToEdit(0.0); break;
				case SnapTypeEnum.SNAP_BOTTOM_SUSPENSION: setLevelValueToEdit(m_room.BottomLevel); break;
				case SnapTypeEnum.SNAP_TOP_SUSPENSION: setLevelValueToEdit(m_room.TopLevel); break;
				case SnapTypeEnum.SNAP_CEILING      : setLevelValueToEdit(m_room.RoomHeight); break;
				case SnapTypeEnum.SNAP_FREE         : setLevelValueToEdit(double.NaN); break;
				case SnapTypeEnum.SNAP_DEFINED      : setLevelValueToEdit(m_snapLevel); break;
            }
        }

		/// <summary>
		/// Input is parsed as an arithmetic expression in display units and must lie within
		/// 0..RoomHeight/Divisor. It is rounded half up to PrecissionDigit decimals and then scaled
		/// back. With Divisor 10 and 1 digit, "12.34" gives 123.9, truncated to 123, then 12.3, so
		/// m_snapLevel becomes 123. A read-only box is skipped so fixed levels are never parsed.
		/// </summary>
		private void edtSnapLevel_leave(object source, EventArgs e) {
			TextBox edt = (TextBox)source;
			if (edt.ReadOnly)
				return;

			String sValue = edt.Text;
			bool correct = true;
			ArithmeticParser parser = new ArithmeticParser();
			double value = parser.Parse(sValue);
			if (!double.IsNaN(value)) {
				if (value >= 0.0 && value <= (m_room.RoomHeight / Reg.Divisor)) {
					value = (int)((value * Math.Pow(10.0, Reg.PrecissionDigit)) + 0.5) / Math.Pow(10.0, Reg.PrecissionDigit);
					m_snapLevel = (value * Reg.Divisor);
					setLevelValueToEdit(m_snapLevel);

				} else 
					correct = false;
            } else 
				correct = false;

			// On bad input the text is selected and focus is returned to the box before the range
			// message is shown.
			if (!correct) {
				edt.SelectAll();
				this.ActiveControl = edt;
				MessageBox.Show(this, foStrings.ID_MSG_VAL_BETWEEN + Round.round(0.0, Reg.PrecissionDigit, delim, false) + 
					            foStrings.ID_MSG_AND + Round.round(m_room.RoomHeight / Reg.Divisor, Reg.PrecissionDigit, delim, false) + '.', 
					            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

		/// <summary>
		/// The by-wall checkbox is usable only while By wall is checked.
		/// </summary>
		private void rButByWall_checkedChanged(object source, EventArgs e) {
			chBoxByWall.Enabled = rButByWall.Checked;
        }
		#endregion
		#region overraded methods
		protected override void OnActivated(EventArgs e) {
			if (_firstTime) {
				_firstTime = false;
				if (tVCmp.GetNodeCount(false) > 0) {
					TreeNode node = tVCmp.Nodes[0];
					node.Expand();

					tVCmp.SelectedNode = node;
				}
            }

			base.OnActivated (e);
		}
		/// <summary>
		/// Bounds and control state are both copied to Reg before toRegistry writes them, and this
		/// happens on every close, including Cancel.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			getFormSizeStartPosition();
			getRegistryValues();

			Reg.toRegistry();

			base.OnClosing(e);
		}
		#endregion
		#region GENERATED CODE
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectComponentryForm));
            this.tVCmp = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.butInsert = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.rButByWall = new System.Windows.Forms.RadioButton();
            this.grBoxLevel = new System.Windows.Forms.GroupBox();
            this.lblMesUnit = new System.Windows.Forms.Label();
            this.edtSnapLevel = new System.Windows.Forms.TextBox();
            this.cboSnap = new System.Windows.Forms.ComboBox();
            this.chBoxByWall = new System.Windows.Forms.CheckBox();
            this.grBoxPlacing = new System.Windows.Forms.GroupBox();
            this.groupBoxSide = new System.Windows.Forms.GroupBox();
            this.butRight = new System.Windows.Forms.RadioButton();
            this.butLeft = new System.Windows.Forms.RadioButton();
            this.butNear = new System.Windows.Forms.RadioButton();
            this.butFar = new System.Windows.Forms.RadioButton();
            this.rButByRoom = new System.Windows.Forms.RadioButton();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.bndPreview = new CyteRel.Plugins.Furniture.FurBnd.BndPreview();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grBoxLevel.SuspendLayout();
            this.grBoxPlacing.SuspendLayout();
            this.groupBoxSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // tVCmp
            // 
            this.tVCmp.AccessibleDescription = null;
            this.tVCmp.AccessibleName = null;
            resources.ApplyResources(this.tVCmp, "tVCmp");
            this.tVCmp.BackgroundImage = null;
            this.tVCmp.Font = null;
            this.tVCmp.HideSelection = false;
            this.tVCmp.ImageList = this.imageList;
            this.tVCmp.Name = "tVCmp";
            this.toolTip.SetToolTip(this.tVCmp, resources.GetString("tVCmp.ToolTip"));
            this.tVCmp.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVCmp_beforeExpand);
            this.tVCmp.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVCmp_beforeCollapse);
            this.tVCmp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVCmp_afterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            // 
            // butInsert
            // 
            this.butInsert.AccessibleDescription = null;
            this.butInsert.AccessibleName = null;
            resources.ApplyResources(this.butInsert, "butInsert");
            this.butInsert.BackgroundImage = null;
            this.butInsert.Font = null;
            this.butInsert.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.butInsert.Name = "butInsert";
            this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = null;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // edtComment
            // 
            this.edtComment.AcceptsReturn = true;
            this.edtComment.AccessibleDescription = null;
            this.edtComment.AccessibleName = null;
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.BackColor = System.Drawing.SystemColors.Control;
            this.edtComment.BackgroundImage = null;
            this.edtComment.Font = null;
            this.edtComment.Name = "edtComment";
            this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
            // 
            // rButByWall
            // 
            this.rButByWall.AccessibleDescription = null;
            this.rButByWall.AccessibleName = null;
            resources.ApplyResources(this.rButByWall, "rButByWall");
            this.rButByWall.BackgroundImage = null;
            this.rButByWall.Checked = true;
            this.rButByWall.Font = null;
            this.rButByWall.Name = "rButByWall";
            this.rButByWall.TabStop = true;
            this.toolTip.SetToolTip(this.rButByWall, resources.GetString("rButByWall.ToolTip"));
            this.rButByWall.CheckedChanged += new System.EventHandler(this.rButByWall_checkedChanged);
            // 
            // grBoxLevel
            // 
            this.grBoxLevel.AccessibleDescription = null;
            this.grBoxLevel.AccessibleName = null;
            resources.ApplyResources(this.grBoxLevel, "grBoxLevel");
            this.grBoxLevel.BackgroundImage = null;
            this.grBoxLevel.Controls.Add(this.lblMesUnit);
            this.grBoxLevel.Controls.Add(this.edtSnapLevel);
            this.grBoxLevel.Controls.Add(this.cboSnap);
            this.grBoxLevel.Font = null;
            this.grBoxLevel.Name = "grBoxLevel";
            this.grBoxLevel.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxLevel, resources.GetString("grBoxLevel.ToolTip"));
            // 
            // lblMesUnit
            // 
            this.lblMesUnit.AccessibleDescription = null;
            this.lblMesUnit.AccessibleName = null;
            resources.ApplyResources(this.lblMesUnit, "lblMesUnit");
            this.lblMesUnit.Font = null;
            this.lblMesUnit.Name = "lblMesUnit";
            this.toolTip.SetToolTip(this.lblMesUnit, resources.GetString("lblMesUnit.ToolTip"));
            // 
            // edtSnapLevel
            // 
            this.edtSnapLevel.AcceptsReturn = true;
            this.edtSnapLevel.AccessibleDescription = null;
            this.edtSnapLevel.AccessibleName = null;
            resources.ApplyResources(this.edtSnapLevel, "edtSnapLevel");
            this.edtSnapLevel.BackgroundImage = null;
            this.edtSnapLevel.Font = null;
            this.edtSnapLevel.Name = "edtSnapLevel";
            this.toolTip.SetToolTip(this.edtSnapLevel, resources.GetString("edtSnapLevel.ToolTip"));
            this.edtSnapLevel.Leave += new System.EventHandler(this.edtSnapLevel_leave);
            // 
            // cboSnap
            // 
            this.cboSnap.AccessibleDescription = null;
            this.cboSnap.AccessibleName = null;
            resources.ApplyResources(this.cboSnap, "cboSnap");
            this.cboSnap.BackgroundImage = null;
            this.cboSnap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSnap.Font = null;
            this.cboSnap.Name = "cboSnap";
            this.toolTip.SetToolTip(this.cboSnap, resources.GetString("cboSnap.ToolTip"));
            this.cboSnap.SelectedIndexChanged += new System.EventHandler(this.cboSnap_selectedIndexChanged);
            // 
            // chBoxByWall
            // 
            this.chBoxByWall.AccessibleDescription = null;
            this.chBoxByWall.AccessibleName = null;
            resources.ApplyResources(this.chBoxByWall, "chBoxByWall");
            this.chBoxByWall.BackgroundImage = null;
            this.chBoxByWall.Font = null;
            this.chBoxByWall.Name = "chBoxByWall";
            this.toolTip.SetToolTip(this.chBoxByWall, resources.GetString("chBoxByWall.ToolTip"));
            // 
            // grBoxPlacing
            // 
            this.grBoxPlacing.AccessibleDescription = null;
            this.grBoxPlacing.AccessibleName = null;
            resources.ApplyResources(this.grBoxPlacing, "grBoxPlacing");
            this.grBoxPlacing.BackgroundImage = null;
            this.grBoxPlacing.Controls.Add(this.groupBoxSide);
            this.grBoxPlacing.Controls.Add(this.rButByRoom);
            this.grBoxPlacing.Controls.Add(this.rButByWall);
            this.grBoxPlacing.Controls.Add(this.chBoxByWall);
            this.grBoxPlacing.Font = null;
            this.grBoxPlacing.Name = "grBoxPlacing";
            this.grBoxPlacing.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxPlacing, resources.GetString("grBoxPlacing.ToolTip"));
            // 
            // groupBoxSide
            // 
            this.groupBoxSide.AccessibleDescription = null;
            this.groupBoxSide.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSide, "groupBoxSide");
            this.groupBoxSide.BackgroundImage = null;
            this.groupBoxSide.Controls.Add(this.butRight);
            this.groupBoxSide.Controls.Add(this.butLeft);
            this.groupBoxSide.Controls.Add(this.butNear);
            this.groupBoxSide.Controls.Add(this.butFar);
            this.groupBoxSide.Font = null;
            this.groupBoxSide.Name = "groupBoxSide";
            this.groupBoxSide.TabStop = false;
            this.toolTip.SetToolTip(this.groupBoxSide, resources.GetString("groupBoxSide.ToolTip"));
            // 
            // butRight
            // 
            this.butRight.AccessibleDescription = null;
            this.butRight.AccessibleName = null;
            resources.ApplyResources(this.butRight, "butRight");
            this.butRight.BackgroundImage = null;
            this.butRight.Font = null;
            this.butRight.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.v_right;
            this.butRight.Name = "butRight";
            this.toolTip.SetToolTip(this.butRight, resources.GetString("butRight.ToolTip"));
            // 
            // butLeft
            // 
            this.butLeft.AccessibleDescription = null;
            this.butLeft.AccessibleName = null;
            resources.ApplyResources(this.butLeft, "butLeft");
            this.butLeft.BackgroundImage = null;
            this.butLeft.Font = null;
            this.butLeft.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.v_left;
            this.butLeft.Name = "butLeft";
            this.toolTip.SetToolTip(this.butLeft, resources.GetString("butLeft.ToolTip"));
            // 
            // butNear
            // 
            this.butNear.AccessibleDescription = null;
            this.butNear.AccessibleName = null;
            resources.ApplyResources(this.butNear, "butNear");
            this.butNear.BackgroundImage = null;
            this.butNear.Font = null;
            this.butNear.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.v_rear;
            this.butNear.Name = "butNear";
            this.toolTip.SetToolTip(this.butNear, resources.GetString("butNear.ToolTip"));
            // 
            // butFar
            // 
            this.butFar.AccessibleDescription = null;
            this.butFar.AccessibleName = null;
            resources.ApplyResources(this.butFar, "butFar");
            this.butFar.BackgroundImage = null;
            this.butFar.Font = null;
            this.butFar.Name = "butFar";
            this.toolTip.SetToolTip(this.butFar, resources.GetString("butFar.ToolTip"));
            // 
            // rButByRoom
            // 
            this.rButByRoom.AccessibleDescription = null;
            this.rButByRoom.AccessibleName = null;
            resources.ApplyResources(this.rButByRoom, "rButByRoom");
            this.rButByRoom.BackgroundImage = null;
            this.rButByRoom.Font = null;
            this.rButByRoom.Name = "rButByRoom";
            this.toolTip.SetToolTip(this.rButByRoom, resources.GetString("rButByRoom.ToolTip"));
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.breakLine1.Font = null;
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // bndPreview
            // 
            this.bndPreview.AccessibleDescription = null;
            this.bndPreview.AccessibleName = null;
            resources.ApplyResources(this.bndPreview, "bndPreview");
            this.bndPreview.BackgroundImage = null;
            this.bndPreview.Font = null;
            this.bndPreview.ImageLocation = null;
            this.bndPreview.Name = "bndPreview";
            this.bndPreview.TabStop = false;
            this.toolTip.SetToolTip(this.bndPreview, resources.GetString("bndPreview.ToolTip"));
            // 
            // SelectComponentryForm
            // 
            this.AcceptButton = this.butInsert;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grBoxLevel);
            this.Controls.Add(this.grBoxPlacing);
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butInsert);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.tVCmp);
            this.Controls.Add(this.bndPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = null;
            this.Name = "SelectComponentryForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxLevel.ResumeLayout(false);
            this.grBoxLevel.PerformLayout();
            this.grBoxPlacing.ResumeLayout(false);
            this.groupBoxSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
