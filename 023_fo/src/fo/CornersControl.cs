/*
 * Edits the four corners of a rectangular part, each through a CornerButton and three text boxes
 * (radius, vertical, horizontal) grouped in a CornerStruct wrapper. Typed values arrive through
 * OnLeave, which validates and parses the text, sets that corner's limits from the part size and
 * its neighbours, and stores the value only if the wrapper accepts it. The btnAllEqual toggle
 * locks all corners to the LB corner's state and geometry. OnNotify applies a state change to one
 * or all corners and forwards it to the listener given to Link. xSize and ySize start at zero, so
 * callers must set them before any limit has meaning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using CyteRel.Plugins.Furniture;
using drarebex.ui;
using drarebex.util;
namespace fo
{
    public class CornersControl : UserControl, IChangeValueControl
    {
        /// <summary>
        /// Created in InitializeComponent and owns the ErrorProvider, so disposing it in Dispose
        /// also releases that provider.
        /// </summary>
        private System.ComponentModel.IContainer components;

        [Obfuscation(Exclude = true)]
        private CornerButton btnRB;
        [Obfuscation(Exclude = true)]
        private CornerButton btnRT;
        [Obfuscation(Exclude = true)]
        private CornerButton btnLT;
        [Obfuscation(Exclude = true)]
        private CornerButton btnLB;
        [Obfuscation(Exclude = true)]
        private CheckBox btnAllEqual;

        [Obfuscation(Exclude = true)]
        internal TextBox edtRB_H;
        [Obfuscation(Exclude = true)]
        internal TextBox edtRB_V;
        [Obfuscation(Exclude = true)]
        internal TextBox edtRB_Rad;
        [Obfuscation(Exclude = true)]
        internal TextBox edtLB_H;
        [Obfuscation(Exclude = true)]
        internal TextBox edtLB_V;
        [Obfuscation(Exclude = true)]
        internal TextBox edtLB_Rad;
        [Obfuscation(Exclude = true)]
        internal TextBox edtRT_H;
        [Obfuscation(Exclude = true)]
        internal TextBox edtRT_V;
        [Obfuscation(Exclude = true)]
        internal TextBox edtRT_Rad;
        [Obfuscation(Exclude = true)]
        internal TextBox edtLT_H;
        [Obfuscation(Exclude = true)]
        internal TextBox edtLT_V;
        [Obfuscation(Exclude = true)]
        internal TextBox edtLT_Rad;
        [Obfuscation(Exclude = true)]
        internal PictureBox picBox;
        [Obfuscation(Exclude = true)]
        private ErrorProvider errorProvider;


        /// <summary>
        /// Corner wrappers, built in the constructor with type numbers LB=0, LT=1, RB=2, RT=3;
        /// OnNotify uses the same numbers to choose a wrapper.
        /// </summary>
        public CornerStruct _cnLB;
        public CornerStruct _cnLT;
        public CornerStruct _cnRT;
        public CornerStruct _cnRB;
        /// <summary>
        /// Part dimensions used for the corner limits; both stay 0 until xSize and ySize are set.
        /// </summary>
        private double _sizeX;
        private double _sizeY;

        /// <summary>
        /// Listener that receives every OnNotify and lock change; it is null until Link is called,
        /// and each call site checks for that.
        /// </summary>
        IChangeValueControl _notify;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnAllEqual = new System.Windows.Forms.CheckBox();
            this.edtRB_H = new System.Windows.Forms.TextBox();
            this.edtRB_V = new System.Windows.Forms.TextBox();
            this.edtRB_Rad = new System.Windows.Forms.TextBox();
            this.edtLB_H = new System.Windows.Forms.TextBox();
            this.edtLB_V = new System.Windows.Forms.TextBox();
            this.edtLB_Rad = new System.Windows.Forms.TextBox();
            this.edtRT_H = new System.Windows.Forms.TextBox();
            this.edtRT_V = new System.Windows.Forms.TextBox();
            this.edtRT_Rad = new System.Windows.Forms.TextBox();
            this.edtLT_H = new System.Windows.Forms.TextBox();
            this.edtLT_V = new System.Windows.Forms.TextBox();
            this.edtLT_Rad = new System.Windows.Forms.TextBox();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.btnRB = new CornerButton();
            this.btnRT = new CornerButton();
            this.btnLT = new CornerButton();
            this.btnLB = new CornerButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAllEqual
            // 
            this.btnAllEqual.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnAllEqual.Image = foIMG.lock_x20_Closed;
            this.btnAllEqual.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAllEqual.Location = new System.Drawing.Point(108, 58);
            this.btnAllEqual.Name = "btnAllEqual";
            this.btnAllEqual.Size = new System.Drawing.Size(24, 24);
            this.btnAllEqual.TabIndex = 34;
            this.btnAllEqual.TabStop = false;
            this.btnAllEqual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllEqual.CheckedChanged += new System.EventHandler(this.butAllEq_checkedChanged);
            // 
            // edtRB_H
            // 
            this.edtRB_H.AcceptsReturn = true;
            this.edtRB_H.Location = new System.Drawing.Point(135, 114);
            this.edtRB_H.Name = "edtRB_H";
            this.edtRB_H.Size = new System.Drawing.Size(48, 21);
            this.edtRB_H.TabIndex = 23;
            this.edtRB_H.Text = "10";
            this.edtRB_H.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtRB_V
            // 
            this.edtRB_V.AcceptsReturn = true;
            this.edtRB_V.Location = new System.Drawing.Point(182, 86);
            this.edtRB_V.Name = "edtRB_V";
            this.edtRB_V.Size = new System.Drawing.Size(48, 21);
            this.edtRB_V.TabIndex = 22;
            this.edtRB_V.Text = "10";
            this.edtRB_V.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtRB_Rad
            // 
            this.edtRB_Rad.AcceptsReturn = true;
            this.edtRB_Rad.Location = new System.Drawing.Point(175, 114);
            this.edtRB_Rad.Name = "edtRB_Rad";
            this.edtRB_Rad.Size = new System.Drawing.Size(48, 21);
            this.edtRB_Rad.TabIndex = 21;
            this.edtRB_Rad.Text = "10";
            this.edtRB_Rad.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtLB_H
            // 
            this.edtLB_H.AcceptsReturn = true;
            this.edtLB_H.Location = new System.Drawing.Point(55, 114);
            this.edtLB_H.Name = "edtLB_H";
            this.edtLB_H.Size = new System.Drawing.Size(48, 21);
            this.edtLB_H.TabIndex = 20;
            this.edtLB_H.Text = "10";
            this.edtLB_H.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtLB_V
            // 
            this.edtLB_V.AcceptsReturn = true;
            this.edtLB_V.Location = new System.Drawing.Point(7, 86);
            this.edtLB_V.Name = "edtLB_V";
            this.edtLB_V.Size = new System.Drawing.Size(48, 21);
            this.edtLB_V.TabIndex = 19;
            this.edtLB_V.Text = "10";
            this.edtLB_V.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtLB_Rad
            // 
            this.edtLB_Rad.AcceptsReturn = true;
            this.edtLB_Rad.Location = new System.Drawing.Point(15, 114);
            this.edtLB_Rad.Name = "edtLB_Rad";
            this.edtLB_Rad.Size = new System.Drawing.Size(48, 21);
            this.edtLB_Rad.TabIndex = 18;
            this.edtLB_Rad.Text = "10";
            this.edtLB_Rad.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtRT_H
            // 
            this.edtRT_H.AcceptsReturn = true;
            this.edtRT_H.Location = new System.Drawing.Point(135, 6);
            this.edtRT_H.Name = "edtRT_H";
            this.edtRT_H.Size = new System.Drawing.Size(48, 21);
            this.edtRT_H.TabIndex = 26;
            this.edtRT_H.Text = "10";
            this.edtRT_H.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtRT_V
            // 
            this.edtRT_V.AcceptsReturn = true;
            this.edtRT_V.Location = new System.Drawing.Point(182, 34);
            this.edtRT_V.Name = "edtRT_V";
            this.edtRT_V.Size = new System.Drawing.Size(48, 21);
            this.edtRT_V.TabIndex = 25;
            this.edtRT_V.Text = "10";
            this.edtRT_V.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtRT_Rad
            // 
            this.edtRT_Rad.AcceptsReturn = true;
            this.edtRT_Rad.Location = new System.Drawing.Point(175, 6);
            this.edtRT_Rad.Name = "edtRT_Rad";
            this.edtRT_Rad.Size = new System.Drawing.Size(48, 21);
            this.edtRT_Rad.TabIndex = 24;
            this.edtRT_Rad.Text = "10";
            this.edtRT_Rad.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtLT_H
            // 
            this.edtLT_H.AcceptsReturn = true;
            this.edtLT_H.Location = new System.Drawing.Point(55, 6);
            this.edtLT_H.Name = "edtLT_H";
            this.edtLT_H.Size = new System.Drawing.Size(48, 21);
            this.edtLT_H.TabIndex = 29;
            this.edtLT_H.Text = "10";
            this.edtLT_H.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtLT_V
            // 
            this.edtLT_V.AcceptsReturn = true;
            this.edtLT_V.Location = new System.Drawing.Point(7, 34);
            this.edtLT_V.Name = "edtLT_V";
            this.edtLT_V.Size = new System.Drawing.Size(48, 21);
            this.edtLT_V.TabIndex = 28;
            this.edtLT_V.Text = "10";
            this.edtLT_V.Leave += new System.EventHandler(this.OnLeave);
            // 
            // edtLT_Rad
            // 
            this.edtLT_Rad.AcceptsReturn = true;
            this.edtLT_Rad.Location = new System.Drawing.Point(15, 6);
            this.edtLT_Rad.Name = "edtLT_Rad";
            this.edtLT_Rad.Size = new System.Drawing.Size(48, 21);
            this.edtLT_Rad.TabIndex = 27;
            this.edtLT_Rad.Text = "10";
            this.edtLT_Rad.Leave += new System.EventHandler(this.OnLeave);
            // 
            // picBox
            // 
            this.picBox.ErrorImage = null;
            this.picBox.Image = foIMG.BoardCornerNombers;
            this.picBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picBox.InitialImage = null;
            this.picBox.Location = new System.Drawing.Point(68, 34);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(104, 72);
            this.picBox.TabIndex = 35;
            this.picBox.TabStop = false;
            this.picBox.Text = "pictureBox1";
            // 
            // btnRB
            // 
            this.btnRB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRB.Location = new System.Drawing.Point(143, 77);
            this.btnRB.Name = "btnRB";
            this.btnRB.Size = new System.Drawing.Size(32, 32);
            this.btnRB.TabIndex = 31;
            this.btnRB.TabStop = false;
            this.btnRB.Type = 0;
            // 
            // btnRT
            // 
            this.btnRT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRT.Location = new System.Drawing.Point(143, 29);
            this.btnRT.Name = "btnRT";
            this.btnRT.Size = new System.Drawing.Size(32, 32);
            this.btnRT.TabIndex = 32;
            this.btnRT.TabStop = false;
            this.btnRT.Type = 0;
            // 
            // btnLT
            // 
            this.btnLT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLT.Location = new System.Drawing.Point(63, 29);
            this.btnLT.Name = "btnLT";
            this.btnLT.Size = new System.Drawing.Size(32, 32);
            this.btnLT.TabIndex = 33;
            this.btnLT.TabStop = false;
            this.btnLT.Type = 0;
            // 
            // btnLB
            // 
            this.btnLB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLB.Location = new System.Drawing.Point(63, 77);
            this.btnLB.Name = "btnLB";
            this.btnLB.Size = new System.Drawing.Size(32, 32);
            this.btnLB.TabIndex = 30;
            this.btnLB.TabStop = false;
            this.btnLB.Type = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRB);
            this.Controls.Add(this.btnRT);
            this.Controls.Add(this.btnLT);
            this.Controls.Add(this.btnLB);
            this.Controls.Add(this.btnAllEqual);
            this.Controls.Add(this.edtRB_H);
            this.Controls.Add(this.edtRB_V);
            this.Controls.Add(this.edtRB_Rad);
            this.Controls.Add(this.edtLB_H);
            this.Controls.Add(this.edtLB_V);
            this.Controls.Add(this.edtLB_Rad);
            this.Controls.Add(this.edtRT_H);
            this.Controls.Add(this.edtRT_V);
            this.Controls.Add(this.edtRT_Rad);
            this.Controls.Add(this.edtLT_H);
            this.Controls.Add(this.edtLT_V);
            this.Controls.Add(this.edtLT_Rad);
            this.Controls.Add(this.picBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "CornersControl";
            this.Size = new System.Drawing.Size(236, 144);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent must run first, because the wrappers take the buttons and text boxes
        /// it creates.
        /// </summary>
        public CornersControl()
        {
            InitializeComponent();
            // The second argument is the corner type number that OnNotify switches on, and this
            // control is passed in as the wrapper's owner.
            _cnLT = new CornerStruct(btnLT, 1, this);
            _cnLB = new CornerStruct(btnLB, 0, this);
            _cnRT = new CornerStruct(btnRT, 3, this);
            _cnRB = new CornerStruct(btnRB, 2, this);

            // This must run after all four wrappers exist, since each one receives its own three
            // text boxes.
            initEditors();

            // A CheckBox starts unchecked, so setting Checked to true raises CheckedChanged. The
            // handler then locks the corners to LB's state; _notify is still null at this point,
            // so no one is notified.
            btnAllEqual.Checked = true;
        }

        private void initEditors()
        {
            _cnLT.initEditors(edtLT_Rad, edtLT_V, edtLT_H);
            _cnLB.initEditors(edtLB_Rad, edtLB_V, edtLB_H);
            _cnRT.initEditors(edtRT_Rad, edtRT_V, edtRT_H);
            _cnRB.initEditors(edtRB_Rad, edtRB_V, edtRB_H);
        }

        public void updateEditors()
        {
            _cnLT.UpdateEditors();
            _cnLB.UpdateEditors();
            _cnRT.UpdateEditors();
            _cnRB.UpdateEditors();
        }

        /// <summary>
        /// OnInitMax runs first so that each wrapper checks its errors against limits taken from
        /// the current sizes and lock state.
        /// </summary>
        public void UpdateEditorsErrors()
        {
            OnInitMax();
            _cnLT.UpdateEditorsErrors();
            _cnLB.UpdateEditorsErrors();
            _cnRT.UpdateEditorsErrors();
            _cnRB.UpdateEditorsErrors();
        }

        public void Link(IChangeValueControl notify)
        {
            _notify = notify;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes. When the box
        /// already matches bEqual, the handler is called by hand instead, so the corners are always
        /// re-applied exactly once. Example: corners equal and box already checked gives bRedraw
        /// true, so there is one direct call.
        /// </summary>
        public void CheckCorners()
        {
            bool bEqual = (_cnLB._corner.equals(_cnLT._corner) &&
                            _cnLB._corner.equals(_cnRT._corner) &&
                            _cnLB._corner.equals(_cnRB._corner));

            bool bRedraw = (btnAllEqual.Checked == bEqual);
            btnAllEqual.Checked = bEqual;
            if (bRedraw)
            {
                butAllEq_checkedChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// LB is the master corner: it is set with true, and each other corner gets the state with
        /// false and then copies LB's geometry through Update. LB must be set before the copies are
        /// made.
        /// </summary>
        private void setEqualCorners(int state)
        {
            _cnLB.setCorner(state, true);
            _cnLT.setCorner(state, false);
            _cnLT._corner.Update(_cnLB._corner);


            _cnRT.setCorner(state, false);
            _cnRT._corner.Update(_cnLB._corner);


            _cnRB.setCorner(state, false);
            _cnRB._corner.Update(_cnLB._corner);


            updateEditors();
        }

        public bool AllEqual
        {
            get { return btnAllEqual.Checked; }
        }

        /// <summary>
        /// The wider sum of opposite horizontal sizes along an edge. Example: LB 10 plus RB 15 is
        /// 25, LT 10 plus RT 10 is 20, so the result is 25.
        /// </summary>
        public double MinSizeX
        {
            get
            {
                return Math.Max(_cnLB._corner.Hsize + _cnRB._corner.Hsize,
                               _cnLT._corner.Hsize + _cnRT._corner.Hsize);
            }
        }

        /// <summary>
        /// Same idea vertically, pairing the corners on each side: LB with LT, and RB with RT.
        /// </summary>
        public double MinSizeY
        {
            get
            {
                return Math.Max(_cnLB._corner.Vsize + _cnLT._corner.Vsize,
                             _cnRB._corner.Vsize + _cnRT._corner.Vsize);
            }
        }

        /// <summary>
        /// When locked, every corner takes the state whatever the type is, and the incoming corner
        /// is forwarded unchanged. When unlocked, the type picks one wrapper, which replaces
        /// corner. Any other type changes nothing but is still forwarded.
        /// </summary>
        public void OnNotify(int type, int state, CornerStruct corner)
        {
            if (btnAllEqual.Checked)
            {
                setEqualCorners(state);
            }
            else if (type == 0)
            {
                _cnLB.setCorner(state, true);
                corner = _cnLB;
            }
            else if (type == 1)
            {
                _cnLT.setCorner(state, true);
                corner = _cnLT;
            }
            else if (type == 2)
            {
                _cnRB.setCorner(state, true);
                corner = _cnRB;
            }
            else if (type == 3)
            {
                _cnRT.setCorner(state, true);
                corner = _cnRT;
            }

            if (_notify != null)
            {
                _notify.OnNotify(type, state, corner);
            }
        }

        /// <summary>
        /// Swaps the lock image, then either spreads LB's state and geometry to all corners, or
        /// re-applies each corner's own state with true. The listener always gets (0, 0, null).
        /// </summary>
        void butAllEq_checkedChanged(object sender, EventArgs e)
        {
            btnAllEqual.Image = btnAllEqual.Checked ? foIMG.lock_x20_Closed : foIMG.lock_x20_Open;
            

            if (btnAllEqual.Checked)
            {
                setEqualCorners(_cnLB._corner.ObjState);
            }
            else
            {
                _cnLB.setCorner(_cnLB._corner.ObjState, true);
                _cnLT.setCorner(_cnLT._corner.ObjState, true);
                _cnRT.setCorner(_cnRT._corner.ObjState, true);
                _cnRB.setCorner(_cnRB._corner.ObjState, true);
            }
            
            if (_notify != null)
            {
                _notify.OnNotify(0, 0, null);
            }
        }

        public double ySize
        {
            get { return _sizeY; }
            set { _sizeY = value; }
        }

        public double xSize
        {
            get { return _sizeX; }
            set { _sizeX = value; }
        }

        /// <summary>
        /// When locked, each limit is half the part size. Otherwise it is the size minus the
        /// neighbouring corner's extent along that edge. Example: _sizeX 600 and RB Hsize 100 give
        /// LB _maxH 500 unlocked, or 300 locked.
        /// </summary>
        public void OnInitMax()
        {
            
            _cnLB._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnRB._corner.Hsize;
            _cnLB._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnLT._corner.Vsize;

            
            _cnLT._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnRT._corner.Hsize;
            _cnLT._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnLB._corner.Vsize;

            
            _cnRT._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnLT._corner.Hsize;
            _cnRT._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnRB._corner.Vsize;

            
            _cnRB._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnLB._corner.Hsize;
            _cnRB._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnRT._corner.Vsize;
        }

        /// <summary>
        /// Shared Leave handler for all twelve text boxes. The steps are: validate the text, parse
        /// it, write the rounded text back, find the owning wrapper, set its limits, let the
        /// wrapper accept or reject the value, then store it.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            TextBox pEdit = sender as TextBox;
            if (pEdit == null)
            {
                return;
            }


            double dVal = Double.NaN;
            string strError;

            // When FurUtil.convert rejects the text, the box shows an error and its text is
            // selected. The method returns before any corner changes.
            if (!FurUtil.convert(pEdit.Text, true))
            {

                strError = foStrings.ID_ENTER_HIGHER;
                errorProvider.SetError(pEdit, strError);
                pEdit.SelectAll();
                return;
            }
            // The text may be an arithmetic expression, so it is evaluated here rather than parsed
            // as a plain number.
            ArithmeticParser parser = new ArithmeticParser();
            dVal = parser.Parse(pEdit.Text);

            pEdit.Text = Round.round(dVal, 1, '.');

            bool bUpdate = false;
            // The limits are recomputed with the same formulas as OnInitMax, so the wrapper's
            // check sees the neighbours' current sizes even if OnInitMax was not called after they
            // changed.
            if (_cnLB.Contain(pEdit))
            {
                _cnLB._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnRB._corner.Hsize;
                _cnLB._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnLT._corner.Vsize;
                
                // The wrapper's result decides whether the value is written. On false, the corner
                // keeps its old value.
                bUpdate = _cnLB.OnLeave(pEdit, _cnLB._corner.ObjState);

                if (bUpdate)
                {
                    // The sender identity selects which corner field receives dVal.
                    if (sender == edtLB_V)
                    {
                        _cnLB._corner.ChamferV = dVal;
                    }
                    else if (sender == edtLB_H)
                    {
                        _cnLB._corner.ChamferH = dVal;
                    }
                    else if (sender == edtLB_Rad)
                    {
                        _cnLB._corner.Radius = dVal;
                    }
                }
            }
            else if (_cnLT.Contain(pEdit))
            {
                _cnLT._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnRT._corner.Hsize;
                _cnLT._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnLB._corner.Vsize;
                
                bUpdate = _cnLT.OnLeave(pEdit, _cnLT._corner.ObjState);


                if (bUpdate)
                {
                    if (sender == edtLT_V)
                    {
                        _cnLT._corner.ChamferV = dVal;
                    }
                    else if (sender == edtLT_H)
                    {
                        _cnLT._corner.ChamferH = dVal;
                    }
                    else if (sender == edtLT_Rad)
                    {
                        _cnLT._corner.Radius = dVal;
                    }
                }
            }
            else if (_cnRT.Contain(pEdit))
            {
                _cnRT._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnLT._corner.Hsize;
                _cnRT._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnRB._corner.Vsize;
                
                bUpdate = _cnRT.OnLeave(pEdit, _cnRT._corner.ObjState);

                if (bUpdate)
                {
                    if (sender == edtRT_V)
                    {
                        _cnRT._corner.ChamferV = dVal;
                    }
                    else if (sender == edtRT_H)
                    {
                        _cnRT._corner.ChamferH = dVal;
                    }
                    else if (sender == edtRT_Rad)
                    {
                        _cnRT._corner.Radius = dVal;
                    }
                }
            }
            else if (_cnRB.Contain(pEdit))
            {
                _cnRB._maxH = btnAllEqual.Checked ? _sizeX / 2.0 : _sizeX - _cnLB._corner.Hsize;
                _cnRB._maxV = btnAllEqual.Checked ? _sizeY / 2.0 : _sizeY - _cnRT._corner.Vsize;
               
                bUpdate = _cnRB.OnLeave(pEdit, _cnRB._corner.ObjState);

                if (bUpdate)
                {
                    if (sender == edtRB_V)
                    {
                        _cnRB._corner.ChamferV = dVal;
                    }
                    else if (sender == edtRB_H)
                    {
                        _cnRB._corner.ChamferH = dVal;
                    }
                    else if (sender == edtRB_Rad)
                    {
                        _cnRB._corner.Radius = dVal;
                    }
                }
            }

            // An accepted edit to any corner while locked is copied to all four through LB. An
            // edit to a corner other than LB therefore gets overwritten by LB's geometry.
            if (bUpdate && btnAllEqual.Checked)
            {
                setEqualCorners(_cnLB._corner.ObjState);
            }

            // A rejected value stays selected so the user can retype it.
            if (!bUpdate) 
            {
                pEdit.SelectAll();
            }
        }

        /// <summary>
        /// Selects the whole text of a TextBox sender; any other sender is ignored.
        /// </summary>
        private void edtEnter(object sender, EventArgs e)
        {
            TextBox pEdit = sender as TextBox;
            if (pEdit == null)
            {
                return;
            }
            pEdit.SelectAll();
        }

       
        
        /// <summary>
        /// Lets outside code set or clear an error on one of this control's text boxes. Senders
        /// that are not text boxes are ignored.
        /// </summary>
        public void SetError(object sender,string error)
        {
            TextBox pEdit = sender as TextBox;
            if (pEdit == null)
            {
                return;
            }
            errorProvider.SetError(pEdit, error);
        }
    }
}
