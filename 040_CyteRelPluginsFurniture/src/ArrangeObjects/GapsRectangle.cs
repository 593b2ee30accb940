/*
 * A user control for editing four offset values held in an InsertShelfData object. The offsets can
 * be edited one by one, or all at once as a single shared value. setData copies the object's
 * values into the four text boxes. When a box or the whole control loses focus, editors_leave
 * parses the text through TestValueDouble and writes each accepted number back into the object.
 * Rejected text is marked with the error provider. The check box switches between the shared value
 * and the four separate fields. setData must run before any focus change or check box change,
 * because those handlers read m_data.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using drarebex;
using drarebex.ui;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	[ToolboxItem(true)]
    public class GapsRectangle : UserControl
    {
        private System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>
        /// Held by reference: InsertCoverData derives from InsertShelfData, so this is a class and
        /// edits land in the caller's object.
        /// </summary>
        protected internal InsertShelfData m_data;
        /// <summary>
        /// Overwritten by every TestValueDouble call, so each caller reads it right after its own
        /// test.
        /// </summary>
        internal double tst_res; //the number got using TestValueDouble
        private System.ComponentModel.IContainer components;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.TextBox editOffsetBottom;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.TextBox editOffsetTop;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.Label labelBottom;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.Label labelTop;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.TextBox editOffsetRight;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.Label labelRight;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.Label labelLeft;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.TextBox editOffsetLeft;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.CheckBox checkBoxAllEqual;

        /// <summary>
        /// Hidden from the designer's property grid; setting it also sets the group box caption.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                groupBox.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// An empty message clears the error mark. A non-empty one moves focus to the box and
        /// selects its text so the user can retype it.
        /// </summary>
        void ErrorShow(TextBox dlg_ctr, String msg)
		{
			errorProvider.SetError(dlg_ctr, msg);
			if (!String.IsNullOrEmpty(msg))
			{
				ActiveControl = dlg_ctr;
				dlg_ctr.SelectAll();
			}
		}

		/// <summary>
		/// Returns true only when no message was set. A NaN result and a FormatException both count
		/// as failure, and tst_res keeps the NaN. Any other exception from the parser is not caught
		/// here.
		/// </summary>
		bool TestValueDouble(TextBox dlg_ctr)
		{
			String msg = String.Empty;			
			try 
			{
				ArithmeticParser ar = new ArithmeticParser ();
				tst_res = ar.Parse (dlg_ctr.Text);
				if (double.IsNaN (tst_res))
					msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			} 
			catch (FormatException) 
			{
				msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}

			ErrorShow(dlg_ctr, msg);

			return msg == String.Empty;
		}

        public GapsRectangle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes, and that
        /// handler also sets which boxes are enabled. The box texts below are filled in either
        /// case.
        /// </summary>
        virtual public void setData(InsertShelfData data)
		{
			m_data = data;
			this.checkBoxAllEqual.Checked = m_data.offsetAllEqual;
			if (m_data.offsetAllEqual)
			{
				string s = Convert.ToString(m_data.offsetAllValue);
				this.editOffsetLeft.Text = s;
				this.editOffsetRight.Text = s;
				this.editOffsetTop.Text = s;
				this.editOffsetBottom.Text = s;
			}
			else
			{
				this.editOffsetLeft.Text = Convert.ToString(m_data.offsetWallLeft);
				this.editOffsetRight.Text = Convert.ToString(m_data.offsetWallRight);
				this.editOffsetTop.Text = Convert.ToString(m_data.offsetFront);
				this.editOffsetBottom.Text = Convert.ToString(m_data.offsetBack);
			}

		}

        virtual public void setTextAllEqual(string text)
		{
			this.checkBoxAllEqual.Text = text;
		}

        #region event handling method

        /// <summary>
        /// Leaving the whole control runs the same validation as leaving a single box, with this
        /// control as the source.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            editors_leave(this, e);
        }

        private void edit_enter(object source, EventArgs e)
        {
            if (source is System.Windows.Forms.TextBox)
                ((System.Windows.Forms.TextBox)source).SelectAll();
        }

        /// <summary>
        /// The source is either this control (from OnLeave) or a text box; in the text box case
        /// owner falls back to this. In shared mode only the left box is parsed, and its result is
        /// stored in offsetAllValue and copied into the other three. In separate mode each box is
        /// tested on its own, so one bad box does not stop the others from being saved. The top box
        /// maps to offsetFront and the bottom box to offsetBack. An accepted entry is replaced by
        /// the text of the parsed number.
        /// </summary>
        private void editors_leave(object source, EventArgs e)
        {
            GapsRectangle owner;

            if (source is GapsRectangle)
                owner = (GapsRectangle)source;
            else
                owner = this;

            if (m_data.offsetAllEqual)
            {
                if (TestValueDouble(owner.editOffsetLeft))
                {
                    string s = Convert.ToString(tst_res);
                    owner.editOffsetLeft.Text = s;
                    owner.m_data.offsetAllValue = tst_res;
                    owner.editOffsetRight.Text = s;
                    owner.editOffsetTop.Text = s;
                    owner.editOffsetBottom.Text = s;
                }
            }
            else
            {
                if (TestValueDouble(owner.editOffsetLeft))
                {
                    owner.m_data.offsetWallLeft = tst_res;
                    owner.editOffsetLeft.Text = Convert.ToString(owner.m_data.offsetWallLeft);
                }
                if (TestValueDouble(owner.editOffsetRight))
                {
                    owner.m_data.offsetWallRight = tst_res;
                    owner.editOffsetRight.Text = Convert.ToString(owner.m_data.offsetWallRight);
                }
                if (TestValueDouble(owner.editOffsetTop))
                {
                    owner.m_data.offsetFront = tst_res;
                    owner.editOffsetTop.Text = Convert.ToString(owner.m_data.offsetFront);
                }
                if (TestValueDouble(owner.editOffsetBottom))
                {
                    owner.m_data.offsetBack = tst_res;
                    owner.editOffsetBottom.Text = Convert.ToString(owner.m_data.offsetBack);
                }
            }
        }

		/// <summary>
		/// The mode flag is written first so later leave handling uses the new mode. The left box
		/// stays enabled because it is the shared input. Separate values are not touched in shared
		/// mode, so unchecking restores them as they were.
		/// </summary>
		private void checkBoxAllEqual_checkedChanged(object source, EventArgs e)
		{
			bool curCheck = this.checkBoxAllEqual.Checked;
			this.m_data.offsetAllEqual = curCheck;

			this.editOffsetRight.Enabled = !curCheck;
			this.editOffsetTop.Enabled = !curCheck;
			this.editOffsetBottom.Enabled = !curCheck;

			if (curCheck)
			{
				string s = Convert.ToString(m_data.offsetAllValue);
				this.editOffsetLeft.Text = s;
				this.editOffsetRight.Text = s;
				this.editOffsetTop.Text = s;
				this.editOffsetBottom.Text = s;
			}
			else
			{
				this.editOffsetLeft.Text = Convert.ToString(m_data.offsetWallLeft);
				this.editOffsetRight.Text = Convert.ToString(m_data.offsetWallRight);
				this.editOffsetTop.Text = Convert.ToString(m_data.offsetFront);
				this.editOffsetBottom.Text = Convert.ToString(m_data.offsetBack);
			}
		}
        /// <summary>
        /// Layout and captions come from the control's resources. Only the four text boxes get the
        /// enter and leave handlers, and only the check box gets the CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GapsRectangle));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.checkBoxAllEqual = new System.Windows.Forms.CheckBox();
            this.editOffsetLeft = new System.Windows.Forms.TextBox();
            this.labelLeft = new System.Windows.Forms.Label();
            this.labelRight = new System.Windows.Forms.Label();
            this.editOffsetRight = new System.Windows.Forms.TextBox();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelBottom = new System.Windows.Forms.Label();
            this.editOffsetTop = new System.Windows.Forms.TextBox();
            this.editOffsetBottom = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.AccessibleDescription = null;
            this.groupBox.AccessibleName = null;
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.BackgroundImage = null;
            this.groupBox.Controls.Add(this.checkBoxAllEqual);
            this.groupBox.Controls.Add(this.editOffsetLeft);
            this.groupBox.Controls.Add(this.labelLeft);
            this.groupBox.Controls.Add(this.labelRight);
            this.groupBox.Controls.Add(this.editOffsetRight);
            this.groupBox.Controls.Add(this.labelTop);
            this.groupBox.Controls.Add(this.labelBottom);
            this.groupBox.Controls.Add(this.editOffsetTop);
            this.groupBox.Controls.Add(this.editOffsetBottom);
            this.errorProvider.SetError(this.groupBox, resources.GetString("groupBox.Error"));
            this.groupBox.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox, ((int)(resources.GetObject("groupBox.IconPadding"))));
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // checkBoxAllEqual
            // 
            this.checkBoxAllEqual.AccessibleDescription = null;
            this.checkBoxAllEqual.AccessibleName = null;
            resources.ApplyResources(this.checkBoxAllEqual, "checkBoxAllEqual");
            this.checkBoxAllEqual.BackgroundImage = null;
            this.errorProvider.SetError(this.checkBoxAllEqual, resources.GetString("checkBoxAllEqual.Error"));
            this.checkBoxAllEqual.Font = null;
            this.errorProvider.SetIconAlignment(this.checkBoxAllEqual, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxAllEqual.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxAllEqual, ((int)(resources.GetObject("checkBoxAllEqual.IconPadding"))));
            this.checkBoxAllEqual.Name = "checkBoxAllEqual";
            this.checkBoxAllEqual.CheckedChanged += new System.EventHandler(this.checkBoxAllEqual_checkedChanged);
            // 
            // editOffsetLeft
            // 
            this.editOffsetLeft.AcceptsReturn = true;
            this.editOffsetLeft.AccessibleDescription = null;
            this.editOffsetLeft.AccessibleName = null;
            resources.ApplyResources(this.editOffsetLeft, "editOffsetLeft");
            this.editOffsetLeft.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetLeft, resources.GetString("editOffsetLeft.Error"));
            this.editOffsetLeft.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetLeft.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetLeft, ((int)(resources.GetObject("editOffsetLeft.IconPadding"))));
            this.editOffsetLeft.Name = "editOffsetLeft";
            this.editOffsetLeft.Leave += new System.EventHandler(this.editors_leave);
            this.editOffsetLeft.Enter += new System.EventHandler(this.edit_enter);
            // 
            // labelLeft
            // 
            this.labelLeft.AccessibleDescription = null;
            this.labelLeft.AccessibleName = null;
            resources.ApplyResources(this.labelLeft, "labelLeft");
            this.errorProvider.SetError(this.labelLeft, resources.GetString("labelLeft.Error"));
            this.labelLeft.Font = null;
            this.errorProvider.SetIconAlignment(this.labelLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelLeft.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelLeft, ((int)(resources.GetObject("labelLeft.IconPadding"))));
            this.labelLeft.Name = "labelLeft";
            // 
            // labelRight
            // 
            this.labelRight.AccessibleDescription = null;
            this.labelRight.AccessibleName = null;
            resources.ApplyResources(this.labelRight, "labelRight");
            this.errorProvider.SetError(this.labelRight, resources.GetString("labelRight.Error"));
            this.labelRight.Font = null;
            this.errorProvider.SetIconAlignment(this.labelRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelRight.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelRight, ((int)(resources.GetObject("labelRight.IconPadding"))));
            this.labelRight.Name = "labelRight";
            // 
            // editOffsetRight
            // 
            this.editOffsetRight.AcceptsReturn = true;
            this.editOffsetRight.AccessibleDescription = null;
            this.editOffsetRight.AccessibleName = null;
            resources.ApplyResources(this.editOffsetRight, "editOffsetRight");
            this.editOffsetRight.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetRight, resources.GetString("editOffsetRight.Error"));
            this.editOffsetRight.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetRight.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetRight, ((int)(resources.GetObject("editOffsetRight.IconPadding"))));
            this.editOffsetRight.Name = "editOffsetRight";
            this.editOffsetRight.Leave += new System.EventHandler(this.editors_leave);
            this.editOffsetRight.Enter += new System.EventHandler(this.edit_enter);
            // 
            // labelTop
            // 
            this.labelTop.AccessibleDescription = null;
            this.labelTop.AccessibleName = null;
            resources.ApplyResources(this.labelTop, "labelTop");
            this.errorProvider.SetError(this.labelTop, resources.GetString("labelTop.Error"));
            this.labelTop.Font = null;
            this.errorProvider.SetIconAlignment(this.labelTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelTop.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelTop, ((int)(resources.GetObject("labelTop.IconPadding"))));
            this.labelTop.Name = "labelTop";
            // 
            // labelBottom
            // 
            this.labelBottom.AccessibleDescription = null;
            this.labelBottom.AccessibleName = null;
            resources.ApplyResources(this.labelBottom, "labelBottom");
            this.errorProvider.SetError(this.labelBottom, resources.GetString("labelBottom.Error"));
            this.labelBottom.Font = null;
            this.errorProvider.SetIconAlignment(this.labelBottom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBottom.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBottom, ((int)(resources.GetObject("labelBottom.IconPadding"))));
            this.labelBottom.Name = "labelBottom";
            // 
            // editOffsetTop
            // 
            this.editOffsetTop.AcceptsReturn = true;
            this.editOffsetTop.AccessibleDescription = null;
            this.editOffsetTop.AccessibleName = null;
            resources.ApplyResources(this.editOffsetTop, "editOffsetTop");
            this.editOffsetTop.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetTop, resources.GetString("editOffsetTop.Error"));
            this.editOffsetTop.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetTop.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetTop, ((int)(resources.GetObject("editOffsetTop.IconPadding"))));
            this.editOffsetTop.Name = "editOffsetTop";
            this.editOffsetTop.Leave += new System.EventHandler(this.editors_leave);
            this.editOffsetTop.Enter += new System.EventHandler(this.edit_enter);
            // 
            // editOffsetBottom
            // 
            this.editOffsetBottom.AcceptsReturn = true;
            this.editOffsetBottom.AccessibleDescription = null;
            this.editOffsetBottom.AccessibleName = null;
            resources.ApplyResources(this.editOffsetBottom, "editOffsetBottom");
            this.editOffsetBottom.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetBottom, resources.GetString("editOffsetBottom.Error"));
            this.editOffsetBottom.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetBottom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetBottom.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetBottom, ((int)(resources.GetObject("editOffsetBottom.IconPadding"))));
            this.editOffsetBottom.Name = "editOffsetBottom";
            this.editOffsetBottom.Leave += new System.EventHandler(this.editors_leave);
            this.editOffsetBottom.Enter += new System.EventHandler(this.edit_enter);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // GapsRectangle
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "GapsRectangle";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
