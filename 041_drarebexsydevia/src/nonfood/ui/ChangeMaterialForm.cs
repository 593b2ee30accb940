/*
 * A Windows Forms dialog where the user picks a metal finish and a wood-panel finish from lists
 * loaded from the database, then applies them to one of three scopes. The constructor builds the
 * controls, opens a connection into the shared AppSpecific.db, fills both combo boxes and restores
 * the saved selections. Each combo selection change stores the looked-up material in
 * ProjectObjects fields right away. OK passes the chosen scope code to the shelving helper, and
 * closing the form saves the selections back to settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.ui
{
	public class ChangeMaterialForm: System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolTip toolTip;
		private ShelvingHelper m_sh;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cboMatWood;
		internal System.Windows.Forms.Button butOK;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.RadioButton rButToShelving;
		internal System.Windows.Forms.RadioButton rButToSection;
		internal System.Windows.Forms.RadioButton rButToObj;
		internal System.Windows.Forms.ComboBox cboMatMet;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.Button butExit;

		#region Windows Form Designer generated code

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

		public ChangeMaterialForm(ShelvingHelper sh)
		{
			initForm();
			m_sh = sh;
			// init must follow InitializeComponent because it fills and selects in the combo
			// boxes. Inside it, the lists are filled before settings are restored, since setting
			// SelectedIndex needs items and fires handlers that query AppSpecific.db.
			init();
		}


		private void init()
		{
			//создаем доступ к БД
			AppSpecific.db = new DBAccess();
			AppSpecific.db.openConnection(true);

			//заполняем ComboBox
			fillMaterialCbo();

			//состояние на окне настраиваем
			fromRegistry();

		}


		private void fromRegistry()
		{
			int metal = SydeVia.Settings.Default.ChangeMaterialMetal;
			int wood = SydeVia.Settings.Default.ChangeMaterialWood;
			int chType = SydeVia.Settings.Default.ChangeWhat;

			// A saved index outside the current list throws ArgumentOutOfRangeException, so the
			// selection falls back to the first item; for example, a saved 7 with five items gives
			// index 0.
			try
			{
				this.cboMatMet.SelectedIndex = metal;
			}
			catch (Exception)
			{
				this.cboMatMet.SelectedIndex = 0;
			}
			try
			{
				this.cboMatWood.SelectedIndex = wood;
			}
			catch (Exception)
			{
				this.cboMatWood.SelectedIndex = 0;
			}

			setChangeType(chType);
		}


		private void toRegistry()
		{
			SydeVia.Settings.Default.ChangeMaterialMetal = this.cboMatMet.SelectedIndex;
			SydeVia.Settings.Default.ChangeMaterialWood = this.cboMatWood.SelectedIndex;
			SydeVia.Settings.Default.ChangeWhat = getChangeType();
			SydeVia.Settings.Default.Save();
		}


		private void fillMaterialCbo()
		{
			this.cboMatMet.Items.Clear();
			this.cboMatMet.Items.AddRange((object[])AppSpecific.db.getMaterialGui("NFMat", 1));

			this.cboMatWood.Items.Clear();
			this.cboMatWood.Items.AddRange((object[])AppSpecific.db.getMaterialGui("NFMat", 4));
		}


		/// <summary>
		/// Scope codes match setChangeType: 1 object, 2 section, 3 shelving.
		/// </summary>
		private int getChangeType()
		{
			if(rButToObj.Checked)
				return 1;
			if(rButToSection.Checked)
				return 2;
			if(rButToShelving.Checked)
				return 3;
			else
				throw new ApplicationException();


		}


		private void setChangeType(int type)
		{
			switch (type)
			{
				case 1:
					this.rButToObj.Checked = true;
					break;
				case 2:
					this.rButToSection.Checked = true;
					break;
				// Any other saved value, including 3, selects shelving.
				default:
					this.rButToShelving.Checked = true;
					break;
			}
		}


		#region events
		private void cboMatMet_selectedIndexChanged(Object source, EventArgs e)
		{
			// The displayed text is the lookup key, passed with the same arguments used to fill
			// this list.
			ProjectObjects.m_metalMat = AppSpecific.db.getMaterial("NFMat", 1, cboMatMet.SelectedItem.ToString());
		}


		private void cboMatWood_selectedIndexChanged(Object source, EventArgs e)
		{
			ProjectObjects.m_woodMat = AppSpecific.db.getMaterial("NFMat", 4, cboMatWood.SelectedItem.ToString());
		}


		private void butOK_click(Object source, EventArgs e)
		{
			int iChangeType = getChangeType();
			// The form stays hidden while the helper applies the change, then reappears so further
			// changes can be made.
			Hide();
		    m_sh.changeColor(iChangeType);
			Show();
		}


		private void butExit_click(Object source, EventArgs e)
		{
			Close();
		}
		#endregion event


		protected override void OnClosing(CancelEventArgs e)
		{
			// Settings are saved on every close, whether it comes from the exit button or the
			// window frame.
			toRegistry();
			base.OnClosing(e);
		}


		#region инициализация
		private void initForm() 
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
				this.components = new System.ComponentModel.Container();
				System.	ComponentModel.ComponentResourceManager resources = new 
					System.ComponentModel.ComponentResourceManager(typeof(ChangeMaterialForm));
				this.label1 = new System.Windows.Forms.Label();
				this.cboMatWood = new System.Windows.Forms.ComboBox();
				this.butOK = new System.Windows.Forms.Button();
				this.label2 = new System.Windows.Forms.Label();
				this.groupBox1 = new System.Windows.Forms.GroupBox();
				this.rButToObj = new System.Windows.Forms.RadioButton();
				this.rButToSection = new System.Windows.Forms.RadioButton();
				this.rButToShelving = new System.Windows.Forms.RadioButton();
				this.cboMatMet = new System.Windows.Forms.ComboBox();
				this.groupBox2 = new System.Windows.Forms.GroupBox();
				this.butExit = new System.Windows.Forms.Button();
				this.toolTip = new System.Windows.Forms.ToolTip(this.components);
				this.groupBox1.SuspendLayout();
				this.groupBox2.SuspendLayout();
				this.SuspendLayout();

				//
				// label1
				//
				this.label1.Location = new System.Drawing.Point(4, 32);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(100, 16);
				this.label1.TabIndex = 0;
				this.label1.Text = "Отделка металла";
				//
				// cboMatWood
				//
				this.cboMatWood.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cboMatWood.Location = new System.Drawing.Point(108, 56);
				this.cboMatWood.Name = "cboMatWood";
				this.cboMatWood.Size = new System.Drawing.Size(144, 21);
				this.cboMatWood.TabIndex = 3;
				this.cboMatWood.SelectedIndexChanged += new EventHandler(this.cboMatWood_selectedIndexChanged);
				//
				// butOK
				//
				this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
				this.butOK.Image = SydeVia.Properties.Resources.Check_x32;
				this.butOK.Location = new System.Drawing.Point(12, 103);
				this.butOK.Name = "butOK";
				this.butOK.Size = new System.Drawing.Size(40, 40);
				this.butOK.TabIndex = 0;
				this.toolTip.SetToolTip(this.butOK,"OK");
				this.butOK.Click += new EventHandler(this.butOK_click);
				//
				// label2
				//
				this.label2.Location = new System.Drawing.Point(4, 59);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(96, 16);
				this.label2.TabIndex = 2;
				this.label2.Text = "Отделка ЛДСП";
				//
				// groupBox1
				//
				this.groupBox1.Controls.Add(this.rButToObj);
				this.groupBox1.Controls.Add(this.rButToSection);
				this.groupBox1.Controls.Add(this.rButToShelving);
				this.groupBox1.Location = new System.Drawing.Point(280, 0);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new System.Drawing.Size(104, 100);
				this.groupBox1.TabIndex = 3;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "Применить к ...";
				//
				// rButToObj
				//
				this.rButToObj.Location = new System.Drawing.Point(8, 72);
				this.rButToObj.Name = "rButToObj";
				this.rButToObj.Size = new System.Drawing.Size(88, 23);
				this.rButToObj.TabIndex = 2;
				this.rButToObj.Text = "Навеске";
				//
				// rButToSection
				//
				this.rButToSection.Location = new System.Drawing.Point(8, 48);
				this.rButToSection.Name = "rButToSection";
				this.rButToSection.Size = new System.Drawing.Size(88, 23);
				this.rButToSection.TabIndex = 1;
				this.rButToSection.Text = "Секции";
				//
				// rButToShelving
				//
				this.rButToShelving.Checked = true;
				this.rButToShelving.Location = new System.Drawing.Point(8, 24);
				this.rButToShelving.Name = "rButToShelving";
				this.rButToShelving.Size = new System.Drawing.Size(88, 23);
				this.rButToShelving.TabIndex = 0;
				this.rButToShelving.TabStop = true;
				this.rButToShelving.Text = "Стелажу";
				//
				// cboMatMet
				//
				this.cboMatMet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cboMatMet.Location = new System.Drawing.Point(108, 32);
				this.cboMatMet.Name = "cboMatMet";
				this.cboMatMet.Size = new System.Drawing.Size(144, 21);
				this.cboMatMet.TabIndex = 1;
				this.cboMatMet.SelectedIndexChanged += new EventHandler(this.cboMatMet_selectedIndexChanged);
				//
				// groupBox2
				//
				this.groupBox2.Controls.Add(this.label2);
				this.groupBox2.Controls.Add(this.label1);
				this.groupBox2.Controls.Add(this.cboMatMet);
				this.groupBox2.Controls.Add(this.cboMatWood);
				this.groupBox2.Location = new System.Drawing.Point(8, 0);
				this.groupBox2.Name = "groupBox2";
				this.groupBox2.Size = new System.Drawing.Size(264, 100);
				this.groupBox2.TabIndex = 2;
				this.groupBox2.TabStop = false;
				this.groupBox2.Text = "Материал";
				//
				// butExit
				//
				this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
				this.butExit.Image =SydeVia.Properties.Resources.LogOut_x32;
				this.butExit.Location = new System.Drawing.Point(58, 103);
				this.butExit.Name = "butExit";
				this.butExit.Size = new System.Drawing.Size(40, 40);
				this.butExit.TabIndex = 1;
				this.toolTip.SetToolTip(this.butExit,"Выход");
				this.butExit.Click += new EventHandler(this.butExit_click);
				//
				// ChangeMaterialForm
				//
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
				this.ClientSize = new System.Drawing.Size(392, 155);
				this.Controls.Add(this.butExit);
				this.Controls.Add(this.butOK);
				this.Controls.Add(this.groupBox2);
				this.Controls.Add(this.groupBox1);
				this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
					((System.Byte)(204)));
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "ChangeMaterialForm";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "Изменить материал отделки";
				this.groupBox1.ResumeLayout(false);
				this.groupBox2.ResumeLayout(false);
				this.ResumeLayout(false);

			}
		#endregion
	}
}
