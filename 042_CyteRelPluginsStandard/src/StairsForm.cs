/*
 * Shows a fixed dialog that loads stair-building parameters from StairsSettings.Default into text
 * boxes, check boxes and a three-item type combo, and writes them back when the user confirms. The
 * constructor builds the controls, creates a StairsCreating, then fills the controls, so
 * SetUIValues must run after InitializeComponent. Changing the combo maps its index to a type code
 * of 1, 2 or 4 and enables only the fields that type uses. Leaving a numeric box checks its range
 * and shows an ErrorProvider icon. OK checks only that every numeric box parses, then stores and
 * saves the settings and calls StairsSaving.toRegistry.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

using CyteRel.Plugins.Standard.Stairs;
using wndUIStrings = CyteRel.Plugins.Standard.Stairs.Strings;
using System.Reflection;

#endregion

namespace CyteRel.Plugins.Standard{
    class StairsForm : System.Windows.Forms.Form{
        /// <summary>
        /// The components container owns errorProvider and toolTip, since both were constructed
        /// with it, so disposing it releases them; child controls are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resources by control name. Every numeric
        /// box has Leave wired to edt_leave, but the three name boxes do not. The order of the
        /// three cboType items is the order getStairsType maps to type codes.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StairsForm));
          this.butExit = new System.Windows.Forms.Button();
          this.butOK = new System.Windows.Forms.Button();
          this.grBoxCommon = new System.Windows.Forms.GroupBox();
          this.groupBox2 = new System.Windows.Forms.GroupBox();
          this.edtRiseR = new System.Windows.Forms.TextBox();
          this.edtRiseW = new System.Windows.Forms.TextBox();
          this.edtStairsH = new System.Windows.Forms.TextBox();
          this.cboType = new System.Windows.Forms.ComboBox();
          this.chBoxHandrailR = new System.Windows.Forms.CheckBox();
          this.chBoxHandrailL = new System.Windows.Forms.CheckBox();
          this.label1 = new System.Windows.Forms.Label();
          this.chBoxBalustradeL = new System.Windows.Forms.CheckBox();
          this.chBoxBalustradeR = new System.Windows.Forms.CheckBox();
          this.lblRiseR = new System.Windows.Forms.Label();
          this.lblRiseW = new System.Windows.Forms.Label();
          this.lblStairsH = new System.Windows.Forms.Label();
          this.lblType = new System.Windows.Forms.Label();
          this.grBoxSquare = new System.Windows.Forms.GroupBox();
          this.edtStairsR = new System.Windows.Forms.TextBox();
          this.edtSquareW = new System.Windows.Forms.TextBox();
          this.edtSquareH = new System.Windows.Forms.TextBox();
          this.edtSquareD = new System.Windows.Forms.TextBox();
          this.lblStairsR = new System.Windows.Forms.Label();
          this.lblSquareW = new System.Windows.Forms.Label();
          this.lblSquareH = new System.Windows.Forms.Label();
          this.lblSquareD = new System.Windows.Forms.Label();
          this.grBoxFoot = new System.Windows.Forms.GroupBox();
          this.edtFootOffset = new System.Windows.Forms.TextBox();
          this.edtFootHOffset = new System.Windows.Forms.TextBox();
          this.edtFootH = new System.Windows.Forms.TextBox();
          this.edtFootD = new System.Windows.Forms.TextBox();
          this.edtFootName = new System.Windows.Forms.TextBox();
          this.label10 = new System.Windows.Forms.Label();
          this.label9 = new System.Windows.Forms.Label();
          this.label8 = new System.Windows.Forms.Label();
          this.label7 = new System.Windows.Forms.Label();
          this.label6 = new System.Windows.Forms.Label();
          this.grBoxBalustrade = new System.Windows.Forms.GroupBox();
          this.groupBox1 = new System.Windows.Forms.GroupBox();
          this.edtBalustradeStickFace = new System.Windows.Forms.TextBox();
          this.edtBalustradeStickR = new System.Windows.Forms.TextBox();
          this.edtBalustradeStickName = new System.Windows.Forms.TextBox();
          this.edtHandrailR = new System.Windows.Forms.TextBox();
          this.edtBalustradeOffset = new System.Windows.Forms.TextBox();
          this.edtBalustradeH = new System.Windows.Forms.TextBox();
          this.edtBalustradeName = new System.Windows.Forms.TextBox();
          this.label17 = new System.Windows.Forms.Label();
          this.label16 = new System.Windows.Forms.Label();
          this.label15 = new System.Windows.Forms.Label();
          this.label14 = new System.Windows.Forms.Label();
          this.label11 = new System.Windows.Forms.Label();
          this.label12 = new System.Windows.Forms.Label();
          this.label13 = new System.Windows.Forms.Label();
          this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
          this.toolTip = new System.Windows.Forms.ToolTip(this.components);
          this.grBoxCommon.SuspendLayout();
          this.grBoxSquare.SuspendLayout();
          this.grBoxFoot.SuspendLayout();
          this.grBoxBalustrade.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
          this.SuspendLayout();
          // 
          // butExit
          // 
          this.butExit.AccessibleDescription = null;
          this.butExit.AccessibleName = null;
          resources.ApplyResources(this.butExit, "butExit");
          this.butExit.BackgroundImage = null;
          this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.errorProvider.SetError(this.butExit, resources.GetString("butExit.Error"));
          this.butExit.Font = null;
          this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
          this.butExit.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Log_Out_32x32;
          this.butExit.Name = "butExit";
          this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
          this.butExit.UseVisualStyleBackColor = true;
          this.butExit.Click += new System.EventHandler(this.butExit_click);
          // 
          // butOK
          // 
          this.butOK.AccessibleDescription = null;
          this.butOK.AccessibleName = null;
          resources.ApplyResources(this.butOK, "butOK");
          this.butOK.BackgroundImage = null;
          this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
          this.butOK.Font = null;
          this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
          this.butOK.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Check_32x32;
          this.butOK.Name = "butOK";
          this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
          this.butOK.UseVisualStyleBackColor = true;
          this.butOK.Click += new System.EventHandler(this.butOK_click);
          // 
          // grBoxCommon
          // 
          this.grBoxCommon.AccessibleDescription = null;
          this.grBoxCommon.AccessibleName = null;
          resources.ApplyResources(this.grBoxCommon, "grBoxCommon");
          this.grBoxCommon.BackgroundImage = null;
          this.grBoxCommon.Controls.Add(this.groupBox2);
          this.grBoxCommon.Controls.Add(this.edtRiseR);
          this.grBoxCommon.Controls.Add(this.edtRiseW);
          this.grBoxCommon.Controls.Add(this.edtStairsH);
          this.grBoxCommon.Controls.Add(this.cboType);
          this.grBoxCommon.Controls.Add(this.chBoxHandrailR);
          this.grBoxCommon.Controls.Add(this.chBoxHandrailL);
          this.grBoxCommon.Controls.Add(this.label1);
          this.grBoxCommon.Controls.Add(this.chBoxBalustradeL);
          this.grBoxCommon.Controls.Add(this.chBoxBalustradeR);
          this.grBoxCommon.Controls.Add(this.lblRiseR);
          this.grBoxCommon.Controls.Add(this.lblRiseW);
          this.grBoxCommon.Controls.Add(this.lblStairsH);
          this.grBoxCommon.Controls.Add(this.lblType);
          this.errorProvider.SetError(this.grBoxCommon, resources.GetString("grBoxCommon.Error"));
          this.grBoxCommon.Font = null;
          this.errorProvider.SetIconAlignment(this.grBoxCommon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxCommon.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.grBoxCommon, ((int)(resources.GetObject("grBoxCommon.IconPadding"))));
          this.grBoxCommon.Name = "grBoxCommon";
          this.grBoxCommon.TabStop = false;
          this.toolTip.SetToolTip(this.grBoxCommon, resources.GetString("grBoxCommon.ToolTip"));
          // 
          // groupBox2
          // 
          this.groupBox2.AccessibleDescription = null;
          this.groupBox2.AccessibleName = null;
          resources.ApplyResources(this.groupBox2, "groupBox2");
          this.groupBox2.BackgroundImage = null;
          this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
          this.groupBox2.Font = null;
          this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
          this.groupBox2.Name = "groupBox2";
          this.groupBox2.TabStop = false;
          this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
          // 
          // edtRiseR
          // 
          this.edtRiseR.AccessibleDescription = null;
          this.edtRiseR.AccessibleName = null;
          resources.ApplyResources(this.edtRiseR, "edtRiseR");
          this.edtRiseR.BackgroundImage = null;
          this.errorProvider.SetError(this.edtRiseR, resources.GetString("edtRiseR.Error"));
          this.edtRiseR.Font = null;
          this.errorProvider.SetIconAlignment(this.edtRiseR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRiseR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtRiseR, ((int)(resources.GetObject("edtRiseR.IconPadding"))));
          this.edtRiseR.Name = "edtRiseR";
          this.toolTip.SetToolTip(this.edtRiseR, resources.GetString("edtRiseR.ToolTip"));
          this.edtRiseR.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtRiseW
          // 
          this.edtRiseW.AccessibleDescription = null;
          this.edtRiseW.AccessibleName = null;
          resources.ApplyResources(this.edtRiseW, "edtRiseW");
          this.edtRiseW.BackgroundImage = null;
          this.errorProvider.SetError(this.edtRiseW, resources.GetString("edtRiseW.Error"));
          this.edtRiseW.Font = null;
          this.errorProvider.SetIconAlignment(this.edtRiseW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRiseW.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtRiseW, ((int)(resources.GetObject("edtRiseW.IconPadding"))));
          this.edtRiseW.Name = "edtRiseW";
          this.toolTip.SetToolTip(this.edtRiseW, resources.GetString("edtRiseW.ToolTip"));
          this.edtRiseW.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtStairsH
          // 
          this.edtStairsH.AccessibleDescription = null;
          this.edtStairsH.AccessibleName = null;
          resources.ApplyResources(this.edtStairsH, "edtStairsH");
          this.edtStairsH.BackgroundImage = null;
          this.errorProvider.SetError(this.edtStairsH, resources.GetString("edtStairsH.Error"));
          this.edtStairsH.Font = null;
          this.errorProvider.SetIconAlignment(this.edtStairsH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtStairsH.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtStairsH, ((int)(resources.GetObject("edtStairsH.IconPadding"))));
          this.edtStairsH.Name = "edtStairsH";
          this.toolTip.SetToolTip(this.edtStairsH, resources.GetString("edtStairsH.ToolTip"));
          this.edtStairsH.Leave += new System.EventHandler(this.edt_leave);
          // 
          // cboType
          // 
          this.cboType.AccessibleDescription = null;
          this.cboType.AccessibleName = null;
          resources.ApplyResources(this.cboType, "cboType");
          this.cboType.BackgroundImage = null;
          this.errorProvider.SetError(this.cboType, resources.GetString("cboType.Error"));
          this.cboType.Font = null;
          this.cboType.FormattingEnabled = true;
          this.errorProvider.SetIconAlignment(this.cboType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboType.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.cboType, ((int)(resources.GetObject("cboType.IconPadding"))));
          this.cboType.Items.AddRange(new object[] {
            resources.GetString("cboType.Items"),
            resources.GetString("cboType.Items1"),
            resources.GetString("cboType.Items2")});
          this.cboType.Name = "cboType";
          this.toolTip.SetToolTip(this.cboType, resources.GetString("cboType.ToolTip"));
          this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_selectedIndexChanged);
          // 
          // chBoxHandrailR
          // 
          this.chBoxHandrailR.AccessibleDescription = null;
          this.chBoxHandrailR.AccessibleName = null;
          resources.ApplyResources(this.chBoxHandrailR, "chBoxHandrailR");
          this.chBoxHandrailR.BackgroundImage = null;
          this.errorProvider.SetError(this.chBoxHandrailR, resources.GetString("chBoxHandrailR.Error"));
          this.chBoxHandrailR.Font = null;
          this.errorProvider.SetIconAlignment(this.chBoxHandrailR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxHandrailR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.chBoxHandrailR, ((int)(resources.GetObject("chBoxHandrailR.IconPadding"))));
          this.chBoxHandrailR.Name = "chBoxHandrailR";
          this.toolTip.SetToolTip(this.chBoxHandrailR, resources.GetString("chBoxHandrailR.ToolTip"));
          this.chBoxHandrailR.UseVisualStyleBackColor = true;
          // 
          // chBoxHandrailL
          // 
          this.chBoxHandrailL.AccessibleDescription = null;
          this.chBoxHandrailL.AccessibleName = null;
          resources.ApplyResources(this.chBoxHandrailL, "chBoxHandrailL");
          this.chBoxHandrailL.BackgroundImage = null;
          this.errorProvider.SetError(this.chBoxHandrailL, resources.GetString("chBoxHandrailL.Error"));
          this.chBoxHandrailL.Font = null;
          this.errorProvider.SetIconAlignment(this.chBoxHandrailL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxHandrailL.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.chBoxHandrailL, ((int)(resources.GetObject("chBoxHandrailL.IconPadding"))));
          this.chBoxHandrailL.Name = "chBoxHandrailL";
          this.toolTip.SetToolTip(this.chBoxHandrailL, resources.GetString("chBoxHandrailL.ToolTip"));
          this.chBoxHandrailL.UseVisualStyleBackColor = true;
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
          this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
          // 
          // chBoxBalustradeL
          // 
          this.chBoxBalustradeL.AccessibleDescription = null;
          this.chBoxBalustradeL.AccessibleName = null;
          resources.ApplyResources(this.chBoxBalustradeL, "chBoxBalustradeL");
          this.chBoxBalustradeL.BackgroundImage = null;
          this.errorProvider.SetError(this.chBoxBalustradeL, resources.GetString("chBoxBalustradeL.Error"));
          this.chBoxBalustradeL.Font = null;
          this.errorProvider.SetIconAlignment(this.chBoxBalustradeL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBalustradeL.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.chBoxBalustradeL, ((int)(resources.GetObject("chBoxBalustradeL.IconPadding"))));
          this.chBoxBalustradeL.Name = "chBoxBalustradeL";
          this.toolTip.SetToolTip(this.chBoxBalustradeL, resources.GetString("chBoxBalustradeL.ToolTip"));
          this.chBoxBalustradeL.UseVisualStyleBackColor = true;
          // 
          // chBoxBalustradeR
          // 
          this.chBoxBalustradeR.AccessibleDescription = null;
          this.chBoxBalustradeR.AccessibleName = null;
          resources.ApplyResources(this.chBoxBalustradeR, "chBoxBalustradeR");
          this.chBoxBalustradeR.BackgroundImage = null;
          this.errorProvider.SetError(this.chBoxBalustradeR, resources.GetString("chBoxBalustradeR.Error"));
          this.chBoxBalustradeR.Font = null;
          this.errorProvider.SetIconAlignment(this.chBoxBalustradeR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBalustradeR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.chBoxBalustradeR, ((int)(resources.GetObject("chBoxBalustradeR.IconPadding"))));
          this.chBoxBalustradeR.Name = "chBoxBalustradeR";
          this.toolTip.SetToolTip(this.chBoxBalustradeR, resources.GetString("chBoxBalustradeR.ToolTip"));
          this.chBoxBalustradeR.UseVisualStyleBackColor = true;
          // 
          // lblRiseR
          // 
          this.lblRiseR.AccessibleDescription = null;
          this.lblRiseR.AccessibleName = null;
          resources.ApplyResources(this.lblRiseR, "lblRiseR");
          this.errorProvider.SetError(this.lblRiseR, resources.GetString("lblRiseR.Error"));
          this.lblRiseR.Font = null;
          this.errorProvider.SetIconAlignment(this.lblRiseR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRiseR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblRiseR, ((int)(resources.GetObject("lblRiseR.IconPadding"))));
          this.lblRiseR.Name = "lblRiseR";
          this.toolTip.SetToolTip(this.lblRiseR, resources.GetString("lblRiseR.ToolTip"));
          // 
          // lblRiseW
          // 
          this.lblRiseW.AccessibleDescription = null;
          this.lblRiseW.AccessibleName = null;
          resources.ApplyResources(this.lblRiseW, "lblRiseW");
          this.errorProvider.SetError(this.lblRiseW, resources.GetString("lblRiseW.Error"));
          this.lblRiseW.Font = null;
          this.errorProvider.SetIconAlignment(this.lblRiseW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRiseW.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblRiseW, ((int)(resources.GetObject("lblRiseW.IconPadding"))));
          this.lblRiseW.Name = "lblRiseW";
          this.toolTip.SetToolTip(this.lblRiseW, resources.GetString("lblRiseW.ToolTip"));
          // 
          // lblStairsH
          // 
          this.lblStairsH.AccessibleDescription = null;
          this.lblStairsH.AccessibleName = null;
          resources.ApplyResources(this.lblStairsH, "lblStairsH");
          this.errorProvider.SetError(this.lblStairsH, resources.GetString("lblStairsH.Error"));
          this.lblStairsH.Font = null;
          this.errorProvider.SetIconAlignment(this.lblStairsH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStairsH.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblStairsH, ((int)(resources.GetObject("lblStairsH.IconPadding"))));
          this.lblStairsH.Name = "lblStairsH";
          this.toolTip.SetToolTip(this.lblStairsH, resources.GetString("lblStairsH.ToolTip"));
          // 
          // lblType
          // 
          this.lblType.AccessibleDescription = null;
          this.lblType.AccessibleName = null;
          resources.ApplyResources(this.lblType, "lblType");
          this.errorProvider.SetError(this.lblType, resources.GetString("lblType.Error"));
          this.lblType.Font = null;
          this.errorProvider.SetIconAlignment(this.lblType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblType.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblType, ((int)(resources.GetObject("lblType.IconPadding"))));
          this.lblType.Name = "lblType";
          this.toolTip.SetToolTip(this.lblType, resources.GetString("lblType.ToolTip"));
          // 
          // grBoxSquare
          // 
          this.grBoxSquare.AccessibleDescription = null;
          this.grBoxSquare.AccessibleName = null;
          resources.ApplyResources(this.grBoxSquare, "grBoxSquare");
          this.grBoxSquare.BackgroundImage = null;
          this.grBoxSquare.Controls.Add(this.edtStairsR);
          this.grBoxSquare.Controls.Add(this.edtSquareW);
          this.grBoxSquare.Controls.Add(this.edtSquareH);
          this.grBoxSquare.Controls.Add(this.edtSquareD);
          this.grBoxSquare.Controls.Add(this.lblStairsR);
          this.grBoxSquare.Controls.Add(this.lblSquareW);
          this.grBoxSquare.Controls.Add(this.lblSquareH);
          this.grBoxSquare.Controls.Add(this.lblSquareD);
          this.errorProvider.SetError(this.grBoxSquare, resources.GetString("grBoxSquare.Error"));
          this.grBoxSquare.Font = null;
          this.errorProvider.SetIconAlignment(this.grBoxSquare, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxSquare.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.grBoxSquare, ((int)(resources.GetObject("grBoxSquare.IconPadding"))));
          this.grBoxSquare.Name = "grBoxSquare";
          this.grBoxSquare.TabStop = false;
          this.toolTip.SetToolTip(this.grBoxSquare, resources.GetString("grBoxSquare.ToolTip"));
          // 
          // edtStairsR
          // 
          this.edtStairsR.AccessibleDescription = null;
          this.edtStairsR.AccessibleName = null;
          resources.ApplyResources(this.edtStairsR, "edtStairsR");
          this.edtStairsR.BackgroundImage = null;
          this.errorProvider.SetError(this.edtStairsR, resources.GetString("edtStairsR.Error"));
          this.edtStairsR.Font = null;
          this.errorProvider.SetIconAlignment(this.edtStairsR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtStairsR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtStairsR, ((int)(resources.GetObject("edtStairsR.IconPadding"))));
          this.edtStairsR.Name = "edtStairsR";
          this.toolTip.SetToolTip(this.edtStairsR, resources.GetString("edtStairsR.ToolTip"));
          this.edtStairsR.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtSquareW
          // 
          this.edtSquareW.AccessibleDescription = null;
          this.edtSquareW.AccessibleName = null;
          resources.ApplyResources(this.edtSquareW, "edtSquareW");
          this.edtSquareW.BackgroundImage = null;
          this.errorProvider.SetError(this.edtSquareW, resources.GetString("edtSquareW.Error"));
          this.edtSquareW.Font = null;
          this.errorProvider.SetIconAlignment(this.edtSquareW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSquareW.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtSquareW, ((int)(resources.GetObject("edtSquareW.IconPadding"))));
          this.edtSquareW.Name = "edtSquareW";
          this.toolTip.SetToolTip(this.edtSquareW, resources.GetString("edtSquareW.ToolTip"));
          this.edtSquareW.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtSquareH
          // 
          this.edtSquareH.AccessibleDescription = null;
          this.edtSquareH.AccessibleName = null;
          resources.ApplyResources(this.edtSquareH, "edtSquareH");
          this.edtSquareH.BackgroundImage = null;
          this.errorProvider.SetError(this.edtSquareH, resources.GetString("edtSquareH.Error"));
          this.edtSquareH.Font = null;
          this.errorProvider.SetIconAlignment(this.edtSquareH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSquareH.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtSquareH, ((int)(resources.GetObject("edtSquareH.IconPadding"))));
          this.edtSquareH.Name = "edtSquareH";
          this.toolTip.SetToolTip(this.edtSquareH, resources.GetString("edtSquareH.ToolTip"));
          this.edtSquareH.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtSquareD
          // 
          this.edtSquareD.AccessibleDescription = null;
          this.edtSquareD.AccessibleName = null;
          resources.ApplyResources(this.edtSquareD, "edtSquareD");
          this.edtSquareD.BackgroundImage = null;
          this.errorProvider.SetError(this.edtSquareD, resources.GetString("edtSquareD.Error"));
          this.edtSquareD.Font = null;
          this.errorProvider.SetIconAlignment(this.edtSquareD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSquareD.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtSquareD, ((int)(resources.GetObject("edtSquareD.IconPadding"))));
          this.edtSquareD.Name = "edtSquareD";
          this.toolTip.SetToolTip(this.edtSquareD, resources.GetString("edtSquareD.ToolTip"));
          this.edtSquareD.Leave += new System.EventHandler(this.edt_leave);
          // 
          // lblStairsR
          // 
          this.lblStairsR.AccessibleDescription = null;
          this.lblStairsR.AccessibleName = null;
          resources.ApplyResources(this.lblStairsR, "lblStairsR");
          this.errorProvider.SetError(this.lblStairsR, resources.GetString("lblStairsR.Error"));
          this.lblStairsR.Font = null;
          this.errorProvider.SetIconAlignment(this.lblStairsR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStairsR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblStairsR, ((int)(resources.GetObject("lblStairsR.IconPadding"))));
          this.lblStairsR.Name = "lblStairsR";
          this.toolTip.SetToolTip(this.lblStairsR, resources.GetString("lblStairsR.ToolTip"));
          // 
          // lblSquareW
          // 
          this.lblSquareW.AccessibleDescription = null;
          this.lblSquareW.AccessibleName = null;
          resources.ApplyResources(this.lblSquareW, "lblSquareW");
          this.errorProvider.SetError(this.lblSquareW, resources.GetString("lblSquareW.Error"));
          this.lblSquareW.Font = null;
          this.errorProvider.SetIconAlignment(this.lblSquareW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSquareW.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblSquareW, ((int)(resources.GetObject("lblSquareW.IconPadding"))));
          this.lblSquareW.Name = "lblSquareW";
          this.toolTip.SetToolTip(this.lblSquareW, resources.GetString("lblSquareW.ToolTip"));
          // 
          // lblSquareH
          // 
          this.lblSquareH.AccessibleDescription = null;
          this.lblSquareH.AccessibleName = null;
          resources.ApplyResources(this.lblSquareH, "lblSquareH");
          this.errorProvider.SetError(this.lblSquareH, resources.GetString("lblSquareH.Error"));
          this.lblSquareH.Font = null;
          this.errorProvider.SetIconAlignment(this.lblSquareH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSquareH.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblSquareH, ((int)(resources.GetObject("lblSquareH.IconPadding"))));
          this.lblSquareH.Name = "lblSquareH";
          this.toolTip.SetToolTip(this.lblSquareH, resources.GetString("lblSquareH.ToolTip"));
          // 
          // lblSquareD
          // 
          this.lblSquareD.AccessibleDescription = null;
          this.lblSquareD.AccessibleName = null;
          resources.ApplyResources(this.lblSquareD, "lblSquareD");
          this.errorProvider.SetError(this.lblSquareD, resources.GetString("lblSquareD.Error"));
          this.lblSquareD.Font = null;
          this.errorProvider.SetIconAlignment(this.lblSquareD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSquareD.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.lblSquareD, ((int)(resources.GetObject("lblSquareD.IconPadding"))));
          this.lblSquareD.Name = "lblSquareD";
          this.toolTip.SetToolTip(this.lblSquareD, resources.GetString("lblSquareD.ToolTip"));
          // 
          // grBoxFoot
          // 
          this.grBoxFoot.AccessibleDescription = null;
          this.grBoxFoot.AccessibleName = null;
          resources.ApplyResources(this.grBoxFoot, "grBoxFoot");
          this.grBoxFoot.BackgroundImage = null;
          this.grBoxFoot.Controls.Add(this.edtFootOffset);
          this.grBoxFoot.Controls.Add(this.edtFootHOffset);
          this.grBoxFoot.Controls.Add(this.edtFootH);
          this.grBoxFoot.Controls.Add(this.edtFootD);
          this.grBoxFoot.Controls.Add(this.edtFootName);
          this.grBoxFoot.Controls.Add(this.label10);
          this.grBoxFoot.Controls.Add(this.label9);
          this.grBoxFoot.Controls.Add(this.label8);
          this.grBoxFoot.Controls.Add(this.label7);
          this.grBoxFoot.Controls.Add(this.label6);
          this.errorProvider.SetError(this.grBoxFoot, resources.GetString("grBoxFoot.Error"));
          this.grBoxFoot.Font = null;
          this.errorProvider.SetIconAlignment(this.grBoxFoot, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxFoot.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.grBoxFoot, ((int)(resources.GetObject("grBoxFoot.IconPadding"))));
          this.grBoxFoot.Name = "grBoxFoot";
          this.grBoxFoot.TabStop = false;
          this.toolTip.SetToolTip(this.grBoxFoot, resources.GetString("grBoxFoot.ToolTip"));
          // 
          // edtFootOffset
          // 
          this.edtFootOffset.AccessibleDescription = null;
          this.edtFootOffset.AccessibleName = null;
          resources.ApplyResources(this.edtFootOffset, "edtFootOffset");
          this.edtFootOffset.BackgroundImage = null;
          this.errorProvider.SetError(this.edtFootOffset, resources.GetString("edtFootOffset.Error"));
          this.edtFootOffset.Font = null;
          this.errorProvider.SetIconAlignment(this.edtFootOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFootOffset.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtFootOffset, ((int)(resources.GetObject("edtFootOffset.IconPadding"))));
          this.edtFootOffset.Name = "edtFootOffset";
          this.toolTip.SetToolTip(this.edtFootOffset, resources.GetString("edtFootOffset.ToolTip"));
          this.edtFootOffset.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtFootHOffset
          // 
          this.edtFootHOffset.AccessibleDescription = null;
          this.edtFootHOffset.AccessibleName = null;
          resources.ApplyResources(this.edtFootHOffset, "edtFootHOffset");
          this.edtFootHOffset.BackgroundImage = null;
          this.errorProvider.SetError(this.edtFootHOffset, resources.GetString("edtFootHOffset.Error"));
          this.edtFootHOffset.Font = null;
          this.errorProvider.SetIconAlignment(this.edtFootHOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFootHOffset.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtFootHOffset, ((int)(resources.GetObject("edtFootHOffset.IconPadding"))));
          this.edtFootHOffset.Name = "edtFootHOffset";
          this.toolTip.SetToolTip(this.edtFootHOffset, resources.GetString("edtFootHOffset.ToolTip"));
          this.edtFootHOffset.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtFootH
          // 
          this.edtFootH.AccessibleDescription = null;
          this.edtFootH.AccessibleName = null;
          resources.ApplyResources(this.edtFootH, "edtFootH");
          this.edtFootH.BackgroundImage = null;
          this.errorProvider.SetError(this.edtFootH, resources.GetString("edtFootH.Error"));
          this.edtFootH.Font = null;
          this.errorProvider.SetIconAlignment(this.edtFootH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFootH.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtFootH, ((int)(resources.GetObject("edtFootH.IconPadding"))));
          this.edtFootH.Name = "edtFootH";
          this.toolTip.SetToolTip(this.edtFootH, resources.GetString("edtFootH.ToolTip"));
          this.edtFootH.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtFootD
          // 
          this.edtFootD.AccessibleDescription = null;
          this.edtFootD.AccessibleName = null;
          resources.ApplyResources(this.edtFootD, "edtFootD");
          this.edtFootD.BackgroundImage = null;
          this.errorProvider.SetError(this.edtFootD, resources.GetString("edtFootD.Error"));
          this.edtFootD.Font = null;
          this.errorProvider.SetIconAlignment(this.edtFootD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFootD.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtFootD, ((int)(resources.GetObject("edtFootD.IconPadding"))));
          this.edtFootD.Name = "edtFootD";
          this.toolTip.SetToolTip(this.edtFootD, resources.GetString("edtFootD.ToolTip"));
          this.edtFootD.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtFootName
          // 
          this.edtFootName.AccessibleDescription = null;
          this.edtFootName.AccessibleName = null;
          resources.ApplyResources(this.edtFootName, "edtFootName");
          this.edtFootName.BackgroundImage = null;
          this.errorProvider.SetError(this.edtFootName, resources.GetString("edtFootName.Error"));
          this.edtFootName.Font = null;
          this.errorProvider.SetIconAlignment(this.edtFootName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFootName.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtFootName, ((int)(resources.GetObject("edtFootName.IconPadding"))));
          this.edtFootName.Name = "edtFootName";
          this.toolTip.SetToolTip(this.edtFootName, resources.GetString("edtFootName.ToolTip"));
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
          this.toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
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
          this.toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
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
          this.toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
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
          // grBoxBalustrade
          // 
          this.grBoxBalustrade.AccessibleDescription = null;
          this.grBoxBalustrade.AccessibleName = null;
          resources.ApplyResources(this.grBoxBalustrade, "grBoxBalustrade");
          this.grBoxBalustrade.BackgroundImage = null;
          this.grBoxBalustrade.Controls.Add(this.groupBox1);
          this.grBoxBalustrade.Controls.Add(this.edtBalustradeStickFace);
          this.grBoxBalustrade.Controls.Add(this.edtBalustradeStickR);
          this.grBoxBalustrade.Controls.Add(this.edtBalustradeStickName);
          this.grBoxBalustrade.Controls.Add(this.edtHandrailR);
          this.grBoxBalustrade.Controls.Add(this.edtBalustradeOffset);
          this.grBoxBalustrade.Controls.Add(this.edtBalustradeH);
          this.grBoxBalustrade.Controls.Add(this.edtBalustradeName);
          this.grBoxBalustrade.Controls.Add(this.label17);
          this.grBoxBalustrade.Controls.Add(this.label16);
          this.grBoxBalustrade.Controls.Add(this.label15);
          this.grBoxBalustrade.Controls.Add(this.label14);
          this.grBoxBalustrade.Controls.Add(this.label11);
          this.grBoxBalustrade.Controls.Add(this.label12);
          this.grBoxBalustrade.Controls.Add(this.label13);
          this.errorProvider.SetError(this.grBoxBalustrade, resources.GetString("grBoxBalustrade.Error"));
          this.grBoxBalustrade.Font = null;
          this.errorProvider.SetIconAlignment(this.grBoxBalustrade, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxBalustrade.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.grBoxBalustrade, ((int)(resources.GetObject("grBoxBalustrade.IconPadding"))));
          this.grBoxBalustrade.Name = "grBoxBalustrade";
          this.grBoxBalustrade.TabStop = false;
          this.toolTip.SetToolTip(this.grBoxBalustrade, resources.GetString("grBoxBalustrade.ToolTip"));
          // 
          // groupBox1
          // 
          this.groupBox1.AccessibleDescription = null;
          this.groupBox1.AccessibleName = null;
          resources.ApplyResources(this.groupBox1, "groupBox1");
          this.groupBox1.BackgroundImage = null;
          this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
          this.groupBox1.Font = null;
          this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
          this.groupBox1.Name = "groupBox1";
          this.groupBox1.TabStop = false;
          this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
          // 
          // edtBalustradeStickFace
          // 
          this.edtBalustradeStickFace.AccessibleDescription = null;
          this.edtBalustradeStickFace.AccessibleName = null;
          resources.ApplyResources(this.edtBalustradeStickFace, "edtBalustradeStickFace");
          this.edtBalustradeStickFace.BackgroundImage = null;
          this.errorProvider.SetError(this.edtBalustradeStickFace, resources.GetString("edtBalustradeStickFace.Error"));
          this.edtBalustradeStickFace.Font = null;
          this.errorProvider.SetIconAlignment(this.edtBalustradeStickFace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBalustradeStickFace.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtBalustradeStickFace, ((int)(resources.GetObject("edtBalustradeStickFace.IconPadding"))));
          this.edtBalustradeStickFace.Name = "edtBalustradeStickFace";
          this.toolTip.SetToolTip(this.edtBalustradeStickFace, resources.GetString("edtBalustradeStickFace.ToolTip"));
          this.edtBalustradeStickFace.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtBalustradeStickR
          // 
          this.edtBalustradeStickR.AccessibleDescription = null;
          this.edtBalustradeStickR.AccessibleName = null;
          resources.ApplyResources(this.edtBalustradeStickR, "edtBalustradeStickR");
          this.edtBalustradeStickR.BackgroundImage = null;
          this.errorProvider.SetError(this.edtBalustradeStickR, resources.GetString("edtBalustradeStickR.Error"));
          this.edtBalustradeStickR.Font = null;
          this.errorProvider.SetIconAlignment(this.edtBalustradeStickR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBalustradeStickR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtBalustradeStickR, ((int)(resources.GetObject("edtBalustradeStickR.IconPadding"))));
          this.edtBalustradeStickR.Name = "edtBalustradeStickR";
          this.toolTip.SetToolTip(this.edtBalustradeStickR, resources.GetString("edtBalustradeStickR.ToolTip"));
          this.edtBalustradeStickR.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtBalustradeStickName
          // 
          this.edtBalustradeStickName.AccessibleDescription = null;
          this.edtBalustradeStickName.AccessibleName = null;
          resources.ApplyResources(this.edtBalustradeStickName, "edtBalustradeStickName");
          this.edtBalustradeStickName.BackgroundImage = null;
          this.errorProvider.SetError(this.edtBalustradeStickName, resources.GetString("edtBalustradeStickName.Error"));
          this.edtBalustradeStickName.Font = null;
          this.errorProvider.SetIconAlignment(this.edtBalustradeStickName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBalustradeStickName.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtBalustradeStickName, ((int)(resources.GetObject("edtBalustradeStickName.IconPadding"))));
          this.edtBalustradeStickName.Name = "edtBalustradeStickName";
          this.toolTip.SetToolTip(this.edtBalustradeStickName, resources.GetString("edtBalustradeStickName.ToolTip"));
          // 
          // edtHandrailR
          // 
          this.edtHandrailR.AccessibleDescription = null;
          this.edtHandrailR.AccessibleName = null;
          resources.ApplyResources(this.edtHandrailR, "edtHandrailR");
          this.edtHandrailR.BackgroundImage = null;
          this.errorProvider.SetError(this.edtHandrailR, resources.GetString("edtHandrailR.Error"));
          this.edtHandrailR.Font = null;
          this.errorProvider.SetIconAlignment(this.edtHandrailR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtHandrailR.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtHandrailR, ((int)(resources.GetObject("edtHandrailR.IconPadding"))));
          this.edtHandrailR.Name = "edtHandrailR";
          this.toolTip.SetToolTip(this.edtHandrailR, resources.GetString("edtHandrailR.ToolTip"));
          this.edtHandrailR.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtBalustradeOffset
          // 
          this.edtBalustradeOffset.AccessibleDescription = null;
          this.edtBalustradeOffset.AccessibleName = null;
          resources.ApplyResources(this.edtBalustradeOffset, "edtBalustradeOffset");
          this.edtBalustradeOffset.BackgroundImage = null;
          this.errorProvider.SetError(this.edtBalustradeOffset, resources.GetString("edtBalustradeOffset.Error"));
          this.edtBalustradeOffset.Font = null;
          this.errorProvider.SetIconAlignment(this.edtBalustradeOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBalustradeOffset.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtBalustradeOffset, ((int)(resources.GetObject("edtBalustradeOffset.IconPadding"))));
          this.edtBalustradeOffset.Name = "edtBalustradeOffset";
          this.toolTip.SetToolTip(this.edtBalustradeOffset, resources.GetString("edtBalustradeOffset.ToolTip"));
          this.edtBalustradeOffset.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtBalustradeH
          // 
          this.edtBalustradeH.AccessibleDescription = null;
          this.edtBalustradeH.AccessibleName = null;
          resources.ApplyResources(this.edtBalustradeH, "edtBalustradeH");
          this.edtBalustradeH.BackgroundImage = null;
          this.errorProvider.SetError(this.edtBalustradeH, resources.GetString("edtBalustradeH.Error"));
          this.edtBalustradeH.Font = null;
          this.errorProvider.SetIconAlignment(this.edtBalustradeH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBalustradeH.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtBalustradeH, ((int)(resources.GetObject("edtBalustradeH.IconPadding"))));
          this.edtBalustradeH.Name = "edtBalustradeH";
          this.toolTip.SetToolTip(this.edtBalustradeH, resources.GetString("edtBalustradeH.ToolTip"));
          this.edtBalustradeH.Leave += new System.EventHandler(this.edt_leave);
          // 
          // edtBalustradeName
          // 
          this.edtBalustradeName.AccessibleDescription = null;
          this.edtBalustradeName.AccessibleName = null;
          resources.ApplyResources(this.edtBalustradeName, "edtBalustradeName");
          this.edtBalustradeName.BackgroundImage = null;
          this.errorProvider.SetError(this.edtBalustradeName, resources.GetString("edtBalustradeName.Error"));
          this.edtBalustradeName.Font = null;
          this.errorProvider.SetIconAlignment(this.edtBalustradeName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBalustradeName.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.edtBalustradeName, ((int)(resources.GetObject("edtBalustradeName.IconPadding"))));
          this.edtBalustradeName.Name = "edtBalustradeName";
          this.toolTip.SetToolTip(this.edtBalustradeName, resources.GetString("edtBalustradeName.ToolTip"));
          // 
          // label17
          // 
          this.label17.AccessibleDescription = null;
          this.label17.AccessibleName = null;
          resources.ApplyResources(this.label17, "label17");
          this.errorProvider.SetError(this.label17, resources.GetString("label17.Error"));
          this.label17.Font = null;
          this.errorProvider.SetIconAlignment(this.label17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label17.IconAlignment"))));
          this.errorProvider.SetIconPadding(this.label17, ((int)(resources.GetObject("label17.IconPadding"))));
          this.label17.Name = "label17";
          this.toolTip.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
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
          this.toolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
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
          this.toolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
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
          this.toolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
          // 
          // errorProvider
          // 
          this.errorProvider.ContainerControl = this;
          resources.ApplyResources(this.errorProvider, "errorProvider");
          // 
          // StairsForm
          // 
          this.AcceptButton = this.butOK;
          this.AccessibleDescription = null;
          this.AccessibleName = null;
          resources.ApplyResources(this, "$this");
          this.BackgroundImage = null;
          this.CancelButton = this.butExit;
          this.Controls.Add(this.grBoxBalustrade);
          this.Controls.Add(this.grBoxFoot);
          this.Controls.Add(this.grBoxSquare);
          this.Controls.Add(this.grBoxCommon);
          this.Controls.Add(this.butOK);
          this.Controls.Add(this.butExit);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.Icon = null;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "StairsForm";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
          this.grBoxCommon.ResumeLayout(false);
          this.grBoxCommon.PerformLayout();
          this.grBoxSquare.ResumeLayout(false);
          this.grBoxSquare.PerformLayout();
          this.grBoxFoot.ResumeLayout(false);
          this.grBoxFoot.PerformLayout();
          this.grBoxBalustrade.ResumeLayout(false);
          this.grBoxBalustrade.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
          this.ResumeLayout(false);

        }

        #region Data

        /// <summary>
        /// Created in the constructor before the settings are loaded into the controls.
        /// </summary>
        public StairsCreating _stairParameters;
        [Obfuscation(Exclude=true)]
        Button butExit;
        [Obfuscation(Exclude=true)]
        Button butOK;
        [Obfuscation(Exclude=true)]
        GroupBox grBoxCommon;
        [Obfuscation(Exclude=true)]
        GroupBox grBoxSquare;
        [Obfuscation(Exclude=true)]
        GroupBox grBoxFoot;
        [Obfuscation(Exclude=true)]
        GroupBox grBoxBalustrade;
        [Obfuscation(Exclude=true)]
        Label lblRiseR;
        [Obfuscation(Exclude=true)]
        Label lblRiseW;
        [Obfuscation(Exclude=true)]
        Label lblStairsH;
        [Obfuscation(Exclude=true)]
        Label lblType;
        [Obfuscation(Exclude=true)]
        CheckBox chBoxHandrailR;
        [Obfuscation(Exclude=true)]
        CheckBox chBoxHandrailL;
        [Obfuscation(Exclude=true)]
        Label label1;
        [Obfuscation(Exclude=true)]
        CheckBox chBoxBalustradeL;
        [Obfuscation(Exclude=true)]
        CheckBox chBoxBalustradeR;
        [Obfuscation(Exclude=true)]
        Label lblStairsR;
        [Obfuscation(Exclude=true)]
        Label lblSquareW;
        [Obfuscation(Exclude=true)]
        Label lblSquareH;
        [Obfuscation(Exclude=true)]
        Label lblSquareD;
        [Obfuscation(Exclude=true)]
        Label label7;
        [Obfuscation(Exclude=true)]
        Label label6;
        [Obfuscation(Exclude=true)]
        Label label10;
        [Obfuscation(Exclude=true)]
        Label label9;
        [Obfuscation(Exclude=true)]
        Label label8;
        [Obfuscation(Exclude=true)]
        Label label17;
        [Obfuscation(Exclude=true)]
        Label label16;
        [Obfuscation(Exclude=true)]
        Label label15;
        [Obfuscation(Exclude=true)]
        Label label14;
        [Obfuscation(Exclude=true)]
        Label label11;
        [Obfuscation(Exclude=true)]
        Label label12;
        [Obfuscation(Exclude=true)]
        Label label13;
        [Obfuscation(Exclude=true)]
        ComboBox cboType;
        [Obfuscation(Exclude=true)]
        TextBox edtRiseR;
        [Obfuscation(Exclude=true)]
        TextBox edtRiseW;
        [Obfuscation(Exclude=true)]
        TextBox edtStairsH;
        [Obfuscation(Exclude=true)]
        TextBox edtStairsR;
        [Obfuscation(Exclude=true)]
        TextBox edtSquareW;
        [Obfuscation(Exclude=true)]
        TextBox edtSquareH;
        [Obfuscation(Exclude=true)]
        TextBox edtSquareD;
        [Obfuscation(Exclude=true)]
        TextBox edtFootHOffset;
        [Obfuscation(Exclude=true)]
        TextBox edtFootH;
        [Obfuscation(Exclude=true)]
        TextBox edtFootD;
        [Obfuscation(Exclude=true)]
        TextBox edtFootName;
        [Obfuscation(Exclude=true)]
        TextBox edtFootOffset;
        [Obfuscation(Exclude=true)]
        TextBox edtHandrailR;
        [Obfuscation(Exclude=true)]
        TextBox edtBalustradeOffset;
        [Obfuscation(Exclude=true)]
        TextBox edtBalustradeH;
        [Obfuscation(Exclude=true)]
        TextBox edtBalustradeName;
        [Obfuscation(Exclude=true)]
        TextBox edtBalustradeStickFace;
        [Obfuscation(Exclude=true)]
        TextBox edtBalustradeStickR;
        [Obfuscation(Exclude=true)]
        TextBox edtBalustradeStickName;
        [Obfuscation(Exclude=true)]
        ErrorProvider errorProvider;
        [Obfuscation(Exclude = true)]
        GroupBox groupBox1;
        [Obfuscation(Exclude = true)]
        GroupBox groupBox2;
        /// <summary>
        /// Container passed to the ErrorProvider and ToolTip constructors so Dispose can release
        /// them together.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip;

        #endregion

        /// <summary>
        /// InitializeComponent must come first because SetUIValues writes to controls that it
        /// creates.
        /// </summary>
        public StairsForm()
        {
            InitializeComponent();
            _stairParameters = new StairsCreating();           
            SetUIValues();
        }

        #region Methods

        /// <summary>
        /// Translates the combo position into the stored type code: index 0 gives 1, index 1 gives
        /// 2, and index 2 gives 4. No selection (-1) or any other index throws an
        /// ApplicationException.
        /// </summary>
        int getStairsType()
        {
            int index = cboType.SelectedIndex;
            if (index==0)
                return 1;
            if (index==1)
                return 2;
            if (index==2)
                return 4;
            throw new ApplicationException("Unknown type index: "+index);
        }

        /// <summary>
        /// Inverse of getStairsType. A stored type other than 1, 2 or 4 throws, and because the
        /// constructor reaches this method through SetUIValues, that exception escapes the
        /// constructor.
        /// </summary>
        void setStairsType(int type)
        {
            int index;
            if (type == 1)    index = 0;
            else if (type == 2)   index = 1;
            else if (type == 4) index = 2;
            else throw new ApplicationException("Unknown stairs type: " + type);

            cboType.SelectedIndex = index;
      
            // Setting SelectedIndex raises SelectedIndexChanged only when the index actually
            // changes, so the handler is called directly to make sure the enabled state always
            // matches the loaded type.
            cboType_selectedIndexChanged(cboType, EventArgs.Empty);
        }
 
        /// <summary>
        /// The pairing of boxes to settings does not follow the names; for example, edtRiseW holds
        /// FootPlaceZ, edtRiseR holds FootRad, and edtStairsR holds Axis. ReadUIValues must use
        /// exactly the same pairing.
        /// </summary>
        void SetUIValues()
        {
            setStairsType(StairsSettings.Default.StairsType);
            edtStairsH.Text = convertToString(StairsSettings.Default.StairY);
            edtFootD.Text = convertToString(StairsSettings.Default.FootPlaceX);
            edtFootH.Text = convertToString(StairsSettings.Default.FootPlaceY);
            edtFootHOffset.Text = convertToString(StairsSettings.Default.FootPlaceYOffset);
            edtRiseW.Text = convertToString(StairsSettings.Default.FootPlaceZ);
            edtRiseR.Text = convertToString(StairsSettings.Default.FootRad);
            edtFootOffset.Text = convertToString(StairsSettings.Default.FootPlaceOffset);
            edtSquareD.Text = convertToString(StairsSettings.Default.MiddlePlaceX);
            edtSquareH.Text = convertToString(StairsSettings.Default.MiddlePlaceY);
            edtSquareW.Text = convertToString(StairsSettings.Default.MiddlePlaceZ);
            edtBalustradeH.Text = convertToString(StairsSettings.Default.StickY);
            edtBalustradeOffset.Text = convertToString(StairsSettings.Default.StickOffset);
            edtBalustradeStickR.Text = convertToString(StairsSettings.Default.StickRadius);
            edtHandrailR.Text = convertToString(StairsSettings.Default.HandSlideRadius);
            edtStairsR.Text = convertToString(StairsSettings.Default.Axis);
            edtBalustradeStickFace.Text = convertToString(StairsSettings.Default.StickSides);
            chBoxBalustradeL.Checked = StairsSettings.Default.CreateBalustradeLeft;
            chBoxBalustradeR.Checked = StairsSettings.Default.CreateBalustradeRight;
            chBoxHandrailL.Checked = StairsSettings.Default.CreateHandrailLeft;
            chBoxHandrailR.Checked = StairsSettings.Default.CreateHandrailRight;

            edtFootName.Text = StairsSettings.Default.FootName;
            edtBalustradeName.Text = StairsSettings.Default.BalustradeName;
            edtBalustradeStickName.Text = StairsSettings.Default.BalustradeStickName;
        }
 
        /// <summary>
        /// convertToInt throws on text that does not parse, so this method relies on
        /// numericValuesValid having passed for the same sixteen boxes. Disabled boxes are read and
        /// saved as well.
        /// </summary>
        void ReadUIValues()
        {
            StairsSettings.Default.StairsType = getStairsType();
            StairsSettings.Default.StairY = convertToInt(edtStairsH);
            StairsSettings.Default.FootPlaceX = convertToInt(edtFootD);
            StairsSettings.Default.FootPlaceY = convertToInt(edtFootH);
            StairsSettings.Default.FootPlaceYOffset = convertToInt(edtFootHOffset);
            StairsSettings.Default.FootPlaceZ = convertToInt(edtRiseW);
            StairsSettings.Default.FootRad = convertToInt(edtRiseR);
            StairsSettings.Default.FootPlaceOffset = convertToInt(edtFootOffset);
            StairsSettings.Default.MiddlePlaceX = convertToInt(edtSquareD);
            StairsSettings.Default.MiddlePlaceY = convertToInt(edtSquareH);
            StairsSettings.Default.MiddlePlaceZ = convertToInt(edtSquareW);
            StairsSettings.Default.StickY = convertToInt(edtBalustradeH);
            StairsSettings.Default.StickOffset = convertToInt(edtBalustradeOffset);
            StairsSettings.Default.StickRadius = convertToInt(edtBalustradeStickR);
            StairsSettings.Default.HandSlideRadius = convertToInt(edtHandrailR);
            StairsSettings.Default.Axis = convertToInt(edtStairsR);
            StairsSettings.Default.StickSides = convertToInt(edtBalustradeStickFace);
            StairsSettings.Default.CreateBalustradeLeft = chBoxBalustradeL.Checked;
            StairsSettings.Default.CreateBalustradeRight = chBoxBalustradeR.Checked;
            StairsSettings.Default.CreateHandrailLeft = chBoxHandrailL.Checked;
            StairsSettings.Default.CreateHandrailRight = chBoxHandrailR.Checked;

            StairsSettings.Default.FootName = edtFootName.Text;
            StairsSettings.Default.BalustradeName = edtBalustradeName.Text;
            StairsSettings.Default.BalustradeStickName = edtBalustradeStickName.Text;
            
            // Persists the settings before CloseForm calls StairsSaving.toRegistry.
            StairsSettings.Default.Save();
        }
 
        /// <summary>
        /// Trims the text, rejects an empty string, and parses with Convert.ToInt32; a format or
        /// overflow failure is caught and returns false. Negative values fail, and zero fails only
        /// when onlyHighZ is set. For example, " 12 " sets res to 12 and returns true, while "0"
        /// returns false with onlyHighZ and true without it. res is still assigned when the value
        /// is negative.
        /// </summary>
        private bool checkValue(string txt, bool onlyHighZ, ref int res)
        {
            bool ret = false;
            try
            {
                txt = txt.Trim();
                if (txt.Length == 0)
                {
                    ret = false;
                }
                else
                {
                    res = Convert.ToInt32(txt);
                    if (res < 0)
                    {
                        ret = false;
                    }
                    else if (onlyHighZ && res == 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }
      
        /// <summary>
        /// int.Parse accepts leading and trailing spaces but throws FormatException or
        /// OverflowException on anything else, so the caller must validate first.
        /// </summary>
        int convertToInt(TextBox edt)
        {
            return int.Parse(edt.Text);
        }

        /// <summary>
        /// Checks the same sixteen boxes that ReadUIValues converts, so a numeric field added there
        /// must be added here too. The check is parse-only: negative numbers and zero pass. On the
        /// first failure it focuses that box, selects its text and returns false.
        /// </summary>
        private bool numericValuesValid()
        {
            TextBox[] boxes = { edtStairsH, edtFootD, edtFootH, edtFootHOffset, edtRiseW, edtRiseR,
                edtFootOffset, edtSquareD, edtSquareH, edtSquareW, edtBalustradeH, edtBalustradeOffset,
                edtBalustradeStickR, edtHandrailR, edtStairsR, edtBalustradeStickFace };
            int val;
            foreach (TextBox edt in boxes)
            {
                if (!int.TryParse(edt.Text, out val))
                {
                    edt.Focus();
                    edt.SelectAll();
                    return false;
                }
            }
            return true;
        }

        string convertToString(int val)
        {
            return Convert.ToString(val);
        }

        /// <summary>
        /// Changes the back color as well as Enabled so a disabled box looks greyed out.
        /// </summary>
        void setEditEnabled(TextBox edt, bool en)
        {
            edt.BackColor = en ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
            edt.Enabled = en;
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs when focus leaves a numeric box. On success it rewrites the text in normalized form
        /// (for example, " 007 " becomes "7") and clears the error icon. On failure it keeps the
        /// text, selects it and sets the error message. It never stops the focus change or the OK
        /// button.
        /// </summary>
        private void edt_leave(object source, EventArgs e)
        {
            TextBox edit = source as TextBox;
            if (edit == null)
                return;
            string txt = edit.Text;
            string strErr = string.Empty;
            int val=0;
            bool ret;

            // Only edtFootOffset takes this branch, so it alone accepts zero; every other numeric
            // box must be greater than zero.
            if (edit == edtFootOffset || edit==edtFootOffset)
            {
                ret = checkValue(txt, false, ref val);
                if (!ret)
                    strErr = wndUIStrings.MSG_ENTER_HIGH_EQ_VAL;
            }
            else
            {
                ret = checkValue(txt, true, ref val);
                if (!ret)
                    strErr = wndUIStrings.MSG_ENTER_HIGH_VAL;
            }

            if (ret)
            {
                edit.Text = convertToString(val);
                errorProvider.SetError(edit, string.Empty);
            }
            else
            {
                edit.SelectAll();
                errorProvider.SetError(edit, strErr);
                return;
            }
        }

        /// <summary>
        /// Type 4 enables the stairs radius and rise radius boxes. Type 2 enables the three square
        /// boxes and the rise width. Type 1 enables only the rise width of these. For example,
        /// index 1 gives type 2, which turns on the square boxes and disables both radius boxes.
        /// </summary>
        private void cboType_selectedIndexChanged(object source, EventArgs e)
        {
            int type = getStairsType();
            bool en0 = (type == 1);
            bool en1 = (type == 2);
            bool en2 = (type == 4);

            // These two boxes are toggled through Enabled alone, so unlike the boxes handled by
            // setEditEnabled their back color is not changed.
            lblStairsR.Enabled = en2;
            edtStairsR.Enabled = en2;
            lblRiseR.Enabled = en2;
            edtRiseR.Enabled = en2;
            

            lblSquareD.Enabled = en1;
            setEditEnabled(edtSquareD, en1);
            lblSquareH.Enabled = en1;
            setEditEnabled(edtSquareH, en1);
            lblSquareW.Enabled = en1;
            setEditEnabled(edtSquareW, en1);

            lblRiseW.Enabled = en1 || en0;
            setEditEnabled(edtRiseW, en1 || en0);

        }

        /// <summary>
        /// Also runs when Enter is pressed, because butOK is the AcceptButton. If any numeric box
        /// fails to parse, the dialog stays open with that box focused.
        /// </summary>
        private void butOK_click(object source, EventArgs e)
        {
         
            if (!numericValuesValid())
                return;
            CloseForm(DialogResult.OK);
        }

        /// <summary>
        /// Closes without reading or saving any values.
        /// </summary>
        private void butExit_click(object source, EventArgs e)
        {
            CloseForm(DialogResult.Cancel);
        }

        /// <summary>
        /// The order matters for OK: the settings are read and saved first, then
        /// StairsSaving.toRegistry runs. Setting DialogResult is what a modal caller receives when
        /// the form closes.
        /// </summary>
        void CloseForm(DialogResult result)
        {
            if (result == DialogResult.OK)
            {
                ReadUIValues();
                StairsSaving.toRegistry();
            }

            DialogResult = result;
            Close();
        }
        #endregion
    }
}
