/*
 * A fixed-size dialog that edits an AutoCodeParam through an embedded ConstCodePartCtrl, working
 * on a separate object. setAutoCodeParam keeps the caller's object and binds the control to a new
 * AutoCodeParam built from it. OK calls copyFrom to bring the working values into the caller's
 * object. Cancel copies the caller's values back into the working object and rebinds the control.
 * Any close saves the prefix file, and each activation syncs the prefix combos with their
 * favourite check boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using fo;
using fo.ui;

namespace AutoCode
{
	public class ConstCodePartForm : Form
	{
		#region 필드
		[Obfuscation(Exclude = true)]
		internal ConstCodePartCtrl constCodePart;

		[Obfuscation(Exclude = true)]
		internal Button butOK;

		[Obfuscation(Exclude = true)]
		internal Button butCancel;

		/// <summary>
		/// The caller's object, returned by getAutoCodeParam; it changes only through OK.
		/// </summary>
		private AutoCodeParam m_globalParam;

		private ToolTip toolTip;
		/// <summary>
		/// Working object bound to the control; edits land here until OK or Cancel.
		/// </summary>
		private AutoCodeParam m_localParam;
		private System.ComponentModel.IContainer components;
		#endregion

		#region 생성자
		//-------------------------------------------------------------------------
		public ConstCodePartForm()
		{
			InitializeComponent();
		}
		#endregion

		#region 소멸자
		//-------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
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

		#region Windows Form 디자이너에서 생성한 코드

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstCodePartForm));
			this.constCodePart = new ConstCodePartCtrl();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// constCodePart
			// 
			resources.ApplyResources(this.constCodePart, "constCodePart");
			this.constCodePart.Name = "constCodePart";
			// 
			// butOK
			// 
			this.butOK.Image = global::AutoCode.Properties.Resource.Check_32x32;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			this.butCancel.Image = global::AutoCode.Properties.Resource.Log_Out_32x32;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.Click += new System.EventHandler(this.butCancel_click);
			// 
			// ConstCodePartForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.constCodePart);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConstCodePartForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		#region 사용자 속성

		/// <summary>
		///	프로젝트 고유 문자열들을 
		/// </summary>
		public virtual AutoCodeParam setPrefixFileName(string fileName)
		{
			constCodePart.setPrefixFileName(fileName);
			constCodePart.fillAutoParam();
			// Here the caller's object becomes the control's own parameter. m_localParam stays
			// unset, and both buttons use it, so setAutoCodeParam must run before the dialog is
			// used.
			m_globalParam = constCodePart.getAutoCodeParam;
			return m_globalParam;
		}

		public virtual void setAutoCodeParam(AutoCodeParam val)
		{
			m_globalParam = val;
			m_localParam = new AutoCodeParam(m_globalParam);
			constCodePart.setParam(m_localParam);
		}

		public virtual AutoCodeParam getAutoCodeParam
		{
			get
			{
				return m_globalParam;
			}
		}
		#endregion

		#region private 함수
		#endregion

		#region 이벤트 핸들러 영역

		/// <summary>
		/// 확인 버튼 Event 처리기.
		/// </summary>
		private void butOK_click(object source, System.EventArgs e)
		{
			m_globalParam.copyFrom(m_localParam);
			// Setting DialogResult on a modal form closes it.
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// 취소 버튼 Event 처리기.
		/// </summary>
		private void butCancel_click(object source, System.EventArgs e)
		{
			m_localParam.copyFrom(m_globalParam);
			// Rebinding makes the control show the restored values if the dialog is shown again.
			constCodePart.setParam(m_localParam);
			DialogResult = DialogResult.Cancel;
		}

		//------------------------------------------------------------------------------
		protected override void OnClosing(CancelEventArgs e)
		{
			// Runs on every close path, including OK, Cancel and the title bar.
			constCodePart.savePrefixFile();
			base.OnClosing(e);
		}

		protected override void OnActivated(EventArgs e)
		{
			// Each prefix combo follows its favourite check box: all, standard, curved, bent and
			// profile in turn.
			constCodePart.cboPrefixIdentical.UseTextChanged = constCodePart.chkFavoriteAll.Checked;
			constCodePart.cboPrefixSmpBoard.UseTextChanged = constCodePart.chkFavoriteStandard.Checked;
			constCodePart.cboPrefixFigBoard.UseTextChanged = constCodePart.chkFavoriteCurved.Checked;
			constCodePart.cboPrefixBendBoard.UseTextChanged = constCodePart.chkFavoriteBent.Checked;
			constCodePart.cboPrefixProfiles.UseTextChanged = constCodePart.chkFavoriteProfile.Checked;
		}
		#endregion
	}
}
