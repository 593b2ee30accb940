/*
 * Shows a modal dialog for a surface roughness sign, fills it from RoughnessSettings.Default and,
 * on OK, stores the choices back there and saves them. The parameter list drives the two value
 * lists: choosing a parameter refills them from the shared value table, starting further down for
 * Ra, and resets their selection. After OK, the caller's call to CreateObjects has RoughnessDraw
 * build the sign and records its apex as the base point for inserting, with the layer given by
 * LayerName.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using drarebex.geom.g3D;
using drarebex.util.editor;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD.Roughness
{
    /// <summary>
    /// The roughness sign dialog of bRoughness: the sign, the roughness parameter and its values, the
    /// text on the shelf, the angle and the text height, kept in RoughnessSettings (which
    /// RoughnessDraw reads). OK saves them; the sign is then made by RoughnessDraw and inserted.
    /// </summary>
    public class RougnessForm : Form, ICreateObjectsToInsert
    {
        // The value lists RoughnessDraw indexes: Ra starts at its 13th entry, Rz and Rmax at the first.
        static readonly string[] rValues = { "1600", "1250", "1000", "800", "630", "500", "400", "320", "250",
                       "200", "160", "125", "100", "80", "63", "50", "40", "32", "25",
                       "20", "16", "12.5", "10.0", "8.0", "6.3", "5.0", "4.0", "3.2", "2.5", "2.0", "1.6",
                       "1.25", "1.00", "0.80", "0.63", "0.50", "0.40", "0.32", "0.25", "0.20", "0.16",
                       "0.125", "0.100", "0.080", "0.063", "0.050", "0.040", "0.032", "0.025",
                       "0.020", "0.016", "0.012", "0.010", "0.008"};
        /// <summary>
        /// Text heights offered; the settings keep the index into this list, not the height.
        /// </summary>
        static readonly string[] fontHeights = { "1.8", "2.5", "3.5", "5", "7", "10", "14" };

        internal ComboBox cboSign = new ComboBox();
        internal ComboBox cboRPar = new ComboBox();
        internal ComboBox cboRParUp = new ComboBox();
        internal ComboBox cboRParDown = new ComboBox();
        internal TextBox edtShelf = new TextBox();
        internal TextBox edtAngle = new TextBox();
        internal ComboBox cboFontHeight = new ComboBox();
        internal Button butOK = new Button();
        internal Button butCancel = new Button();

        /// <summary>
        /// Base point list set by CreateObjects and read through BasePointsSetList.
        /// </summary>
        private PointsLayersList m_BasePointsSetList;
        private int _page;

        public RougnessForm(int page)
        {
            _page = page;
            Text = RoughnessResourses.AppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(260, 250);

            cboSign.Items.AddRange(new object[] { "1", "2", "3" });
            cboRPar.Items.AddRange(new object[] { "-", "Rz", "Ra", "Rmax" });
            cboFontHeight.Items.AddRange(fontHeights);
            Control[] rows = { cboSign, cboRPar, cboRParUp, cboRParDown, edtShelf, edtAngle, cboFontHeight };
            string[] names = { "cboSign", "cboRPar", "cboRParUp", "cboRParDown", "edtShelf", "edtAngle", "cboFontHeight" };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Name = names[i];
                rows[i].SetBounds(10, 10 + 28 * i, 240, 24);
                if (rows[i] is ComboBox)
                    ((ComboBox)rows[i]).DropDownStyle = ComboBoxStyle.DropDownList;
                Controls.Add(rows[i]);
            }
            butOK.Name = "butOK"; butOK.Text = "OK"; butOK.SetBounds(10, 210, 115, 28);
            butCancel.Name = "butCancel"; butCancel.Text = "Cancel"; butCancel.SetBounds(135, 210, 115, 28);
            // Cancel closes the dialog through its DialogResult with nothing saved; OK closes only
            // from butOK_Click, after the angle parses.
            butCancel.DialogResult = DialogResult.Cancel;
            butOK.Click += butOK_Click;
            // The handler is attached before readSettings, so selecting the stored parameter there
            // already runs it once.
            cboRPar.SelectedIndexChanged += cboRPar_SelectedIndexChanged;
            Controls.Add(butOK);
            Controls.Add(butCancel);
            AcceptButton = butOK;
            CancelButton = butCancel;

            readSettings();
        }

        /// <summary>
        /// The first value list index of the parameter: Ra's values start at 100.
        /// </summary>
        static int valueOffset(int rPar)
        {
            return rPar == 2 ? 12 : 0;
        }

        void fillValues()
        {
            // Parameter indexes are 0 '-', 1 Rz, 2 Ra and 3 Rmax; only Ra moves the start.
            int off = valueOffset(cboRPar.SelectedIndex);
            cboRParUp.Items.Clear();
            cboRParDown.Items.Clear();
            // The lower list begins with '-', so its indexes are one higher than the upper list's
            // for the same value. With Ra, upper index 0 and lower index 1 are both '100'.
            cboRParDown.Items.Add("-");
            for (int i = off; i < rValues.Length; i++)
            {
                cboRParUp.Items.Add(rValues[i]);
                cboRParDown.Items.Add(rValues[i]);
            }
            // With no parameter chosen, both value lists stay filled but disabled.
            cboRParUp.Enabled = cboRParDown.Enabled = cboRPar.SelectedIndex > 0;
        }

        void cboRPar_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillValues();
            // A new parameter starts with its first value on top and '-' below.
            cboRParUp.SelectedIndex = 0;
            cboRParDown.SelectedIndex = 0;
        }

        void readSettings()
        {
            RoughnessSettings st = RoughnessSettings.Default;
            cboSign.SelectedIndex = Math.Max(0, Math.Min(2, st.Sign - 1));
            cboRPar.SelectedIndex = Math.Max(0, Math.Min(3, st.RPar));
            fillValues();
            // Stored indexes count within the filtered list, so the same index means a different
            // value under a different parameter. They are clamped to the list length, which is
            // never zero here.
            cboRParUp.SelectedIndex = Math.Min(Math.Max(0, st.RParUp), Math.Max(0, cboRParUp.Items.Count - 1));
            cboRParDown.SelectedIndex = Math.Min(Math.Max(0, st.RParDown), cboRParDown.Items.Count - 1);
            edtShelf.Text = st.ShelfData;
            edtAngle.Text = st.Angle.ToString(CultureInfo.InvariantCulture);
            cboFontHeight.SelectedIndex = Math.Max(0, Math.Min(fontHeights.Length - 1, st.FontHeight));
        }

        void butOK_Click(object sender, EventArgs e)
        {
            double angle;
            try
            {
                // An angle the parser rejects by throwing keeps the dialog open with focus on the
                // field and no settings changed.
                angle = drarebex.DigitalParser.ParseDouble(edtAngle.Text);
            }
            catch (Exception)
            {
                edtAngle.Focus();
                return;
            }
            RoughnessSettings st = RoughnessSettings.Default;
            st.Sign = cboSign.SelectedIndex + 1;
            st.RPar = cboRPar.SelectedIndex;
            // Max turns an unselected list's -1 into 0 before it is stored.
            st.RParUp = Math.Max(0, cboRParUp.SelectedIndex);
            st.RParDown = Math.Max(0, cboRParDown.SelectedIndex);
            st.ShelfData = edtShelf.Text;
            st.Angle = angle;
            st.FontHeight = cboFontHeight.SelectedIndex;
            st.Save();
            DialogResult = DialogResult.OK;
        }

        public int Page
        {
            get { return _page; }
        }

        public int[] CreateObjects()
        {
            RoughnessDraw draw = new RoughnessDraw();
            // draw.bP is read only after this call, once the sign has been built.
            int[] ids = draw.CreateObjects();
            // The apex of the sign is the point it is inserted by.
            BasePointsSetList = new PointsLayersList(new Point(draw.bP), false);
            return ids;
        }

        public PointsLayersList BasePointsSetList
        {
            get { return m_BasePointsSetList; }
            set { m_BasePointsSetList = value; }
        }

        public string LayerName
        {
            get { return Strings.IDS_DIMENSIONS; }
        }
    }
}
