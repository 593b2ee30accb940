/*
 * Provides a WinForms panel for editing the top, bottom, top-cover and bottom-cover settings of a
 * WardroabeCupe object. setParam copies the model's styles, material thicknesses, heights and
 * flags into private double fields and controls, clamping some heights on the way in, and getParam
 * writes the fields and control states back. Text boxes are parsed and checked when focus leaves
 * them, and OnLeave repeats that check so the panel cannot be left with invalid text. Check boxes
 * enable or disable their dependent controls. The thickness buttons open a modal material dialog
 * on the same model and then reload everything through setParam.
 */
namespace CyteRel.Plugins.Furniture {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	[ToolboxItem(true)]
	public class TopBotControl : System.Windows.Forms.UserControl, IFurControl  {
		/// <summary>
		/// Working copies of the edited values, held between setParam and getParam; setPrecision
		/// renders them into the text boxes and button captions, and the leave handlers update them
		/// from typed text.
		/// </summary>
		private double tcb, tct, bt, tt, bh, h, bcb, bct, deltaUp, deltaDown, topOver;
		/// <summary>
		/// Number of decimal places passed to Round.round wherever a value is shown, including in
		/// error messages.
		/// </summary>
		private int prec = 1;
		/// <summary>
		/// Model being edited; null until setParam(WardroabeCupe) is called, and setParam() does
		/// nothing while it or its _sec is null.
		/// </summary>
		private WardroabeCupe _wCupe;
		/// <summary>
		/// Editor context, handed unchanged to each material dialog.
		/// </summary>
		bCAD4.bCADEditor _ctxt = null;
		private fo.material.MatTreeNode _tree = null;
		/// <summary>
		/// Limits from setMaxValue; only h_max is read here, and a value of 0 or less turns its
		/// clamping off.
		/// </summary>
		private double h_max, w_max, d_max;

		/// <summary>
		/// The four buttons show thicknesses as their captions and open the material dialog instead
		/// of taking typed input.
		/// </summary>
		private System.Windows.Forms.Button btnTT;
		private System.Windows.Forms.Button btnBT;
		private System.Windows.Forms.Button btnBCT;
		private System.Windows.Forms.Button btnTCT;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Marks a text box with an error icon on bad input; the leave handlers clear it with an
		/// empty string on success.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox groupBox1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.PictureBox pictureBox4;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtBH;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButB1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButB2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButB3;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal EdgeButton edgeButCD;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtH;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.PictureBox pictureBox5;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblBCT_M;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblDeltaDown_M;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblBCB_M;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtDeltaDown;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox groupBox2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal EdgeButton edgeButCU;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblTCT_M;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblDeltaUp_M;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblTCB_M;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtDeltaUp;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButT1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButT2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButT3;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblDeltaUp;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblDeltaDown;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label6;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtTopOver;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblTCT;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.PictureBox pictureBox7;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtTCB;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label10;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label11;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblBCT;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtBCB;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.PictureBox pictureBox6;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label16;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label15;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxBCover;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox groupBox4;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxTCover;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox groupBox3;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblEdgeCU;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblEdgeCD;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxTopCeiling;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxBottomFloor;
		
		/// <summary>
		/// Disposes the designer container, which owns the error provider and tooltip.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//--
		public TopBotControl(bCAD4.bCADEditor ctxt) {
			// Controls must exist before setLanguage writes their texts, and setCheckBoxesWidth
			// must follow setLanguage because it measures the translated texts.
			InitializeComponent();

			setLanguage();
			setCheckBoxesWidth();

			_ctxt = ctxt;
			
			// tt, deltaUp, deltaDown and topOver are not set here and keep their default of 0
			// until setParam runs.
			tcb = 100; tct = 16; bt = 16; bh = 50; h = 100; bcb=100; bct=16; 
			_wCupe = null;
			// Writes the defaults into the text boxes with 3 decimals and stores 3 as the
			// precision.
			setPrecision(3);
			rButBotEnCtrl(true);

			// The designer starts both cover boxes checked, so unchecking them here raises their
			// change handlers and disables the cover fields; _wCupe is still null, so the edge
			// buttons are left alone.
			chBoxBCover.Checked = false;
			chBoxTCover.Checked = false;
		}

		private void setLanguage() {
			this.label16.Text = CupeMessage.MSG_MM;
			this.label10.Text = CupeMessage.MSG_MM;
			lblTCB_M.Text = CupeMessage.MSG_MM;
			lblDeltaUp_M.Text = CupeMessage.MSG_MM;
			lblTCT_M.Text = CupeMessage.MSG_MM;
			this.label11.Text = CupeMessage.MSG_MM;
			lblBCB_M.Text = CupeMessage.MSG_MM;
			lblDeltaDown_M.Text = CupeMessage.MSG_MM;
			lblBCT_M.Text = CupeMessage.MSG_MM;
			lblEdgeCU.Text = CupeMessage.MSG_EDGE;
			lblEdgeCD.Text = CupeMessage.MSG_EDGE;
			lblTCT.Text =CupeMessage.MSG_THICKNESS;
			lblBCT.Text = CupeMessage.MSG_THICKNESS;
			chBoxTopCeiling.Text = foStrings.ID_CEIL_APP;
			chBoxBottomFloor.Text = foStrings.ID_FLOOR_APP;
			label15.Text = foStrings.ID_CEIL_T;
			label6.Text = foStrings.ID_PEAK_REL;
			chBoxTCover.Text = foStrings.ID_DEC_COVER;
			chBoxBCover.Text = foStrings.ID_SOCLE;
			lblDeltaDown.Text = foStrings.ID_DIPPING;
			lblDeltaUp.Text = foStrings.ID_DIPPING;
			label2.Text = foStrings.ID_FLOOR_T;
		}

		private void setCheckBoxesWidth() {
			// Sizes each check box to fit its text: width = text width + control height (room for
			// the box glyph) + 5 pixels.
			Graphics g = this.chBoxTopCeiling.CreateGraphics();
			this.chBoxTopCeiling.Width = global::SupportClass.GraphicsManager.GetTextSize(g, this.chBoxTopCeiling.Font, this.chBoxTopCeiling.Text).X + this.chBoxTopCeiling.Height + 5;
			this.chBoxBottomFloor.Width = global::SupportClass.GraphicsManager.GetTextSize(g, this.chBoxBottomFloor.Font, this.chBoxBottomFloor.Text).X + this.chBoxBottomFloor.Height + 5;
			this.chBoxTCover.Width = global::SupportClass.GraphicsManager.GetTextSize(g, this.chBoxTCover.Font, this.chBoxTCover.Text).X + this.chBoxTCover.Height + 5;
			this.chBoxBCover.Width = global::SupportClass.GraphicsManager.GetTextSize(g, this.chBoxBCover.Font, this.chBoxBCover.Text).X + this.chBoxBCover.Height + 5;
			g.Dispose();
		}

		/// <summary>
		/// Always allows leaving; input is instead checked in OnLeave and the text box Leave
		/// handlers.
		/// </summary>
		public virtual bool canLeave() {
			return true;
		}
		
		public virtual string getErrorMessage() {
			return string.Empty;
		}
		
		public virtual void setMaxValue(double h, double w, double d) {
			h_max = h; w_max = w; d_max = d;
		}
		
		/// <summary>
		/// Stores the model and then loads it, so later calls to setParam() reuse the same object.
		/// </summary>
		public virtual void setParam(WardroabeCupe wCupe) {
			_wCupe = wCupe;
			
			setParam();
		}

		/// <summary>
		/// Edge types 1 and 2 count as having an edge whatever the material is; any other type has
		/// one only when an edge material is set.
		/// </summary>
		private bool haveEdge(fo.Material mat, int edgeType) {
			if ((edgeType == 2) || (edgeType == 1))
				return true;
			else
				return mat != null;
		}
		
		public virtual void setParam() {
			// Style values outside 1..3 leave the current radio selection unchanged.
			if (_wCupe == null || _wCupe._sec == null)	return;
			
			switch(_wCupe.topStyle) {
				case 1:		rButT1.Checked = true;		break;
				case 2:		rButT2.Checked = true;		break;
				case 3:		rButT3.Checked = true;		break;
			}
			// Each thickness comes from the part's material and its face and back materials, or
			// falls back to the model's general thickness when the part has no material.
			bct = _wCupe.botCoverMaterial == null ? _wCupe.thickness : 
				fo.material.MaterialUtil.getMaterialThickness(_wCupe.botCoverMaterial, _wCupe.faceBotCoverMaterial, _wCupe.backBotCoverMaterial);
			tct = _wCupe.topCoverMaterial == null ? _wCupe.thickness : 
				fo.material.MaterialUtil.getMaterialThickness(_wCupe.topCoverMaterial, _wCupe.faceTopCoverMaterial, _wCupe.backTopCoverMaterial);
			bt = _wCupe.botMaterial == null	? _wCupe.thickness : 
				fo.material.MaterialUtil.getMaterialThickness(_wCupe.botMaterial, _wCupe.faceBotMaterial, _wCupe.backBotMaterial);
			tt = _wCupe.materialTop == null	? _wCupe.thickness : 
				fo.material.MaterialUtil.getMaterialThickness(_wCupe.materialTop, _wCupe.faceMaterialTop, _wCupe.backMaterialTop);
			
			// The cover box stays unchecked and disabled when no top-cover material exists; the
			// handler is called directly because assigning an unchanged Checked value raises no
			// event, and it also copies the flag back into _wCupe.topCover.
			this.chBoxTCover.Checked = _wCupe.topCoverMaterial != null && _wCupe.topCover;
			this.chBoxTCover.Enabled = _wCupe.topCoverMaterial != null;
			this.chBoxTCover_checkedChanged(chBoxTCover, EventArgs.Empty);
			
			// Caps the top-cover height at half the cupe height; for example topCoverH 400 with
			// cupeH 600 gives 300.
			tcb = _wCupe.topCoverH;		tcb = tcb > _wCupe.cupeH / 2 ? _wCupe.cupeH / 2 : tcb;

			switch(_wCupe.bottomStyle) {
				case 1:		rButB1.Checked = true;		break;
				case 2:		rButB2.Checked = true;		break;
				case 3:		rButB3.Checked = true;		break;
			}
			// Same half-height cap for bh; h is capped only above the full cupe height, and then
			// drops to half of it, so floorLevel 700 with cupeH 600 gives 300 while 500 stays 500.
			bh = _wCupe.botFacet;					bh = bh > _wCupe.cupeH / 2 ? _wCupe.cupeH / 2 : bh;
			h = _wCupe.floorLevel;					h = h > _wCupe.cupeH ? _wCupe.cupeH / 2 : h;
			
			this.chBoxBCover.Checked = _wCupe.botCoverMaterial != null && _wCupe.botCover;
			this.chBoxBCover.Enabled = _wCupe.botCoverMaterial != null;
			this.chBoxBCover_checkStateChanged(chBoxBCover, EventArgs.Empty);

			// bcb is treated like h: above cupeH it becomes cupeH / 2.
			bcb = _wCupe.botCoverH;					bcb = bcb > _wCupe.cupeH ? _wCupe.cupeH / 2 : bcb;
			deltaUp = _wCupe.topLanding;
			deltaDown = _wCupe.botLanding;
			topOver = _wCupe.topCoverOverhang;		

			edgeButCU.setEdge(_wCupe.topCoverEdges);
			edgeButCD.setEdge(_wCupe.botCoverEdges);
			
			// Handlers are called explicitly for the same reason as the cover boxes, so that the
			// enabled state matches the loaded flags.
			chBoxTopCeiling.Checked = _wCupe.create_ceiling;
			chBoxTopCeiling_checkedChanged(chBoxTopCeiling, EventArgs.Empty);
			chBoxBottomFloor.Checked = _wCupe.create_floor;
			chBoxBottomFloor_checkedChanged(chBoxBottomFloor, EventArgs.Empty);
			
			// Refreshes every text box and caption from the newly loaded fields, using the current
			// precision.
			setPrecision(prec);
		}
		
		/// <summary>
		/// Requires _wCupe to be set. Writes back the last parsed field values, so text still in a
		/// box that has not yet lost focus is not included. Any style other than the first two
		/// buttons is stored as 3.
		/// </summary>
		public virtual void getParam() {
			_wCupe.topCoverEdges = edgeButCU.getEdge();
			_wCupe.botCoverEdges = edgeButCD.getEdge();

			if (rButT1.Checked)				_wCupe.topStyle = 1;
			else if (rButT2.Checked)		_wCupe.topStyle = 2;
			else							_wCupe.topStyle = 3;			
			_wCupe.topCover = chBoxTCover.Checked;
			_wCupe.topCoverH = tcb;
			// Cover and top/bottom thicknesses go back as they were derived from the materials;
			// this panel has no field for typing them.
			_wCupe.topCoverT = tct;
			_wCupe.topThickness = tt;

			if (rButB1.Checked)				_wCupe.bottomStyle = 1;
			else if (rButB2.Checked)		_wCupe.bottomStyle = 2;
			else							_wCupe.bottomStyle = 3;
			_wCupe.botFacet = bh;
			_wCupe.floorLevel = h;
			_wCupe.botThickness = bt;
			_wCupe.botCover = chBoxBCover.Checked;
			_wCupe.botCoverH = bcb;
			_wCupe.botCoverT = bct;
			_wCupe.topLanding = deltaUp;
			_wCupe.botLanding = deltaDown;
			_wCupe.topCoverOverhang = topOver;
			
			_wCupe.create_ceiling = chBoxTopCeiling.Checked;
			_wCupe.create_floor = chBoxBottomFloor.Checked;
		}
		
		//--
		private void showMessage(string message, TextBox edt) {
			// Returns focus to the box and selects its text so the user can retype, and puts the
			// message beside it.
			edt.Focus();
			edt.SelectAll();
			errorProvider.SetError(edt, message);
		}
		
		public virtual void setPrecision(int prec) {
			// A negative precision is ignored and the old one is kept.
			if (prec < 0)		return;
			this.prec = prec;
			
			edtTCB.Text = drarebex.util.Round.round(tcb, prec);				btnTCT.Text = drarebex.util.Round.round(tct, prec);
			btnBT.Text = drarebex.util.Round.round(bt, prec);				btnTT.Text = drarebex.util.Round.round(tt, prec);
			edtBH.Text = drarebex.util.Round.round(bh, prec);				edtH.Text = drarebex.util.Round.round(h, prec);
			edtBCB.Text = drarebex.util.Round.round(bcb, prec);				btnBCT.Text = drarebex.util.Round.round(bct, prec);
			
			edtDeltaUp.Text = drarebex.util.Round.round(deltaUp, prec);		edtDeltaDown.Text = drarebex.util.Round.round(deltaDown, prec);
			edtTopOver.Text = drarebex.util.Round.round(topOver, prec);
		}
		
		private void enabledEdit(Control edt, bool en) {
			// Disabled edits get the control colour so they look inactive, not just read-only.
			edt.BackColor = en ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
			edt.Enabled = en;
		}

		private void rButBotEnCtrl(bool en) {
			enabledEdit(edtBH, en);
			enabledEdit(edtH, en);
		}

		//--
		private bool edtDoubleZeroLeave(object source) {
			// Evaluates the text as an arithmetic expression; NaN or a negative result is rejected
			// and the stored field keeps its old value. edtDeltaUp is also capped by
			// _wCupe.secDelta: with secDelta 20, typing 25 shows an error quoting 20 and leaves
			// deltaUp unchanged.
			TextBox edt = source as TextBox;
			if (edt == null)	return false;
			
			string s = edt.Text;
			drarebex.ui.ArithmeticParser ae = new drarebex.ui.ArithmeticParser();
			double d = ae.Parse(s);
			if (!Double.IsNaN(d)) {
				if (d < 0) {
					showMessage(CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(0, prec) + '.', edt);
					return false;
				}
				
				if (edt == edtBH)					bh = d;
				else if (edt == edtDeltaUp)  {
					if (_wCupe.secDelta < d) {
						showMessage(CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(_wCupe.secDelta, prec) + '.', edt);
						return false;
					}
					deltaUp = d;
				} else if (edt == edtDeltaDown)		deltaDown = d;
				else if (edt == edtTopOver)			topOver = d;
					
				// On success the text is reformatted to the current precision, so "5+2.5" becomes
				// "7.500" at precision 3.
				edt.Text = drarebex.util.Round.round(d, prec);
			} else {
				showMessage(CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(0, prec) + '.', edt);
				return false;
			}
			errorProvider.SetError(edt, string.Empty);
			return true;
		}
		
		/// <summary>
		/// Like edtDoubleZeroLeave but only NaN is rejected. Values above h_max are silently
		/// clamped when h_max &gt; 0: with h_max 2400, typing "2000+600" stores and shows 2400.
		/// </summary>
		private bool edtDoubleLeave(object source) {
			TextBox edt = source as TextBox;
			if (edt == null)	return false;
			
			string s = edt.Text;
			drarebex.ui.ArithmeticParser ae = new drarebex.ui.ArithmeticParser();
			double d = ae.Parse(s);
			if (!Double.IsNaN(d)) {
				if (edt == this.edtTCB)   {
					if (h_max > 0 && d > h_max)	d = h_max;
					tcb = d;
				} else if (edt == edtH) {
					if (h_max > 0 && d > h_max)	d = h_max;
					h = d;
				} else if (edt == edtBCB) {
					if (h_max > 0 && d > h_max)	d = h_max;
					bcb = d;
				}
				
				edt.Text = drarebex.util.Round.round(d, prec);
			} else {
				showMessage(CupeMessage.MSG_ENTER_HIGH + drarebex.util.Round.round(0, prec) + '.', edt);
				return false;
			}
			errorProvider.SetError(edt, string.Empty);
			return true;
		}

		private void chBoxTCover_checkedChanged(object source, EventArgs e) {
			// Switches the top-cover fields and labels; the edge button is enabled only when the
			// box is checked and haveEdge reports an edge for the top-cover material.
			bool en = chBoxTCover.Checked;
			enabledEdit(edtTCB, en);
			btnTCT.Enabled = en;
			enabledEdit(edtDeltaUp, en);
			lblTCT.Enabled = en;
			lblDeltaUp.Enabled = en;
			lblTCB_M.Enabled = en;
			lblTCT_M.Enabled = en;
			lblDeltaUp_M.Enabled = en;
			if (_wCupe != null) {
				// Unlike the bottom-cover handler, this one copies the flag straight into the
				// model.
				_wCupe.topCover = chBoxTCover.Checked;
				edgeButCU.Enabled = haveEdge(_wCupe.edgeTopCoverMaterial, _wCupe.m_eMatTopCoverType) ? en : false;
				lblEdgeCU.Enabled = edgeButCU.Enabled;
			}
		}

		private void chBoxBCover_checkStateChanged(object source, EventArgs e) {
			// Bottom-cover counterpart of chBoxTCover_checkedChanged; the model's botCover flag is
			// written only by getParam.
			bool en = chBoxBCover.Checked;
			enabledEdit(edtBCB, en);
			btnBCT.Enabled = en;
			enabledEdit(edtDeltaDown, en);
			lblBCB_M.Enabled = en;
			lblDeltaDown.Enabled = en;
			lblBCT.Enabled = en;
			lblDeltaDown_M.Enabled = en;
			lblBCT_M.Enabled = en;
			if (_wCupe != null) {
				edgeButCD.Enabled = haveEdge(_wCupe.edgeBotCoverMaterial, _wCupe.m_eMatBotCoverType) ? en : false;
				lblEdgeCD.Enabled = edgeButCD.Enabled;
			}
		}
		
		private void rButB3_checkedChanged(object source, System.EventArgs e) {
			// Bottom style 3 disables the bh and h edits; the other two styles enable them.
			rButBotEnCtrl(!rButB3.Checked);
		}

		private void edtDouble_leave(object source, System.EventArgs e) {
			// The result is discarded; on failure the error icon stays and focus has already moved
			// back to the box.
			edtDoubleLeave(source);
		}
		private void edtZero_leave(object source, System.EventArgs e) {
			edtDoubleZeroLeave(source);
		}
		private void edit_enter(object source, System.EventArgs e) {
			// Selects the whole text on entry so typing replaces the old value.
			TextBox edt = source as TextBox;
			if (edt != null)
				edt.SelectAll();
		}
		
		protected override void OnLeave(EventArgs e) {
			// Repeats the check on the text box that holds focus when the whole panel loses focus;
			// on failure focus is kept and base.OnLeave is skipped, so this control's Leave event
			// is not raised.
			Control c = this.ActiveControl;
			if (c is TextBox) {
				// These four boxes use the non-negative rule; every other text box uses the h_max
				// clamping rule.
				if (c == edtBH || c == edtDeltaUp || c == edtDeltaDown || c == edtTopOver) {
					if (!edtDoubleZeroLeave(c))	{ this.Focus(); return; }
				} else {
					if (!edtDoubleLeave(c))		{ this.Focus(); return; }
				}
			}

			base.OnLeave (e);
		}
		
		private void chBoxTopCeiling_checkedChanged(object source, System.EventArgs e) {
			// The ceiling box switches the top style buttons, the top thickness button and the
			// top-overhang edit.
			bool en = chBoxTopCeiling.Checked;
			rButT1.Enabled = en;
			rButT2.Enabled = en;
			rButT3.Enabled = en;
			label15.Enabled = en;
			btnTT.Enabled = en;
			label16.Enabled = en;
			label6.Enabled = en;
			enabledEdit(edtTopOver, en);
			label10.Enabled = en;
		}

		private void chBoxBottomFloor_checkedChanged(object source, System.EventArgs e) {
			// The floor box switches the bottom style buttons, the bottom thickness button and
			// edtH, but not edtBH.
			bool en = chBoxBottomFloor.Checked;
			rButB1.Enabled = en;
			rButB2.Enabled = en;
			pictureBox5.Enabled = en;
			enabledEdit(edtH, en);
			rButB3.Enabled = en;
			label2.Enabled = en;
			btnBT.Enabled = en;
			label11.Enabled = en;
		}

		/// <summary>
		/// Tree handed to each material dialog opened later.
		/// </summary>
		public virtual void setMatTreeNode(fo.material.MatTreeNode tree) {
			_tree = tree;
		}
		
		private void OnMaterialButton(int index) {
			// The modal dialog edits the part chosen by index directly on _wCupe; setParam
			// afterwards reloads the thicknesses, the cover enable states and the other fields
			// from the changed model.
			MatControlPartForm mtf = new MatControlPartForm(index);
			mtf.setContext(_ctxt);
			mtf.setMatTreeNode(_tree);
			mtf.setParam(_wCupe);
			mtf.ShowDialog();
			setParam();
		}

		void OnbtnTT(object sender, System.EventArgs e) {
			// Each thickness button passes its own part index to the shared material dialog
			// routine.
			OnMaterialButton(2);
		}

		void OnbtnTCT(object sender, System.EventArgs e) {
			OnMaterialButton(5);
		}

		void OnbtnBT(object sender, System.EventArgs e) {
			OnMaterialButton(3);
		}

		void OnbtnBCT(object sender, System.EventArgs e) {
			OnMaterialButton(6);
		}
		
		/// <summary>
		/// Designer-built layout: positions, images and resource strings come from the resource
		/// manager, and this method also attaches the Leave, Enter, Click and change handlers used
		/// above. setLanguage later overwrites the texts of several labels and check boxes.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopBotControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnBT = new System.Windows.Forms.Button();
			this.chBoxBottomFloor = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.edtH = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.rButB3 = new System.Windows.Forms.RadioButton();
			this.rButB2 = new System.Windows.Forms.RadioButton();
			this.rButB1 = new System.Windows.Forms.RadioButton();
			this.edtBH = new System.Windows.Forms.TextBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.lblBCT_M = new System.Windows.Forms.Label();
			this.lblDeltaDown_M = new System.Windows.Forms.Label();
			this.lblBCB_M = new System.Windows.Forms.Label();
			this.edtDeltaDown = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnTT = new System.Windows.Forms.Button();
			this.chBoxTopCeiling = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.edtTopOver = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.rButT3 = new System.Windows.Forms.RadioButton();
			this.rButT2 = new System.Windows.Forms.RadioButton();
			this.rButT1 = new System.Windows.Forms.RadioButton();
			this.lblTCT_M = new System.Windows.Forms.Label();
			this.lblDeltaUp_M = new System.Windows.Forms.Label();
			this.lblTCB_M = new System.Windows.Forms.Label();
			this.edtDeltaUp = new System.Windows.Forms.TextBox();
			this.lblDeltaUp = new System.Windows.Forms.Label();
			this.lblDeltaDown = new System.Windows.Forms.Label();
			this.lblTCT = new System.Windows.Forms.Label();
			this.edtTCB = new System.Windows.Forms.TextBox();
			this.lblBCT = new System.Windows.Forms.Label();
			this.edtBCB = new System.Windows.Forms.TextBox();
			this.chBoxBCover = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btnBCT = new System.Windows.Forms.Button();
			this.lblEdgeCD = new System.Windows.Forms.Label();
			this.edgeButCD = new EdgeButton();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.chBoxTCover = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnTCT = new System.Windows.Forms.Button();
			this.lblEdgeCU = new System.Windows.Forms.Label();
			this.edgeButCU = new EdgeButton();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.btnBT);
			this.groupBox1.Controls.Add(this.chBoxBottomFloor);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.pictureBox5);
			this.groupBox1.Controls.Add(this.edtH);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.rButB3);
			this.groupBox1.Controls.Add(this.rButB2);
			this.groupBox1.Controls.Add(this.rButB1);
			this.groupBox1.Controls.Add(this.edtBH);
			this.groupBox1.Controls.Add(this.pictureBox4);
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// btnBT
			// 
			this.btnBT.AccessibleDescription = null;
			this.btnBT.AccessibleName = null;
			resources.ApplyResources(this.btnBT, "btnBT");
			this.btnBT.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBT, resources.GetString("btnBT.Error"));
			this.btnBT.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBT, ((int)(resources.GetObject("btnBT.IconPadding"))));
			this.btnBT.Name = "btnBT";
			this.toolTip.SetToolTip(this.btnBT, resources.GetString("btnBT.ToolTip"));
			this.btnBT.UseVisualStyleBackColor = true;
			this.btnBT.Click += new System.EventHandler(this.OnbtnBT);
			// 
			// chBoxBottomFloor
			// 
			this.chBoxBottomFloor.AccessibleDescription = null;
			this.chBoxBottomFloor.AccessibleName = null;
			resources.ApplyResources(this.chBoxBottomFloor, "chBoxBottomFloor");
			this.chBoxBottomFloor.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxBottomFloor, resources.GetString("chBoxBottomFloor.Error"));
			this.chBoxBottomFloor.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxBottomFloor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBottomFloor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxBottomFloor, ((int)(resources.GetObject("chBoxBottomFloor.IconPadding"))));
			this.chBoxBottomFloor.Name = "chBoxBottomFloor";
			this.toolTip.SetToolTip(this.chBoxBottomFloor, resources.GetString("chBoxBottomFloor.ToolTip"));
			this.chBoxBottomFloor.CheckedChanged += new System.EventHandler(this.chBoxBottomFloor_checkedChanged);
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.errorProvider.SetError(this.label11, resources.GetString("label11.Error"));
			this.label11.Font = null;
			this.errorProvider.SetIconAlignment(this.label11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
			this.label11.Name = "label11";
			this.toolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// 
			// pictureBox5
			// 
			this.pictureBox5.AccessibleDescription = null;
			this.pictureBox5.AccessibleName = null;
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox5, resources.GetString("pictureBox5.Error"));
			this.pictureBox5.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox5, ((int)(resources.GetObject("pictureBox5.IconPadding"))));
			this.pictureBox5.Image = global::wardrobe_cupe.Properties.Resources.floor;
			this.pictureBox5.ImageLocation = null;
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
			// 
			// edtH
			// 
			this.edtH.AcceptsReturn = true;
			this.edtH.AccessibleDescription = null;
			this.edtH.AccessibleName = null;
			resources.ApplyResources(this.edtH, "edtH");
			this.edtH.BackgroundImage = null;
			this.errorProvider.SetError(this.edtH, resources.GetString("edtH.Error"));
			this.edtH.Font = null;
			this.errorProvider.SetIconAlignment(this.edtH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtH.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtH, ((int)(resources.GetObject("edtH.IconPadding"))));
			this.edtH.Name = "edtH";
			this.toolTip.SetToolTip(this.edtH, resources.GetString("edtH.ToolTip"));
			this.edtH.Leave += new System.EventHandler(this.edtDouble_leave);
			this.edtH.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = null;
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// rButB3
			// 
			this.rButB3.AccessibleDescription = null;
			this.rButB3.AccessibleName = null;
			resources.ApplyResources(this.rButB3, "rButB3");
			this.rButB3.BackgroundImage = null;
			this.errorProvider.SetError(this.rButB3, resources.GetString("rButB3.Error"));
			this.rButB3.Font = null;
			this.errorProvider.SetIconAlignment(this.rButB3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButB3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButB3, ((int)(resources.GetObject("rButB3.IconPadding"))));
			this.rButB3.Image = global::wardrobe_cupe.Properties.Resources.Bottom_2;
			this.rButB3.Name = "rButB3";
			this.toolTip.SetToolTip(this.rButB3, resources.GetString("rButB3.ToolTip"));
			this.rButB3.CheckedChanged += new System.EventHandler(this.rButB3_checkedChanged);
			// 
			// rButB2
			// 
			this.rButB2.AccessibleDescription = null;
			this.rButB2.AccessibleName = null;
			resources.ApplyResources(this.rButB2, "rButB2");
			this.rButB2.BackgroundImage = null;
			this.errorProvider.SetError(this.rButB2, resources.GetString("rButB2.Error"));
			this.rButB2.Font = null;
			this.errorProvider.SetIconAlignment(this.rButB2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButB2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButB2, ((int)(resources.GetObject("rButB2.IconPadding"))));
			this.rButB2.Image = global::wardrobe_cupe.Properties.Resources.Bottom_1;
			this.rButB2.Name = "rButB2";
			this.toolTip.SetToolTip(this.rButB2, resources.GetString("rButB2.ToolTip"));
			// 
			// rButB1
			// 
			this.rButB1.AccessibleDescription = null;
			this.rButB1.AccessibleName = null;
			resources.ApplyResources(this.rButB1, "rButB1");
			this.rButB1.BackgroundImage = null;
			this.rButB1.Checked = true;
			this.errorProvider.SetError(this.rButB1, resources.GetString("rButB1.Error"));
			this.rButB1.Font = null;
			this.errorProvider.SetIconAlignment(this.rButB1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButB1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButB1, ((int)(resources.GetObject("rButB1.IconPadding"))));
			this.rButB1.Image = global::wardrobe_cupe.Properties.Resources.Bottom_0;
			this.rButB1.Name = "rButB1";
			this.rButB1.TabStop = true;
			this.toolTip.SetToolTip(this.rButB1, resources.GetString("rButB1.ToolTip"));
			// 
			// edtBH
			// 
			this.edtBH.AcceptsReturn = true;
			this.edtBH.AccessibleDescription = null;
			this.edtBH.AccessibleName = null;
			resources.ApplyResources(this.edtBH, "edtBH");
			this.edtBH.BackgroundImage = null;
			this.errorProvider.SetError(this.edtBH, resources.GetString("edtBH.Error"));
			this.edtBH.Font = null;
			this.errorProvider.SetIconAlignment(this.edtBH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBH.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtBH, ((int)(resources.GetObject("edtBH.IconPadding"))));
			this.edtBH.Name = "edtBH";
			this.toolTip.SetToolTip(this.edtBH, resources.GetString("edtBH.ToolTip"));
			this.edtBH.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtBH.Enter += new System.EventHandler(this.edit_enter);
			// 
			// pictureBox4
			// 
			this.pictureBox4.AccessibleDescription = null;
			this.pictureBox4.AccessibleName = null;
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox4, resources.GetString("pictureBox4.Error"));
			this.pictureBox4.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox4, ((int)(resources.GetObject("pictureBox4.IconPadding"))));
			this.pictureBox4.Image = global::wardrobe_cupe.Properties.Resources.Edge_H;
			this.pictureBox4.ImageLocation = null;
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
			// 
			// lblBCT_M
			// 
			this.lblBCT_M.AccessibleDescription = null;
			this.lblBCT_M.AccessibleName = null;
			resources.ApplyResources(this.lblBCT_M, "lblBCT_M");
			this.errorProvider.SetError(this.lblBCT_M, resources.GetString("lblBCT_M.Error"));
			this.lblBCT_M.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBCT_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBCT_M.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblBCT_M, ((int)(resources.GetObject("lblBCT_M.IconPadding"))));
			this.lblBCT_M.Name = "lblBCT_M";
			this.toolTip.SetToolTip(this.lblBCT_M, resources.GetString("lblBCT_M.ToolTip"));
			// 
			// lblDeltaDown_M
			// 
			this.lblDeltaDown_M.AccessibleDescription = null;
			this.lblDeltaDown_M.AccessibleName = null;
			resources.ApplyResources(this.lblDeltaDown_M, "lblDeltaDown_M");
			this.errorProvider.SetError(this.lblDeltaDown_M, resources.GetString("lblDeltaDown_M.Error"));
			this.lblDeltaDown_M.Font = null;
			this.errorProvider.SetIconAlignment(this.lblDeltaDown_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDeltaDown_M.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblDeltaDown_M, ((int)(resources.GetObject("lblDeltaDown_M.IconPadding"))));
			this.lblDeltaDown_M.Name = "lblDeltaDown_M";
			this.toolTip.SetToolTip(this.lblDeltaDown_M, resources.GetString("lblDeltaDown_M.ToolTip"));
			// 
			// lblBCB_M
			// 
			this.lblBCB_M.AccessibleDescription = null;
			this.lblBCB_M.AccessibleName = null;
			resources.ApplyResources(this.lblBCB_M, "lblBCB_M");
			this.errorProvider.SetError(this.lblBCB_M, resources.GetString("lblBCB_M.Error"));
			this.lblBCB_M.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBCB_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBCB_M.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblBCB_M, ((int)(resources.GetObject("lblBCB_M.IconPadding"))));
			this.lblBCB_M.Name = "lblBCB_M";
			this.toolTip.SetToolTip(this.lblBCB_M, resources.GetString("lblBCB_M.ToolTip"));
			// 
			// edtDeltaDown
			// 
			this.edtDeltaDown.AcceptsReturn = true;
			this.edtDeltaDown.AccessibleDescription = null;
			this.edtDeltaDown.AccessibleName = null;
			resources.ApplyResources(this.edtDeltaDown, "edtDeltaDown");
			this.edtDeltaDown.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDeltaDown, resources.GetString("edtDeltaDown.Error"));
			this.edtDeltaDown.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDeltaDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaDown.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDeltaDown, ((int)(resources.GetObject("edtDeltaDown.IconPadding"))));
			this.edtDeltaDown.Name = "edtDeltaDown";
			this.toolTip.SetToolTip(this.edtDeltaDown, resources.GetString("edtDeltaDown.ToolTip"));
			this.edtDeltaDown.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtDeltaDown.Enter += new System.EventHandler(this.edit_enter);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.btnTT);
			this.groupBox2.Controls.Add(this.chBoxTopCeiling);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.edtTopOver);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.rButT3);
			this.groupBox2.Controls.Add(this.rButT2);
			this.groupBox2.Controls.Add(this.rButT1);
			this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
			this.groupBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// btnTT
			// 
			this.btnTT.AccessibleDescription = null;
			this.btnTT.AccessibleName = null;
			resources.ApplyResources(this.btnTT, "btnTT");
			this.btnTT.BackgroundImage = null;
			this.errorProvider.SetError(this.btnTT, resources.GetString("btnTT.Error"));
			this.btnTT.Font = null;
			this.errorProvider.SetIconAlignment(this.btnTT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnTT, ((int)(resources.GetObject("btnTT.IconPadding"))));
			this.btnTT.Name = "btnTT";
			this.toolTip.SetToolTip(this.btnTT, resources.GetString("btnTT.ToolTip"));
			this.btnTT.UseVisualStyleBackColor = true;
			this.btnTT.Click += new System.EventHandler(this.OnbtnTT);
			// 
			// chBoxTopCeiling
			// 
			this.chBoxTopCeiling.AccessibleDescription = null;
			this.chBoxTopCeiling.AccessibleName = null;
			resources.ApplyResources(this.chBoxTopCeiling, "chBoxTopCeiling");
			this.chBoxTopCeiling.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxTopCeiling, resources.GetString("chBoxTopCeiling.Error"));
			this.chBoxTopCeiling.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxTopCeiling, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxTopCeiling.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxTopCeiling, ((int)(resources.GetObject("chBoxTopCeiling.IconPadding"))));
			this.chBoxTopCeiling.Name = "chBoxTopCeiling";
			this.toolTip.SetToolTip(this.chBoxTopCeiling, resources.GetString("chBoxTopCeiling.ToolTip"));
			this.chBoxTopCeiling.CheckedChanged += new System.EventHandler(this.chBoxTopCeiling_checkedChanged);
			// 
			// label16
			// 
			this.label16.AccessibleDescription = null;
			this.label16.AccessibleName = null;
			resources.ApplyResources(this.label16, "label16");
			this.errorProvider.SetError(this.label16, resources.GetString("label16.Error"));
			this.label16.Font = null;
			this.errorProvider.SetIconAlignment(this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label16, ((int)(resources.GetObject("label16.IconPadding"))));
			this.label16.Name = "label16";
			this.toolTip.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
			// 
			// label15
			// 
			this.label15.AccessibleDescription = null;
			this.label15.AccessibleName = null;
			resources.ApplyResources(this.label15, "label15");
			this.errorProvider.SetError(this.label15, resources.GetString("label15.Error"));
			this.label15.Font = null;
			this.errorProvider.SetIconAlignment(this.label15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label15.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label15, ((int)(resources.GetObject("label15.IconPadding"))));
			this.label15.Name = "label15";
			this.toolTip.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.errorProvider.SetError(this.label10, resources.GetString("label10.Error"));
			this.label10.Font = null;
			this.errorProvider.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
			this.label10.Name = "label10";
			this.toolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// edtTopOver
			// 
			this.edtTopOver.AcceptsReturn = true;
			this.edtTopOver.AccessibleDescription = null;
			this.edtTopOver.AccessibleName = null;
			resources.ApplyResources(this.edtTopOver, "edtTopOver");
			this.edtTopOver.BackgroundImage = null;
			this.errorProvider.SetError(this.edtTopOver, resources.GetString("edtTopOver.Error"));
			this.edtTopOver.Font = null;
			this.errorProvider.SetIconAlignment(this.edtTopOver, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTopOver.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtTopOver, ((int)(resources.GetObject("edtTopOver.IconPadding"))));
			this.edtTopOver.Name = "edtTopOver";
			this.toolTip.SetToolTip(this.edtTopOver, resources.GetString("edtTopOver.ToolTip"));
			this.edtTopOver.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtTopOver.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
			this.label6.Font = null;
			this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
			this.label6.Name = "label6";
			this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// rButT3
			// 
			this.rButT3.AccessibleDescription = null;
			this.rButT3.AccessibleName = null;
			resources.ApplyResources(this.rButT3, "rButT3");
			this.rButT3.BackgroundImage = null;
			this.errorProvider.SetError(this.rButT3, resources.GetString("rButT3.Error"));
			this.rButT3.Font = null;
			this.errorProvider.SetIconAlignment(this.rButT3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButT3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButT3, ((int)(resources.GetObject("rButT3.IconPadding"))));
			this.rButT3.Image = global::wardrobe_cupe.Properties.Resources.top3;
			this.rButT3.Name = "rButT3";
			this.toolTip.SetToolTip(this.rButT3, resources.GetString("rButT3.ToolTip"));
			// 
			// rButT2
			// 
			this.rButT2.AccessibleDescription = null;
			this.rButT2.AccessibleName = null;
			resources.ApplyResources(this.rButT2, "rButT2");
			this.rButT2.BackgroundImage = null;
			this.errorProvider.SetError(this.rButT2, resources.GetString("rButT2.Error"));
			this.rButT2.Font = null;
			this.errorProvider.SetIconAlignment(this.rButT2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButT2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButT2, ((int)(resources.GetObject("rButT2.IconPadding"))));
			this.rButT2.Image = global::wardrobe_cupe.Properties.Resources.top2;
			this.rButT2.Name = "rButT2";
			this.toolTip.SetToolTip(this.rButT2, resources.GetString("rButT2.ToolTip"));
			// 
			// rButT1
			// 
			this.rButT1.AccessibleDescription = null;
			this.rButT1.AccessibleName = null;
			resources.ApplyResources(this.rButT1, "rButT1");
			this.rButT1.BackgroundImage = null;
			this.rButT1.Checked = true;
			this.errorProvider.SetError(this.rButT1, resources.GetString("rButT1.Error"));
			this.rButT1.Font = null;
			this.errorProvider.SetIconAlignment(this.rButT1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButT1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButT1, ((int)(resources.GetObject("rButT1.IconPadding"))));
			this.rButT1.Image = global::wardrobe_cupe.Properties.Resources.top1;
			this.rButT1.Name = "rButT1";
			this.rButT1.TabStop = true;
			this.toolTip.SetToolTip(this.rButT1, resources.GetString("rButT1.ToolTip"));
			// 
			// lblTCT_M
			// 
			this.lblTCT_M.AccessibleDescription = null;
			this.lblTCT_M.AccessibleName = null;
			resources.ApplyResources(this.lblTCT_M, "lblTCT_M");
			this.errorProvider.SetError(this.lblTCT_M, resources.GetString("lblTCT_M.Error"));
			this.lblTCT_M.Font = null;
			this.errorProvider.SetIconAlignment(this.lblTCT_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTCT_M.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblTCT_M, ((int)(resources.GetObject("lblTCT_M.IconPadding"))));
			this.lblTCT_M.Name = "lblTCT_M";
			this.toolTip.SetToolTip(this.lblTCT_M, resources.GetString("lblTCT_M.ToolTip"));
			// 
			// lblDeltaUp_M
			// 
			this.lblDeltaUp_M.AccessibleDescription = null;
			this.lblDeltaUp_M.AccessibleName = null;
			resources.ApplyResources(this.lblDeltaUp_M, "lblDeltaUp_M");
			this.errorProvider.SetError(this.lblDeltaUp_M, resources.GetString("lblDeltaUp_M.Error"));
			this.lblDeltaUp_M.Font = null;
			this.errorProvider.SetIconAlignment(this.lblDeltaUp_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDeltaUp_M.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblDeltaUp_M, ((int)(resources.GetObject("lblDeltaUp_M.IconPadding"))));
			this.lblDeltaUp_M.Name = "lblDeltaUp_M";
			this.toolTip.SetToolTip(this.lblDeltaUp_M, resources.GetString("lblDeltaUp_M.ToolTip"));
			// 
			// lblTCB_M
			// 
			this.lblTCB_M.AccessibleDescription = null;
			this.lblTCB_M.AccessibleName = null;
			resources.ApplyResources(this.lblTCB_M, "lblTCB_M");
			this.errorProvider.SetError(this.lblTCB_M, resources.GetString("lblTCB_M.Error"));
			this.lblTCB_M.Font = null;
			this.errorProvider.SetIconAlignment(this.lblTCB_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTCB_M.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblTCB_M, ((int)(resources.GetObject("lblTCB_M.IconPadding"))));
			this.lblTCB_M.Name = "lblTCB_M";
			this.toolTip.SetToolTip(this.lblTCB_M, resources.GetString("lblTCB_M.ToolTip"));
			// 
			// edtDeltaUp
			// 
			this.edtDeltaUp.AcceptsReturn = true;
			this.edtDeltaUp.AccessibleDescription = null;
			this.edtDeltaUp.AccessibleName = null;
			resources.ApplyResources(this.edtDeltaUp, "edtDeltaUp");
			this.edtDeltaUp.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDeltaUp, resources.GetString("edtDeltaUp.Error"));
			this.edtDeltaUp.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDeltaUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaUp.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDeltaUp, ((int)(resources.GetObject("edtDeltaUp.IconPadding"))));
			this.edtDeltaUp.Name = "edtDeltaUp";
			this.toolTip.SetToolTip(this.edtDeltaUp, resources.GetString("edtDeltaUp.ToolTip"));
			this.edtDeltaUp.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtDeltaUp.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblDeltaUp
			// 
			this.lblDeltaUp.AccessibleDescription = null;
			this.lblDeltaUp.AccessibleName = null;
			resources.ApplyResources(this.lblDeltaUp, "lblDeltaUp");
			this.errorProvider.SetError(this.lblDeltaUp, resources.GetString("lblDeltaUp.Error"));
			this.lblDeltaUp.Font = null;
			this.errorProvider.SetIconAlignment(this.lblDeltaUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDeltaUp.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblDeltaUp, ((int)(resources.GetObject("lblDeltaUp.IconPadding"))));
			this.lblDeltaUp.Name = "lblDeltaUp";
			this.toolTip.SetToolTip(this.lblDeltaUp, resources.GetString("lblDeltaUp.ToolTip"));
			// 
			// lblDeltaDown
			// 
			this.lblDeltaDown.AccessibleDescription = null;
			this.lblDeltaDown.AccessibleName = null;
			resources.ApplyResources(this.lblDeltaDown, "lblDeltaDown");
			this.errorProvider.SetError(this.lblDeltaDown, resources.GetString("lblDeltaDown.Error"));
			this.lblDeltaDown.Font = null;
			this.errorProvider.SetIconAlignment(this.lblDeltaDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDeltaDown.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblDeltaDown, ((int)(resources.GetObject("lblDeltaDown.IconPadding"))));
			this.lblDeltaDown.Name = "lblDeltaDown";
			this.toolTip.SetToolTip(this.lblDeltaDown, resources.GetString("lblDeltaDown.ToolTip"));
			// 
			// lblTCT
			// 
			this.lblTCT.AccessibleDescription = null;
			this.lblTCT.AccessibleName = null;
			resources.ApplyResources(this.lblTCT, "lblTCT");
			this.errorProvider.SetError(this.lblTCT, resources.GetString("lblTCT.Error"));
			this.lblTCT.Font = null;
			this.errorProvider.SetIconAlignment(this.lblTCT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTCT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblTCT, ((int)(resources.GetObject("lblTCT.IconPadding"))));
			this.lblTCT.Name = "lblTCT";
			this.toolTip.SetToolTip(this.lblTCT, resources.GetString("lblTCT.ToolTip"));
			// 
			// edtTCB
			// 
			this.edtTCB.AcceptsReturn = true;
			this.edtTCB.AccessibleDescription = null;
			this.edtTCB.AccessibleName = null;
			resources.ApplyResources(this.edtTCB, "edtTCB");
			this.edtTCB.BackgroundImage = null;
			this.errorProvider.SetError(this.edtTCB, resources.GetString("edtTCB.Error"));
			this.edtTCB.Font = null;
			this.errorProvider.SetIconAlignment(this.edtTCB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTCB.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtTCB, ((int)(resources.GetObject("edtTCB.IconPadding"))));
			this.edtTCB.Name = "edtTCB";
			this.toolTip.SetToolTip(this.edtTCB, resources.GetString("edtTCB.ToolTip"));
			this.edtTCB.Leave += new System.EventHandler(this.edtDouble_leave);
			this.edtTCB.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblBCT
			// 
			this.lblBCT.AccessibleDescription = null;
			this.lblBCT.AccessibleName = null;
			resources.ApplyResources(this.lblBCT, "lblBCT");
			this.errorProvider.SetError(this.lblBCT, resources.GetString("lblBCT.Error"));
			this.lblBCT.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBCT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBCT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblBCT, ((int)(resources.GetObject("lblBCT.IconPadding"))));
			this.lblBCT.Name = "lblBCT";
			this.toolTip.SetToolTip(this.lblBCT, resources.GetString("lblBCT.ToolTip"));
			// 
			// edtBCB
			// 
			this.edtBCB.AcceptsReturn = true;
			this.edtBCB.AccessibleDescription = null;
			this.edtBCB.AccessibleName = null;
			resources.ApplyResources(this.edtBCB, "edtBCB");
			this.edtBCB.BackgroundImage = null;
			this.errorProvider.SetError(this.edtBCB, resources.GetString("edtBCB.Error"));
			this.edtBCB.Font = null;
			this.errorProvider.SetIconAlignment(this.edtBCB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBCB.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtBCB, ((int)(resources.GetObject("edtBCB.IconPadding"))));
			this.edtBCB.Name = "edtBCB";
			this.toolTip.SetToolTip(this.edtBCB, resources.GetString("edtBCB.ToolTip"));
			this.edtBCB.Leave += new System.EventHandler(this.edtDouble_leave);
			this.edtBCB.Enter += new System.EventHandler(this.edit_enter);
			// 
			// chBoxBCover
			// 
			this.chBoxBCover.AccessibleDescription = null;
			this.chBoxBCover.AccessibleName = null;
			resources.ApplyResources(this.chBoxBCover, "chBoxBCover");
			this.chBoxBCover.BackgroundImage = null;
			this.chBoxBCover.Checked = true;
			this.chBoxBCover.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chBoxBCover, resources.GetString("chBoxBCover.Error"));
			this.chBoxBCover.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxBCover, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBCover.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxBCover, ((int)(resources.GetObject("chBoxBCover.IconPadding"))));
			this.chBoxBCover.Name = "chBoxBCover";
			this.toolTip.SetToolTip(this.chBoxBCover, resources.GetString("chBoxBCover.ToolTip"));
			this.chBoxBCover.CheckStateChanged += new System.EventHandler(this.chBoxBCover_checkStateChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.btnBCT);
			this.groupBox4.Controls.Add(this.lblEdgeCD);
			this.groupBox4.Controls.Add(this.edgeButCD);
			this.groupBox4.Controls.Add(this.lblBCT_M);
			this.groupBox4.Controls.Add(this.lblDeltaDown_M);
			this.groupBox4.Controls.Add(this.lblBCB_M);
			this.groupBox4.Controls.Add(this.edtDeltaDown);
			this.groupBox4.Controls.Add(this.lblDeltaDown);
			this.groupBox4.Controls.Add(this.lblBCT);
			this.groupBox4.Controls.Add(this.edtBCB);
			this.groupBox4.Controls.Add(this.pictureBox6);
			this.groupBox4.Controls.Add(this.chBoxBCover);
			this.errorProvider.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
			this.groupBox4.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
			// 
			// btnBCT
			// 
			this.btnBCT.AccessibleDescription = null;
			this.btnBCT.AccessibleName = null;
			resources.ApplyResources(this.btnBCT, "btnBCT");
			this.btnBCT.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBCT, resources.GetString("btnBCT.Error"));
			this.btnBCT.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBCT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBCT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBCT, ((int)(resources.GetObject("btnBCT.IconPadding"))));
			this.btnBCT.Name = "btnBCT";
			this.toolTip.SetToolTip(this.btnBCT, resources.GetString("btnBCT.ToolTip"));
			this.btnBCT.UseVisualStyleBackColor = true;
			this.btnBCT.Click += new System.EventHandler(this.OnbtnBCT);
			// 
			// lblEdgeCD
			// 
			this.lblEdgeCD.AccessibleDescription = null;
			this.lblEdgeCD.AccessibleName = null;
			resources.ApplyResources(this.lblEdgeCD, "lblEdgeCD");
			this.errorProvider.SetError(this.lblEdgeCD, resources.GetString("lblEdgeCD.Error"));
			this.lblEdgeCD.Font = null;
			this.errorProvider.SetIconAlignment(this.lblEdgeCD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEdgeCD.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblEdgeCD, ((int)(resources.GetObject("lblEdgeCD.IconPadding"))));
			this.lblEdgeCD.Name = "lblEdgeCD";
			this.toolTip.SetToolTip(this.lblEdgeCD, resources.GetString("lblEdgeCD.ToolTip"));
			// 
			// edgeButCD
			// 
			this.edgeButCD.AccessibleDescription = null;
			this.edgeButCD.AccessibleName = null;
			resources.ApplyResources(this.edgeButCD, "edgeButCD");
			this.edgeButCD.BackgroundImage = null;
			this.errorProvider.SetError(this.edgeButCD, resources.GetString("edgeButCD.Error"));
			this.edgeButCD.Font = null;
			this.errorProvider.SetIconAlignment(this.edgeButCD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edgeButCD.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edgeButCD, ((int)(resources.GetObject("edgeButCD.IconPadding"))));
			this.edgeButCD.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
			this.edgeButCD.Name = "edgeButCD";
			this.toolTip.SetToolTip(this.edgeButCD, resources.GetString("edgeButCD.ToolTip"));
			// 
			// pictureBox6
			// 
			this.pictureBox6.AccessibleDescription = null;
			this.pictureBox6.AccessibleName = null;
			resources.ApplyResources(this.pictureBox6, "pictureBox6");
			this.pictureBox6.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox6, resources.GetString("pictureBox6.Error"));
			this.pictureBox6.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox6.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox6, ((int)(resources.GetObject("pictureBox6.IconPadding"))));
			this.pictureBox6.Image = global::wardrobe_cupe.Properties.Resources.cover;
			this.pictureBox6.ImageLocation = null;
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox6, resources.GetString("pictureBox6.ToolTip"));
			// 
			// chBoxTCover
			// 
			this.chBoxTCover.AccessibleDescription = null;
			this.chBoxTCover.AccessibleName = null;
			resources.ApplyResources(this.chBoxTCover, "chBoxTCover");
			this.chBoxTCover.BackgroundImage = null;
			this.chBoxTCover.Checked = true;
			this.chBoxTCover.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chBoxTCover, resources.GetString("chBoxTCover.Error"));
			this.chBoxTCover.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxTCover, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxTCover.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxTCover, ((int)(resources.GetObject("chBoxTCover.IconPadding"))));
			this.chBoxTCover.Name = "chBoxTCover";
			this.toolTip.SetToolTip(this.chBoxTCover, resources.GetString("chBoxTCover.ToolTip"));
			this.chBoxTCover.CheckedChanged += new System.EventHandler(this.chBoxTCover_checkedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.btnTCT);
			this.groupBox3.Controls.Add(this.lblEdgeCU);
			this.groupBox3.Controls.Add(this.edgeButCU);
			this.groupBox3.Controls.Add(this.lblTCT_M);
			this.groupBox3.Controls.Add(this.lblDeltaUp_M);
			this.groupBox3.Controls.Add(this.lblTCB_M);
			this.groupBox3.Controls.Add(this.edtDeltaUp);
			this.groupBox3.Controls.Add(this.lblDeltaUp);
			this.groupBox3.Controls.Add(this.lblTCT);
			this.groupBox3.Controls.Add(this.pictureBox7);
			this.groupBox3.Controls.Add(this.edtTCB);
			this.groupBox3.Controls.Add(this.chBoxTCover);
			this.errorProvider.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
			this.groupBox3.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// btnTCT
			// 
			this.btnTCT.AccessibleDescription = null;
			this.btnTCT.AccessibleName = null;
			resources.ApplyResources(this.btnTCT, "btnTCT");
			this.btnTCT.BackgroundImage = null;
			this.errorProvider.SetError(this.btnTCT, resources.GetString("btnTCT.Error"));
			this.btnTCT.Font = null;
			this.errorProvider.SetIconAlignment(this.btnTCT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTCT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnTCT, ((int)(resources.GetObject("btnTCT.IconPadding"))));
			this.btnTCT.Name = "btnTCT";
			this.toolTip.SetToolTip(this.btnTCT, resources.GetString("btnTCT.ToolTip"));
			this.btnTCT.UseVisualStyleBackColor = true;
			this.btnTCT.Click += new System.EventHandler(this.OnbtnTCT);
			// 
			// lblEdgeCU
			// 
			this.lblEdgeCU.AccessibleDescription = null;
			this.lblEdgeCU.AccessibleName = null;
			resources.ApplyResources(this.lblEdgeCU, "lblEdgeCU");
			this.errorProvider.SetError(this.lblEdgeCU, resources.GetString("lblEdgeCU.Error"));
			this.lblEdgeCU.Font = null;
			this.errorProvider.SetIconAlignment(this.lblEdgeCU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEdgeCU.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblEdgeCU, ((int)(resources.GetObject("lblEdgeCU.IconPadding"))));
			this.lblEdgeCU.Name = "lblEdgeCU";
			this.toolTip.SetToolTip(this.lblEdgeCU, resources.GetString("lblEdgeCU.ToolTip"));
			// 
			// edgeButCU
			// 
			this.edgeButCU.AccessibleDescription = null;
			this.edgeButCU.AccessibleName = null;
			resources.ApplyResources(this.edgeButCU, "edgeButCU");
			this.edgeButCU.BackgroundImage = null;
			this.errorProvider.SetError(this.edgeButCU, resources.GetString("edgeButCU.Error"));
			this.edgeButCU.Font = null;
			this.errorProvider.SetIconAlignment(this.edgeButCU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edgeButCU.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edgeButCU, ((int)(resources.GetObject("edgeButCU.IconPadding"))));
			this.edgeButCU.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
			this.edgeButCU.Name = "edgeButCU";
			this.toolTip.SetToolTip(this.edgeButCU, resources.GetString("edgeButCU.ToolTip"));
			// 
			// pictureBox7
			// 
			this.pictureBox7.AccessibleDescription = null;
			this.pictureBox7.AccessibleName = null;
			resources.ApplyResources(this.pictureBox7, "pictureBox7");
			this.pictureBox7.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox7, resources.GetString("pictureBox7.Error"));
			this.pictureBox7.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox7.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox7, ((int)(resources.GetObject("pictureBox7.IconPadding"))));
			this.pictureBox7.Image = global::wardrobe_cupe.Properties.Resources.cover;
			this.pictureBox7.ImageLocation = null;
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox7, resources.GetString("pictureBox7.ToolTip"));
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// TopBotControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.errorProvider.SetError(this, resources.GetString("$this.Error"));
			this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
			this.Name = "TopBotControl";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
