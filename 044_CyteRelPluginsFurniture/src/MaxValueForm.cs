/*
 * Edits wardrobe-designer options in a dialog whose rows are stacked by addRow. The set methods
 * store values in fields and call showValues to refresh every box. The get methods return those
 * fields; the fields change only in butOK_click. Colours and the simple-fastener flag are kept in
 * their controls rather than in fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Options of the wardrobe designer: the largest height, width and depth (0 = no limit), the
	/// shelf gap, the precision of the shown values, the colours of boards and fasteners, and the
	/// fastener layout (distance from the board edge, step, simple fasteners). OK keeps the values
	/// only when every box holds a number of at least 0 (the step at least 1); else the box is
	/// marked and the dialog stays.
	/// </summary>
	public class MaxValueForm : Form
	{
		/// <summary>
		/// The last confirmed values; boxes show them rounded to m_prec, so a box's text can differ
		/// from the stored value.
		/// </summary>
		private double m_maxH, m_maxW, m_maxD, m_shelfGap, m_delta;
		private int m_step = 32, m_prec = 1;

		internal TextBox edtMaxH, edtMaxW, edtMaxD, edtShelfGap, edtDelta, edtStep;
		internal NumericUpDown upDownPrec;
		internal bCAD_Controls.ColorNumberButton btnBoardColor, btnBindingColor;
		internal CheckBox chBoxSimpleBnd;
		internal Button butOK, butCancel;
		private ErrorProvider errorProvider = new ErrorProvider();
		/// <summary>
		/// Top of the next row; each addRow adds 27. Ten rows leave it at 278, so the buttons sit
		/// at 286 and the client height is 318.
		/// </summary>
		private int m_y = 8;

		public MaxValueForm()
		{
			Text = foStrings.ID_PARAMETERS;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			edtMaxH = addBox("edtMaxH", foStrings.ID_HEIGHT);
			edtMaxW = addBox("edtMaxW", foStrings.ID_WIDTH);
			edtMaxD = addBox("edtMaxD", foStrings.ID_DEPTH);
			edtShelfGap = addBox("edtShelfGap", foStrings.ID_SHELF);
			upDownPrec = new NumericUpDown();
			upDownPrec.Name = "upDownPrec";
			upDownPrec.Minimum = 0;
			upDownPrec.Maximum = 6;
			addRow(upDownPrec, foStrings.ID_PRECISION);
			btnBoardColor = new bCAD_Controls.ColorNumberButton();
			btnBoardColor.Name = "btnBoardColor";
			addRow(btnBoardColor, foStrings.ID_COLOR);
			btnBindingColor = new bCAD_Controls.ColorNumberButton();
			btnBindingColor.Name = "btnBindingColor";
			addRow(btnBindingColor, foStrings.ID_COLOR);
			edtDelta = addBox("edtDelta", foStrings.ID_INDENT);
			edtStep = addBox("edtStep", foStrings.ID_STEP_VAL);
			chBoxSimpleBnd = new CheckBox();
			chBoxSimpleBnd.Name = "chBoxSimpleBnd";
			chBoxSimpleBnd.Text = foStrings.ID_SIMPLE;
			addRow(chBoxSimpleBnd, string.Empty);
			butOK = new Button();
			butOK.Name = "butOK";
			butOK.Text = foStrings.ID_OK;
			butOK.SetBounds(130, m_y + 8, 75, 23);
			butOK.Click += new EventHandler(butOK_click);
			butCancel = new Button();
			butCancel.Name = "butCancel";
			butCancel.Text = foStrings.ID_CANCEL;
			// Only Cancel closes by itself; OK closes only when butOK_click sets DialogResult.
			butCancel.DialogResult = DialogResult.Cancel;
			butCancel.SetBounds(215, m_y + 8, 75, 23);
			Controls.Add(butOK);
			Controls.Add(butCancel);
			AcceptButton = butOK;
			CancelButton = butCancel;
			ClientSize = new Size(300, m_y + 40);
		}

		private void addRow(Control c, string label)
		{
			Label l = new Label();
			l.Text = label;
			// The label sits 3 units lower than its control so the text lines up with the box; the
			// control ends at 290 of the 300-wide client area.
			l.SetBounds(8, m_y + 3, 160, 17);
			c.SetBounds(175, m_y, 115, 21);
			Controls.Add(l);
			Controls.Add(c);
			m_y += 27;
		}

		private TextBox addBox(string name, string label)
		{
			TextBox t = new TextBox();
			t.Name = name;
			addRow(t, label);
			return t;
		}

		private void showValues()
		{
			// Every call rewrites all boxes, so any unconfirmed edit in any box is lost when a
			// setter runs.
			edtMaxH.Text = drarebex.util.Round.round(m_maxH, m_prec);
			edtMaxW.Text = drarebex.util.Round.round(m_maxW, m_prec);
			edtMaxD.Text = drarebex.util.Round.round(m_maxD, m_prec);
			edtShelfGap.Text = drarebex.util.Round.round(m_shelfGap, m_prec);
			edtDelta.Text = drarebex.util.Round.round(m_delta, m_prec);
			// The step is an integer and is not rounded to the precision.
			edtStep.Text = m_step.ToString();
			upDownPrec.Value = m_prec;
		}

		public void setPrecision(int prec)
		{
			// A negative precision leaves the stored value and the boxes unchanged.
			if (prec < 0) return;
			m_prec = prec;
			showValues();
		}

		public int getPrecision() { return m_prec; }

		public void setMaxValue(double h, double w, double d)
		{
			m_maxH = h; m_maxW = w; m_maxD = d;
			showValues();
		}

		public double getMaxH() { return m_maxH; }
		public double getMaxW() { return m_maxW; }
		public double getMaxD() { return m_maxD; }

		public void setShelfGap(double gap)
		{
			m_shelfGap = gap;
			showValues();
		}

		public double getShelfGap() { return m_shelfGap; }

		public void setColor(int board, int binding)
		{
			btnBoardColor.ColorNumber = board;
			btnBindingColor.ColorNumber = binding;
		}

		/// <summary>
		/// These read the buttons directly, so they return whatever colour the buttons currently
		/// hold.
		/// </summary>
		public int getBoardColor() { return btnBoardColor.ColorNumber; }
		public int getBindingColor() { return btnBindingColor.ColorNumber; }

		public void setBindingParam(double delta, int step, bool simple)
		{
			m_delta = delta;
			m_step = step;
			chBoxSimpleBnd.Checked = simple;
			showValues();
		}

		public double getBoardDelta() { return m_delta; }
		public int getBindingStep() { return m_step; }
		public bool getSimpleBnd() { return chBoxSimpleBnd.Checked; }

		/// <summary>The box's value, or NaN (and the box marked) when it is not a number of at least min.</summary>
		private double read(TextBox edt, double min)
		{
			// A box's text may be an expression, not just a plain number, since it goes through
			// the arithmetic parser.
			double d = new drarebex.ui.ArithmeticParser().Parse(edt.Text);
			if (double.IsNaN(d) || d < min)
			{
				// The message joins two message strings with the minimum, for example 0 for the
				// sizes or 1 for the step.
				errorProvider.SetError(edt, CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + min);
				return double.NaN;
			}
			errorProvider.SetError(edt, string.Empty);
			return d;
		}

		private void butOK_click(object source, EventArgs e)
		{
			// Every box is read before any check, so all bad boxes are marked at once rather than
			// only the first.
			double h = read(edtMaxH, 0), w = read(edtMaxW, 0), d = read(edtMaxD, 0);
			double gap = read(edtShelfGap, 0), delta = read(edtDelta, 0), step = read(edtStep, 1);
			// One NaN makes the whole sum NaN; for example, an empty width box gives NaN for h + w
			// + ..., and nothing is stored.
			if (double.IsNaN(h + w + d + gap + delta + step))
				return;
			m_maxH = h; m_maxW = w; m_maxD = d;
			m_shelfGap = gap;
			m_delta = delta;
			// The step is truncated: 32.7 becomes 32.
			m_step = (int)step;
			// Precision is taken from the spinner only on OK; the boxes are not redrawn here.
			m_prec = (int)upDownPrec.Value;
			DialogResult = DialogResult.OK;
		}
	}
}
