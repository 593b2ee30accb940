/*
 * Runs an editor dialog for multiline drawing text and keeps a MultiLineText object in step with
 * the edit box and with the font, direction, alignment and option controls. The constructor builds
 * the controls, loads the option dialog and copies the text object's settings into the form, then
 * starts an untitled document. New, open and save go through createNewDoc, openFile and saveFile.
 * These share m_saved, _filename and name to decide when to prompt and what caption to show.
 * Actions that need the drawing set DialogResult and ResultState and close, leaving ResultState
 * for the showing code to read. Closing writes the font and layout settings back to
 * MuliLine.Default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using drarebex.geom.g3D;
using static SupportClass;

namespace CyteRel.Plugins.ESKD.MultiLineText
{
	/// <summary>
	/// Through CreateObjects it builds one drawing object from the edited text and returns that
	/// object's identifier.
	/// </summary>
	public class MultiLineMainWind : Form, drarebex.util.editor.ICreateObjectsToInsert
	{
		#region Constructor
		public MultiLineMainWind()
		{
			// InitializeComponent must run first, because setLanguage, setMLTextToForm and
			// setAlign all touch controls it creates.
			InitializeComponent();
			setLanguage();

			// _MLText must exist before setMLTextToForm and setAlign, which read and write its
			// font and alignment.
			_MLText = new MultiLineText();
			fontP = new FontParamForm();
			// Owned dialogs stay above this form and minimize with it.
			fontP.Owner = this;
			optF = new OptionForm();
			optF.Owner = this;

			m_BasePointsSetList = null;
			// Both states start at OK, so OnShown pastes nothing and butOk gets the plain OK
			// tooltip unless ResultState is changed before the form is shown.
			m_resultStateOld = m_resultState = MTextResultState.OK;
			optF.setParameters();
			// Needs fontP already created, because setMLTextToForm hands the text's font to it.
			setMLTextToForm();

			// _align still holds its default, Left, so setAlign first unchecks the left controls
			// and then checks them again.
			setAlign(HorizontalAlignment.Left);
			// m_saved is still true here, so no save prompt appears and the editor simply starts
			// empty and untitled.
			createNewDoc(null);
		}
		#endregion

		#region Properties
		private MultiLineText _MLText;

		/// <summary>
		/// Graphics Data. Text and parameters.
		/// </summary>
		public MultiLineText MLText
		{
			get
			{
				// Each read copies the edit box into the text object, so callers get the text as
				// currently typed.
				_MLText.Text = edtData.Text;
				return _MLText;
			}
			set
			{
				// A null value is ignored and the previous text object stays in use.
				if (value == null) return;
				_MLText = value;
				edtData.Text = _MLText.Text;
				// Pushes the new object's font, italic and direction into the controls after its
				// text is shown.
				setMLTextToForm();
			}
		}

		/// <summary>
		/// Text that OnShown puts on the clipboard and pastes into the editor when ResultState is
		/// SelectToAdd.
		/// </summary>
		private string m_textToPasted;

		public string TextToPasted
		{
			get { return m_textToPasted; }
			set { m_textToPasted = value; }
		}


		public string LayerName
		{
			get { return MultiLineTextStrings.PNL_Group; }
		}

		public bool TextSaved
		{
			get { return m_saved; }
			set { m_saved = value; }
		}

		/// <summary>
		/// Current alignment; setAlign reads it to know which button and menu item to uncheck
		/// before applying a new value.
		/// </summary>
		HorizontalAlignment _align;

		/// <summary>
		/// State handed back when the form closes; set by the closing actions and by butOk_Click.
		/// </summary>
		MTextResultState m_resultState;

		internal MTextResultState ResultState
		{
			get
			{
				return m_resultState;
			}
			set
			{
				m_resultState=value;
			}
		}

		FontParamForm fontP;
		OptionForm optF;

		drarebex.geom.g3D.PointsLayersList m_BasePointsSetList;

		public drarebex.geom.g3D.PointsLayersList BasePointsSetList
		{
			get { return m_BasePointsSetList; }
			set { m_BasePointsSetList = value; }
		}

		/// <summary>
		/// Read by createMultiLineText to choose between SelectToEdit and OK; cleared when
		/// createNewDoc unmarks a drawing object.
		/// </summary>
		bool _change;
		/// <summary>
		/// Saved copy of the state, restored by OnShown after a pending paste.
		/// </summary>
		MTextResultState m_resultStateOld;
		#endregion

		#region Variables

		/// <summary>
		/// Caption prefix, set by setLanguage to the title followed by "- ", with the document name
		/// appended.
		/// </summary>
		string header = String.Empty;
		string headerMes = MultiLineTextStrings.ID_NAME;
		string mes1 = MultiLineTextStrings.ID_FILEMES_FIRST;
		string mes2 = MultiLineTextStrings.ID_FILEMES_SECOND;
		string mes3 = MultiLineTextStrings.ID_FILEMES_THIRD;
		string title = String.Empty;
		string _filename = String.Empty;
		/// <summary>
		/// Document name shown in the caption and inside the unsaved-changes prompt.
		/// </summary>
		string name = MultiLineTextStrings.UNTITLED;
		/// <summary>
		/// True while there are no unsaved edits; cleared by TextChanged and by addString, set
		/// after a new, open or successful save.
		/// </summary>
		bool m_saved = true;
		File file;

		/// <summary>
		/// Identifier of a marked drawing object, or -1 for none, kept as a one-element array so it
		/// can be passed straight to objectUnMark.
		/// </summary>
		int[] rectID = new int[] { -1 };

		#endregion

		#region Methods

		void setLanguage()
		{
			title = MultiLineTextStrings.ID_NAME;
			header = title + "- ";
			this.Text = MultiLineTextStrings.ID_MT_CAP;
		}

		/// <summary>
		/// Writes the form parameters to the initialization file
		/// </summary>
		void writeINI()
		{
			// Copies the font, tab and block-width values into the MuliLine.Default settings; Save
			// then persists them.
			MuliLine.Default.FontName = _MLText.FontProperty.fontName;
			MuliLine.Default.FontHeight = _MLText.FontProperty.fontHeight;
			MuliLine.Default.FontWidth = _MLText.FontProperty.fontWidth;
			MuliLine.Default.FontLineWidth = _MLText.FontProperty.fontLineWidth;
			MuliLine.Default.FontRotate = _MLText.FontProperty.fontRotate;
			MuliLine.Default.FontItalic = _MLText.FontProperty.fontItalic;
			MuliLine.Default.TabSpaces = _MLText.TabSpaces;
			MuliLine.Default.TextBlockWidth = _MLText.TextBlockWidth;
			MuliLine.Default.Save();
		}

		/// <summary>
		/// Puts the text properties of a given MText into the dialog controls
		/// </summary>
		void setMLTextToForm()
		{
			// Any fontItalic below 1e-07, including zero and negative values, leaves the box
			// unchecked. If the checked state changes, CheckedChanged runs OnItalic, which
			// rewrites fontItalic as ITAL_DEG or 0.
			chkFontItal.Checked = _MLText.FontProperty.fontItalic >= 1e-07;
			RadioButton rBut = rbtTextNormal;
			// Rotations are sorted into three bands against M_Pi_4, and OnTextDirection then snaps
			// them. For example, a rotation sorted as up is replaced by exactly Math.PI / 2.
			if (Math.Abs(_MLText.FontProperty.fontRotate) < drarebex.geom.Const.M_Pi_4)
			{
				rBut = rbtTextNormal;
			}
			else
			{
				if (_MLText.FontProperty.fontRotate >= drarebex.geom.Const.M_Pi_4)
				{
					rBut = rbtTextUp;
				}
				else if (_MLText.FontProperty.fontRotate <= -drarebex.geom.Const.M_Pi_4)
				{
					rBut = rbtTextDown;
				}
			}
			// Calls the radio handler directly with the chosen button as sender, so the checks and
			// the stored rotation are set the same way as by a click.
			OnTextDirection(rBut, EventArgs.Empty);
			// The dialog gets the text's font first and the text then takes the dialog's copy
			// back. Reversing these two would overwrite the text's font with whatever the dialog
			// held before.
			fontP.setFontParameters(_MLText.FontProperty);
			_MLText.FontProperty = fontP.FontParameters;
		}

		/// <summary>
		/// Inserts text at the current position of the input cursor.
		/// </summary>
		/// <param name="data">String to insert</param>
		void addString(string data)
		{
			// Paste(string) replaces the current selection, or inserts at the caret when nothing
			// is selected.
			edtData.Paste(data);

			m_saved = false;
		}

		/// <summary>
		/// Writes a text string to a dwg drawing.
		/// </summary>
		/// <returns>Integer array with single object identifier</returns>
		public int[] CreateObjects()
		{
			// Syncs the text first, because _MLText.Text is not otherwise updated from the edit
			// box.
			_MLText.Text = edtData.Text;

			double[] r = { 0, 0, 0 };
			// Reset before createMultiLineText is given the zero point r.
			bCAD4.bCAD.setTformIdentity();

			int[] ret;
			int[] id = new int[] { _MLText.createMultiLineText(r) };
			ret = id;
			return ret;
		}

		/// <summary>
		/// Show font parameters dialog
		/// </summary>
		void getFontParam()
		{
			// On OK the text takes the dialog's font. Otherwise the dialog is reloaded from the
			// text, so cancelled edits do not reappear when it is next opened.
			if (fontP.ShowDialog() == DialogResult.OK)
			{
				_MLText.FontProperty = fontP.FontParameters;
			}
			else
			{
				fontP.setFontParameters(_MLText.FontProperty);
			}
		}

		/// <summary>
		/// Create a new multiline text
		/// </summary>
		/// <param name="newText">Set text string to a new text if not 0</param>
		/// <returns></returns>
		DialogResult createNewDoc(string newText)
		{
			// res1 stays No when nothing is unsaved, so no prompt is shown. res2 stays OK unless a
			// requested save fails or is cancelled.
			DialogResult res1 = DialogResult.No;
			DialogResult res2 = DialogResult.OK;
			if (!m_saved)
			{
				res1 = MessageBox.Show(this,mes1 + name + mes2,
				                       headerMes,MessageBoxButtons.YesNoCancel,
				                       MessageBoxIcon.Exclamation);
				if(res1 == DialogResult.Cancel)
				{
					return res1;
				}
				if(res1 == DialogResult.Yes)
				{
					// saveFile returns Cancel for empty text, a cancelled file choice or a write
					// error. In those cases the current document is kept.
					res2 = saveFile(mnuF_Save.Text);
				}
			}

			if (res2 != DialogResult.Cancel)
			{
				name = MultiLineTextStrings.DOC_UNTITLED;
				edtData.Text = newText;
				this.Text = header + name;
				_filename = String.Empty;
				// Must follow the text assignment, because setting edtData.Text can raise
				// TextChanged, whose handler clears m_saved.
				m_saved = true;

				// Releases the mark on a drawing object if one is held, then forgets its
				// identifier.
				if (rectID[0] != -1)
				{
					bCAD4.bCAD.objectUnMark(rectID);
					rectID[0] = -1;
					_change = false;
				}
			}

			// Returns the answer to the save prompt, or No when no prompt was shown, not the
			// outcome of the save.
			return res1;
		}

		/// <summary>
		/// Open form dialog to open a form.
		/// </summary>
		void openFile()
		{
			DialogResult result1 = DialogResult.No;
			DialogResult result2 = DialogResult.OK;
			if (!m_saved)
			{
				// Same unsaved-changes prompt as createNewDoc, but captioned with the title field.
				result1 = MessageBox.Show(this,mes1 + name + mes2,
				                          title,MessageBoxButtons.YesNoCancel,
				                          MessageBoxIcon.Exclamation);

			}
			if(result1 == DialogResult.Cancel)
			{
				return;
			}
			if(result1 == DialogResult.Yes)
			{
				result2 = saveFile(mnuF_Save.Text);
			}
			if (result2 != DialogResult.Cancel)
			{
				string defaultExt = String.Empty;
				string filter = String.Empty;
				fo.FileSelector dlgFile =
					new fo.FileSelector(defaultExt,filter, title, 3,true);

				// _filename is overwritten before the empty check, so cancelling the selector
				// leaves _filename empty.
				_filename = dlgFile.SelectFile();
				Activate();

				if (String.IsNullOrEmpty(_filename)) return;

				file = File.OpenRead(_filename);
				name = System.IO.Path.GetFileName(_filename);
				// Reads the whole file as ANSI characters, with the length cast to int.
				edtData.Text = file.ReadStringCharsAnsi((int)file.Length);
				file.Close();
				this.Text = header + name;
				// Set after the text assignment, so the TextChanged raised by loading does not
				// leave the document marked as changed.
				m_saved = true;
			}
		}

		/// <summary>
		/// Dialog to save a file
		/// </summary>
		/// <param name="title"></param>
		/// <returns></returns>
		DialogResult saveFile(string title)
		{
			// The result stays Cancel unless the write completes. m_saved is then also left as it
			// was.
			DialogResult result = DialogResult.Cancel;
			if (edtData.Text.Length == 0)
			{
				MessageBox.Show(this,mes3,headerMes,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return result;
			}

			// Only asks for a path when none is known yet. The title parameter, not the field of
			// the same name, becomes the selector caption.
			if (String.IsNullOrEmpty(_filename))
			{
				string defaultExt = String.Empty;
				string filter = String.Empty;
				fo.FileSelector dlgFile =
					new fo.FileSelector(defaultExt,filter, title, 3,false);

				string fullFilePath = dlgFile.SelectFile();
				if (!String.IsNullOrEmpty(fullFilePath))
				{
					_filename = fullFilePath;
				}
				else return result;
			}

			try
			{
				file = File.Create(_filename);
				file.writeStringCharsAnsi(edtData.Text);
				name = System.IO.Path.GetFileName(_filename);
				this.Text = header + name;
				file.Close();
				m_saved = true;
				result = DialogResult.OK;
			}
			catch (Exception)
			{
				return DialogResult.Cancel;
			}
			return result;
		}

		/// <summary>
		/// Dialog for selecting a file name when saving under a new name
		/// </summary>
		void saveFileAs()
		{
			// Clears _filename so saveFile must ask for a path. The old name is restored when
			// m_saved is still false afterwards.
			String save_filename = String.Empty;
			if (!String.IsNullOrEmpty(_filename))
			{
				save_filename = String.Copy(_filename);
				_filename = String.Empty;
			}

			saveFile(mnuF_SaveAs.Text);
			if (!m_saved)
			{
				_filename = save_filename;
			}
		}
		
		/// <summary>
		/// Fills the text editor window with a string from the drawing
		/// </summary>
		void readStringsFromDrawing()
		{
			// These actions do not touch the drawing themselves; each closes the form with OK and
			// a ResultState naming the next step.
			DialogResult = DialogResult.OK;
			ResultState = MTextResultState.SelectToAdd;
			Close();
		}
		void editObjectFromDrawing()
		{
			DialogResult = DialogResult.OK;
			ResultState = MTextResultState.SelectToEdit;
			Close();
		}

		void copyObjectTextToClipboard()
		{
			DialogResult = DialogResult.OK;
			// Remembers the current state so OnShown can restore it after pasting the text that
			// comes back.
			m_resultStateOld = ResultState;
			ResultState = MTextResultState.SelectToAdd;
			Close();
		}

		/// <summary>
		/// Create a text string in drawing
		/// </summary>
		void createMultiLineText()
		{
			String text = edtData.Text;

			// A pending change closes as SelectToEdit; otherwise the form closes with a plain OK.
			if (_change)
			{
				DialogResult = DialogResult.OK;
				ResultState = MTextResultState.SelectToEdit;
			}
			else
			{
				DialogResult = DialogResult.OK;
				ResultState = MTextResultState.OK;
			}
			Close();
		}

		/// <summary>
		/// Set check symbol for button and menu item
		/// </summary>
		/// <param name="but"></param>
		/// <param name="mnu"></param>
		/// <param name="check"></param>
		void setCheck(RadioButton but, MenuItem mnu, bool check)
		{
			but.Checked = check;
			mnu.Checked = check;
		}

		/// <summary>
		/// Change alignment
		/// </summary>
		/// <param name="value">Alignment</param>
		void setAlign(HorizontalAlignment value)
		{
			// First unchecks the controls for the old alignment, then checks those for the new one
			// and maps it to the text's Align value.
			switch(_align)
			{
				case HorizontalAlignment.Left:
					setCheck(rbtAlignLeft,mnuP_Left,false);
					break;
				case HorizontalAlignment.Center:
					setCheck(rbtAlignCenter,mnuP_Center,false);
					break;
				case HorizontalAlignment.Right:
					setCheck(rbtAlignRight,mnuP_Right,false);
					break;
			}
			_align=value;
			switch(_align)
			{
				case HorizontalAlignment.Left:
					setCheck(rbtAlignLeft,mnuP_Left,true);
					_MLText.TextAlign=Align.LEFTALIGN;
					break;
				case HorizontalAlignment.Center:
					setCheck(rbtAlignCenter,mnuP_Center,true);
					_MLText.TextAlign=Align.CENTERALIGN;
					break;
				case HorizontalAlignment.Right:
					setCheck(rbtAlignRight,mnuP_Right,true);
					_MLText.TextAlign=Align.RIGHTALIGN;
					break;
			}

			// The edit box mirrors the chosen alignment, and focus goes back to it so typing can
			// continue.
			edtData.TextAlign=value;
			edtData.Focus();
		}
		void mnuP_Left_click(object source,EventArgs e)
		{
			setAlign(HorizontalAlignment.Left);
		}
		void mnuP_Center_click(object source,EventArgs e)
		{
			setAlign(HorizontalAlignment.Center);
		}
		void mnuP_Right_click(object source,EventArgs e)
		{
			setAlign(HorizontalAlignment.Right);
		}
		void mnuP_Font_click(object source,EventArgs e)
		{
			getFontParam();
		}

		void mnuP_Options_click(object source,EventArgs e)
		{
			if(optF.ShowDialog()==DialogResult.OK)
			{
				// On OK the width and tab count are copied into the text object. On cancel,
				// setParameters restores the dialog's fields.
				_MLText.TextBlockWidth=optF.TextWidth;
				_MLText.TabSpaces=optF.SpacesCount;
			}
			else
			{
				optF.setParameters();
			}
		}
		void mnuF_New_click(object source,EventArgs e)
		{
			createNewDoc(null);
		}
		void mnuF_Open_click(object source,EventArgs e)
		{
			openFile();
		}
		void mnuF_Save_click(object source,EventArgs e)
		{
			saveFile(mnuF_Save.Text);
		}
		void mnuF_SaveAs_click(object source,EventArgs e)
		{
			saveFileAs();
		}
		void mnuF_Draw_click(object source,EventArgs e)
		{
			createMultiLineText();
		}
		void mnuF_FromDrawing_click(object source,EventArgs e)
		{
			readStringsFromDrawing();
		}
		void mnuF_Exit_click(object source,EventArgs e)
		{
			Close();
		}
		void mnuEdit_popup(object source,EventArgs e)
		{
			bool undo=false;
			bool sel=false;
			bool paste=false;
			const int EM_CANUNDO=0x00C6;
			// EM_CANUNDO asks the edit control whether it holds an undoable action. A nonzero
			// reply enables Undo.
			int res=Win32Api.User32.SendMessage(edtData.Handle.ToInt32(),EM_CANUNDO,0,0);
			if(res > 0)
			{
				undo=true;
			}
			// True exactly when SelectionLength is nonzero.
			if(edtData.SelectionStart != (edtData.SelectionStart+edtData.SelectionLength))
			{
				sel=true;
			}

			// Paste is offered only when the clipboard read through bCAD returns non-empty text.
			string mtext=bCAD4.bCAD.getClipboardText();
			if(!String.IsNullOrEmpty(mtext))
			{
				paste=true;
			}

			mnuE_Undo.Enabled=undo;
			mnuE_Cut.Enabled=sel;
			mnuE_Copy.Enabled=sel;
			mnuE_Past.Enabled=paste;
			mnuE_Delete.Enabled=sel;
		}
		void mnuE_Undo_click(object source,EventArgs e)
		{
			edtData.Undo();
			// Cut and copy are enabled after any undo, whether or not a selection remains.
			btnCut.Enabled=true;
			btnCopy.Enabled=true;
		}
		void mnuE_Cut_click(object source,EventArgs e)
		{
			edtData.Cut();
			btnPaste.Enabled=true;
		}
		void mnuE_Copy_click(object source,EventArgs e)
		{
			edtData.Copy();
			btnPaste.Enabled=true;
		}
		void mnuE_Past_click(object source,EventArgs e)
		{
			edtData.Paste();
		}
		void mnuE_Delete_click(object source,EventArgs e)
		{
			// WM_CLEAR deletes the selection in the edit control. Nothing is selected afterwards,
			// so cut and copy are disabled.
			const int WM_CLEAR=0x0303;
			Win32Api.User32.SendMessage(edtData.Handle.ToInt32(),WM_CLEAR,0,0);
			btnCut.Enabled=false;
			btnCopy.Enabled=false;
		}
		void mnuE_SelAll_click(object source,EventArgs e)
		{
			edtData.SelectAll();
			// With empty text nothing is selected, so the buttons stay as they were.
			if(edtData.Text.Length > 0)
			{
				btnCut.Enabled=true;
				btnCopy.Enabled=true;
			}
		}
		void edtData_textChanged(object source,EventArgs e)
		{
			// Any edit marks the document unsaved. The buttons are switched only when their state
			// must change, and OK is allowed only for non-empty text.
			m_saved=false;
			bool act = false;
			if(edtData.SelectionStart != (edtData.SelectionStart+edtData.SelectionLength))
			{
				act=true;
				if(!btnCut.Enabled)
				{
					btnCut.Enabled=act;
					btnCopy.Enabled=act;
				}
			}
			else if(btnCut.Enabled)
			{
				btnCut.Enabled=act;
				btnCopy.Enabled=act;
			}
			butOk.Enabled=(edtData.Text.Length > 0);
		}
		/// <summary>
		/// Wired to both KeyDown and KeyUp of the form with KeyPreview on, so keyboard selection
		/// updates cut and copy.
		/// </summary>
		void edtData_keyDown(object source,KeyEventArgs e)
		{
			bool act = false;
			if(edtData.SelectionStart != (edtData.SelectionStart+edtData.SelectionLength))
			{
				act=true;
				if(!btnCut.Enabled)
				{
					btnCut.Enabled=act;
					btnCopy.Enabled=act;
				}
			}
			else if(btnCut.Enabled)
			{
				btnCut.Enabled=act;
				btnCopy.Enabled=act;
			}
		}
		/// <summary>
		/// Keeps cut and copy in step while a selection is dragged with the mouse.
		/// </summary>
		void edtData_mouseMove(object source,MouseEventArgs e)
		{
			bool act = false;
			if(edtData.SelectionStart != (edtData.SelectionStart+edtData.SelectionLength))
			{
				act=true;
				if(!btnCut.Enabled)
				{
					btnCut.Enabled=act;
					btnCopy.Enabled=act;
				}
			}
			else if(btnCut.Enabled)
			{
				btnCut.Enabled=act;
				btnCopy.Enabled=act;
			}
		}

		#endregion

		#region Overrides

		protected override void OnShown(EventArgs e)
		{
			// For SelectToAdd with pending text, the text replaces the clipboard content, is
			// pasted at the caret, and the state saved in m_resultStateOld is restored.
			switch (ResultState)
			{
				case MTextResultState.SelectToAdd:
					if (m_textToPasted != null)
					{
						bCAD4.bCAD.setClipboardText(m_textToPasted);
						edtData.Paste();
						btnPaste.Enabled = true;
						ResultState = m_resultStateOld;
					}
					break;
				default:
					break;
			}
			// The OK button's tooltip tells the user whether closing will change an existing
			// object or give a plain OK.
			if (ResultState == MTextResultState.SelectToEdit)
			{
				toolTip.SetToolTip(butOk, MultiLineTextStrings.ID_CHANGE);
			}
			else
			{
				toolTip.SetToolTip(butOk, MultiLineTextStrings.ID_OK);
			}
			base.OnShown(e);
		}

		protected override void OnActivated(EventArgs e)
		{
			// Re-reads the selection and clipboard each time the form is activated, because the
			// clipboard may have changed while another window was active.
			base.OnActivated(e);
			bool act = false;
			bool past = false;
			if(edtData.SelectionStart != (edtData.SelectionStart+edtData.SelectionLength))
			{
				act=true;
			}

			string mText=bCAD4.bCAD.getClipboardText();
			if(!String.IsNullOrEmpty(mText))
			{
				past=true;
			}

			btnCut.Enabled=act;
			btnCopy.Enabled=act;
			btnPaste.Enabled=past;

			ActiveControl = edtData;
			
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// When closing by cancel or for editing with unsaved, non-empty text, createNewDoc
			// runs with that same text. The user is asked to save, and unless they cancel, the
			// text stays as an untitled, saved document.
			if (DialogResult == DialogResult.Cancel
			    || (DialogResult == DialogResult.OK && ResultState == MTextResultState.SelectToEdit))
			{
				if (!m_saved && edtData.Text.Length > 0)
				{
					createNewDoc(edtData.Text);
				}
			}

			// Settings are written on every close, whatever the result.
			writeINI();
			if (rectID[0] != -1)
			{
				bCAD4.bCAD.objectUnMark(rectID);
			}
			base.OnClosed(e);
		}

		void mnuHelp_click(object source, EventArgs e)
		{
			Help.ShowHelp(this, @"Support\MultiLineText.chm");
		}

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;


		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiLineMainWind));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuF_New = new System.Windows.Forms.MenuItem();
			this.mnuF_Open = new System.Windows.Forms.MenuItem();
			this.mnuF_Save = new System.Windows.Forms.MenuItem();
			this.mnuF_SaveAs = new System.Windows.Forms.MenuItem();
			this.mnuSep1 = new System.Windows.Forms.MenuItem();
			this.mnuF_Draw = new System.Windows.Forms.MenuItem();
			this.mnuF_FromDrawing = new System.Windows.Forms.MenuItem();
			this.mnuSep2 = new System.Windows.Forms.MenuItem();
			this.mnuF_Exit = new System.Windows.Forms.MenuItem();
			this.mnuEdit = new System.Windows.Forms.MenuItem();
			this.mnuE_Undo = new System.Windows.Forms.MenuItem();
			this.mnuSep3 = new System.Windows.Forms.MenuItem();
			this.mnuE_Cut = new System.Windows.Forms.MenuItem();
			this.mnuE_Copy = new System.Windows.Forms.MenuItem();
			this.mnuE_Past = new System.Windows.Forms.MenuItem();
			this.mnuE_Delete = new System.Windows.Forms.MenuItem();
			this.mnuSep4 = new System.Windows.Forms.MenuItem();
			this.mnuE_SelAll = new System.Windows.Forms.MenuItem();
			this.mnuPropertes = new System.Windows.Forms.MenuItem();
			this.mnuP_Font = new System.Windows.Forms.MenuItem();
			this.mnuP_Options = new System.Windows.Forms.MenuItem();
			this.mnuSep5 = new System.Windows.Forms.MenuItem();
			this.mnuP_Left = new System.Windows.Forms.MenuItem();
			this.mnuP_Center = new System.Windows.Forms.MenuItem();
			this.mnuP_Right = new System.Windows.Forms.MenuItem();
			this.mnuP_DownIn = new System.Windows.Forms.MenuItem();
			this.mnuP_UpIn = new System.Windows.Forms.MenuItem();
			this.mnuSymbol = new System.Windows.Forms.MenuItem();
			this.mnuS_Diameter = new System.Windows.Forms.MenuItem();
			this.mnuS_Roughness = new System.Windows.Forms.MenuItem();
			this.mnuS_PlusMin = new System.Windows.Forms.MenuItem();
			this.mnuS_Degree = new System.Windows.Forms.MenuItem();
			this.mnuS_Backslash = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.edtData = new System.Windows.Forms.TextBox();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.rbtTextDown = new System.Windows.Forms.RadioButton();
			this.rbtTextUp = new System.Windows.Forms.RadioButton();
			this.rbtTextNormal = new System.Windows.Forms.RadioButton();
			this.chkFontItal = new System.Windows.Forms.CheckBox();
			this.rbtAlignRight = new System.Windows.Forms.RadioButton();
			this.rbtAlignCenter = new System.Windows.Forms.RadioButton();
			this.rbtAlignLeft = new System.Windows.Forms.RadioButton();
			this.btnBackslash = new System.Windows.Forms.Button();
			this.btnDegres = new System.Windows.Forms.Button();
			this.btnPlusMinus = new System.Windows.Forms.Button();
			this.btnRoughness = new System.Windows.Forms.Button();
			this.btnDiameter = new System.Windows.Forms.Button();
			this.btnFontSelect = new System.Windows.Forms.Button();
			this.btnPaste = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnCut = new System.Windows.Forms.Button();
			this.btnFromBcad = new System.Windows.Forms.Button();
			this.btnToClipboard = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuFile,
									this.mnuEdit,
									this.mnuPropertes,
									this.mnuSymbol,
									this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuF_New,
									this.mnuF_Open,
									this.mnuF_Save,
									this.mnuF_SaveAs,
									this.mnuSep1,
									this.mnuF_Draw,
									this.mnuF_FromDrawing,
									this.mnuSep2,
									this.mnuF_Exit});
			resources.ApplyResources(this.mnuFile, "mnuFile");
			// 
			// mnuF_New
			// 
			this.mnuF_New.Index = 0;
			this.mnuF_New.MergeOrder = 4;
			resources.ApplyResources(this.mnuF_New, "mnuF_New");
			this.mnuF_New.Click += new System.EventHandler(this.mnuF_New_click);
			// 
			// mnuF_Open
			// 
			this.mnuF_Open.Index = 1;
			this.mnuF_Open.MergeOrder = 5;
			resources.ApplyResources(this.mnuF_Open, "mnuF_Open");
			this.mnuF_Open.Click += new System.EventHandler(this.mnuF_Open_click);
			// 
			// mnuF_Save
			// 
			this.mnuF_Save.Index = 2;
			this.mnuF_Save.MergeOrder = 6;
			resources.ApplyResources(this.mnuF_Save, "mnuF_Save");
			this.mnuF_Save.Click += new System.EventHandler(this.mnuF_Save_click);
			// 
			// mnuF_SaveAs
			// 
			this.mnuF_SaveAs.Index = 3;
			this.mnuF_SaveAs.MergeOrder = 7;
			resources.ApplyResources(this.mnuF_SaveAs, "mnuF_SaveAs");
			this.mnuF_SaveAs.Click += new System.EventHandler(this.mnuF_SaveAs_click);
			// 
			// mnuSep1
			// 
			this.mnuSep1.Index = 4;
			resources.ApplyResources(this.mnuSep1, "mnuSep1");
			// 
			// mnuF_Draw
			// 
			this.mnuF_Draw.Index = 5;
			this.mnuF_Draw.MergeOrder = 8;
			resources.ApplyResources(this.mnuF_Draw, "mnuF_Draw");
			this.mnuF_Draw.Click += new System.EventHandler(this.mnuF_Draw_click);
			// 
			// mnuF_FromDrawing
			// 
			this.mnuF_FromDrawing.Index = 6;
			resources.ApplyResources(this.mnuF_FromDrawing, "mnuF_FromDrawing");
			this.mnuF_FromDrawing.Click += new System.EventHandler(this.mnuF_FromDrawing_click);
			// 
			// mnuSep2
			// 
			this.mnuSep2.Index = 7;
			resources.ApplyResources(this.mnuSep2, "mnuSep2");
			// 
			// mnuF_Exit
			// 
			this.mnuF_Exit.Index = 8;
			this.mnuF_Exit.MergeOrder = 9;
			resources.ApplyResources(this.mnuF_Exit, "mnuF_Exit");
			this.mnuF_Exit.Click += new System.EventHandler(this.mnuF_Exit_click);
			// 
			// mnuEdit
			// 
			this.mnuEdit.Index = 1;
			this.mnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuE_Undo,
									this.mnuSep3,
									this.mnuE_Cut,
									this.mnuE_Copy,
									this.mnuE_Past,
									this.mnuE_Delete,
									this.mnuSep4,
									this.mnuE_SelAll});
			resources.ApplyResources(this.mnuEdit, "mnuEdit");
			this.mnuEdit.Popup += new System.EventHandler(this.mnuEdit_popup);
			// 
			// mnuE_Undo
			// 
			this.mnuE_Undo.Index = 0;
			this.mnuE_Undo.MergeOrder = 10;
			resources.ApplyResources(this.mnuE_Undo, "mnuE_Undo");
			this.mnuE_Undo.Click += new System.EventHandler(this.mnuE_Undo_click);
			// 
			// mnuSep3
			// 
			this.mnuSep3.Index = 1;
			resources.ApplyResources(this.mnuSep3, "mnuSep3");
			// 
			// mnuE_Cut
			// 
			this.mnuE_Cut.Index = 2;
			this.mnuE_Cut.MergeOrder = 11;
			resources.ApplyResources(this.mnuE_Cut, "mnuE_Cut");
			this.mnuE_Cut.Click += new System.EventHandler(this.mnuE_Cut_click);
			// 
			// mnuE_Copy
			// 
			this.mnuE_Copy.Index = 3;
			this.mnuE_Copy.MergeOrder = 12;
			resources.ApplyResources(this.mnuE_Copy, "mnuE_Copy");
			this.mnuE_Copy.Click += new System.EventHandler(this.mnuE_Copy_click);
			// 
			// mnuE_Past
			// 
			this.mnuE_Past.Index = 4;
			this.mnuE_Past.MergeOrder = 13;
			resources.ApplyResources(this.mnuE_Past, "mnuE_Past");
			this.mnuE_Past.Click += new System.EventHandler(this.mnuE_Past_click);
			// 
			// mnuE_Delete
			// 
			this.mnuE_Delete.Index = 5;
			this.mnuE_Delete.MergeOrder = 14;
			resources.ApplyResources(this.mnuE_Delete, "mnuE_Delete");
			this.mnuE_Delete.Click += new System.EventHandler(this.mnuE_Delete_click);
			// 
			// mnuSep4
			// 
			this.mnuSep4.Index = 6;
			resources.ApplyResources(this.mnuSep4, "mnuSep4");
			// 
			// mnuE_SelAll
			// 
			this.mnuE_SelAll.Index = 7;
			this.mnuE_SelAll.MergeOrder = 15;
			resources.ApplyResources(this.mnuE_SelAll, "mnuE_SelAll");
			this.mnuE_SelAll.Click += new System.EventHandler(this.mnuE_SelAll_click);
			// 
			// mnuPropertes
			// 
			this.mnuPropertes.Index = 2;
			this.mnuPropertes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuP_Font,
									this.mnuP_Options,
									this.mnuSep5,
									this.mnuP_Left,
									this.mnuP_Center,
									this.mnuP_Right,
									this.mnuP_DownIn,
									this.mnuP_UpIn});
			resources.ApplyResources(this.mnuPropertes, "mnuPropertes");
			// 
			// mnuP_Font
			// 
			this.mnuP_Font.Index = 0;
			this.mnuP_Font.MergeOrder = 16;
			resources.ApplyResources(this.mnuP_Font, "mnuP_Font");
			this.mnuP_Font.Click += new System.EventHandler(this.mnuP_Font_click);
			// 
			// mnuP_Options
			// 
			this.mnuP_Options.Index = 1;
			resources.ApplyResources(this.mnuP_Options, "mnuP_Options");
			this.mnuP_Options.Click += new System.EventHandler(this.mnuP_Options_click);
			// 
			// mnuSep5
			// 
			this.mnuSep5.Index = 2;
			resources.ApplyResources(this.mnuSep5, "mnuSep5");
			// 
			// mnuP_Left
			// 
			this.mnuP_Left.Index = 3;
			this.mnuP_Left.MergeOrder = 17;
			resources.ApplyResources(this.mnuP_Left, "mnuP_Left");
			this.mnuP_Left.Click += new System.EventHandler(this.mnuP_Left_click);
			// 
			// mnuP_Center
			// 
			this.mnuP_Center.Index = 4;
			this.mnuP_Center.MergeOrder = 18;
			resources.ApplyResources(this.mnuP_Center, "mnuP_Center");
			this.mnuP_Center.Click += new System.EventHandler(this.mnuP_Center_click);
			// 
			// mnuP_Right
			// 
			this.mnuP_Right.Index = 5;
			this.mnuP_Right.MergeOrder = 19;
			resources.ApplyResources(this.mnuP_Right, "mnuP_Right");
			this.mnuP_Right.Click += new System.EventHandler(this.mnuP_Right_click);
			// 
			// mnuP_DownIn
			// 
			this.mnuP_DownIn.Index = 6;
			this.mnuP_DownIn.MergeOrder = 20;
			resources.ApplyResources(this.mnuP_DownIn, "mnuP_DownIn");
			// 
			// mnuP_UpIn
			// 
			this.mnuP_UpIn.Index = 7;
			this.mnuP_UpIn.MergeOrder = 21;
			resources.ApplyResources(this.mnuP_UpIn, "mnuP_UpIn");
			// 
			// mnuSymbol
			// 
			this.mnuSymbol.Index = 3;
			this.mnuSymbol.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuS_Diameter,
									this.mnuS_Roughness,
									this.mnuS_PlusMin,
									this.mnuS_Degree,
									this.mnuS_Backslash});
			resources.ApplyResources(this.mnuSymbol, "mnuSymbol");
			// 
			// mnuS_Diameter
			// 
			this.mnuS_Diameter.Index = 0;
			this.mnuS_Diameter.MergeOrder = 22;
			resources.ApplyResources(this.mnuS_Diameter, "mnuS_Diameter");
			this.mnuS_Diameter.Click += new System.EventHandler(this.OnDiameter);
			// 
			// mnuS_Roughness
			// 
			this.mnuS_Roughness.Index = 1;
			this.mnuS_Roughness.MergeOrder = 23;
			resources.ApplyResources(this.mnuS_Roughness, "mnuS_Roughness");
			this.mnuS_Roughness.Click += new System.EventHandler(this.OnRoughness);
			// 
			// mnuS_PlusMin
			// 
			this.mnuS_PlusMin.Index = 2;
			this.mnuS_PlusMin.MergeOrder = 24;
			resources.ApplyResources(this.mnuS_PlusMin, "mnuS_PlusMin");
			this.mnuS_PlusMin.Click += new System.EventHandler(this.OnPlusMinus);
			// 
			// mnuS_Degree
			// 
			this.mnuS_Degree.Index = 3;
			this.mnuS_Degree.MergeOrder = 25;
			resources.ApplyResources(this.mnuS_Degree, "mnuS_Degree");
			this.mnuS_Degree.Click += new System.EventHandler(this.OnDegree);
			// 
			// mnuS_Backslash
			// 
			this.mnuS_Backslash.Index = 4;
			this.mnuS_Backslash.MergeOrder = 26;
			resources.ApplyResources(this.mnuS_Backslash, "mnuS_Backslash");
			this.mnuS_Backslash.Click += new System.EventHandler(this.OnBackslash);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 4;
			resources.ApplyResources(this.mnuHelp, "mnuHelp");
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_click);
			// 
			// edtData
			// 
			this.edtData.AcceptsReturn = true;
			resources.ApplyResources(this.edtData, "edtData");
			this.edtData.HideSelection = false;
			this.edtData.Name = "edtData";
			this.edtData.TextChanged += new System.EventHandler(this.edtData_textChanged);
			this.edtData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.edtData_mouseMove);
			// 
			// butOk
			// 
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Check_x32;
			this.butOk.Name = "butOk";
			this.toolTip.SetToolTip(this.butOk, resources.GetString("butOk.ToolTip"));
			this.butOk.UseVisualStyleBackColor = true;
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.UseVisualStyleBackColor = true;
			this.toolTip.ShowAlways = true;
			// 
			// rbtTextDown
			// 
			resources.ApplyResources(this.rbtTextDown, "rbtTextDown");
			this.rbtTextDown.AutoCheck = false;
			this.rbtTextDown.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.txt_dir_TB_16;
			this.rbtTextDown.Name = "rbtTextDown";
			this.toolTip.SetToolTip(this.rbtTextDown, resources.GetString("rbtTextDown.ToolTip"));
			this.rbtTextDown.UseVisualStyleBackColor = true;
			this.rbtTextDown.Click += new System.EventHandler(this.OnTextDirection);
			// 
			// rbtTextUp
			// 
			resources.ApplyResources(this.rbtTextUp, "rbtTextUp");
			this.rbtTextUp.AutoCheck = false;
			this.rbtTextUp.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.txt_dir_BT_16;
			this.rbtTextUp.Name = "rbtTextUp";
			this.rbtTextUp.TabStop = true;
			this.toolTip.SetToolTip(this.rbtTextUp, resources.GetString("rbtTextUp.ToolTip"));
			this.rbtTextUp.UseVisualStyleBackColor = true;
			this.rbtTextUp.Click += new System.EventHandler(this.OnTextDirection);
			// 
			// rbtTextNormal
			// 
			resources.ApplyResources(this.rbtTextNormal, "rbtTextNormal");
			this.rbtTextNormal.AutoCheck = false;
			this.rbtTextNormal.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.txt_dir_LR_16;
			this.rbtTextNormal.Name = "rbtTextNormal";
			this.rbtTextNormal.TabStop = true;
			this.toolTip.SetToolTip(this.rbtTextNormal, resources.GetString("rbtTextNormal.ToolTip"));
			this.rbtTextNormal.UseVisualStyleBackColor = true;
			this.rbtTextNormal.Click += new System.EventHandler(this.OnTextDirection);
			// 
			// chkFontItal
			// 
			resources.ApplyResources(this.chkFontItal, "chkFontItal");
			this.chkFontItal.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Font_Ital_x16;
			this.chkFontItal.Name = "chkFontItal";
			this.toolTip.SetToolTip(this.chkFontItal, resources.GetString("chkFontItal.ToolTip"));
			this.chkFontItal.UseVisualStyleBackColor = true;
			this.chkFontItal.CheckedChanged += new System.EventHandler(this.OnItalic);
			// 
			// rbtAlignRight
			// 
			resources.ApplyResources(this.rbtAlignRight, "rbtAlignRight");
			this.rbtAlignRight.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.align_right;
			this.rbtAlignRight.Name = "rbtAlignRight";
			this.toolTip.SetToolTip(this.rbtAlignRight, resources.GetString("rbtAlignRight.ToolTip"));
			this.rbtAlignRight.UseVisualStyleBackColor = true;
			this.rbtAlignRight.Click += new System.EventHandler(this.OnAlign);
			// 
			// rbtAlignCenter
			// 
			resources.ApplyResources(this.rbtAlignCenter, "rbtAlignCenter");
			this.rbtAlignCenter.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.align_centre;
			this.rbtAlignCenter.Name = "rbtAlignCenter";
			this.toolTip.SetToolTip(this.rbtAlignCenter, resources.GetString("rbtAlignCenter.ToolTip"));
			this.rbtAlignCenter.UseVisualStyleBackColor = true;
			this.rbtAlignCenter.Click += new System.EventHandler(this.OnAlign);
			// 
			// rbtAlignLeft
			// 
			resources.ApplyResources(this.rbtAlignLeft, "rbtAlignLeft");
			this.rbtAlignLeft.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.align_left;
			this.rbtAlignLeft.Name = "rbtAlignLeft";
			this.toolTip.SetToolTip(this.rbtAlignLeft, resources.GetString("rbtAlignLeft.ToolTip"));
			this.rbtAlignLeft.UseVisualStyleBackColor = true;
			this.rbtAlignLeft.Click += new System.EventHandler(this.OnAlign);
			// 
			// btnBackslash
			// 
			this.btnBackslash.FlatAppearance.BorderSize = 0;
			this.btnBackslash.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnBackslash.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.backslash;
			resources.ApplyResources(this.btnBackslash, "btnBackslash");
			this.btnBackslash.Name = "btnBackslash";
			this.toolTip.SetToolTip(this.btnBackslash, resources.GetString("btnBackslash.ToolTip"));
			this.btnBackslash.UseVisualStyleBackColor = true;
			this.btnBackslash.Click += new System.EventHandler(this.OnBackslash);
			// 
			// btnDegres
			// 
			this.btnDegres.FlatAppearance.BorderSize = 0;
			this.btnDegres.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnDegres.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.degres;
			resources.ApplyResources(this.btnDegres, "btnDegres");
			this.btnDegres.Name = "btnDegres";
			this.toolTip.SetToolTip(this.btnDegres, resources.GetString("btnDegres.ToolTip"));
			this.btnDegres.UseVisualStyleBackColor = true;
			this.btnDegres.Click += new System.EventHandler(this.OnDegree);
			// 
			// btnPlusMinus
			// 
			this.btnPlusMinus.FlatAppearance.BorderSize = 0;
			this.btnPlusMinus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnPlusMinus.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.plusminus;
			resources.ApplyResources(this.btnPlusMinus, "btnPlusMinus");
			this.btnPlusMinus.Name = "btnPlusMinus";
			this.toolTip.SetToolTip(this.btnPlusMinus, resources.GetString("btnPlusMinus.ToolTip"));
			this.btnPlusMinus.UseVisualStyleBackColor = true;
			this.btnPlusMinus.Click += new System.EventHandler(this.OnPlusMinus);
			// 
			// btnRoughness
			// 
			this.btnRoughness.FlatAppearance.BorderSize = 0;
			this.btnRoughness.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnRoughness.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.roughness;
			resources.ApplyResources(this.btnRoughness, "btnRoughness");
			this.btnRoughness.Name = "btnRoughness";
			this.toolTip.SetToolTip(this.btnRoughness, resources.GetString("btnRoughness.ToolTip"));
			this.btnRoughness.UseVisualStyleBackColor = true;
			this.btnRoughness.Click += new System.EventHandler(this.OnRoughness);
			// 
			// btnDiameter
			// 
			this.btnDiameter.FlatAppearance.BorderSize = 0;
			this.btnDiameter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnDiameter.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.diameter;
			resources.ApplyResources(this.btnDiameter, "btnDiameter");
			this.btnDiameter.Name = "btnDiameter";
			this.toolTip.SetToolTip(this.btnDiameter, resources.GetString("btnDiameter.ToolTip"));
			this.btnDiameter.UseVisualStyleBackColor = true;
			this.btnDiameter.Click += new System.EventHandler(this.OnDiameter);
			// 
			// btnFontSelect
			// 
			this.btnFontSelect.FlatAppearance.BorderSize = 0;
			this.btnFontSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnFontSelect.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.FontSelect_x16;
			resources.ApplyResources(this.btnFontSelect, "btnFontSelect");
			this.btnFontSelect.Name = "btnFontSelect";
			this.toolTip.SetToolTip(this.btnFontSelect, resources.GetString("btnFontSelect.ToolTip"));
			this.btnFontSelect.UseVisualStyleBackColor = true;
			this.btnFontSelect.Click += new System.EventHandler(this.OnSelectFont);
			// 
			// btnPaste
			// 
			resources.ApplyResources(this.btnPaste, "btnPaste");
			this.btnPaste.FlatAppearance.BorderSize = 0;
			this.btnPaste.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnPaste.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Paste_16x16;
			this.btnPaste.Name = "btnPaste";
			this.toolTip.SetToolTip(this.btnPaste, resources.GetString("btnPaste.ToolTip"));
			this.btnPaste.UseVisualStyleBackColor = true;
			this.btnPaste.Click += new System.EventHandler(this.OnPaste);
			// 
			// btnCopy
			// 
			this.btnCopy.FlatAppearance.BorderSize = 0;
			this.btnCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnCopy.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Copy_16x16;
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.btnCopy.Name = "btnCopy";
			this.toolTip.SetToolTip(this.btnCopy, resources.GetString("btnCopy.ToolTip"));
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.OnCopy);
			// 
			// btnCut
			// 
			this.btnCut.FlatAppearance.BorderSize = 0;
			this.btnCut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnCut.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Cut_16x16;
			resources.ApplyResources(this.btnCut, "btnCut");
			this.btnCut.Name = "btnCut";
			this.toolTip.SetToolTip(this.btnCut, resources.GetString("btnCut.ToolTip"));
			this.btnCut.UseVisualStyleBackColor = true;
			this.btnCut.Click += new System.EventHandler(this.OnCut);
			// 
			// btnFromBcad
			// 
			this.btnFromBcad.FlatAppearance.BorderSize = 0;
			this.btnFromBcad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnFromBcad.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.MTextEdt_x16;
			resources.ApplyResources(this.btnFromBcad, "btnFromBcad");
			this.btnFromBcad.Name = "btnFromBcad";
			this.toolTip.SetToolTip(this.btnFromBcad, resources.GetString("btnFromBcad.ToolTip"));
			this.btnFromBcad.UseVisualStyleBackColor = true;
			this.btnFromBcad.Click += new System.EventHandler(this.btnFromBcad_Click);
			// 
			// btnToClipboard
			// 
			this.btnToClipboard.FlatAppearance.BorderSize = 0;
			this.btnToClipboard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnToClipboard.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.from_bCAD;
			resources.ApplyResources(this.btnToClipboard, "btnToClipboard");
			this.btnToClipboard.Name = "btnToClipboard";
			this.toolTip.SetToolTip(this.btnToClipboard, resources.GetString("btnToClipboard.ToolTip"));
			this.btnToClipboard.UseVisualStyleBackColor = true;
			this.btnToClipboard.Click += new System.EventHandler(this.btnToClipboard_Click);
			// 
			// btnSave
			// 
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnSave.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Save_16x16;
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.toolTip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.OnFileSave);
			// 
			// btnOpen
			// 
			this.btnOpen.FlatAppearance.BorderSize = 0;
			this.btnOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnOpen.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Open_16x16;
			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.Name = "btnOpen";
			this.toolTip.SetToolTip(this.btnOpen, resources.GetString("btnOpen.ToolTip"));
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.OnFileOpen);
			// 
			// btnNew
			// 
			this.btnNew.FlatAppearance.BorderSize = 0;
			this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnNew.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.New_16x16;
			resources.ApplyResources(this.btnNew, "btnNew");
			this.btnNew.Name = "btnNew";
			this.toolTip.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.OnNew);
			// 
			// MultiLineMainWind
			// 
			this.AcceptButton = this.butOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.rbtTextDown);
			this.Controls.Add(this.rbtTextUp);
			this.Controls.Add(this.rbtTextNormal);
			this.Controls.Add(this.chkFontItal);
			this.Controls.Add(this.rbtAlignRight);
			this.Controls.Add(this.rbtAlignCenter);
			this.Controls.Add(this.rbtAlignLeft);
			this.Controls.Add(this.btnBackslash);
			this.Controls.Add(this.btnDegres);
			this.Controls.Add(this.btnPlusMinus);
			this.Controls.Add(this.btnRoughness);
			this.Controls.Add(this.btnDiameter);
			this.Controls.Add(this.btnFontSelect);
			this.Controls.Add(this.btnPaste);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnCut);
			this.Controls.Add(this.btnFromBcad);
			this.Controls.Add(this.btnToClipboard);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.edtData);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "MultiLineMainWind";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtData_keyDown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtData_keyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#region Controls Event Handler

		/// <summary>
		/// Copies the typed text into the object and remembers the current state. SelectToEdit
		/// becomes Apply, OK stays OK, and any other state closes unchanged.
		/// </summary>
		private void butOk_Click(object sender, EventArgs e)
		{
			_MLText.Text = edtData.Text;
			DialogResult = DialogResult.OK;
			m_resultStateOld = m_resultState;
			switch (ResultState)
			{
				case MTextResultState.OK:
					ResultState = MTextResultState.OK;
					break;
				case MTextResultState.SelectToEdit:
					ResultState = MTextResultState.Apply;
					break;
			}
			Close();
		}

		private void OnNew(object sender, EventArgs e)
		{
			createNewDoc(null);
		}

		private void OnFileOpen(object sender, EventArgs e)
		{
			openFile();
		}

		private void OnFileSave(object sender, EventArgs e)
		{
			// Passes the literal "Save" as the selector caption, while the menu item passes its
			// own text.
			saveFile("Save");
		}

		private void OnCreate(object sender, EventArgs e)
		{
			createMultiLineText();
		}

		private void OnCut(object sender, EventArgs e)
		{
			edtData.Cut();
			btnPaste.Enabled = true;
		}

		private void OnCopy(object sender, EventArgs e)
		{
			edtData.Copy();
			btnPaste.Enabled = true;
		}

		private void OnPaste(object sender, EventArgs e)
		{
			edtData.Paste();
		}

		private void OnAlign(object sender, EventArgs e)
		{
			// Non-radio senders are ignored. All three buttons are cleared before setAlign, and
			// any radio button other than left or center counts as right.
			RadioButton but = sender as RadioButton;
			if (but == null) return;
			rbtAlignLeft.Checked = false;
			rbtAlignCenter.Checked = false;
			rbtAlignRight.Checked = false;
			if (but == rbtAlignLeft)
			{
				setAlign(HorizontalAlignment.Left);
			}
			else if (but == rbtAlignCenter)
			{
				setAlign(HorizontalAlignment.Center);
			}
			else
			{
				setAlign(HorizontalAlignment.Right);
			}
			but.Checked = true;
		}

		private void OnSelectFont(object sender, EventArgs e)
		{
			getFontParam();
		}

		private void OnDiameter(object sender, EventArgs e)
		{
			// Each symbol goes through addString, so it lands at the caret and marks the document
			// unsaved.
			addString("\\0");
		}

		private void OnRoughness(object sender, EventArgs e)
		{
			addString("\\3");
		}

		private void OnPlusMinus(object sender, EventArgs e)
		{
			addString("\\2");
		}

		private void OnDegree(object sender, EventArgs e)
		{
			addString("°");
		}

		private void OnBackslash(object sender, EventArgs e)
		{
			// The C# literal is two backslash characters.
			addString("\\\\");
		}

		private void OnItalic(object sender, EventArgs e)
		{
			// Stores either ITAL_DEG or zero, the two values setMLTextToForm tells apart with its
			// 1e-07 test.
			_MLText.FontProperty.fontItalic = chkFontItal.Checked ? dim.DimensionConst.ITAL_DEG : 0d;
		}

		private void OnTextDirection(object sender, EventArgs e)
		{
			// These radio buttons have AutoCheck off, so this handler sets the checks itself and
			// leaves exactly one on. Any button other than normal or up is treated as down.
			RadioButton but = sender as RadioButton;
			if (but == null) return;
			rbtTextNormal.Checked = false;
			rbtTextUp.Checked = false;
			rbtTextDown.Checked = false;
			if (but == rbtTextNormal)
			{
				_MLText.FontProperty.fontRotate = 0d;
			}
			else if (but == rbtTextUp)
			{
				_MLText.FontProperty.fontRotate = Math.PI / 2;
			}
			else
			{
				_MLText.FontProperty.fontRotate = -Math.PI / 2;
			}
			but.Checked = true;
		}

		private void btnFromBcad_Click(object sender, EventArgs e)
		{
			editObjectFromDrawing();
		}

		private void btnToClipboard_Click(object sender, EventArgs e)
		{
			copyObjectTextToClipboard();
		}

		#endregion

		#region Members

		[Obfuscation(Exclude = true)]
		Button butOk;

		[Obfuscation(Exclude = true)]
		Button butCancel;

		[Obfuscation(Exclude = true)]
		Button btnNew;

		[Obfuscation(Exclude = true)]
		Button btnOpen;

		[Obfuscation(Exclude = true)]
		Button btnSave;

		[Obfuscation(Exclude = true)]
		Button btnToClipboard;

		[Obfuscation(Exclude = true)]
		Button btnFromBcad;

		[Obfuscation(Exclude = true)]
		Button btnCut;

		[Obfuscation(Exclude = true)]
		Button btnCopy;

		[Obfuscation(Exclude = true)]
		Button btnPaste;

		[Obfuscation(Exclude = true)]
		Button btnFontSelect;

		[Obfuscation(Exclude = true)]
		Button btnDiameter;

		[Obfuscation(Exclude = true)]
		Button btnRoughness;

		[Obfuscation(Exclude = true)]
		Button btnPlusMinus;

		[Obfuscation(Exclude = true)]
		Button btnDegres;

		[Obfuscation(Exclude = true)]
		Button btnBackslash;

		[Obfuscation(Exclude = true)]
		RadioButton rbtAlignLeft;
		[Obfuscation(Exclude = true)]
		RadioButton rbtAlignCenter;
		[Obfuscation(Exclude = true)]
		RadioButton rbtAlignRight;

		[Obfuscation(Exclude = true)]
		CheckBox chkFontItal;

		[Obfuscation(Exclude = true)]
		RadioButton rbtTextNormal;

		[Obfuscation(Exclude = true)]
		RadioButton rbtTextUp;

		[Obfuscation(Exclude = true)]
		RadioButton rbtTextDown;

		[Obfuscation(Exclude = true)]
		ToolTip toolTip;
		#endregion

		#region Menu

		internal System.Windows.Forms.MainMenu mainMenu;
		internal System.Windows.Forms.MenuItem mnuFile;
		internal System.Windows.Forms.MenuItem mnuEdit;
		internal System.Windows.Forms.MenuItem mnuF_New;
		internal System.Windows.Forms.MenuItem mnuF_Open;
		internal System.Windows.Forms.MenuItem mnuF_Save;
		internal System.Windows.Forms.MenuItem mnuF_SaveAs;
		internal System.Windows.Forms.MenuItem mnuSep1;
		internal System.Windows.Forms.MenuItem mnuF_Draw;
		internal System.Windows.Forms.MenuItem mnuSep2;
		internal System.Windows.Forms.MenuItem mnuF_Exit;

		internal System.Windows.Forms.MenuItem mnuE_Undo;
		internal System.Windows.Forms.MenuItem mnuSep3;
		internal System.Windows.Forms.MenuItem mnuE_Cut;
		internal System.Windows.Forms.MenuItem mnuE_Copy;
		internal System.Windows.Forms.MenuItem mnuE_Past;
		internal System.Windows.Forms.MenuItem mnuE_Delete;
		internal System.Windows.Forms.MenuItem mnuSep4;
		internal System.Windows.Forms.MenuItem mnuE_SelAll;

		internal System.Windows.Forms.MenuItem mnuPropertes;
		internal System.Windows.Forms.MenuItem mnuP_Font;

		internal System.Windows.Forms.TextBox edtData;

		internal System.Windows.Forms.MenuItem mnuSep5;
		internal System.Windows.Forms.MenuItem mnuP_UpIn;
		internal System.Windows.Forms.MenuItem mnuP_DownIn;

		internal System.Windows.Forms.MenuItem mnuSymbol;

		internal System.Windows.Forms.MenuItem mnuS_Diameter;
		internal System.Windows.Forms.MenuItem mnuS_Roughness;
		internal System.Windows.Forms.MenuItem mnuS_PlusMin;
		internal System.Windows.Forms.MenuItem mnuS_Degree;
		internal System.Windows.Forms.MenuItem mnuS_Backslash;
		internal System.Windows.Forms.MenuItem mnuP_Left;
		internal System.Windows.Forms.MenuItem mnuP_Center;
		internal System.Windows.Forms.MenuItem mnuP_Right;
		internal System.Windows.Forms.MenuItem mnuP_Options;
		internal System.Windows.Forms.MenuItem mnuF_FromDrawing;
		internal System.Windows.Forms.MenuItem mnuHelp;
		#endregion
	}
}
