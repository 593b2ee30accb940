/*
 * Builds the layout of the Venta section dialog. The constructor runs initForm, which calls
 * InitializeComponent, then stores the editor context and calls init. InitializeComponent creates
 * each control, sets its anchors, wires its events to handlers in the other partial of the class,
 * and adds it to the form. Dispose releases the components container, which owns the tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using bCAD_Controls;
using drarebex;

namespace drarebex.sydevia.refrigerator
{
	partial class VentaForm
	{
		internal System.Windows.Forms.ComboBox cboAngStep;
		internal System.Windows.Forms.Label lblAngStep;
		internal System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.Button butInsert;
		internal bCAD_Controls.BreakLine breakLine2;
		internal System.Windows.Forms.Button butSet;
		internal System.Windows.Forms.Button butMoveUp;
		internal System.Windows.Forms.Button butMoveDw;
		internal System.Windows.Forms.Button butRename;
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.ListBox listBoxItems;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.ComboBox cboColor;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cboType;
		internal System.Windows.Forms.Label lblName;
		internal System.Windows.Forms.TextBox edtName;
		internal System.Windows.Forms.Button butNextName;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.RadioButton radioButton1;
		internal System.Windows.Forms.RadioButton radioButton2;
		
		private System.ComponentModel.IContainer components = null;

		public VentaForm(CyteRel.bCAD4.bCADEditor ctxt)
		{
			// initForm must run before init, because init reads cboType.Items.Count and sets
			// control selections that only exist once the controls are built.
			initForm();
			m_ctxt = ctxt;
			init();			
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{	
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			cboAngStep = new System.Windows.Forms.ComboBox();
			lblAngStep = new System.Windows.Forms.Label();
			butExit = new System.Windows.Forms.Button();
			butInsert = new System.Windows.Forms.Button();
			breakLine2 = new bCAD_Controls.BreakLine();
			butSet = new System.Windows.Forms.Button();
			butMoveUp = new System.Windows.Forms.Button();
			butMoveDw = new System.Windows.Forms.Button();
			butRename = new System.Windows.Forms.Button();
			butDelete = new System.Windows.Forms.Button();
			listBoxItems = new System.Windows.Forms.ListBox();
			label8 = new System.Windows.Forms.Label();
			cboColor = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			cboType = new System.Windows.Forms.ComboBox();
			lblName = new System.Windows.Forms.Label();
			edtName = new System.Windows.Forms.TextBox();
			butNextName = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			radioButton2 = new System.Windows.Forms.RadioButton();
			radioButton1 = new System.Windows.Forms.RadioButton();
			rbtRightDir = new System.Windows.Forms.RadioButton();
			rbtLeftDir = new System.Windows.Forms.RadioButton();
			toolTip = new System.Windows.Forms.ToolTip(this.components);
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// cboAngStep
			//
			this.cboAngStep.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cboAngStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAngStep.Items.AddRange(new object[] {"5°", "10°", "15°", "30°", "45°", "90°"});
			this.cboAngStep.Location = new System.Drawing.Point(400, 252);
			this.cboAngStep.Name = "cboAngStep";
			this.cboAngStep.Size = new System.Drawing.Size(44, 21);
			this.cboAngStep.TabIndex = 18;
			//
			// lblAngStep
			//
			this.lblAngStep.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.lblAngStep.Location = new System.Drawing.Point(312, 255);
			this.lblAngStep.Name = "lblAngStep";
			this.lblAngStep.Size = new System.Drawing.Size(86, 16);
			this.lblAngStep.TabIndex = 17;
			this.lblAngStep.Text = "Шаг по углу";
			//
			// butExit
			//
			this.butExit.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butExit.Image = global::SydeVia.Properties.Resources.LogOut_x32;
			this.butExit.Location = new System.Drawing.Point(94, 237);
			this.butExit.Text = "Выход";
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(80, 40);
			this.toolTip.SetToolTip(butExit, "Выход");
			this.butExit.TabIndex = 20;
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			//
			// butInsert
			//
			this.butInsert.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butInsert.Image = global::SydeVia.Properties.Resources.Check_x32;
			this.butInsert.Location = new System.Drawing.Point(8, 237);
			this.butInsert.Text = "Вставить";
			this.butInsert.Name = "butInsert";
			this.butInsert.Size = new System.Drawing.Size(80, 40);
			this.toolTip.SetToolTip(butInsert, "Вставить");
			this.butInsert.TabIndex = 19;
			this.butInsert.Click += new System.EventHandler(this.butInsert_click);
			//
			// breakLine2
			//
			this.breakLine2.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.breakLine2.Location = new System.Drawing.Point(8, 224);
			this.breakLine2.Name = "breakLine2";
			this.breakLine2.Size = new System.Drawing.Size(432, 8);
			this.breakLine2.TabIndex = 14;
			this.breakLine2.TabStop = false;
			this.breakLine2.Text = "breakLine2";
			//
			// butSet
			//
			this.butSet.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.butSet.Image = global::SydeVia.Properties.Resources.@set;
			this.butSet.Location = new System.Drawing.Point(358, 198);
			this.butSet.Text = "Добавить";
			this.butSet.Name = "butSet";
			this.butSet.Size = new System.Drawing.Size(82, 23);
			this.butSet.TabIndex = 8;
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			//
			// butMoveUp
			//
			this.butMoveUp.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butMoveUp.Image = global::SydeVia.Properties.Resources.MoveUp;
			this.butMoveUp.Location = new System.Drawing.Point(282, 198);
			this.butMoveUp.Text = "Вверх";
			this.butMoveUp.Name = "butMoveUp";
			this.butMoveUp.Size = new System.Drawing.Size(70, 23);
			this.butMoveUp.TabIndex = 13;
			this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_click);
			//
			// butMoveDw
			//
			this.butMoveDw.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butMoveDw.Image = global::SydeVia.Properties.Resources.MoveDw;
			this.butMoveDw.Location = new System.Drawing.Point(206, 198);
			this.butMoveDw.Text = "Вниз";
			this.butMoveDw.Name = "butMoveDw";
			this.butMoveDw.Size = new System.Drawing.Size(70, 23);
			this.butMoveDw.TabIndex = 12;
			this.butMoveDw.Click += new System.EventHandler(this.butMoveDw_click);
			//
			// butRename
			//
			this.butRename.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butRename.Image = global::SydeVia.Properties.Resources.rename;
			this.butRename.Location = new System.Drawing.Point(96, 198);
			this.butRename.Text = "Переименовать";
			this.butRename.Name = "butRename";
			this.butRename.Size = new System.Drawing.Size(104, 23);
			this.butRename.TabIndex = 11;
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			//
			// butDelete
			//
			this.butDelete.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butDelete.Image = global::SydeVia.Properties.Resources.Delete_r_g;
			this.butDelete.Location = new System.Drawing.Point(8, 198);
			this.butDelete.Text = "Удалить";
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(82, 23);
			this.butDelete.TabIndex = 10;
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			//
			// listBoxItems
			//
			this.listBoxItems.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.listBoxItems.IntegralHeight = false;
			this.listBoxItems.Location = new System.Drawing.Point(8, 8);
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.Size = new System.Drawing.Size(160, 184);
			this.listBoxItems.TabIndex = 9;
			this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
			//
			// label8
			//
			this.label8.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label8.Location = new System.Drawing.Point(184, 75);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 5;
			this.label8.Text = "Цвет элементов";
			//
			// cboColor
			//
			this.cboColor.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColor.Location = new System.Drawing.Point(272, 72);
			this.cboColor.Name = "cboColor";
			this.cboColor.Size = new System.Drawing.Size(64, 22);
			this.cboColor.TabIndex = 6;
			this.cboColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_drawItem);
			//
			// label1
			//
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label1.Location = new System.Drawing.Point(184, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Тип секции";
			//
			// cboType
			//
			this.cboType.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.Items.AddRange(new object[] {"Venta 125", "Venta 250", "Venta 375", "Открытый угол", "Закрытый угол"});
			this.cboType.Location = new System.Drawing.Point(272, 8);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(136, 21);
			this.cboType.TabIndex = 1;
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_selectedIndexChanged);
			//
			// lblName
			//
			this.lblName.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblName.Location = new System.Drawing.Point(184, 43);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 16);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Наименование";
			//
			// edtName
			//
			this.edtName.AcceptsReturn = true;
			this.edtName.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.edtName.Location = new System.Drawing.Point(272, 40);
			this.edtName.MaxLength = 0;
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(136, 21);
			this.edtName.TabIndex = 3;
			//
			// butNextName
			//
			this.butNextName.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.butNextName.Image = global::SydeVia.Properties.Resources.Next;
			this.butNextName.Location = new System.Drawing.Point(416, 40);
			this.butNextName.Text = ">";
			this.butNextName.Name = "butNextName";
			this.butNextName.Size = new System.Drawing.Size(20, 20);
			this.butNextName.TabIndex = 4;
			this.butNextName.Click += new System.EventHandler(this.butNextName_click);
			//
			// groupBox1
			//
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(184, 104);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(256, 80);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Соединение";
			//
			// radioButton2
			//
			this.radioButton2.Location = new System.Drawing.Point(16, 48);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(192, 16);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "Полнопрофильный разделитель";
			//
			// radioButton1
			//
			this.radioButton1.Location = new System.Drawing.Point(16, 24);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(192, 16);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "Соединительный комплект";
			//
			// rbtRightDir
			//
			this.rbtRightDir.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbtRightDir.Image = global::SydeVia.Properties.Resources.RightDir;
			this.rbtRightDir.Location = new System.Drawing.Point(249, 237);
			this.rbtRightDir.Text = "Вправо";
			this.rbtRightDir.Name = "rbtRightDir";
			this.rbtRightDir.Size = new System.Drawing.Size(59, 40);
			this.rbtRightDir.TabIndex = 27;
			this.rbtRightDir.TabStop = true;
			this.rbtRightDir.UseVisualStyleBackColor = true;
			this.rbtRightDir.Click += new System.EventHandler(this.butDir_click);
			this.rbtRightDir.KeyDown += new KeyEventHandler(this.but_keyDown);
			//
			// rbtLeftDir
			//
			this.rbtLeftDir.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbtLeftDir.Image = global::SydeVia.Properties.Resources.LeftDir;
			this.rbtLeftDir.Location = new System.Drawing.Point(184, 237);
			this.rbtLeftDir.Text = "Влево";
			this.rbtLeftDir.Name = "rbtLeftDir";
			this.rbtLeftDir.Size = new System.Drawing.Size(59, 40);
			this.rbtLeftDir.TabIndex = 26;
			this.rbtLeftDir.TabStop = true;
			this.rbtLeftDir.UseVisualStyleBackColor = true;
			this.rbtLeftDir.Click += new System.EventHandler(this.butDir_click);
			this.rbtLeftDir.KeyDown += new KeyEventHandler(this.but_keyDown);
			
			//
			// VentaForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(448, 289);
			this.Controls.Add(rbtRightDir);
			this.Controls.Add(rbtLeftDir);
			this.Controls.Add(this.butNextName);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.cboType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboColor);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cboAngStep);
			this.Controls.Add(this.lblAngStep);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butInsert);
			this.Controls.Add(this.breakLine2);
			this.Controls.Add(this.butSet);
			this.Controls.Add(this.butMoveUp);
			this.Controls.Add(this.butMoveDw);
			this.Controls.Add(this.butRename);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.listBoxItems);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(464, 327);
			this.Name = "VentaForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Холодильные витрины-прилавки серии Venta";
			groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
