using System.Reflection;
namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
	partial class EditorObjForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.TabControl tabControl1;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.TabPage tabPage1;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.TabPage tabPage2;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button btnUndo;
		private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.ToolTip toolTip1;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.CheckBox chBoxSaveVert;
		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Code généré par le Concepteur Windows Form
		
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorObjForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.butDelObjVert = new System.Windows.Forms.CheckBox();
			this.butUnSelVert = new System.Windows.Forms.CheckBox();
			this.butMulVert = new System.Windows.Forms.CheckBox();
			this.butSingleVert = new System.Windows.Forms.CheckBox();
			this.chBoxSaveVert = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.butTwist = new System.Windows.Forms.Button();
			this.butRotate = new System.Windows.Forms.Button();
			this.butShiftR = new System.Windows.Forms.Button();
			this.butBend = new System.Windows.Forms.Button();
			this.butSkew = new System.Windows.Forms.Button();
			this.butFlat = new System.Windows.Forms.Button();
			this.butMove = new System.Windows.Forms.Button();
			this.butScale = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.butDelObjVert);
			this.tabPage1.Controls.Add(this.butUnSelVert);
			this.tabPage1.Controls.Add(this.butMulVert);
			this.tabPage1.Controls.Add(this.butSingleVert);
			this.tabPage1.Controls.Add(this.chBoxSaveVert);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			// 
			// butDelObjVert
			// 
			resources.ApplyResources(this.butDelObjVert, "butDelObjVert");
			this.butDelObjVert.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Delete_32;
			this.butDelObjVert.Name = "butDelObjVert";
			this.toolTip1.SetToolTip(this.butDelObjVert, resources.GetString("butDelObjVert.ToolTip"));
			this.butDelObjVert.UseVisualStyleBackColor = true;
			this.butDelObjVert.Click += new System.EventHandler(this.butDelObjVert_Click);
			// 
			// butUnSelVert
			// 
			resources.ApplyResources(this.butUnSelVert, "butUnSelVert");
			this.butUnSelVert.Image = global::CyteRel.Plugins.Standard.Properties.Resources.DeSelect_32;
			this.butUnSelVert.Name = "butUnSelVert";
			this.toolTip1.SetToolTip(this.butUnSelVert, resources.GetString("butUnSelVert.ToolTip"));
			this.butUnSelVert.UseVisualStyleBackColor = true;
			this.butUnSelVert.Click += new System.EventHandler(this.butUnSelVert_Click);
			// 
			// butMulVert
			// 
			resources.ApplyResources(this.butMulVert, "butMulVert");
			this.butMulVert.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VetrtexEditor_FrameSelector_x32;
			this.butMulVert.Name = "butMulVert";
			this.toolTip1.SetToolTip(this.butMulVert, resources.GetString("butMulVert.ToolTip"));
			this.butMulVert.UseVisualStyleBackColor = true;
			this.butMulVert.Click += new System.EventHandler(this.butMulVert_Click);
			// 
			// butSingleVert
			// 
			resources.ApplyResources(this.butSingleVert, "butSingleVert");
			this.butSingleVert.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VetrtexEditor_PointSelector_x32;
			this.butSingleVert.Name = "butSingleVert";
			this.toolTip1.SetToolTip(this.butSingleVert, resources.GetString("butSingleVert.ToolTip"));
			this.butSingleVert.UseVisualStyleBackColor = true;
			this.butSingleVert.Click += new System.EventHandler(this.butSingleVert_Click);
			// 
			// chBoxSaveVert
			// 
			resources.ApplyResources(this.chBoxSaveVert, "chBoxSaveVert");
			this.chBoxSaveVert.Name = "chBoxSaveVert";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.butTwist);
			this.tabPage2.Controls.Add(this.butRotate);
			this.tabPage2.Controls.Add(this.butShiftR);
			this.tabPage2.Controls.Add(this.butBend);
			this.tabPage2.Controls.Add(this.butSkew);
			this.tabPage2.Controls.Add(this.butFlat);
			this.tabPage2.Controls.Add(this.butMove);
			this.tabPage2.Controls.Add(this.btnUndo);
			this.tabPage2.Controls.Add(this.butScale);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			// 
			// butTwist
			// 
			this.butTwist.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VertexEditor_Twist_x32;
			resources.ApplyResources(this.butTwist, "butTwist");
			this.butTwist.Name = "butTwist";
			this.toolTip1.SetToolTip(this.butTwist, resources.GetString("butTwist.ToolTip"));
			this.butTwist.UseVisualStyleBackColor = true;
			this.butTwist.Click += new System.EventHandler(this.butTwist_Click);
			// 
			// butRotate
			// 
			this.butRotate.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VertexEditor_Rotate_x32;
			resources.ApplyResources(this.butRotate, "butRotate");
			this.butRotate.Name = "butRotate";
			this.toolTip1.SetToolTip(this.butRotate, resources.GetString("butRotate.ToolTip"));
			this.butRotate.UseVisualStyleBackColor = true;
			this.butRotate.Click += new System.EventHandler(this.butRotate_Click);
			// 
			// butShiftR
			// 
			this.butShiftR.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VertexEditor_Cone_x32;
			resources.ApplyResources(this.butShiftR, "butShiftR");
			this.butShiftR.Name = "butShiftR";
			this.toolTip1.SetToolTip(this.butShiftR, resources.GetString("butShiftR.ToolTip"));
			this.butShiftR.UseVisualStyleBackColor = true;
			this.butShiftR.Click += new System.EventHandler(this.butShiftR_Click);
			// 
			// butBend
			// 
			this.butBend.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VertexEditor_Bend_x32;
			resources.ApplyResources(this.butBend, "butBend");
			this.butBend.Name = "butBend";
			this.toolTip1.SetToolTip(this.butBend, resources.GetString("butBend.ToolTip"));
			this.butBend.UseVisualStyleBackColor = true;
			this.butBend.Click += new System.EventHandler(this.butBend_Click);
			// 
			// butSkew
			// 
			this.butSkew.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VertexEditor_Shift_x32;
			resources.ApplyResources(this.butSkew, "butSkew");
			this.butSkew.Name = "butSkew";
			this.toolTip1.SetToolTip(this.butSkew, resources.GetString("butSkew.ToolTip"));
			this.butSkew.UseVisualStyleBackColor = true;
			this.butSkew.Click += new System.EventHandler(this.butSkew_Click);
			// 
			// butFlat
			// 
			this.butFlat.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VetrtexEditor_Flatten_x32;
			resources.ApplyResources(this.butFlat, "butFlat");
			this.butFlat.Name = "butFlat";
			this.toolTip1.SetToolTip(this.butFlat, resources.GetString("butFlat.ToolTip"));
			this.butFlat.UseVisualStyleBackColor = true;
			this.butFlat.Click += new System.EventHandler(this.butFlat_Click);
			// 
			// butMove
			// 
			this.butMove.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VertexBlockMove_x32;
			resources.ApplyResources(this.butMove, "butMove");
			this.butMove.Name = "butMove";
			this.toolTip1.SetToolTip(this.butMove, resources.GetString("butMove.ToolTip"));
			this.butMove.UseVisualStyleBackColor = true;
			this.butMove.Click += new System.EventHandler(this.butMove_Click);
			// 
			// btnUndo
			// 
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.Name = "btnUndo";
			this.toolTip1.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.butUndo_click);
			// 
			// butScale
			// 
			this.butScale.Image = global::CyteRel.Plugins.Standard.Properties.Resources.VetrtexEditor_Scale_x32;
			resources.ApplyResources(this.butScale, "butScale");
			this.butScale.Name = "butScale";
			this.toolTip1.SetToolTip(this.butScale, resources.GetString("butScale.ToolTip"));
			this.butScale.UseVisualStyleBackColor = true;
			this.butScale.Click += new System.EventHandler(this.butScale_Click);
			// 
			// EditorObjForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditorObjForm";
			this.ShowIcon = false;
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion
		
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butScale;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butTwist;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butRotate;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butShiftR;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butBend;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butSkew;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butFlat;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butMove;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.CheckBox butSingleVert;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.CheckBox butMulVert;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.CheckBox butDelObjVert;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.CheckBox butUnSelVert;
	}
}
