/*
 * A dialog that collects the options for inserting a set of same-type holes: which of four
 * quarters are filled, diameter, line width, a circle or rhombus section view and an optional
 * object name. The constructor derives the preview geometry from the panel size and then loads the
 * saved options through readData. saveData writes them back on Esc or on an OK close. The preview
 * is redrawn by pCPaint on panel paint, on checkbox changes and on a view switch. Numeric boxes
 * are parsed on leave into _diameter and width, and CreateObjects passes those values to
 * dim.OneTypeHole.drawHole and can tag the first returned object with the name.
 */
using System;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.ui;
using drarebex.util;
using drarebex.util.editor;
using drarebex.sys;
using CyteRel.Plugins.ESKD.Dimensions;
using CyteRel.Plugins.ESKD.OneTypeCir;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Диалоговое окно для вставки однотипных отверстий в мебельный орган из мебельных компонентов,
	/// который может быть представлен как куб.
	/// </summary>
	public class OTCForm : System.Windows.Forms.Form, ICreateObjectsToInsert
	{
		//точка для рисования кругового сечения на панели
		private int _x;
		//точка сечения система координат панели, где начинает работу алгоритм рисования графики
		private int _y;
		//вспомогательный прямоугольник для рисования сечения
		private Rectangle r_Renamed;
		//см. свойство activeBackGround
		private Color activeBackGround_Renamed;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxView;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxC4;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxC3;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxC2;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxC1;
		/// <summary>
		/// Preview surface. Its 120x120 size sets _x, _y and _rect in the constructor, so resizing
		/// it in the designer rescales the drawing.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Panel panelCircle;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxName;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtName;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxName;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxParam;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButRomb;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButCir;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxLW;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtLW;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtD;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxD;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butFinish;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butHelp;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolTip toolTip1;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.ErrorProvider errorProvider;
		/// <summary>
		/// Key under which CreateObjects stores a one-byte data block on a named object.
		/// </summary>
		private readonly Guid guid = drarebex.sys.StdGuids.EskdOTCGuid;
		private string ENTER_HIGH_S = DimStrings.ID_ENTER_HIGH;
		private string ERROR_CAP_S = DimStrings.ID_ERROR_CAP;
		private System.Drawing.Rectangle _rect
		{
			get
			{
				return r_Renamed;
			}
			set
			{
				r_Renamed = value;
			}
		}

		private System.Drawing.Color activeBackGround
		{
			get
			{
				return activeBackGround_Renamed;
			}
			set
			{
				activeBackGround_Renamed = value;
			}
		}

		/// <summary>
		/// Starting values only; readData replaces both with the saved settings during
		/// construction.
		/// </summary>
		private double _diameter = 10;
		private double width = 1;
		private drarebex.geom.g3D.PointsLayersList m_BasePointsSetList = null;

		/// <summary>
		/// Mirrors rButCir.Checked and selects pie quarters or rhombus triangles in pCPaint.
		/// </summary>
		private System.Boolean circle = true;

		private System.ComponentModel.IContainer components = null;
		public OTCForm()
		{
			InitializeComponent();
			// Half the panel size minus 2, with integer division. For the 120x120 panel, _x = _y =
			// 58 and _rect = (1, 1, 114, 114), which keeps the drawing inside the 3D border.
			_x = (int)panelCircle.Width / 2 - 2;
			_y = (int)panelCircle.Height / 2 - 2;
			_rect = new Rectangle(1, 1, _x * 2 - 2, _y * 2 - 2);
			activeBackGround = edtName.BackColor;
			// Runs after InitializeComponent because it writes into the controls. A checkbox whose
			// saved value differs from the designer default fires its handler here, so the preview
			// and the name box state follow the loaded values.
			readData();
		}

		/// <summary>
		/// Сохраняет введённые данные в "хранилище"
		/// </summary>
		private void saveData()
		{
			OTCSettings.Default.Q1 = chBoxC1.Checked;
			OTCSettings.Default.Q2 = chBoxC2.Checked;
			OTCSettings.Default.Q3 = chBoxC3.Checked;
			OTCSettings.Default.Q4 = chBoxC4.Checked;
			OTCSettings.Default.Diameter = _diameter;
			OTCSettings.Default.LineWidth = width;
			OTCSettings.Default.BoxName = chBoxName.Checked;
			OTCSettings.Default.OTCName = edtName.Text;
			OTCSettings.Default.CircleView = rButCir.Checked;
			OTCSettings.Default.Save();		
		}

		/// <summary>
		/// Считывает данные и устанавливает их в поля ввода
		/// </summary>
		private void readData()
		{
			chBoxC1.Checked = OTCSettings.Default.Q1;
			chBoxC2.Checked = OTCSettings.Default.Q2;
			chBoxC3.Checked = OTCSettings.Default.Q3;
			chBoxC4.Checked = OTCSettings.Default.Q4;

			_diameter = OTCSettings.Default.Diameter;
			// The text box shows the stored number; edtLeave parses it back when focus leaves.
			edtD.Text = _diameter.ToString();

			width = OTCSettings.Default.LineWidth;
			edtLW.Text = width.ToString();

			chBoxName.Checked = OTCSettings.Default.BoxName;
			edtName.Text = OTCSettings.Default.OTCName;
			rButCir.Checked = OTCSettings.Default.CircleView;
			// Both radio buttons are set so that exactly one matches the saved view.
			rButRomb.Checked = !(OTCSettings.Default.CircleView);
		}

		/// <summary>
		/// добавляет расчитанные по умолчанию значения в поля ввода
		/// </summary>
		private void setDefaults()
		{
			chBoxC1.Checked = true;
			chBoxC2.Checked = false;
			chBoxC3.Checked = false;
			chBoxC4.Checked = true;

			_diameter = 10;
			edtD.Text = _diameter.ToString();

			width = 1;
			edtLW.Text = width.ToString();
		}

		/// <summary>
		/// для пересоздания рисунка панели обзора, т.е. в зависимости от значений флажков
		/// </summary>
		private void pCPaint()
		{
			Graphics g = panelCircle.CreateGraphics();
			SolidBrush brush = new SolidBrush(Color.White);
			// Clears only _rect. Pixel row and column 0, which the rhombus outlines touch, are
			// cleared by rButCir_checkedChanged.
			g.FillRectangle(brush, _rect);
			Pen pen = new Pen(Color.Black);
			SolidBrush SBrush = new System.Drawing.SolidBrush(Color.Black);
			// GDI+ angles run clockwise from the positive x axis because y points down. 180–270 is
			// the upper-left quarter (checkbox 1 sits top-left), 270–360 the upper right (2),
			// 90–180 the lower left (3) and 0–90 the lower right (4). A checked box fills its
			// quarter and an unchecked one only outlines it.
			if (circle)
			{
				if (chBoxC1.Checked)
				{
					g.FillPie(SBrush, _rect, 180, 90);
				}
				else
				{
					g.DrawPie(pen, _rect, 180, 90);
				}
				if (chBoxC2.Checked)
				{
					g.FillPie(SBrush, _rect, 270, 90);
				}
				else
				{
					g.DrawPie(pen, _rect, 270, 90);
				}
				if (chBoxC3.Checked)
				{
					g.FillPie(SBrush, _rect, 90, 90);
				}
				else
				{
					g.DrawPie(pen, _rect, 90, 90);
				}
				if (chBoxC4.Checked)
				{
					g.FillPie(SBrush, _rect, 0, 90);
				}
				else
				{
					g.DrawPie(pen, _rect, 0, 90);
				}
			}
			else
			{
				// Each quarter of the rhombus is a triangle from the centre (_x-1, _y-1) to two
				// adjacent vertices. With _x = _y = 58, quarter 1 is (57,0), (0,57), (57,57). The
				// diamond spans 0..115, one pixel wider than the circle's _rect.
				if (chBoxC1.Checked)
				{
					g.FillPolygon(SBrush, new System.Drawing.Point[]{new System.Drawing.Point(_x - 1, 0), new System.Drawing.Point(0, _y - 1), new 
						System.Drawing.Point(_x - 1, _y - 1)});
				}
				else
				{
					g.DrawPolygon(pen, new System.Drawing.Point[]{new System.Drawing.Point(_x - 1, 0), new System.Drawing.Point(0, _y - 1), new System.Drawing.Point
						(_x - 1, _y - 1)});
				}
				if (chBoxC2.Checked)
				{
					g.FillPolygon(SBrush, new System.Drawing.Point[]{new System.Drawing.Point(2 * _x - 1, _y - 1), new System.Drawing.Point(_x - 1, 0), new 
						System.Drawing.Point(_x - 1, _y - 1)});
				}
				else
				{
					g.DrawPolygon(pen, new System.Drawing.Point[]{new System.Drawing.Point(2 * _x - 1, _y - 1), new System.Drawing.Point(_x - 1, 0), new 
						System.Drawing.Point(_x - 1, _y - 1)});
				}
				if (chBoxC3.Checked)
				{
					g.FillPolygon(SBrush, new System.Drawing.Point[]{new System.Drawing.Point(0, _y - 1), new System.Drawing.Point(_x - 1, 2 * _y - 1), new 
						System.Drawing.Point(_x - 1, _y - 1)});
				}
				else
				{
					g.DrawPolygon(pen, new System.Drawing.Point[]{new System.Drawing.Point(0, _y - 1), new System.Drawing.Point(_x - 1, 2 * _y - 1), new 
						System.Drawing.Point(_x - 1, _y - 1)});
				}
				if (chBoxC4.Checked)
				{
					g.FillPolygon(SBrush, new System.Drawing.Point[]{new System.Drawing.Point(_x - 1, 2 * _y - 1), new System.Drawing.Point(2 * _x - 1, _y
						 - 1), new System.Drawing.Point(_x - 1, _y - 1)});
				}
				else
				{
					g.DrawPolygon(pen, new System.Drawing.Point[]{new System.Drawing.Point(_x - 1, 2 * _y - 1), new System.Drawing.Point(2 * _x - 1, _y - 
						1), new System.Drawing.Point(_x - 1, _y - 1)});
				}
			}
			// Graphics from CreateGraphics is not tied to a Paint event, so it is released here
			// after every redraw.
			g.Dispose();
		}

		/// <summary>
		/// перерисовывает панель обзора при нажатии флажков
		/// </summary>
		private void chBox_checkedChanged(System.Object sender, System.EventArgs e)
		{
			pCPaint();
		}

		/// <summary>
		/// рисует внутри панели обзора
		/// </summary>
		private void panelCircle_paint(System.Object sender, PaintEventArgs e)
		{
			pCPaint();
		}

		/// <summary>
		/// некоторые комбинации клавиш ( в частности клавиша Esc) есть смысл оставить глобальными, т.е. корректно
		/// работающими при любом фокусе в приложении - это реализуется приёмом перенаправления KeyDown всех возможных
		/// контролов на этот метод.
		/// </summary>
		private void app_keyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Esc keeps the current input: settings are saved, then the form closes without
			// setting DialogResult. Only controls wired to this handler in InitializeComponent
			// react.
			if (e.KeyData == Keys.Escape)
			{
				saveData();
				Close();
			}
		}

		/// <summary>
		/// устанавливает доступность контрола и его вид в зависимости от параметра enabled
		/// </summary>
		private void editSetEnabled(System.Windows.Forms.TextBox edt, bool enabled)
		{
			if (enabled && (!(edt.Enabled)))
			{
				// activeBackGround was captured from edtName in the constructor before any box was
				// disabled, so it holds the normal enabled colour.
				edt.BackColor = activeBackGround;
				edt.Enabled = true;
			}
			else if ((edt.Enabled))
			{
				edt.BackColor = System.Drawing.SystemColors.InactiveBorder;
				edt.Enabled = false;
			}
		}

		/// <summary>
		/// переключает состояние полей ввода имени однотипных элментов при переключении флажка
		/// </summary>
		private void chBoxName_checkedChanged(System.Object sender, System.EventArgs e)
		{
			editSetEnabled(edtName, chBoxName.Checked);
		}

		/// <summary>
		/// Parses edt.Text into val. On success the box is rewritten with val.ToString(). On
		/// failure val keeps its previous value, focus returns to the box with its text selected,
		/// and the error text is shown next to it. The empty sError passed on success clears any
		/// earlier error mark.
		/// </summary>
		private void edtLeave(System.Windows.Forms.TextBox edt, ref double val, string error)
		{
			string sError = string.Empty;
			string s = edt.Text;

			ArithmeticParser parser = new ArithmeticParser();
			// The field receives the parsed value only when it is not NaN. NaN marks text that
			// could not be parsed.
			double parsed = parser.Parse(s);
			if (!double.IsNaN(parsed))
			{
				val = parsed;
				edt.Text = val.ToString();
			}
			else
			{
				ActiveControl = edt;
				edt.SelectAll();

				sError = error;
			}
			errorProvider.SetError(edt, sError);
		}

		private void edtD_leave(System.Object sender, System.EventArgs e)
		{
			// Both numeric boxes report the same message, ENTER_HIGH_S.
			edtLeave(edtD, ref _diameter, ENTER_HIGH_S);
		}

		private void edtLW_leave(System.Object sender, System.EventArgs e)
		{
			edtLeave(edtLW, ref width, ENTER_HIGH_S);
		}

		/// <summary>
		/// переключение способа проалнализации сечения отверстия.
		/// Если отверстие проецируется на плоскость панели как сечение (плоский квадрат, а цилиндрическое - как круг, 
		/// то после нажатия флажка - алгоритм считает, что на панели отверстие видно со своего торца, а значит
		/// сечением будет цилиндр, который на плоскость панели проецируется как ромб и наоборот.
		/// </summary>
		private void rButCir_checkedChanged(System.Object sender, System.EventArgs e)
		{
			// This fires whenever either radio button changes, because toggling rButRomb also
			// unchecks rButCir.
			circle = rButCir.Checked;
			SolidBrush brush = new SolidBrush(Color.White);
			Graphics g = panelCircle.CreateGraphics();
			// Clears the whole client area rather than just _rect, so rhombus edges on row or
			// column 0 do not linger after switching to the circle view.
			g.FillRectangle(brush, panelCircle.ClientRectangle);
			pCPaint();
			g.Dispose();
		}

		/// <summary>
		/// возвращает массив из ID вставленных в чертёж объектов
		/// </summary>
		public int[] CreateObjects()
		{
			// View code passed to drawHole: 1 for the circle section, 2 for the rhombus.
			int viewPlaneCode = 1;
			if (rButRomb.Checked)
			{
				viewPlaneCode = 2;
			}
			// The helper gets the line width and half of it as its two constructor arguments.
			dim.OneTypeHole OTHole = new dim.OneTypeHole(this.width, this.width / 2);
			double[] point_basept = new double[3];
			// Each call replaces BasePointsSetList with a list built at the origin, the same
			// zeroed point passed to drawHole.
			BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(point_basept), false);
			// The quarter flags go in the order 3, 4, 2, 1 rather than the checkbox numbering. The
			// final argument is always true.
			int[] ret = OTHole.drawHole(point_basept, this._diameter, this.chBoxC3.Checked, this.chBoxC4.Checked, this.chBoxC2.Checked, this.chBoxC1.Checked, viewPlaneCode, true);
			if ((chBoxName.Checked))
			{
				// Only the first returned id receives the kind name and the guid-keyed data block.
				CyteRel.bCAD4.bCAD.setObjectKind(ret[0], edtName.Text);
				CyteRel.bCAD4.bCAD.setObjectData(ret[0], guid, new byte[1]);
			}
			return ret;
		}




		/// <summary>
		/// Закрытие диалогового окна
		/// </summary>
		/// <param name="result">тип результата для возврата родительскому методу</param>
		private void CloseForm(System.Windows.Forms.DialogResult result)
		{
			// Settings are saved only for an OK result; other results close without writing them.
			if (result == System.Windows.Forms.DialogResult.OK)
			{
				saveData();
			}
			DialogResult = result;
			base.Close();
		}
		#region Выбор пользователя

		/// <summary>
		/// Нажата кнопка "Вставить", сохранение введённых параметров, 
		/// возврат параметров родительскому методу, закрытие диалогового окна
		/// </summary>
		private void butFinish_click(System.Object sender, System.EventArgs e)
		{
			// Re-parses both boxes so a value typed without leaving the box is used. A failed
			// parse keeps the previous number, and the dialog still closes with OK.
			edtD_leave(sender, e);
			edtLW_leave(sender, e);
			CloseForm(System.Windows.Forms.DialogResult.OK);
		}



		/// <summary>
		/// выводит на экран справку из файла справки (справка представлена как виндовый 
		/// help - .chm)
		/// </summary>
		private void butHelp_click(System.Object sender, System.EventArgs e)
		{
			// The help file path is relative, not anchored to the plugin folder.
			Help.ShowHelp(this, "Support\\OTC.chm");
		}
		#endregion



		#region Код в стиле WinForms

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns toolTip1 and errorProvider, which were created with it as their
			// container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTCForm));
			this.grBoxView = new System.Windows.Forms.GroupBox();
			this.chBoxC4 = new System.Windows.Forms.CheckBox();
			this.chBoxC3 = new System.Windows.Forms.CheckBox();
			this.chBoxC2 = new System.Windows.Forms.CheckBox();
			this.chBoxC1 = new System.Windows.Forms.CheckBox();
			this.panelCircle = new System.Windows.Forms.Panel();
			this.grBoxName = new System.Windows.Forms.GroupBox();
			this.edtName = new System.Windows.Forms.TextBox();
			this.chBoxName = new System.Windows.Forms.CheckBox();
			this.grBoxParam = new System.Windows.Forms.GroupBox();
			this.rButRomb = new System.Windows.Forms.RadioButton();
			this.rButCir = new System.Windows.Forms.RadioButton();
			this.picBoxLW = new System.Windows.Forms.PictureBox();
			this.edtLW = new System.Windows.Forms.TextBox();
			this.picBoxD = new System.Windows.Forms.PictureBox();
			this.edtD = new System.Windows.Forms.TextBox();
			this.butFinish = new System.Windows.Forms.Button();
			this.butHelp = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.grBoxView.SuspendLayout();
			this.grBoxName.SuspendLayout();
			this.grBoxParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxLW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// grBoxView
			// 
			this.grBoxView.Controls.Add(this.chBoxC4);
			this.grBoxView.Controls.Add(this.chBoxC3);
			this.grBoxView.Controls.Add(this.chBoxC2);
			this.grBoxView.Controls.Add(this.chBoxC1);
			this.grBoxView.Controls.Add(this.panelCircle);
			this.grBoxView.Location = new System.Drawing.Point(12, 12);
			this.grBoxView.Name = "grBoxView";
			this.grBoxView.Size = new System.Drawing.Size(200, 192);
			this.grBoxView.TabIndex = 2;
			this.grBoxView.TabStop = false;
			// 
			// chBoxC4
			// 
			this.chBoxC4.Location = new System.Drawing.Point(168, 160);
			this.chBoxC4.Name = "chBoxC4";
			this.chBoxC4.Size = new System.Drawing.Size(30, 16);
			this.chBoxC4.TabIndex = 4;
			this.chBoxC4.Text = "&4";
			this.chBoxC4.CheckedChanged += new System.EventHandler(this.chBox_checkedChanged);
			// 
			// chBoxC3
			// 
			this.chBoxC3.Location = new System.Drawing.Point(8, 160);
			this.chBoxC3.Name = "chBoxC3";
			this.chBoxC3.Size = new System.Drawing.Size(30, 16);
			this.chBoxC3.TabIndex = 3;
			this.chBoxC3.Text = "&3";
			this.chBoxC3.CheckedChanged += new System.EventHandler(this.chBox_checkedChanged);
			// 
			// chBoxC2
			// 
			this.chBoxC2.Location = new System.Drawing.Point(168, 24);
			this.chBoxC2.Name = "chBoxC2";
			this.chBoxC2.Size = new System.Drawing.Size(30, 16);
			this.chBoxC2.TabIndex = 2;
			this.chBoxC2.Text = "&2";
			this.chBoxC2.CheckedChanged += new System.EventHandler(this.chBox_checkedChanged);
			// 
			// chBoxC1
			// 
			this.chBoxC1.Location = new System.Drawing.Point(8, 24);
			this.chBoxC1.Name = "chBoxC1";
			this.chBoxC1.Size = new System.Drawing.Size(30, 16);
			this.chBoxC1.TabIndex = 1;
			this.chBoxC1.Text = "&1";
			this.chBoxC1.CheckedChanged += new System.EventHandler(this.chBox_checkedChanged);
			// 
			// panelCircle
			// 
			this.panelCircle.BackColor = System.Drawing.Color.White;
			this.panelCircle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelCircle.Location = new System.Drawing.Point(40, 40);
			this.panelCircle.Name = "panelCircle";
			this.panelCircle.Size = new System.Drawing.Size(120, 120);
			this.panelCircle.TabIndex = 0;
			this.panelCircle.Text = "panel1";
			this.toolTip1.SetToolTip(this.panelCircle, "Предпросмотр вставляемого элемента");
			this.panelCircle.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCircle_paint);
			// 
			// grBoxName
			// 
			this.grBoxName.Controls.Add(this.edtName);
			this.grBoxName.Controls.Add(this.chBoxName);
			this.grBoxName.Location = new System.Drawing.Point(218, 12);
			this.grBoxName.Name = "grBoxName";
			this.grBoxName.Size = new System.Drawing.Size(200, 56);
			this.grBoxName.TabIndex = 3;
			this.grBoxName.TabStop = false;
			// 
			// edtName
			// 
			this.edtName.AcceptsReturn = true;
			this.edtName.Location = new System.Drawing.Point(8, 24);
			this.edtName.MaxLength = 0;
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(184, 21);
			this.edtName.TabIndex = 1;
			this.toolTip1.SetToolTip(this.edtName, "Название вставляемого элемента");
			this.edtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// chBoxName
			// 
			this.chBoxName.Checked = true;
			this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxName.Location = new System.Drawing.Point(0, 0);
			this.chBoxName.Name = "chBoxName";
			this.chBoxName.Size = new System.Drawing.Size(106, 16);
			this.chBoxName.TabIndex = 0;
			this.chBoxName.Text = "Вставить как";
			this.chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
			this.chBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// grBoxParam
			// 
			this.grBoxParam.Controls.Add(this.rButRomb);
			this.grBoxParam.Controls.Add(this.rButCir);
			this.grBoxParam.Controls.Add(this.picBoxLW);
			this.grBoxParam.Controls.Add(this.edtLW);
			this.grBoxParam.Controls.Add(this.picBoxD);
			this.grBoxParam.Controls.Add(this.edtD);
			this.grBoxParam.Location = new System.Drawing.Point(218, 74);
			this.grBoxParam.Name = "grBoxParam";
			this.grBoxParam.Size = new System.Drawing.Size(200, 96);
			this.grBoxParam.TabIndex = 4;
			this.grBoxParam.TabStop = false;
			// 
			// rButRomb
			// 
			this.rButRomb.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButRomb.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Romb;
			this.rButRomb.Location = new System.Drawing.Point(106, 50);
			this.rButRomb.Name = "rButRomb";
			this.rButRomb.Size = new System.Drawing.Size(40, 40);
			this.rButRomb.TabIndex = 7;
			this.rButRomb.Text = " ";
			this.rButRomb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// rButCir
			// 
			this.rButCir.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButCir.Checked = true;
			this.rButCir.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.CircleView;
			this.rButCir.Location = new System.Drawing.Point(12, 50);
			this.rButCir.Name = "rButCir";
			this.rButCir.Size = new System.Drawing.Size(40, 40);
			this.rButCir.TabIndex = 5;
			this.rButCir.TabStop = true;
			this.rButCir.Text = " ";
			this.rButCir.CheckedChanged += new System.EventHandler(this.rButCir_checkedChanged);
			this.rButCir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// picBoxLW
			// 
			this.picBoxLW.Enabled = false;
			this.picBoxLW.ErrorImage = null;
			this.picBoxLW.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.LineW;
			this.picBoxLW.InitialImage = null;
			this.picBoxLW.Location = new System.Drawing.Point(106, 13);
			this.picBoxLW.Name = "picBoxLW";
			this.picBoxLW.Size = new System.Drawing.Size(32, 28);
			this.picBoxLW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picBoxLW.TabIndex = 2;
			this.picBoxLW.TabStop = false;
			this.picBoxLW.Text = "pictureBox2";
			this.toolTip1.SetToolTip(this.picBoxLW, "Толщина линий");
			// 
			// edtLW
			// 
			this.edtLW.AcceptsReturn = true;
			this.edtLW.Location = new System.Drawing.Point(144, 17);
			this.edtLW.MaxLength = 0;
			this.edtLW.Name = "edtLW";
			this.edtLW.Size = new System.Drawing.Size(44, 21);
			this.edtLW.TabIndex = 3;
			this.edtLW.Text = "1.0";
			this.toolTip1.SetToolTip(this.edtLW, "Толщина линий");
			this.edtLW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			this.edtLW.Leave += new System.EventHandler(this.edtLW_leave);
			// 
			// picBoxD
			// 
			this.picBoxD.Enabled = false;
			this.picBoxD.ErrorImage = null;
			this.picBoxD.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Diameter;
			this.picBoxD.InitialImage = null;
			this.picBoxD.Location = new System.Drawing.Point(12, 12);
			this.picBoxD.Name = "picBoxD";
			this.picBoxD.Size = new System.Drawing.Size(32, 32);
			this.picBoxD.TabIndex = 0;
			this.picBoxD.TabStop = false;
			this.picBoxD.Text = "pictureBox1";
			this.toolTip1.SetToolTip(this.picBoxD, "Диаметр вставляемого элемента");
			// 
			// edtD
			// 
			this.edtD.AcceptsReturn = true;
			this.edtD.Location = new System.Drawing.Point(52, 17);
			this.edtD.MaxLength = 0;
			this.edtD.Name = "edtD";
			this.edtD.Size = new System.Drawing.Size(44, 21);
			this.edtD.TabIndex = 1;
			this.edtD.Text = "10.0";
			this.toolTip1.SetToolTip(this.edtD, "Диаметр вставляемого элемента");
			this.edtD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			this.edtD.Leave += new System.EventHandler(this.edtD_leave);
			// 
			// butFinish
			// 
			this.butFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butFinish.Location = new System.Drawing.Point(218, 176);
			this.butFinish.Name = "butFinish";
			this.butFinish.Size = new System.Drawing.Size(120, 24);
			this.butFinish.TabIndex = 5;
			this.butFinish.Text = "Вставить";
			this.butFinish.Click += new System.EventHandler(this.butFinish_click);
			this.butFinish.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// butHelp
			// 
			this.butHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butHelp.Location = new System.Drawing.Point(344, 176);
			this.butHelp.Name = "butHelp";
			this.butHelp.Size = new System.Drawing.Size(72, 24);
			this.butHelp.TabIndex = 6;
			this.butHelp.Text = "Помощь";
			this.butHelp.Click += new System.EventHandler(this.butHelp_click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// OTCForm
			// 
			this.AcceptButton = this.butFinish;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(431, 212);
			this.Controls.Add(this.butHelp);
			this.Controls.Add(this.butFinish);
			this.Controls.Add(this.grBoxParam);
			this.Controls.Add(this.grBoxName);
			this.Controls.Add(this.grBoxView);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OTCForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Однотипные элементы";
			this.grBoxView.ResumeLayout(false);
			this.grBoxName.ResumeLayout(false);
			this.grBoxName.PerformLayout();
			this.grBoxParam.ResumeLayout(false);
			this.grBoxParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxLW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Replaced on each CreateObjects call; null until the first call.
		/// </summary>
		public drarebex.geom.g3D.PointsLayersList BasePointsSetList
		{
			get
			{
				return this.m_BasePointsSetList;
			}
			set
			{
				this.m_BasePointsSetList = value;
			}
		}
		public string LayerName
		{
			get
			{
				// Constant resource string, independent of any dialog input.
				return CyteRel.Plugins.ESKD.Properties.Strings.IDS_DIMENSIONS;
			}
		}
	}
}
