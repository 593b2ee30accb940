/*
 * Shows a Windows Forms common dialog by running ShowDialog on a new single-threaded apartment
 * thread, which such dialogs need, and blocking the caller until it closes. The result is kept in
 * m_dialogResult, which is set by the worker thread, or to Cancel for a null dialog, and is
 * returned and exposed through DialogResult.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Remoting.Messaging;

namespace drarebex.ui
{
	/// <summary>
	/// Essential CommonDlog wrapper class
	/// </summary>
	public class CommonDialogMTA
	{		
		
		#region Class members

		DialogResult m_dialogResult;
		Form m_parent;

		Thread threadDialog;		

		#endregion

		public System.Windows.Forms.Form Parent
		{
			get{ return m_parent; }
			set{ m_parent = value;}
		}

		public DialogResult DialogResult { get{ return m_dialogResult; }}

		private void ShowModal(Object data)
		{
			CommonDialog dialog = (CommonDialog) data;
			
			m_dialogResult = dialog.ShowDialog();
		}

		/// <summary>
		/// Shows the dialog instance in a seperate thread
		/// </summary>
		/// <param name="fileDialog">Fully instantiated dialog instance</param>
		public DialogResult ShowDialog(CommonDialog fileDialog)
		{
			if(fileDialog != null)
			{  
				threadDialog = new Thread(new ParameterizedThreadStart(ShowModal));
				threadDialog.SetApartmentState(ApartmentState.STA);
				threadDialog.Start(fileDialog);
				threadDialog.Join();
			}
			else
				m_dialogResult = System.Windows.Forms.DialogResult.Cancel;

			return m_dialogResult;
		}
	}
}
