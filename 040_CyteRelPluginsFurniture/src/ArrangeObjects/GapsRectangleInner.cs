/*
 * A WinForms user control edits four offsets (left, right, front, back) stored in an
 * InsertShelfData object. setData must be called first: it keeps the data object and fills the
 * four text boxes either with one shared value or with the separate values. When a text box or the
 * whole control loses focus, editors_leave parses the boxes, writes valid numbers back to the data
 * object and reformats their text. Invalid text gets an error icon and regains focus. The
 * all-equal check box switches the data between shared and separate mode and reloads the texts.
 */
#region Using Directives

using drarebex;
using drarebex.geom.g3D;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

#endregion

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	[ToolboxItem(true)]
	public class GapsRectangleInner : UserControl
	{
		private ErrorProvider errorProvider;
		internal TextBox sizeB;
		internal TextBox sizeA;
		private CheckBox btnBorderLeft;
		private CheckBox btnBorderRight;
		private CheckBox btnBorderBack;
		private CheckBox btnBorderFront;

		/// <summary>
		/// Null until setData runs, yet editors_leave and the check box handler read it, so setData
		/// has to come before any focus or check change.
		/// </summary>
		protected internal InsertShelfData m_data;
		/// <summary>
		/// Holds the number from the last TestValueDouble call. Callers read it right after a true
		/// result, before any other parse can overwrite it.
		/// </summary>
		internal double tst_res;

		private BoxBoundary _box;
		private System.ComponentModel.IContainer components;

		[Browsable(false)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text       = value;
				// The caption is mirrored onto the group box so the frame title follows the
				// control's Text.
				groupBox.Text   = value;
			}
		}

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

		private void ErrorShow( TextBox dlg_ctr, String msg )
		{
			// An empty message clears the icon. Only a non-empty one moves focus to the box and
			// selects its text for retyping.
			errorProvider.SetError( dlg_ctr, msg );
			if( !String.IsNullOrEmpty( msg ) )
			{
				ActiveControl = dlg_ctr;
				dlg_ctr.SelectAll();
			}
		}

		private bool TestValueDouble( TextBox dlg_ctr )
		{
			// Stays empty on success. A FormatException and a NaN result both set the same
			// conversion message, and only an empty message returns true.
			var e = String.Empty;
			try
			{
				tst_res = DigitalParser.ParseDouble( dlg_ctr.Text );
				if( Double.IsNaN( tst_res ) )
				{
					e = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
				}				
			}
			catch( System.FormatException )
			{
				e = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}
			ErrorShow(dlg_ctr, e);
			return e == String.Empty;
		}

		public GapsRectangleInner()
		{
			InitializeComponent();
		}

		public void SetBox(BoxBoundary box)
		{
			_box = box;
		}

		[Obfuscation(Exclude = true)]
		internal GroupBox   groupBox;
		[Obfuscation(Exclude = true)]
		internal TextBox    editOffsetBottom;
		[Obfuscation(Exclude = true)]
		internal TextBox    editOffsetTop;
		[Obfuscation(Exclude = true)]
		internal TextBox    editOffsetRight;
		[Obfuscation(Exclude = true)]
		internal TextBox    editOffsetLeft;
		[Obfuscation(Exclude = true)]
		internal CheckBox   checkBoxAllEqual;

		public virtual void setData(InsertShelfData data)
		{
			m_data = data;
			checkBoxAllEqual.Checked = m_data.offsetAllEqual;
			if( m_data.offsetAllEqual )
			{
				// In shared mode one value fills all four boxes.
				var str = Convert.ToString( m_data.offsetAllValue );
				editOffsetLeft.Text  = str;
				editOffsetRight.Text = str;
				editOffsetTop.Text   = str;
				editOffsetBottom.Text= str;
                // Only the shared branch disables these two boxes, and nothing in this control
                // enables them again.
                sizeA.Enabled = false;
                sizeB.Enabled = false;
			}
			else
			{
				editOffsetLeft.Text  = Convert.ToString( m_data.offsetWallLeft );
				editOffsetRight.Text = Convert.ToString( m_data.offsetWallRight );
				editOffsetTop.Text   = Convert.ToString( m_data.offsetFront );
				editOffsetBottom.Text= Convert.ToString( m_data.offsetBack );
			}
		}

		public virtual void setTextAllEqual( string text )
		{
			checkBoxAllEqual.Text = text;
		}
        #region Form's events handlers

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			// Passing this as the source makes leaving the whole control commit every offset box,
			// not only the one edited last.
			editors_leave(this, e);
		}

        private void edit_enter(object source, EventArgs e)
		{
			if( source is TextBox )
            {
                TextBox   edit = (TextBox)source;
				edit.SelectAll();
			}
		}

		private void editors_leave(object source, EventArgs e)
		{
			GapsRectangleInner inner;
			// A text box's Leave passes the TextBox as source, so the control itself is used then.
			if(source is GapsRectangleInner)
            {
                inner = (GapsRectangleInner)source;
            }
            else
            {
                inner = this;
            }

			// Only the left box is parsed here, and its value is copied to the other three. For
			// example, typing 5 sets offsetAllValue to 5 and all four texts to "5".
			if( m_data.offsetAllEqual )
			{
				if( TestValueDouble(inner.editOffsetLeft) )
				{
					var str = Convert.ToString( tst_res );
					inner.editOffsetLeft.Text = str;
					inner.m_data.offsetAllValue = tst_res;
					inner.editOffsetRight.Text = str;
					inner.editOffsetTop.Text   = str;
					inner.editOffsetBottom.Text= str;
				}
			}
			else
			{
				// Each box is checked on its own. A bad box keeps its old data value and its error
				// icon, while valid boxes are still saved. Focus ends on the last bad box.
				if( TestValueDouble( inner.editOffsetLeft ) )
				{
					inner.m_data.offsetWallLeft = tst_res;
					inner.editOffsetLeft.Text  = Convert.ToString( inner.m_data.offsetWallLeft );
				}
				if( TestValueDouble( inner.editOffsetRight ) )
				{
					inner.m_data.offsetWallRight = tst_res;
					inner.editOffsetRight.Text = Convert.ToString( inner.m_data.offsetWallRight );
				}
				if( TestValueDouble( inner.editOffsetTop ) )
				{
					inner.m_data.offsetFront = tst_res;
					inner.editOffsetTop.Text   = Convert.ToString( inner.m_data.offsetFront );
				}
				if( TestValueDouble( inner.editOffsetBottom ) )
				{
					inner.m_data.offsetBack = tst_res;
					inner.editOffsetBottom.Text= Convert.ToString( inner.m_data.offsetBack );
				}
			}
		}
		#endregion

		private void checkBoxAllEqual_checkedChanged(object source, EventArgs e)
		{
			var is_checked = checkBoxAllEqual.Checked;
			// The mode is written to the data before the texts are reloaded, so a later leave uses
			// the new mode.
			m_data.offsetAllEqual = is_checked;
			
			editOffsetRight.Enabled  = !is_checked;
			editOffsetTop.Enabled    = !is_checked;
			editOffsetBottom.Enabled = !is_checked;
			// The texts are reloaded from the data, not from the boxes, so any unsaved typing is
			// replaced.
			if( is_checked )
			{
				var str = Convert.ToString( m_data.offsetAllValue );
				editOffsetLeft.Text  = str;
				editOffsetRight.Text = str;
				editOffsetTop.Text   = str;
				editOffsetBottom.Text= str;
			}
			else
			{
				editOffsetLeft.Text  = Convert.ToString( m_data.offsetWallLeft );
				editOffsetRight.Text = Convert.ToString( m_data.offsetWallRight );
				editOffsetTop.Text   = Convert.ToString( m_data.offsetFront );
				editOffsetBottom.Text= Convert.ToString( m_data.offsetBack );
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GapsRectangleInner));
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.btnBorderFront = new System.Windows.Forms.CheckBox();
			this.btnBorderBack = new System.Windows.Forms.CheckBox();
			this.btnBorderRight = new System.Windows.Forms.CheckBox();
			this.btnBorderLeft = new System.Windows.Forms.CheckBox();
			this.sizeB = new System.Windows.Forms.TextBox();
			this.sizeA = new System.Windows.Forms.TextBox();
			this.checkBoxAllEqual = new System.Windows.Forms.CheckBox();
			this.editOffsetLeft = new System.Windows.Forms.TextBox();
			this.editOffsetRight = new System.Windows.Forms.TextBox();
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
			this.groupBox.Controls.Add(this.btnBorderFront);
			this.groupBox.Controls.Add(this.btnBorderBack);
			this.groupBox.Controls.Add(this.btnBorderRight);
			this.groupBox.Controls.Add(this.btnBorderLeft);
			this.groupBox.Controls.Add(this.sizeB);
			this.groupBox.Controls.Add(this.sizeA);
			this.groupBox.Controls.Add(this.checkBoxAllEqual);
			this.groupBox.Controls.Add(this.editOffsetLeft);
			this.groupBox.Controls.Add(this.editOffsetRight);
			this.groupBox.Controls.Add(this.editOffsetTop);
			this.groupBox.Controls.Add(this.editOffsetBottom);
			this.errorProvider.SetError(this.groupBox, resources.GetString("groupBox.Error"));
			this.groupBox.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox, ((int)(resources.GetObject("groupBox.IconPadding"))));
			this.groupBox.Name = "groupBox";
			this.groupBox.TabStop = false;
			// 
			// btnBorderFront
			// 
			this.btnBorderFront.AccessibleDescription = null;
			this.btnBorderFront.AccessibleName = null;
			resources.ApplyResources(this.btnBorderFront, "btnBorderFront");
			this.btnBorderFront.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderFront, resources.GetString("btnBorderFront.Error"));
			this.btnBorderFront.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderFront.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderFront, ((int)(resources.GetObject("btnBorderFront.IconPadding"))));
			this.btnBorderFront.Image = ArrangeObjectsImg.BottomBorderArrow;
			this.btnBorderFront.Name = "btnBorderFront";
			this.btnBorderFront.TabStop = false;
			// 
			// btnBorderBack
			// 
			this.btnBorderBack.AccessibleDescription = null;
			this.btnBorderBack.AccessibleName = null;
			resources.ApplyResources(this.btnBorderBack, "btnBorderBack");
			this.btnBorderBack.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderBack, resources.GetString("btnBorderBack.Error"));
			this.btnBorderBack.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderBack.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderBack, ((int)(resources.GetObject("btnBorderBack.IconPadding"))));
			this.btnBorderBack.Image = ArrangeObjectsImg.TopBorderArrow;
			this.btnBorderBack.Name = "btnBorderBack";
			this.btnBorderBack.TabStop = false;
			// 
			// btnBorderRight
			// 
			this.btnBorderRight.AccessibleDescription = null;
			this.btnBorderRight.AccessibleName = null;
			resources.ApplyResources(this.btnBorderRight, "btnBorderRight");
			this.btnBorderRight.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderRight, resources.GetString("btnBorderRight.Error"));
			this.btnBorderRight.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderRight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderRight, ((int)(resources.GetObject("btnBorderRight.IconPadding"))));
			this.btnBorderRight.Image = ArrangeObjectsImg.RightBorderArrow;
			this.btnBorderRight.Name = "btnBorderRight";
			this.btnBorderRight.TabStop = false;
			// 
			// btnBorderLeft
			// 
			this.btnBorderLeft.AccessibleDescription = null;
			this.btnBorderLeft.AccessibleName = null;
			resources.ApplyResources(this.btnBorderLeft, "btnBorderLeft");
			this.btnBorderLeft.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderLeft, resources.GetString("btnBorderLeft.Error"));
			this.btnBorderLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderLeft, ((int)(resources.GetObject("btnBorderLeft.IconPadding"))));
			this.btnBorderLeft.Image = ArrangeObjectsImg.LeftBorderArrow;
			this.btnBorderLeft.Name = "btnBorderLeft";
			this.btnBorderLeft.TabStop = false;
			// 
			// sizeB
			// 
			this.sizeB.AcceptsReturn = true;
			this.sizeB.AccessibleDescription = null;
			this.sizeB.AccessibleName = null;
			resources.ApplyResources(this.sizeB, "sizeB");
			this.sizeB.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeB, resources.GetString("sizeB.Error"));
			this.errorProvider.SetIconAlignment(this.sizeB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeB.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.sizeB, ((int)(resources.GetObject("sizeB.IconPadding"))));
			this.sizeB.Name = "sizeB";
			// 
			// sizeA
			// 
			this.sizeA.AcceptsReturn = true;
			this.sizeA.AccessibleDescription = null;
			this.sizeA.AccessibleName = null;
			resources.ApplyResources(this.sizeA, "sizeA");
			this.sizeA.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeA, resources.GetString("sizeA.Error"));
			this.errorProvider.SetIconAlignment(this.sizeA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeA.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.sizeA, ((int)(resources.GetObject("sizeA.IconPadding"))));
			this.sizeA.Name = "sizeA";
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
			// GapsRectangleInner
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox);
			this.errorProvider.SetError(this, resources.GetString("$this.Error"));
			this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
			this.Name = "GapsRectangleInner";
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
