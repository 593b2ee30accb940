/*
 * Shows, in a fixed dialog, the angle at a vertex formed by three 3D points, and echoes the same
 * figures to the bCAD trace output. The constructor stores the points and runs onMeasure once.
 * onMeasure rounds every coordinate to the dialog precision, fills the three preset list rows,
 * computes the angle through Util3D and writes it as radians, decimal degrees and
 * degrees-minutes-seconds into read-only boxes. The two buttons close the dialog with OK or
 * Cancel, Escape closes it, and each layout pass resizes the coordinate columns to share the
 * list's width.
 */
namespace CyteRel.Plugins.Standard
{
    using System;
    using System.Windows.Forms;
    using CyteRel.bCAD4;
    using CyteRel.Plugins.Standard.Properties;
    using CyteRel.Plugins.Standard.Utility3D;

    public class Angle3DForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// First point passed to the constructor, shown in list row 1 and used as one end of the
        /// angle; each array holds X, Y, Z and is allocated here so Vcopy has a three-element
        /// destination.
        /// </summary>
        double[] point1 = new double[3];
        /// <summary>
        /// Second point, the vertex of the measured angle, shown in list row 0 and passed as the
        /// middle argument to Util3D.getAngle.
        /// </summary>
        double[] point2 = new double[3];
        /// <summary>
        /// Third point, the other end of the angle, shown in list row 2.
        /// </summary>
        double[] point3 = new double[3];

        private System.ComponentModel.IContainer components;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox groupBox2;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ListView listViewPoint;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ColumnHeader headPoint;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ColumnHeader headX;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ColumnHeader headY;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ColumnHeader headZ;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox groupBox1;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtRadians;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblRadians;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtDegMinSec;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblDegMinSec;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtDegrees;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblDegrees;
        [System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butMeasure;
        [System.Reflection.Obfuscation(Exclude=true)]
        private System.Windows.Forms.Button butExit;
        [System.Reflection.Obfuscation(Exclude=true)]
        private System.Windows.Forms.ToolTip toolTip;
        [System.Reflection.Obfuscation(Exclude=true)]
        private System.Windows.Forms.ErrorProvider errorProvider;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyteRel.Plugins.Standard.Angle3DForm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewPoint = new System.Windows.Forms.ListView();
            this.headPoint = new System.Windows.Forms.ColumnHeader();
            this.headX = new System.Windows.Forms.ColumnHeader();
            this.headY = new System.Windows.Forms.ColumnHeader();
            this.headZ = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edtRadians = new System.Windows.Forms.TextBox();
            this.lblRadians = new System.Windows.Forms.Label();
            this.edtDegMinSec = new System.Windows.Forms.TextBox();
            this.lblDegMinSec = new System.Windows.Forms.Label();
            this.edtDegrees = new System.Windows.Forms.TextBox();
            this.lblDegrees = new System.Windows.Forms.Label();
            this.butMeasure = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox2.SuspendLayout();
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
            this.groupBox2.Controls.Add(this.listViewPoint);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // listViewPoint
            // 
            this.listViewPoint.AccessibleDescription = null;
            this.listViewPoint.AccessibleName = null;
            resources.ApplyResources(this.listViewPoint, "listViewPoint");
            this.listViewPoint.AutoArrange = false;
            this.listViewPoint.BackgroundImage = null;
            this.listViewPoint.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                    this.headPoint,
                    this.headX,
                    this.headY,
                    this.headZ});
            this.errorProvider.SetError(this.listViewPoint, resources.GetString("listViewPoint.Error"));
            this.listViewPoint.Font = null;
            this.listViewPoint.FullRowSelect = true;
            this.listViewPoint.GridLines = true;
            this.errorProvider.SetIconAlignment(this.listViewPoint, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listViewPoint.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.listViewPoint, ((int)(resources.GetObject("listViewPoint.IconPadding"))));
            this.listViewPoint.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                    ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewPoint.Items"))),
                    ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewPoint.Items1"))),
                    ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewPoint.Items2")))});
            this.listViewPoint.MultiSelect = false;
            this.listViewPoint.Name = "listViewPoint";
            this.toolTip.SetToolTip(this.listViewPoint, resources.GetString("listViewPoint.ToolTip"));
            this.listViewPoint.UseCompatibleStateImageBehavior = false;
            this.listViewPoint.View = System.Windows.Forms.View.Details;
            // 
            // headPoint
            // 
            resources.ApplyResources(this.headPoint, "headPoint");
            // 
            // headX
            // 
            resources.ApplyResources(this.headX, "headX");
            // 
            // headY
            // 
            resources.ApplyResources(this.headY, "headY");
            // 
            // headZ
            // 
            resources.ApplyResources(this.headZ, "headZ");
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.edtRadians);
            this.groupBox1.Controls.Add(this.lblRadians);
            this.groupBox1.Controls.Add(this.edtDegMinSec);
            this.groupBox1.Controls.Add(this.lblDegMinSec);
            this.groupBox1.Controls.Add(this.edtDegrees);
            this.groupBox1.Controls.Add(this.lblDegrees);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // edtRadians
            // 
            this.edtRadians.AcceptsReturn = true;
            this.edtRadians.AccessibleDescription = null;
            this.edtRadians.AccessibleName = null;
            resources.ApplyResources(this.edtRadians, "edtRadians");
            this.edtRadians.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRadians, resources.GetString("edtRadians.Error"));
            this.edtRadians.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRadians, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRadians.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRadians, ((int)(resources.GetObject("edtRadians.IconPadding"))));
            this.edtRadians.Name = "edtRadians";
            this.edtRadians.ReadOnly = true;
            this.toolTip.SetToolTip(this.edtRadians, resources.GetString("edtRadians.ToolTip"));
            // 
            // lblRadians
            // 
            this.lblRadians.AccessibleDescription = null;
            this.lblRadians.AccessibleName = null;
            resources.ApplyResources(this.lblRadians, "lblRadians");
            this.errorProvider.SetError(this.lblRadians, resources.GetString("lblRadians.Error"));
            this.lblRadians.Font = null;
            this.errorProvider.SetIconAlignment(this.lblRadians, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRadians.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblRadians, ((int)(resources.GetObject("lblRadians.IconPadding"))));
            this.lblRadians.Name = "lblRadians";
            this.toolTip.SetToolTip(this.lblRadians, resources.GetString("lblRadians.ToolTip"));
            // 
            // edtDegMinSec
            // 
            this.edtDegMinSec.AcceptsReturn = true;
            this.edtDegMinSec.AccessibleDescription = null;
            this.edtDegMinSec.AccessibleName = null;
            resources.ApplyResources(this.edtDegMinSec, "edtDegMinSec");
            this.edtDegMinSec.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDegMinSec, resources.GetString("edtDegMinSec.Error"));
            this.edtDegMinSec.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDegMinSec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDegMinSec.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDegMinSec, ((int)(resources.GetObject("edtDegMinSec.IconPadding"))));
            this.edtDegMinSec.Name = "edtDegMinSec";
            this.edtDegMinSec.ReadOnly = true;
            this.toolTip.SetToolTip(this.edtDegMinSec, resources.GetString("edtDegMinSec.ToolTip"));
            // 
            // lblDegMinSec
            // 
            this.lblDegMinSec.AccessibleDescription = null;
            this.lblDegMinSec.AccessibleName = null;
            resources.ApplyResources(this.lblDegMinSec, "lblDegMinSec");
            this.errorProvider.SetError(this.lblDegMinSec, resources.GetString("lblDegMinSec.Error"));
            this.lblDegMinSec.Font = null;
            this.errorProvider.SetIconAlignment(this.lblDegMinSec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDegMinSec.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDegMinSec, ((int)(resources.GetObject("lblDegMinSec.IconPadding"))));
            this.lblDegMinSec.Name = "lblDegMinSec";
            this.toolTip.SetToolTip(this.lblDegMinSec, resources.GetString("lblDegMinSec.ToolTip"));
            // 
            // edtDegrees
            // 
            this.edtDegrees.AcceptsReturn = true;
            this.edtDegrees.AccessibleDescription = null;
            this.edtDegrees.AccessibleName = null;
            resources.ApplyResources(this.edtDegrees, "edtDegrees");
            this.edtDegrees.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDegrees, resources.GetString("edtDegrees.Error"));
            this.edtDegrees.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDegrees.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDegrees, ((int)(resources.GetObject("edtDegrees.IconPadding"))));
            this.edtDegrees.Name = "edtDegrees";
            this.edtDegrees.ReadOnly = true;
            this.toolTip.SetToolTip(this.edtDegrees, resources.GetString("edtDegrees.ToolTip"));
            // 
            // lblDegrees
            // 
            this.lblDegrees.AccessibleDescription = null;
            this.lblDegrees.AccessibleName = null;
            resources.ApplyResources(this.lblDegrees, "lblDegrees");
            this.errorProvider.SetError(this.lblDegrees, resources.GetString("lblDegrees.Error"));
            this.lblDegrees.Font = null;
            this.errorProvider.SetIconAlignment(this.lblDegrees, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDegrees.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDegrees, ((int)(resources.GetObject("lblDegrees.IconPadding"))));
            this.lblDegrees.Name = "lblDegrees";
            this.toolTip.SetToolTip(this.lblDegrees, resources.GetString("lblDegrees.ToolTip"));
            // 
            // butMeasure
            // 
            this.butMeasure.AccessibleDescription = null;
            this.butMeasure.AccessibleName = null;
            resources.ApplyResources(this.butMeasure, "butMeasure");
            this.butMeasure.BackgroundImage = null;
            this.errorProvider.SetError(this.butMeasure, resources.GetString("butMeasure.Error"));
            this.butMeasure.Font = null;
            this.errorProvider.SetIconAlignment(this.butMeasure, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMeasure.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butMeasure, ((int)(resources.GetObject("butMeasure.IconPadding"))));
            this.butMeasure.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Check_32x32;
            this.butMeasure.Name = "butMeasure";
            this.toolTip.SetToolTip(this.butMeasure, resources.GetString("butMeasure.ToolTip"));
            this.butMeasure.Click += new System.EventHandler(this.butMeasure_click);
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
            this.butExit.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // Angle3DForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butMeasure);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Angle3DForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_layout);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onKeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Number of decimals for every rounded value in the dialog and in the trace; read once in
        /// the constructor, before onMeasure uses it.
        /// </summary>
        private int dlgPrec;

        /// <summary>
        /// Order matters here: InitializeComponent creates the list and the three rows that
        /// onMeasure writes into, and dlgPrec and the points must be set before onMeasure runs, so
        /// the dialog is already filled when it is shown.
        /// </summary>
        public Angle3DForm(double[] p1, double[] p2, double[] p3)
        {
            InitializeComponent();
            dlgPrec = dim.DimensionConst.DialogPrec;
            drarebex.geom.Vectmatr.Vcopy(point1, p1);
            drarebex.geom.Vectmatr.Vcopy(point2, p2);
            drarebex.geom.Vectmatr.Vcopy(point3, p3);
            onMeasure();
        }

        private void onMeasure()
        {
            string[] vertex = new string[] {
                drarebex.util.Round.round(point2[0], dlgPrec),
                drarebex.util.Round.round(point2[1], dlgPrec),
                drarebex.util.Round.round(point2[2], dlgPrec)
            };

            string[] endF_line = new string[] {
                drarebex.util.Round.round(point1[0], dlgPrec),
                drarebex.util.Round.round(point1[1], dlgPrec),
                drarebex.util.Round.round(point1[2], dlgPrec)
            };

            string[] endS_line = new string[] {
                drarebex.util.Round.round(point3[0], dlgPrec),
                drarebex.util.Round.round(point3[1], dlgPrec),
                drarebex.util.Round.round(point3[2], dlgPrec)
            };
            while (listViewPoint.Items[0].SubItems.Count > 1) listViewPoint.Items[0].SubItems.RemoveAt(1);
            // The loop above keeps only each row's first subitem, the point label loaded from
            // resources, so repeated calls replace the coordinates instead of adding extra
            // columns; rows 0, 1 and 2 must exist, which the three items added in
            // InitializeComponent provide.
            listViewPoint.Items[0].SubItems.AddRange(vertex);
            while (listViewPoint.Items[1].SubItems.Count > 1) listViewPoint.Items[1].SubItems.RemoveAt(1);
            listViewPoint.Items[1].SubItems.AddRange(endF_line);
            while (listViewPoint.Items[2].SubItems.Count > 1) listViewPoint.Items[2].SubItems.RemoveAt(1);
            listViewPoint.Items[2].SubItems.AddRange(endS_line);

            // point2 is the middle argument, matching its display as the vertex; the radian result
            // is converted to degrees once, and both the decimal and the degrees-minutes-seconds
            // strings come from that single value.
            double angle = Util3D.getAngle(point1, point2, point3);
            double angleInDegrees = Util3D.radiansToDegrees(angle);
            string radStr = drarebex.util.Round.round(angle, dlgPrec);
            string degrStr = drarebex.util.Round.round(angleInDegrees, dlgPrec);
            string degMinSecStr = Util3D.degreesToDegMinSec(angleInDegrees);

            edtDegrees.Text = degrStr;
            edtDegMinSec.Text = degMinSecStr;
            edtRadians.Text = radStr;

            // The trace repeats the dialog contents using the same rounded strings, so the log and
            // the boxes show identical figures.
            bCAD.traceMessage("-----------------------------------");
            bCAD.traceMessage(_3d_Resource.ID_VERTEX);
            bCAD.traceMessage("x = " + vertex[0]);
            bCAD.traceMessage("y = " + vertex[1]);
            bCAD.traceMessage("z = " + vertex[2]);
            bCAD.traceMessage("");

            bCAD.traceMessage(_3d_Resource.ID_END_F_LINE);
            bCAD.traceMessage("x = " + endF_line[0]);
            bCAD.traceMessage("y = " + endF_line[1]);
            bCAD.traceMessage("z = " + endF_line[2]);
            bCAD.traceMessage("");

            bCAD.traceMessage(_3d_Resource.ID_END_S_LINE);
            bCAD.traceMessage("x = " + endS_line[0]);
            bCAD.traceMessage("y = " + endS_line[1]);
            bCAD.traceMessage("z = " + endS_line[2]);
            bCAD.traceMessage("");

            bCAD.traceMessage(_3d_Resource.ID_ANGLE_RAD + radStr);
            bCAD.traceMessage(_3d_Resource.ID_ANGLE_DEG + degrStr);
            bCAD.traceMessage(_3d_Resource.ID_ANGLE_DMS + degMinSecStr);
        }

        private void butMeasure_click(object sender, System.EventArgs e)
        {
            // Nothing is recomputed here, because the angle was already measured in the
            // constructor; the button only closes the dialog with OK for the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void butExit_click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void onKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the dialog without setting DialogResult itself, unlike the two
            // buttons.
            if (e.KeyData == Keys.Escape) {
                Close();
            }
        }

        private void Form_layout(object sender, LayoutEventArgs e)
        {
            int numColumns = listViewPoint.Columns.Count;
            // The coordinate columns share whatever width the label column leaves. For example, a
            // client width of 310 with a 70-pixel first column gives (310 - 70) / 3 = 80 each, and
            // integer division drops any remainder. The divisor is fixed at 3 to match the X, Y
            // and Z headers.
            int w = (listViewPoint.ClientSize.Width - listViewPoint.Columns[0].Width) / 3;
            for (int i = 1; i < numColumns; i++) {
                listViewPoint.Columns[i].Width = w;
            }
        }
    }
}
