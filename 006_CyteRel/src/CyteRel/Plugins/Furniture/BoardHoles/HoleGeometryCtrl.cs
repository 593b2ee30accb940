/*
 * A Windows Forms control that edits one rectangular hole on a board of known size: its X and Y
 * size, its distances to the four board edges, and which edges it is snapped to. setBoardParam
 * must be called before setHole, which copies the hole into the editors, the checkboxes and the
 * embedded CornersControl. When a text box loses focus, editLeave parses it and sends it to a
 * per-field validator, which writes the accepted value back into the hole and recomputes the
 * dependent offset or size. The snap checkboxes keep the hole's snap flags and the enabled state
 * of the editors in step, using _internalSet to tell setHole's own changes apart from user clicks.
 */
using System;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection;

	using drarebex.util;
	using drarebex.ui;
	using fo;
	using CyteRel.Plugins.Furniture.BoardHoles.Properties;

	/// <summary>
	/// Contains all logic for a Hole dialog group that defines:
	/// 1. Hole size
	/// 2. Hole offset 
	/// 3. Hole snap reference plane
	/// </summary>
	[ToolboxItem(true)]
	public class HoleGeometryCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owns the errorProvider and toolTip created in InitializeComponent, so disposing it in
		/// Dispose releases both.
		/// </summary>
		private System.ComponentModel.IContainer components;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox FrameBox;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox5;
		/// <summary>
		/// sizeA edits the hole's X size (m_xSize) and sizeB edits its Y size (m_ySize).
		/// </summary>
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox sizeA;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox sizeB;
		/// <summary>
		/// The four offset editors show the distance from each hole edge to the matching board
		/// edge; an editor is enabled only while its side's snap checkbox is checked.
		/// </summary>
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtDeltaTop;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtDeltaBot;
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
		/// <summary>
		/// Checking a border box snaps the hole to that edge, so the offset on that side is kept
		/// and the opposite value is recomputed instead.
		/// </summary>
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butBorderTop;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butBorderBot;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butBorderRight;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butBorderLeft;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxCorner;
		[Obfuscation(Exclude = true)]
		public CornersControl cornersControl;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ErrorProvider errorProvider;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolTip toolTip;
		#region Constants
		/// <summary>
		/// Message fragments that are joined into error texts such as VAL_BETWEEN + min + AND +
		/// max.
		/// </summary>
		private static string ERROR				  = foStrings.IDS_ERROR;
		private static string VAL_BETWEEN			= foStrings.ID_VAL_BETWEEN;
		private static string VAL_HIGHER				= foStrings.ID_VAL_HIGHER;
		private static string AND					 = foStrings.IDS_AND;

		// hole snap flags
		private const int SNAP_LEFT		= 2;
		/// <summary>
		/// Bit flags combined in m_hole.m_snapType; the left/right group and the top/bottom group
		/// are each written as a set by setLRSnapValue and setTBSnapValue, and a value of 0 is
		/// replaced in setHole by SNAP_LRCENTER | SNAP_TBCENTER, which is 96.
		/// </summary>
		private const int SNAP_RIGHT		= 4;
		private const int SNAP_TOP		= 8;
		private const int SNAP_BOTTOM		= 16;
		private const int SNAP_LRCENTER	= 32;
		private const int SNAP_TBCENTER	= 64;
		#endregion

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HoleGeometryCtrl));
            this.components = new System.ComponentModel.Container();
            this.FrameBox = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.sizeA = new System.Windows.Forms.TextBox();
            this.sizeB = new System.Windows.Forms.TextBox();
            this.edtDeltaTop = new System.Windows.Forms.TextBox();
            this.edtDeltaBot = new System.Windows.Forms.TextBox();
            this.edtDeltaRight = new System.Windows.Forms.TextBox();
            this.edtDeltaLeft = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.butBorderTop = new System.Windows.Forms.CheckBox();
            this.butBorderBot = new System.Windows.Forms.CheckBox();
            this.butBorderRight = new System.Windows.Forms.CheckBox();
            this.butBorderLeft = new System.Windows.Forms.CheckBox();
            this.grBoxCorner = new System.Windows.Forms.GroupBox();
            this.cornersControl = new fo.CornersControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.FrameBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.grBoxCorner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // FrameBox
            // 
            this.FrameBox.Controls.Add(this.pictureBox5);
            this.FrameBox.Controls.Add(this.sizeA);
            this.FrameBox.Controls.Add(this.sizeB);
            this.FrameBox.Controls.Add(this.edtDeltaTop);
            this.FrameBox.Controls.Add(this.edtDeltaBot);
            this.FrameBox.Controls.Add(this.edtDeltaRight);
            this.FrameBox.Controls.Add(this.edtDeltaLeft);
            this.FrameBox.Controls.Add(this.pictureBox1);
            this.FrameBox.Controls.Add(this.pictureBox2);
            this.FrameBox.Controls.Add(this.pictureBox3);
            this.FrameBox.Controls.Add(this.pictureBox4);
            this.FrameBox.Controls.Add(this.butBorderTop);
            this.FrameBox.Controls.Add(this.butBorderBot);
            this.FrameBox.Controls.Add(this.butBorderRight);
            this.FrameBox.Controls.Add(this.butBorderLeft);
            resources.ApplyResources(this.FrameBox, "FrameBox");
            this.FrameBox.Name = "FrameBox";
            this.FrameBox.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.ErrorImage = null;
            this.pictureBox5.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.HoleSize;
            this.pictureBox5.InitialImage = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // sizeA
            // 
            this.sizeA.AcceptsReturn = true;
            resources.ApplyResources(this.sizeA, "sizeA");
            this.sizeA.Name = "sizeA";
            this.sizeA.Leave += new System.EventHandler(this.edit_leave);
            this.sizeA.Enter += new System.EventHandler(this.edit_enter);
            // 
            // sizeB
            // 
            this.sizeB.AcceptsReturn = true;
            resources.ApplyResources(this.sizeB, "sizeB");
            this.sizeB.Name = "sizeB";
            this.sizeB.Leave += new System.EventHandler(this.edit_leave);
            this.sizeB.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDeltaTop
            // 
            this.edtDeltaTop.AcceptsReturn = true;
            resources.ApplyResources(this.edtDeltaTop, "edtDeltaTop");
            this.edtDeltaTop.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaTop.Name = "edtDeltaTop";
            this.edtDeltaTop.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaTop.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDeltaBot
            // 
            this.edtDeltaBot.AcceptsReturn = true;
            resources.ApplyResources(this.edtDeltaBot, "edtDeltaBot");
            this.edtDeltaBot.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaBot.Name = "edtDeltaBot";
            this.edtDeltaBot.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaBot.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDeltaRight
            // 
            this.edtDeltaRight.AcceptsReturn = true;
            resources.ApplyResources(this.edtDeltaRight, "edtDeltaRight");
            this.edtDeltaRight.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaRight.Name = "edtDeltaRight";
            this.edtDeltaRight.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaRight.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDeltaLeft
            // 
            this.edtDeltaLeft.AcceptsReturn = true;
            resources.ApplyResources(this.edtDeltaLeft, "edtDeltaLeft");
            this.edtDeltaLeft.BackColor = System.Drawing.SystemColors.Control;
            this.edtDeltaLeft.Name = "edtDeltaLeft";
            this.edtDeltaLeft.Leave += new System.EventHandler(this.edit_leave);
            this.edtDeltaLeft.Enter += new System.EventHandler(this.edit_enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.rightBorder_hole;
            this.pictureBox1.InitialImage = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.leftBorder_hole;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.topBorder_hole;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.ErrorImage = null;
            this.pictureBox4.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.bottomBorder_hole;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // butBorderTop
            // 
            resources.ApplyResources(this.butBorderTop, "butBorderTop");
            this.butBorderTop.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.TopBorderArrow;
            this.butBorderTop.Name = "butBorderTop";
            this.butBorderTop.TabStop = false;
            this.butBorderTop.CheckedChanged += new System.EventHandler(this.butBorderFrontBack_checkedChanged);
            // 
            // butBorderBot
            // 
            resources.ApplyResources(this.butBorderBot, "butBorderBot");
            this.butBorderBot.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.BottomBorderArrow;
            this.butBorderBot.Name = "butBorderBot";
            this.butBorderBot.TabStop = false;
            this.butBorderBot.CheckedChanged += new System.EventHandler(this.butBorderFrontBack_checkedChanged);
            // 
            // butBorderRight
            // 
            resources.ApplyResources(this.butBorderRight, "butBorderRight");
            this.butBorderRight.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.RightBorderArrow;
            this.butBorderRight.Name = "butBorderRight";
            this.butBorderRight.TabStop = false;
            this.butBorderRight.CheckedChanged += new System.EventHandler(this.butBorderSide_checkedChanged);
            // 
            // butBorderLeft
            // 
            resources.ApplyResources(this.butBorderLeft, "butBorderLeft");
            this.butBorderLeft.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.LeftBorderArrow;
            this.butBorderLeft.Name = "butBorderLeft";
            this.butBorderLeft.TabStop = false;
            this.butBorderLeft.CheckedChanged += new System.EventHandler(this.butBorderSide_checkedChanged);
            // 
            // grBoxCorner
            // 
            this.grBoxCorner.Controls.Add(this.cornersControl);
            resources.ApplyResources(this.grBoxCorner, "grBoxCorner");
            this.grBoxCorner.Name = "grBoxCorner";
            this.grBoxCorner.TabStop = false;
            // 
            // cornersControl
            // 
            resources.ApplyResources(this.cornersControl, "cornersControl");
            this.cornersControl.Name = "cornersControl";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // HoleGeometryCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grBoxCorner);
            this.Controls.Add(this.FrameBox);
            this.Name = "HoleGeometryCtrl";
            this.FrameBox.ResumeLayout(false);
            this.FrameBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.grBoxCorner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#region Class members

		public HoleGeometryCtrl()
		{
			InitializeComponent();

			// Cleared so that checkbox changes made by the user recenter the hole; setHole sets it
			// only while it fills in the controls.
			_internalSet		= false;
		}

		/// <summary>
		/// Initialize control and set board parameters 
		/// </summary>
		public virtual void setBoardParam(double boardX, double boardY)
		{
			// save board parameters
			m_boardX	= boardX;
			m_boardY	= boardY;
		}
		/// <summary>
		/// Obtain from GUI hole parameters
		/// </summary>
		public virtual void setHole(fo.BoardHole hole)
		{
			// Depends on m_boardX and m_boardY, so setBoardParam has to run first; the edit
			// handlers below write their results into m_hole.
			if (hole == null)
				throw new ApplicationException("hole == null");

			// it is needed to distinguish between hole loaded explicitly and between hole initialized internally.
			_internalSet = true;

			m_hole = hole;

			// A hole that reaches or passes the far board edge is reset with fresh corners and
			// centred at half size, e.g. a 600 x 400 board gives position 150, 100 and size 300 x
			// 200.
			if (m_hole.m_xPos + m_hole.m_xSize >= m_boardX || m_hole.m_yPos + m_hole.m_ySize >= m_boardY)
			{
				// create hole corners data structures
				m_hole._cnLB = new fo.Corner();
				m_hole._cnLT = new fo.Corner();
				m_hole._cnRT = new fo.Corner();
				m_hole._cnRB = new fo.Corner();

				// if corner of the hole is out of board since is enlarges borders, put hole in the center
				m_hole.m_xPos	= m_boardX / 4;
				m_hole.m_yPos	= m_boardY / 4;
				m_hole.m_xSize	= m_boardX / 2;
				m_hole.m_ySize	= m_boardY / 2;
			}

			// set corners
			this.cornersControl._cnLB._corner = m_hole._cnLB;
			this.cornersControl._cnLT._corner = m_hole._cnLT;
			this.cornersControl._cnRB._corner = m_hole._cnRB;
			this.cornersControl._cnRT._corner = m_hole._cnRT;

			// set sizes
			this.cornersControl.xSize = m_hole.m_xSize;
			this.cornersControl.ySize = m_hole.m_ySize;
			// Called after xSize and ySize are set, before the corners are checked and the editors
			// updated.
			this.cornersControl.OnInitMax();

			this.cornersControl.CheckCorners();
			this.cornersControl.updateEditors();

			// hole size

			sizeA.Text = drarebex.util.Round.round(m_hole.m_xSize, 1);
			sizeB.Text = drarebex.util.Round.round(m_hole.m_ySize, 1);

			// hole position

			m_deltaL = m_hole.m_xPos;
			// The right offset is what is left of the board width; e.g. board 600, xPos 100, xSize
			// 200 gives deltaL 100 and deltaR 300.
			m_deltaR = m_boardX - m_hole.m_xPos - m_hole.m_xSize;

			m_deltaB = m_hole.m_yPos;
			// Y is measured from the bottom edge: yPos is the bottom offset, and the top offset is
			// what remains above the hole.
			m_deltaT = m_boardY - m_hole.m_yPos - m_hole.m_ySize;

			edtDeltaLeft.Text		= drarebex.util.Round.round(m_deltaL, 1);
			edtDeltaRight.Text	= drarebex.util.Round.round(m_deltaR, 1);

			edtDeltaTop.Text		= drarebex.util.Round.round(m_deltaT, 1);
			edtDeltaBot.Text		= drarebex.util.Round.round(m_deltaB, 1);

			// hole snap

			// by default center in both directions
			if (m_hole.m_snapType == 0)
				m_hole.m_snapType = SNAP_LRCENTER | SNAP_TBCENTER;

			// first assume that delta distance always equals
			if ((m_hole.m_snapType & SNAP_LRCENTER) > 0)
			{
				// I have to check real hole position and deltas
				if (m_deltaL != m_deltaR)
				{
					// The centre flag is stored but the offsets differ, so the hole is treated as
					// snapped left; setting Checked fires butBorderSide_checkedChanged, which,
					// because _internalSet is true, only enables the editor and sets the bit,
					// without recentring.
					setLRSnapValue(true, false, false);
					butBorderLeft.Checked = true;
					butBorderRight.Checked = false;
				}
				else
				{
					butBorderLeft.Checked = (false);
					butBorderRight.Checked = (false);
					setLRSnapValue(false, false, true);
				}
			}
			else
			{
				// so it is a normal case
				butBorderLeft.Checked = (m_hole.m_snapType & SNAP_LEFT) > 0;
				// The checkbox handlers set the side bits, and setLRSnapValue then rewrites all
				// three bits to match the boxes, which also clears SNAP_LRCENTER.
				butBorderRight.Checked = (m_hole.m_snapType & SNAP_RIGHT) > 0;
				// enables irrelevant editboxes
				setLRSnapValue(butBorderLeft.Checked, butBorderRight.Checked, false);
			}

			// first assume that delta distance always equals
			if ((m_hole.m_snapType & SNAP_TBCENTER) > 0)
			{
				// I have to check real hole position and deltas
				if (m_deltaT != m_deltaB)
				{
					// Same fallback as the left/right case, except that here the hole is snapped
					// to the bottom edge.
					setTBSnapValue(false, true, false);
					butBorderBot.Checked = true;
					butBorderTop.Checked = false;
				}
				else
				{
					butBorderBot.Checked = (false);
					butBorderTop.Checked = (false);
					setTBSnapValue(false, false, true);
				}
			}
			else
			{
				// so it is a normal case
				butBorderTop.Checked = (m_hole.m_snapType & SNAP_TOP) > 0;
				butBorderBot.Checked = (m_hole.m_snapType & SNAP_BOTTOM) > 0;
				// enables irrelevant editboxes
				setTBSnapValue(butBorderTop.Checked, butBorderBot.Checked, false);
			}

			// From here on, unchecking both boxes of a pair recentres the hole on that axis.
			_internalSet = false;
		}

		/// <summary>
		/// Check if we lost focus from edit boxes
		/// </summary>
		public virtual bool leave()
		{
			// Returns false when the focused text box fails validation, in which case editLeave
			// has already moved focus back to it.
			if (this.ActiveControl is System.Windows.Forms.TextBox)
			{
				System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)this.ActiveControl;
				return this.editLeave(tb);
			}
			else
				return true;
		}

		/// <summary>
		/// Union all code in one place
		/// </summary>
		private void setLRSnapValue(bool l, bool r, bool c)
		{
			// Each call rewrites all three bits of the left/right group, so stale flags from an
			// earlier state do not remain.
			setBit(ref m_hole.m_snapType, SNAP_LEFT, l);
			setBit(ref m_hole.m_snapType, SNAP_RIGHT, r);
			setBit(ref m_hole.m_snapType, SNAP_LRCENTER, c);
		}
		private void setTBSnapValue(bool t, bool b, bool c)
		{
			setBit(ref m_hole.m_snapType, SNAP_TOP, t);
			setBit(ref m_hole.m_snapType, SNAP_BOTTOM, b);
			setBit(ref m_hole.m_snapType, SNAP_TBCENTER, c);
		}

		/// <summary>
		/// If all coners equal to each other
		/// </summary>
		/// <returns></returns>
		private bool compareCorner()
		{
			// True only when the left-bottom corner equals each of the other three, which by
			// transitivity of the equals check means all four match.
			return (m_hole._cnLB.equals(m_hole._cnLT) && m_hole._cnLB.equals(m_hole._cnRT) && m_hole._cnLB.equals(m_hole._cnRB));
		}


		/// <summary>
		/// Check if hole width is between the minimal size and the free board width
		/// </summary>
		/// <returns></returns>
		private string edtLeaveA(double val)
		{
			string strError = string.Empty; // empty string is success
			double min, max;

			// Width may not go below the corners' minimum, nor eat into snapped offsets; e.g.
			// board 600 with left snapped at 100 allows at most 500.
			min = cornersControl.MinSizeX;
			max = m_boardX - (butBorderLeft.Checked ? m_deltaL : 0) -
				(butBorderRight.Checked ? m_deltaR : 0);
			if (min > val || val > max)
			{
				strError = VAL_BETWEEN + drarebex.util.Round.round(min, 1) + AND + drarebex.util.Round.round(max, 1);
			}
			else
			{
				#region normal behavior

				// The left box is tested first; when both boxes are checked, sizeA is disabled by
				// the side handler, so this branch is the one that normally runs.
				if (butBorderLeft.Checked)
				{
					m_deltaR = m_boardX - m_deltaL - val;
					edtDeltaRight.Text = drarebex.util.Round.round(m_deltaR, 1);
				}
				else if (butBorderRight.Checked)
				{
					m_deltaL = m_boardX - m_deltaR - val;
					edtDeltaLeft.Text = drarebex.util.Round.round(m_deltaL, 1);
				}
				else
				{
					// Unsnapped holes stay centred: board 600, width 250 gives (600 - 250) / 2 =
					// 175 on both sides.
					m_deltaL = m_deltaR = drarebex.util.Round.roundDouble((m_boardX - val)/2, 1);
					edtDeltaLeft.Text = drarebex.util.Round.round(m_deltaL, 1);
					edtDeltaRight.Text = drarebex.util.Round.round(m_deltaR, 1);
				}
				#endregion
				// xPos always follows the left offset, so it has to be updated after the branch
				// above has settled m_deltaL.
				m_hole.m_xPos = m_deltaL;
				cornersControl.xSize = m_hole.m_xSize = val;
			}
			return strError;
		}

		/// <summary>
		/// Check if hole height is between the minimal size and the free board height
		/// </summary>
		/// <returns></returns>
		private string edtLeaveB(double val)
		{
			string strError = string.Empty; // empty string is success
			double min, max;

			// Mirrors edtLeaveA on the Y axis, using the top and bottom snaps and MinSizeY.
			min = cornersControl.MinSizeY;
			max = m_boardY - (butBorderTop.Checked ? m_deltaT : 0) -
				(butBorderBot.Checked ? m_deltaB : 0);
			if (min > val || val > max)
			{
				strError = VAL_BETWEEN + drarebex.util.Round.round(min, 1) + AND + drarebex.util.Round.round(max, 1);
			}
			else
			{
				#region normal hole behavior
				if (butBorderTop.Checked)
				{
					m_deltaB = m_boardY - m_deltaT - val;
					edtDeltaBot.Text = drarebex.util.Round.round(m_deltaB, 1);
				}
				else if (butBorderBot.Checked)
				{
					m_deltaT = m_boardY - m_deltaB - val;
					edtDeltaTop.Text = drarebex.util.Round.round(m_deltaT, 1);
				}
				else
				{
					m_deltaB = m_deltaT = drarebex.util.Round.roundDouble((m_boardY - val)/2, 1);
					edtDeltaTop.Text = drarebex.util.Round.round(m_deltaT, 1);
					edtDeltaBot.Text = drarebex.util.Round.round(m_deltaB, 1);
				}
				#endregion
				// The bottom offset is the Y position, and cornersControl is refreshed with the
				// new height through OnInitMax.
				m_hole.m_yPos = m_deltaB;
				cornersControl.ySize = m_hole.m_ySize = val;
				cornersControl.OnInitMax();
			}
			return strError;
		}

		/// <summary>
		/// Check a left or right offset and update the opposite offset or the hole width
		/// </summary>
		/// <returns></returns>
		private string edtLeaveLeftRight(System.Windows.Forms.TextBox edt, double val)
		{
			string strError = string.Empty; // empty string is success
			double max;

			// With the opposite side snapped, a new offset resizes the hole; without it, the hole
			// slides and the opposite offset absorbs the change.
			if (edt == edtDeltaLeft)
			{
				max = 0;

				if (butBorderRight.Checked)
				{
					// Leaves at least MinSizeX of width between this offset and the fixed opposite
					// offset.
					max = m_boardX - m_deltaR - cornersControl.MinSizeX;
					if (val <= max)
						cornersControl.xSize = m_hole.m_xSize = m_boardX - m_deltaR - val;
					sizeA.Text = drarebex.util.Round.round(m_hole.m_xSize, 1);
				}
				else
				{
					// The hole slides at its current width, and the 0.1 keeps the opposite offset
					// from reaching zero; e.g. board 600, width 200 gives max 399.9, and val 150
					// makes deltaR 250.
					max = m_boardX - m_hole.m_xSize - 0.1;
					if (val <= max)
						m_deltaR = m_boardX - val - m_hole.m_xSize;
					// The opposite editor is rewritten even when val is rejected, so it still
					// shows the unchanged m_deltaR.
					edtDeltaRight.Text = drarebex.util.Round.round(m_deltaR, 1);
				}

				if (val > max)
				{
					strError = VAL_BETWEEN + "0.0" + AND + drarebex.util.Round.round(max, 1);
				}
				else
				{
					m_deltaL = val;
				}
			}
			else if (edt == edtDeltaRight)
			{
				max = 0;
				if (butBorderLeft.Checked)
				{
					max = m_boardX - m_deltaL - cornersControl.MinSizeX;
					if (val <= max)
						m_hole.m_xSize = m_boardX - m_deltaL - val;
					sizeA.Text = drarebex.util.Round.round(m_hole.m_xSize, 1);
				}
				else
				{
					max = m_boardX - m_hole.m_xSize - 0.1;
					if (val <= max)
						m_deltaL = m_boardX - val - m_hole.m_xSize;
					edtDeltaLeft.Text = drarebex.util.Round.round(m_deltaL, 1);
				}

				if(val > max)
				{
					strError = VAL_BETWEEN + "0.0" + AND + drarebex.util.Round.round(max, 1);
				}
				else
				{
					m_deltaR = val;
				}
			}

			m_hole.m_xPos = m_deltaL;
			// On success the width is pushed to cornersControl; this also covers the right-offset
			// branch, which sets only m_hole.m_xSize.
			if (String.IsNullOrEmpty(strError))
				cornersControl.xSize = m_hole.m_xSize;

			return strError;
		}
		/// <summary>
		/// Check a top or bottom offset and update the opposite offset or the hole height
		/// </summary>
		/// <returns></returns>
		private string edtLeaveTopBot(System.Windows.Forms.TextBox edt, double val)
		{
			string strError = string.Empty; // empty string is success
			double max;

			// Y counterpart of edtLeaveLeftRight: a top or bottom offset resizes the hole when the
			// opposite side is snapped, and otherwise moves it.
			if (edt == edtDeltaTop)
			{
				max = 0;

				if (butBorderBot.Checked)
				{
					max = m_boardY - m_deltaB - cornersControl.MinSizeY;
					if (val <= max)
						cornersControl.ySize = m_hole.m_ySize = m_boardY - m_deltaB - val;
					sizeB.Text = drarebex.util.Round.round(m_hole.m_ySize, 1);
				}
				else
				{
					max = m_boardY - m_hole.m_ySize - 0.1;
					if (val <= max)
						m_deltaB = m_boardY - val - m_hole.m_ySize;
					edtDeltaBot.Text = drarebex.util.Round.round(m_deltaB, 1);
				}

				if (val > max)
				{
					strError = VAL_BETWEEN + "0.0" + AND + drarebex.util.Round.round(max, 1);
				}
				else
				{
					m_deltaT = val;
				}
			}
			else if (edt == edtDeltaBot)
			{
				max = 0;
				if (butBorderTop.Checked)
				{
					max = m_boardY - m_deltaT - cornersControl.MinSizeY;
					if (val <= max)
						cornersControl.ySize = m_hole.m_ySize = m_boardY - m_deltaT - val;
					sizeB.Text = drarebex.util.Round.round(m_hole.m_ySize, 1);
				}
				else
				{
					max = m_boardY - m_hole.m_ySize - 0.1;
					if (val <= max)
						m_deltaT = m_boardY - val - m_hole.m_ySize;
					edtDeltaTop.Text = drarebex.util.Round.round(m_deltaT, 1);
				}

				if(val > max)
				{
					strError = VAL_BETWEEN + "0.0" + AND + drarebex.util.Round.round(max, 1);
				}
				else
				{
					m_deltaB = val;
				}
			}

			// yPos follows the bottom offset whether or not the value was accepted; only on
			// success is the height passed to cornersControl with OnInitMax.
			m_hole.m_yPos = m_deltaB;
			if (String.IsNullOrEmpty(strError))
			{
				cornersControl.ySize = m_hole.m_ySize;
				cornersControl.OnInitMax();
			}
			return strError;
		}

		/// <summary>
		/// Set different colors to show that edit was disabled of enabled. It is only visual effect.
		/// </summary>
		private void setEditEnabled(System.Windows.Forms.TextBox edt, bool enabled)
		{
			// Disabled editors get the inactive border colour, so read-only offsets look different
			// from editable ones.
			edt.BackColor = (enabled) ? SystemColors.Window : SystemColors.InactiveBorder;
			edt.Enabled = enabled;
		}
		/// <summary>
		/// Called also from parent dialog.
		/// </summary>
		private bool editLeave(System.Windows.Forms.TextBox edt)
		{
			string strValue = edt.Text;
			ArithmeticParser ap = new ArithmeticParser();
			// The text is evaluated as an arithmetic expression, so input such as 100/2 is
			// accepted.
			double val = ap.Parse(strValue);
			if (!double.IsNaN(val) && val >= 0)
			{
				val = drarebex.util.Round.roundDouble(val, 1);
			}
			else
				val = 8.988465674311579e+307;

			string strError = string.Empty; // empty string is success

			#region choose edit control which leaves focus
			// Zero is rejected for every field, offsets included, before any validator runs.
			if (val == 0)
				strError = VAL_HIGHER + 0.1;
			else if (edt == sizeA)
				strError = edtLeaveA(val);
			else if (edt == sizeB)
				strError = edtLeaveB(val);
			else if (edt == edtDeltaLeft || edt == edtDeltaRight)
				strError = edtLeaveLeftRight(edt, val);
			else if (edt == edtDeltaTop || edt == edtDeltaBot)
				strError = edtLeaveTopBot(edt, val);
			#endregion

			#region Show error?
			bool close = true;
			if (!string.IsNullOrEmpty(strError))
			{
				// On error the field keeps focus with its text selected, and false tells the
				// caller to stay.
				this.ActiveControl = edt;
				edt.SelectAll();
				close = false; // moving to control that makes error (conflicting) - do not exit!
			}
			else
			{
				// On success the field is rewritten in its rounded form.
				edt.Text = drarebex.util.Round.round(val, 1);
			}
			// An empty message clears any earlier error icon on this field.
			errorProvider.SetError(edt, strError);
			#endregion

			return close;
		}
		private void setBit(ref int val, int bitVal, bool set)
		{
			// Setting ORs the bit in; clearing uses XOR only when the bit is present, so XOR never
			// turns it on; e.g. 96 with 32 cleared gives 64.
			if (set)
				val = val | bitVal;
			else if ((val & bitVal) > 0)
			{
				val = val ^ bitVal;
			}
		}


		#region Event handlers

		// my template returns object as sender and will return TextBox as sender
		private void edit_leave(object source, System.EventArgs e)
		{
			if (source is System.Windows.Forms.TextBox)
			{
				// The return value is dropped here; on failure editLeave has already moved focus
				// back to the field.
				editLeave((System.Windows.Forms.TextBox)source);
			}
		}
		// my template returns object as sender and will return TextBox as sender
		private void edit_enter(object source, System.EventArgs e)
		{
			if (source is System.Windows.Forms.TextBox)
			{
				((System.Windows.Forms.TextBox)source).SelectAll();
			}
		}



		// GUI side
		private void butBorderSide_checkedChanged(object source, System.EventArgs e)
		{
			// Each side box enables its own offset editor, and sizeA is disabled only when both
			// sides are snapped, because the two offsets then fix the width.
			if (!(source is System.Windows.Forms.CheckBox))
				return;
			if (source == butBorderLeft)
			{
				setEditEnabled(edtDeltaLeft, butBorderLeft.Checked);
				setBit(ref m_hole.m_snapType, SNAP_LEFT, butBorderLeft.Checked);
			}
			else if (source == butBorderRight)
			{
				setEditEnabled(edtDeltaRight, butBorderRight.Checked);
				setBit(ref m_hole.m_snapType, SNAP_RIGHT, butBorderRight.Checked);
			}
			setEditEnabled(sizeA, !(butBorderRight.Checked & butBorderLeft.Checked));

			// While setHole is filling the controls, only the enabled states and side bits are
			// updated.
			if (_internalSet)
				return;
			// With neither side snapped the hole is recentred; e.g. board 600, width 200 gives
			// offsets of 200 and 200.
			if(!butBorderRight.Checked && !butBorderLeft.Checked)
			{
				m_deltaL = m_deltaR = drarebex.util.Round.roundDouble((m_boardX - m_hole.m_xSize) / 2, 1);
				m_hole.m_xPos = m_deltaL;
				edtDeltaLeft.Text = drarebex.util.Round.round(m_deltaL, 1);
				edtDeltaRight.Text = drarebex.util.Round.round(m_deltaR, 1);
				setBit(ref m_hole.m_snapType, SNAP_LRCENTER, true);
			}
			else
			{
				setBit(ref m_hole.m_snapType, SNAP_LRCENTER, false);
			}

		}

		// GUI side
		private void butBorderFrontBack_checkedChanged(object source, System.EventArgs e)
		{
			// Top/bottom counterpart of butBorderSide_checkedChanged, acting on the Y offsets and
			// sizeB.
			if (!(source is System.Windows.Forms.CheckBox))
				return;
			System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox)source;
			if (chk == butBorderTop)
			{
				setEditEnabled(edtDeltaTop, butBorderTop.Checked);
				setBit(ref m_hole.m_snapType, SNAP_TOP, butBorderTop.Checked);
			}
			else if (chk == butBorderBot)
			{
				setEditEnabled(edtDeltaBot, butBorderBot.Checked);
				setBit(ref m_hole.m_snapType, SNAP_BOTTOM, butBorderBot.Checked);
			}
			setEditEnabled(sizeB, !(butBorderBot.Checked & butBorderTop.Checked));

			if (_internalSet)
				return;
			if(!butBorderBot.Checked && !butBorderTop.Checked)
			{
				m_deltaT = m_deltaB = drarebex.util.Round.roundDouble((m_boardY - m_hole.m_ySize) / 2, 1);
				// Both offsets are equal here, so yPos matches the bottom offset as it does
				// elsewhere.
				m_hole.m_yPos = m_deltaT;
				edtDeltaTop.Text = drarebex.util.Round.round(m_deltaT, 1);
				edtDeltaBot.Text = drarebex.util.Round.round(m_deltaB, 1);
				setBit(ref m_hole.m_snapType, SNAP_TBCENTER, true);
			}
			else
			{
				setBit(ref m_hole.m_snapType, SNAP_TBCENTER, false);
			}
		}


		#endregion

		#region Fields

		/// <summary>
		/// The hole being edited; setHole assigns it and every validator and checkbox handler
		/// updates its fields.
		/// </summary>
		private fo.BoardHole m_hole;

		// size of the board
		private double m_boardX;
		private double m_boardY;

		// real position offsets (may be disabled)
		private double m_deltaL;
		/// <summary>
		/// Edge distances kept so that left + xSize + right equals m_boardX, and bottom + ySize +
		/// top equals m_boardY.
		/// </summary>
		private double m_deltaR;
		private double m_deltaT;
		private double m_deltaB;

		/// <summary>
		/// True only inside setHole, so the checkbox handlers skip recentring while the initial
		/// state is applied.
		/// </summary>
		bool _internalSet;
		#endregion
		#endregion
	}
}
