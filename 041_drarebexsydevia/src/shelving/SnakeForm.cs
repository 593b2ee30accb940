/*
 * A Windows Forms dialog that collects the parameters of a snake-type shelving and then either
 * rebuilds an existing shelving or builds a new one for placement. The parameters are the section
 * count, the height index, the two end side panels, the insert direction and the angle step. The
 * constructor loads the last-used settings from Briririx.Default, and OnClosing saves them back.
 * Calling setShelving after construction stores the existing transform and id, which puts the
 * dialog in edit mode. butInsert_click checks that state to decide between update and load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using CyteRel.bCAD4;
using SydeVia.Properties;

namespace drarebex.sydevia.shelving
{
	public class SnakeForm : Form
	{
		private const String REG_ANGLE = "InsertAngleDelta";
		private const String REG_DIR = "InsertDirection";
		private const String REG_QTY = "SnakeFormQty";
		private const String REG_LEFT = "SnakeFormLeftSide";
		private const String REG_RIGHT = "SnakeFormRightSide";

		internal System.Windows.Forms.Button butInsert;
		internal System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.RadioButton rbtRightDir;
		internal System.Windows.Forms.RadioButton rbtLeftDir;
		internal System.Windows.Forms.ComboBox cboAngStep;
		internal System.Windows.Forms.Label lblAngStep;
		internal System.Windows.Forms.CheckBox chkRightSide;
		internal System.Windows.Forms.CheckBox chkLeftSide;
		internal System.Windows.Forms.Label lblQty;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cboH;
		internal System.Windows.Forms.Label label2;
		private bool _existSecSet = false;
		private bCADEditor m_ctxt;
		/// <summary>
		/// Non-null only after setShelving; butInsert_click treats non-null as edit mode.
		/// </summary>
		private Tform m_tf;
		/// <summary>
		/// Stays -1 unless an existing shelving was passed to setShelving.
		/// </summary>
		private int m_existId;
		private NumericUpDown sectionsUD;
		private ToolTip toolTip;
		/// <summary>
		/// Section count used by getShelving and saved to settings; OnSectionChanged keeps it in
		/// step with sectionsUD.
		/// </summary>
		private int m_qtty_sec;
		// вставщик созданного стеллажа
		public InsertEditor _editor;
		private System.ComponentModel.IContainer components;

		public SnakeForm(bCADEditor ctxt)
		{
			// initForm must run first, because init fills cboH and fromRegistry assigns values to
			// the controls it creates.
			initForm();
			m_ctxt = ctxt;
			init();
		}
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

		private void init()
		{
			m_tf = null;
			m_existId = -1;
			_existSecSet = false;
			for (int i = 0; i < ShelvingConst.SNAKE_H.Length; i++)
				cboH.Items.Add("" + ShelvingConst.SNAKE_H[i]);
			cboH.SelectedIndex = 0;
			// Runs after cboH is filled; the stored angle index must fall within the six
			// cboAngStep items.
			fromRegistry();
		}
		/// <summary>
		/// Mirrors butInsert_click's mapping. With LeftDir and 3 sections, chkRightSide comes from
		/// secs[0] and chkLeftSide from secs[2]; otherwise the two are swapped.
		/// </summary>
		public virtual void setShelving(SnakeShelving shelving)
		{
			ShelvingSection[] secs = shelving.getSections();
			if (secs != null)
			{
				m_qtty_sec = (int)secs.Length;
				m_tf = shelving.m_tf;
				m_existId = shelving.m_id;
				// Setting Value raises ValueChanged, which writes the same count back into
				// m_qtty_sec.
				sectionsUD.Value = m_qtty_sec;
				if (shelving.LeftDir)
				{
					chkRightSide.Checked = ((SectionSnake)secs[0]).RightSide;
					chkLeftSide.Checked = ((SectionSnake)secs[secs.Length - 1]).LeftSide;
				}
				else
				{
					chkLeftSide.Checked = ((SectionSnake)secs[0]).LeftSide;
					chkRightSide.Checked = ((SectionSnake)secs[secs.Length - 1]).RightSide;
				}
				cboH.SelectedIndex = secs[0].m_h;
			}
		}
		private void toRegistry()
		{
			Briririx.Default.SnakeAngleIndex = cboAngStep.SelectedIndex;
			Briririx.Default.SnakeLeftDir = rbtLeftDir.Checked;
			// Saves m_qtty_sec, which OnSectionChanged keeps equal to sectionsUD.Value.
			Briririx.Default.SnakeQTY = m_qtty_sec;
			Briririx.Default.SnakeLeftSide = chkLeftSide.Checked;
			Briririx.Default.SnakeRightSide = chkRightSide.Checked;
			Briririx.Default.Save();
		}
		private void fromRegistry()
		{
			cboAngStep.SelectedIndex = Briririx.Default.SnakeAngleIndex;
			rbtLeftDir.Checked = Briririx.Default.SnakeLeftDir;
			m_qtty_sec = Briririx.Default.SnakeQTY;
			sectionsUD.Value = m_qtty_sec;
			chkLeftSide.Checked = Briririx.Default.SnakeLeftSide;
			chkRightSide.Checked = Briririx.Default.SnakeRightSide;
		}
		/// <summary>
		/// Builds a doubly linked chain whose head m_sec is section 0. For m_qtty_sec = 3 it makes
		/// sections 0, 1 and 2, each linked to the previous one through Prev. A count of 1 or less
		/// gives only the head. Side panels are set later by the caller.
		/// </summary>
		private SnakeShelving getShelving()
		{
			int h = cboH.SelectedIndex;
			SnakeShelving shelving = new SnakeShelving();
			shelving.m_sec = new SectionSnake();
			ShelvingSection sec = shelving.m_sec;
			sec.SectionNumber = 0;
			sec.m_h = h;
			for (int k = 1; k < m_qtty_sec; k++)
			{
				sec.Next = new SectionSnake();
				sec.Next.Prev = sec;
				sec = sec.Next;
				sec.SectionNumber = k;
				sec.m_h = h;
				((SectionSnake)sec)._add = 0;
			}
			return shelving;
		}
		// клавиатура
		private void form_keyDown(object source, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Space)
			{
				// KeyPreview lets the form see keys first; leaving Space unhandled passes it on to
				// the focused direction button.
				e.Handled = false;
				return;
			}
			if (e.KeyData == Keys.Escape)
			{
				e.Handled = true;
				butExit_click(source, e);    // обработчик выхода по нажатию кнопки выход
			}
		}

		// обработчик вставки по нажатию кнопки вставить
		private void butInsert_click(Object source, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// The global transform is reset before the new shelving is built.
			bCAD.setTformIdentity();
			Shelving shelving = getShelving();
			shelving.LeftDir = rbtLeftDir.Checked;
			if (shelving.LeftDir)// стрелка на экране вправо
			{	// правая - первая секция, левая - посл секция
				((SectionSnake)shelving.m_sec).RightSide = chkRightSide.Checked;
				((SectionSnake)shelving.getLastSection()).LeftSide = chkLeftSide.Checked;
			}
			else
			{	// левая - первая секция, правая - последняя
				((SectionSnake)shelving.m_sec).LeftSide = chkLeftSide.Checked;
				((SectionSnake)shelving.getLastSection()).RightSide = chkRightSide.Checked;
			}
			// режим редактирования существующего стеллажа
			if (m_tf != null)
			{	// обновляем стелаж на экране
				// Reusing the stored transform and id makes update redraw the existing shelving in
				// place.
				shelving.m_tf = m_tf;
				shelving.m_id = m_existId;
				shelving.update(m_ctxt, false);
				// передаем управление программе
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{	// строим новый стелаж 
				// load returns the new object's id, which InsertEditor and setFantom use for
				// interactive placement.
				int id = shelving.load(m_ctxt, new Tform());
				Cursor = Cursors.Arrow;
				// вставка
				_editor = new InsertEditor(m_ctxt);
				// ANGLE_DELTA is indexed by the same position as the six cboAngStep items, so the
				// two must stay aligned.
				_editor.AngleDelta = ShelvingConst.ANGLE_DELTA[cboAngStep.SelectedIndex];
				_editor.EditObjectsID(id);
				double[] fl0 = new double[3];
				bCAD.setFantom(fl0, id);
				// передаем управление программе
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		// обработчик выхода по нажатию кнопки выход
		private void butExit_click(Object source, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		private void but_keyDown(Object source, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Space)
				butDir_click(source, e);
		}
		/// <summary>
		/// The direction buttons look like buttons and are toggled here by hand. A click on the
		/// already checked one does nothing, and this handler is also reached by Space through
		/// but_keyDown.
		/// </summary>
		private void butDir_click(Object source, EventArgs e)
		{
			RadioButton b = (RadioButton)source;
			if (b.Checked)
				return;
			if (b == rbtLeftDir)
			{
				rbtLeftDir.Checked = true;
				rbtRightDir.Checked = false;
			}
			else if (b == rbtRightDir)
			{
				rbtRightDir.Checked = true;
				rbtLeftDir.Checked = false;
			}
		}
		protected override void OnClosing(CancelEventArgs e)
		{
			// Settings are saved on every close, including Cancel and Escape.
			toRegistry();
			base.OnClosing(e);
		}
		private void OnSectionChanged(Object sender, EventArgs e)
		{
			// The decimal Value is cast to int.
			m_qtty_sec = (int)sectionsUD.Value;
		}
		private void initForm()
		{
			InitializeComponent();
			ResourceManager rm = new ResourceManager(this.GetType());
			// Both direction buttons start unchecked; fromRegistry then sets rbtLeftDir from the
			// stored direction.
			rbtRightDir.TextAlign = ContentAlignment.MiddleCenter;
			rbtRightDir.ImageAlign = ContentAlignment.MiddleCenter;
			rbtRightDir.Checked = false;
			rbtLeftDir.TextAlign = ContentAlignment.MiddleCenter;
			rbtLeftDir.ImageAlign = ContentAlignment.MiddleCenter;
			rbtLeftDir.Checked = false;
		}
		/// <summary>
		/// sectionsUD has a minimum and initial value of 1, and KeyPreview routes keys to
		/// form_keyDown before the focused control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnakeForm));
            this.butInsert = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.rbtRightDir = new System.Windows.Forms.RadioButton();
            this.rbtLeftDir = new System.Windows.Forms.RadioButton();
            this.cboAngStep = new System.Windows.Forms.ComboBox();
            this.lblAngStep = new System.Windows.Forms.Label();
            this.chkRightSide = new System.Windows.Forms.CheckBox();
            this.chkLeftSide = new System.Windows.Forms.CheckBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sectionsUD = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cboH = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sectionsUD)).BeginInit();
            this.SuspendLayout();
            // 
            // butInsert
            // 
            this.butInsert.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.butInsert.Image = global::SydeVia.Properties.Resources.Check_x32;
            this.butInsert.Location = new System.Drawing.Point(8, 133);
            this.butInsert.Text = "Вставить";
            this.butInsert.Name = "butInsert";
            this.butInsert.Size = new System.Drawing.Size(64, 40);
            this.butInsert.TabIndex = 0;
            this.toolTip.SetToolTip(this.butInsert, "Вставить");
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // butExit
            // 
            this.butExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.butExit.Image = global::SydeVia.Properties.Resources.LogOut_x32;
            this.butExit.Location = new System.Drawing.Point(76, 133);
            this.butExit.Text = "Выход";
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(64, 40);
            this.butExit.TabIndex = 1;
            this.toolTip.SetToolTip(this.butExit, "Выход");
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // rbtRightDir
            // 
            this.rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtRightDir.Image = global::SydeVia.Properties.Resources.RightDir;
            this.rbtRightDir.Location = new System.Drawing.Point(80, 24);
            this.rbtRightDir.Text = "Вправо";
            this.rbtRightDir.Name = "rbtRightDir";
            this.rbtRightDir.Size = new System.Drawing.Size(59, 24);
            this.rbtRightDir.TabIndex = 1;
            this.rbtRightDir.Click += new System.EventHandler(this.butDir_click);
            this.rbtRightDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
            // 
            // rbtLeftDir
            // 
            this.rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtLeftDir.Image = global::SydeVia.Properties.Resources.LeftDir;
            this.rbtLeftDir.Location = new System.Drawing.Point(16, 24);
            this.rbtLeftDir.Text = "Влево";
            this.rbtLeftDir.Name = "rbtLeftDir";
            this.rbtLeftDir.Size = new System.Drawing.Size(59, 24);
            this.rbtLeftDir.TabIndex = 0;
            this.rbtLeftDir.Click += new System.EventHandler(this.butDir_click);
            this.rbtLeftDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
            // 
            // cboAngStep
            // 
            this.cboAngStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAngStep.Items.AddRange(new object[] {
            "5\u00B0",
            "10\u00B0",
            "15\u00B0",
            "30\u00B0",
            "45\u00B0",
            "90\u00B0"});
            this.cboAngStep.Location = new System.Drawing.Point(96, 61);
            this.cboAngStep.Name = "cboAngStep";
            this.cboAngStep.Size = new System.Drawing.Size(44, 21);
            this.cboAngStep.TabIndex = 3;
            // 
            // lblAngStep
            // 
            this.lblAngStep.Location = new System.Drawing.Point(18, 64);
            this.lblAngStep.Name = "lblAngStep";
            this.lblAngStep.Size = new System.Drawing.Size(70, 16);
            this.lblAngStep.TabIndex = 2;
            this.lblAngStep.Text = "Шаг по углу";
            // 
            // chkRightSide
            // 
            this.chkRightSide.Location = new System.Drawing.Point(16, 96);
            this.chkRightSide.Name = "chkRightSide";
            this.chkRightSide.Size = new System.Drawing.Size(128, 16);
            this.chkRightSide.TabIndex = 6;
            this.chkRightSide.Text = "Боковина правая";
            // 
            // chkLeftSide
            // 
            this.chkLeftSide.Location = new System.Drawing.Point(16, 72);
            this.chkLeftSide.Name = "chkLeftSide";
            this.chkLeftSide.Size = new System.Drawing.Size(128, 16);
            this.chkLeftSide.TabIndex = 5;
            this.chkLeftSide.Text = "Боковина левая";
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(16, 23);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(80, 16);
            this.lblQty.TabIndex = 0;
            this.lblQty.Text = "Число секций";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboAngStep);
            this.groupBox1.Controls.Add(this.lblAngStep);
            this.groupBox1.Controls.Add(this.rbtRightDir);
            this.groupBox1.Controls.Add(this.rbtLeftDir);
            this.groupBox1.Location = new System.Drawing.Point(184, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 120);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры вставки";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.sectionsUD);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cboH);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.chkRightSide);
            this.groupBox2.Controls.Add(this.chkLeftSide);
            this.groupBox2.Controls.Add(this.lblQty);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(168, 120);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Параметры стелажа";
            // 
            // sectionsUD
            // 
            this.sectionsUD.Location = new System.Drawing.Point(99, 20);
            this.sectionsUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sectionsUD.Name = "sectionsUD";
            this.sectionsUD.Size = new System.Drawing.Size(46, 21);
            this.sectionsUD.TabIndex = 1;
            this.sectionsUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sectionsUD.ValueChanged += new System.EventHandler(this.OnSectionChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(136, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "мм";
            // 
            // cboH
            // 
            this.cboH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboH.Location = new System.Drawing.Point(72, 48);
            this.cboH.Name = "cboH";
            this.cboH.Size = new System.Drawing.Size(56, 21);
            this.cboH.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Высота";
            // 
            // SnakeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(344, 185);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butInsert);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnakeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Стеллаж змейка";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_keyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sectionsUD)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
