using System.Reflection;

namespace CyteRel.Plugins.Furniture
{
    partial class SizeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SizeControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBT = new System.Windows.Forms.Button();
            this.lblA_M = new System.Windows.Forms.Label();
            this.lblB_M = new System.Windows.Forms.Label();
            this.lblA = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.picBoxBackDelta = new System.Windows.Forms.PictureBox();
            this.lblLanding_M = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtRVert = new System.Windows.Forms.TextBox();
            this.edtRHor = new System.Windows.Forms.TextBox();
            this.chBoxByRib = new System.Windows.Forms.CheckBox();
            this.edtLanding = new System.Windows.Forms.TextBox();
            this.lblLanding = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chBoxDiv = new System.Windows.Forms.CheckBox();
            this.upDownSecC = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edgeButD = new EdgeButton();
            this.edgeButU = new EdgeButton();
            this.edgeButV = new EdgeButton();
            this.edgeButW = new EdgeButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblSecL = new System.Windows.Forms.Label();
            this.edtSecL = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gridEdit = new DataGridValueDouble();
            this.edtSecDelta = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chBoxBackPanel = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnT = new System.Windows.Forms.Button();
            this.btnTV = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBackDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSecC)).BeginInit();
            this.groupBox2.SuspendLayout();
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
            this.groupBox1.Controls.Add(this.lblA_M);
            this.groupBox1.Controls.Add(this.lblB_M);
            this.groupBox1.Controls.Add(this.lblA);
            this.groupBox1.Controls.Add(this.lblB);
            this.groupBox1.Controls.Add(this.picBoxBackDelta);
            this.groupBox1.Controls.Add(this.lblLanding_M);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.edtRVert);
            this.groupBox1.Controls.Add(this.edtRHor);
            this.groupBox1.Controls.Add(this.chBoxByRib);
            this.groupBox1.Controls.Add(this.edtLanding);
            this.groupBox1.Controls.Add(this.lblLanding);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chBoxDiv);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            this.btnBT.UseVisualStyleBackColor = true;
            this.btnBT.Click += new System.EventHandler(this.OnbtnBT);
            // 
            // lblA_M
            // 
            this.lblA_M.AccessibleDescription = null;
            this.lblA_M.AccessibleName = null;
            resources.ApplyResources(this.lblA_M, "lblA_M");
            this.errorProvider.SetError(this.lblA_M, resources.GetString("lblA_M.Error"));
            this.lblA_M.Font = null;
            this.errorProvider.SetIconAlignment(this.lblA_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblA_M.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblA_M, ((int)(resources.GetObject("lblA_M.IconPadding"))));
            this.lblA_M.Name = "lblA_M";
            // 
            // lblB_M
            // 
            this.lblB_M.AccessibleDescription = null;
            this.lblB_M.AccessibleName = null;
            resources.ApplyResources(this.lblB_M, "lblB_M");
            this.errorProvider.SetError(this.lblB_M, resources.GetString("lblB_M.Error"));
            this.lblB_M.Font = null;
            this.errorProvider.SetIconAlignment(this.lblB_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblB_M.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblB_M, ((int)(resources.GetObject("lblB_M.IconPadding"))));
            this.lblB_M.Name = "lblB_M";
            // 
            // lblA
            // 
            this.lblA.AccessibleDescription = null;
            this.lblA.AccessibleName = null;
            resources.ApplyResources(this.lblA, "lblA");
            this.errorProvider.SetError(this.lblA, resources.GetString("lblA.Error"));
            this.lblA.Font = null;
            this.errorProvider.SetIconAlignment(this.lblA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblA.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblA, ((int)(resources.GetObject("lblA.IconPadding"))));
            this.lblA.Name = "lblA";
            // 
            // lblB
            // 
            this.lblB.AccessibleDescription = null;
            this.lblB.AccessibleName = null;
            resources.ApplyResources(this.lblB, "lblB");
            this.errorProvider.SetError(this.lblB, resources.GetString("lblB.Error"));
            this.lblB.Font = null;
            this.errorProvider.SetIconAlignment(this.lblB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblB.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblB, ((int)(resources.GetObject("lblB.IconPadding"))));
            this.lblB.Name = "lblB";
            // 
            // picBoxBackDelta
            // 
            this.picBoxBackDelta.AccessibleDescription = null;
            this.picBoxBackDelta.AccessibleName = null;
            resources.ApplyResources(this.picBoxBackDelta, "picBoxBackDelta");
            this.picBoxBackDelta.BackgroundImage = null;
            this.errorProvider.SetError(this.picBoxBackDelta, resources.GetString("picBoxBackDelta.Error"));
            this.picBoxBackDelta.Font = null;
            this.errorProvider.SetIconAlignment(this.picBoxBackDelta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxBackDelta.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.picBoxBackDelta, ((int)(resources.GetObject("picBoxBackDelta.IconPadding"))));
            this.picBoxBackDelta.Image = global::wardrobe_cupe.Properties.Resources.BackSideDelta;
            this.picBoxBackDelta.ImageLocation = null;
            this.picBoxBackDelta.Name = "picBoxBackDelta";
            this.picBoxBackDelta.TabStop = false;
            // 
            // lblLanding_M
            // 
            this.lblLanding_M.AccessibleDescription = null;
            this.lblLanding_M.AccessibleName = null;
            resources.ApplyResources(this.lblLanding_M, "lblLanding_M");
            this.errorProvider.SetError(this.lblLanding_M, resources.GetString("lblLanding_M.Error"));
            this.lblLanding_M.Font = null;
            this.errorProvider.SetIconAlignment(this.lblLanding_M, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLanding_M.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblLanding_M, ((int)(resources.GetObject("lblLanding_M.IconPadding"))));
            this.lblLanding_M.Name = "lblLanding_M";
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
            // 
            // edtRVert
            // 
            this.edtRVert.AcceptsReturn = true;
            this.edtRVert.AccessibleDescription = null;
            this.edtRVert.AccessibleName = null;
            resources.ApplyResources(this.edtRVert, "edtRVert");
            this.edtRVert.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRVert, resources.GetString("edtRVert.Error"));
            this.edtRVert.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRVert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRVert, ((int)(resources.GetObject("edtRVert.IconPadding"))));
            this.edtRVert.Name = "edtRVert";
            this.edtRVert.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtRVert.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtRHor
            // 
            this.edtRHor.AcceptsReturn = true;
            this.edtRHor.AccessibleDescription = null;
            this.edtRHor.AccessibleName = null;
            resources.ApplyResources(this.edtRHor, "edtRHor");
            this.edtRHor.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRHor, resources.GetString("edtRHor.Error"));
            this.edtRHor.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRHor.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRHor, ((int)(resources.GetObject("edtRHor.IconPadding"))));
            this.edtRHor.Name = "edtRHor";
            this.edtRHor.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtRHor.Enter += new System.EventHandler(this.edit_enter);
            // 
            // chBoxByRib
            // 
            this.chBoxByRib.AccessibleDescription = null;
            this.chBoxByRib.AccessibleName = null;
            resources.ApplyResources(this.chBoxByRib, "chBoxByRib");
            this.chBoxByRib.BackgroundImage = null;
            this.errorProvider.SetError(this.chBoxByRib, resources.GetString("chBoxByRib.Error"));
            this.chBoxByRib.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxByRib, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxByRib.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxByRib, ((int)(resources.GetObject("chBoxByRib.IconPadding"))));
            this.chBoxByRib.Name = "chBoxByRib";
            // 
            // edtLanding
            // 
            this.edtLanding.AcceptsReturn = true;
            this.edtLanding.AccessibleDescription = null;
            this.edtLanding.AccessibleName = null;
            resources.ApplyResources(this.edtLanding, "edtLanding");
            this.edtLanding.BackgroundImage = null;
            this.errorProvider.SetError(this.edtLanding, resources.GetString("edtLanding.Error"));
            this.edtLanding.Font = null;
            this.errorProvider.SetIconAlignment(this.edtLanding, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLanding.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtLanding, ((int)(resources.GetObject("edtLanding.IconPadding"))));
            this.edtLanding.Name = "edtLanding";
            this.edtLanding.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtLanding.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblLanding
            // 
            this.lblLanding.AccessibleDescription = null;
            this.lblLanding.AccessibleName = null;
            resources.ApplyResources(this.lblLanding, "lblLanding");
            this.errorProvider.SetError(this.lblLanding, resources.GetString("lblLanding.Error"));
            this.lblLanding.Font = null;
            this.errorProvider.SetIconAlignment(this.lblLanding, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLanding.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblLanding, ((int)(resources.GetObject("lblLanding.IconPadding"))));
            this.lblLanding.Name = "lblLanding";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
            this.label5.Font = null;
            this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            // 
            // chBoxDiv
            // 
            this.chBoxDiv.AccessibleDescription = null;
            this.chBoxDiv.AccessibleName = null;
            resources.ApplyResources(this.chBoxDiv, "chBoxDiv");
            this.chBoxDiv.BackgroundImage = null;
            this.errorProvider.SetError(this.chBoxDiv, resources.GetString("chBoxDiv.Error"));
            this.chBoxDiv.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxDiv, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxDiv.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxDiv, ((int)(resources.GetObject("chBoxDiv.IconPadding"))));
            this.chBoxDiv.Name = "chBoxDiv";
            this.chBoxDiv.CheckedChanged += new System.EventHandler(this.chBoxDiv_checkedChanged);
            // 
            // upDownSecC
            // 
            this.upDownSecC.AccessibleDescription = null;
            this.upDownSecC.AccessibleName = null;
            resources.ApplyResources(this.upDownSecC, "upDownSecC");
            this.errorProvider.SetError(this.upDownSecC, resources.GetString("upDownSecC.Error"));
            this.upDownSecC.Font = null;
            this.errorProvider.SetIconAlignment(this.upDownSecC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownSecC.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.upDownSecC, ((int)(resources.GetObject("upDownSecC.IconPadding"))));
            this.upDownSecC.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.upDownSecC.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.upDownSecC.Name = "upDownSecC";
            this.upDownSecC.TabStop = false;
            this.upDownSecC.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.upDownSecC.ValueChanged += new System.EventHandler(this.upDownSecC_valueChanged);
            this.upDownSecC.Leave += new System.EventHandler(this.edtSecC_leave);
            this.upDownSecC.Enter += new System.EventHandler(this.edit_enter);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.errorProvider.SetError(this.label8, resources.GetString("label8.Error"));
            this.label8.Font = null;
            this.errorProvider.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.errorProvider.SetError(this.label9, resources.GetString("label9.Error"));
            this.label9.Font = null;
            this.errorProvider.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.label9.Name = "label9";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.edgeButD);
            this.groupBox2.Controls.Add(this.edgeButU);
            this.groupBox2.Controls.Add(this.edgeButV);
            this.groupBox2.Controls.Add(this.edgeButW);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.lblSecL);
            this.groupBox2.Controls.Add(this.edtSecL);
            this.groupBox2.Controls.Add(this.upDownSecC);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.gridEdit);
            this.groupBox2.Controls.Add(this.label9);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.errorProvider.SetError(this.label14, resources.GetString("label14.Error"));
            this.label14.Font = null;
            this.errorProvider.SetIconAlignment(this.label14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label14.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label14, ((int)(resources.GetObject("label14.IconPadding"))));
            this.label14.Name = "label14";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // edgeButD
            // 
            this.edgeButD.AccessibleDescription = null;
            this.edgeButD.AccessibleName = null;
            resources.ApplyResources(this.edgeButD, "edgeButD");
            this.edgeButD.BackgroundImage = null;
            this.errorProvider.SetError(this.edgeButD, resources.GetString("edgeButD.Error"));
            this.edgeButD.Font = null;
            this.errorProvider.SetIconAlignment(this.edgeButD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edgeButD.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edgeButD, ((int)(resources.GetObject("edgeButD.IconPadding"))));
            this.edgeButD.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
            this.edgeButD.Name = "edgeButD";
            // 
            // edgeButU
            // 
            this.edgeButU.AccessibleDescription = null;
            this.edgeButU.AccessibleName = null;
            resources.ApplyResources(this.edgeButU, "edgeButU");
            this.edgeButU.BackgroundImage = null;
            this.errorProvider.SetError(this.edgeButU, resources.GetString("edgeButU.Error"));
            this.edgeButU.Font = null;
            this.errorProvider.SetIconAlignment(this.edgeButU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edgeButU.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edgeButU, ((int)(resources.GetObject("edgeButU.IconPadding"))));
            this.edgeButU.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
            this.edgeButU.Name = "edgeButU";
            // 
            // edgeButV
            // 
            this.edgeButV.AccessibleDescription = null;
            this.edgeButV.AccessibleName = null;
            resources.ApplyResources(this.edgeButV, "edgeButV");
            this.edgeButV.BackgroundImage = null;
            this.errorProvider.SetError(this.edgeButV, resources.GetString("edgeButV.Error"));
            this.edgeButV.Font = null;
            this.errorProvider.SetIconAlignment(this.edgeButV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edgeButV.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edgeButV, ((int)(resources.GetObject("edgeButV.IconPadding"))));
            this.edgeButV.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
            this.edgeButV.Name = "edgeButV";
            // 
            // edgeButW
            // 
            this.edgeButW.AccessibleDescription = null;
            this.edgeButW.AccessibleName = null;
            resources.ApplyResources(this.edgeButW, "edgeButW");
            this.edgeButW.BackgroundImage = null;
            this.errorProvider.SetError(this.edgeButW, resources.GetString("edgeButW.Error"));
            this.edgeButW.Font = null;
            this.errorProvider.SetIconAlignment(this.edgeButW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edgeButW.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edgeButW, ((int)(resources.GetObject("edgeButW.IconPadding"))));
            this.edgeButW.Image = global::wardrobe_cupe.Properties.Resources.Edge_canvas;
            this.edgeButW.Name = "edgeButW";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.errorProvider.SetError(this.label13, resources.GetString("label13.Error"));
            this.label13.Font = null;
            this.errorProvider.SetIconAlignment(this.label13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label13.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label13, ((int)(resources.GetObject("label13.IconPadding"))));
            this.label13.Name = "label13";
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.errorProvider.SetError(this.label12, resources.GetString("label12.Error"));
            this.label12.Font = null;
            this.errorProvider.SetIconAlignment(this.label12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label12.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label12, ((int)(resources.GetObject("label12.IconPadding"))));
            this.label12.Name = "label12";
            // 
            // lblSecL
            // 
            this.lblSecL.AccessibleDescription = null;
            this.lblSecL.AccessibleName = null;
            resources.ApplyResources(this.lblSecL, "lblSecL");
            this.lblSecL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetError(this.lblSecL, resources.GetString("lblSecL.Error"));
            this.lblSecL.Font = null;
            this.errorProvider.SetIconAlignment(this.lblSecL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSecL.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSecL, ((int)(resources.GetObject("lblSecL.IconPadding"))));
            this.lblSecL.Name = "lblSecL";
            // 
            // edtSecL
            // 
            this.edtSecL.AcceptsReturn = true;
            this.edtSecL.AccessibleDescription = null;
            this.edtSecL.AccessibleName = null;
            resources.ApplyResources(this.edtSecL, "edtSecL");
            this.edtSecL.BackgroundImage = null;
            this.errorProvider.SetError(this.edtSecL, resources.GetString("edtSecL.Error"));
            this.edtSecL.Font = null;
            this.errorProvider.SetIconAlignment(this.edtSecL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSecL.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtSecL, ((int)(resources.GetObject("edtSecL.IconPadding"))));
            this.edtSecL.Name = "edtSecL";
            this.edtSecL.ReadOnly = true;
            this.edtSecL.Enter += new System.EventHandler(this.edit_enter);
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
            // 
            // gridEdit
            // 
            this.gridEdit.AccessibleDescription = null;
            this.gridEdit.AccessibleName = null;
            resources.ApplyResources(this.gridEdit, "gridEdit");
            this.gridEdit.BackgroundImage = null;
            this.errorProvider.SetError(this.gridEdit, resources.GetString("gridEdit.Error"));
            this.errorProvider.SetIconAlignment(this.gridEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.gridEdit, ((int)(resources.GetObject("gridEdit.IconPadding"))));
            this.gridEdit.Name = "gridEdit";
            this.gridEdit.NumberSign = "#";
            this.gridEdit.RowsViewCount = 0;
            this.gridEdit.ValueHeader = "ValueDouble";
            this.gridEdit.ValChanged += new ValChangedEventHandler(this.gridEdit_valChangedEvent);
            // 
            // edtSecDelta
            // 
            this.edtSecDelta.AcceptsReturn = true;
            this.edtSecDelta.AccessibleDescription = null;
            this.edtSecDelta.AccessibleName = null;
            resources.ApplyResources(this.edtSecDelta, "edtSecDelta");
            this.edtSecDelta.BackgroundImage = null;
            this.errorProvider.SetError(this.edtSecDelta, resources.GetString("edtSecDelta.Error"));
            this.edtSecDelta.Font = null;
            this.errorProvider.SetIconAlignment(this.edtSecDelta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSecDelta.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtSecDelta, ((int)(resources.GetObject("edtSecDelta.IconPadding"))));
            this.edtSecDelta.Name = "edtSecDelta";
            this.edtSecDelta.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtSecDelta.Enter += new System.EventHandler(this.edit_enter);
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
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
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
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.errorProvider.SetError(this.label7, resources.GetString("label7.Error"));
            this.label7.Font = null;
            this.errorProvider.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
            this.label7.Name = "label7";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // chBoxBackPanel
            // 
            this.chBoxBackPanel.AccessibleDescription = null;
            this.chBoxBackPanel.AccessibleName = null;
            resources.ApplyResources(this.chBoxBackPanel, "chBoxBackPanel");
            this.chBoxBackPanel.BackgroundImage = null;
            this.errorProvider.SetError(this.chBoxBackPanel, resources.GetString("chBoxBackPanel.Error"));
            this.chBoxBackPanel.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxBackPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBackPanel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxBackPanel, ((int)(resources.GetObject("chBoxBackPanel.IconPadding"))));
            this.chBoxBackPanel.Name = "chBoxBackPanel";
            this.chBoxBackPanel.CheckedChanged += new System.EventHandler(this.chBoxBackPanel_checkedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // btnT
            // 
            this.btnT.AccessibleDescription = null;
            this.btnT.AccessibleName = null;
            resources.ApplyResources(this.btnT, "btnT");
            this.btnT.BackgroundImage = null;
            this.errorProvider.SetError(this.btnT, resources.GetString("btnT.Error"));
            this.btnT.Font = null;
            this.errorProvider.SetIconAlignment(this.btnT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnT.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnT, ((int)(resources.GetObject("btnT.IconPadding"))));
            this.btnT.Name = "btnT";
            this.btnT.UseVisualStyleBackColor = true;
            this.btnT.Click += new System.EventHandler(this.OnbtnT);
            // 
            // btnTV
            // 
            this.btnTV.AccessibleDescription = null;
            this.btnTV.AccessibleName = null;
            resources.ApplyResources(this.btnTV, "btnTV");
            this.btnTV.BackgroundImage = null;
            this.errorProvider.SetError(this.btnTV, resources.GetString("btnTV.Error"));
            this.btnTV.Font = null;
            this.errorProvider.SetIconAlignment(this.btnTV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTV.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnTV, ((int)(resources.GetObject("btnTV.IconPadding"))));
            this.btnTV.Name = "btnTV";
            this.btnTV.UseVisualStyleBackColor = true;
            this.btnTV.Click += new System.EventHandler(this.OnbtnTV);
            // 
            // SizeControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.btnTV);
            this.Controls.Add(this.btnT);
            this.Controls.Add(this.chBoxBackPanel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.edtSecDelta);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox1);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "SizeControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBackDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSecC)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ErrorProvider errorProvider;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxDiv;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label5;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.NumericUpDown upDownSecC;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label8;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label9;
        [Obfuscation(Exclude = true)]
        internal DataGridValueDouble gridEdit;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label10;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtSecL;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblSecL;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblLanding;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtLanding;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxByRib;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtRHor;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtRVert;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblA;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblB;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtSecDelta;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label6;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label12;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label13;
        [Obfuscation(Exclude = true)]
        internal EdgeButton edgeButV;
        [Obfuscation(Exclude = true)]
        internal EdgeButton edgeButW;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label3;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label11;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label7;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblLanding_M;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox picBoxBackDelta;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblB_M;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblA_M;
        [Obfuscation(Exclude = true)]
        internal EdgeButton edgeButD;
        [Obfuscation(Exclude = true)]
        internal EdgeButton edgeButU;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label4;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label14;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxBackPanel;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnTV;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnT;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnBT;
    }
}
