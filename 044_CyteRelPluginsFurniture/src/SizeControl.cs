/*
 * Edits the overall width, section widths, panel thicknesses, edges and rear-panel options of a
 * WardroabeCupe. setParam(WardroabeCupe) stores the object and loads its values into the fields
 * and controls, and getParam writes them back, resizing the section array to the spinner count.
 * The grid holds the widths of all sections but the last, and the read-only edtSecL shows the
 * remainder: w minus two outer thicknesses, minus one thicknessVert per partition, minus the grid
 * sum. Text boxes are checked when focus leaves them and stored in fields. The material buttons
 * save the edits, open a dialog and then reload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture
{
    [ToolboxItem(true)]
    public partial class SizeControl : UserControl, IFurControl
    {
        /// <summary>
        /// Outer sizes copied from cupeW, cupeH and cupeD in setParam; w is the total the section
        /// widths are derived from, and d caps the depth-type inputs in edtDoubleLeave.
        /// </summary>
        double w;
        double h;
        double d;

        /// <summary>
        /// thickness is counted twice in every width sum and thicknessVert once per partition
        /// (section count minus one); thicknessRear lowers the depth cap.
        /// </summary>
        double thickness;
        double thicknessVert;
        double thicknessRear;
        /// <summary>
        /// Last accepted values of the four numeric text boxes, written to _wCupe by getParam.
        /// </summary>
        double landing;
        double rHor;
        double rVert;
        double secDelta;

        /// <summary>
        /// The defaults of 16 and 5 hold only until setParam replaces them; thicknessVert stays 0
        /// until then.
        /// </summary>
        public SizeControl( bCAD4.bCADEditor ctxt)
        {
            InitializeComponent();
            setLanguage();
            thickness = 16;
            thicknessRear = 5;
            landing = 0;
            _ctxt = ctxt;
            edgeButW.setCorner( true, false, false, false);
            edgeButV.setCorner(true, false, false, false);
        }

        void setLanguage()
        {
            // Replaces the grid headers set in the designer with localized strings.
            gridEdit.NumberSign = foStrings.ID_NUMBER;
            gridEdit.ValueHeader = foStrings.ID_WIDTH;
        }

        /// <summary>
        /// Always allows leaving; the real checks run in the leave handlers and in OnLeave.
        /// </summary>
        public virtual bool canLeave()
        {
            return true;
        }

        public virtual string getErrorMessage()
        {
            return string.Empty;
        }

        WardroabeCupe _wCupe = null;
        /// <summary>
        /// getParam and the width code use _wCupe without a null check, so this must be called
        /// first.
        /// </summary>
        public virtual void setParam(WardroabeCupe wCupe)
        {
            _wCupe = wCupe;
            setParam();
        }

        fo.material.MatTreeNode _tree = null;

        public virtual void setMatTreeNode(fo.material.MatTreeNode tree)
        {
            _tree = tree;
        }

        /// <summary>
        /// For example, 2 sections of 50 with thickness 16 and thicknessVert 16 give 100 + 32 + 16
        /// = 148.
        /// </summary>
        double getMinWidth(int secCount, double secWidth)
        {
            double minW = secWidth * secCount + 2 * thickness + thicknessVert * (secCount - 1);
            return minW;
        }

        /// <summary>
        /// Needs a non-null _sec. With w 600, both thicknesses 16 and widths 280 and 270: 550 + 32
        /// + 16 = 598, which fits.
        /// </summary>
        bool checkSecWidth()
        {
            double sw = 0.0;
            for (int u = 0; u < _wCupe._sec.Length; ++u)
                sw += _wCupe._sec[u].width;
            sw += 2 * thickness + thicknessVert * (_wCupe._sec.Length - 1);
            return sw <= w;
        }

        /// <summary>
        /// Edge types 1 and 2 enable the button without a material; any other type needs a non-null
        /// material.
        /// </summary>
        bool haveEdge(fo.Material mat , int edgeType)
        {
            if (edgeType == 2 || edgeType==1)
                return true;
            return mat != null;
        }

        public virtual void setParam()
        {
            // Thicknesses are set before setPrecision writes them to the buttons and before any
            // width math uses them.
            if (_wCupe == null)
                return;

            w = _wCupe.cupeW;
            h = _wCupe.cupeH;
            d = _wCupe.cupeD;
            // Each thickness falls back to _wCupe.thickness when its material is null.
            thickness = _wCupe.material == null ? _wCupe.thickness : fo.material.MaterialUtil.getMaterialThickness(_wCupe.material, _wCupe.faceMaterial, _wCupe.backMaterial);
            thicknessVert = _wCupe.materialVert == null ? _wCupe.thickness : fo.material.MaterialUtil.getMaterialThickness(_wCupe.materialVert, _wCupe.faceMaterialVert, _wCupe.backMaterialVert);
            thicknessRear = _wCupe.r_mat == null ? _wCupe.thickness : fo.material.MaterialUtil.getMaterialThickness(_wCupe.r_mat, _wCupe.faceR_mat, _wCupe.backR_mat);

            edgeButW.setEdge(_wCupe.korp_vert_edges);
            edgeButW.Enabled = haveEdge(_wCupe.edgeMaterial, _wCupe.m_eMatType);
            edgeButV.setEdge(_wCupe.section_edges);
            // A partition edge exists only when there is more than one section.
            edgeButV.Enabled = haveEdge(_wCupe.edgeMaterialVert, _wCupe.m_eMatVertType) && _wCupe._sec != null && _wCupe._sec.Length > 1;

            chBoxBackPanel.Checked = _wCupe.create_back_Panel;
            chBoxDiv.Checked = _wCupe.bySection;
            // The back-panel handler also runs the division handler, so both groups of controls
            // follow the boxes just set.
            chBoxBackPanel_checkedChanged(chBoxDiv, EventArgs.Empty);

            landing = _wCupe.r_landing;
            chBoxByRib.Checked = _wCupe.byRib;
            rHor = _wCupe.r_delta_side;
            rVert = _wCupe.r_delta_horiz;
            secDelta = _wCupe.secDelta;

            // Rewrites every numeric text box from the fields just loaded.
            setPrecision(this.prec);

            edgeButU.setEdge(_wCupe.top_cover_edges );
            edgeButD.setEdge(_wCupe.bottom_cover_edges );

            edgeButU.Enabled = haveEdge(_wCupe.edgeMaterialTop, _wCupe.m_eMatTopType);
            edgeButD.Enabled = haveEdge(_wCupe.edgeBotMaterial, _wCupe.m_eMatBotType);

            double minW;
            // No sections yet: use 2, widening w if two sections of 50 would not fit.
            if (_wCupe._sec == null)
            {
                minW = getMinWidth(2, 50);
                if (minW > w)
                {
                    w = minW;
                    _wCupe.cupeW = w;
                    setPrecision(this.prec);
                }
                upDownSecC.Value = 2;
                // Setting Value can already trigger setGridData through ValueChanged; setting
                // first and calling again forces an even split.
                first = true;
                setGridData();
            }
            else
            {
                int secNumber = _wCupe._sec.Length;
                // With first false, the ValueChanged rebuild is skipped when the grid already has
                // secNumber - 1 rows; the grid is then sized here.
                first = false;
                upDownSecC.Value = secNumber;
                gridEdit.setGridSize(secNumber - 1, new double[] { w }, new double[] { 0 });
                lblSecL.Text = "" + secNumber;
                if (secNumber == 1)
                    gridEdit.Enabled = false;
                else
                    gridEdit.Enabled = true;

                // Stored widths fit: show them and put the remainder in edtSecL. With w 600,
                // thicknesses 16, 2 sections and a first width of 280: 600 - 32 - 16 - 280 = 272.
                if (checkSecWidth())
                {
                    double sum = 0.0;
                    for (int u = 0; u < secNumber - 1; ++u)
                    {
                        gridEdit.ValueRowSet(u, drarebex.util.Round.round(_wCupe._sec[u].width, prec) );
                        sum += _wCupe._sec[u].width;
                    }
                    edtSecL.Text =  drarebex.util.Round.round( w - 2 * thickness - thicknessVert * (secNumber - 1) - sum , prec  );
                }
                else
                {
                    // Stored widths do not fit: drop them, widen w if 50 per section fails, and
                    // split evenly.
                    minW = getMinWidth(secNumber, 50);
                    if (minW > w)
                    {
                        w = minW;
                        _wCupe.cupeW = w;
                        setPrecision(this.prec);
                    }
                    first = true;
                    setGridData();
                }
            }
        }

        public virtual void getParam()
        {
            int i = 0;

            _wCupe.korp_vert_edges = edgeButW.getEdge();
            _wCupe.section_edges = edgeButV.getEdge();
            _wCupe.top_cover_edges = edgeButU.getEdge();
            _wCupe.bottom_cover_edges = edgeButD.getEdge();

            _wCupe.thickness = thickness;
            _wCupe.vertThickness = thicknessVert;

            _wCupe.create_back_Panel = chBoxBackPanel.Checked;
            _wCupe.r_t = thicknessRear;
            _wCupe.bySection = chBoxDiv.Checked;
            _wCupe.byRib = chBoxByRib.Checked;

            _wCupe.r_landing = landing;
            _wCupe.r_delta_side = rHor;
            _wCupe.r_delta_horiz = rVert;
            _wCupe.secDelta = secDelta;

            // On a count change the first min sections are copied and new ones are default.
            // Example: 3 stored, spinner 2, min 2, the first two kept.
            if (_wCupe._sec == null || _wCupe._sec.Length != (int)upDownSecC.Value)
            {
                int min = 0;
                if (_wCupe._sec != null)
                {
                    min = _wCupe._sec.Length;
                    if ((int)upDownSecC.Value < min)
                        min = (int)upDownSecC.Value;
                }
                Section[] tmp = new Section[min];
                for (i = 0; i < tmp.Length; ++i)
                    tmp[i] = new Section(_wCupe._sec[i]);
                _wCupe._sec = new Section[(int)upDownSecC.Value];
                for (i = 0; i < min; ++i)
                    _wCupe._sec[i] = new Section(tmp[i]);
                for (i = min; i < _wCupe._sec.Length; ++i)
                    _wCupe._sec[i] = new Section();
            }

            // Grid rows fill sections 0 to count-2, leaving i at count-1; the last section, or
            // section 0 when the grid is empty, takes edtSecL.
            if (gridEdit.RowsDataCount > 0)
                for (i = 0; i < _wCupe._sec.Length - 1; ++i)
                {
                    	_wCupe._sec[i].number = i;
                        _wCupe._sec[i].width = drarebex.DigitalParser.ParseDouble(gridEdit.CellGetValue(i, "Value"));
                }
            else
                i = 0;
            _wCupe._sec[i].number = i;
            _wCupe._sec[i].width = drarebex.DigitalParser.ParseDouble(edtSecL.Text);
        }

        /// <summary>
        /// Digits used for every displayed value; negative values are ignored.
        /// </summary>
        int prec = 2;
        public virtual void setPrecision(int prec)
        {
            if (prec < 0) return;
            this.prec = prec;
            gridEdit.setPrecision(prec);

            // Replaces typed text with the stored fields, so anything not accepted by a leave
            // handler is lost.
            btnT.Text = drarebex.util.Round.round(thickness, prec);
            btnTV.Text = drarebex.util.Round.round(thicknessVert, prec);
            btnBT.Text = drarebex.util.Round.round(thicknessRear, prec);
            edtLanding.Text = drarebex.util.Round.round(landing, prec);
            edtRHor.Text = drarebex.util.Round.round(rHor, prec);
            edtRVert.Text = drarebex.util.Round.round(rVert, prec);
            edtSecDelta.Text = drarebex.util.Round.round(secDelta, prec);
        }

        /// <summary>
        /// Makes the next setGridData rebuild even if the row count already matches.
        /// </summary>
        bool first = true;
        void setGridData()
        {
            int sec = (int)upDownSecC.Value;
            // Skips the rebuild when the grid already matches the spinner, so existing widths
            // survive.
            if (!first && gridEdit.RowsDataCount +1 == sec )
                return;
            first = false;
            gridEdit.setGridSize(sec - 1, new double[] { w - 2 * thickness - (sec - 1) * thicknessVert - 40 }, new double[] { 0 });
            lblSecL.Text = "" + sec;
            if (sec == 1)
                gridEdit.Enabled = false;
            else
                gridEdit.Enabled = true;

            // Even split with rounding error sent to the last section. With w 600, thicknesses 16
            // and 3 sections: inner 536, rows 178.67 each, last 536 - 357.34 = 178.66.
            double secW = (w - 2 * thickness - thicknessVert * (sec - 1)) / sec;
            string roundSecW = drarebex.util.Round.round(secW, prec);
            for (int u = 0; u < sec - 1; ++u)
                gridEdit.ValueRowSet(u, roundSecW);
            secW = drarebex.DigitalParser.ParseDouble(roundSecW) * (sec - 1);
            edtSecL.Text =   drarebex.util.Round.round(  w - 2 * thickness - thicknessVert * (sec - 1) - secW , prec );
        }

        void enabledEdit(Control edt, bool en)
        {
            // The back color changes with Enabled so the box also looks disabled.
            if (en)
                edt.BackColor = SystemColors.Window;
            else
                edt.BackColor = SystemColors.Control;
            edt.Enabled = en;
        }

        void showMessage(string message, TextBox edt)
        {
            // Focusing and selecting first leaves the user on the field once the modal warning
            // closes.
            edt.Focus();
            edt.SelectAll();
            MessageBox.Show(this.ParentForm, message, CupeMessage.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #region Events

        /// <summary>
        /// Parses an arithmetic expression; false means the value was rejected and the field was
        /// left unchanged.
        /// </summary>
        bool edtDoubleLeave(object source)
        {
            TextBox edt = source as TextBox;
            if (edt == null)
                return false;
            string sValue = edt.Text;

            double d;
            drarebex.ui.ArithmeticParser AP = new drarebex.ui.ArithmeticParser();

            if (edt == edtLanding || edt == edtSecDelta )
            {
                d = AP.Parse(sValue);
                if (!double.IsNaN(d))
                {
                    // Rounded, at least 0 and capped at d - thicknessRear: with d 600 and rear 5,
                    // an input of 700 becomes 595.
                    d = drarebex.util.Round.roundDouble(d, prec);
                    if (d < 0)
                    {
                        errorProvider.SetError(edt, CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(0.0, prec) + ".");
                        return false;
                    }
                    if (d > this.d - thicknessRear)
                        d = this.d - thicknessRear;
                    edt.Text = drarebex.util.Round.round(d, prec);
                    if (edt == edtLanding)
                        landing = d;
                    else
                        secDelta = d;
                }
                else
                {
                    return false;
                }
            }
            else if (edt == edtRHor || edt == edtRVert)
            {
                d = AP.Parse(sValue);
                if (!double.IsNaN(d))
                {
                    if (d < 0)
                    {
                        errorProvider.SetError(edt, CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(0.0, prec) + ".");
                        return false;
                    }
                    // Capped at thickness without rounding first: 20 with thickness 16 becomes 16.
                    if (d > thickness)
                        d = thickness;
                    edt.Text = drarebex.util.Round.round(d, prec);
                    if (edt == edtRHor)
                        rHor = d;
                    else
                        rVert = d;
                }
                else
                {
                    errorProvider.SetError(edt, CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(0.0, prec) + ".");
                    return false;
                }
            }
            // Reached by accepted values and by any other text box, clearing an earlier error
            // mark.
            errorProvider.SetError((Control)edt, string.Empty);
            return true;
        }

        bool edtSecCLeave(object source)
        {
            // Clamps the spinner into the Minimum and Maximum set in the designer, 1 to 15.
            decimal newVal = upDownSecC.Value;
            if (newVal < upDownSecC.Minimum)
                upDownSecC.Value = upDownSecC.Minimum;
            else if (newVal > upDownSecC.Maximum)
                upDownSecC.Value = upDownSecC.Maximum;
            return true;
        }

        private void edtDouble_leave(object source, EventArgs e)
        {
            edtDoubleLeave(source);
        }

        private void edtSecC_leave(object source, EventArgs e)
        {
            edtSecCLeave(source);
        }

        private void gridEdit_valChangedEvent(object source, ValChangedEvent e)
        {
            // Recomputes the remainder from all grid rows after any cell change.
            double sw = 0;
            for (int u = 0; u < gridEdit.RowsDataCount; ++u)
                sw += drarebex.DigitalParser.ParseDouble(gridEdit.CellGetValue(u, "Value"));
            edtSecL.Text = drarebex.util.Round.round(w - thickness * 2.0 - thicknessVert * ((int)upDownSecC.Value - 1) - sw, prec);
        }

        private void upDownSecC_valueChanged(object source, EventArgs e)
        {
            // The section offset box and the partition edge button need more than one section; the
            // latter also needs a vertical edge material.
            enabledEdit( edtSecDelta , (int)upDownSecC.Value > 1 );
            if (_wCupe != null)
                edgeButV.Enabled =( ((int)upDownSecC.Value) > 1) && (_wCupe.edgeMaterialVert != null);
            setGridData();
        }

        //access to leave from OK button
        protected override void OnLeave(EventArgs e)
        {
            // Validates the focused text box when focus leaves the whole control; on failure focus
            // returns here and base.OnLeave is skipped.
            Control control = ActiveControl;
            TextBox tb = control as TextBox;
            if (tb != null)
            {
                if (control == upDownSecC)
                {
                    if (!edtSecCLeave(control))
                    {
                        Focus();
                        return;
                    }
                }
                else if (!edtDoubleLeave(control))
                {
                    Focus();
                    return;
                }
            }

            base.OnLeave(e);
        }

        private void chBoxDiv_checkedChanged(object source, EventArgs e)
        {
            // The landing and offset inputs need both the back panel and the division box checked.
            bool enabled = chBoxBackPanel.Checked && chBoxDiv.Checked;

            lblLanding.Enabled = enabled;
            enabledEdit(edtLanding, enabled);
            enabledEdit(edtRHor, enabled);
            enabledEdit(edtRVert, enabled);

            chBoxByRib.Enabled = enabled;

            lblA.Enabled = enabled;
            lblB.Enabled = enabled;
            lblA_M.Enabled = enabled;
            lblB_M.Enabled = enabled;
            lblLanding_M.Enabled = enabled;
        }

        private void edit_enter(object source, EventArgs e)
        {
            TextBox edt = source as TextBox;
            if (edt != null)
                edt.SelectAll();
        }

        private void chBoxBackPanel_checkedChanged(object source, EventArgs e)
        {
            // Runs first so the division-dependent controls follow the new back-panel state.
            chBoxDiv_checkedChanged(chBoxDiv, e);

            bool enabled = chBoxBackPanel.Checked;
            
            label5.Enabled = enabled;
            btnBT.Enabled = enabled;
            label2.Enabled = enabled;
            chBoxDiv.Enabled = enabled;
        }

        bCAD4.bCADEditor _ctxt = null;
        /// <summary>
        /// Saves the edits into _wCupe, shows the modal dialog with the button's index (0, 1 or 4),
        /// then reloads so new thicknesses and edges show.
        /// </summary>
        void OnMaterialButton(int index)
        {
            MatControlPartForm form = new MatControlPartForm(index);
            if (_wCupe != null)
                getParam();
            form.setMatTreeNode(_tree);
            form.setParam(_wCupe);
            form.setContext(_ctxt);
            form.ShowDialog();
            setParam();
        }

        private void OnbtnT(object sender, EventArgs e)
        {
            OnMaterialButton(0);
        }

        private void OnbtnTV(object sender, EventArgs e)
        {
            OnMaterialButton(1);
        }

        private void OnbtnBT(object sender, EventArgs e)
        {
            OnMaterialButton(4);
        }

        #endregion
    }
}
