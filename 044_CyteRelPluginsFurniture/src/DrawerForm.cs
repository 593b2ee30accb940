/*
 * Edits a drawer's parameters. Core, face, back and edge materials for the facade, wall and bottom
 * are picked in a tree, and the depth and four offsets are typed into text boxes. The caller
 * should pass the material library to setMaterials(MatTreeNode) before calling setParam, which
 * copies the given DrawerFur, drops materials not found in the library, builds the tree and fills
 * the boxes. Leave handlers parse and check each box and keep the numeric fields and the
 * m_canLeave flag current. OK closes only when that flag holds and all three thicknesses are
 * non-zero; getParam then writes the form values into the copy and returns it.
 */
using System;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using System.Resources;
using System.Drawing;

using drarebex;
using drarebex.geom;
using drarebex.util;
using drarebex.ui;

using fo;
using fo.material;
using fo.ui;

using CyteRel.bCAD4;

using CyteRel.UILibrary;


namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Modal dialog. Its public numeric fields mirror the text boxes and change only in the Leave
	/// handlers, so each holds the last value that parsed and passed the sign check, formatted to
	/// prec digits.
	/// </summary>
	public class DrawerForm : Form
	{
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal EdgeButton edgeButS;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal EdgeButton edgeButF;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TreeView tVMat;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal GroupBox groupBox5;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Button butOK;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Button butCancel;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal GroupBox groupBox4;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal PictureBox picBoxSide;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label7;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label8;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal PictureBox picBoxBehind;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label9;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtW;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtDelta;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label10;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label22;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal EdgeButton edgeButB;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label20;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label21;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label1;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label17;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtS;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtD;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label18;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtS1;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label label19;
		private ErrorProvider errorProvider;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Captions of the three group nodes, filled by setLanguage. Their order fixes the group
		/// index j used by selectMaterial and setTexture: 0 facade, 1 wall, 2 bottom.
		/// </summary>
		private string[] NODECAPTION = new string[3];

        /// <summary>
        /// Localized fragments for node texts and error messages; THICKNESS and NOTHICKNESS build
        /// the thickness suffix written by setThickness.
        /// </summary>
        private string THICKNESS = " " + CupeMessage.MSG_THICKNESS + " = ";
        private string NOTHICKNESS = "N/A";
        private string NOMAT = foStrings.ID_NOMAT_ABSENT;
        private string CORE = foStrings.ID_CORE;
        private string FACE = foStrings.IDS_FACE;
        private string BACK = foStrings.IDS_BACK;
        private string EDGE = CupeMessage.MSG_EDGE;
        private string EDGEFACE = foStrings.ID_EDGE_FACE_MAT;
        private string EDGEBACK = foStrings.ID_EDGE_BACK_MAT;
        private string error = CupeMessage.MSG_ERROR;
        private string message = foStrings.ID_SEL_CORE;
        private string mesHigh = CupeMessage.MSG_ENTER_HIGH;
        private string mesDS = foStrings.ID_D_S_VAL;
        private string mesHighEq = CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL;
		
		/// <summary>
		/// Panel thicknesses computed by MaterialUtil.getMaterialThickness from core, face and back
		/// materials. A value of 0 means no core material, and butOK_click refuses to close while
		/// any is 0.
		/// </summary>
		public double ft;
		public double bt;
		public double st;
		
		/// <summary>
		/// Depth and offsets edited in edtDelta, edtW, edtD, edtS and edtS1; copied from and back
		/// to the DrawerFur in setParam and getParam.
		/// </summary>
		public double delta;
		public double w;
		public double d;
		public double s;
		public double s1;
		
		/// <summary>
		/// Upper limit for d + s, enforced by setParam and by both Leave handlers.
		/// </summary>
		private double		m_maxDepth;

		/// <summary>
		/// Working copy of the drawer; setParam replaces it with a copy, and getParam returns this
		/// same instance after writing the form values into it.
		/// </summary>
		DrawerFur m_drawer = null;

		/// <summary>
		/// Set false when a Leave handler rejects a box's text; butOK_click then does nothing, and
		/// the rejected box keeps focus.
		/// </summary>
		bool m_canLeave = true;

		int	prec = Tolerances.ToleranceDistanceDigit;
		
		/// <summary>
		/// Material library root from setMaterials(MatTreeNode); its children 0, 1 and 2 are
		/// searched for core, face/back and edge materials. While it is null, setParam builds the
		/// three group nodes without children.
		/// </summary>
		MatTreeNode _tree = null;
		/// <summary>
		/// Texture value per group, in NODECAPTION order; NaN and BoardObject.TEXTURECROSS select
		/// different tree icons.
		/// </summary>
		double[] textureAngle = new double[3];

        //------------------------------------------------
        bCADEditor _ctxt = null;

        //--------------------------------------

        public DrawerForm(bCADEditor ctxt)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			setLanguage();

            //------------------------------
            _ctxt = ctxt;
			// Defaults shown until setParam runs; with these, d + s = 460, under the 500 limit.
			delta = 10;
			w = 15;
			d = 450;
			s = 10;
			s1 = 2;
			m_maxDepth = 500;
			// Replaces the Tolerances-based initializer, so values are formatted with prec = 1
			// unless setPrecision is called.
			prec = 1;
			m_drawer = new DrawerFur();
			
			// Pushes the defaults into the text boxes through setPrecision.
			init();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawerForm));
			this.tVMat = new System.Windows.Forms.TreeView();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.edgeButB = new EdgeButton();
			this.edgeButS = new EdgeButton();
			this.edgeButF = new EdgeButton();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.edtS1 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.edtD = new System.Windows.Forms.TextBox();
			this.edtS = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.edtDelta = new System.Windows.Forms.TextBox();
			this.edtW = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.picBoxBehind = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.picBoxSide = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxBehind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxSide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tVMat
			// 
			this.tVMat.AccessibleDescription = null;
			this.tVMat.AccessibleName = null;
			resources.ApplyResources(this.tVMat, "tVMat");
			this.tVMat.BackgroundImage = null;
			this.errorProvider.SetError(this.tVMat, resources.GetString("tVMat.Error"));
			this.tVMat.Font = null;
			this.tVMat.Name = "tVMat";
			this.tVMat.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVMat_beforeExpand);
			this.tVMat.DoubleClick += new System.EventHandler(this.tVMat_doubleClick);
			this.tVMat.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVMat_beforeCollapse);
			this.tVMat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tVMat_keyDown);
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.Add(this.label22);
			this.groupBox5.Controls.Add(this.label21);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Controls.Add(this.edgeButB);
			this.groupBox5.Controls.Add(this.edgeButS);
			this.groupBox5.Controls.Add(this.edgeButF);
			this.errorProvider.SetError(this.groupBox5, resources.GetString("groupBox5.Error"));
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// label22
			// 
			this.label22.AccessibleDescription = null;
			this.label22.AccessibleName = null;
			resources.ApplyResources(this.label22, "label22");
			this.errorProvider.SetError(this.label22, resources.GetString("label22.Error"));
			this.label22.Font = null;
			this.label22.Name = "label22";
			// 
			// label21
			// 
			this.label21.AccessibleDescription = null;
			this.label21.AccessibleName = null;
			resources.ApplyResources(this.label21, "label21");
			this.errorProvider.SetError(this.label21, resources.GetString("label21.Error"));
			this.label21.Font = null;
			this.label21.Name = "label21";
			// 
			// label20
			// 
			this.label20.AccessibleDescription = null;
			this.label20.AccessibleName = null;
			resources.ApplyResources(this.label20, "label20");
			this.errorProvider.SetError(this.label20, resources.GetString("label20.Error"));
			this.label20.Font = null;
			this.label20.Name = "label20";
			// 
			// edgeButB
			// 
			this.edgeButB.AccessibleDescription = null;
			this.edgeButB.AccessibleName = null;
			resources.ApplyResources(this.edgeButB, "edgeButB");
			this.edgeButB.BackgroundImage = null;
			this.errorProvider.SetError(this.edgeButB, resources.GetString("edgeButB.Error"));
			this.edgeButB.Font = null;
			this.edgeButB.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
			this.edgeButB.Name = "edgeButB";
			// 
			// edgeButS
			// 
			this.edgeButS.AccessibleDescription = null;
			this.edgeButS.AccessibleName = null;
			resources.ApplyResources(this.edgeButS, "edgeButS");
			this.edgeButS.BackgroundImage = null;
			this.errorProvider.SetError(this.edgeButS, resources.GetString("edgeButS.Error"));
			this.edgeButS.Font = null;
			this.edgeButS.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
			this.edgeButS.Name = "edgeButS";
			// 
			// edgeButF
			// 
			this.edgeButF.AccessibleDescription = null;
			this.edgeButF.AccessibleName = null;
			resources.ApplyResources(this.edgeButF, "edgeButF");
			this.edgeButF.BackgroundImage = null;
			this.errorProvider.SetError(this.edgeButF, resources.GetString("edgeButF.Error"));
			this.edgeButF.Font = null;
			this.edgeButF.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
			this.edgeButF.Name = "edgeButF";
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.Font = null;
			this.butOK.Name = "butOK";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
			this.butCancel.Font = null;
			this.butCancel.Name = "butCancel";
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Controls.Add(this.edtS1);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.edtD);
			this.groupBox4.Controls.Add(this.edtS);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.edtDelta);
			this.groupBox4.Controls.Add(this.edtW);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.picBoxBehind);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.picBoxSide);
			this.errorProvider.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
			this.groupBox4.Font = null;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// label19
			// 
			this.label19.AccessibleDescription = null;
			this.label19.AccessibleName = null;
			resources.ApplyResources(this.label19, "label19");
			this.errorProvider.SetError(this.label19, resources.GetString("label19.Error"));
			this.label19.Name = "label19";
			// 
			// edtS1
			// 
			this.edtS1.AcceptsReturn = true;
			this.edtS1.AccessibleDescription = null;
			this.edtS1.AccessibleName = null;
			resources.ApplyResources(this.edtS1, "edtS1");
			this.edtS1.BackgroundImage = null;
			this.errorProvider.SetError(this.edtS1, resources.GetString("edtS1.Error"));
			this.edtS1.Font = null;
			this.edtS1.Name = "edtS1";
			this.edtS1.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtS1.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label18
			// 
			this.label18.AccessibleDescription = null;
			this.label18.AccessibleName = null;
			resources.ApplyResources(this.label18, "label18");
			this.errorProvider.SetError(this.label18, resources.GetString("label18.Error"));
			this.label18.Name = "label18";
			// 
			// edtD
			// 
			this.edtD.AcceptsReturn = true;
			this.edtD.AccessibleDescription = null;
			this.edtD.AccessibleName = null;
			resources.ApplyResources(this.edtD, "edtD");
			this.edtD.BackgroundImage = null;
			this.errorProvider.SetError(this.edtD, resources.GetString("edtD.Error"));
			this.edtD.Font = null;
			this.errorProvider.SetIconAlignment(this.edtD, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.errorProvider.SetIconPadding(this.edtD, 16);
			this.edtD.Name = "edtD";
			this.edtD.Leave += new System.EventHandler(this.edtDouble_leave);
			this.edtD.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtS
			// 
			this.edtS.AcceptsReturn = true;
			this.edtS.AccessibleDescription = null;
			this.edtS.AccessibleName = null;
			resources.ApplyResources(this.edtS, "edtS");
			this.edtS.BackgroundImage = null;
			this.errorProvider.SetError(this.edtS, resources.GetString("edtS.Error"));
			this.edtS.Font = null;
			this.errorProvider.SetIconAlignment(this.edtS, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.errorProvider.SetIconPadding(this.edtS, 16);
			this.edtS.Name = "edtS";
			this.edtS.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtS.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label17
			// 
			this.label17.AccessibleDescription = null;
			this.label17.AccessibleName = null;
			resources.ApplyResources(this.label17, "label17");
			this.errorProvider.SetError(this.label17, resources.GetString("label17.Error"));
			this.label17.Name = "label17";
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.errorProvider.SetError(this.label10, resources.GetString("label10.Error"));
			this.label10.Name = "label10";
			// 
			// edtDelta
			// 
			this.edtDelta.AcceptsReturn = true;
			this.edtDelta.AccessibleDescription = null;
			this.edtDelta.AccessibleName = null;
			resources.ApplyResources(this.edtDelta, "edtDelta");
			this.edtDelta.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDelta, resources.GetString("edtDelta.Error"));
			this.edtDelta.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDelta, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.errorProvider.SetIconPadding(this.edtDelta, 16);
			this.edtDelta.Name = "edtDelta";
			this.edtDelta.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtDelta.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtW
			// 
			this.edtW.AcceptsReturn = true;
			this.edtW.AccessibleDescription = null;
			this.edtW.AccessibleName = null;
			resources.ApplyResources(this.edtW, "edtW");
			this.edtW.BackgroundImage = null;
			this.errorProvider.SetError(this.edtW, resources.GetString("edtW.Error"));
			this.edtW.Font = null;
			this.errorProvider.SetIconAlignment(this.edtW, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.errorProvider.SetIconPadding(this.edtW, 16);
			this.edtW.Name = "edtW";
			this.edtW.Leave += new System.EventHandler(this.edtZero_leave);
			this.edtW.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.errorProvider.SetError(this.label9, resources.GetString("label9.Error"));
			this.label9.Name = "label9";
			// 
			// picBoxBehind
			// 
			this.picBoxBehind.AccessibleDescription = null;
			this.picBoxBehind.AccessibleName = null;
			resources.ApplyResources(this.picBoxBehind, "picBoxBehind");
			this.picBoxBehind.BackColor = System.Drawing.SystemColors.Control;
			this.picBoxBehind.BackgroundImage = null;
			this.errorProvider.SetError(this.picBoxBehind, resources.GetString("picBoxBehind.Error"));
			this.picBoxBehind.Font = null;
			this.picBoxBehind.Image = global::wardrobe_cupe.Properties.Resources.BehindView;
			this.picBoxBehind.ImageLocation = null;
			this.picBoxBehind.Name = "picBoxBehind";
			this.picBoxBehind.TabStop = false;
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.errorProvider.SetError(this.label8, resources.GetString("label8.Error"));
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.errorProvider.SetError(this.label7, resources.GetString("label7.Error"));
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// picBoxSide
			// 
			this.picBoxSide.AccessibleDescription = null;
			this.picBoxSide.AccessibleName = null;
			resources.ApplyResources(this.picBoxSide, "picBoxSide");
			this.picBoxSide.BackColor = System.Drawing.SystemColors.Control;
			this.picBoxSide.BackgroundImage = null;
			this.errorProvider.SetError(this.picBoxSide, resources.GetString("picBoxSide.Error"));
			this.picBoxSide.Font = null;
			this.picBoxSide.Image = global::wardrobe_cupe.Properties.Resources.SideView;
			this.picBoxSide.ImageLocation = null;
			this.picBoxSide.Name = "picBoxSide";
			this.picBoxSide.TabStop = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// DrawerForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tVMat);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DrawerForm";
			this.ShowInTaskbar = false;
			this.groupBox5.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxBehind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxSide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Must run before setParam, which creates the group nodes from these captions.
		/// </summary>
		private void setLanguage()
		{
			NODECAPTION[0] = foStrings.ID_FACADE;
			NODECAPTION[1] = foStrings.ID_WALL;
			NODECAPTION[2] = foStrings.ID_BOTTOM;
		} 
		#endregion
		
		#region others
		private void init()
		{
			setPrecision(prec);
		}

		#region params
		/// <summary>
		/// Tree nodes are created before setMaterials because it indexes tVMat.Nodes[0..2] and
		/// appends four children to each. The edge buttons read the drawer passed in; everything
		/// else reads the copy.
		/// </summary>
		public virtual void setParam(DrawerFur drawer, double maxDepth)
		{
			m_canLeave = true;

			// Copies the drawer so edits stay local until getParam; setMaterials nulls fields in
			// this copy only.
			m_drawer = new DrawerFur(drawer);
			
			edgeButF.setEdge(drawer.f_edge);
			edgeButS.setEdge(drawer.b_backedge);
			edgeButB.setEdge(drawer.b_botedge);

			tVMat.BeginUpdate();
			tVMat.Nodes.Clear();
			for (int i=0; i<NODECAPTION.Length; i++)
			{
				TreeNode node = new TreeNode(NODECAPTION[i]);
				// Icon 0 marks a collapsed group node; ExpandAll below raises BeforeExpand, which
				// switches it to 1.
				node.SelectedImageIndex = 0;
				node.ImageIndex = 0;
				tVMat.Nodes.Add(node);
			}
			setMaterials();
			tVMat.ExpandAll();
			tVMat.EndUpdate();
			
			d = m_drawer.d_depth;
			delta = m_drawer.d_deltadown;
			w = m_drawer.d_deltaside;
			s = m_drawer.deltaSec;
			s1 = m_drawer.deltawall;
			
			m_maxDepth = maxDepth;

			// Keeps depth plus offset within the limit; for example, d = 495, s = 10 and maxDepth
			// = 500 gives d = 490.
			if(d + s > m_maxDepth )
			{
				d = m_maxDepth - s;
			}

			// Refreshes the text boxes from the fields just loaded.
			setPrecision(prec);
		}

		/// <summary>
		/// The back edge and the wall edge both take the edgeButS setting. Materials and textures
		/// need no copying here, since selectMaterial writes them into m_drawer directly.
		/// </summary>
		public virtual DrawerFur getParam()
		{
			m_drawer.f_thickness = ft;
			m_drawer.f_edge = edgeButF.getEdge();

			m_drawer.b_wallthickness = st;
			m_drawer.b_backedge = m_drawer.b_walledge = edgeButS.getEdge();

			m_drawer.b_botthickness = bt;
			m_drawer.b_botedge = edgeButB.getEdge();

			m_drawer.d_depth = d;
			m_drawer.d_deltadown = delta;
			m_drawer.d_deltaside = w;
			m_drawer.deltaSec = s;
			m_drawer.deltawall = s1;

			return m_drawer;
		}
		#endregion params
		
		#region UI property

		/// <summary>
		/// A negative precision is ignored. Otherwise all five boxes are reformatted from their
		/// fields, not from their current text.
		/// </summary>
		public virtual void setPrecision(int prec)
		{
			if(prec < 0) return;

			this.prec = prec;

			edtDelta.Text = Round.round(delta, prec);
			edtW.Text = Round.round(w, prec);
			edtS.Text = Round.round(s, prec);
			edtS1.Text = Round.round(s1, prec);
			edtD.Text = Round.round(d, prec);
		}

		public virtual void setMaterials(MatTreeNode tree)
		{
			_tree = tree;
		}

		/// <summary>
		/// Checks only the three core materials; face, back and edge may be null.
		/// </summary>
		public virtual bool getMaterialOK()
		{
			return (m_drawer.f_material != null &&
				m_drawer.b_wallmaterial != null &&
				m_drawer.b_botmaterial != null);
		}
		#endregion UI property

		#region tree
		private void setTreeNodeImage(TreeNode node, int index)
		{
			node.ImageIndex = index;
			node.SelectedImageIndex = index;
		}

		/// <summary>
		/// Picks an icon from a texture value: NaN gives 4, TEXTURECROSS gives 3, and any other
		/// value gives 2. Elsewhere, 5 marks a missing material, and 0 and 1 mark group nodes.
		/// </summary>
		private int getTextureImageIndex(double texture)
		{
			int iTextureImageIndex;

			if (double.IsNaN(texture)) 	iTextureImageIndex = 4;
			else if (texture == fo.BoardObject.TEXTURECROSS) 
				iTextureImageIndex = 3;
			else  iTextureImageIndex = 2;

			return iTextureImageIndex;
		}


		/// <summary>
		/// nodeType 1 and 2 mean the edge reuses the face or back material, so a fixed caption
		/// replaces the material name. Any other value, such as the -1 passed for core, face and
		/// back, takes the name from MaterialUtil, with NOMAT passed along.
		/// </summary>
		private string getMatNodeName(Material mat, int nodeType)
		{
			string strMatName;

			if (nodeType == 1)
			{
				strMatName = EDGEFACE;
			}
			else if (nodeType == 2)
			{
				strMatName = EDGEBACK;
			}
			else strMatName = MaterialUtil.getMaterialFullName((fo.FurObjectMat)mat, NOMAT);

			return strMatName;
		}

		/// <summary>
		/// Appends four children in the fixed order core, face, back, edge; selectMaterial relies
		/// on this order through node.Index. A null material gets icon 5, except an edge of type 1
		/// or 2, which counts as having a material.
		/// </summary>
		private void addNodes(	TreeNode to, Material coreMat, Material faceMat, Material backMat, 
								Material edgeMat, double texture, int eMatType)
		{
			TreeNode nodeCore = new TreeNode(CORE + " - "  + getMatNodeName(coreMat, -1));
			TreeNode nodeFace = new TreeNode(FACE + " - "  + getMatNodeName(faceMat, -1));
			TreeNode nodeBack = new TreeNode(BACK + " - "  + getMatNodeName(backMat, -1));
			TreeNode nodeEdge = new TreeNode(EDGE + " - "  + getMatNodeName(edgeMat, eMatType));
			
			int iTextureImageIndex;

			if (double.IsNaN(texture)) 	iTextureImageIndex = 4;
			else if (texture == fo.BoardObject.TEXTURECROSS) 
				iTextureImageIndex = 3;
			else  iTextureImageIndex = 2;

			if (coreMat == null)
			{
				setTreeNodeImage(nodeCore, 5);
			}
			else
			{
				setTreeNodeImage(nodeCore, iTextureImageIndex);
			}
			
			if (faceMat == null)
			{
				setTreeNodeImage(nodeFace, 5);
			}
			else
			{
				setTreeNodeImage(nodeFace, iTextureImageIndex);
			}
			
			if (backMat == null)
			{
				setTreeNodeImage(nodeBack, 5);
			}
			else
			{
				setTreeNodeImage(nodeBack, iTextureImageIndex);
			}

			if (edgeMat == null && eMatType != 1 &&  eMatType != 2 )
			{
				setTreeNodeImage(nodeEdge, 5);
			}
			else
			{
				setTreeNodeImage(nodeEdge, iTextureImageIndex);
			}
			
			to.Nodes.Add(nodeCore);
			to.Nodes.Add(nodeFace);
			to.Nodes.Add(nodeBack);
			to.Nodes.Add(nodeEdge);
		}

        /// <summary>
        /// Looks up each material of m_drawer in the library: core in root 0, face and back in root
        /// 1, edges in roots 2 and 1. Any material not found is set to null, so the tree, icons and
        /// thicknesses reflect only library materials. Returns at once when no library was given.
        /// </summary>
        private void setMaterials()
		{
			if(_tree == null)
			{
				return;
			}

			// check material
			MatTreeNode rootC = _tree.getNode(0);

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.f_material, rootC))
			{
				m_drawer.f_material = null;
			}

			MatTreeNode rootF = _tree.getNode(1);

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.faceF_material, rootF))
			{
				m_drawer.faceF_material = null;
			}

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.backF_material, rootF))
			{
				m_drawer.backF_material = null;
			}

			MatTreeNode rootE = _tree.getNode(2);

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.edgeF_material, rootE, rootF))
			{
				m_drawer.edgeF_material = null;
			}

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.b_wallmaterial, rootC))
			{
				m_drawer.b_wallmaterial = null;
			}

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.faceB_wallmaterial, rootF))
			{
				m_drawer.faceB_wallmaterial = null;
			}
			
			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.backB_wallmaterial, rootF))
			{
				m_drawer.backB_wallmaterial = null;
			}

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.edgeB_wallmaterial, rootE, rootF))
			{
				m_drawer.edgeB_wallmaterial = null;
			}

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.b_botmaterial, rootC))
			{
				m_drawer.b_botmaterial = null;
			}

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.faceB_botmaterial, rootF))
			{
				m_drawer.faceB_botmaterial = null;
			}
			
			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.backB_botmaterial, rootF))
			{
				m_drawer.backB_botmaterial = null;
			}

			if(!MaterialUtil.findMaterial(
				(FurObjectMat)m_drawer.edgeB_botmaterial, rootE, rootF))
			{
				m_drawer.edgeB_botmaterial = null;
			}

			// The assignments inside these calls also record each group's texture in textureAngle
			// for later dialogs.
			TreeNode nodeF = tVMat.Nodes[0];	
			addNodes(	nodeF, m_drawer.f_material, m_drawer.faceF_material, m_drawer.backF_material, 
						m_drawer.edgeF_material, textureAngle[0] = m_drawer.f_texture, m_drawer.m_eMatFaceType);
			
			TreeNode nodeW = tVMat.Nodes[1];	
			addNodes(	nodeW, m_drawer.b_wallmaterial, m_drawer.faceB_wallmaterial, m_drawer.backB_wallmaterial, 
						m_drawer.edgeB_wallmaterial, textureAngle[1] = m_drawer.b_walltexture, m_drawer.m_eMatWallType);
			
			TreeNode nodeB = tVMat.Nodes[2];	
			addNodes(	nodeB, m_drawer.b_botmaterial, m_drawer.faceB_botmaterial, m_drawer.backB_botmaterial, 
						m_drawer.edgeB_botmaterial, textureAngle[2] = m_drawer.b_bottexture, m_drawer.m_eMatBotType);

			// The edge buttons and thickness captions depend on the materials just validated, so
			// they are refreshed last.
			setEdgeEnabled();
			setThickness();
		}

		/// <summary>
		/// Edge types 1 and 2 use the face or back material as the edge, so the edge counts as
		/// present even when the edge material is null.
		/// </summary>
		private bool haveEdge(Material mat, int edgeType)
		{
			if (edgeType == 2 || edgeType == 1) return true;
			else return (mat != null);
		}

		private void setEdgeEnabled()
		{
			edgeButF.Enabled = haveEdge(m_drawer.edgeF_material, m_drawer.m_eMatFaceType);
			edgeButS.Enabled = haveEdge(m_drawer.edgeB_wallmaterial, m_drawer.m_eMatWallType);
			edgeButB.Enabled = haveEdge(m_drawer.edgeB_botmaterial, m_drawer.m_eMatBotType);
		}
		#endregion tree
		
		#region thickness

		/// <summary>
		/// A group without a core material gets thickness 0, which setThickness(int, double) shows
		/// as NOTHICKNESS. These values also become the drawer thicknesses in getParam.
		/// </summary>
		private void setThickness()
		{
			if(m_drawer.f_material == null)
				ft = 0;
			else
				ft = MaterialUtil.getMaterialThickness(
					m_drawer.f_material,
					m_drawer.faceF_material,
					m_drawer.backF_material);
			
			if(m_drawer.b_wallmaterial == null)
				st = 0;
			else
				st = MaterialUtil.getMaterialThickness(
					m_drawer.b_wallmaterial,
					m_drawer.faceB_wallmaterial,
					m_drawer.backB_wallmaterial);

			if(m_drawer.b_botmaterial == null)
				bt = 0;
			else
				bt = MaterialUtil.getMaterialThickness(
					m_drawer.b_botmaterial,
					m_drawer.faceB_botmaterial,
					m_drawer.backB_botmaterial);

			
			double[] vals = new double[3] {ft, st, bt};
			
			for(int i=0; i<3; i++)
			{
				setThickness(i, vals[i]);
			}
		}
		
		/// <summary>
		/// Rewrites a group node's text as its caption followed by THICKNESS and the value rounded
		/// to prec, in parentheses.
		/// </summary>
		private void setThickness(int index, double val)
		{
			TreeNode node = tVMat.Nodes[index];
			
			string text = NODECAPTION[index] + "  (" + THICKNESS;
			
			if(val == 0)
				text += NOTHICKNESS + ')';
			else
				text += Round.round(val, prec) + ')';
			
			node.Text = text;
		}
		#endregion thickness
		
		#region selection
		
		/// <summary>
		/// Show form at center parent
		/// </summary>
		/// <param name="form"></param>
		private void setModalFormLocation(Form form)
		{
			// Climbs the Parent chain to the outermost control and centers the dialog on it. For
			// example, an 800 by 600 control whose client origin is at screen point (100,100) has
			// its center at (500,400); a 300 by 200 dialog is then placed at (350,300).
			Control parentFurn = this;
			Control curControl = this;
			
			while((curControl = curControl.Parent) != null)
			{
				parentFurn = curControl;
			}

			Point p = parentFurn.PointToScreen(new Point(parentFurn.Width/2, parentFurn.Height/2));
			p.X = p.X - form.Width/2;
			p.Y = p.Y - form.Height/2;
			
			form.Location = p;
		}

		private void selectMaterial()
		{
			// Reached only for child nodes (icon 2 or more), so node.Parent is a group node. The
			// flat code j*4 + i addresses the drawer fields; for example, wall (j = 1) and back (i
			// = 2) give code 6, backB_wallmaterial.
			TreeNode node = tVMat.SelectedNode;
			int j = node.Parent.Index;
			int i = node.Index;
			string title = null;

			Material mat = getMaterial(j*4 + i);
			int eMatType = getEdgeMaterialType(j*4 + i);

			int type = 0;
			bool showappear = false;
			bool showface = false;
			
			// Dialog type is 0 for core, 1 for face and back, and 2 for edge. Only the edge dialog
			// shows face options, and it receives the group's current face and back materials
			// through the node Tags below.
			switch(i)
			{
				case 0: 
					title = CORE; 
					showappear = false;
					type = 0;
					break;
				case 1:
				case 2: 
					showappear = true;
					if(i == 1)
						title = FACE;
					else
						title = BACK; 
					type = 1;
					break;
				case 3:
					showface = true;
					showappear = true;
					type = 2;
					title = EDGE;
					break;
			}
			
			fo.ui.SelectMatForm dialog = SelectMatForm.create(type, true, showappear, false, _ctxt);
			dialog.Text = title;
			dialog.setTexture(textureAngle[j]);
			dialog.setSelectedMaterial((FurObjectMat)mat, eMatType == 1, eMatType == 2, false);

			if(showface)
			{
				TreeNode nodeF = new TreeNode();
				nodeF.Tag = getMaterial(j*4 + 1);
				TreeNode nodeB = new TreeNode();
				nodeB.Tag = getMaterial(j*4 + 2);
				dialog.setFaceBackMaterialNode(nodeF, nodeB);
			}

			setModalFormLocation(dialog);
			if(dialog.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				// Edge type is 1 when the dialog reports face, 2 for back, otherwise 0;
				// setMaterial stores it only for edge codes 3, 7 and 11.
				int edgeMaterialType = 0;
				if (dialog.isFaceSelected() == true) edgeMaterialType = 1;
				else if (dialog.isBackSelected() == true) edgeMaterialType = 2;

				mat = (Material)dialog.getSelectedMaterial();
				setMaterial(j*4 + i, mat, edgeMaterialType);

				node.Text = title + " - " + getMatNodeName(mat, edgeMaterialType);

				// The texture applies to the whole group. Every sibling not showing the
				// missing-material icon 5 gets the new texture icon, and setTexture copies the
				// value into the drawer.
				textureAngle[j] = dialog.getTexture();

				int iImageIndex = getTextureImageIndex(textureAngle[j]);

				if (mat == null && edgeMaterialType != 1 && edgeMaterialType != 2 )
				{
					setTreeNodeImage(node, 5);
				}
				else
				{
					setTreeNodeImage(node, iImageIndex);
				}

				node = node.Parent;

				for(int ind=0; ind<4; ind++)
				{
					TreeNode	node1 = node.Nodes[ind];

					if (node1.ImageIndex != 5)
					{
						setTreeNodeImage(node1, iImageIndex);
					}
				}

				// Edge buttons and thicknesses are recomputed because the new material can change
				// them; setThickness also rewrites the group node text.
				setTexture(j);
				setEdgeEnabled();
				setThickness();
			}
		}
		
		/// <summary>
		/// Returns the stored edge type for codes 3, 7 and 11, and 0 for any other code.
		/// </summary>
		private int getEdgeMaterialType(int code)
		{
			switch(code)
			{
				case 3: //Face
					return m_drawer.m_eMatFaceType;
				case 7: //Wall
					return m_drawer.m_eMatWallType;
				case 11: //Bottom
					return m_drawer.m_eMatBotType;
			}

			return 0;
		}

		/// <summary>
		/// Counterpart of setMaterial, with code = group*4 + slot (groups facade, wall, bottom;
		/// slots core, face, back, edge). Codes outside 0..11 return null.
		/// </summary>
		private Material getMaterial(int code)
		{
			switch(code)
			{
				case 0:
					return m_drawer.f_material;
				case 1:
					return m_drawer.faceF_material;
				case 2:
					return m_drawer.backF_material;
				case 3:
					return m_drawer.edgeF_material;
				case 4:
					return m_drawer.b_wallmaterial;
				case 5:
					return m_drawer.faceB_wallmaterial;
				case 6:
					return m_drawer.backB_wallmaterial;
				case 7:
					return m_drawer.edgeB_wallmaterial;
				case 8:
					return m_drawer.b_botmaterial;
				case 9:
					return m_drawer.faceB_botmaterial;
				case 10:
					return m_drawer.backB_botmaterial;
				case 11:
					return m_drawer.edgeB_botmaterial;
				default:
					return null;
			}
		}

		private void setEdgeMaterialType(int code, int matType)
		{
			switch(code)
			{
				case 3: //Face
					m_drawer.m_eMatFaceType = matType;
					break;
				case 7: //Wall
					m_drawer.m_eMatWallType = matType;
					break;
				case 11: //Bottom
					m_drawer.m_eMatBotType = matType;
					break;
			}
		}

		private void setMaterial(int code, Material material, int matType)
		{
			setEdgeMaterialType(code, matType);

			switch(code)
			{
				case 0:
					m_drawer.f_material = material;
					break;
				case 1:
					m_drawer.faceF_material = material;
					break;
				case 2:
					m_drawer.backF_material = material;
					break;
				case 3:
					m_drawer.edgeF_material = material;
					break;
				case 4:
					m_drawer.b_wallmaterial = material;
					break;
				case 5:
					m_drawer.faceB_wallmaterial = material;
					break;
				case 6:
					m_drawer.backB_wallmaterial = material;
					break;
				case 7:
					m_drawer.edgeB_wallmaterial = material;
					break;
				case 8:
					m_drawer.b_botmaterial = material;
					break;
				case 9:
					m_drawer.faceB_botmaterial = material;
					break;
				case 10:
					m_drawer.backB_botmaterial = material;
					break;
				case 11:
					m_drawer.edgeB_botmaterial = material;
					break;
			}
		}

		/// <summary>
		/// index is the group number 0..2; any other value changes nothing.
		/// </summary>
		private void setTexture(int index)
		{
			switch(index)
			{
				case 0:
					m_drawer.f_texture = textureAngle[index];
					break;
				case 1:
					m_drawer.b_walltexture = textureAngle[index];
					break;
				case 2:
					m_drawer.b_bottexture = textureAngle[index];
					break;
			}
		}
		#endregion selection
		#endregion others
		
		#region event
		#region Edit
		/// <summary>
		/// Used only for edtD. The text must evaluate to a positive value, and d + s must not
		/// exceed m_maxDepth; for example, with s = 10 and a limit of 500, entering 495 fails with
		/// the mesDS message. The value is formatted to prec and parsed back, so d matches what is
		/// displayed.
		/// </summary>
		private void edtDouble_leave(object source, EventArgs e)
		{
			TextBox edt = source as TextBox;
			if(edt == null) return;

			string s = edt.Text;
			string text = mesHigh + Round.round(0, prec) + '.';
			m_canLeave = true;
			
			ArithmeticParser parser = new ArithmeticParser();
            double val = parser.Parse(s);
			if(double.IsNaN(val) == false && val > 0)
			{
				double d = val;
				edt.Text = Round.round(d, prec);
				d = DigitalParser.ParseDouble(edt.Text);
				
				if(edt == edtD)
				{
					this.d = d;

                    if (this.d + this.s > m_maxDepth)
					{
						text = mesDS + Round.round(m_maxDepth, prec) + '.';
						m_canLeave = false;
					}
				}
			}
			else	m_canLeave = false;
			
			// On failure the box keeps focus with its text selected and shows the error icon; an
			// empty string clears the icon.
			if(m_canLeave == false)
			{
				edt.Focus();
				edt.SelectAll();
				errorProvider.SetError(edt, text);
			}
			else
				errorProvider.SetError(edt, string.Empty);
		}

		/// <summary>
		/// Shared by edtS, edtS1, edtDelta and edtW. Zero is accepted; negative or unparseable text
		/// is rejected. Only edtS is checked against m_maxDepth together with d; for example, d =
		/// 450 and a limit of 500 allow s up to 50.
		/// </summary>
		private void edtZero_leave(object source, EventArgs e)
		{
			TextBox edt = source as TextBox;
			string s = edt.Text;
			string text = mesHighEq + Round.round(0, prec) + '.';
			m_canLeave = true;
			
			ArithmeticParser parser = new ArithmeticParser();
			double val = parser.Parse(s);
			if(double.IsNaN(val) == false)
			{
				double d = val;

				if(d < 0)
				{
					m_canLeave = false;
				}
				else
				{
					edt.Text = Round.round(d, prec);
					d = DigitalParser.ParseDouble(edt.Text);
				
					if(edt == edtS)
					{
						this.s = d;

						if(this.d + this.s > m_maxDepth)
						{
							text = mesDS + Round.round(m_maxDepth, prec) + '.';
							m_canLeave = false;
						}
					}
					else if(edt == edtS1)
						s1 = d;
					else if(edt == edtDelta)
						delta = d;
					else if(edt == edtW)
						w = d;
				}
			}
			else	m_canLeave = false;
			
			if(m_canLeave == false)
			{
				edt.Focus();
				edt.SelectAll();
				errorProvider.SetError(edt, text);
			}
			else
				errorProvider.SetError(edt, string.Empty);
		}
		#endregion Edit

		#region Button OK
		/// <summary>
		/// Focusing the button first takes focus off any text box, so that box's Leave handler
		/// validates the pending input before m_canLeave is read. All three panels also need a core
		/// material; otherwise a message appears and the dialog stays open.
		/// </summary>
		private void butOK_click(object source, EventArgs e)
		{
			butOK.Focus();
			
			if(!m_canLeave) return;
			
			if(ft == 0 || st == 0 || bt == 0)
			{
				MessageBox.Show(this.ParentForm, message, error, 
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			// Setting DialogResult on a modal form closes it.
			DialogResult = DialogResult.OK;
		}
		#endregion Button OK

		#region TreeView
		/// <summary>
		/// Group nodes switch between icon 0 when collapsed and 1 when expanded; child nodes use 2
		/// and above.
		/// </summary>
		private void tVMat_beforeCollapse(object source, TreeViewCancelEventArgs e)
		{
			e.Node.SelectedImageIndex = 0;
			e.Node.ImageIndex = 0;
		}

		private void tVMat_beforeExpand(object source, TreeViewCancelEventArgs e)
		{
			e.Node.SelectedImageIndex = 1;
			e.Node.ImageIndex = 1;
		}

		private void tVMat_doubleClick(object source, EventArgs e)
		{
			// Icons 0 and 1 belong to group nodes, so only material nodes open the selection
			// dialog.
			if(tVMat.SelectedNode.SelectedImageIndex < 2) return;
			
			selectMaterial();
		}

		private void tVMat_keyDown(object source, KeyEventArgs e)
		{
			// Pressing Return on a material node does the same as a double-click.
			if(tVMat.SelectedNode.SelectedImageIndex < 2 || 
				e.KeyData != Keys.Return)
				return;
			
			selectMaterial();
		}
		#endregion TreeView
		
		/// <summary>
		/// Shared Enter handler of all five boxes; it selects the whole text so that typing
		/// replaces it.
		/// </summary>
		private void edit_enter(object source, EventArgs e)
		{
			System.Windows.Forms.TextBox edit = source as System.Windows.Forms.TextBox;
			if(edit != null)
			{
				edit.SelectAll();
			}
		}
		#endregion event
	}
}
