/*
 * Opens a modal dialog that changes the line width of a given set of drawing objects, either to
 * one absolute value or by a scale factor. The constructor builds the controls. init then loads
 * saved choices from LineWidthSettings, uses the radio-button handlers to set which inputs are
 * enabled, and fills the text boxes from the m_ fields. A text box writes its parsed value back to
 * its field only when focus leaves it, so butApply_click reads the fields and not the text. On
 * apply, the chosen mode and the bounding box of the selection decide between a ScaleLineWidth and
 * a ConstLineWidth, which then updates the objects whose types are ticked in the six check boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using drarebex.util;
using drarebex.ui;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.LineWidth
{
    /// <summary>
    /// Summary description for LineWidthForm.
    /// </summary>	
    public class LineWidthForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Editor handed to whichever LineWidth object butApply_click builds.
        /// </summary>
        private CyteRel.bCAD4.bCADEditor m_ctxt;
        /// <summary>
        /// Reference width and height that the selection's extent is divided by in the custom-size
        /// mode; edtX and edtY update them on Leave, and only with positive values.
        /// </summary>
        private double m_x;
        private double m_y;
        /// <summary>
        /// Absolute width for the equal mode; unlike the other edited values it may be zero.
        /// </summary>
        private double m_width;
        /// <summary>
        /// Multiplier typed by the user; in the times mode it becomes the scale factor unchanged.
        /// </summary>
        private double m_times;
        /// <summary>
        /// Scale factor actually passed to ScaleLineWidth; butApply_click or setScaleByCboSt sets
        /// it just before use.
        /// </summary>
        private double m_listTimes;

        /// <summary>
        /// Number of digits Round.round uses whenever a value is written to a text box or into an
        /// error message.
        /// </summary>
        private int m_precision;
        /// <summary>
        /// IDs of the objects to change; null or empty leaves Apply disabled.
        /// </summary>
        private int[] m_object;

        private System.ComponentModel.IContainer components;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox2;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Panel panelList;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ComboBox cboSt;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblX;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblS1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtY;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtX;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButSample;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButSt;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblS3;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtTimes;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblS2;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtWidth;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButTimes;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButEq;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButByList;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxCircle;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxArc;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBox3D;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxHatch;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxLine;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxText;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butExit;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butApply;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.ErrorProvider errorProvider;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.ToolTip toolTip;

        //错误信息
        private string[] _msg = new string[2];

        /// <summary>
        /// Controls are created first, because init reads and writes them.
        /// </summary>
        public LineWidthForm(CyteRel.bCAD4.bCADEditor apiEditor, int[] objectIDs)
        {
            InitializeComponent();

            this.m_ctxt = apiEditor;
            this.m_object = objectIDs;
            init();
        }

        private void setLanguage()
        {
            _msg[0] = CyteRel.Plugins.Standard.Properties.Strings.ID_ENTER_HIGH;
            _msg[1] = CyteRel.Plugins.Standard.Properties.Strings.ID_ENTER_HIGHOR_EQ;
        }

        private void init()
        {
            // Messages are loaded before anything else, so edt_leave can index _msg once the form
            // is shown.
            setLanguage();
            //读取窗口精度值
            m_precision = CyteRel.bCAD4.bCAD.getDialogPrec();

            // If readINI reports no saved values, built-in defaults and the first combo entry are
            // used instead.
            if (!readINI())
            {
                m_x = 210;
                m_y = 297;
                m_width = 1;
                m_times = 2;
                m_listTimes = 1;
                m_precision = Tolerances.ToleranceDistanceDigit;

                cboSt.SelectedIndex = 0;
            }
            // Setting Checked in readINI fires a handler only when the value actually changes, so
            // the handlers are called directly here to match every dependent control to the loaded
            // state. rButSt and rButSample need no call, because rButByList_checkedChanged already
            // sets the controls they govern.
            rButByList_checkedChanged(rButByList, System.EventArgs.Empty);
            rButEq_checkedChanged(rButEq, System.EventArgs.Empty);
            rButTimes_checkedChanged(rButTimes, System.EventArgs.Empty);

            // The boxes show the field values rounded to m_precision, so what the user sees
            // matches what Apply will use.
            edtX.Text = Round.round(m_x, m_precision);
            edtY.Text = Round.round(m_y, m_precision);
            edtWidth.Text = Round.round(m_width, m_precision);
            edtTimes.Text = Round.round(m_times, m_precision);

            // Apply can only be pressed when at least one object ID was passed in.
            if (m_object == null || m_object.Length == 0)
            {
                butApply.Enabled = false;
            }
            else
            {
                if (m_object.Length > 0)
                {
                    butApply.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 写配置文件
        /// </summary>
        private void writeINI()
        {
            // Stores the same keys that readINI loads, so a later dialog reopens with these
            // values; Save commits them.
            LineWidthSettings.Default.ListWidth = m_x;
            LineWidthSettings.Default.ListHeight = m_y;
            LineWidthSettings.Default.LineWidth = m_width;
            LineWidthSettings.Default.Times = m_times;
            LineWidthSettings.Default.ByList = rButByList.Checked;
            LineWidthSettings.Default.SetEqual = rButEq.Checked;
            LineWidthSettings.Default.SetTimes = rButTimes.Checked;
            LineWidthSettings.Default.SetStandard = rButSt.Checked;
            LineWidthSettings.Default.SetArbitrary = rButSample.Checked;
            LineWidthSettings.Default.Index = cboSt.SelectedIndex;
            LineWidthSettings.Default.ApplyToText = chBoxText.Checked;
            LineWidthSettings.Default.ApplyToLine = chBoxLine.Checked;
            LineWidthSettings.Default.ApplyToHatch = chBoxHatch.Checked;
            LineWidthSettings.Default.ApplyTo3D = chBox3D.Checked;
            LineWidthSettings.Default.ApplyToArc = chBoxArc.Checked;
            LineWidthSettings.Default.ApplyToCircle = chBoxCircle.Checked;

            LineWidthSettings.Default.Save();
        }

        /// <summary>
        /// 读取默认值
        /// </summary>
        private bool readINI()
        {
            // ##############[LINEWIDTH]##############
            m_x = LineWidthSettings.Default.ListWidth;
            m_y = LineWidthSettings.Default.ListHeight;
            m_width = LineWidthSettings.Default.LineWidth;
            m_times = LineWidthSettings.Default.Times;

            // Setting one of these radio buttons to true clears the others in groupBox2, and
            // rButSt and rButSample do the same inside panelList, so in each group the last true
            // value wins.
            rButByList.Checked = LineWidthSettings.Default.ByList;
            rButEq.Checked = LineWidthSettings.Default.SetEqual;
            rButTimes.Checked = LineWidthSettings.Default.SetTimes;

            rButSt.Checked = LineWidthSettings.Default.SetStandard;
            rButSample.Checked = LineWidthSettings.Default.SetArbitrary;
            cboSt.SelectedIndex = LineWidthSettings.Default.Index;

            chBoxText.Checked = LineWidthSettings.Default.ApplyToText;
            chBoxLine.Checked = LineWidthSettings.Default.ApplyToLine;
            chBoxHatch.Checked = LineWidthSettings.Default.ApplyToHatch;
            chBox3D.Checked = LineWidthSettings.Default.ApplyTo3D;
            chBoxArc.Checked = LineWidthSettings.Default.ApplyToArc;
            chBoxCircle.Checked = LineWidthSettings.Default.ApplyToCircle;

            return true;
        }

        private void rButTimes_checkedChanged(object source, System.EventArgs e)
        {
            //设置倍数
            bool enabled = this.rButTimes.Checked;
            this.setEditEnabled(this.edtTimes, enabled);
            this.lblS3.Enabled = enabled;
        }

        private void rButEq_checkedChanged(object source, System.EventArgs e)
        {
            //设置相同
            bool enabled = this.rButEq.Checked;
            this.setEditEnabled(this.edtWidth, enabled);
            this.lblS2.Enabled = enabled;
        }

        private void setEditEnabled(TextBox edt, bool enabled)
        {
            edt.BackColor = enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.InactiveBorder;
            edt.Enabled = enabled;
        }

        private void setComboBoxEnabled(ComboBox cbo, bool enabled)
        {
            cbo.BackColor = enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.InactiveBorder;
            cbo.Enabled = enabled;
        }

        private void rButByList_checkedChanged(object sender, System.EventArgs e)
        {
            //按面的尺寸比列缩放
            bool enabled = rButByList.Checked;
            bool enabled1, enabled2;
            // With the by-list mode on, exactly one of the combo box and the X/Y edits is usable,
            // picked by rButSt. With it off, both are disabled, and so is the panel holding them.
            if (enabled)
            {
                enabled1 = this.rButSt.Checked && enabled;
                enabled2 = !enabled1;
            }
            else
            {
                enabled1 = enabled2 = false;
            }
            this.rButSt.Enabled = enabled;
            this.setComboBoxEnabled(this.cboSt, enabled1);
            this.rButSample.Enabled = enabled;
            this.setEditEnabled(this.edtX, enabled2);
            this.setEditEnabled(this.edtY, enabled2);
            this.lblX.Enabled = enabled2;
            this.lblS1.Enabled = enabled2;
            this.panelList.Enabled = enabled;
        }

        private void rButSt_CheckedChanged(object sender, System.EventArgs e)
        {
            //标准纸张下确定比较尺寸
            bool enabled = rButSt.Checked;
            // Only the combo box is switched here. rButSample flips at the same time, and its
            // handler switches the X/Y edits.
            setComboBoxEnabled(cboSt, enabled);
        }

        private void rButSample_checkedChanged(object sender, System.EventArgs e)
        {
            //任意尺寸下确定比较的尺寸
            bool enabled = rButSample.Checked;
            setEditEnabled(edtX, enabled);
            setEditEnabled(edtY, enabled);
            lblX.Enabled = enabled;
            lblS1.Enabled = enabled;
        }

        /// <summary>
        /// Returns true when the arithmetic parser accepts the text and gives a number and, if
        /// onlyLargerZero is set, a positive one. Only FormatException is turned into false; any
        /// other exception from Parse reaches the caller.
        /// </summary>
        public static bool convert(string data, bool onlyLargerZero)
        {
            double result = 0;
            try
            {
                drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                result = parser.Parse(data);
            }
            catch (System.FormatException)
            {
                return false;
            }
            // A NaN result counts as a failure, as does zero or less when positive values are
            // required.
            if (double.IsNaN(result) || (onlyLargerZero && result <= 0)) return false;
            return true;
        }

        private void edt_leave(object sender, System.EventArgs e)
        {
            //计算text串并指定对象
            TextBox edt = sender as TextBox;
            if (edt == null) return;
            string data = edt.Text;
            bool succeed = false;
            double result = 0;
            // convert only checks that the text parses; the text is parsed again here to get the
            // value. Negative results fail for every box, and zero passes only for edtWidth.
            if (convert(data, false))
            {
                ArithmeticParser parser = new ArithmeticParser();
                result = parser.Parse(data);
                if (!(double.IsNaN(result) || result < 0))
                {
                    // For example, 0 typed in edtX fails and leaves m_x as it was, while 0 in
                    // edtWidth sets m_width to 0.
                    if (edt == this.edtX && result > 0)//只在list尺寸处
                    {
                        succeed = true;
                        m_x = result;
                    }
                    else if (edt == this.edtY && result > 0)
                    {
                        succeed = true;
                        m_y = result;
                    }
                    else if (edt == this.edtTimes && result > 0)
                    {
                        succeed = true;
                        m_times = result;
                    }
                    else if (edt == this.edtWidth)
                    {
                        succeed = true;
                        m_width = result;
                    }
                }
            }
            string info = string.Empty;
            // On failure the field keeps its previous value. The text is selected, focus returns
            // to the box, and the error provider shows a message ending in zero at display
            // precision. edtWidth uses the second message and the other boxes use the first.
            if (!succeed)
            {
                int index = 0;
                if (edt == this.edtWidth)
                {
                    index = 1;
                }
                edt.SelectAll();
                edt.Focus();
                info = _msg[index] + Round.round(0, m_precision);
            }
            else
            {
                // On success the text is rewritten at m_precision, and passing an empty string to
                // SetError clears any earlier error.
                edt.Text = Round.round(result, m_precision);
            }
            errorProvider.SetError(edt, info);
        }

        private void butApply_click(object sender, System.EventArgs e)
        {
            //应用按钮
            bool isScale = false;
            double[] min = new double[3], max = new double[3];
            // Only the x and y extents of the bounding box are used; the third element of min and
            // max is ignored.
            bCAD.getObjectsBound(m_object, min, max, true);
            double x_abs = Math.Abs(max[0] - min[0]);
            double y_abs = Math.Abs(max[1] - min[1]);

            // The factor is the larger of the two extent ratios. With extents 420 by 594, m_x 210
            // and m_y 297, both ratios are 2, so m_listTimes becomes 2.
            if (rButByList.Checked)//按面的尺寸比例改变
            {
                isScale = true;
                if (rButSt.Checked)//按选择规格
                {
                    this.setScaleByCboSt(x_abs, y_abs);
                }
                else
                {
                    double times_x = x_abs / m_x;
                    double times_y = y_abs / m_y;
                    m_listTimes = Math.Max(times_x, times_y);
                }
            }
            else if (rButTimes.Checked)//按比例改变
            {
                // In the times mode the typed multiplier is used directly as the factor.
                isScale = true;
                m_listTimes = m_times;
            }

            LineWidth lineWidth;
            // If neither the by-list nor the times mode is checked, the equal mode applies:
            // m_width is set as an absolute value instead of scaling.
            if (isScale)
            {
                lineWidth = new ScaleLineWidth(m_ctxt, m_listTimes);
            }
            else//绝对改变
            {
                lineWidth = new ConstLineWidth(m_ctxt, m_width);
            }
            // The flags are passed in the order line, circle, hatch, arc, text, 3D, which differs
            // from the order the check boxes are declared in.
            lineWidth.setLineWidth(m_object,
                this.chBoxLine.Checked,
                this.chBoxCircle.Checked,
                this.chBoxHatch.Checked,
                this.chBoxArc.Checked,
                this.chBoxText.Checked,
                this.chBox3D.Checked);
            // The DialogResult lets a caller of ShowDialog tell Apply from Exit.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void butExit_click(object sender, System.EventArgs e)
        {
            //退出按钮
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void setScaleByCboSt(double x_abs, double y_abs)
        {
            // Each combo index maps to a fixed width and height pair; any index outside 0 to 10
            // leaves both at zero.
            double st_x = 0, st_y = 0;
            switch (cboSt.SelectedIndex)
            {
                case 0: st_x = 210; st_y = 148; break;
                case 1: st_x = 210; st_y = 297; break;
                case 2: st_x = 297; st_y = 210; break;
                case 3: st_x = 297; st_y = 420; break;
                case 4: st_x = 420; st_y = 297; break;
                case 5: st_x = 420; st_y = 594; break;
                case 6: st_x = 594; st_y = 420; break;
                case 7: st_x = 594; st_y = 841; break;
                case 8: st_x = 841; st_y = 594; break;
                case 9: st_x = 841; st_y = 1189; break;
                case 10: st_x = 1189; st_y = 841; break;
            }
            // For index 1 (210 by 297) and extents of 420 by 297, x_times is 2 and y_times is 1,
            // so m_listTimes becomes 2.
            double x_times = x_abs / st_x, y_times = y_abs / st_y;
            m_listTimes = Math.Max(x_times, y_times);
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the error provider and the tooltip created in InitializeComponent,
            // so disposing it releases them together with the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineWidthForm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelList = new System.Windows.Forms.Panel();
            this.cboSt = new System.Windows.Forms.ComboBox();
            this.lblX = new System.Windows.Forms.Label();
            this.lblS1 = new System.Windows.Forms.Label();
            this.edtY = new System.Windows.Forms.TextBox();
            this.edtX = new System.Windows.Forms.TextBox();
            this.rButSample = new System.Windows.Forms.RadioButton();
            this.rButSt = new System.Windows.Forms.RadioButton();
            this.lblS3 = new System.Windows.Forms.Label();
            this.edtTimes = new System.Windows.Forms.TextBox();
            this.lblS2 = new System.Windows.Forms.Label();
            this.edtWidth = new System.Windows.Forms.TextBox();
            this.rButTimes = new System.Windows.Forms.RadioButton();
            this.rButEq = new System.Windows.Forms.RadioButton();
            this.rButByList = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chBoxCircle = new System.Windows.Forms.CheckBox();
            this.chBoxArc = new System.Windows.Forms.CheckBox();
            this.chBox3D = new System.Windows.Forms.CheckBox();
            this.chBoxHatch = new System.Windows.Forms.CheckBox();
            this.chBoxLine = new System.Windows.Forms.CheckBox();
            this.chBoxText = new System.Windows.Forms.CheckBox();
            this.butExit = new System.Windows.Forms.Button();
            this.butApply = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.panelList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.panelList);
            this.groupBox2.Controls.Add(this.lblS3);
            this.groupBox2.Controls.Add(this.edtTimes);
            this.groupBox2.Controls.Add(this.lblS2);
            this.groupBox2.Controls.Add(this.edtWidth);
            this.groupBox2.Controls.Add(this.rButTimes);
            this.groupBox2.Controls.Add(this.rButEq);
            this.groupBox2.Controls.Add(this.rButByList);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // panelList
            // 
            this.panelList.AccessibleDescription = null;
            this.panelList.AccessibleName = null;
            resources.ApplyResources(this.panelList, "panelList");
            this.panelList.BackgroundImage = null;
            this.panelList.Controls.Add(this.cboSt);
            this.panelList.Controls.Add(this.lblX);
            this.panelList.Controls.Add(this.lblS1);
            this.panelList.Controls.Add(this.edtY);
            this.panelList.Controls.Add(this.edtX);
            this.panelList.Controls.Add(this.rButSample);
            this.panelList.Controls.Add(this.rButSt);
            this.errorProvider.SetError(this.panelList, resources.GetString("panelList.Error"));
            this.panelList.Font = null;
            this.errorProvider.SetIconAlignment(this.panelList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelList.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelList, ((int)(resources.GetObject("panelList.IconPadding"))));
            this.panelList.Name = "panelList";
            this.toolTip.SetToolTip(this.panelList, resources.GetString("panelList.ToolTip"));
            // 
            // cboSt
            // 
            this.cboSt.AccessibleDescription = null;
            this.cboSt.AccessibleName = null;
            resources.ApplyResources(this.cboSt, "cboSt");
            this.cboSt.BackgroundImage = null;
            this.cboSt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboSt, resources.GetString("cboSt.Error"));
            this.cboSt.Font = null;
            this.errorProvider.SetIconAlignment(this.cboSt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboSt.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboSt, ((int)(resources.GetObject("cboSt.IconPadding"))));
            this.cboSt.Items.AddRange(new object[] {
            resources.GetString("cboSt.Items"),
            resources.GetString("cboSt.Items1"),
            resources.GetString("cboSt.Items2"),
            resources.GetString("cboSt.Items3"),
            resources.GetString("cboSt.Items4"),
            resources.GetString("cboSt.Items5"),
            resources.GetString("cboSt.Items6"),
            resources.GetString("cboSt.Items7"),
            resources.GetString("cboSt.Items8"),
            resources.GetString("cboSt.Items9"),
            resources.GetString("cboSt.Items10")});
            this.cboSt.Name = "cboSt";
            this.toolTip.SetToolTip(this.cboSt, resources.GetString("cboSt.ToolTip"));
            // 
            // lblX
            // 
            this.lblX.AccessibleDescription = null;
            this.lblX.AccessibleName = null;
            resources.ApplyResources(this.lblX, "lblX");
            this.errorProvider.SetError(this.lblX, resources.GetString("lblX.Error"));
            this.lblX.Font = null;
            this.errorProvider.SetIconAlignment(this.lblX, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblX.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblX, ((int)(resources.GetObject("lblX.IconPadding"))));
            this.lblX.Name = "lblX";
            this.toolTip.SetToolTip(this.lblX, resources.GetString("lblX.ToolTip"));
            // 
            // lblS1
            // 
            this.lblS1.AccessibleDescription = null;
            this.lblS1.AccessibleName = null;
            resources.ApplyResources(this.lblS1, "lblS1");
            this.errorProvider.SetError(this.lblS1, resources.GetString("lblS1.Error"));
            this.lblS1.Font = null;
            this.errorProvider.SetIconAlignment(this.lblS1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblS1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblS1, ((int)(resources.GetObject("lblS1.IconPadding"))));
            this.lblS1.Name = "lblS1";
            this.toolTip.SetToolTip(this.lblS1, resources.GetString("lblS1.ToolTip"));
            // 
            // edtY
            // 
            this.edtY.AcceptsReturn = true;
            this.edtY.AccessibleDescription = null;
            this.edtY.AccessibleName = null;
            resources.ApplyResources(this.edtY, "edtY");
            this.edtY.BackgroundImage = null;
            this.errorProvider.SetError(this.edtY, resources.GetString("edtY.Error"));
            this.edtY.Font = null;
            this.errorProvider.SetIconAlignment(this.edtY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtY.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtY, ((int)(resources.GetObject("edtY.IconPadding"))));
            this.edtY.Name = "edtY";
            this.toolTip.SetToolTip(this.edtY, resources.GetString("edtY.ToolTip"));
            this.edtY.Leave += new System.EventHandler(this.edt_leave);
            // 
            // edtX
            // 
            this.edtX.AcceptsReturn = true;
            this.edtX.AccessibleDescription = null;
            this.edtX.AccessibleName = null;
            resources.ApplyResources(this.edtX, "edtX");
            this.edtX.BackgroundImage = null;
            this.errorProvider.SetError(this.edtX, resources.GetString("edtX.Error"));
            this.edtX.Font = null;
            this.errorProvider.SetIconAlignment(this.edtX, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtX.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtX, ((int)(resources.GetObject("edtX.IconPadding"))));
            this.edtX.Name = "edtX";
            this.toolTip.SetToolTip(this.edtX, resources.GetString("edtX.ToolTip"));
            this.edtX.Leave += new System.EventHandler(this.edt_leave);
            // 
            // rButSample
            // 
            this.rButSample.AccessibleDescription = null;
            this.rButSample.AccessibleName = null;
            resources.ApplyResources(this.rButSample, "rButSample");
            this.rButSample.BackgroundImage = null;
            this.errorProvider.SetError(this.rButSample, resources.GetString("rButSample.Error"));
            this.rButSample.Font = null;
            this.errorProvider.SetIconAlignment(this.rButSample, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButSample.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButSample, ((int)(resources.GetObject("rButSample.IconPadding"))));
            this.rButSample.Name = "rButSample";
            this.toolTip.SetToolTip(this.rButSample, resources.GetString("rButSample.ToolTip"));
            this.rButSample.CheckedChanged += new System.EventHandler(this.rButSample_checkedChanged);
            // 
            // rButSt
            // 
            this.rButSt.AccessibleDescription = null;
            this.rButSt.AccessibleName = null;
            resources.ApplyResources(this.rButSt, "rButSt");
            this.rButSt.BackgroundImage = null;
            this.rButSt.Checked = true;
            this.errorProvider.SetError(this.rButSt, resources.GetString("rButSt.Error"));
            this.rButSt.Font = null;
            this.errorProvider.SetIconAlignment(this.rButSt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButSt.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButSt, ((int)(resources.GetObject("rButSt.IconPadding"))));
            this.rButSt.Name = "rButSt";
            this.rButSt.TabStop = true;
            this.toolTip.SetToolTip(this.rButSt, resources.GetString("rButSt.ToolTip"));
            this.rButSt.CheckedChanged += new System.EventHandler(this.rButSt_CheckedChanged);
            // 
            // lblS3
            // 
            this.lblS3.AccessibleDescription = null;
            this.lblS3.AccessibleName = null;
            resources.ApplyResources(this.lblS3, "lblS3");
            this.errorProvider.SetError(this.lblS3, resources.GetString("lblS3.Error"));
            this.lblS3.Font = null;
            this.errorProvider.SetIconAlignment(this.lblS3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblS3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblS3, ((int)(resources.GetObject("lblS3.IconPadding"))));
            this.lblS3.Name = "lblS3";
            this.toolTip.SetToolTip(this.lblS3, resources.GetString("lblS3.ToolTip"));
            // 
            // edtTimes
            // 
            this.edtTimes.AcceptsReturn = true;
            this.edtTimes.AccessibleDescription = null;
            this.edtTimes.AccessibleName = null;
            resources.ApplyResources(this.edtTimes, "edtTimes");
            this.edtTimes.BackgroundImage = null;
            this.errorProvider.SetError(this.edtTimes, resources.GetString("edtTimes.Error"));
            this.edtTimes.Font = null;
            this.errorProvider.SetIconAlignment(this.edtTimes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTimes.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtTimes, ((int)(resources.GetObject("edtTimes.IconPadding"))));
            this.edtTimes.Name = "edtTimes";
            this.toolTip.SetToolTip(this.edtTimes, resources.GetString("edtTimes.ToolTip"));
            this.edtTimes.Leave += new System.EventHandler(this.edt_leave);
            // 
            // lblS2
            // 
            this.lblS2.AccessibleDescription = null;
            this.lblS2.AccessibleName = null;
            resources.ApplyResources(this.lblS2, "lblS2");
            this.errorProvider.SetError(this.lblS2, resources.GetString("lblS2.Error"));
            this.lblS2.Font = null;
            this.errorProvider.SetIconAlignment(this.lblS2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblS2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblS2, ((int)(resources.GetObject("lblS2.IconPadding"))));
            this.lblS2.Name = "lblS2";
            this.toolTip.SetToolTip(this.lblS2, resources.GetString("lblS2.ToolTip"));
            // 
            // edtWidth
            // 
            this.edtWidth.AcceptsReturn = true;
            this.edtWidth.AccessibleDescription = null;
            this.edtWidth.AccessibleName = null;
            resources.ApplyResources(this.edtWidth, "edtWidth");
            this.edtWidth.BackgroundImage = null;
            this.errorProvider.SetError(this.edtWidth, resources.GetString("edtWidth.Error"));
            this.edtWidth.Font = null;
            this.errorProvider.SetIconAlignment(this.edtWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtWidth.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtWidth, ((int)(resources.GetObject("edtWidth.IconPadding"))));
            this.edtWidth.Name = "edtWidth";
            this.toolTip.SetToolTip(this.edtWidth, resources.GetString("edtWidth.ToolTip"));
            this.edtWidth.Leave += new System.EventHandler(this.edt_leave);
            // 
            // rButTimes
            // 
            this.rButTimes.AccessibleDescription = null;
            this.rButTimes.AccessibleName = null;
            resources.ApplyResources(this.rButTimes, "rButTimes");
            this.rButTimes.BackgroundImage = null;
            this.errorProvider.SetError(this.rButTimes, resources.GetString("rButTimes.Error"));
            this.rButTimes.Font = null;
            this.errorProvider.SetIconAlignment(this.rButTimes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButTimes.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButTimes, ((int)(resources.GetObject("rButTimes.IconPadding"))));
            this.rButTimes.Name = "rButTimes";
            this.toolTip.SetToolTip(this.rButTimes, resources.GetString("rButTimes.ToolTip"));
            this.rButTimes.CheckedChanged += new System.EventHandler(this.rButTimes_checkedChanged);
            // 
            // rButEq
            // 
            this.rButEq.AccessibleDescription = null;
            this.rButEq.AccessibleName = null;
            resources.ApplyResources(this.rButEq, "rButEq");
            this.rButEq.BackgroundImage = null;
            this.errorProvider.SetError(this.rButEq, resources.GetString("rButEq.Error"));
            this.rButEq.Font = null;
            this.errorProvider.SetIconAlignment(this.rButEq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButEq.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButEq, ((int)(resources.GetObject("rButEq.IconPadding"))));
            this.rButEq.Name = "rButEq";
            this.toolTip.SetToolTip(this.rButEq, resources.GetString("rButEq.ToolTip"));
            this.rButEq.CheckedChanged += new System.EventHandler(this.rButEq_checkedChanged);
            // 
            // rButByList
            // 
            this.rButByList.AccessibleDescription = null;
            this.rButByList.AccessibleName = null;
            resources.ApplyResources(this.rButByList, "rButByList");
            this.rButByList.BackgroundImage = null;
            this.rButByList.Checked = true;
            this.errorProvider.SetError(this.rButByList, resources.GetString("rButByList.Error"));
            this.rButByList.Font = null;
            this.errorProvider.SetIconAlignment(this.rButByList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButByList.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButByList, ((int)(resources.GetObject("rButByList.IconPadding"))));
            this.rButByList.Name = "rButByList";
            this.rButByList.TabStop = true;
            this.toolTip.SetToolTip(this.rButByList, resources.GetString("rButByList.ToolTip"));
            this.rButByList.CheckedChanged += new System.EventHandler(this.rButByList_checkedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.chBoxCircle);
            this.groupBox1.Controls.Add(this.chBoxArc);
            this.groupBox1.Controls.Add(this.chBox3D);
            this.groupBox1.Controls.Add(this.chBoxHatch);
            this.groupBox1.Controls.Add(this.chBoxLine);
            this.groupBox1.Controls.Add(this.chBoxText);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // chBoxCircle
            // 
            this.chBoxCircle.AccessibleDescription = null;
            this.chBoxCircle.AccessibleName = null;
            resources.ApplyResources(this.chBoxCircle, "chBoxCircle");
            this.chBoxCircle.BackgroundImage = null;
            this.chBoxCircle.Checked = true;
            this.chBoxCircle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxCircle, resources.GetString("chBoxCircle.Error"));
            this.chBoxCircle.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxCircle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxCircle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxCircle, ((int)(resources.GetObject("chBoxCircle.IconPadding"))));
            this.chBoxCircle.Name = "chBoxCircle";
            this.toolTip.SetToolTip(this.chBoxCircle, resources.GetString("chBoxCircle.ToolTip"));
            // 
            // chBoxArc
            // 
            this.chBoxArc.AccessibleDescription = null;
            this.chBoxArc.AccessibleName = null;
            resources.ApplyResources(this.chBoxArc, "chBoxArc");
            this.chBoxArc.BackgroundImage = null;
            this.chBoxArc.Checked = true;
            this.chBoxArc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxArc, resources.GetString("chBoxArc.Error"));
            this.chBoxArc.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxArc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxArc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxArc, ((int)(resources.GetObject("chBoxArc.IconPadding"))));
            this.chBoxArc.Name = "chBoxArc";
            this.toolTip.SetToolTip(this.chBoxArc, resources.GetString("chBoxArc.ToolTip"));
            // 
            // chBox3D
            // 
            this.chBox3D.AccessibleDescription = null;
            this.chBox3D.AccessibleName = null;
            resources.ApplyResources(this.chBox3D, "chBox3D");
            this.chBox3D.BackgroundImage = null;
            this.chBox3D.Checked = true;
            this.chBox3D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBox3D, resources.GetString("chBox3D.Error"));
            this.chBox3D.Font = null;
            this.errorProvider.SetIconAlignment(this.chBox3D, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBox3D.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBox3D, ((int)(resources.GetObject("chBox3D.IconPadding"))));
            this.chBox3D.Name = "chBox3D";
            this.toolTip.SetToolTip(this.chBox3D, resources.GetString("chBox3D.ToolTip"));
            // 
            // chBoxHatch
            // 
            this.chBoxHatch.AccessibleDescription = null;
            this.chBoxHatch.AccessibleName = null;
            resources.ApplyResources(this.chBoxHatch, "chBoxHatch");
            this.chBoxHatch.BackgroundImage = null;
            this.chBoxHatch.Checked = true;
            this.chBoxHatch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxHatch, resources.GetString("chBoxHatch.Error"));
            this.chBoxHatch.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxHatch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxHatch.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxHatch, ((int)(resources.GetObject("chBoxHatch.IconPadding"))));
            this.chBoxHatch.Name = "chBoxHatch";
            this.toolTip.SetToolTip(this.chBoxHatch, resources.GetString("chBoxHatch.ToolTip"));
            // 
            // chBoxLine
            // 
            this.chBoxLine.AccessibleDescription = null;
            this.chBoxLine.AccessibleName = null;
            resources.ApplyResources(this.chBoxLine, "chBoxLine");
            this.chBoxLine.BackgroundImage = null;
            this.chBoxLine.Checked = true;
            this.chBoxLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxLine, resources.GetString("chBoxLine.Error"));
            this.chBoxLine.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxLine, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxLine.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxLine, ((int)(resources.GetObject("chBoxLine.IconPadding"))));
            this.chBoxLine.Name = "chBoxLine";
            this.toolTip.SetToolTip(this.chBoxLine, resources.GetString("chBoxLine.ToolTip"));
            // 
            // chBoxText
            // 
            this.chBoxText.AccessibleDescription = null;
            this.chBoxText.AccessibleName = null;
            resources.ApplyResources(this.chBoxText, "chBoxText");
            this.chBoxText.BackgroundImage = null;
            this.chBoxText.Checked = true;
            this.chBoxText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxText, resources.GetString("chBoxText.Error"));
            this.chBoxText.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxText.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxText, ((int)(resources.GetObject("chBoxText.IconPadding"))));
            this.chBoxText.Name = "chBoxText";
            this.toolTip.SetToolTip(this.chBoxText, resources.GetString("chBoxText.ToolTip"));
            // 
            // butExit
            // 
            this.butExit.AccessibleDescription = null;
            this.butExit.AccessibleName = null;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.BackgroundImage = null;
            this.errorProvider.SetError(this.butExit, resources.GetString("butExit.Error"));
            this.butExit.Font = null;
            this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // butApply
            // 
            this.butApply.AccessibleDescription = null;
            this.butApply.AccessibleName = null;
            resources.ApplyResources(this.butApply, "butApply");
            this.butApply.BackgroundImage = null;
            this.errorProvider.SetError(this.butApply, resources.GetString("butApply.Error"));
            this.butApply.Font = null;
            this.errorProvider.SetIconAlignment(this.butApply, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butApply.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butApply, ((int)(resources.GetObject("butApply.IconPadding"))));
            this.butApply.Name = "butApply";
            this.toolTip.SetToolTip(this.butApply, resources.GetString("butApply.ToolTip"));
            this.butApply.Click += new System.EventHandler(this.butApply_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // LineWidthForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butApply);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineWidthForm";
            this.ShowIcon = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelList.ResumeLayout(false);
            this.panelList.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
