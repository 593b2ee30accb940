/*
 * Lets the user choose which columns each report table outputs, in what order, along with text
 * style, size and radius options, and keeps several named presets of these choices. A checkable
 * tree holds one root per table and one child per column, and a child's position on screen is its
 * column position. setParam and the set*Tab builders push a ParamFormData into the tree, while
 * fromControls reads positions back by node Name. Combo entry 0 is the built-in set, which
 * writeINI stores in FurReportSettings; entry i maps to _savedSets[i - 1], which OnSaveNamed
 * stores as XML and OnLoadSettings reads back. The tree has eight roots in furniture mode and
 * three in salon mode, so root indices differ between modes, and selecting a combo entry
 * immediately reapplies that preset to the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using fo;
using drarebex;
using drarebex.geom;
using drarebex.sys;
using drarebex.ui;
using drarebex.util;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.FurReport;
using CyteRel.Works.Core;
using CyteRel.WinApp;
using _Office;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Holds the working copy _data of the parameters being edited. While the dialog is open the
	/// controls are the real state. _data is refreshed from them by fromControls on OK or Set, and
	/// it is replaced whenever a combo entry is chosen.
	/// </summary>
	public class ParamForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced, not mutated, when a preset is chosen in OnSavedChanged. getParam hands out a
		/// copy, but setParam stores the object it is given.
		/// </summary>
		internal ParamFormData _data = new ParamFormData();//!< Параметры фильтрации
		private bool m_first = true; //!< Первая активация или нет
		/// <summary>
		/// Names used in the preset file: a bcad_report_settings root with one element per preset.
		/// Each element has a Settings child whose element_name attribute carries the preset title.
		/// OnLoadSettings also accepts a bare element_name element as a preset.
		/// </summary>
		static class XML
		{
			public const string settings = "bcad_report_settings";
			public const string element = "element";
			public const string Name = "element_name";
		}
		/// <summary>
		/// True when the host runs in salon mode. It selects the three-branch tree, with material,
		/// furniture and binding at roots 0, 1 and 2, instead of the eight-branch one. Every root
		/// index used by the from* and setParam* methods depends on it.
		/// </summary>
		private bool m_salon = true;
		private string APP_NAME = string.Empty;
		/// <summary>
		/// Preset store file name. OnSaveNamed writes it into the INIT directory. OnLoadSettings
		/// looks first where baseDir.getExistsINITFile points and then in the data bank's ini
		/// folder.
		/// </summary>
		public const string INI_FILE_NAME = "SavedParamSettings.xml";
		/// <summary>
		/// Named presets in combo order: list index i is combo item i + 1, because item 0 is the
		/// built-in set. Add, delete and rename each change both the list and the combo so this
		/// offset holds.
		/// </summary>
		internal List<DataParamSet> _savedSets;
		/// <summary>
		/// Working font style. The height, width, line width and italic boxes and the font combo
		/// edit it, and fromControls copies it into ParamFormData. writeINI and SaveFontSettings
		/// write it to FurReportSettings, and setParamMebel loads it from a preset.
		/// </summary>
		private FontParam _fp = new FontParam();
		private System.Windows.Forms.ToolTip toolTip;

		#region init
		/// <summary>
		/// The order matters. The tree must be laid out for the mode before setLanguage checks its
		/// nodes and setFontParam fills the font boxes. updateSavedSets comes last because
		/// selecting its combo entry reapplies a preset to controls that must already exist.
		/// </summary>
		public ParamForm(int appMode, string app_name)
		{
			InitializeComponent();
			APP_NAME = app_name;
			m_salon = (appMode == (int)BCAD_APP.SALON);
			_data = new ParamFormData();
			// With init true, the salon layout is cut down from the full eight-root tree that
			// InitializeComponent creates, so this call has to see that tree.
			setControlVeiw(true);
			setLanguage();
			setFontParam();
			_savedSets = new List<DataParamSet>();
			// Loads presets, fills the combo and selects the remembered entry. The selection
			// change runs OnSavedChanged, which overwrites _data and the tree with that preset.
			updateSavedSets();
			// The colour for incorrect details belongs to no preset; it is read from
			// FurReportSettings here and saved back only by butOK_click.
			_incorrectDetailsColor.Color = FurReportSettings.Default.IncorrectDetailsColor;
		}
		#endregion

		#region control data
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOK;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butCancel;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TreeView treeView;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblSaveParam;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxShowMatPath;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxSizeType;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButAtoB;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxShowProfPath;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButTexAlong;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal bCAD_Controls.BreakLine breakLine1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButMaxFirst;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxShowBndPath;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxRad;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButRExt;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButRInt;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButRP;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chkShowAnother;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.Button btnUp;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.Button btnDw;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxFontStyle;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblFW;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblFH;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtFontLW;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtFW;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtFH;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxFontLW;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxFontHW;
		/// <summary>
		/// Holds the validation message of each font box. haveErrors reads these messages to decide
		/// whether OK is enabled.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.ErrorProvider errorProvider;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxFontName;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cbFont;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butFontName;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtFontItalic;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxFontItalic;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.GroupBox grpSaved;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cmbSaved;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.Button btnSet;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.Button btnDel;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.Button btnRename;
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.Button btnAdd;
		internal System.Windows.Forms.CheckBox chkNumberInTables;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkExcel_US;
		private System.Windows.Forms.Label label1;
		private ColorButton _incorrectDetailsColor;
		#endregion


		/// <summary>
		/// Rebuilds the preset combo. Item 0 is the built-in set, titled by EmbeddedName or by the
		/// localized default when that is empty, followed by the _savedSets headers in their sorted
		/// order. OnLoadSettings appends to _savedSets, so this expects the list to be empty when
		/// it runs.
		/// </summary>
		private void updateSavedSets()
		{
			OnLoadSettings();
			this.cmbSaved.BeginUpdate();
			this.cmbSaved.Items.Clear();
			string name = FurReportSettings.Default.EmbeddedName;
			if (string.IsNullOrEmpty(name))
			{
				name = Strings.IDS_EMBEDDED;
			}
			this.cmbSaved.Items.Add(name);
			for (int i = 0; i < _savedSets.Count; i++)
			{
				this.cmbSaved.Items.Add(_savedSets[i]._header);
			}
			this.cmbSaved.EndUpdate();
			// SelectedSet is the combo index stored by butOK_click. For example, a stored 3 with
			// only two named presets gives three items (0 to 2), so the test below resets it to 0.
			int sel = FurReportSettings.Default.SelectedSet;
			if (sel >= this.cmbSaved.Items.Count)
				sel = 0; // for upgraded versions
			// The items were just cleared, so a non-negative index here changes the selection and
			// raises OnSavedChanged, which applies that preset to the controls.
			cmbSaved.SelectedIndex = sel;
			// Setting Checked raises ExcelLocaleChanged only when the value differs, and that
			// handler stores the same value back.
			chkExcel_US.Checked = OfficeSettings.Default.ExcelInUS_Mode;
		}

		/// <summary>
		/// Asks for a name with NamedSet. A cancelled dialog, or a name that is empty after
		/// trimming, adds nothing. The new preset captures the current control state and is
		/// appended to both _savedSets and the combo, keeping list index i at combo index i + 1. It
		/// reaches the disk only on the next OnSaveNamed, through Set or OK.
		/// </summary>
		void OnAddNewSet(object sender, System.EventArgs e)
		{
			NamedSet set = new NamedSet();
			set.Text = Strings.IDS_NEW_NAME;
			set.SetName = string.Empty;
			if (set.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			string newName = set.SetName.Trim();
			if (string.IsNullOrEmpty(newName))
			{
				MessageBox.Show(Strings.IDS_EMPTY_STRING, Strings.IDS_ERROR,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			DataParamSet val = new DataParamSet(newName);
			fromControls(val._data);
			_savedSets.Add(val);
			cmbSaved.BeginUpdate();
			cmbSaved.Items.Add(newName);
			// Selecting the new item raises OnSavedChanged, which reloads _data from a copy of the
			// new preset and reapplies it to the tree.
			cmbSaved.SelectedItem = newName;
			cmbSaved.EndUpdate();
		}
		/// <summary>
		/// Renames the selected entry. Item 0's title goes into FurReportSettings.EmbeddedName and
		/// is saved at once. A named preset changes only its in-memory header, which reaches the
		/// file on the next OnSaveNamed.
		/// </summary>
		void OnRenameSet(object sender, System.EventArgs e)
		{
			int index = cmbSaved.SelectedIndex;
			NamedSet set = new NamedSet();
			set.Text = Strings.IDS_NEW_NAME;
			set.SetName = cmbSaved.SelectedItem.ToString();
			if (set.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			string newName = set.SetName.Trim();
			if (string.IsNullOrEmpty(newName))
			{
				MessageBox.Show(Strings.IDS_EMPTY_STRING, Strings.IDS_ERROR,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The combo text changes for either kind of entry. The branches below decide where the
			// new name is kept.
			cmbSaved.Items[index] = newName;
			if (index == 0)
			{
				FurReportSettings.Default.EmbeddedName = newName;
				FurReportSettings.Default.Save();
				return;
			}
			else
				index--;
			// Combo index minus one is the list index; for example, combo item 2 is _savedSets[1].
			if (index < _savedSets.Count)
			{
				DataParamSet val = _savedSets[index];
				val._header = newName;
			}
		}

		/// <summary>
		/// Entry 0 takes the current controls into _data and writes it into FurReportSettings. A
		/// named set instead takes the current controls, and the whole preset file is rewritten.
		/// </summary>
		void OnSetCurrentValues(object sender, System.EventArgs e)
		{
			int selind = cmbSaved.SelectedIndex;
			if (selind == 0)
			{
				// Captures the controls into the working data. writeINI then copies it and the
				// current font into FurReportSettings and saves.
				fromControls(_data);
				writeINI();
				return;
			}
			selind--;
			if (selind < _savedSets.Count)
			{
				DataParamSet val = _savedSets[selind];
				fromControls(val._data);
				// Rewrites the whole XML file with every preset, not just the changed one.
				OnSaveNamed();
			}

		}

		/// <summary>
		/// Removes the selected named preset; item 0 cannot be deleted. The combo moves to item 0
		/// before the list entry is removed. OnSavedChanged for index 0 does not read _savedSets,
		/// so the two removals do not disturb it. The file keeps the preset until OnSaveNamed runs
		/// again.
		/// </summary>
		void OnDeleteSelected(object sender, System.EventArgs e)
		{
			int selind = cmbSaved.SelectedIndex;
			if (selind == 0)
				return;
			cmbSaved.BeginUpdate();
			cmbSaved.Items.RemoveAt(selind);
			cmbSaved.SelectedIndex = 0;
			cmbSaved.EndUpdate();
			selind--;
			// Same offset as everywhere: removing combo item 3 removes _savedSets[2].
			_savedSets.RemoveAt(selind);
		}

		/// <summary>
		/// Applies the chosen entry to the dialog. A copy of the named preset, or a fresh
		/// ParamFormData for item 0, becomes _data, so edits cannot reach a stored preset until Set
		/// or OK copies them back. Delete is enabled only for named presets.
		/// </summary>
		void OnSavedChanged(object sender, System.EventArgs e)
		{
			int selind = cmbSaved.SelectedIndex;
			bool en = selind != 0;
			btnDel.Enabled = en;
			if (en)
			{
				selind--;
				if (_savedSets.Count < selind)
					return;
				DataParamSet val = _savedSets[selind];
				// The copy constructor is what keeps the stored preset separate from the working
				// data edited by the controls.
				_data = new ParamFormData(val._data);
			}
			else
				_data = new ParamFormData();
			// Must run after _data is replaced. In furniture mode it rebuilds the tree so the
			// child order follows the new preset's column indices, and only then can setParam
			// check nodes at those indices.
			setControlVeiw(false);
			setParam(_data);
			// FindString returns the first item that begins with the name, ignoring case.
			// Selecting it raises OnFontSelect, which sets _fp.fontName to that item's full text.
			// With no match the combo keeps its previous selection.
			selind = cbFont.FindString(_fp.fontName);
			if (selind >= 0)
				cbFont.SelectedIndex = selind;
		}

		/// <summary>
		/// Persists all named presets to INI_FILE_NAME in the INIT directory, replacing the file.
		/// With no presets it deletes the file instead, so an empty list and a missing file load
		/// the same way. Write errors inside the try are shown in a message box and not rethrown.
		/// </summary>
		public void OnSaveNamed()
		{
			string fn = baseDir.getINITdir() + INI_FILE_NAME;
			if (_savedSets.Count == 0)
			{
				if (File.Exists(fn))
					File.Delete(fn);
				return;
			}
			try
			{
				// File.Create truncates any existing file, so the result holds only the sets
				// written below.
				using (FileStream fs = File.Create(fn))
				{
					if (fs != null)
					{
						XmlWriterSettings settings = new XmlWriterSettings();
						settings.Indent = true;
						settings.IndentChars = " ";
						using (XmlWriter writer = XmlWriter.Create(fs, settings))
						{
							// Passing true writes standalone="yes" in the XML declaration.
							writer.WriteStartDocument(true);
							writer.WriteStartElement(XML.settings);
							// One element per preset in list order, which after loading is the
							// RulesComparer order.
							for (int i = 0; i < _savedSets.Count; i++)
							{
								DataParamSet val = _savedSets[i];
								writer.WriteStartElement(XML.element);
								WritePropertySettings(writer, val);
								writer.WriteEndElement();
							}
							writer.WriteEndElement();
							writer.Flush();
							writer.Close();
						}
					}
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(Strings.FileWriteError + e.Message);
			}
		}

		/// <summary>
		/// bool.ToString gives "True" or "False". Lowering it produces the xs:boolean form "true"
		/// or "false", which ReadContentAsBoolean in ReadBool accepts; it is case-sensitive and
		/// would reject "True".
		/// </summary>
		private void WriteBool(XmlWriter writer, string str, bool val)
		{
			writer.WriteStartAttribute(str);
			writer.WriteValue(val.ToString().ToLower());
			writer.WriteEndAttribute();
		}
		/// <summary>
		/// Integer attributes carry both the column positions and the sizePos and radType modes.
		/// </summary>
		private void WriteInt(XmlWriter writer, string str, int val)
		{
			writer.WriteStartAttribute(str);
			writer.WriteValue(val);
			writer.WriteEndAttribute();
		}
		/// <summary>
		/// XmlWriter formats the double in XML Schema form, independent of the current culture, so
		/// ReadContentAsDouble reads it back under any locale.
		/// </summary>
		private void WriteDouble(XmlWriter writer, string str, double val)
		{
			writer.WriteStartAttribute(str);
			writer.WriteValue(val);
			writer.WriteEndAttribute();
		}
		/// <summary>
		/// Used only for the font name; any XML escaping of the value is left to XmlWriter.
		/// </summary>
		private void WriteString(XmlWriter writer, string str, string val)
		{
			writer.WriteStartAttribute(str);
			writer.WriteValue(val);
			writer.WriteEndAttribute();
		}
		/// <summary>
		/// Writes one Settings element whose attributes hold every field of the preset. These are
		/// the title, each column's on/off flag paired with its position index, the per-table
		/// flags, display options, size and radius modes, and the font style. Attribute names must
		/// match ReadPropertySettings exactly, because a name written here but not looked up there
		/// is ignored on load.
		/// </summary>
		private void WritePropertySettings(XmlWriter writer, DataParamSet val)
		{
			writer.WriteStartElement("Settings");

			writer.WriteStartAttribute(XML.Name);
			// The title passes through StringToXML.stringToXML, and ReadPropertySettings reads it
			// back with StringToXML.ReadStringContent.
			string v = StringToXML.stringToXML(val._header);
			writer.WriteValue(v);
			writer.WriteEndAttribute();

			WriteBool(writer, "bindingCode", val._data.bindingCode);
			WriteInt(writer, "bindingCodeIndex", val._data.bindingCodeIndex);
			WriteBool(writer, "bindingComment", val._data.bindingComment);
			WriteInt(writer, "bindingCommentIndex", val._data.bindingCommentIndex);
			WriteBool(writer, "bindingCount", val._data.bindingCount);
			WriteInt(writer, "bindingCountIndex", val._data.bindingCountIndex);
			WriteBool(writer, "bindingName", val._data.bindingName);
			WriteInt(writer, "bindingNameIndex", val._data.bindingNameIndex);
			WriteBool(writer, "bindingProduser", val._data.bindingProduser);
			WriteInt(writer, "bindingProduserIndex", val._data.bindingProduserIndex);
			WriteBool(writer, "edgeCode", val._data.edgeCode);
			WriteInt(writer, "edgeCodeIndex", val._data.edgeCodeIndex);
			WriteBool(writer, "edgeComment", val._data.edgeComment);
			WriteInt(writer, "edgeCommentIndex", val._data.edgeCommentIndex);
			WriteBool(writer, "edgeLength", val._data.edgeLength);
			WriteInt(writer, "edgeLengthIndex", val._data.edgeLengthIndex);
			WriteBool(writer, "edgeName", val._data.edgeName);
			WriteInt(writer, "edgeNameIndex", val._data.edgeNameIndex);
			WriteBool(writer, "edgeProduser", val._data.edgeProduser);
			WriteInt(writer, "edgeProduserIndex", val._data.edgeProduserIndex);
			WriteBool(writer, "edgeThickness", val._data.edgeThickness);
			WriteInt(writer, "edgeThicknessIndex", val._data.edgeThicknessIndex);
			WriteBool(writer, "edgeWidth", val._data.edgeWidth);
			WriteInt(writer, "edgeWidthIndex", val._data.edgeWidthIndex);
			WriteBool(writer, "furnitureCode", val._data.furnitureCode);
			WriteInt(writer, "furnitureCodeIndex", val._data.furnitureCodeIndex);
			WriteBool(writer, "furnitureComment", val._data.furnitureComment);
			WriteInt(writer, "furnitureCommentIndex", val._data.furnitureCommentIndex);
			WriteBool(writer, "furnitureCount", val._data.furnitureCount);
			WriteInt(writer, "furnitureCountIndex", val._data.furnitureCountIndex);
			WriteBool(writer, "furnitureName", val._data.furnitureName);
			WriteInt(writer, "furnitureNameIndex", val._data.furnitureNameIndex);
			WriteBool(writer, "furnitureProduser", val._data.furnitureProduser);
			WriteInt(writer, "furnitureProduserIndex", val._data.furnitureProduserIndex);
			WriteBool(writer, "korpCode", val._data.korpCode);
			WriteInt(writer, "korpCodeIndex", val._data.korpCodeIndex);
			WriteBool(writer, "korpCount", val._data.korpCount);
			WriteInt(writer, "korpCountIndex", val._data.korpCountIndex);
			WriteBool(writer, "korpDimA", val._data.korpDimA);
			WriteInt(writer, "korpDimIndexA", val._data.korpDimIndexA);
			WriteBool(writer, "korpDimB", val._data.korpDimB);
			WriteInt(writer, "korpDimIndexB", val._data.korpDimIndexB);
			WriteBool(writer, "korpDimCoreA", val._data.korpDimCoreA);
			WriteInt(writer, "korpDimCoreIndexA", val._data.korpDimCoreIndexA);
			WriteBool(writer, "korpDimCoreB", val._data.korpDimCoreB);
			WriteInt(writer, "korpDimCoreIndexB", val._data.korpDimCoreIndexB);
			WriteBool(writer, "korpDimT", val._data.korpDimT);
			WriteInt(writer, "korpDimTIndex", val._data.korpDimTIndex);
			WriteBool(writer, "korpEdge", val._data.korpEdge);
			WriteInt(writer, "korpEdgeIndex", val._data.korpEdgeIndex);
			WriteBool(writer, "korpMaterialBack", val._data.korpMaterialBack);
			WriteInt(writer, "korpMaterialBackIndex", val._data.korpMaterialBackIndex);
			WriteBool(writer, "korpMaterialCore", val._data.korpMaterialCore);
			WriteInt(writer, "korpMaterialCoreIndex", val._data.korpMaterialCoreIndex);
			WriteBool(writer, "korpMaterialFace", val._data.korpMaterialFace);
			WriteInt(writer, "korpMaterialFaceIndex", val._data.korpMaterialFaceIndex);
			WriteBool(writer, "korpName", val._data.korpName);
			WriteInt(writer, "korpNameIndex", val._data.korpNameIndex);
			WriteBool(writer, "korpSquare", val._data.korpSquare);
			WriteInt(writer, "korpSquareIndex", val._data.korpSquareIndex);
			WriteBool(writer, "korpTexture", val._data.korpTexture);
			WriteInt(writer, "korpTextureIndex", val._data.korpTextureIndex);
			WriteBool(writer, "korpWeight", val._data.korpWeight);
			WriteInt(writer, "korpWeightIndex", val._data.korpWeightIndex);
			WriteBool(writer, "korpComment", val._data.korpComment);
			WriteInt(writer, "korpCommentIndex", val._data.korpCommentIndex);

			WriteBool(writer, "korpLET", val._data.korpLET);
			WriteInt(writer, "korpLETIndex", val._data.korpLETIndex);
			WriteBool(writer, "korpRET", val._data.korpRET);
			WriteInt(writer, "korpRETIndex", val._data.korpRETIndex);
			WriteBool(writer, "korpTET", val._data.korpTET);
			WriteInt(writer, "korpTETIndex", val._data.korpTETIndex);
			WriteBool(writer, "korpBET", val._data.korpBET);
			WriteInt(writer, "korpBETIndex", val._data.korpBETIndex);

			WriteBool(writer, "matCode", val._data.matCode);
			WriteInt(writer, "matCodeIndex", val._data.matCodeIndex);
			WriteBool(writer, "matComment", val._data.matComment);
			WriteInt(writer, "matCommentIndex", val._data.matCommentIndex);
			WriteBool(writer, "matName", val._data.matName);
			WriteInt(writer, "matNameIndex", val._data.matNameIndex);
			WriteBool(writer, "matProduser", val._data.matProduser);
			WriteInt(writer, "matProduserIndex", val._data.matProduserIndex);
			WriteBool(writer, "matSquare", val._data.matSquare);
			WriteInt(writer, "matSquareIndex", val._data.matSquareIndex);
			WriteBool(writer, "matThick", val._data.matThick);
			WriteInt(writer, "matThickIndex", val._data.matThickIndex);
			WriteBool(writer, "matWeight", val._data.matWeight);
			WriteInt(writer, "matWeightIndex", val._data.matWeightIndex);
			WriteBool(writer, "matUnit", val._data.matUnit);
			WriteInt(writer, "matUnitIndex", val._data.matUnitIndex);
			WriteBool(writer, "planeCode", val._data.planeCode);
			WriteInt(writer, "planeCodeIndex", val._data.planeCodeIndex);
			WriteBool(writer, "planeComment", val._data.planeComment);
			WriteInt(writer, "planeCommentIndex", val._data.planeCommentIndex);
			WriteBool(writer, "planeName", val._data.planeName);
			WriteInt(writer, "planeNameIndex", val._data.planeNameIndex);
			WriteBool(writer, "planePrice", val._data.planePrice);
			WriteInt(writer, "planePriceIndex", val._data.planePriceIndex);
			WriteBool(writer, "planeProduser", val._data.planeProduser);
			WriteInt(writer, "planeProduserIndex", val._data.planeProduserIndex);
			WriteBool(writer, "planeSquare", val._data.planeSquare);
			WriteInt(writer, "planeSquareIndex", val._data.planeSquareIndex);
			WriteBool(writer, "planeThick", val._data.planeThick);
			WriteInt(writer, "planeThickIndex", val._data.planeThickIndex);
			WriteBool(writer, "planeWeight", val._data.planeWeight);
			WriteInt(writer, "planeWeightIndex", val._data.planeWeightIndex);
			WriteBool(writer, "profAngA", val._data.profAngA);
			WriteInt(writer, "profAngIndexA", val._data.profAngIndexA);
			WriteBool(writer, "profAngB", val._data.profAngB);
			WriteInt(writer, "profAngIndexB", val._data.profAngIndexB);
			WriteBool(writer, "profAssortment", val._data.profAssortment);
			WriteInt(writer, "profAssortmentIndex", val._data.profAssortmentIndex);
			WriteBool(writer, "profCode", val._data.profCode);
			WriteInt(writer, "profCodeIndex", val._data.profCodeIndex);
			WriteBool(writer, "profCount", val._data.profCount);
			WriteInt(writer, "profCountIndex", val._data.profCountIndex);
			WriteBool(writer, "profLen", val._data.profLen);
			WriteInt(writer, "profLenIndex", val._data.profLenIndex);
			WriteBool(writer, "profMatCover", val._data.profMatCover);
			WriteInt(writer, "profMatCoverIndex", val._data.profMatCoverIndex);
			WriteBool(writer, "profMaterial", val._data.profMaterial);
			WriteInt(writer, "profMaterialIndex", val._data.profMaterialIndex);
			WriteBool(writer, "profName", val._data.profName);
			WriteInt(writer, "profNameIndex", val._data.profNameIndex);

			WriteBool(writer, "profPath", val._data.profPath);
			WriteInt(writer, "profPathIndex", val._data.profPathIndex);
			WriteBool(writer, "profSection", val._data.profSection);
			WriteInt(writer, "profSectionIndex", val._data.profSectionIndex);
			WriteBool(writer, "profTemplate", val._data.profTemplate);
			WriteInt(writer, "profTemplateIndex", val._data.profTemplateIndex);
			WriteBool(writer, "profType", val._data.profType);
			WriteInt(writer, "profTypeIndex", val._data.profTypeIndex);
			WriteBool(writer, "profWeight", val._data.profWeight);
			WriteInt(writer, "profWeightIndex", val._data.profWeightIndex);
			WriteBool(writer, "profComment", val._data.profComment);
			WriteInt(writer, "profCommentIndex", val._data.profCommentIndex);

			WriteBool(writer, "profileMatCode", val._data.profileMatCode);
			WriteInt(writer, "profileMatCodeIndex", val._data.profileMatCodeIndex);
			WriteBool(writer, "profileMatComment", val._data.profileMatComment);
			WriteInt(writer, "profileMatCommentIndex", val._data.profileMatCommentIndex);
			WriteBool(writer, "profileMatLen", val._data.profileMatLen);
			WriteInt(writer, "profileMatLenIndex", val._data.profileMatLenIndex);
			WriteBool(writer, "profileMatName", val._data.profileMatName);
			WriteInt(writer, "profileMatNameIndex", val._data.profileMatNameIndex);
			WriteBool(writer, "profileMatProduser", val._data.profileMatProduser);
			WriteInt(writer, "profileMatProduserIndex", val._data.profileMatProduserIndex);
			WriteBool(writer, "profileMatWeight", val._data.profileMatWeight);
			WriteInt(writer, "profileMatWeightIndex", val._data.profileMatWeightIndex);
			WriteBool(writer, "profileMatContour", val._data.profileMatContour);
			WriteInt(writer, "profileMatContourIndex", val._data.profileMatContourIndex);
			// radType and sizePos are stored as plain integers. setParamMebel throws
			// ApplicationException for values outside its known POS_RADIUS and POS_SIZE cases, so
			// a file holding another value fails when that preset is applied in furniture mode.
			WriteInt(writer, "radType", val._data.radType);
			WriteBool(writer, "saveBinding", val._data.saveBinding);
			WriteBool(writer, "saveEdge", val._data.saveEdge);
			WriteBool(writer, "saveFurniture", val._data.saveFurniture);
			WriteBool(writer, "saveKorp", val._data.saveKorp);
			WriteBool(writer, "saveMaterial", val._data.saveMaterial);
			WriteBool(writer, "savePlane", val._data.savePlane);
			WriteBool(writer, "saveProfile", val._data.saveProfile);
			WriteBool(writer, "saveProfileMat", val._data.saveProfileMat);
			WriteBool(writer, "showAnother", val._data.showAnother);
			WriteBool(writer, "showBindingPath", val._data.showBindingPath);
			WriteBool(writer, "showMatPath", val._data.showMatPath);
			WriteBool(writer, "showProfilePath", val._data.showProfilePath);
			WriteBool(writer, "numberInTables", val._data.numberInTables);
			WriteInt(writer, "sizePos", val._data.sizePos);

			/* Text style */
			WriteDouble(writer, "FontH", val._data.fontH);
			// The font values come from the preset itself, which fromControls fills from _fp when
			// the preset is captured.
			WriteDouble(writer, "FontW", val._data.fontW);
			WriteDouble(writer, "FontLW", val._data.fontLW);
			WriteDouble(writer, "FontItalic", val._data.fontItalic);
			WriteString(writer, "FontName", val._data.fontName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads presets from INI_FILE_NAME into _savedSets. It tries the path
		/// baseDir.getExistsINITFile returns first and the data bank's ini folder second, and if
		/// neither exists it leaves the list as it is. A read error is shown in a message box, and
		/// sets read before the error stay in the list. The list is then sorted with RulesComparer,
		/// which fixes the combo order.
		/// </summary>
		private void OnLoadSettings()
		{
			string iniFile = baseDir.getExistsINITFile(INI_FILE_NAME);
			if (!File.Exists(iniFile))
			{
				iniFile = baseDir.getDataBankDir() + @"ini\" + INI_FILE_NAME;
				if (!File.Exists(iniFile))
				{
					return;
				}
			}
			// The wait cursor is shown while reading and restored in finally, even on failure.
			Cursor old = this.Cursor;
			FileStream fs = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				fs = File.Open(iniFile, FileMode.Open);
				if (fs != null)
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.CloseInput = true;
					using (XmlReader reader = XmlReader.Create(fs, settings))
					{
						// IsStartElement first moves past the declaration and whitespace. A root
						// with any other name raises XmlException, which the catch below reports.
						if (!reader.IsStartElement(XML.settings))
						{
							throw new XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");
						}
						reader.MoveToContent();
						int startDepth = reader.Depth;
						// Walks the root's descendants and stops once the reader climbs back to
						// the root's depth, that is, at its end tag.
						while (reader.Read() && reader.Depth > startDepth)
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								// Each preset element, or a bare element_name element, goes to
								// ReadPropertySettings, which consumes its subtree. Any other
								// element is skipped by reading its content as text.
								if (reader.Name == XML.Name || reader.Name == XML.element)
								{
									ReadPropertySettings(reader);
								}
								else
								{
									reader.ReadElementContentAsString();
								}
							}
						}
					}
				}
			}
			catch (System.Exception ee)
			{
				MessageBox.Show(Strings.FileReadError + ee.Message);
			}
			finally
			{
				if (fs != null)
					fs.Close();
				fs = null;
				this.Cursor = old;
			}
			// Runs even after a read error, so partial results are ordered as well.
			RulesComparer comparer = new RulesComparer();
			_savedSets.Sort(comparer);
		}

		/// <summary>
		/// Each Read* helper leaves the target unchanged when the attribute is absent, so a file
		/// lacking an attribute keeps the value the field had before reading. A malformed value
		/// throws, and the exception reaches the catch in OnLoadSettings.
		/// </summary>
		void ReadBool(XmlReader reader, string code, ref bool val)
		{
			if (reader.MoveToAttribute(code))
				val = reader.ReadContentAsBoolean();
		}
		void ReadInt(XmlReader reader, string code, ref int val)
		{
			if (reader.MoveToAttribute(code))
				val = reader.ReadContentAsInt() ;
		}
		void ReadDouble(XmlReader reader, string code, ref double val)
		{
			if (reader.MoveToAttribute(code))
				val = reader.ReadContentAsDouble();
		}
		void ReadString(XmlReader reader, string code, ref string val)
		{
			if (reader.MoveToAttribute(code))
				val = reader.ReadContentAsString();
		}
		/// <summary>
		/// Builds one DataParamSet from the element the reader is on. Font fields start from
		/// FurReportSettings and the current _fp font name; all other fields start from
		/// DataParamSet's own defaults. Every element inside is checked for all known attributes,
		/// so the Settings child written by WritePropertySettings supplies the values. The set is
		/// appended even if no attribute matched.
		/// </summary>
		private void ReadPropertySettings(XmlReader reader)
		{
			DataParamSet val = new DataParamSet();
			val._data.fontH = FurReportSettings.Default.FontHeight;
			val._data.fontW = FurReportSettings.Default.FontWidth;
			val._data.fontLW = FurReportSettings.Default.FontLineWidth;
			val._data.fontItalic = FurReportSettings.Default.FontItalic;
			val._data.fontName = _fp.fontName;
			// Depth of the preset element; the loop stops when the reader leaves its subtree.
			int startDepth = reader.Depth;
			while (reader.Read() && reader.Depth > startDepth)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					// Moving to an attribute keeps the reader on the same element, so each later
					// MoveToAttribute still finds the element's other attributes. The next Read
					// leaves the attribute and continues with the following node.
					if (reader.MoveToAttribute(XML.Name))
					{
						val._header = StringToXML.ReadStringContent(reader);
					}
					ReadBool(reader, "bindingCode", ref val._data.bindingCode);
					ReadInt(reader, "bindingCodeIndex", ref val._data.bindingCodeIndex);
					ReadBool(reader, "bindingComment", ref val._data.bindingComment);
					ReadInt(reader, "bindingCommentIndex", ref val._data.bindingCommentIndex);
					ReadBool(reader, "bindingCount", ref val._data.bindingCount);
					ReadInt(reader, "bindingCountIndex", ref val._data.bindingCountIndex);
					ReadBool(reader, "bindingName", ref val._data.bindingName);
					ReadInt(reader, "bindingNameIndex", ref val._data.bindingNameIndex);
					ReadBool(reader, "bindingProduser", ref val._data.bindingProduser);
					ReadInt(reader, "bindingProduserIndex", ref val._data.bindingProduserIndex);
					ReadBool(reader, "edgeCode", ref val._data.edgeCode);
					ReadInt(reader, "edgeCodeIndex", ref val._data.edgeCodeIndex);
					ReadBool(reader, "edgeComment", ref val._data.edgeComment);
					ReadInt(reader, "edgeCommentIndex", ref val._data.edgeCommentIndex);

					ReadBool(reader, "edgeLength", ref val._data.edgeLength);
					ReadInt(reader, "edgeLengthIndex", ref val._data.edgeLengthIndex);
					ReadBool(reader, "edgeName", ref val._data.edgeName);
					ReadInt(reader, "edgeNameIndex", ref val._data.edgeNameIndex);
					ReadBool(reader, "edgeProduser", ref val._data.edgeProduser);
					ReadInt(reader, "edgeProduserIndex", ref val._data.edgeProduserIndex);
					ReadBool(reader, "edgeThickness", ref val._data.edgeThickness);
					ReadInt(reader, "edgeThicknessIndex", ref val._data.edgeThicknessIndex);
					ReadBool(reader, "edgeWidth", ref val._data.edgeWidth);
					ReadInt(reader, "edgeWidthIndex", ref val._data.edgeWidthIndex);
					ReadBool(reader, "furnitureCode", ref val._data.furnitureCode);
					ReadInt(reader, "furnitureCodeIndex", ref val._data.furnitureCodeIndex);
					ReadBool(reader, "furnitureComment", ref val._data.furnitureComment);
					ReadInt(reader, "furnitureCommentIndex", ref val._data.furnitureCommentIndex);
					ReadBool(reader, "furnitureCount", ref val._data.furnitureCount);
					ReadInt(reader, "furnitureCountIndex", ref val._data.furnitureCountIndex);
					ReadBool(reader, "furnitureName", ref val._data.furnitureName);
					ReadInt(reader, "furnitureNameIndex", ref val._data.furnitureNameIndex);
					ReadBool(reader, "furnitureProduser", ref val._data.furnitureProduser);
					ReadInt(reader, "furnitureProduserIndex", ref val._data.furnitureProduserIndex);
					ReadBool(reader, "korpCode", ref val._data.korpCode);
					ReadInt(reader, "korpCodeIndex", ref val._data.korpCodeIndex);
					ReadBool(reader, "korpCount", ref val._data.korpCount);
					ReadInt(reader, "korpCountIndex", ref val._data.korpCountIndex);
					ReadBool(reader, "korpDimA", ref val._data.korpDimA);
					ReadInt(reader, "korpDimIndexA", ref val._data.korpDimIndexA);
					ReadBool(reader, "korpDimB", ref val._data.korpDimB);
					ReadInt(reader, "korpDimIndexB", ref val._data.korpDimIndexB);
					ReadBool(reader, "korpDimCoreA", ref val._data.korpDimCoreA);
					ReadInt(reader, "korpDimCoreIndexA", ref val._data.korpDimCoreIndexA);
					ReadBool(reader, "korpDimCoreB", ref val._data.korpDimCoreB);
					ReadInt(reader, "korpDimCoreIndexB", ref val._data.korpDimCoreIndexB);
					ReadBool(reader, "korpDimT", ref val._data.korpDimT);
					ReadInt(reader, "korpDimTIndex", ref val._data.korpDimTIndex);
					ReadBool(reader, "korpEdge", ref val._data.korpEdge);
					ReadInt(reader, "korpEdgeIndex", ref val._data.korpEdgeIndex);
					ReadBool(reader, "korpMaterialBack", ref val._data.korpMaterialBack);
					ReadInt(reader, "korpMaterialBackIndex", ref val._data.korpMaterialBackIndex);
					ReadBool(reader, "korpMaterialCore", ref val._data.korpMaterialCore);
					ReadInt(reader, "korpMaterialCoreIndex", ref val._data.korpMaterialCoreIndex);
					ReadBool(reader, "korpMaterialFace", ref val._data.korpMaterialFace);
					ReadInt(reader, "korpMaterialFaceIndex", ref val._data.korpMaterialFaceIndex);
					ReadBool(reader, "korpName", ref val._data.korpName);
					ReadInt(reader, "korpNameIndex", ref val._data.korpNameIndex);
					ReadBool(reader, "korpSquare", ref val._data.korpSquare);
					ReadInt(reader, "korpSquareIndex", ref val._data.korpSquareIndex);
					ReadBool(reader, "korpTexture", ref val._data.korpTexture);
					ReadInt(reader, "korpTextureIndex", ref val._data.korpTextureIndex);
					ReadBool(reader, "korpWeight", ref val._data.korpWeight);
					ReadInt(reader, "korpWeightIndex", ref val._data.korpWeightIndex);
					ReadBool(reader, "korpComment", ref val._data.korpComment);
					ReadInt(reader, "korpCommentIndex", ref val._data.korpCommentIndex);

					ReadBool(reader, "korpLET", ref val._data.korpLET);
					ReadInt(reader, "korpLETIndex", ref val._data.korpLETIndex);
					ReadBool(reader, "korpRET", ref val._data.korpRET);
					ReadInt(reader, "korpRETIndex", ref val._data.korpRETIndex);
					ReadBool(reader, "korpTET", ref val._data.korpTET);
					ReadInt(reader, "korpTETIndex", ref val._data.korpTETIndex);
					ReadBool(reader, "korpBET", ref val._data.korpBET);
					ReadInt(reader, "korpBETIndex", ref val._data.korpBETIndex);

					ReadBool(reader, "matCode", ref val._data.matCode);
					ReadInt(reader, "matCodeIndex", ref val._data.matCodeIndex);
					ReadBool(reader, "matComment", ref val._data.matComment);
					ReadInt(reader, "matCommentIndex", ref val._data.matCommentIndex);
					ReadBool(reader, "matName", ref val._data.matName);
					ReadInt(reader, "matNameIndex", ref val._data.matNameIndex);
					ReadBool(reader, "matProduser", ref val._data.matProduser);
					ReadInt(reader, "matProduserIndex", ref val._data.matProduserIndex);
					ReadBool(reader, "matSquare", ref val._data.matSquare);
					ReadInt(reader, "matSquareIndex", ref val._data.matSquareIndex);
					ReadBool(reader, "matThick", ref val._data.matThick);
					ReadInt(reader, "matThickIndex", ref val._data.matThickIndex);
					ReadBool(reader, "matWeight", ref val._data.matWeight);
					ReadInt(reader, "matWeightIndex", ref val._data.matWeightIndex);
					ReadBool(reader, "matUnit", ref val._data.matUnit);
					ReadInt(reader, "matUnitIndex", ref val._data.matUnitIndex);
					ReadBool(reader, "planeCode", ref val._data.planeCode);
					ReadInt(reader, "planeCodeIndex", ref val._data.planeCodeIndex);
					ReadBool(reader, "planeComment", ref val._data.planeComment);
					ReadInt(reader, "planeCommentIndex", ref val._data.planeCommentIndex);
					ReadBool(reader, "planeName", ref val._data.planeName);
					ReadInt(reader, "planeNameIndex", ref val._data.planeNameIndex);
					ReadBool(reader, "planePrice", ref val._data.planePrice);
					ReadInt(reader, "planePriceIndex", ref val._data.planePriceIndex);
					ReadBool(reader, "planeProduser", ref val._data.planeProduser);
					ReadInt(reader, "planeProduserIndex", ref val._data.planeProduserIndex);
					ReadBool(reader, "planeSquare", ref val._data.planeSquare);
					ReadInt(reader, "planeSquareIndex", ref val._data.planeSquareIndex);
					ReadBool(reader, "planeThick", ref val._data.planeThick);
					ReadInt(reader, "planeThickIndex", ref val._data.planeThickIndex);
					ReadBool(reader, "planeWeight", ref val._data.planeWeight);
					ReadInt(reader, "planeWeightIndex", ref val._data.planeWeightIndex);
					ReadBool(reader, "profAngA", ref val._data.profAngA);
					ReadInt(reader, "profAngIndexA", ref val._data.profAngIndexA);
					ReadBool(reader, "profAngB", ref val._data.profAngB);
					ReadInt(reader, "profAngIndexB", ref val._data.profAngIndexB);
					ReadBool(reader, "profAssortment", ref val._data.profAssortment);
					ReadInt(reader, "profAssortmentIndex", ref val._data.profAssortmentIndex);
					ReadBool(reader, "profCode", ref val._data.profCode);
					ReadInt(reader, "profCodeIndex", ref val._data.profCodeIndex);
					ReadBool(reader, "profCount", ref val._data.profCount);
					ReadInt(reader, "profCountIndex", ref val._data.profCountIndex);
					ReadBool(reader, "profLen", ref val._data.profLen);
					ReadInt(reader, "profLenIndex", ref val._data.profLenIndex);
					ReadBool(reader, "profMatCover", ref val._data.profMatCover);
					ReadInt(reader, "profMatCoverIndex", ref val._data.profMatCoverIndex);
					ReadBool(reader, "profMaterial", ref val._data.profMaterial);
					ReadInt(reader, "profMaterialIndex", ref val._data.profMaterialIndex);
					ReadBool(reader, "profName", ref val._data.profName);
					ReadInt(reader, "profNameIndex", ref val._data.profNameIndex);

					ReadBool(reader, "profPath", ref val._data.profPath);
					ReadInt(reader, "profPathIndex", ref val._data.profPathIndex);
					ReadBool(reader, "profSection", ref val._data.profSection);
					ReadInt(reader, "profSectionIndex", ref val._data.profSectionIndex);
					ReadBool(reader, "profTemplate", ref val._data.profTemplate);
					ReadInt(reader, "profTemplateIndex", ref val._data.profTemplateIndex);
					ReadBool(reader, "profType", ref val._data.profType);
					ReadInt(reader, "profTypeIndex", ref val._data.profTypeIndex);
					ReadBool(reader, "profWeight", ref val._data.profWeight);
					ReadInt(reader, "profWeightIndex", ref val._data.profWeightIndex);
					ReadBool(reader, "profComment", ref val._data.profComment);
					ReadInt(reader, "profCommentIndex", ref val._data.profCommentIndex);

					ReadBool(reader, "profileMatCode", ref val._data.profileMatCode);
					ReadInt(reader, "profileMatCodeIndex", ref val._data.profileMatCodeIndex);
					ReadBool(reader, "profileMatComment", ref val._data.profileMatComment);
					ReadInt(reader, "profileMatCommentIndex", ref val._data.profileMatCommentIndex);
					ReadBool(reader, "profileMatLen", ref val._data.profileMatLen);
					ReadInt(reader, "profileMatLenIndex", ref val._data.profileMatLenIndex);
					ReadBool(reader, "profileMatName", ref val._data.profileMatName);
					ReadInt(reader, "profileMatNameIndex", ref val._data.profileMatNameIndex);
					ReadBool(reader, "profileMatProduser", ref val._data.profileMatProduser);
					ReadInt(reader, "profileMatProduserIndex", ref val._data.profileMatProduserIndex);
					ReadBool(reader, "profileMatWeight", ref val._data.profileMatWeight);
					ReadInt(reader, "profileMatWeightIndex", ref val._data.profileMatWeightIndex);
					ReadBool(reader, "profileMatContour", ref val._data.profileMatContour);
					ReadInt(reader, "profileMatContourIndex", ref val._data.profileMatContourIndex);
					ReadInt(reader, "radType", ref val._data.radType);
					ReadBool(reader, "saveBinding", ref val._data.saveBinding);
					ReadBool(reader, "saveEdge", ref val._data.saveEdge);
					ReadBool(reader, "saveFurniture", ref val._data.saveFurniture);
					ReadBool(reader, "saveKorp", ref val._data.saveKorp);
					ReadBool(reader, "saveMaterial", ref val._data.saveMaterial);
					ReadBool(reader, "savePlane", ref val._data.savePlane);
					ReadBool(reader, "saveProfile", ref val._data.saveProfile);
					ReadBool(reader, "saveProfileMat", ref val._data.saveProfileMat);
					ReadBool(reader, "showAnother", ref val._data.showAnother);
					ReadBool(reader, "showBindingPath", ref val._data.showBindingPath);
					ReadBool(reader, "showMatPath", ref val._data.showMatPath);
					ReadBool(reader, "showProfilePath", ref val._data.showProfilePath);
					ReadBool(reader, "numberInTables", ref val._data.numberInTables);
					ReadInt(reader, "sizePos", ref val._data.sizePos);

					/* Text style */
					ReadDouble(reader, "FontH", ref val._data.fontH);
					ReadDouble(reader, "FontW", ref val._data.fontW);
					ReadDouble(reader, "FontLW", ref val._data.fontLW);
					ReadDouble(reader, "FontItalic", ref val._data.fontItalic);
					ReadString(reader, "FontName", ref val._data.fontName);
				}
			}
			// Appended unsorted; OnLoadSettings sorts the whole list once reading ends.
			_savedSets.Add(val);
		}

		/// <summary>
		/// Shows _fp's values rounded to Tolerances.ToleranceDistanceDigit and refills the font
		/// combo from bCAD.collectFonts.
		/// </summary>
		void setFontParam()
		{
			edtFH.Text = Round.round(_fp.fontHeight, Tolerances.ToleranceDistanceDigit);
			edtFW.Text = Round.round(_fp.fontWidth, Tolerances.ToleranceDistanceDigit);
			edtFontLW.Text = Round.round(_fp.fontLineWidth, Tolerances.ToleranceDistanceDigit);
			edtFontItalic.Text = Round.round(_fp.fontItalic, Tolerances.ToleranceDistanceDigit);
			string[] fonts = bCAD.collectFonts();
			cbFont.Items.Clear();
			for (int i = 0; i < fonts.Length; i++)
				cbFont.Items.Add(fonts[i]);
			// After Clear nothing is selected, so a name missing from the list leaves SelectedItem
			// null. The name then falls back to "DEFAULT", and if that is missing too the combo
			// shows no font. Each successful selection raises OnFontSelect.
			cbFont.SelectedItem = _fp.fontName;
			if (cbFont.SelectedItem == null)
			{
				_fp.fontName = "DEFAULT";
				cbFont.SelectedItem = _fp.fontName;
			}
		}

		#region Dispose
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the image list, tool tip and error provider created
			// with it, so disposing it releases them.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region window data
		/// <summary>
		/// Resets _data to a fresh ParamFormData and copies its material, profile and binding path
		/// flags and its size and radius modes into the ItemsUtils static fields. The controls are
		/// not touched.
		/// </summary>
		internal void readINI()
		{
			_data = new ParamFormData();
			ItemsUtils.SHOW_MAT_PATH = _data.showMatPath;
			ItemsUtils.SHOW_PROF_PATH = _data.showProfilePath;
			ItemsUtils.SHOW_BND_PATH = _data.showBindingPath;
			ItemsUtils.SIZEPOS = _data.sizePos;
			ItemsUtils.RADTYPE = _data.radType;
		}


		/// <summary>
		/// Copies each table's flags and positions and the display options from _data into
		/// FurReportSettings, then saves. The built-in entry is stored this way; named presets go
		/// to the XML file instead.
		/// </summary>
		void writeINI()
		{
			FurReportSettings.Default.SaveKorp = _data.saveKorp;
			FurReportSettings.Default.KorpName = _data.korpName;
			FurReportSettings.Default.KorpCode = _data.korpCode;
			FurReportSettings.Default.KorpDimA = _data.korpDimA;
			FurReportSettings.Default.KorpDimB = _data.korpDimB;
			FurReportSettings.Default.KorpDimT = _data.korpDimT;
			FurReportSettings.Default.KorpDimCoreA = _data.korpDimCoreA;
			FurReportSettings.Default.KorpDimCoreB = _data.korpDimCoreB;
			FurReportSettings.Default.KorpCount = _data.korpCount;
			FurReportSettings.Default.KorpSquare = _data.korpSquare;
			FurReportSettings.Default.KorpMaterialCore = _data.korpMaterialCore;
			FurReportSettings.Default.KorpMaterialFace = _data.korpMaterialFace;
			FurReportSettings.Default.KorpMaterialBack = _data.korpMaterialBack;
			FurReportSettings.Default.KorpEdge = _data.korpEdge;
			FurReportSettings.Default.KorpTexture = _data.korpTexture;
			FurReportSettings.Default.KorpWeight = _data.korpWeight;
			FurReportSettings.Default.KorpComment = _data.korpComment;

			FurReportSettings.Default.KorpLET = _data.korpLET;
			FurReportSettings.Default.KorpRET = _data.korpRET;
			FurReportSettings.Default.KorpTET = _data.korpTET;
			FurReportSettings.Default.KorpBET = _data.korpBET;

			FurReportSettings.Default.KorpNameIndex = _data.korpNameIndex;
			FurReportSettings.Default.KorpCodeIndex = _data.korpCodeIndex;
			FurReportSettings.Default.KorpDimIndexA = _data.korpDimIndexA;
			FurReportSettings.Default.KorpDimIndexB = _data.korpDimIndexB;
			FurReportSettings.Default.KorpDimTIndex = _data.korpDimTIndex;
			FurReportSettings.Default.KorpDimCoreIndexA = _data.korpDimCoreIndexA;
			FurReportSettings.Default.KorpDimCoreIndexB = _data.korpDimCoreIndexB;
			FurReportSettings.Default.KorpCountIndex = _data.korpCountIndex;
			FurReportSettings.Default.KorpSquareIndex = _data.korpSquareIndex;
			FurReportSettings.Default.KorpMaterialCoreIndex = _data.korpMaterialCoreIndex;
			FurReportSettings.Default.KorpMaterialFaceIndex = _data.korpMaterialFaceIndex;
			FurReportSettings.Default.KorpMaterialBackIndex = _data.korpMaterialBackIndex;
			FurReportSettings.Default.KorpEdgeIndex = _data.korpEdgeIndex;
			FurReportSettings.Default.KorpTextureIndex = _data.korpTextureIndex;
			FurReportSettings.Default.KorpWeightIndex = _data.korpWeightIndex;
			FurReportSettings.Default.KorpCommentIndex = _data.korpCommentIndex;
			FurReportSettings.Default.KorpLETIndex = _data.korpLETIndex;
			FurReportSettings.Default.KorpRETIndex = _data.korpRETIndex;
			FurReportSettings.Default.KorpTETIndex = _data.korpTETIndex;
			FurReportSettings.Default.KorpBETIndex = _data.korpBETIndex;

			FurReportSettings.Default.SaveMaterial = _data.saveMaterial;
			FurReportSettings.Default.MatName = _data.matName;
			FurReportSettings.Default.MatCode = _data.matCode;
			FurReportSettings.Default.MatThick = _data.matThick;
			FurReportSettings.Default.MatSquare = _data.matSquare;
			FurReportSettings.Default.MatComment = _data.matComment;
			FurReportSettings.Default.MatProduser = _data.matProduser;
			FurReportSettings.Default.MatWeight = _data.matWeight;
			FurReportSettings.Default.MatUnit = _data.matUnit;
			FurReportSettings.Default.MatNameIndex = _data.matNameIndex;
			FurReportSettings.Default.MatCodeIndex = _data.matCodeIndex;
			FurReportSettings.Default.MatThickIndex = _data.matThickIndex;
			FurReportSettings.Default.MatSquareIndex = _data.matSquareIndex;
			FurReportSettings.Default.MatCommentIndex = _data.matCommentIndex;
			FurReportSettings.Default.MatProduserIndex = _data.matProduserIndex;
			FurReportSettings.Default.MatWeightIndex = _data.matWeightIndex;
			FurReportSettings.Default.MatUnitIndex = _data.matUnitIndex;

			FurReportSettings.Default.SavePlane = _data.savePlane;
			FurReportSettings.Default.PlaneName = _data.planeName;
			FurReportSettings.Default.PlaneCode = _data.planeCode;
			FurReportSettings.Default.PlaneThick = _data.planeThick;
			FurReportSettings.Default.PlaneSquare = _data.planeSquare;
			FurReportSettings.Default.PlaneComment = _data.planeComment;
			FurReportSettings.Default.PlaneProduser = _data.planeProduser;
			FurReportSettings.Default.PlanePrice = _data.planePrice;
			FurReportSettings.Default.PlaneWeight = _data.planeWeight;
			FurReportSettings.Default.PlaneNameIndex = _data.planeNameIndex;
			FurReportSettings.Default.PlaneCodeIndex = _data.planeCodeIndex;
			FurReportSettings.Default.PlaneThickIndex = _data.planeThickIndex;
			FurReportSettings.Default.PlaneSquareIndex = _data.planeSquareIndex;
			FurReportSettings.Default.PlaneCommentIndex = _data.planeCommentIndex;
			FurReportSettings.Default.PlaneProduserIndex = _data.planeProduserIndex;
			FurReportSettings.Default.PlanePriceIndex = _data.planePriceIndex;
			FurReportSettings.Default.PlaneWeightIndex = _data.planeWeightIndex;

			FurReportSettings.Default.SaveBinding = _data.saveBinding;
			FurReportSettings.Default.BindingName = _data.bindingName;
			FurReportSettings.Default.BindingCode = _data.bindingCode;
			FurReportSettings.Default.BindingCount = _data.bindingCount;
			FurReportSettings.Default.BindingComment = _data.bindingComment;
			FurReportSettings.Default.BindingProduser = _data.bindingProduser;
			FurReportSettings.Default.BindingNameIndex = _data.bindingNameIndex;
			FurReportSettings.Default.BindingCodeIndex = _data.bindingCodeIndex;
			FurReportSettings.Default.BindingCountIndex = _data.bindingCountIndex;
			FurReportSettings.Default.BindingCommentIndex = _data.bindingCommentIndex;
			FurReportSettings.Default.BindingProduserIndex = _data.bindingProduserIndex;

			FurReportSettings.Default.SaveFurniture = _data.saveFurniture;
			FurReportSettings.Default.FurnitureName = _data.furnitureName;
			FurReportSettings.Default.FurnitureCode = _data.furnitureCode;
			FurReportSettings.Default.FurnitureCount = _data.furnitureCount;
			FurReportSettings.Default.FurnitureComment = _data.furnitureComment;
			FurReportSettings.Default.FurnitureProduser = _data.furnitureProduser;
			FurReportSettings.Default.FurnitureNameIndex = _data.furnitureNameIndex;
			FurReportSettings.Default.FurnitureCodeIndex = _data.furnitureCodeIndex;
			FurReportSettings.Default.FurnitureCountIndex = _data.furnitureCountIndex;
			FurReportSettings.Default.FurnitureCommentIndex = _data.furnitureCommentIndex;
			FurReportSettings.Default.FurnitureProduserIndex = _data.furnitureProduserIndex;

			FurReportSettings.Default.SaveEdge = _data.saveEdge;
			FurReportSettings.Default.EdgeName = _data.edgeName;
			FurReportSettings.Default.EdgeCode = _data.edgeCode;
			FurReportSettings.Default.EdgeWidth = _data.edgeWidth;
			FurReportSettings.Default.EdgeLength = _data.edgeLength;
			FurReportSettings.Default.EdgeThickness = _data.edgeThickness;
			FurReportSettings.Default.EdgeComment = _data.edgeComment;
			FurReportSettings.Default.EdgeProduser = _data.edgeProduser;
			FurReportSettings.Default.EdgeNameIndex = _data.edgeNameIndex;
			FurReportSettings.Default.EdgeCodeIndex = _data.edgeCodeIndex;
			FurReportSettings.Default.EdgeWidthIndex = _data.edgeWidthIndex;
			FurReportSettings.Default.EdgeLengthIndex = _data.edgeLengthIndex;
			FurReportSettings.Default.EdgeThicknessIndex = _data.edgeThicknessIndex;
			FurReportSettings.Default.EdgeCommentIndex = _data.edgeCommentIndex;
			FurReportSettings.Default.EdgeProduserIndex = _data.edgeProduserIndex;

			FurReportSettings.Default.SizePos = _data.sizePos;

			FurReportSettings.Default.SaveProfile = _data.saveProfile;
			FurReportSettings.Default.ProfName = _data.profName;
			FurReportSettings.Default.ProfCode = _data.profCode;
			FurReportSettings.Default.ProfSection = _data.profSection;
			FurReportSettings.Default.ProfPath = _data.profPath;
			FurReportSettings.Default.ProfLen = _data.profLen;
			FurReportSettings.Default.ProfCount = _data.profCount;
			FurReportSettings.Default.ProfType = _data.profType;
			FurReportSettings.Default.ProfTemplate = _data.profTemplate;
			FurReportSettings.Default.ProfAnglesA = _data.profAngA;
			FurReportSettings.Default.ProfAnglesB = _data.profAngB;
			FurReportSettings.Default.ProfAssortment = _data.profAssortment;
			FurReportSettings.Default.ProfMaterial = _data.profMaterial;
			FurReportSettings.Default.ProfMatCover = _data.profMatCover;
			FurReportSettings.Default.ProfWeight = _data.profWeight;
			FurReportSettings.Default.ProfComment = _data.profComment;

			FurReportSettings.Default.ProfNameIndex = _data.profNameIndex;
			FurReportSettings.Default.ProfCodeIndex = _data.profCodeIndex;
			FurReportSettings.Default.ProfSectionIndex = _data.profSectionIndex;
			FurReportSettings.Default.ProfPathIndex = _data.profPathIndex;
			FurReportSettings.Default.ProfLenIndex = _data.profLenIndex;
			FurReportSettings.Default.ProfCountIndex = _data.profCountIndex;
			FurReportSettings.Default.ProfTypeIndex = _data.profTypeIndex;
			FurReportSettings.Default.ProfTempateIndex = _data.profTemplateIndex;
			FurReportSettings.Default.ProfAnglesIndexA = _data.profAngIndexA;
			FurReportSettings.Default.ProfAnglesIndexB = _data.profAngIndexB;
			FurReportSettings.Default.ProfAssortmentIndex = _data.profAssortmentIndex;
			FurReportSettings.Default.ProfMaterialIndex = _data.profMaterialIndex;
			FurReportSettings.Default.ProfMatCoverIndex = _data.profMatCoverIndex;
			FurReportSettings.Default.ProfWeightIndex = _data.profWeightIndex;
			FurReportSettings.Default.ProfCommentIndex = _data.profCommentIndex;

			FurReportSettings.Default.SaveProfileMat = _data.saveProfileMat;
			FurReportSettings.Default.ProfileMatName = _data.profileMatName;
			FurReportSettings.Default.ProfileMatCode = _data.profileMatCode;
			FurReportSettings.Default.ProfileMatLen = _data.profileMatLen;
			FurReportSettings.Default.ProfileMatComment = _data.profileMatComment;
			FurReportSettings.Default.ProfileMatProduser = _data.profileMatProduser;
			FurReportSettings.Default.ProfileMatWeight = _data.profileMatWeight;
			FurReportSettings.Default.ProfileMatContour = _data.profileMatContour;
			FurReportSettings.Default.ProfileMatNameIndex = _data.profileMatNameIndex;
			FurReportSettings.Default.ProfileMatCodeIndex = _data.profileMatCodeIndex;
			FurReportSettings.Default.ProfileMatLenIndex = _data.profileMatLenIndex;
			FurReportSettings.Default.ProfileMatCommentIndex = _data.profileMatCommentIndex;
			FurReportSettings.Default.ProfileMatProduserIndex = _data.profileMatProduserIndex;
			FurReportSettings.Default.ProfileMatWeightIndex = _data.profileMatWeightIndex;
			FurReportSettings.Default.ProfileMatContourIndex = _data.profileMatContourIndex;

			FurReportSettings.Default.ShowMatPath = _data.showMatPath;
			FurReportSettings.Default.ShowProfilePath = _data.showProfilePath;
			FurReportSettings.Default.ShowBindingPath = _data.showBindingPath;
			FurReportSettings.Default.NumberInTables = _data.numberInTables;
			FurReportSettings.Default.RadiusType = _data.radType;
			FurReportSettings.Default.ShowAnother = _data.showAnother;
			// Font entries come from _fp rather than _data. Each chained assignment stores _fp's
			// value in _data and in the settings at once, so the two agree afterwards.
			FurReportSettings.Default.FontHeight = _data.fontH = _fp.fontHeight;
			FurReportSettings.Default.FontWidth = _data.fontW = _fp.fontWidth;
			FurReportSettings.Default.FontLineWidth = _data.fontLW = _fp.fontLineWidth;
			FurReportSettings.Default.FontItalic = _data.fontItalic = _fp.fontItalic;
			FurReportSettings.Default.FontName = _data.fontName = _fp.fontName;
			FurReportSettings.Default.Save();
		}

		/// <summary>
		/// Saves _fp to FurReportSettings, including fontRotate, which no control here edits.
		/// butOK_click calls it after the preset is stored, so the saved font is _fp's whichever
		/// combo entry was chosen.
		/// </summary>
		private void SaveFontSettings()
		{
			FurReportSettings.Default.FontName = _fp.fontName;
			FurReportSettings.Default.FontHeight = _fp.fontHeight;
			FurReportSettings.Default.FontWidth = _fp.fontWidth;
			FurReportSettings.Default.FontLineWidth = _fp.fontLineWidth;
			FurReportSettings.Default.FontRotate = _fp.fontRotate;
			FurReportSettings.Default.FontItalic = _fp.fontItalic;
			FurReportSettings.Default.Save();
		}
		#endregion

		#region set control
		/// <summary>
		/// Gives every column node image 5 of imageList, expands the tree, sets the binding-path
		/// check box text from foStrings and checks nodes from _data.
		/// </summary>
		void setLanguage()
		{
			for (int i = 0, ni = treeView.GetNodeCount(false); i < ni; ++i)
			{
				TreeNode nodei = treeView.Nodes[i];
				for (int j = 0, nj = nodei.GetNodeCount(false); j < nj; ++j)
				{
					nodei.Nodes[j].ImageIndex = 5;
					nodei.Nodes[j].SelectedImageIndex = 5;
				}
			}
			treeView.ExpandAll();
			chBoxShowBndPath.Text = foStrings.ID_SHOW_BND_PATH;
			setParam(_data);
		}

		/// <summary>
		/// определить данные, который ввел пользователь в строках фильтрации
		/// </summary>
		/// <returns> объект параметров, введенных пользователем</returns>
		public ParamFormData getParam()
		{
			// A copy, so the caller can keep or change it without affecting the dialog's working
			// data.
			return new ParamFormData(_data);
		}

		/// <summary>
		/// Pushes _data into the eight-branch tree and the option controls. Each child is addressed
		/// by its column's stored index, which assumes setFurnitureControls laid out the tree from
		/// the same indices. For example, with korpCodeIndex 0 the first child of root 0 gets
		/// korpCode's check state. Roots are expected in this order: main parts, material, plane,
		/// edge, binding, furniture, profile, profile material.
		/// </summary>
		private void setParamMebel()
		{
			int i = 0;
			TreeNode node = treeView.Nodes[i];

			node.Checked = _data.saveKorp;
			TreeNodeCollection nodes = node.Nodes;
			nodes[_data.korpNameIndex].Checked = _data.korpName;
			nodes[_data.korpCodeIndex].Checked = _data.korpCode;
			nodes[_data.korpDimIndexA].Checked = _data.korpDimA;
			nodes[_data.korpDimIndexB].Checked = _data.korpDimB;
			nodes[_data.korpDimCoreIndexA].Checked = _data.korpDimCoreA;
			nodes[_data.korpDimCoreIndexB].Checked = _data.korpDimCoreB;
			nodes[_data.korpCountIndex].Checked = _data.korpCount;
			nodes[_data.korpDimTIndex].Checked = _data.korpDimT;
			nodes[_data.korpSquareIndex].Checked = _data.korpSquare;
			nodes[_data.korpEdgeIndex].Checked = _data.korpEdge;
			nodes[_data.korpMaterialCoreIndex].Checked = _data.korpMaterialCore;
			nodes[_data.korpMaterialFaceIndex].Checked = _data.korpMaterialFace;
			nodes[_data.korpMaterialBackIndex].Checked = _data.korpMaterialBack;
			nodes[_data.korpTextureIndex].Checked = _data.korpTexture;
			nodes[_data.korpWeightIndex].Checked = _data.korpWeight;
			nodes[_data.korpCommentIndex].Checked = _data.korpComment;

			nodes[_data.korpLETIndex].Checked = _data.korpLET;
			nodes[_data.korpRETIndex].Checked = _data.korpRET;
			nodes[_data.korpTETIndex].Checked = _data.korpTET;
			nodes[_data.korpBETIndex].Checked = _data.korpBET;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveMaterial;
			nodes = node.Nodes;
			nodes[_data.matNameIndex].Checked = _data.matName;
			nodes[_data.matCodeIndex].Checked = _data.matCode;
			nodes[_data.matThickIndex].Checked = _data.matThick;
			nodes[_data.matSquareIndex].Checked = _data.matSquare;
			nodes[_data.matProduserIndex].Checked = _data.matProduser;
			nodes[_data.matCommentIndex].Checked = _data.matComment;
			nodes[_data.matWeightIndex].Checked = _data.matWeight;
			nodes[_data.matUnitIndex].Checked = _data.matUnit;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.savePlane;
			nodes = node.Nodes;
			nodes[_data.planeNameIndex].Checked = _data.planeName;
			nodes[_data.planeCodeIndex].Checked = _data.planeCode;
			nodes[_data.planeThickIndex].Checked = _data.planeThick;
			nodes[_data.planeSquareIndex].Checked = _data.planeSquare;
			nodes[_data.planeProduserIndex].Checked = _data.planeProduser;
			nodes[_data.planeCommentIndex].Checked = _data.planeComment;
			nodes[_data.planeWeightIndex].Checked = _data.planeWeight;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveEdge;
			nodes = node.Nodes;
			nodes[_data.edgeNameIndex].Checked = _data.edgeName;
			nodes[_data.edgeCodeIndex].Checked = _data.edgeCode;
			nodes[_data.edgeWidthIndex].Checked = _data.edgeWidth;
			nodes[_data.edgeLengthIndex].Checked = _data.edgeLength;
			nodes[_data.edgeThicknessIndex].Checked = _data.edgeThickness;
			nodes[_data.edgeProduserIndex].Checked = _data.edgeProduser;
			nodes[_data.edgeCommentIndex].Checked = _data.edgeComment;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveBinding;
			nodes = node.Nodes;
			nodes[_data.bindingNameIndex].Checked = _data.bindingName;
			nodes[_data.bindingCodeIndex].Checked = _data.bindingCode;
			nodes[_data.bindingCountIndex].Checked = _data.bindingCount;
			nodes[_data.bindingProduserIndex].Checked = _data.bindingProduser;
			nodes[_data.bindingCommentIndex].Checked = _data.bindingComment;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveFurniture;
			nodes = node.Nodes;
			nodes[_data.furnitureNameIndex].Checked = _data.furnitureName;
			nodes[_data.furnitureCodeIndex].Checked = _data.furnitureCode;
			nodes[_data.furnitureCountIndex].Checked = _data.furnitureCount;
			nodes[_data.furnitureProduserIndex].Checked = _data.furnitureProduser;
			nodes[_data.furnitureCommentIndex].Checked = _data.furnitureComment;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveProfile;
			nodes = node.Nodes;
			nodes[_data.profNameIndex].Checked = _data.profName;
			nodes[_data.profCodeIndex].Checked = _data.profCode;
			nodes[_data.profSectionIndex].Checked = _data.profSection;
			nodes[_data.profPathIndex].Checked = _data.profPath;
			nodes[_data.profLenIndex].Checked = _data.profLen;
			nodes[_data.profCountIndex].Checked = _data.profCount;
			nodes[_data.profTypeIndex].Checked = _data.profType;
			nodes[_data.profTemplateIndex].Checked = _data.profTemplate;
			nodes[_data.profAngIndexA].Checked = _data.profAngA;
			nodes[_data.profAngIndexB].Checked = _data.profAngB;
			nodes[_data.profAssortmentIndex].Checked = _data.profAssortment;
			nodes[_data.profMaterialIndex].Checked = _data.profMaterial;
			nodes[_data.profMatCoverIndex].Checked = _data.profMatCover;
			nodes[_data.profWeightIndex].Checked = _data.profWeight;
			nodes[_data.profCommentIndex].Checked = _data.profComment;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveProfileMat;
			nodes = node.Nodes;
			nodes[_data.profileMatNameIndex].Checked = _data.profileMatName;
			nodes[_data.profileMatCodeIndex].Checked = _data.profileMatCode;
			nodes[_data.profileMatLenIndex].Checked = _data.profileMatLen;
			nodes[_data.profileMatProduserIndex].Checked = _data.profileMatProduser;
			nodes[_data.profileMatCommentIndex].Checked = _data.profileMatComment;
			nodes[_data.profileMatWeightIndex].Checked = _data.profileMatWeight;
			nodes[_data.profileMatContourIndex].Checked = _data.profileMatContour;

			// sizePos must match one of the three POS_SIZE cases; any other value throws
			// ApplicationException, and so does an unknown radType below.
			int szps = _data.sizePos;
			switch (szps)
			{
				case (int)POS_SIZE.AtoB:
					rButAtoB.Checked = true;
					break;
				case (int)POS_SIZE.MAX_FIRST:
					rButMaxFirst.Checked = true;
					break;
				case (int)POS_SIZE.TEX_ALONG_X:
					rButTexAlong.Checked = true;
					break;
				default:
					throw new ApplicationException();
			}

			switch (_data.radType)
			{
				case POS_RADIUS.EXT:
					rButRExt.Checked = true;
					break;
				case POS_RADIUS.INT:
					rButRInt.Checked = true;
					break;
				case POS_RADIUS.SEGMENTS:
					rButRP.Checked = true;
					break;
				default:
					throw new ApplicationException();
			}

			chBoxShowMatPath.Checked = _data.showMatPath;
			chBoxShowProfPath.Checked = _data.showProfilePath;
			chBoxShowBndPath.Checked = _data.showBindingPath;
			chkShowAnother.Checked = _data.showAnother;
			chkNumberInTables.Checked = _data.numberInTables;

			// The font boxes and _fp take the preset's font here, so the font saved on OK follows
			// the chosen preset in furniture mode.
			edtFH.Text = Round.round(_data.fontH, Tolerances.ToleranceDistanceDigit);
			edtFW.Text = Round.round(_data.fontW, Tolerances.ToleranceDistanceDigit);
			edtFontLW.Text = Round.round(_data.fontLW, Tolerances.ToleranceDistanceDigit);
			edtFontItalic.Text = Round.round(_data.fontItalic, Tolerances.ToleranceDistanceDigit);
			_fp.fontHeight = _data.fontH;
			_fp.fontWidth = _data.fontW;
			_fp.fontLineWidth = _data.fontLW;
			_fp.fontItalic = _data.fontItalic;
			_fp.fontName = _data.fontName;
		}

		/// <summary>
		/// Salon counterpart, with material, furniture and binding at roots 0, 1 and 2. It leaves
		/// the font, the size and radius modes and the material and profile path boxes alone, so
		/// they keep what the controls already show.
		/// </summary>
		private void setParamSalon()
		{
			int i = 0;
			TreeNode node = treeView.Nodes[i];

			node.Checked = _data.saveMaterial;
			TreeNodeCollection nodes = node.Nodes;
			nodes[_data.matNameIndex].Checked = _data.matName;
			nodes[_data.matCodeIndex].Checked = _data.matCode;
			nodes[_data.matThickIndex].Checked = _data.matThick;
			nodes[_data.matSquareIndex].Checked = _data.matSquare;
			nodes[_data.matProduserIndex].Checked = _data.matProduser;
			nodes[_data.matCommentIndex].Checked = _data.matComment;
			nodes[_data.matWeightIndex].Checked = _data.matWeight;
			nodes[_data.matUnitIndex].Checked = _data.matUnit;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveFurniture;
			nodes = node.Nodes;
			nodes[_data.furnitureNameIndex].Checked = _data.furnitureName;
			nodes[_data.furnitureCodeIndex].Checked = _data.furnitureCode;
			nodes[_data.furnitureCountIndex].Checked = _data.furnitureCount;
			nodes[_data.furnitureProduserIndex].Checked = _data.furnitureProduser;
			nodes[_data.furnitureCommentIndex].Checked = _data.furnitureComment;

			++i;

			node = treeView.Nodes[i];

			node.Checked = _data.saveBinding;
			nodes = node.Nodes;
			nodes[_data.bindingNameIndex].Checked = _data.bindingName;
			nodes[_data.bindingCodeIndex].Checked = _data.bindingCode;
			nodes[_data.bindingCountIndex].Checked = _data.bindingCount;
			nodes[_data.bindingProduserIndex].Checked = _data.bindingProduser;
			nodes[_data.bindingCommentIndex].Checked = _data.bindingComment;

			// Общие для салона
			chBoxShowBndPath.Checked = _data.showBindingPath;
			chkShowAnother.Checked = _data.showAnother;
			chkNumberInTables.Checked = _data.numberInTables;
		}

		/// <summary>
		/// установить данные параметров на окошки
		/// </summary>
		public virtual void setParam(ParamFormData param)
		{
			// Stores the given object itself, not a copy, so later fromControls calls write into
			// the caller's instance.
			_data = param;
			if (m_salon)
			{
				setParamSalon();
			}
			else
			{
				setParamMebel();
			}
		}
		#endregion

		#region fill tree

		/// <summary>
		/// Appends to newNode a child keyed by name, copying the display text from the node with
		/// that key in the old collection. When there is none, for example a numeric placeholder,
		/// the key itself becomes the text. Check state and images are not copied.
		/// </summary>
		void addNode(TreeNodeCollection nodes, TreeNode newNode, string name)
		{
			TreeNode newchild = nodes[name];
			TreeNode tn = null;
			if (newchild != null)
			{
				tn = new TreeNode(newchild.Text);
			}
			else
				tn = new TreeNode(name);
			tn.Name = name;
			newNode.Nodes.Add(tn);
		}

		/// <summary>
		/// Builds a new main-parts root from root 0, ordering children by _data's korp* indices:
		/// for each position the first field whose index equals it contributes its node. A position
		/// no field claims gets a placeholder child named by its number, so the branch always has
		/// exactly twenty children. For example, if korpNameIndex and korpCodeIndex were both 0,
		/// position 0 gets the name node and one later position becomes a placeholder.
		/// </summary>
		private System.Windows.Forms.TreeNode setDetailTab()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[0];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			TreeNodeCollection parent0Children = root0.Nodes;
			// Twenty is the number of main-parts columns tested in the chain below.
			int count = 20;
			for (int i = 0; i < count; i++)
			{
				if (i == _data.korpNameIndex) { addNode(parent0Children, parent0, "MainPartsName"); }
				else if (i == _data.korpCodeIndex) { addNode(parent0Children, parent0, "MainPartsCode"); }
				else if (i == _data.korpDimIndexA) { addNode(parent0Children, parent0, "MainPartsSizeA"); }
				else if (i == _data.korpDimIndexB) { addNode(parent0Children, parent0, "MainPartsSizeB"); }
				else if (i == _data.korpDimCoreIndexA) { addNode(parent0Children, parent0, "MainPartsBilletA"); }
				else if (i == _data.korpDimCoreIndexB) { addNode(parent0Children, parent0, "MainPartsBilletB"); }
				else if (i == _data.korpCountIndex) { addNode(parent0Children, parent0, "MainPartsQuantity"); }
				else if (i == _data.korpDimTIndex) { addNode(parent0Children, parent0, "MainPartsThickness"); }
				else if (i == _data.korpSquareIndex) { addNode(parent0Children, parent0, "MainPartsArea"); }
				else if (i == _data.korpEdgeIndex) { addNode(parent0Children, parent0, "MainPartsEdges"); }
				else if (i == _data.korpMaterialCoreIndex) { addNode(parent0Children, parent0, "MainPartsCoreMaterial"); }
				else if (i == _data.korpMaterialFaceIndex) { addNode(parent0Children, parent0, "MainPartsFrontMaterial"); }
				else if (i == _data.korpMaterialBackIndex) { addNode(parent0Children, parent0, "MainPartsRearMaterial"); }
				else if (i == _data.korpTextureIndex) { addNode(parent0Children, parent0, "MainPartsTexture"); }
				else if (i == _data.korpWeightIndex) { addNode(parent0Children, parent0, "MainPartsWeight"); }
				else if (i == _data.korpCommentIndex) { addNode(parent0Children, parent0, "MainPartsComment"); }

				else if (i == _data.korpLETIndex) { addNode(parent0Children, parent0, "MainPartsLET"); }
				else if (i == _data.korpRETIndex) { addNode(parent0Children, parent0, "MainPartsRET"); }
				else if (i == _data.korpTETIndex) { addNode(parent0Children, parent0, "MainPartsTET"); }
				else if (i == _data.korpBETIndex) { addNode(parent0Children, parent0, "MainPartsBET"); }
				else
				{
					// For example, an unclaimed position 7 gets a child named and titled "7".
					// fromKorp ignores it because no name matches.
					string str = i.ToString();
					addNode(parent0Children, parent0, str);
				}
			}
			return parent0;
		}

		/// <summary>
		/// Same reordering for the material branch at root 1. Here the loop runs over the current
		/// child count and has no placeholder case, so a position no index claims adds nothing and
		/// the new branch holds one child per distinct index in range.
		/// </summary>
		private System.Windows.Forms.TreeNode setMaterialTab()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[1];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			// Now create the child items
			TreeNodeCollection parent0Children = root0.Nodes;
			int n = parent0Children.Count;
			for (int i = 0; i < n; i++)
			{
				if (i == _data.matNameIndex) { addNode(parent0Children, parent0, "MaterialPartsName"); }
				else if (i == _data.matCodeIndex) { addNode(parent0Children, parent0, "MaterialPartsCode"); }
				else if (i == _data.matThickIndex) { addNode(parent0Children, parent0, "MaterialPartsThickness"); }
				else if (i == _data.matSquareIndex) { addNode(parent0Children, parent0, "MaterialPartsConsumption"); }
				else if (i == _data.matProduserIndex) { addNode(parent0Children, parent0, "MaterialPartsProduser"); }
				else if (i == _data.matCommentIndex) { addNode(parent0Children, parent0, "MaterialPartsComment"); }
				else if (i == _data.matWeightIndex) { addNode(parent0Children, parent0, "MaterialPartsWeight"); }
				else if (i == _data.matUnitIndex) { addNode(parent0Children, parent0, "MaterialPartsUnit"); }
			}
			return parent0;
		}

		/// <summary>
		/// Plane branch at root 2, same rules as setMaterialTab. There is no node for planePrice.
		/// </summary>
		private TreeNode setPlaneTab()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[2];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			// Now create the child items
			TreeNodeCollection parent0Children = root0.Nodes;
			int n = parent0Children.Count;
			for (int i = 0; i < n; i++)
			{
				if (i == _data.planeNameIndex) { addNode(parent0Children, parent0, "PlanePartsName"); }
				else if (i == _data.planeCodeIndex) { addNode(parent0Children, parent0, "PlanePartsCode"); }
				else if (i == _data.planeThickIndex) { addNode(parent0Children, parent0, "PlanePartsThickness"); }
				else if (i == _data.planeSquareIndex) { addNode(parent0Children, parent0, "PlanePartsConsumption"); }
				else if (i == _data.planeProduserIndex) { addNode(parent0Children, parent0, "PlanePartsProduser"); }
				else if (i == _data.planeCommentIndex) { addNode(parent0Children, parent0, "PlanePartsComment"); }
				else if (i == _data.planeWeightIndex) { addNode(parent0Children, parent0, "PlanePartsWeight"); }
			}
			return parent0;
		}

		/// <summary>
		/// Edge branch at root 3, same rules as setMaterialTab.
		/// </summary>
		private TreeNode setEdgeTab()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[3];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			// Now create the child items
			TreeNodeCollection parent0Children = root0.Nodes;
			int n = parent0Children.Count;
			for (int i = 0; i < n; i++)
			{
				if (i == _data.edgeNameIndex) { addNode(parent0Children, parent0, "EdgePartsName"); }
				else if (i == _data.edgeCodeIndex) { addNode(parent0Children, parent0, "EdgePartsCode"); }
				else if (i == _data.edgeWidthIndex) { addNode(parent0Children, parent0, "EdgePartsWidth"); }
				else if (i == _data.edgeLengthIndex) { addNode(parent0Children, parent0, "EdgePartsLength"); }
				else if (i == _data.edgeThicknessIndex) { addNode(parent0Children, parent0, "EdgePartsThickness"); }
				else if (i == _data.edgeProduserIndex) { addNode(parent0Children, parent0, "EdgePartsProduser"); }
				else if (i == _data.edgeCommentIndex) { addNode(parent0Children, parent0, "EdgePartsComment"); }
			}
			return parent0;
		}

		/// <summary>
		/// Binding branch, read from root 4 of the eight-root tree; setSalonControls also takes it
		/// from there on its first call.
		/// </summary>
		private TreeNode setBindingTab()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[4];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			// Now create the child items
			TreeNodeCollection parent0Children = root0.Nodes;
			int n = parent0Children.Count;
			for (int i = 0; i < n; i++)
			{
				if (i == _data.bindingNameIndex) { addNode(parent0Children, parent0, "FastenersPartsName"); }
				else if (i == _data.bindingCodeIndex) { addNode(parent0Children, parent0, "FastenersPartsCode"); }
				else if (i == _data.bindingCountIndex) { addNode(parent0Children, parent0, "FastenersPartsQuantity"); }
				else if (i == _data.bindingProduserIndex) { addNode(parent0Children, parent0, "FastenersPartsProduser"); }
				else if (i == _data.bindingCommentIndex) { addNode(parent0Children, parent0, "FastenersPartsComment"); }
			}
			return parent0;
		}

		/// <summary>
		/// Furniture branch, read from root 5 of the eight-root tree, with the same rules as
		/// setMaterialTab.
		/// </summary>
		private TreeNode setFurTab()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[5];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			// Now create the child items
			TreeNodeCollection parent0Children = root0.Nodes;
			int n = parent0Children.Count;
			for (int i = 0; i < n; i++)
			{
				if (i == _data.furnitureNameIndex) { addNode(parent0Children, parent0, "FurniturePartsName"); }
				else if (i == _data.furnitureCodeIndex) { addNode(parent0Children, parent0, "FurniturePartsCode"); }
				else if (i == _data.furnitureCountIndex) { addNode(parent0Children, parent0, "FurniturePartsQuantity"); }
				else if (i == _data.furnitureProduserIndex) { addNode(parent0Children, parent0, "FurniturePartsProduser"); }
				else if (i == _data.furnitureCommentIndex) { addNode(parent0Children, parent0, "FurniturePartsComment"); }
			}
			return parent0;
		}

		/// <summary>
		/// Profile branch at root 6, same rules as setMaterialTab.
		/// </summary>
		private TreeNode setProfTab()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[6];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			// Now create the child items
			TreeNodeCollection parent0Children = root0.Nodes;
			int n = parent0Children.Count;
			for (int i = 0; i < n; i++)
			{
				if (i == _data.profNameIndex) { addNode(parent0Children, parent0, "ProfilesPartsName"); }
				else if (i == _data.profCodeIndex) { addNode(parent0Children, parent0, "ProfilesPartsCode"); }
				else if (i == _data.profSectionIndex) { addNode(parent0Children, parent0, "ProfilesPartsSection"); }
				else if (i == _data.profPathIndex) { addNode(parent0Children, parent0, "ProfilesPartsPath"); }
				else if (i == _data.profLenIndex) { addNode(parent0Children, parent0, "ProfilesPartsLength"); }
				else if (i == _data.profCountIndex) { addNode(parent0Children, parent0, "ProfilesPartsQuantity"); }
				else if (i == _data.profTypeIndex) { addNode(parent0Children, parent0, "ProfilesPartsType"); }
				else if (i == _data.profTemplateIndex) { addNode(parent0Children, parent0, "ProfilesPartsTemplate"); }
				else if (i == _data.profAngIndexA) { addNode(parent0Children, parent0, "ProfilesPartsAnglesA"); }
				else if (i == _data.profAngIndexB) { addNode(parent0Children, parent0, "ProfilesPartsAnglesB"); }
				else if (i == _data.profAssortmentIndex) { addNode(parent0Children, parent0, "ProfilesPartsAssortment"); }
				else if (i == _data.profMaterialIndex) { addNode(parent0Children, parent0, "ProfilesPartsMaterial"); }
				else if (i == _data.profMatCoverIndex) { addNode(parent0Children, parent0, "ProfilesPartsCovering"); }
				else if (i == _data.profWeightIndex) { addNode(parent0Children, parent0, "ProfilesPartsWeight"); }
				else if (i == _data.profCommentIndex) { addNode(parent0Children, parent0, "ProfilesPartsComment"); }
			}
			return parent0;
		}
		/// <summary>
		/// Profile material branch at root 7, same rules as setMaterialTab.
		/// </summary>
		private TreeNode setProfMat()
		{
			// Create the simple parent items
			System.Windows.Forms.TreeNode root0 = treeView.Nodes[7];
			System.Windows.Forms.TreeNode parent0 = new System.Windows.Forms.TreeNode(root0.Text);
			parent0.Name = root0.Name;
			// Now create the child items
			TreeNodeCollection parent0Children = root0.Nodes;
			int n = parent0Children.Count;
			for (int i = 0; i < n; i++)
			{
				if (i == _data.profileMatNameIndex) { addNode(parent0Children, parent0, "ProfilesMaterialsPartsName"); }
				else if (i == _data.profileMatCodeIndex) { addNode(parent0Children, parent0, "ProfilesMaterialsPartsCode"); }
				else if (i == _data.profileMatLenIndex) { addNode(parent0Children, parent0, "ProfilesMaterialsPartsLength"); }
				else if (i == _data.profileMatProduserIndex) { addNode(parent0Children, parent0, "ProfilesMaterialsPartsProduser"); }
				else if (i == _data.profileMatCommentIndex) { addNode(parent0Children, parent0, "ProfilesMaterialsPartsComment"); }
				else if (i == _data.profileMatWeightIndex) { addNode(parent0Children, parent0, "ProfilesMaterialsPartsWeight"); }
				else if (i == _data.profileMatContourIndex) { addNode(parent0Children, parent0, "ProfilesMaterialsPartsContour"); }
			}
			return parent0;
		}

		/// <summary>
		/// Builds all eight branches from the current tree before clearing it, since each builder
		/// reads its source root by position. The new roots do not carry the old check states,
		/// which setParam restores afterwards. BeginUpdate and EndUpdate keep the tree from
		/// repainting during the swap.
		/// </summary>
		private void setFurnitureControls()
		{
			treeView.BeginUpdate();
			System.Windows.Forms.TreeNode detailTab = setDetailTab();
			System.Windows.Forms.TreeNode materialTab = setMaterialTab();
			System.Windows.Forms.TreeNode planeTab = setPlaneTab();
			System.Windows.Forms.TreeNode edgeTab = setEdgeTab();
			System.Windows.Forms.TreeNode bindingTab = setBindingTab();
			System.Windows.Forms.TreeNode furTab = setFurTab();
			System.Windows.Forms.TreeNode profTab = setProfTab();
			System.Windows.Forms.TreeNode profMat = setProfMat();
			// Clearing only after every branch is built matters, because the builders read their
			// source nodes from this collection.
			treeView.Nodes.Clear();
			treeView.Nodes.Add(detailTab);
			treeView.Nodes.Add(materialTab);
			treeView.Nodes.Add(planeTab);
			treeView.Nodes.Add(edgeTab);
			treeView.Nodes.Add(bindingTab);
			treeView.Nodes.Add(furTab);
			treeView.Nodes.Add(profTab);
			treeView.Nodes.Add(profMat);
			treeView.ExpandAll();
			treeView.TopNode = detailTab;
			treeView.EndUpdate();
		}

		/// <summary>
		/// Hides the size and radius groups and the profile path box. With init, it keeps only the
		/// material, furniture and binding branches, taken from roots 1, 5 and 4 of the full tree,
		/// and puts them at roots 0, 1 and 2. With init false the tree stays as it is, so choosing
		/// a preset does not rebuild the salon tree.
		/// </summary>
		private void setSalonControls(bool init)
		{
			grBoxSizeType.Visible = false;
			chBoxShowMatPath.Visible = true;
			chBoxShowProfPath.Visible = false;
			grBoxRad.Visible = false;
			if (init)
			{
				System.Windows.Forms.TreeNode materialTab = setMaterialTab();
				System.Windows.Forms.TreeNode bindingTab = setBindingTab();
				System.Windows.Forms.TreeNode furTab = setFurTab();
				treeView.Nodes.Clear();
				treeView.Nodes.Add(materialTab);
				treeView.Nodes.Add(furTab);
				treeView.Nodes.Add(bindingTab);
			}
		}

		/// <summary>
		/// Furniture mode rebuilds the tree on every call; salon mode does so only when init is
		/// true.
		/// </summary>
		internal void setControlVeiw(bool init)
		{
			if (m_salon) { setSalonControls(init); }
			else { setFurnitureControls(); }
		}

		/// <summary>
		/// Reads the main-parts branch back in two passes. First it finds each column's node by
		/// Name and records its current position as that field's index; then it reads the check box
		/// at each recorded position. Moving a node with the arrow buttons therefore changes the
		/// index saved for it. A field whose node is absent keeps its old index.
		/// </summary>
		private void fromKorp(ParamFormData data)
		{
			data.saveKorp = treeView.Nodes[0].Checked;
			TreeNode node = treeView.Nodes[0];
			TreeNodeCollection nodes = node.Nodes;
			for (int i = 0; i < nodes.Count; ++i)
			{
				TreeNode item = nodes[i];
				if (item.Name == "MainPartsName") { data.korpNameIndex = item.Index; }
				if (item.Name == "MainPartsCode") { data.korpCodeIndex = item.Index; }
				else if (item.Name == "MainPartsSizeA") { data.korpDimIndexA = item.Index; }
				else if (item.Name == "MainPartsSizeB") { data.korpDimIndexB = item.Index; }
				else if (item.Name == "MainPartsBilletA") { data.korpDimCoreIndexA = item.Index; }
				else if (item.Name == "MainPartsBilletB") { data.korpDimCoreIndexB = item.Index; }
				else if (item.Name == "MainPartsQuantity") { data.korpCountIndex = item.Index; }
				else if (item.Name == "MainPartsThickness") { data.korpDimTIndex = item.Index; }
				else if (item.Name == "MainPartsArea") { data.korpSquareIndex = item.Index; }
				else if (item.Name == "MainPartsEdges") { data.korpEdgeIndex = item.Index; }
				else if (item.Name == "MainPartsCoreMaterial") { data.korpMaterialCoreIndex = item.Index; }
				else if (item.Name == "MainPartsFrontMaterial") { data.korpMaterialFaceIndex = item.Index; }
				else if (item.Name == "MainPartsRearMaterial") { data.korpMaterialBackIndex = item.Index; }
				else if (item.Name == "MainPartsTexture") { data.korpTextureIndex = item.Index; }
				else if (item.Name == "MainPartsWeight") { data.korpWeightIndex = item.Index; }
				else if (item.Name == "MainPartsComment") { data.korpCommentIndex = item.Index; }

				else if (item.Name == "MainPartsLET") { data.korpLETIndex = item.Index; }
				else if (item.Name == "MainPartsRET") { data.korpRETIndex = item.Index; }
				else if (item.Name == "MainPartsTET") { data.korpTETIndex = item.Index; }
				else if (item.Name == "MainPartsBET") { data.korpBETIndex = item.Index; }
			}
			// Second pass: the positions recorded above now address the nodes, so a check state
			// follows its column wherever the user moved it.
			data.korpName = nodes[data.korpNameIndex].Checked;
			data.korpCode = nodes[data.korpCodeIndex].Checked;
			data.korpDimA = nodes[data.korpDimIndexA].Checked;
			data.korpDimB = nodes[data.korpDimIndexB].Checked;
			data.korpDimCoreA = nodes[data.korpDimCoreIndexA].Checked;
			data.korpDimCoreB = nodes[data.korpDimCoreIndexB].Checked;
			data.korpCount = nodes[data.korpCountIndex].Checked;
			data.korpDimT = nodes[data.korpDimTIndex].Checked;
			data.korpSquare = nodes[data.korpSquareIndex].Checked;
			data.korpEdge = nodes[data.korpEdgeIndex].Checked;
			data.korpMaterialCore = nodes[data.korpMaterialCoreIndex].Checked;
			data.korpMaterialFace = nodes[data.korpMaterialFaceIndex].Checked;
			data.korpMaterialBack = nodes[data.korpMaterialBackIndex].Checked;
			data.korpTexture = nodes[data.korpTextureIndex].Checked;
			data.korpWeight = nodes[data.korpWeightIndex].Checked;
			data.korpComment = nodes[data.korpCommentIndex].Checked;

			data.korpLET = nodes[data.korpLETIndex].Checked;
			data.korpRET = nodes[data.korpRETIndex].Checked;
			data.korpTET = nodes[data.korpTETIndex].Checked;
			data.korpBET = nodes[data.korpBETIndex].Checked;
		}

		/// <summary>
		/// Root 0 in salon mode and root 1 otherwise, matching the two tree layouts built by
		/// setControlVeiw.
		/// </summary>
		private void fromMaterial(ParamFormData data)
		{
			int i = m_salon ? 0 : 1;
			data.saveMaterial = treeView.Nodes[i].Checked;
			TreeNode node = treeView.Nodes[i];
			TreeNodeCollection nodes = node.Nodes;
			for (int j = 0; j < nodes.Count; ++j)
			{
				TreeNode item = nodes[j];
				if (item.Name == "MaterialPartsName") { data.matNameIndex = item.Index; }
				else if (item.Name == "MaterialPartsCode") { data.matCodeIndex = item.Index; }
				else if (item.Name == "MaterialPartsThickness") { data.matThickIndex = item.Index; }
				else if (item.Name == "MaterialPartsConsumption") { data.matSquareIndex = item.Index; }
				else if (item.Name == "MaterialPartsProduser") { data.matProduserIndex = item.Index; }
				else if (item.Name == "MaterialPartsComment") { data.matCommentIndex = item.Index; }
				else if (item.Name == "MaterialPartsWeight") { data.matWeightIndex = item.Index; }
				else if (item.Name == "MaterialPartsUnit") { data.matUnitIndex = item.Index; }
			}
			data.matName = nodes[data.matNameIndex].Checked;
			data.matCode = nodes[data.matCodeIndex].Checked;
			data.matThick = nodes[data.matThickIndex].Checked;
			data.matSquare = nodes[data.matSquareIndex].Checked;
			data.matProduser = nodes[data.matProduserIndex].Checked;
			data.matComment = nodes[data.matCommentIndex].Checked;
			data.matWeight = nodes[data.matWeightIndex].Checked;
			data.matUnit = nodes[data.matUnitIndex].Checked;
		}

		/// <summary>
		/// Plane branch at root 2, furniture mode only; same two-pass reading as fromKorp.
		/// </summary>
		private void fromPlane(ParamFormData data)
		{
			data.savePlane = treeView.Nodes[2].Checked;
			TreeNode node = treeView.Nodes[2];
			TreeNodeCollection nodes = node.Nodes;
			for (int i = 0; i < nodes.Count; ++i)
			{
				TreeNode item = nodes[i];
				if (item.Name == "PlanePartsName") { data.planeNameIndex = item.Index; }
				else if (item.Name == "PlanePartsCode") { data.planeCodeIndex = item.Index; }
				else if (item.Name == "PlanePartsThickness") { data.planeThickIndex = item.Index; }
				else if (item.Name == "PlanePartsConsumption") { data.planeSquareIndex = item.Index; }
				else if (item.Name == "PlanePartsProduser") { data.planeProduserIndex = item.Index; }
				else if (item.Name == "PlanePartsComment") { data.planeCommentIndex = item.Index; }
				else if (item.Name == "PlanePartsWeight") { data.planeWeightIndex = item.Index; }
			}
			data.planeName = nodes[data.planeNameIndex].Checked;
			data.planeCode = nodes[data.planeCodeIndex].Checked;
			data.planeThick = nodes[data.planeThickIndex].Checked;
			data.planeSquare = nodes[data.planeSquareIndex].Checked;
			data.planeProduser = nodes[data.planeProduserIndex].Checked;
			data.planeComment = nodes[data.planeCommentIndex].Checked;
			data.planeWeight = nodes[data.planeWeightIndex].Checked;
			// planePrice has no node in the plane branch, so it is always stored as false.
			data.planePrice = false;
		}

		/// <summary>
		/// Edge branch at root 3, furniture mode only; same two-pass reading as fromKorp.
		/// </summary>
		private void fromEdge(ParamFormData data)
		{
			data.saveEdge = treeView.Nodes[3].Checked;
			TreeNode node = treeView.Nodes[3];
			TreeNodeCollection nodes = node.Nodes;
			for (int i = 0; i < nodes.Count; ++i)
			{
				TreeNode item = nodes[i];
				if (item.Name == "EdgePartsName") { data.edgeNameIndex = item.Index; }
				else if (item.Name == "EdgePartsCode") { data.edgeCodeIndex = item.Index; }
				else if (item.Name == "EdgePartsWidth") { data.edgeWidthIndex = item.Index; }
				else if (item.Name == "EdgePartsLength") { data.edgeLengthIndex = item.Index; }
				else if (item.Name == "EdgePartsThickness") { data.edgeThicknessIndex = item.Index; }
				else if (item.Name == "EdgePartsProduser") { data.edgeProduserIndex = item.Index; }
				else if (item.Name == "EdgePartsComment") { data.edgeCommentIndex = item.Index; }
			}
			data.edgeName = nodes[data.edgeNameIndex].Checked;
			data.edgeCode = nodes[data.edgeCodeIndex].Checked;
			data.edgeWidth = nodes[data.edgeWidthIndex].Checked;
			data.edgeLength = nodes[data.edgeLengthIndex].Checked;
			data.edgeThickness = nodes[data.edgeThicknessIndex].Checked;
			data.edgeProduser = nodes[data.edgeProduserIndex].Checked;
			data.edgeComment = nodes[data.edgeCommentIndex].Checked;
		}

		/// <summary>
		/// Root 2 in salon mode and root 4 otherwise.
		/// </summary>
		private void fromBinding(ParamFormData data)
		{
			int i = m_salon ? 2 : 4;
			data.saveBinding = treeView.Nodes[i].Checked;
			TreeNode node = treeView.Nodes[i];
			TreeNodeCollection nodes = node.Nodes;
			for (int j = 0; j < nodes.Count; ++j)
			{
				TreeNode item = nodes[j];
				if (item.Name == "FastenersPartsName") { data.bindingNameIndex = item.Index; }
				else if (item.Name == "FastenersPartsCode") { data.bindingCodeIndex = item.Index; }
				else if (item.Name == "FastenersPartsQuantity") { data.bindingCountIndex = item.Index; }
				else if (item.Name == "FastenersPartsProduser") { data.bindingProduserIndex = item.Index; }
				else if (item.Name == "FastenersPartsComment") { data.bindingCommentIndex = item.Index; }
			}
			data.bindingName = nodes[data.bindingNameIndex].Checked;
			data.bindingCode = nodes[data.bindingCodeIndex].Checked;
			data.bindingCount = nodes[data.bindingCountIndex].Checked;
			data.bindingProduser = nodes[data.bindingProduserIndex].Checked;
			data.bindingComment = nodes[data.bindingCommentIndex].Checked;
		}

		/// <summary>
		/// Root 1 in salon mode and root 5 otherwise.
		/// </summary>
		private void fromFurniture(ParamFormData data)
		{
			int i = m_salon ? 1 : 5;
			data.saveFurniture = treeView.Nodes[i].Checked;
			TreeNode node = treeView.Nodes[i];
			TreeNodeCollection nodes = node.Nodes;
			for (int j = 0; j < nodes.Count; ++j)
			{
				TreeNode item = nodes[j];
				if (item.Name == "FurniturePartsName") { data.furnitureNameIndex = item.Index; }
				else if (item.Name == "FurniturePartsCode") { data.furnitureCodeIndex = item.Index; }
				else if (item.Name == "FurniturePartsQuantity") { data.furnitureCountIndex = item.Index; }
				else if (item.Name == "FurniturePartsProduser") { data.furnitureProduserIndex = item.Index; }
				else if (item.Name == "FurniturePartsComment") { data.furnitureCommentIndex = item.Index; }
			}
			data.furnitureName = nodes[data.furnitureNameIndex].Checked;
			data.furnitureCode = nodes[data.furnitureCodeIndex].Checked;
			data.furnitureCount = nodes[data.furnitureCountIndex].Checked;
			data.furnitureProduser = nodes[data.furnitureProduserIndex].Checked;
			data.furnitureComment = nodes[data.furnitureCommentIndex].Checked;
		}

		/// <summary>
		/// Profile branch at root 6, furniture mode only.
		/// </summary>
		private void fromProfile(ParamFormData data)
		{
			data.saveProfile = treeView.Nodes[6].Checked;
			TreeNode node = treeView.Nodes[6];
			TreeNodeCollection nodes = node.Nodes;
			for (int i = 0; i < nodes.Count; ++i)
			{
				TreeNode item = nodes[i];
				if (item.Name == "ProfilesPartsName") { data.profNameIndex = item.Index; }
				else if (item.Name == "ProfilesPartsCode") { data.profCodeIndex = item.Index; }
				else if (item.Name == "ProfilesPartsSection") { data.profSectionIndex = item.Index; }
				else if (item.Name == "ProfilesPartsPath") { data.profPathIndex = item.Index; }
				else if (item.Name == "ProfilesPartsLength") { data.profLenIndex = item.Index; }
				else if (item.Name == "ProfilesPartsQuantity") { data.profCountIndex = item.Index; }
				else if (item.Name == "ProfilesPartsType") { data.profTypeIndex = item.Index; }
				else if (item.Name == "ProfilesPartsTemplate") { data.profTemplateIndex = item.Index; }
				else if (item.Name == "ProfilesPartsAnglesA") { data.profAngIndexA = item.Index; }
				else if (item.Name == "ProfilesPartsAnglesB") { data.profAngIndexB = item.Index; }
				else if (item.Name == "ProfilesPartsAssortment") { data.profAssortmentIndex = item.Index; }
				else if (item.Name == "ProfilesPartsMaterial") { data.profMaterialIndex = item.Index; }
				else if (item.Name == "ProfilesPartsCovering") { data.profMatCoverIndex = item.Index; }
				else if (item.Name == "ProfilesPartsWeight") { data.profWeightIndex = item.Index; }
				else if (item.Name == "ProfilesPartsComment") { data.profCommentIndex = item.Index; }
			}
			data.profName = nodes[data.profNameIndex].Checked;
			data.profCode = nodes[data.profCodeIndex].Checked;
			data.profSection = nodes[data.profSectionIndex].Checked;
			data.profPath = nodes[data.profPathIndex].Checked;
			data.profLen = nodes[data.profLenIndex].Checked;
			data.profCount = nodes[data.profCountIndex].Checked;
			data.profType = nodes[data.profTypeIndex].Checked;
			data.profTemplate = nodes[data.profTemplateIndex].Checked;
			data.profAngA = nodes[data.profAngIndexA].Checked;
			data.profAngB = nodes[data.profAngIndexB].Checked;
			data.profAssortment = nodes[data.profAssortmentIndex].Checked;
			data.profMaterial = nodes[data.profMaterialIndex].Checked;
			data.profMatCover = nodes[data.profMatCoverIndex].Checked;
			data.profWeight = nodes[data.profWeightIndex].Checked;
			data.profComment = nodes[data.profCommentIndex].Checked;
		}

		/// <summary>
		/// Profile material branch at root 7, furniture mode only.
		/// </summary>
		private void fromProfileMaterial(ParamFormData data)
		{
			data.saveProfileMat = treeView.Nodes[7].Checked;
			TreeNode node = treeView.Nodes[7];
			TreeNodeCollection nodes = node.Nodes;
			for (int i = 0; i < nodes.Count; ++i)
			{
				TreeNode item = nodes[i];
				if (item.Name == "ProfilesMaterialsPartsName") { data.profileMatNameIndex = item.Index; }
				else if (item.Name == "ProfilesMaterialsPartsCode") { data.profileMatCodeIndex = item.Index; }
				else if (item.Name == "ProfilesMaterialsPartsLength") { data.profileMatLenIndex = item.Index; }
				else if (item.Name == "ProfilesMaterialsPartsProduser") { data.profileMatProduserIndex = item.Index; }
				else if (item.Name == "ProfilesMaterialsPartsComment") { data.profileMatCommentIndex = item.Index; }
				else if (item.Name == "ProfilesMaterialsPartsWeight") { data.profileMatWeightIndex = item.Index; }
				else if (item.Name == "ProfilesMaterialsPartsContour") { data.profileMatContourIndex = item.Index; }
			}
			data.profileMatName = nodes[data.profileMatNameIndex].Checked;
			data.profileMatCode = nodes[data.profileMatCodeIndex].Checked;
			data.profileMatLen = nodes[data.profileMatLenIndex].Checked;
			data.profileMatProduser = nodes[data.profileMatProduserIndex].Checked;
			data.profileMatComment = nodes[data.profileMatCommentIndex].Checked;
			data.profileMatWeight = nodes[data.profileMatWeightIndex].Checked;
			data.profileMatContour = nodes[data.profileMatContourIndex].Checked;
		}

		/// <summary>
		/// Collects every branch, then the option controls, into the given object. The font values
		/// come from _fp, which the font boxes update as each one is left.
		/// </summary>
		private void fromControlsMebel(ParamFormData data)
		{
			fromKorp(data);
			fromMaterial(data);
			fromPlane(data);
			fromEdge(data);
			fromBinding(data);
			fromFurniture(data);
			fromProfile(data);
			fromProfileMaterial(data);

			// One size radio is expected to be checked. If none is, ApplicationException is thrown
			// and the remaining fields are not read.
			if (rButAtoB.Checked)
				data.sizePos = (int)POS_SIZE.AtoB;
			else if (rButMaxFirst.Checked)
				data.sizePos = (int)POS_SIZE.MAX_FIRST;
			else if (rButTexAlong.Checked)
				data.sizePos = (int)POS_SIZE.TEX_ALONG_X;
			else
				throw new ApplicationException();
			// Unlike the size group, when no radius radio is checked radType keeps its previous
			// value.
			if (rButRExt.Checked)
				data.radType = POS_RADIUS.EXT;
			else if (rButRInt.Checked)
				data.radType = POS_RADIUS.INT;
			else if (rButRP.Checked)
				data.radType = POS_RADIUS.SEGMENTS;

			data.showMatPath = chBoxShowMatPath.Checked;
			data.showProfilePath = chBoxShowProfPath.Checked;
			data.showBindingPath = chBoxShowBndPath.Checked;
			data.showAnother = chkShowAnother.Checked;
			data.numberInTables = chkNumberInTables.Checked;

			data.fontH = _fp.fontHeight;
			data.fontW = _fp.fontWidth;
			data.fontLW = _fp.fontLineWidth;
			data.fontItalic = _fp.fontItalic;
			data.fontName = _fp.fontName;
		}

		/// <summary>
		/// Salon mode reads only its three branches and four check boxes. Plane, edge, profile,
		/// size, radius and profile-path fields keep whatever the target already held.
		/// </summary>
		private void fromControlsSalon(ParamFormData data)
		{
			fromMaterial(data);
			fromBinding(data);
			fromFurniture(data);

			data.showMatPath = chBoxShowMatPath.Checked;
			data.showBindingPath = chBoxShowBndPath.Checked;
			data.showAnother = chkShowAnother.Checked;
			data.numberInTables = chkNumberInTables.Checked;

			data.fontH = _fp.fontHeight;
			data.fontW = _fp.fontWidth;
			data.fontLW = _fp.fontLineWidth;
			data.fontItalic = _fp.fontItalic;
			data.fontName = _fp.fontName;
		}

		/// <summary>
		/// Fills the target in place from the tree and option controls, choosing the layout by
		/// m_salon.
		/// </summary>
		private void fromControls(ParamFormData data)
		{
			if (m_salon)
			{
				fromControlsSalon(data);
				return;
			}
			fromControlsMebel(data);
		}
        #endregion

		#region Close

		/// <summary>
		/// Runs before the dialog closes with OK, since the button's DialogResult is OK. The
		/// controls are read into _data. Item 0 is saved through writeINI; a named preset gets a
		/// copy of _data and the whole file is rewritten. The chosen index, the colour and the font
		/// are then saved, so the next construction reopens the same entry.
		/// </summary>
		private void butOK_click(object source, System.EventArgs e)
		{
			fromControls(_data);
			if (this.cmbSaved.SelectedIndex == 0)
			{
				writeINI();
			}
			else
			{
				// SelectedIndex - 1 is the list index of the named preset.
				DataParamSet val = _savedSets[this.cmbSaved.SelectedIndex - 1];
				val._data = new ParamFormData(_data);
				OnSaveNamed();

			}
			// Read by updateSavedSets to reselect this entry when the form is next built.
			FurReportSettings.Default.SelectedSet = cmbSaved.SelectedIndex;
			FurReportSettings.Default.IncorrectDetailsColor = _incorrectDetailsColor.Color;
			FurReportSettings.Default.Save();
			SaveFontSettings();
		}

		#region Activate
		/// <summary>
		/// On the first activation after construction or after a close, reapplies _data to the
		/// controls and scrolls root 0 into view. Every activation refreshes the move buttons.
		/// </summary>
		protected override void OnActivated(System.EventArgs e)
		{
			base.OnActivated(e);
			if (m_first)
			{
				setParam(_data);
				treeView.ExpandAll();
				treeView.Nodes[0].EnsureVisible();
			}
			m_first = false;
			ButtonsState();
		}

		/// <summary>
		/// Clearing m_first makes the next showing of this same instance reapply _data.
		/// </summary>
		protected override void OnClosed(System.EventArgs e)
		{
			m_first = true;
			base.OnClosed(e);
		}
		#endregion

		#endregion

		#region Move

		/// <summary>
		/// Moves the selected column one place up in its branch by removing the previous sibling
		/// and reinserting it after the selected node. For example, with A, B, C and C selected, B
		/// is removed (A, C) and inserted at index 2 (A, C, B). It does nothing while btnUp is
		/// disabled, and ButtonsState disables it for roots and first children.
		/// </summary>
		private void moveUp()
		{
			if (!btnUp.Enabled) return;
			TreeNode selectedNode = treeView.SelectedNode;
			if (selectedNode == null || selectedNode.PrevNode == null) return;
			int indexNode = selectedNode.Index;
			selectedNode = selectedNode.Parent; //get the parent
			TreeNode nodeUpMove = selectedNode.Nodes[indexNode - 1]; //get the node being swapped with your selected one
			selectedNode.Nodes[indexNode - 1].Remove();  //remove the node being swapped with
			selectedNode.Nodes.Insert(indexNode, nodeUpMove);
			ButtonsState();
		}

		private void mnuMoveUp_click(object source, System.EventArgs e)
		{
			moveUp();
		}

		/// <summary>
		/// Mirror of moveUp: the next sibling is removed and reinserted at the selected node's old
		/// index, so A, B, C with A selected becomes B, A, C.
		/// </summary>
		private void moveDown()
		{
			if (!btnDw.Enabled) return;
			TreeNode selectedNode = treeView.SelectedNode;
			if (selectedNode == null || selectedNode.NextNode == null) return;
			int indexNode = selectedNode.Index;
			selectedNode = selectedNode.Parent; //get the parent
			TreeNode nodeUpMove = selectedNode.Nodes[indexNode + 1]; //get the node being swapped with your selected one
			selectedNode.Nodes[indexNode + 1].Remove();  //remove the node being swapped with
			selectedNode.Nodes.Insert(indexNode, nodeUpMove);
			ButtonsState();
		}

		private void mnuMoveDown_click(object source, System.EventArgs e)
		{
			moveDown();
		}

		/// <summary>
		/// Enables moving only for a column node (Level above 0) that has a sibling in that
		/// direction. Because roots are never enabled, whole branches are not reordered.
		/// </summary>
		private void ButtonsState()
		{
			TreeNode selectedNode = treeView.SelectedNode;
			btnUp.Enabled = selectedNode != null && selectedNode.PrevNode != null && selectedNode.Level > 0;
			btnDw.Enabled = selectedNode != null && selectedNode.NextNode != null && selectedNode.Level > 0;
		}

		private void OnButtonsState(object sender, TreeViewEventArgs e)
		{
			ButtonsState();
		}

		#endregion
		#region numbers

		/// <summary>
		/// Selects the whole text on entry so typing replaces the value.
		/// </summary>
		private void edt_enter(object sender, System.EventArgs e)
		{
			TextBox edtBox = sender as TextBox;
			if (edtBox != null)
				edtBox.SelectAll();
		}

		/// <summary>
		/// Validates the height and width boxes as each one is left. A parsed value that is not NaN
		/// and is above zero is stored in _fp and shown rounded to
		/// Tolerances.ToleranceDistanceDigit. Anything else keeps the text selected and sets
		/// ID_NUMBER_GREATE_0 on the box, and an empty error clears a previous mark.
		/// </summary>
		private void edtNumber_leave(object sender, System.EventArgs e)
		{
			TextBox edtBox = (TextBox)sender;
			string str = edtBox.Text;
			string error = string.Empty;

			ArithmeticParser a = new ArithmeticParser();
			double v = a.Parse(str);
			if (!Double.IsNaN(v) && v > 0)
			{
				if (edtBox == edtFH)
					_fp.fontHeight = v;
				else if (edtBox == edtFW)
					_fp.fontWidth = v;
				edtBox.Text = Round.round(v, Tolerances.ToleranceDistanceDigit);
			}
			else
			{
				edtBox.SelectAll();
				error = Strings.ID_NUMBER_GREATE_0;
			}
			errorProvider.SetError(edtBox, error);
			// OK is enabled only while none of the four font boxes carries an error.
			butOK.Enabled = !haveErrors();
		}
        #endregion

		/// <summary>
		/// Accepts an angle of at most 45 in absolute value; for example, -30 and 45 pass, while
		/// 45.5 or an unparsable entry gets ID_NUMBER_BETWEEN_45. It is attached to both Enter and
		/// Leave of the italic box, so the check also runs when the box is entered.
		/// </summary>
		private void edtItalicLeave(object sender, System.EventArgs e)
		{
			TextBox edtBox = (TextBox)sender;
			string str = edtBox.Text;
			string error = string.Empty;

			ArithmeticParser a = new ArithmeticParser();
			double v = a.Parse(str);
			if (!Double.IsNaN(v))
			{
				if (Math.Abs(v) <= 45)
				{
					_fp.fontItalic = v;
					edtBox.Text = Round.round(v, Tolerances.ToleranceDistanceDigit);
				}
				else
				{
					edtBox.SelectAll();
					error = Strings.ID_NUMBER_BETWEEN_45;
				}
			}
			else
			{
				edtBox.SelectAll();
				error = Strings.ID_NUMBER_BETWEEN_45;
			}
			errorProvider.SetError(edtBox, error);
			butOK.Enabled = !haveErrors();
		}

		/// <summary>
		/// True when any of the four font boxes has a non-empty error text set by its validator.
		/// </summary>
		private bool haveErrors()
		{
			bool v = !string.IsNullOrEmpty(errorProvider.GetError(edtFontLW));
			v |= !string.IsNullOrEmpty(errorProvider.GetError(edtFontItalic));
			v |= !string.IsNullOrEmpty(errorProvider.GetError(edtFW));
			v |= !string.IsNullOrEmpty(errorProvider.GetError(edtFH));
			return v;
		}


		/// <summary>
		/// Line width must lie above 0 and at most 128. For example, 128 is accepted, while 0 and
		/// 128.5 are rejected with ID_NUMBER_BETWEEN_128 and focus returns to the box. Like the
		/// italic box, it runs on Enter as well as Leave.
		/// </summary>
		private void edtFontLW_leave(object sender, System.EventArgs e)
		{
			string str = edtFontLW.Text;
			string error = string.Empty;
			ArithmeticParser a = new ArithmeticParser();
			double v = a.Parse(str);
			if (Double.IsNaN(v) || v <= 0)
			{
				ActiveControl = edtFontLW;
				edtFontLW.SelectAll();
				error = Strings.ID_NUMBER_BETWEEN_128;
			}
			else if (v <= 128)
			{
				edtFontLW.Text = Round.round(v, Tolerances.ToleranceDistanceDigit);
				_fp.fontLineWidth = v;
			}
			else
			{
				ActiveControl = edtFontLW;
				edtFontLW.SelectAll();
				error = Strings.ID_NUMBER_BETWEEN_128;
			}
			errorProvider.SetError(edtFontLW, error);
			butOK.Enabled = !haveErrors();
		}

        #region FontName
		/// <summary>
		/// клик по кнопке загрузки файла с шрифтами
		/// </summary>
		private void OnLoadFont(object sender, System.EventArgs e)
		{
			// The file selector starts in the fonts folder under the bCAD directory. Activate
			// brings this dialog back to the front after the selector closes.
			string path = bCAD.getbCADDir() + @"fonts\";
			FileSelector sel = new FileSelector(string.Empty, path, Strings.ID_OPEN, 12, true);
			string str = sel.SelectFile();
			Activate();
			if (string.IsNullOrEmpty(str))
				return;
			// A nonzero result from bCAD.loadFont aborts without changing the font or the list.
			if (bCAD.loadFont(str) != 0)
				return;
			// The loaded font is then known by its file name without extension, and it is selected
			// after the list is refilled so that OnFontSelect keeps _fp in step.
			_fp.fontName = Path.GetFileNameWithoutExtension(str);
			string[] fonts = bCAD.collectFonts();
			cbFont.Items.Clear();
			for (int i = 0; i < fonts.Length; i++)
				cbFont.Items.Add(fonts[i]);
			cbFont.SelectedItem = _fp.fontName;
		}

		/// <summary>
		/// Keeps _fp.fontName equal to the combo's selected text. It runs for user choices and for
		/// every selection the code makes.
		/// </summary>
		void OnFontSelect(object sender, System.EventArgs e)
		{
			_fp.fontName = cbFont.SelectedItem as string;
		}
		#endregion
		/// <summary>
		/// Up and Down reorder the selected column instead of being left to the tree, and the key
		/// is marked handled even when no move was possible. Other keys are left alone.
		/// </summary>
		void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Up)
			{
				moveUp();
				e.Handled = true;
			}
			else if (e.KeyData == Keys.Down)
			{
				moveDown();
				e.Handled = true;
			}

		}

		/// <summary>
		/// Saved at once to OfficeSettings, independent of OK or Cancel and of the preset combo.
		/// </summary>
		void ExcelLocaleChanged(object sender, System.EventArgs e)
		{
			OfficeSettings.Default.ExcelInUS_Mode = chkExcel_US.Checked;
			OfficeSettings.Default.Save();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamForm));
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.lblSaveParam = new System.Windows.Forms.Label();
			this.chBoxShowMatPath = new System.Windows.Forms.CheckBox();
			this.grBoxSizeType = new System.Windows.Forms.GroupBox();
			this.rButAtoB = new System.Windows.Forms.RadioButton();
			this.rButMaxFirst = new System.Windows.Forms.RadioButton();
			this.rButTexAlong = new System.Windows.Forms.RadioButton();
			this.chBoxShowProfPath = new System.Windows.Forms.CheckBox();
			this.chBoxShowBndPath = new System.Windows.Forms.CheckBox();
			this.grBoxRad = new System.Windows.Forms.GroupBox();
			this.rButRP = new System.Windows.Forms.RadioButton();
			this.rButRInt = new System.Windows.Forms.RadioButton();
			this.rButRExt = new System.Windows.Forms.RadioButton();
			this.chkShowAnother = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cbFont = new System.Windows.Forms.ComboBox();
			this.cmbSaved = new System.Windows.Forms.ComboBox();
			this.btnRename = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnSet = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.butFontName = new System.Windows.Forms.Button();
			this.btnDw = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.grBoxFontStyle = new System.Windows.Forms.GroupBox();
			this.edtFontItalic = new System.Windows.Forms.TextBox();
			this.picBoxFontItalic = new System.Windows.Forms.PictureBox();
			this.lblFW = new System.Windows.Forms.Label();
			this.lblFH = new System.Windows.Forms.Label();
			this.edtFontLW = new System.Windows.Forms.TextBox();
			this.edtFW = new System.Windows.Forms.TextBox();
			this.edtFH = new System.Windows.Forms.TextBox();
			this.picBoxFontLW = new System.Windows.Forms.PictureBox();
			this.picBoxFontHW = new System.Windows.Forms.PictureBox();
			this.grBoxFontName = new System.Windows.Forms.GroupBox();
			this.grpSaved = new System.Windows.Forms.GroupBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.chkNumberInTables = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkExcel_US = new System.Windows.Forms.CheckBox();
			this._incorrectDetailsColor = new CyteRel.WinApp.ColorButton();
			this.label1 = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.grBoxSizeType.SuspendLayout();
			this.grBoxRad.SuspendLayout();
			this.grBoxFontStyle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxFontLW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxFontHW)).BeginInit();
			this.grBoxFontName.SuspendLayout();
			this.grpSaved.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.Font = null;
			this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
			this.butOK.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
			this.butCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
			this.butCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// treeView
			// 
			this.treeView.AccessibleDescription = null;
			this.treeView.AccessibleName = null;
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.BackgroundImage = null;
			this.treeView.CheckBoxes = true;
			this.errorProvider.SetError(this.treeView, resources.GetString("treeView.Error"));
			this.treeView.Font = null;
			this.treeView.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.treeView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeView.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.treeView, ((int)(resources.GetObject("treeView.IconPadding"))));
			this.treeView.ImageList = this.imageList;
			this.treeView.Name = "treeView";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes5"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes6"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes7")))});
			this.toolTip.SetToolTip(this.treeView, resources.GetString("treeView.ToolTip"));
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnButtonsState);
			this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Board.png");
			this.imageList.Images.SetKeyName(1, "Material.png");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "Screw.png");
			this.imageList.Images.SetKeyName(4, "Furniture.png");
			this.imageList.Images.SetKeyName(5, "Clear.png");
			this.imageList.Images.SetKeyName(6, "Profile.png");
			// 
			// lblSaveParam
			// 
			this.lblSaveParam.AccessibleDescription = null;
			this.lblSaveParam.AccessibleName = null;
			resources.ApplyResources(this.lblSaveParam, "lblSaveParam");
			this.errorProvider.SetError(this.lblSaveParam, resources.GetString("lblSaveParam.Error"));
			this.lblSaveParam.Font = null;
			this.errorProvider.SetIconAlignment(this.lblSaveParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSaveParam.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSaveParam, ((int)(resources.GetObject("lblSaveParam.IconPadding"))));
			this.lblSaveParam.Name = "lblSaveParam";
			this.toolTip.SetToolTip(this.lblSaveParam, resources.GetString("lblSaveParam.ToolTip"));
			// 
			// chBoxShowMatPath
			// 
			this.chBoxShowMatPath.AccessibleDescription = null;
			this.chBoxShowMatPath.AccessibleName = null;
			resources.ApplyResources(this.chBoxShowMatPath, "chBoxShowMatPath");
			this.chBoxShowMatPath.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxShowMatPath, resources.GetString("chBoxShowMatPath.Error"));
			this.chBoxShowMatPath.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxShowMatPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxShowMatPath.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxShowMatPath, ((int)(resources.GetObject("chBoxShowMatPath.IconPadding"))));
			this.chBoxShowMatPath.Name = "chBoxShowMatPath";
			this.toolTip.SetToolTip(this.chBoxShowMatPath, resources.GetString("chBoxShowMatPath.ToolTip"));
			// 
			// grBoxSizeType
			// 
			this.grBoxSizeType.AccessibleDescription = null;
			this.grBoxSizeType.AccessibleName = null;
			resources.ApplyResources(this.grBoxSizeType, "grBoxSizeType");
			this.grBoxSizeType.BackgroundImage = null;
			this.grBoxSizeType.Controls.Add(this.rButAtoB);
			this.grBoxSizeType.Controls.Add(this.rButMaxFirst);
			this.grBoxSizeType.Controls.Add(this.rButTexAlong);
			this.errorProvider.SetError(this.grBoxSizeType, resources.GetString("grBoxSizeType.Error"));
			this.grBoxSizeType.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxSizeType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxSizeType.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxSizeType, ((int)(resources.GetObject("grBoxSizeType.IconPadding"))));
			this.grBoxSizeType.Name = "grBoxSizeType";
			this.grBoxSizeType.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxSizeType, resources.GetString("grBoxSizeType.ToolTip"));
			// 
			// rButAtoB
			// 
			this.rButAtoB.AccessibleDescription = null;
			this.rButAtoB.AccessibleName = null;
			resources.ApplyResources(this.rButAtoB, "rButAtoB");
			this.rButAtoB.BackgroundImage = null;
			this.errorProvider.SetError(this.rButAtoB, resources.GetString("rButAtoB.Error"));
			this.rButAtoB.Font = null;
			this.errorProvider.SetIconAlignment(this.rButAtoB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButAtoB.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButAtoB, ((int)(resources.GetObject("rButAtoB.IconPadding"))));
			this.rButAtoB.Name = "rButAtoB";
			this.toolTip.SetToolTip(this.rButAtoB, resources.GetString("rButAtoB.ToolTip"));
			// 
			// rButMaxFirst
			// 
			this.rButMaxFirst.AccessibleDescription = null;
			this.rButMaxFirst.AccessibleName = null;
			resources.ApplyResources(this.rButMaxFirst, "rButMaxFirst");
			this.rButMaxFirst.BackgroundImage = null;
			this.errorProvider.SetError(this.rButMaxFirst, resources.GetString("rButMaxFirst.Error"));
			this.rButMaxFirst.Font = null;
			this.errorProvider.SetIconAlignment(this.rButMaxFirst, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButMaxFirst.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButMaxFirst, ((int)(resources.GetObject("rButMaxFirst.IconPadding"))));
			this.rButMaxFirst.Name = "rButMaxFirst";
			this.toolTip.SetToolTip(this.rButMaxFirst, resources.GetString("rButMaxFirst.ToolTip"));
			// 
			// rButTexAlong
			// 
			this.rButTexAlong.AccessibleDescription = null;
			this.rButTexAlong.AccessibleName = null;
			resources.ApplyResources(this.rButTexAlong, "rButTexAlong");
			this.rButTexAlong.BackgroundImage = null;
			this.rButTexAlong.Checked = true;
			this.errorProvider.SetError(this.rButTexAlong, resources.GetString("rButTexAlong.Error"));
			this.rButTexAlong.Font = null;
			this.errorProvider.SetIconAlignment(this.rButTexAlong, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButTexAlong.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButTexAlong, ((int)(resources.GetObject("rButTexAlong.IconPadding"))));
			this.rButTexAlong.Name = "rButTexAlong";
			this.rButTexAlong.TabStop = true;
			this.toolTip.SetToolTip(this.rButTexAlong, resources.GetString("rButTexAlong.ToolTip"));
			// 
			// chBoxShowProfPath
			// 
			this.chBoxShowProfPath.AccessibleDescription = null;
			this.chBoxShowProfPath.AccessibleName = null;
			resources.ApplyResources(this.chBoxShowProfPath, "chBoxShowProfPath");
			this.chBoxShowProfPath.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxShowProfPath, resources.GetString("chBoxShowProfPath.Error"));
			this.chBoxShowProfPath.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxShowProfPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxShowProfPath.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxShowProfPath, ((int)(resources.GetObject("chBoxShowProfPath.IconPadding"))));
			this.chBoxShowProfPath.Name = "chBoxShowProfPath";
			this.toolTip.SetToolTip(this.chBoxShowProfPath, resources.GetString("chBoxShowProfPath.ToolTip"));
			// 
			// chBoxShowBndPath
			// 
			this.chBoxShowBndPath.AccessibleDescription = null;
			this.chBoxShowBndPath.AccessibleName = null;
			resources.ApplyResources(this.chBoxShowBndPath, "chBoxShowBndPath");
			this.chBoxShowBndPath.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxShowBndPath, resources.GetString("chBoxShowBndPath.Error"));
			this.chBoxShowBndPath.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxShowBndPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxShowBndPath.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxShowBndPath, ((int)(resources.GetObject("chBoxShowBndPath.IconPadding"))));
			this.chBoxShowBndPath.Name = "chBoxShowBndPath";
			this.toolTip.SetToolTip(this.chBoxShowBndPath, resources.GetString("chBoxShowBndPath.ToolTip"));
			// 
			// grBoxRad
			// 
			this.grBoxRad.AccessibleDescription = null;
			this.grBoxRad.AccessibleName = null;
			resources.ApplyResources(this.grBoxRad, "grBoxRad");
			this.grBoxRad.BackgroundImage = null;
			this.grBoxRad.Controls.Add(this.rButRP);
			this.grBoxRad.Controls.Add(this.rButRInt);
			this.grBoxRad.Controls.Add(this.rButRExt);
			this.errorProvider.SetError(this.grBoxRad, resources.GetString("grBoxRad.Error"));
			this.grBoxRad.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxRad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxRad.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxRad, ((int)(resources.GetObject("grBoxRad.IconPadding"))));
			this.grBoxRad.Name = "grBoxRad";
			this.grBoxRad.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxRad, resources.GetString("grBoxRad.ToolTip"));
			// 
			// rButRP
			// 
			this.rButRP.AccessibleDescription = null;
			this.rButRP.AccessibleName = null;
			resources.ApplyResources(this.rButRP, "rButRP");
			this.rButRP.BackgroundImage = null;
			this.errorProvider.SetError(this.rButRP, resources.GetString("rButRP.Error"));
			this.rButRP.Font = null;
			this.errorProvider.SetIconAlignment(this.rButRP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButRP.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButRP, ((int)(resources.GetObject("rButRP.IconPadding"))));
			this.rButRP.Name = "rButRP";
			this.toolTip.SetToolTip(this.rButRP, resources.GetString("rButRP.ToolTip"));
			// 
			// rButRInt
			// 
			this.rButRInt.AccessibleDescription = null;
			this.rButRInt.AccessibleName = null;
			resources.ApplyResources(this.rButRInt, "rButRInt");
			this.rButRInt.BackgroundImage = null;
			this.errorProvider.SetError(this.rButRInt, resources.GetString("rButRInt.Error"));
			this.rButRInt.Font = null;
			this.errorProvider.SetIconAlignment(this.rButRInt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButRInt.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButRInt, ((int)(resources.GetObject("rButRInt.IconPadding"))));
			this.rButRInt.Name = "rButRInt";
			this.toolTip.SetToolTip(this.rButRInt, resources.GetString("rButRInt.ToolTip"));
			// 
			// rButRExt
			// 
			this.rButRExt.AccessibleDescription = null;
			this.rButRExt.AccessibleName = null;
			resources.ApplyResources(this.rButRExt, "rButRExt");
			this.rButRExt.BackgroundImage = null;
			this.rButRExt.Checked = true;
			this.errorProvider.SetError(this.rButRExt, resources.GetString("rButRExt.Error"));
			this.rButRExt.Font = null;
			this.errorProvider.SetIconAlignment(this.rButRExt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButRExt.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButRExt, ((int)(resources.GetObject("rButRExt.IconPadding"))));
			this.rButRExt.Name = "rButRExt";
			this.rButRExt.TabStop = true;
			this.toolTip.SetToolTip(this.rButRExt, resources.GetString("rButRExt.ToolTip"));
			// 
			// chkShowAnother
			// 
			this.chkShowAnother.AccessibleDescription = null;
			this.chkShowAnother.AccessibleName = null;
			resources.ApplyResources(this.chkShowAnother, "chkShowAnother");
			this.chkShowAnother.BackgroundImage = null;
			this.chkShowAnother.Checked = true;
			this.chkShowAnother.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkShowAnother, resources.GetString("chkShowAnother.Error"));
			this.chkShowAnother.Font = null;
			this.errorProvider.SetIconAlignment(this.chkShowAnother, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShowAnother.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkShowAnother, ((int)(resources.GetObject("chkShowAnother.IconPadding"))));
			this.chkShowAnother.Name = "chkShowAnother";
			this.toolTip.SetToolTip(this.chkShowAnother, resources.GetString("chkShowAnother.ToolTip"));
			// 
			// cbFont
			// 
			this.cbFont.AccessibleDescription = null;
			this.cbFont.AccessibleName = null;
			resources.ApplyResources(this.cbFont, "cbFont");
			this.cbFont.BackgroundImage = null;
			this.cbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.cbFont, resources.GetString("cbFont.Error"));
			this.cbFont.Font = null;
			this.errorProvider.SetIconAlignment(this.cbFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbFont.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cbFont, ((int)(resources.GetObject("cbFont.IconPadding"))));
			this.cbFont.Name = "cbFont";
			this.toolTip.SetToolTip(this.cbFont, resources.GetString("cbFont.ToolTip"));
			this.cbFont.SelectedIndexChanged += new System.EventHandler(this.OnFontSelect);
			// 
			// cmbSaved
			// 
			this.cmbSaved.AccessibleDescription = null;
			this.cmbSaved.AccessibleName = null;
			resources.ApplyResources(this.cmbSaved, "cmbSaved");
			this.cmbSaved.BackgroundImage = null;
			this.cmbSaved.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.cmbSaved, resources.GetString("cmbSaved.Error"));
			this.cmbSaved.Font = null;
			this.errorProvider.SetIconAlignment(this.cmbSaved, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSaved.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmbSaved, ((int)(resources.GetObject("cmbSaved.IconPadding"))));
			this.cmbSaved.Name = "cmbSaved";
			this.toolTip.SetToolTip(this.cmbSaved, resources.GetString("cmbSaved.ToolTip"));
			this.cmbSaved.SelectedIndexChanged += new System.EventHandler(this.OnSavedChanged);
			// 
			// btnRename
			// 
			this.btnRename.AccessibleDescription = null;
			this.btnRename.AccessibleName = null;
			resources.ApplyResources(this.btnRename, "btnRename");
			this.btnRename.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRename, resources.GetString("btnRename.Error"));
			this.btnRename.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRename.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnRename, ((int)(resources.GetObject("btnRename.IconPadding"))));
			this.btnRename.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename_x16;
			this.btnRename.Name = "btnRename";
			this.toolTip.SetToolTip(this.btnRename, resources.GetString("btnRename.ToolTip"));
			this.btnRename.Click += new System.EventHandler(this.OnRenameSet);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleDescription = null;
			this.btnAdd.AccessibleName = null;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.BackgroundImage = null;
			this.errorProvider.SetError(this.btnAdd, resources.GetString("btnAdd.Error"));
			this.btnAdd.Font = null;
			this.errorProvider.SetIconAlignment(this.btnAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAdd.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnAdd, ((int)(resources.GetObject("btnAdd.IconPadding"))));
			this.btnAdd.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Plus;
			this.btnAdd.Name = "btnAdd";
			this.toolTip.SetToolTip(this.btnAdd, resources.GetString("btnAdd.ToolTip"));
			this.btnAdd.Click += new System.EventHandler(this.OnAddNewSet);
			// 
			// btnSet
			// 
			this.btnSet.AccessibleDescription = null;
			this.btnSet.AccessibleName = null;
			resources.ApplyResources(this.btnSet, "btnSet");
			this.btnSet.BackgroundImage = null;
			this.errorProvider.SetError(this.btnSet, resources.GetString("btnSet.Error"));
			this.btnSet.Font = null;
			this.errorProvider.SetIconAlignment(this.btnSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSet.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnSet, ((int)(resources.GetObject("btnSet.IconPadding"))));
			this.btnSet.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
			this.btnSet.Name = "btnSet";
			this.toolTip.SetToolTip(this.btnSet, resources.GetString("btnSet.ToolTip"));
			this.btnSet.Click += new System.EventHandler(this.OnSetCurrentValues);
			// 
			// btnDel
			// 
			this.btnDel.AccessibleDescription = null;
			this.btnDel.AccessibleName = null;
			resources.ApplyResources(this.btnDel, "btnDel");
			this.btnDel.BackgroundImage = null;
			this.errorProvider.SetError(this.btnDel, resources.GetString("btnDel.Error"));
			this.btnDel.Font = null;
			this.errorProvider.SetIconAlignment(this.btnDel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnDel, ((int)(resources.GetObject("btnDel.IconPadding"))));
			this.btnDel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete;
			this.btnDel.Name = "btnDel";
			this.toolTip.SetToolTip(this.btnDel, resources.GetString("btnDel.ToolTip"));
			this.btnDel.Click += new System.EventHandler(this.OnDeleteSelected);
			// 
			// butFontName
			// 
			this.butFontName.AccessibleDescription = null;
			this.butFontName.AccessibleName = null;
			resources.ApplyResources(this.butFontName, "butFontName");
			this.butFontName.BackgroundImage = null;
			this.errorProvider.SetError(this.butFontName, resources.GetString("butFontName.Error"));
			this.butFontName.Font = null;
			this.errorProvider.SetIconAlignment(this.butFontName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFontName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butFontName, ((int)(resources.GetObject("butFontName.IconPadding"))));
			this.butFontName.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Open_32x32;
			this.butFontName.Name = "butFontName";
			this.toolTip.SetToolTip(this.butFontName, resources.GetString("butFontName.ToolTip"));
			this.butFontName.Click += new System.EventHandler(this.OnLoadFont);
			// 
			// btnDw
			// 
			this.btnDw.AccessibleDescription = null;
			this.btnDw.AccessibleName = null;
			resources.ApplyResources(this.btnDw, "btnDw");
			this.btnDw.BackgroundImage = null;
			this.errorProvider.SetError(this.btnDw, resources.GetString("btnDw.Error"));
			this.btnDw.Font = null;
			this.errorProvider.SetIconAlignment(this.btnDw, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDw.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnDw, ((int)(resources.GetObject("btnDw.IconPadding"))));
			this.btnDw.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.arr_down;
			this.btnDw.Name = "btnDw";
			this.toolTip.SetToolTip(this.btnDw, resources.GetString("btnDw.ToolTip"));
			this.btnDw.UseVisualStyleBackColor = true;
			this.btnDw.Click += new System.EventHandler(this.mnuMoveDown_click);
			// 
			// btnUp
			// 
			this.btnUp.AccessibleDescription = null;
			this.btnUp.AccessibleName = null;
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.BackgroundImage = null;
			this.errorProvider.SetError(this.btnUp, resources.GetString("btnUp.Error"));
			this.btnUp.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUp.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnUp, ((int)(resources.GetObject("btnUp.IconPadding"))));
			this.btnUp.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.arr_up;
			this.btnUp.Name = "btnUp";
			this.toolTip.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.mnuMoveUp_click);
			// 
			// grBoxFontStyle
			// 
			this.grBoxFontStyle.AccessibleDescription = null;
			this.grBoxFontStyle.AccessibleName = null;
			resources.ApplyResources(this.grBoxFontStyle, "grBoxFontStyle");
			this.grBoxFontStyle.BackgroundImage = null;
			this.grBoxFontStyle.Controls.Add(this.edtFontItalic);
			this.grBoxFontStyle.Controls.Add(this.picBoxFontItalic);
			this.grBoxFontStyle.Controls.Add(this.lblFW);
			this.grBoxFontStyle.Controls.Add(this.lblFH);
			this.grBoxFontStyle.Controls.Add(this.edtFontLW);
			this.grBoxFontStyle.Controls.Add(this.edtFW);
			this.grBoxFontStyle.Controls.Add(this.edtFH);
			this.grBoxFontStyle.Controls.Add(this.picBoxFontLW);
			this.grBoxFontStyle.Controls.Add(this.picBoxFontHW);
			this.errorProvider.SetError(this.grBoxFontStyle, resources.GetString("grBoxFontStyle.Error"));
			this.grBoxFontStyle.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxFontStyle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxFontStyle.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxFontStyle, ((int)(resources.GetObject("grBoxFontStyle.IconPadding"))));
			this.grBoxFontStyle.Name = "grBoxFontStyle";
			this.grBoxFontStyle.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxFontStyle, resources.GetString("grBoxFontStyle.ToolTip"));
			// 
			// edtFontItalic
			// 
			this.edtFontItalic.AcceptsReturn = true;
			this.edtFontItalic.AccessibleDescription = null;
			this.edtFontItalic.AccessibleName = null;
			resources.ApplyResources(this.edtFontItalic, "edtFontItalic");
			this.edtFontItalic.BackgroundImage = null;
			this.errorProvider.SetError(this.edtFontItalic, resources.GetString("edtFontItalic.Error"));
			this.edtFontItalic.Font = null;
			this.errorProvider.SetIconAlignment(this.edtFontItalic, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFontItalic.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtFontItalic, ((int)(resources.GetObject("edtFontItalic.IconPadding"))));
			this.edtFontItalic.Name = "edtFontItalic";
			this.toolTip.SetToolTip(this.edtFontItalic, resources.GetString("edtFontItalic.ToolTip"));
			this.edtFontItalic.Leave += new System.EventHandler(this.edtItalicLeave);
			this.edtFontItalic.Enter += new System.EventHandler(this.edtItalicLeave);
			// 
			// picBoxFontItalic
			// 
			this.picBoxFontItalic.AccessibleDescription = null;
			this.picBoxFontItalic.AccessibleName = null;
			resources.ApplyResources(this.picBoxFontItalic, "picBoxFontItalic");
			this.picBoxFontItalic.BackColor = System.Drawing.SystemColors.Control;
			this.picBoxFontItalic.BackgroundImage = null;
			this.errorProvider.SetError(this.picBoxFontItalic, resources.GetString("picBoxFontItalic.Error"));
			this.picBoxFontItalic.Font = null;
			this.errorProvider.SetIconAlignment(this.picBoxFontItalic, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxFontItalic.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBoxFontItalic, ((int)(resources.GetObject("picBoxFontItalic.IconPadding"))));
			this.picBoxFontItalic.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Font_Ital;
			this.picBoxFontItalic.ImageLocation = null;
			this.picBoxFontItalic.Name = "picBoxFontItalic";
			this.picBoxFontItalic.TabStop = false;
			this.toolTip.SetToolTip(this.picBoxFontItalic, resources.GetString("picBoxFontItalic.ToolTip"));
			// 
			// lblFW
			// 
			this.lblFW.AccessibleDescription = null;
			this.lblFW.AccessibleName = null;
			resources.ApplyResources(this.lblFW, "lblFW");
			this.errorProvider.SetError(this.lblFW, resources.GetString("lblFW.Error"));
			this.lblFW.Font = null;
			this.errorProvider.SetIconAlignment(this.lblFW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblFW, ((int)(resources.GetObject("lblFW.IconPadding"))));
			this.lblFW.Name = "lblFW";
			this.toolTip.SetToolTip(this.lblFW, resources.GetString("lblFW.ToolTip"));
			// 
			// lblFH
			// 
			this.lblFH.AccessibleDescription = null;
			this.lblFH.AccessibleName = null;
			resources.ApplyResources(this.lblFH, "lblFH");
			this.errorProvider.SetError(this.lblFH, resources.GetString("lblFH.Error"));
			this.lblFH.Font = null;
			this.errorProvider.SetIconAlignment(this.lblFH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFH.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblFH, ((int)(resources.GetObject("lblFH.IconPadding"))));
			this.lblFH.Name = "lblFH";
			this.toolTip.SetToolTip(this.lblFH, resources.GetString("lblFH.ToolTip"));
			// 
			// edtFontLW
			// 
			this.edtFontLW.AcceptsReturn = true;
			this.edtFontLW.AccessibleDescription = null;
			this.edtFontLW.AccessibleName = null;
			resources.ApplyResources(this.edtFontLW, "edtFontLW");
			this.edtFontLW.BackgroundImage = null;
			this.errorProvider.SetError(this.edtFontLW, resources.GetString("edtFontLW.Error"));
			this.edtFontLW.Font = null;
			this.errorProvider.SetIconAlignment(this.edtFontLW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFontLW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtFontLW, ((int)(resources.GetObject("edtFontLW.IconPadding"))));
			this.edtFontLW.Name = "edtFontLW";
			this.toolTip.SetToolTip(this.edtFontLW, resources.GetString("edtFontLW.ToolTip"));
			this.edtFontLW.Leave += new System.EventHandler(this.edtFontLW_leave);
			this.edtFontLW.Enter += new System.EventHandler(this.edtFontLW_leave);
			// 
			// edtFW
			// 
			this.edtFW.AcceptsReturn = true;
			this.edtFW.AccessibleDescription = null;
			this.edtFW.AccessibleName = null;
			resources.ApplyResources(this.edtFW, "edtFW");
			this.edtFW.BackgroundImage = null;
			this.errorProvider.SetError(this.edtFW, resources.GetString("edtFW.Error"));
			this.edtFW.Font = null;
			this.errorProvider.SetIconAlignment(this.edtFW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtFW, ((int)(resources.GetObject("edtFW.IconPadding"))));
			this.edtFW.Name = "edtFW";
			this.toolTip.SetToolTip(this.edtFW, resources.GetString("edtFW.ToolTip"));
			this.edtFW.Leave += new System.EventHandler(this.edtNumber_leave);
			this.edtFW.Enter += new System.EventHandler(this.edt_enter);
			// 
			// edtFH
			// 
			this.edtFH.AcceptsReturn = true;
			this.edtFH.AccessibleDescription = null;
			this.edtFH.AccessibleName = null;
			resources.ApplyResources(this.edtFH, "edtFH");
			this.edtFH.BackgroundImage = null;
			this.errorProvider.SetError(this.edtFH, resources.GetString("edtFH.Error"));
			this.edtFH.Font = null;
			this.errorProvider.SetIconAlignment(this.edtFH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFH.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtFH, ((int)(resources.GetObject("edtFH.IconPadding"))));
			this.edtFH.Name = "edtFH";
			this.toolTip.SetToolTip(this.edtFH, resources.GetString("edtFH.ToolTip"));
			this.edtFH.Leave += new System.EventHandler(this.edtNumber_leave);
			this.edtFH.Enter += new System.EventHandler(this.edt_enter);
			// 
			// picBoxFontLW
			// 
			this.picBoxFontLW.AccessibleDescription = null;
			this.picBoxFontLW.AccessibleName = null;
			resources.ApplyResources(this.picBoxFontLW, "picBoxFontLW");
			this.picBoxFontLW.BackColor = System.Drawing.SystemColors.Control;
			this.picBoxFontLW.BackgroundImage = null;
			this.errorProvider.SetError(this.picBoxFontLW, resources.GetString("picBoxFontLW.Error"));
			this.picBoxFontLW.Font = null;
			this.errorProvider.SetIconAlignment(this.picBoxFontLW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxFontLW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBoxFontLW, ((int)(resources.GetObject("picBoxFontLW.IconPadding"))));
			this.picBoxFontLW.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Font_LW;
			this.picBoxFontLW.ImageLocation = null;
			this.picBoxFontLW.Name = "picBoxFontLW";
			this.picBoxFontLW.TabStop = false;
			this.toolTip.SetToolTip(this.picBoxFontLW, resources.GetString("picBoxFontLW.ToolTip"));
			// 
			// picBoxFontHW
			// 
			this.picBoxFontHW.AccessibleDescription = null;
			this.picBoxFontHW.AccessibleName = null;
			resources.ApplyResources(this.picBoxFontHW, "picBoxFontHW");
			this.picBoxFontHW.BackColor = System.Drawing.SystemColors.Control;
			this.picBoxFontHW.BackgroundImage = null;
			this.errorProvider.SetError(this.picBoxFontHW, resources.GetString("picBoxFontHW.Error"));
			this.picBoxFontHW.Font = null;
			this.errorProvider.SetIconAlignment(this.picBoxFontHW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxFontHW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBoxFontHW, ((int)(resources.GetObject("picBoxFontHW.IconPadding"))));
			this.picBoxFontHW.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Font_HW;
			this.picBoxFontHW.ImageLocation = null;
			this.picBoxFontHW.Name = "picBoxFontHW";
			this.picBoxFontHW.TabStop = false;
			this.toolTip.SetToolTip(this.picBoxFontHW, resources.GetString("picBoxFontHW.ToolTip"));
			// 
			// grBoxFontName
			// 
			this.grBoxFontName.AccessibleDescription = null;
			this.grBoxFontName.AccessibleName = null;
			resources.ApplyResources(this.grBoxFontName, "grBoxFontName");
			this.grBoxFontName.BackgroundImage = null;
			this.grBoxFontName.Controls.Add(this.cbFont);
			this.grBoxFontName.Controls.Add(this.butFontName);
			this.errorProvider.SetError(this.grBoxFontName, resources.GetString("grBoxFontName.Error"));
			this.grBoxFontName.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxFontName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxFontName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxFontName, ((int)(resources.GetObject("grBoxFontName.IconPadding"))));
			this.grBoxFontName.Name = "grBoxFontName";
			this.grBoxFontName.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxFontName, resources.GetString("grBoxFontName.ToolTip"));
			// 
			// grpSaved
			// 
			this.grpSaved.AccessibleDescription = null;
			this.grpSaved.AccessibleName = null;
			resources.ApplyResources(this.grpSaved, "grpSaved");
			this.grpSaved.BackgroundImage = null;
			this.grpSaved.Controls.Add(this.btnRename);
			this.grpSaved.Controls.Add(this.btnAdd);
			this.grpSaved.Controls.Add(this.btnSet);
			this.grpSaved.Controls.Add(this.btnDel);
			this.grpSaved.Controls.Add(this.cmbSaved);
			this.errorProvider.SetError(this.grpSaved, resources.GetString("grpSaved.Error"));
			this.grpSaved.Font = null;
			this.errorProvider.SetIconAlignment(this.grpSaved, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpSaved.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpSaved, ((int)(resources.GetObject("grpSaved.IconPadding"))));
			this.grpSaved.Name = "grpSaved";
			this.grpSaved.TabStop = false;
			this.toolTip.SetToolTip(this.grpSaved, resources.GetString("grpSaved.ToolTip"));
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
			// chkNumberInTables
			// 
			this.chkNumberInTables.AccessibleDescription = null;
			this.chkNumberInTables.AccessibleName = null;
			resources.ApplyResources(this.chkNumberInTables, "chkNumberInTables");
			this.chkNumberInTables.BackgroundImage = null;
			this.errorProvider.SetError(this.chkNumberInTables, resources.GetString("chkNumberInTables.Error"));
			this.chkNumberInTables.Font = null;
			this.errorProvider.SetIconAlignment(this.chkNumberInTables, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNumberInTables.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkNumberInTables, ((int)(resources.GetObject("chkNumberInTables.IconPadding"))));
			this.chkNumberInTables.Name = "chkNumberInTables";
			this.toolTip.SetToolTip(this.chkNumberInTables, resources.GetString("chkNumberInTables.ToolTip"));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.chkExcel_US);
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// chkExcel_US
			// 
			this.chkExcel_US.AccessibleDescription = null;
			this.chkExcel_US.AccessibleName = null;
			resources.ApplyResources(this.chkExcel_US, "chkExcel_US");
			this.chkExcel_US.BackgroundImage = null;
			this.errorProvider.SetError(this.chkExcel_US, resources.GetString("chkExcel_US.Error"));
			this.chkExcel_US.Font = null;
			this.errorProvider.SetIconAlignment(this.chkExcel_US, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkExcel_US.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkExcel_US, ((int)(resources.GetObject("chkExcel_US.IconPadding"))));
			this.chkExcel_US.Name = "chkExcel_US";
			this.toolTip.SetToolTip(this.chkExcel_US, resources.GetString("chkExcel_US.ToolTip"));
			this.chkExcel_US.UseVisualStyleBackColor = true;
			this.chkExcel_US.CheckedChanged += new System.EventHandler(this.ExcelLocaleChanged);
			// 
			// _incorrectDetailsColor
			// 
			this._incorrectDetailsColor.AccessibleDescription = null;
			this._incorrectDetailsColor.AccessibleName = null;
			resources.ApplyResources(this._incorrectDetailsColor, "_incorrectDetailsColor");
			this._incorrectDetailsColor.BackgroundImage = null;
			this._incorrectDetailsColor.Color = System.Drawing.SystemColors.ActiveCaption;
			this.errorProvider.SetError(this._incorrectDetailsColor, resources.GetString("_incorrectDetailsColor.Error"));
			this.errorProvider.SetIconAlignment(this._incorrectDetailsColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_incorrectDetailsColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this._incorrectDetailsColor, ((int)(resources.GetObject("_incorrectDetailsColor.IconPadding"))));
			this._incorrectDetailsColor.Name = "_incorrectDetailsColor";
			this.toolTip.SetToolTip(this._incorrectDetailsColor, resources.GetString("_incorrectDetailsColor.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// ParamForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.label1);
			this.Controls.Add(this._incorrectDetailsColor);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chkNumberInTables);
			this.Controls.Add(this.grpSaved);
			this.Controls.Add(this.grBoxFontName);
			this.Controls.Add(this.grBoxFontStyle);
			this.Controls.Add(this.btnDw);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.chkShowAnother);
			this.Controls.Add(this.grBoxRad);
			this.Controls.Add(this.chBoxShowBndPath);
			this.Controls.Add(this.chBoxShowProfPath);
			this.Controls.Add(this.chBoxShowMatPath);
			this.Controls.Add(this.grBoxSizeType);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.lblSaveParam);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParamForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.grBoxSizeType.ResumeLayout(false);
			this.grBoxRad.ResumeLayout(false);
			this.grBoxFontStyle.ResumeLayout(false);
			this.grBoxFontStyle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxFontLW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxFontHW)).EndInit();
			this.grBoxFontName.ResumeLayout(false);
			this.grpSaved.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
