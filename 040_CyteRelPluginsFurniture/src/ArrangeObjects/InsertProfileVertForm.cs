/*
 * Collects the parameters for inserting a profile in vertical mode: offsets along width and depth,
 * top and bottom offsets, a minimum length, rotation, mirroring and a panel name, plus a section
 * and material picked in a nested profile dialog held in frm_prof. All edits go into a working
 * copy, data, of the caller's InsertProfileData. Each text box is parsed when it loses focus by
 * TestValueDouble, which leaves the number in tst_res for the handler to store. Named rules live
 * in _rulesList, mirrored item for item by cboRules and read from and written to an XML file.
 * Insert copies the working copy into the caller's object, saves settings and rules, and counts a
 * step that the undo and redo buttons hand to the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using drarebex.sys;
using drarebex.ui;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Prof;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	//
	//  Диалог ввода параметров вставки профиля
	//
	public class InsertProfileVertForm : System.Windows.Forms.Form, IGetArrangedProfile
	{
		private System.Windows.Forms.GroupBox	groupBox2;
		private System.Windows.Forms.ToolTip	toolTip;
		private System.Windows.Forms.TextBox	editMinLength;
		public	static double MinLength = 0.0;
		public	static double MinStep   = 0.1;
		private System.Windows.Forms.Button		btnMaterial;
		private System.Windows.Forms.Button		btnInsert;
		private System.Windows.Forms.TextBox	editOffsetForvard;
		private System.Windows.Forms.RadioButton	rbDirStHor;
		private System.Windows.Forms.Label labelAssortment;
		private System.Windows.Forms.Button	btnAssortment;
		private System.Windows.Forms.TextBox	editOffsetHeight;
		private System.Windows.Forms.RadioButton	rbDirOppHor;
		private System.Windows.Forms.Label		labelMatCover;
		private System.Windows.Forms.RadioButton	rbDirStVert;
		private System.Windows.Forms.RadioButton	rbDirEndVert;
		private System.Windows.Forms.RadioButton	rbDirOppVert;
		private System.Windows.Forms.RadioButton	rbDirEndHor;
		private System.Windows.Forms.GroupBox		groupBox;
		private System.Windows.Forms.TextBox		editOffsetLeft;
		private System.Windows.Forms.Label			labelLeft;
		private System.Windows.Forms.Label			labelRight;
		private System.Windows.Forms.TextBox		editOffsetRight;
		private System.Windows.Forms.Label lblMinLength;
		private System.Windows.Forms.RadioButton	btGrd180;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton	btGrd90;
		private System.Windows.Forms.RadioButton	btGrd0;
		private System.Windows.Forms.RadioButton	btGrd270;
		private System.Windows.Forms.CheckBox		butMirrorHorz;
		private System.Windows.Forms.CheckBox		butMirrorVert;
		private System.Windows.Forms.GroupBox grpByWidth;
		private System.Windows.Forms.GroupBox grpDeeps;
		private System.Windows.Forms.ErrorProvider errorProvider;
		/// <summary>
		/// Both reading and writing resolve this name through baseDir.getExistsINITFile.
		/// </summary>
		private const string FileProfileVertName = @"ProfileVertRules.xml";
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butSet;
		private System.Windows.Forms.ComboBox cboRules;

		private System.Windows.Forms.Label lblPanelName;
		private System.Windows.Forms.TextBox txtPanelName;
		private bCAD_Controls.BreakLine breakLine1;
		private System.Windows.Forms.CheckBox chkShortNames;
		private System.Windows.Forms.Button butExit;
		/// <summary>
		/// Direction codes that countStartFrom writes into data.direction; the constructor sets
		/// them before setLangRes, which builds tooltips from them.
		/// </summary>
		private int dir_start;
		private int dir_end;
		private int dir_middle;
		/// <summary>
		/// The working copy every handler edits; old_data is the caller's object and receives these
		/// values only in btnInsert_click.
		/// </summary>
		private InsertProfileData data;
		private InsertProfileData old_data;
		private fo.Profile m_profile = null;
		/// <summary>
		/// Raised by each Insert and moved between the two counters by OnUndo and OnRedo; the
		/// buttons follow them only where Enabled is recomputed.
		/// </summary>
		int _undoSteps = 0;
		int _redoSteps = 0;
		private System.Windows.Forms.Button btnRedo;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.CheckBox chkNextStep;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Prof.InsertProfile frm_prof = null;
		/// <summary>
		/// Result of the last successful TestValueDouble; each leave handler reads it right after
		/// its own test, so no other parse may come in between.
		/// </summary>
		private double tst_res;
		private fo.Material _material;
		private ContBase.Contour _contour;
		private fo.ProfileAssortment _assortment;
		private fo.Profile _profile;

		public int orientation = 2;

		/// <summary>
		/// Shows msg next to the box, or clears it when msg is null or empty. Any message also
		/// disables Insert, so a bad value blocks insertion until a later check on some box passes
		/// and clears it, and only while a material or assortment is set.
		/// </summary>
		private void ErrorShow(TextBox dlg_ctr, string msg)
		{
			errorProvider.SetError(dlg_ctr, msg);
			bool err = (msg!=null) && (msg.Length>0);  
			if(err)
			{
				ActiveControl = dlg_ctr;
				dlg_ctr.SelectAll();
			}
			btnInsert.Enabled = !err && (_material!=null || _assortment!=null);
		}

		/// <summary>
		/// Parses the box text as an arithmetic expression; a FormatException or a NaN result both
		/// yield the conversion message, and on success the box's error is cleared and tst_res
		/// holds the value. Other exception types are not caught.
		/// </summary>
		private bool TestValueDouble(TextBox box)
		{
			string msg = string.Empty;
			
			try
			{
				ArithmeticParser p = new ArithmeticParser();
				tst_res = p.Parse(box.Text);

				if(double.IsNaN(tst_res))
				{
					msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
				}
			}
			catch(FormatException)
			{
				msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}
			ErrorShow(box,msg);

			return (msg==string.Empty);
		}
		/// <summary>
		/// Same as the one-box form but with an inclusive range: NaN or a value below min or above
		/// max shows the caller's msg, while a FormatException still shows the conversion message.
		/// With min 0.1, an entry of 0.05 fails and 0.1 passes.
		/// </summary>
		private bool TestValueDouble(TextBox box, double min, double max, string msg)
		{
			string	msg_text = "";
			try
			{
				ArithmeticParser p = new ArithmeticParser();
				tst_res = p.Parse(box.Text);

				if(double.IsNaN(tst_res) || tst_res<min || tst_res>max)
				{
					msg_text = msg;
				}
			}
			catch(FormatException)
			{
				msg_text = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}
			ErrorShow(box,msg_text);

			return (msg_text=="");
		}

		/// <summary>
		/// Item i of cboRules is always the name of rule i, since UpdateComboBox rebuilds the items
		/// in list order; selection and deletion index both by that position.
		/// </summary>
		private System.Collections.Generic.List<InsertProfileData> _rulesList = new System.Collections.Generic.List<InsertProfileData>();

		//  Конструктор
		public InsertProfileVertForm(InsertProfileData in_data, bCADEditor ctxt)
		{
			ShowInTaskbar = true;
			// Overrides the field's initial value of 2.
			orientation = 9;
			InitializeComponent();
			// Lets the form see Escape in InsertShelfForm_keyDown before the focused control does.
			KeyPreview = true;

			// VERTAL
			dir_start = (int)Direction.RightToLeft;
			dir_end = (int)Direction.LeftToRight;
			dir_middle = (int)Direction.CounterHorizontal;


			this.setLangRes();

			old_data = in_data;
			data = new InsertProfileData(in_data);
			// Start and end offsets are zeroed in the working copy only; they reach the caller's
			// object through the copy made on Insert.
			data.offsetStart = data.offsetEnd = 0;

			data.ProfPathOrientation = 1;

			// задание варианта смещения shelf Vertical mode
			switch(data.DirectionOffsetWidth)
			{
					// Стандарт
				case (int)Direction.RightToLeft:
					editOffsetHeight.Text	= Convert.ToString(data.OffsetWallRight);
					editOffsetHeight.Enabled	= true;
					rbDirStVert.Checked		= true;
					break;
					// От середины
				case (int)Direction.OppositeHorizontal:
				case (int)Direction.CounterHorizontal:
					editOffsetHeight.Enabled	= false;
					rbDirOppVert.Checked	= true;
					break;
				case (int)Direction.LeftToRight:
					// От задней
				default:
					editOffsetHeight.Text	= Convert.ToString(data.OffsetWallLeft);
					editOffsetHeight.Enabled	= true;
					rbDirEndVert.Checked	= true;
					break;
			}

			// задание варианта смещения shelf Vertical mode
			switch(data.DirectionOffsetDeeping)
			{
					// Стандарт
				case (int)Direction.FrontToBack:
					rbDirStHor.Checked		= true;
					break;
					// От середины
				case (int)Direction.OppositeDeepping:
				case (int)Direction.CounterDeepping:
					rbDirOppHor.Checked	= true;
					break;
				case (int)Direction.BackToFront:
					// От задней
				default:
					rbDirEndHor.Checked	= true;
					break;
			}


			editOffsetRight.Text	= data.OffsetBottom.ToString();
			editOffsetLeft.Text		= data.OffsetTop.ToString();
			editMinLength.Text		= data.MinLength.ToString();

			updateRotateAngleBottons();

			// Shared static context; OnUndo and OnRedo later cast it to build an editor.
			fo.FurnitureObject._ctxt = ctxt; // "сбрасывание" внешнего контекста
			frm_prof = Prof.InsertProfile.initInsertProfile(ctxt, InsertProfileDialogMode.InBox
				);

			// Only when the nested dialog exists does the form load a profile into it and take its
			// material, section and mirror state.
			if(initSuccessful())
			{
				frm_prof.FormActivate();
				m_profile = getProfile();
				frm_prof.setEditProfile(m_profile, null);
				frm_prof.Text = this.Text;
				updateProfileData();
				frm_prof.PreviewShow(false);
			}

			// A change of Checked raises OnShortName, which also saves the setting.
			chkShortNames.Checked = ArrangeObjectsSettings.Default.ProfileShortName;

			// Selecting the saved rule raises OnSelectRule, which copies that rule over the
			// working copy, so a saved rule wins over the values passed in. A saved index of 3
			// with only 2 rules leaves no selection and keeps the passed values.
			readProfileVertRules();
			int ind = ArrangeObjectsSettings.Default.ProfileVertRuleIndex;
			if(cboRules.Items.Count>ind)
			{
				cboRules.SelectedIndex = ind;
			}

			OnUpdateDelRule();

			chkNextStep.Checked = ArrangeObjectsSettings.Default.NextStep;
			// Called directly because setting Checked to the value it already has raises no event,
			// and the image and tooltip would otherwise keep their designer defaults.
			OnNextStep(null,EventArgs.Empty);

			// позиционируем диалог
			int x = ArrangeObjectsSettings.Default.ProfileVertFormX;
			int y = ArrangeObjectsSettings.Default.ProfileVertFormY;
			// -1 in either coordinate means no saved position, so the form is centered; a
			// 1920-wide working area and a 400-wide form give x = 760.
			if((x == -1)||(y == -1))
			{
				Rectangle r = SystemInformation.WorkingArea;

				SetDesktopLocation((r.Width - this.Width) / 2 , (r.Height - this.Height) / 2);
			}
			else
			{
				SetDesktopLocation (x,y);
			}


		}


		/// <summary>
		/// Pushes a freshly loaded rule into the controls. Unlike the constructor it fills the
		/// depth offset box itself, because a radio that stays checked raises no event; with the
		/// middle choice the box text is left untouched.
		/// </summary>
		private void ApplyData()
		{

			// задание варианта смещения shelf Vertical mode
			switch(data.DirectionOffsetWidth)
			{
					// Стандарт
				case (int)Direction.RightToLeft:
					editOffsetHeight.Text	= Convert.ToString(data.OffsetWallRight);
					editOffsetHeight.Enabled	= true;
					rbDirStVert.Checked		= true;
					break;
					// От середины
				case (int)Direction.OppositeHorizontal:
				case (int)Direction.CounterHorizontal:
					editOffsetHeight.Enabled	= false;
					rbDirOppVert.Checked	= true;
					break;
				case (int)Direction.LeftToRight:
					// От задней
				default:
					editOffsetHeight.Text	= Convert.ToString(data.OffsetWallLeft);
					editOffsetHeight.Enabled	= true;
					rbDirEndVert.Checked	= true;
					break;
			}

			// задание варианта смещения shelf Vertical mode
			switch(data.DirectionOffsetDeeping)
			{
					// Стандарт
				case (int)Direction.FrontToBack:
					rbDirStHor.Checked		= true;
					break;
					// От середины
				case (int)Direction.OppositeDeepping:
				case (int)Direction.CounterDeepping:
					rbDirOppHor.Checked	= true;
					break;
				case (int)Direction.BackToFront:
					// От задней
				default:
					rbDirEndHor.Checked	= true;
					break;
			}


			editOffsetRight.Text	= data.OffsetBottom.ToString();
			editOffsetLeft.Text		= data.OffsetTop.ToString();
			editMinLength.Text		= data.MinLength.ToString();

			updateRotateAngleBottons();

			if(rbDirStHor.Checked)
			{
				editOffsetForvard.Text	= Convert.ToString(data.OffsetFront);
			}
			else if(rbDirEndHor.Checked)
			{
				editOffsetForvard.Text	= Convert.ToString(data.OffsetBack);
			}

			txtPanelName.Text = data._panelName;

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The nested dialog is disposed on both the disposing and finalizing paths, after the
			// base cleanup.
			base.Dispose(disposing);
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			if(frm_prof != null)
			{
				frm_prof.Dispose();
			}
		}

		public virtual bool initSuccessful()
		{
			return (frm_prof != null);
		}

		private void readProfileVertRules()
		{
			string file_name = baseDir.getExistsINITFile(FileProfileVertName);
			ReadWriteRules rwr = new ReadWriteRules();

			_rulesList = rwr.readProfileRulesXML(file_name);
			UpdateComboBox();
		}
		/// <summary>
		/// A rule built from the current values, named BuildIn when unnamed, is added first if the
		/// list is empty, so the file is never written with no rules.
		/// </summary>
		private void writeProfileVertRules()
		{
			string file_name = baseDir.getExistsINITFile(FileProfileVertName);
			ReadWriteRules rwr = new ReadWriteRules();

			// создадим правило из встроенной иконки и текущих установок, если список правил пустой
			if(_rulesList.Count==0)
			{
				InsertProfileData rule = new InsertProfileData(data);
				if(string.IsNullOrEmpty(rule.Name))
				{
					rule.Name = ArrangeObjectsStr.BuildIn;
				}
				_rulesList.Add(rule);
			}

			rwr.writeProfileRulesXML(file_name, _rulesList);
		}

		/// <summary>
		/// The material button shows the profile's own material name or, when only an assortment is
		/// set, the cover material; its folders are joined with backslashes, so a path of Wood and
		/// Oak with name X gives Wood\Oak\X in the long form.
		/// </summary>
		private void AssortmentText()
		{
			string materialname		= foStrings.STR_NO_MAT;
			string materialname_long = string.Empty;

			if(_material!=null)
			{
				materialname	= _material.m_name;
			}
			else if(_assortment!=null && (_profile!=null))
			{
				fo.Material material	= _profile.CoverMaterial;

				if(material!=null)
				{
					string[] folders = material.m_path;

					for (int i = 0; i < folders.Length; i++)
					{
						materialname_long += folders[i] + '\\';
					}
					materialname_long += material.m_name;

					if (!chkShortNames.Checked)
					{
						materialname = materialname_long;
					}
					else
					{
						materialname = material.m_name;
					}
				}

			}

			btnMaterial.Text = materialname;

			string sectionname = foStrings.STR_NO_MAT;
			string sectionname_long = string.Empty;

			if(_contour!=null)
			{
				sectionname = _contour.Name;
			}
			else if(_assortment!=null)
			{
				// The long form is type name and assortment name, while the short form uses the
				// section contour's name.
				sectionname_long = _assortment.TypeName + '\\' + _assortment.Assortment.Name;
				if (chkShortNames.Checked)
				{
					sectionname = _assortment.SectionContour.Name;
				}
				else
				{
					sectionname = sectionname_long;
				}
			}
			btnAssortment.Text = sectionname;

			// Long names go into tooltips only when the buttons show short names; otherwise the
			// tooltips are cleared because the button already shows the full text.
			if (chkShortNames.Checked)
			{
				toolTip.SetToolTip(btnMaterial, materialname_long);
				toolTip.SetToolTip(labelMatCover, materialname_long);
				toolTip.SetToolTip(btnAssortment, sectionname_long);
				toolTip.SetToolTip(labelAssortment, sectionname_long);
			}
			else
			{
				toolTip.SetToolTip(btnMaterial, string.Empty);
				toolTip.SetToolTip(labelMatCover, string.Empty);
				toolTip.SetToolTip(btnAssortment, string.Empty);
				toolTip.SetToolTip(labelAssortment, string.Empty);
			}
		}

		/// <summary>
		/// A material on the profile takes priority and supplies the section contour; without one
		/// the assortment is used, and Insert stays disabled when neither exists.
		/// </summary>
		private void updateProfileData()
		{
			fo.Profile profile = frm_prof.getProfileDialogData();
			string material = string.Empty;
			string sort = string.Empty;

			string material_tooltip = string.Empty;

			_material = profile.ProfileMaterial;
			if(_material!=null)
			{
				_contour				= profile.getSection();

				material				= ArrangeObjectsStr.ID_HDR_MATERIAL;
				sort					= ArrangeObjectsStr.ID_HDR_SECTION;

				material_tooltip		= ArrangeObjectsStr.ID_TT_MATERIAL;

				btnInsert.Enabled		= true;
			}
			else
			{
				_contour				= null;

				_assortment				= profile.profileAssortment;
				if(_assortment!=null)
				{
					material			= ArrangeObjectsStr.ID_HDR_MATERIAL_COVER;
					sort				= ArrangeObjectsStr.ID_HDR_SECTION;

					material_tooltip	= ArrangeObjectsStr.ID_TT_MATERIAL_COVER;

					btnInsert.Enabled	= true;
				}
				else
				{
					material			= ArrangeObjectsStr.ID_HDR_MATERIAL_COVER;
					sort				= ArrangeObjectsStr.ID_HDR_SECTION;

					material_tooltip	= ArrangeObjectsStr.ID_TT_MATERIAL_COVER;

					btnInsert.Enabled	= false;
				}
			}

			// установка заголовков соотвествующих данных
			labelMatCover.Text			= material;
			labelAssortment.Text		= sort;

			// Setting these boxes raises their handlers, which write the same values back into the
			// nested dialog.
			butMirrorHorz.Checked					= frm_prof.MirrorHorz;
			butMirrorVert.Checked					= frm_prof.MirrorVert;

			AssortmentText();
		}

		// получить построенный профиль при прекращении диалога
		public virtual fo.Profile getProfile()
		{
			// The path is a contour made from a six-element array whose only nonzero entry is
			// index 3, set to 100.
			fo.Profile profile = frm_prof.getProfileDialogData();
			double[] base_point = new double[6];
			base_point [ 3 ] = 100;
			ContBase.Contour contour = ContBase.Contour.MakeBy(base_point);

			profile.setPath(null	, contour);
			// профилю назначается имя вставляемой панели
			if(!string.IsNullOrEmpty(data._panelName))
			{
				profile.Name = data._panelName;    
			}
			return profile; 
		}
		public virtual void setLangRes()
		{ 
			// Tooltips depend on dir_start, dir_end and dir_middle, so these must be set before
			// this call.
			toolTip.SetToolTip( editOffsetForvard,	ArrangeObjectsStr.ID_TT_GAP_FRONT); 
			toolTip.SetToolTip( rbDirOppVert,		Direction.getLangString(dir_middle)   );
			toolTip.SetToolTip( rbDirStVert,		Direction.getLangString(dir_start)    );
			toolTip.SetToolTip( rbDirEndVert,		Direction.getLangString(dir_end)      );
	   
			toolTip.SetToolTip( editOffsetForvard,ArrangeObjectsStr.ID_TT_TO_FORVARD     );
			toolTip.SetToolTip(	grpByWidth,		ArrangeObjectsStr.ID_TT_ALONG_WIDTH	     );
			toolTip.SetToolTip(	grpDeeps,		ArrangeObjectsStr.ID_TT_ALONG_DEEPS      );
			toolTip.SetToolTip(	editMinLength,	ArrangeObjectsStr.ID_TT_MIN_LENGTH       );
			toolTip.SetToolTip(	lblMinLength,	ArrangeObjectsStr.ID_TT_MIN_LENGTH       );
			toolTip.SetToolTip(	rbDirEndHor,	ArrangeObjectsStr.ID_HDR_FROM_BACK	     );
			toolTip.SetToolTip(	rbDirOppHor,	ArrangeObjectsStr.ID_HDR_FROM_MIDDLE     );
			toolTip.SetToolTip(	rbDirStHor,		ArrangeObjectsStr.ID_HDR_FROM_FRONT	     );
			toolTip.SetToolTip(	butMirrorHorz,	ArrangeObjectsStr.ID_TT_MIRROR_HORIZ     );
			toolTip.SetToolTip(	butMirrorVert,	ArrangeObjectsStr.ID_TT_MIRROR_VERT      );
			
	
	}  
		public virtual void writePartINI()
		{
			frm_prof.writeData();
		}

		private void updateRotateAngleBottons()
		{
			// A Rotate value outside the four known angles leaves all rotation buttons as they
			// were.
			switch( data.Rotate )
			{
				default:
					break;
				case (int)RotateAngleType.ang0:
					btGrd0.Checked		= true;
					break;
				case (int)RotateAngleType.ang90:
					btGrd90.Checked		= true;
					break;
				case (int)RotateAngleType.ang180:
					btGrd180.Checked	= true;
					break;
				case (int)RotateAngleType.ang270:
					btGrd270.Checked	= true;
					break;
			}
		}

		private void btnInsert_click(object source, System.EventArgs e)
		{
			// Direction and start type are derived from the radios before the copy, so the caller
			// receives them. Because the button carries DialogResult.OK, the click also sets the
			// form's result.
			countStartFrom();
			old_data.copy( data );

			ArrangeObjectsSettings.Default.ProfileVertRuleIndex = cboRules.SelectedIndex;

			ArrangeObjectsSettings.Default.ProfileVertFormX = DesktopLocation.X;
			ArrangeObjectsSettings.Default.ProfileVertFormY = DesktopLocation.Y;

			ArrangeObjectsSettings.Default.Save();
			// The rules file is written here, so rules added, changed or deleted earlier are saved
			// only when Insert is pressed.
			writeProfileVertRules();

			// Raised through the field, so the undo button's Enabled state is not refreshed here.
			_undoSteps++;
		}

		/// <summary>
		/// Width radio to direction: middle gives dir_middle with typeMiddle; the start radio gives
		/// dir_start and otherwise dir_end, both with typeStart. With rbDirStVert checked,
		/// direction becomes RightToLeft.
		/// </summary>
		void countStartFrom()
		{
			if(rbDirOppVert.Checked)
			{
				data.startFrom	= ArrangeTypes.typeMiddle;
				data.direction	= dir_middle;
			}
			else
			{
				if(rbDirStVert.Checked)
				{
					data.direction	= dir_start;
				}
				else
				{
					data.direction	= dir_end;
				}
				data.startFrom	= ArrangeTypes.typeStart;
			}
		}

		/// <summary>
		/// The middle choice shows 0 and disables the box without touching the stored wall offsets,
		/// so switching back restores the value that was kept.
		/// </summary>
		private void rbDirOppVert_checkedChanged(object source,System.EventArgs e)
		{
			if(rbDirOppVert.Checked)
			{
				data.DirectionOffsetWidth = (int)Direction.OppositeHorizontal;
				rbDirStVert.Checked = false;
				rbDirEndVert.Checked = false;
				editOffsetHeight.Text	= Convert.ToString(0.0);
				editOffsetHeight.Enabled	= false;
			}
		}

		private void rbDirStVert_checkedChanged(object source,System.EventArgs e)
		{
			if(rbDirStVert.Checked)
			{
				data.DirectionOffsetWidth = (int)Direction.RightToLeft;
				rbDirOppVert.Checked = false;
				rbDirEndVert.Checked = false;
				editOffsetHeight.Text	= Convert.ToString(data.OffsetWallRight);
				editOffsetHeight.Enabled = true;
			}
		}

		private void rbDirEndVert_checkedChanged(object source,System.EventArgs e)
		{
			if(rbDirEndVert.Checked)
			{
				data.DirectionOffsetWidth = (int)Direction.LeftToRight;
				rbDirOppVert.Checked = false;
				rbDirStVert.Checked = false;
				editOffsetHeight.Text	= Convert.ToString(data.OffsetWallLeft);
				editOffsetHeight.Enabled = true;
			}
		}

		/// <summary>
		/// Middle depth likewise shows 0, clears the tooltip and disables the box while leaving
		/// OffsetFront and OffsetBack as stored.
		/// </summary>
		private void rbDirOppHor_checkedChanged(object source,System.EventArgs e)
		{
			if(rbDirOppHor.Checked)
			{
				data.DirectionOffsetDeeping = (int)Direction.OppositeDeepping;
				rbDirStHor.Checked = false;
				rbDirEndHor.Checked = false;
				editOffsetForvard.Text	= Convert.ToString(0.0);
				toolTip.SetToolTip( editOffsetForvard, "");
				editOffsetForvard.Enabled = false;
			}
		}

		private void rbDirStHor_checkedChanged(object source,System.EventArgs e)
		{
			if(rbDirStHor.Checked)
			{
				data.DirectionOffsetDeeping = (int)Direction.FrontToBack;
				rbDirOppHor.Checked = false;
				rbDirEndHor.Checked = false;
				editOffsetForvard.Text	=  Convert.ToString(data.OffsetFront);
				toolTip.SetToolTip( editOffsetForvard, ArrangeObjectsStr.ID_TT_TO_FORVARD );
				editOffsetForvard.Enabled = true;
			}
		}

		private void rbDirEndHor_checkedChanged(object source,System.EventArgs e)
		{
			if(rbDirEndHor.Checked)
			{
				data.DirectionOffsetDeeping = (int)Direction.BackToFront;
				rbDirOppHor.Checked = false;
				rbDirStHor.Checked = false;
				editOffsetForvard.Text	=  Convert.ToString(data.OffsetBack);
				toolTip.SetToolTip( editOffsetForvard, ArrangeObjectsStr.ID_TT_TO_BACK);
				editOffsetForvard.Enabled = true;
			}
		}
		/// <summary>
		/// Only BackToFront stores into OffsetBack; every other depth direction stores into
		/// OffsetFront. The text is then rewritten from the stored number, so an entry of 10+5
		/// reads 15.
		/// </summary>
		private void editOffsetForvard_leave(object source, System.EventArgs e)
		{
			if(TestValueDouble(editOffsetForvard))
			{
				if(data.DirectionOffsetDeeping==(int)Direction.BackToFront)
				{
					data.OffsetBack	= tst_res;
					editOffsetForvard.Text = data.OffsetBack.ToString();
				}
				else
				{
					data.OffsetFront = tst_res;
					editOffsetForvard.Text = data.OffsetFront.ToString();
				}
			}
		}
		/// <summary>
		/// Only LeftToRight stores into OffsetWallLeft; every other width direction stores into
		/// OffsetWallRight.
		/// </summary>
		private void editOffsetHeight_leave(object source, System.EventArgs e)
		{
			if(TestValueDouble(editOffsetHeight))
			{
				if(data.DirectionOffsetWidth==(int)Direction.LeftToRight)
				{
					data.OffsetWallLeft	= tst_res;
					editOffsetHeight.Text = data.OffsetWallLeft.ToString();
				}
				else
				{
					data.OffsetWallRight = tst_res;
					editOffsetHeight.Text = data.OffsetWallRight.ToString();
				}
			}
		}
		/// <summary>
		/// This box maps to OffsetTop, and editOffsetRight maps to OffsetBottom.
		/// </summary>
		private void editOffsetLeft_leave(object source, System.EventArgs e)
		{
			if(TestValueDouble(editOffsetLeft))
			{
				data.OffsetTop = tst_res;
				editOffsetLeft.Text = data.OffsetTop.ToString();
			}
		}
		private void editOffsetRight_leave(object source, System.EventArgs e)
		{
			if(TestValueDouble(editOffsetRight))
			{
				data.OffsetBottom = tst_res;
				editOffsetRight.Text = data.OffsetBottom.ToString();
			}
		}
		private void editMinLength_leave(object source, System.EventArgs e)
		{
			// The lower bound is data.stepRound, and the message is that bound appended to the
			// text; with stepRound 0.1, an entry of 0.05 is rejected.
			if(TestValueDouble(editMinLength,data.stepRound,Double.MaxValue,ArrangeObjectsStr.ID_MSG_MIN_PROFILE_LENGTH_MAST+data.stepRound))
			{
				data.MinLength = tst_res;
				editMinLength.Text = data.MinLength.ToString();
			}
		}

		private void InsertShelfForm_keyDown(object source, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void edit_enter(object source, System.EventArgs e)
		{
			if(source is TextBox) ((TextBox)source).SelectAll();
		}

		/// <summary>
		/// Событие-Выбор профиля
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void profileSelector(object source, System.EventArgs e)
		{
			profileDataFromDialog();
		}
		/// <summary>
		/// Действия с диалогом первоначального выбора профиля
		/// и его последствия
		/// </summary>
		/// <returns></returns>
		private DialogResult profileDataFromDialog()
		{
			DialogResult dresult;
			Prof.InsertProfile prof = frm_prof;

			dresult  = prof.ShowDialog(this);
			if(dresult==DialogResult.OK)
			{
				updateProfileData();
			}

			return dresult;
		}

		private void butMirrorHorz_checkedChanged(object source,System.EventArgs e)
		{
			frm_prof.MirrorHorz = butMirrorHorz.Checked;
		}

		private void butMirrorVert_checkedChanged(object source,System.EventArgs e)
		{
			frm_prof.MirrorVert = butMirrorVert.Checked;
		}
		/// <summary>
		/// The four rotation handlers each store their angle in data.Rotate and clear the other
		/// three buttons.
		/// </summary>
		private void btGrd0_checkedChanged(object source,System.EventArgs e)
		{
			if(btGrd0.Checked)
			{
				data.Rotate = (int)RotateAngleType.ang0;
				btGrd90.Checked = false;
				btGrd180.Checked = false;
				btGrd270.Checked = false;
			}
		}

		private void btGrd90_checkedChanged(object source,System.EventArgs e)
		{
			if(btGrd90.Checked)
			{
				data.Rotate = (int)RotateAngleType.ang90;
				btGrd0.Checked = false;
				btGrd180.Checked = false;
				btGrd270.Checked = false;
			}
		}

		private void btGrd180_checkedChanged(object source,System.EventArgs e)
		{
			if(btGrd180.Checked)
			{
				data.Rotate = (int)RotateAngleType.ang180;
				btGrd0.Checked = false;
				btGrd90.Checked = false;
				btGrd270.Checked = false;
			}
		}

		private void btGrd270_checkedChanged(object source,System.EventArgs e)
		{
			if(btGrd270.Checked)
			{
				data.Rotate = (int)RotateAngleType.ang270;
				btGrd0.Checked = false;
				btGrd90.Checked = false;
				btGrd180.Checked = false;
			}
		}

		/// <summary>
		/// The choice is saved to settings at once, not on Insert.
		/// </summary>
		private void OnShortName(object sender, EventArgs e)
		{
			AssortmentText();
			chkShortNames.Image = (chkShortNames.Checked) ? Plugins.Furniture.ArrangeObjectsImg.layout_x32 : Plugins.Furniture.ArrangeObjectsImg.layout_content_x32;
			ArrangeObjectsSettings.Default.ProfileShortName = chkShortNames.Checked;
			ArrangeObjectsSettings.Default.Save();
		}

		/// <summary>
		/// An index of -1, which occurs while the combo is cleared during a rebuild, is ignored.
		/// </summary>
		private void OnSelectRule(object sender, EventArgs e)
		{
			// новое правило загружается
			int ind = cboRules.SelectedIndex;
			if(ind>=0 && _rulesList!=null && _rulesList.Count>ind)
			{
				data.copy(_rulesList[ind]);
				ApplyData();
			}
		}

		private void OnSetRule(object sender, EventArgs e)
		{
			// The name comes from the combo's edit text and is matched exactly, case included,
			// against the stored rule names.
			string rule_name = cboRules.Text.Trim();
			countStartFrom();
			if((_rulesList!=null) && (_rulesList.Count > 0))
			{
				bool bFind = false;
				int i;
				for(i=0; i < _rulesList.Count; i++)
				{
					InsertProfileData rule = _rulesList[i];
					if(rule.Name == rule_name)
					{
						// An existing rule with that name is overwritten with the working copy.
						rule.copy(data);
						bFind = true;
						break;
					}
				}
				if(!bFind)
				{
					InsertProfileData newrule = new InsertProfileData();
					newrule.copy(data);
					newrule.Name = rule_name;
					_rulesList.Add(newrule);
					UpdateComboBox();
					int index = _rulesList.Count - 1;
					if(index>=0)
					{
						// Selecting the new rule raises OnSelectRule, which copies it back into
						// the working copy and refreshes the controls.
						cboRules.SelectedIndex = index;
					}
				}
			}
			OnUpdateDelRule();
		}

		/// <summary>
		/// After removal the selection stays at the same index, or moves to the new last item;
		/// deleting index 2 of 3 selects index 1. If the list empties, UpdateComboBox re-adds a
		/// built-in rule made from the current values.
		/// </summary>
		private void OnDelRule(object sender, EventArgs e)
		{
			// Происходит удаление текущего правила
			int ind = cboRules.SelectedIndex;

			if( (ind>=0) && (_rulesList!=null) && (_rulesList.Count>ind) )
			{
				_rulesList.RemoveAt(ind);
				UpdateComboBox();

				if(cboRules.Items.Count<=ind)
				{
					ind = cboRules.Items.Count - 1;
				}
				cboRules.SelectedIndex = ind;
			}
			OnUpdateDelRule();
		}


		/// <summary>
		/// BeginUpdate and EndUpdate avoid a redraw per item, and clearing the items also clears
		/// the selection.
		/// </summary>
		private void UpdateComboBox()
		{
			cboRules.BeginUpdate();
			cboRules.Items.Clear();

			// создадим правило из встроенной иконки и текущих установок, если список правил пустой
			if(_rulesList.Count==0)
			{
				InsertProfileData rule = new InsertProfileData(data);
				if(string.IsNullOrEmpty(rule.Name))
				{
					rule.Name = ArrangeObjectsStr.BuildIn;
				}
				_rulesList.Add(rule);
			}

			for (int i = 0; i < _rulesList.Count; i++)
			{
				InsertProfileData rule = _rulesList[i];
				cboRules.Items.Add(rule.Name);
			}
			cboRules.EndUpdate();
		}

		private void OnUpdateDelRule()
		{
			// Delete is allowed only while more than one rule exists, so the list is never emptied
			// through this button.
			butDelete.Enabled = cboRules.Items.Count>1;
		}


		private void OnPanelName(object sender, EventArgs e)
		{
			// Stored on every keystroke; getProfile uses it as the profile name.
			data._panelName = txtPanelName.Text;
		}

		private void OnExit(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Setting from outside also refreshes the undo button, which direct writes to the field do
		/// not.
		/// </summary>
		public int UndoSteps
		{
			get { return _undoSteps; }
			set
			{
				_undoSteps = value;
				btnUndo.Enabled = _undoSteps > 0;
			}
		}

		public int RedoSteps
		{
			get { return _redoSteps; }
			set
			{
				_redoSteps = value;
				btnRedo.Enabled = _redoSteps > 0;
			}
		}

		/// <summary>
		/// Runs the editor's plugin undo through the shared context and moves one step from the
		/// undo count to the redo count; 2 and 0 become 1 and 1.
		/// </summary>
		private void OnUndo(object sender, EventArgs e)
		{
			bCAD4.Editor edt = new bCAD4.Editor((bCAD4.bCAD)fo.FurnitureObject._ctxt);

			edt.onPluginUndo();

			_undoSteps--;
			btnUndo.Enabled = _undoSteps > 0;
			_redoSteps++;
			btnRedo.Enabled = _redoSteps > 0;
		}

		/// <summary>
		/// The reverse of OnUndo: one step moves from the redo count to the undo count.
		/// </summary>
		private void OnRedo(object sender, EventArgs e)
		{
			bCAD4.Editor edt = new bCAD4.Editor((bCAD4.bCAD)fo.FurnitureObject._ctxt);

			edt.onPluginRedo();

			_redoSteps--;
			btnRedo.Enabled = _redoSteps > 0;
			_undoSteps++;
			btnUndo.Enabled = _undoSteps > 0;
		}

		public bool NextStep
		{
			get { return chkNextStep.Checked; }
		}

		/// <summary>
		/// Refreshes the image and tooltip to match the box and saves the choice to settings at
		/// once.
		/// </summary>
		private void OnNextStep(object sender, EventArgs e)
		{
			bool iscnecked = chkNextStep.Checked;
			chkNextStep.Image = (iscnecked) ? ArrangeObjectsImg.Next_x32 : ArrangeObjectsImg.NotNext_x32;
			string ttx = (iscnecked) ? ArrangeObjectsStr.NextStep : ArrangeObjectsStr.NoNextStep;
			toolTip.SetToolTip(chkNextStep, ttx);
			ArrangeObjectsSettings.Default.NextStep = iscnecked;
			ArrangeObjectsSettings.Default.Save();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertProfileVertForm));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.grpDeeps = new System.Windows.Forms.GroupBox();
			this.editOffsetForvard = new System.Windows.Forms.TextBox();
			this.rbDirStHor = new System.Windows.Forms.RadioButton();
			this.rbDirEndHor = new System.Windows.Forms.RadioButton();
			this.rbDirOppHor = new System.Windows.Forms.RadioButton();
			this.grpByWidth = new System.Windows.Forms.GroupBox();
			this.editOffsetHeight = new System.Windows.Forms.TextBox();
			this.rbDirEndVert = new System.Windows.Forms.RadioButton();
			this.rbDirOppVert = new System.Windows.Forms.RadioButton();
			this.rbDirStVert = new System.Windows.Forms.RadioButton();
			this.editMinLength = new System.Windows.Forms.TextBox();
			this.btnMaterial = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.labelAssortment = new System.Windows.Forms.Label();
			this.btnAssortment = new System.Windows.Forms.Button();
			this.labelMatCover = new System.Windows.Forms.Label();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.editOffsetRight = new System.Windows.Forms.TextBox();
			this.labelRight = new System.Windows.Forms.Label();
			this.labelLeft = new System.Windows.Forms.Label();
			this.editOffsetLeft = new System.Windows.Forms.TextBox();
			this.lblMinLength = new System.Windows.Forms.Label();
			this.btGrd180 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butMirrorVert = new System.Windows.Forms.CheckBox();
			this.butMirrorHorz = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btGrd270 = new System.Windows.Forms.RadioButton();
			this.btGrd90 = new System.Windows.Forms.RadioButton();
			this.btGrd0 = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkShortNames = new System.Windows.Forms.CheckBox();
			this.butExit = new System.Windows.Forms.Button();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.cboRules = new System.Windows.Forms.ComboBox();
			this.lblPanelName = new System.Windows.Forms.Label();
			this.txtPanelName = new System.Windows.Forms.TextBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.chkNextStep = new System.Windows.Forms.CheckBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox2.SuspendLayout();
			this.grpDeeps.SuspendLayout();
			this.grpByWidth.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.groupBox3.SuspendLayout();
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
			this.groupBox2.Controls.Add(this.grpDeeps);
			this.groupBox2.Controls.Add(this.grpByWidth);
			this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
			this.groupBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// grpDeeps
			// 
			this.grpDeeps.AccessibleDescription = null;
			this.grpDeeps.AccessibleName = null;
			resources.ApplyResources(this.grpDeeps, "grpDeeps");
			this.grpDeeps.BackgroundImage = null;
			this.grpDeeps.Controls.Add(this.editOffsetForvard);
			this.grpDeeps.Controls.Add(this.rbDirStHor);
			this.grpDeeps.Controls.Add(this.rbDirEndHor);
			this.grpDeeps.Controls.Add(this.rbDirOppHor);
			this.errorProvider.SetError(this.grpDeeps, resources.GetString("grpDeeps.Error"));
			this.grpDeeps.Font = null;
			this.errorProvider.SetIconAlignment(this.grpDeeps, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpDeeps.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpDeeps, ((int)(resources.GetObject("grpDeeps.IconPadding"))));
			this.grpDeeps.Name = "grpDeeps";
			this.grpDeeps.TabStop = false;
			this.toolTip.SetToolTip(this.grpDeeps, resources.GetString("grpDeeps.ToolTip"));
			// 
			// editOffsetForvard
			// 
			this.editOffsetForvard.AcceptsReturn = true;
			this.editOffsetForvard.AccessibleDescription = null;
			this.editOffsetForvard.AccessibleName = null;
			resources.ApplyResources(this.editOffsetForvard, "editOffsetForvard");
			this.editOffsetForvard.BackgroundImage = null;
			this.errorProvider.SetError(this.editOffsetForvard, resources.GetString("editOffsetForvard.Error"));
			this.editOffsetForvard.Font = null;
			this.errorProvider.SetIconAlignment(this.editOffsetForvard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetForvard.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editOffsetForvard, ((int)(resources.GetObject("editOffsetForvard.IconPadding"))));
			this.editOffsetForvard.Name = "editOffsetForvard";
			this.toolTip.SetToolTip(this.editOffsetForvard, resources.GetString("editOffsetForvard.ToolTip"));
			this.editOffsetForvard.Leave += new System.EventHandler(this.editOffsetForvard_leave);
			this.editOffsetForvard.Enter += new System.EventHandler(this.edit_enter);
			// 
			// rbDirStHor
			// 
			this.rbDirStHor.AccessibleDescription = null;
			this.rbDirStHor.AccessibleName = null;
			resources.ApplyResources(this.rbDirStHor, "rbDirStHor");
			this.rbDirStHor.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirStHor, resources.GetString("rbDirStHor.Error"));
			this.rbDirStHor.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirStHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirStHor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirStHor, ((int)(resources.GetObject("rbDirStHor.IconPadding"))));
			this.rbDirStHor.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.ico_front;
			this.rbDirStHor.Name = "rbDirStHor";
			this.toolTip.SetToolTip(this.rbDirStHor, resources.GetString("rbDirStHor.ToolTip"));
			this.rbDirStHor.CheckedChanged += new System.EventHandler(this.rbDirStHor_checkedChanged);
			// 
			// rbDirEndHor
			// 
			this.rbDirEndHor.AccessibleDescription = null;
			this.rbDirEndHor.AccessibleName = null;
			resources.ApplyResources(this.rbDirEndHor, "rbDirEndHor");
			this.rbDirEndHor.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirEndHor, resources.GetString("rbDirEndHor.Error"));
			this.rbDirEndHor.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirEndHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirEndHor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirEndHor, ((int)(resources.GetObject("rbDirEndHor.IconPadding"))));
			this.rbDirEndHor.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.ico_back;
			this.rbDirEndHor.Name = "rbDirEndHor";
			this.toolTip.SetToolTip(this.rbDirEndHor, resources.GetString("rbDirEndHor.ToolTip"));
			this.rbDirEndHor.CheckedChanged += new System.EventHandler(this.rbDirEndHor_checkedChanged);
			// 
			// rbDirOppHor
			// 
			this.rbDirOppHor.AccessibleDescription = null;
			this.rbDirOppHor.AccessibleName = null;
			resources.ApplyResources(this.rbDirOppHor, "rbDirOppHor");
			this.rbDirOppHor.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirOppHor, resources.GetString("rbDirOppHor.Error"));
			this.rbDirOppHor.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirOppHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirOppHor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirOppHor, ((int)(resources.GetObject("rbDirOppHor.IconPadding"))));
			this.rbDirOppHor.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.ico_middle;
			this.rbDirOppHor.Name = "rbDirOppHor";
			this.toolTip.SetToolTip(this.rbDirOppHor, resources.GetString("rbDirOppHor.ToolTip"));
			this.rbDirOppHor.CheckedChanged += new System.EventHandler(this.rbDirOppHor_checkedChanged);
			// 
			// grpByWidth
			// 
			this.grpByWidth.AccessibleDescription = null;
			this.grpByWidth.AccessibleName = null;
			resources.ApplyResources(this.grpByWidth, "grpByWidth");
			this.grpByWidth.BackgroundImage = null;
			this.grpByWidth.Controls.Add(this.editOffsetHeight);
			this.grpByWidth.Controls.Add(this.rbDirEndVert);
			this.grpByWidth.Controls.Add(this.rbDirOppVert);
			this.grpByWidth.Controls.Add(this.rbDirStVert);
			this.errorProvider.SetError(this.grpByWidth, resources.GetString("grpByWidth.Error"));
			this.grpByWidth.Font = null;
			this.errorProvider.SetIconAlignment(this.grpByWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpByWidth.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpByWidth, ((int)(resources.GetObject("grpByWidth.IconPadding"))));
			this.grpByWidth.Name = "grpByWidth";
			this.grpByWidth.TabStop = false;
			this.toolTip.SetToolTip(this.grpByWidth, resources.GetString("grpByWidth.ToolTip"));
			// 
			// editOffsetHeight
			// 
			this.editOffsetHeight.AcceptsReturn = true;
			this.editOffsetHeight.AccessibleDescription = null;
			this.editOffsetHeight.AccessibleName = null;
			resources.ApplyResources(this.editOffsetHeight, "editOffsetHeight");
			this.editOffsetHeight.BackgroundImage = null;
			this.errorProvider.SetError(this.editOffsetHeight, resources.GetString("editOffsetHeight.Error"));
			this.editOffsetHeight.Font = null;
			this.errorProvider.SetIconAlignment(this.editOffsetHeight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetHeight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editOffsetHeight, ((int)(resources.GetObject("editOffsetHeight.IconPadding"))));
			this.editOffsetHeight.Name = "editOffsetHeight";
			this.toolTip.SetToolTip(this.editOffsetHeight, resources.GetString("editOffsetHeight.ToolTip"));
			this.editOffsetHeight.Leave += new System.EventHandler(this.editOffsetHeight_leave);
			this.editOffsetHeight.Enter += new System.EventHandler(this.edit_enter);
			// 
			// rbDirEndVert
			// 
			this.rbDirEndVert.AccessibleDescription = null;
			this.rbDirEndVert.AccessibleName = null;
			resources.ApplyResources(this.rbDirEndVert, "rbDirEndVert");
			this.rbDirEndVert.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirEndVert, resources.GetString("rbDirEndVert.Error"));
			this.rbDirEndVert.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirEndVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirEndVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirEndVert, ((int)(resources.GetObject("rbDirEndVert.IconPadding"))));
			this.rbDirEndVert.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.FromLeft;
			this.rbDirEndVert.Name = "rbDirEndVert";
			this.toolTip.SetToolTip(this.rbDirEndVert, resources.GetString("rbDirEndVert.ToolTip"));
			this.rbDirEndVert.CheckedChanged += new System.EventHandler(this.rbDirEndVert_checkedChanged);
			// 
			// rbDirOppVert
			// 
			this.rbDirOppVert.AccessibleDescription = null;
			this.rbDirOppVert.AccessibleName = null;
			resources.ApplyResources(this.rbDirOppVert, "rbDirOppVert");
			this.rbDirOppVert.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirOppVert, resources.GetString("rbDirOppVert.Error"));
			this.rbDirOppVert.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirOppVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirOppVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirOppVert, ((int)(resources.GetObject("rbDirOppVert.IconPadding"))));
			this.rbDirOppVert.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.HorOpp;
			this.rbDirOppVert.Name = "rbDirOppVert";
			this.toolTip.SetToolTip(this.rbDirOppVert, resources.GetString("rbDirOppVert.ToolTip"));
			this.rbDirOppVert.CheckedChanged += new System.EventHandler(this.rbDirOppVert_checkedChanged);
			// 
			// rbDirStVert
			// 
			this.rbDirStVert.AccessibleDescription = null;
			this.rbDirStVert.AccessibleName = null;
			resources.ApplyResources(this.rbDirStVert, "rbDirStVert");
			this.rbDirStVert.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirStVert, resources.GetString("rbDirStVert.Error"));
			this.rbDirStVert.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirStVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirStVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirStVert, ((int)(resources.GetObject("rbDirStVert.IconPadding"))));
			this.rbDirStVert.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.FromRight;
			this.rbDirStVert.Name = "rbDirStVert";
			this.toolTip.SetToolTip(this.rbDirStVert, resources.GetString("rbDirStVert.ToolTip"));
			this.rbDirStVert.CheckedChanged += new System.EventHandler(this.rbDirStVert_checkedChanged);
			// 
			// editMinLength
			// 
			this.editMinLength.AcceptsReturn = true;
			this.editMinLength.AccessibleDescription = null;
			this.editMinLength.AccessibleName = null;
			resources.ApplyResources(this.editMinLength, "editMinLength");
			this.editMinLength.BackgroundImage = null;
			this.errorProvider.SetError(this.editMinLength, resources.GetString("editMinLength.Error"));
			this.editMinLength.Font = null;
			this.errorProvider.SetIconAlignment(this.editMinLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editMinLength.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editMinLength, ((int)(resources.GetObject("editMinLength.IconPadding"))));
			this.editMinLength.Name = "editMinLength";
			this.toolTip.SetToolTip(this.editMinLength, resources.GetString("editMinLength.ToolTip"));
			this.editMinLength.Leave += new System.EventHandler(this.editMinLength_leave);
			this.editMinLength.Enter += new System.EventHandler(this.edit_enter);
			// 
			// btnMaterial
			// 
			this.btnMaterial.AccessibleDescription = null;
			this.btnMaterial.AccessibleName = null;
			resources.ApplyResources(this.btnMaterial, "btnMaterial");
			this.btnMaterial.BackgroundImage = null;
			this.errorProvider.SetError(this.btnMaterial, resources.GetString("btnMaterial.Error"));
			this.btnMaterial.Font = null;
			this.errorProvider.SetIconAlignment(this.btnMaterial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnMaterial.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnMaterial, ((int)(resources.GetObject("btnMaterial.IconPadding"))));
			this.btnMaterial.Name = "btnMaterial";
			this.toolTip.SetToolTip(this.btnMaterial, resources.GetString("btnMaterial.ToolTip"));
			this.btnMaterial.Click += new System.EventHandler(this.profileSelector);
			// 
			// btnInsert
			// 
			this.btnInsert.AccessibleDescription = null;
			this.btnInsert.AccessibleName = null;
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.BackgroundImage = null;
			this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.errorProvider.SetError(this.btnInsert, resources.GetString("btnInsert.Error"));
			this.btnInsert.Font = null;
			this.errorProvider.SetIconAlignment(this.btnInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnInsert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnInsert, ((int)(resources.GetObject("btnInsert.IconPadding"))));
			this.btnInsert.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Check_32x32;
			this.btnInsert.Name = "btnInsert";
			this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_click);
			// 
			// labelAssortment
			// 
			this.labelAssortment.AccessibleDescription = null;
			this.labelAssortment.AccessibleName = null;
			resources.ApplyResources(this.labelAssortment, "labelAssortment");
			this.errorProvider.SetError(this.labelAssortment, resources.GetString("labelAssortment.Error"));
			this.labelAssortment.Font = null;
			this.errorProvider.SetIconAlignment(this.labelAssortment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelAssortment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelAssortment, ((int)(resources.GetObject("labelAssortment.IconPadding"))));
			this.labelAssortment.Name = "labelAssortment";
			this.toolTip.SetToolTip(this.labelAssortment, resources.GetString("labelAssortment.ToolTip"));
			// 
			// btnAssortment
			// 
			this.btnAssortment.AccessibleDescription = null;
			this.btnAssortment.AccessibleName = null;
			resources.ApplyResources(this.btnAssortment, "btnAssortment");
			this.btnAssortment.BackgroundImage = null;
			this.errorProvider.SetError(this.btnAssortment, resources.GetString("btnAssortment.Error"));
			this.btnAssortment.Font = null;
			this.errorProvider.SetIconAlignment(this.btnAssortment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAssortment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnAssortment, ((int)(resources.GetObject("btnAssortment.IconPadding"))));
			this.btnAssortment.Name = "btnAssortment";
			this.toolTip.SetToolTip(this.btnAssortment, resources.GetString("btnAssortment.ToolTip"));
			this.btnAssortment.Click += new System.EventHandler(this.profileSelector);
			// 
			// labelMatCover
			// 
			this.labelMatCover.AccessibleDescription = null;
			this.labelMatCover.AccessibleName = null;
			resources.ApplyResources(this.labelMatCover, "labelMatCover");
			this.errorProvider.SetError(this.labelMatCover, resources.GetString("labelMatCover.Error"));
			this.labelMatCover.Font = null;
			this.errorProvider.SetIconAlignment(this.labelMatCover, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMatCover.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelMatCover, ((int)(resources.GetObject("labelMatCover.IconPadding"))));
			this.labelMatCover.Name = "labelMatCover";
			this.toolTip.SetToolTip(this.labelMatCover, resources.GetString("labelMatCover.ToolTip"));
			// 
			// groupBox
			// 
			this.groupBox.AccessibleDescription = null;
			this.groupBox.AccessibleName = null;
			resources.ApplyResources(this.groupBox, "groupBox");
			this.groupBox.BackgroundImage = null;
			this.groupBox.Controls.Add(this.editOffsetRight);
			this.groupBox.Controls.Add(this.labelRight);
			this.groupBox.Controls.Add(this.labelLeft);
			this.groupBox.Controls.Add(this.editOffsetLeft);
			this.errorProvider.SetError(this.groupBox, resources.GetString("groupBox.Error"));
			this.groupBox.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox, ((int)(resources.GetObject("groupBox.IconPadding"))));
			this.groupBox.Name = "groupBox";
			this.groupBox.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox, resources.GetString("groupBox.ToolTip"));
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
			this.toolTip.SetToolTip(this.editOffsetRight, resources.GetString("editOffsetRight.ToolTip"));
			this.editOffsetRight.Leave += new System.EventHandler(this.editOffsetRight_leave);
			this.editOffsetRight.Enter += new System.EventHandler(this.edit_enter);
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
			this.toolTip.SetToolTip(this.labelRight, resources.GetString("labelRight.ToolTip"));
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
			this.toolTip.SetToolTip(this.labelLeft, resources.GetString("labelLeft.ToolTip"));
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
			this.toolTip.SetToolTip(this.editOffsetLeft, resources.GetString("editOffsetLeft.ToolTip"));
			this.editOffsetLeft.Leave += new System.EventHandler(this.editOffsetLeft_leave);
			this.editOffsetLeft.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblMinLength
			// 
			this.lblMinLength.AccessibleDescription = null;
			this.lblMinLength.AccessibleName = null;
			resources.ApplyResources(this.lblMinLength, "lblMinLength");
			this.errorProvider.SetError(this.lblMinLength, resources.GetString("lblMinLength.Error"));
			this.lblMinLength.Font = null;
			this.errorProvider.SetIconAlignment(this.lblMinLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMinLength.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblMinLength, ((int)(resources.GetObject("lblMinLength.IconPadding"))));
			this.lblMinLength.Name = "lblMinLength";
			this.toolTip.SetToolTip(this.lblMinLength, resources.GetString("lblMinLength.ToolTip"));
			// 
			// btGrd180
			// 
			this.btGrd180.AccessibleDescription = null;
			this.btGrd180.AccessibleName = null;
			resources.ApplyResources(this.btGrd180, "btGrd180");
			this.btGrd180.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd180, resources.GetString("btGrd180.Error"));
			this.btGrd180.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd180, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd180.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd180, ((int)(resources.GetObject("btGrd180.IconPadding"))));
			this.btGrd180.Name = "btGrd180";
			this.toolTip.SetToolTip(this.btGrd180, resources.GetString("btGrd180.ToolTip"));
			this.btGrd180.CheckedChanged += new System.EventHandler(this.btGrd180_checkedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.butMirrorVert);
			this.groupBox3.Controls.Add(this.butMirrorHorz);
			this.errorProvider.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
			this.groupBox3.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// butMirrorVert
			// 
			this.butMirrorVert.AccessibleDescription = null;
			this.butMirrorVert.AccessibleName = null;
			resources.ApplyResources(this.butMirrorVert, "butMirrorVert");
			this.butMirrorVert.BackgroundImage = null;
			this.errorProvider.SetError(this.butMirrorVert, resources.GetString("butMirrorVert.Error"));
			this.butMirrorVert.Font = null;
			this.errorProvider.SetIconAlignment(this.butMirrorVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMirrorVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butMirrorVert, ((int)(resources.GetObject("butMirrorVert.IconPadding"))));
			this.butMirrorVert.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.MirrorVert;
			this.butMirrorVert.Name = "butMirrorVert";
			this.toolTip.SetToolTip(this.butMirrorVert, resources.GetString("butMirrorVert.ToolTip"));
			this.butMirrorVert.CheckedChanged += new System.EventHandler(this.butMirrorVert_checkedChanged);
			// 
			// butMirrorHorz
			// 
			this.butMirrorHorz.AccessibleDescription = null;
			this.butMirrorHorz.AccessibleName = null;
			resources.ApplyResources(this.butMirrorHorz, "butMirrorHorz");
			this.butMirrorHorz.BackgroundImage = null;
			this.errorProvider.SetError(this.butMirrorHorz, resources.GetString("butMirrorHorz.Error"));
			this.butMirrorHorz.Font = null;
			this.errorProvider.SetIconAlignment(this.butMirrorHorz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMirrorHorz.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butMirrorHorz, ((int)(resources.GetObject("butMirrorHorz.IconPadding"))));
			this.butMirrorHorz.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.MirrorHorz;
			this.butMirrorHorz.Name = "butMirrorHorz";
			this.toolTip.SetToolTip(this.butMirrorHorz, resources.GetString("butMirrorHorz.ToolTip"));
			this.butMirrorHorz.CheckedChanged += new System.EventHandler(this.butMirrorHorz_checkedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.btGrd270);
			this.groupBox1.Controls.Add(this.btGrd180);
			this.groupBox1.Controls.Add(this.btGrd90);
			this.groupBox1.Controls.Add(this.btGrd0);
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// btGrd270
			// 
			this.btGrd270.AccessibleDescription = null;
			this.btGrd270.AccessibleName = null;
			resources.ApplyResources(this.btGrd270, "btGrd270");
			this.btGrd270.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd270, resources.GetString("btGrd270.Error"));
			this.btGrd270.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd270, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd270.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd270, ((int)(resources.GetObject("btGrd270.IconPadding"))));
			this.btGrd270.Name = "btGrd270";
			this.toolTip.SetToolTip(this.btGrd270, resources.GetString("btGrd270.ToolTip"));
			this.btGrd270.CheckedChanged += new System.EventHandler(this.btGrd270_checkedChanged);
			// 
			// btGrd90
			// 
			this.btGrd90.AccessibleDescription = null;
			this.btGrd90.AccessibleName = null;
			resources.ApplyResources(this.btGrd90, "btGrd90");
			this.btGrd90.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd90, resources.GetString("btGrd90.Error"));
			this.btGrd90.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd90, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd90.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd90, ((int)(resources.GetObject("btGrd90.IconPadding"))));
			this.btGrd90.Name = "btGrd90";
			this.toolTip.SetToolTip(this.btGrd90, resources.GetString("btGrd90.ToolTip"));
			this.btGrd90.CheckedChanged += new System.EventHandler(this.btGrd90_checkedChanged);
			// 
			// btGrd0
			// 
			this.btGrd0.AccessibleDescription = null;
			this.btGrd0.AccessibleName = null;
			resources.ApplyResources(this.btGrd0, "btGrd0");
			this.btGrd0.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd0, resources.GetString("btGrd0.Error"));
			this.btGrd0.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd0.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd0, ((int)(resources.GetObject("btGrd0.IconPadding"))));
			this.btGrd0.Name = "btGrd0";
			this.toolTip.SetToolTip(this.btGrd0, resources.GetString("btGrd0.ToolTip"));
			this.btGrd0.CheckedChanged += new System.EventHandler(this.btGrd0_checkedChanged);
			// 
			// chkShortNames
			// 
			this.chkShortNames.AccessibleDescription = null;
			this.chkShortNames.AccessibleName = null;
			resources.ApplyResources(this.chkShortNames, "chkShortNames");
			this.chkShortNames.BackgroundImage = null;
			this.errorProvider.SetError(this.chkShortNames, resources.GetString("chkShortNames.Error"));
			this.chkShortNames.Font = null;
			this.errorProvider.SetIconAlignment(this.chkShortNames, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShortNames.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkShortNames, ((int)(resources.GetObject("chkShortNames.IconPadding"))));
			this.chkShortNames.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.layout_content_x32;
			this.chkShortNames.Name = "chkShortNames";
			this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
			this.chkShortNames.CheckedChanged += new System.EventHandler(this.OnShortName);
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
			this.butExit.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Log_Out_x32;
			this.butExit.Name = "butExit";
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			this.butExit.Click += new System.EventHandler(this.OnExit);
			// 
			// btnRedo
			// 
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRedo, resources.GetString("btnRedo.Error"));
			this.btnRedo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRedo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRedo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnRedo, ((int)(resources.GetObject("btnRedo.IconPadding"))));
			this.btnRedo.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Redo_x32;
			this.btnRedo.Name = "btnRedo";
			this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
			this.btnRedo.UseVisualStyleBackColor = true;
			this.btnRedo.Click += new System.EventHandler(this.OnRedo);
			// 
			// btnUndo
			// 
			this.btnUndo.AccessibleDescription = null;
			this.btnUndo.AccessibleName = null;
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnUndo, resources.GetString("btnUndo.Error"));
			this.btnUndo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUndo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUndo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnUndo, ((int)(resources.GetObject("btnUndo.IconPadding"))));
			this.btnUndo.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
			// 
			// butDelete
			// 
			this.butDelete.AccessibleDescription = null;
			this.butDelete.AccessibleName = null;
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.BackgroundImage = null;
			this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
			this.butDelete.Font = null;
			this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
			this.butDelete.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Delete;
			this.butDelete.Name = "butDelete";
			this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
			this.butDelete.Click += new System.EventHandler(this.OnDelRule);
			// 
			// butSet
			// 
			this.butSet.AccessibleDescription = null;
			this.butSet.AccessibleName = null;
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.BackgroundImage = null;
			this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
			this.butSet.Font = null;
			this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
			this.butSet.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.set;
			this.butSet.Name = "butSet";
			this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
			this.butSet.Click += new System.EventHandler(this.OnSetRule);
			// 
			// cboRules
			// 
			this.cboRules.AccessibleDescription = null;
			this.cboRules.AccessibleName = null;
			resources.ApplyResources(this.cboRules, "cboRules");
			this.cboRules.BackgroundImage = null;
			this.errorProvider.SetError(this.cboRules, resources.GetString("cboRules.Error"));
			this.cboRules.Font = null;
			this.errorProvider.SetIconAlignment(this.cboRules, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboRules.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cboRules, ((int)(resources.GetObject("cboRules.IconPadding"))));
			this.cboRules.Name = "cboRules";
			this.toolTip.SetToolTip(this.cboRules, resources.GetString("cboRules.ToolTip"));
			this.cboRules.SelectedIndexChanged += new System.EventHandler(this.OnSelectRule);
			// 
			// lblPanelName
			// 
			this.lblPanelName.AccessibleDescription = null;
			this.lblPanelName.AccessibleName = null;
			resources.ApplyResources(this.lblPanelName, "lblPanelName");
			this.errorProvider.SetError(this.lblPanelName, resources.GetString("lblPanelName.Error"));
			this.lblPanelName.Font = null;
			this.errorProvider.SetIconAlignment(this.lblPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPanelName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblPanelName, ((int)(resources.GetObject("lblPanelName.IconPadding"))));
			this.lblPanelName.Name = "lblPanelName";
			this.toolTip.SetToolTip(this.lblPanelName, resources.GetString("lblPanelName.ToolTip"));
			// 
			// txtPanelName
			// 
			this.txtPanelName.AccessibleDescription = null;
			this.txtPanelName.AccessibleName = null;
			resources.ApplyResources(this.txtPanelName, "txtPanelName");
			this.txtPanelName.BackgroundImage = null;
			this.errorProvider.SetError(this.txtPanelName, resources.GetString("txtPanelName.Error"));
			this.txtPanelName.Font = null;
			this.errorProvider.SetIconAlignment(this.txtPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPanelName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.txtPanelName, ((int)(resources.GetObject("txtPanelName.IconPadding"))));
			this.txtPanelName.Name = "txtPanelName";
			this.toolTip.SetToolTip(this.txtPanelName, resources.GetString("txtPanelName.ToolTip"));
			this.txtPanelName.TextChanged += new System.EventHandler(this.OnPanelName);
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
			this.breakLine1.Font = null;
			this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			// 
			// chkNextStep
			// 
			this.chkNextStep.AccessibleDescription = null;
			this.chkNextStep.AccessibleName = null;
			resources.ApplyResources(this.chkNextStep, "chkNextStep");
			this.chkNextStep.BackgroundImage = null;
			this.errorProvider.SetError(this.chkNextStep, resources.GetString("chkNextStep.Error"));
			this.chkNextStep.Font = null;
			this.errorProvider.SetIconAlignment(this.chkNextStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNextStep.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkNextStep, ((int)(resources.GetObject("chkNextStep.IconPadding"))));
			this.chkNextStep.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Next_x32;
			this.chkNextStep.Name = "chkNextStep";
			this.toolTip.SetToolTip(this.chkNextStep, resources.GetString("chkNextStep.ToolTip"));
			this.chkNextStep.UseVisualStyleBackColor = true;
			this.chkNextStep.CheckedChanged += new System.EventHandler(this.OnNextStep);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// InsertProfileVertForm
			// 
			this.AcceptButton = this.btnInsert;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.chkNextStep);
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.chkShortNames);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.lblPanelName);
			this.Controls.Add(this.txtPanelName);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butSet);
			this.Controls.Add(this.cboRules);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.editMinLength);
			this.Controls.Add(this.lblMinLength);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.labelMatCover);
			this.Controls.Add(this.btnMaterial);
			this.Controls.Add(this.btnAssortment);
			this.Controls.Add(this.labelAssortment);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InsertProfileVertForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InsertShelfForm_keyDown);
			this.groupBox2.ResumeLayout(false);
			this.grpDeeps.ResumeLayout(false);
			this.grpDeeps.PerformLayout();
			this.grpByWidth.ResumeLayout(false);
			this.grpByWidth.PerformLayout();
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
