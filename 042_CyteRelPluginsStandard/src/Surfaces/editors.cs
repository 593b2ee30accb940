/*
 * Keeps numbered dialog settings as parallel name and value arrays, binds WinForms controls to
 * those positions, and moves values between the controls and a "name=value;" text buffer. Two
 * dialogs build on it. PVisibilityFrame edits two counts through up-down controls.
 * ISVisibilityFrame binds a checkbox and four selection-mode radio buttons, then passes the chosen
 * mode to an edge editor working on a picked mesh. Each dialog creates its settings in its
 * constructor and loads them into its controls straight away. On OK or Exit it writes the controls
 * back and saves, and ISVisibilityFrame reloads its controls whenever the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using drarebex.geom;
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using CyteRel.Works.Core;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using Char = System.Char;
using Exception = System.Exception;
using System.Reflection;
using drarebex.util.editor;
namespace CyteRel.Plugins.Standard.Surfaces
{
	// class for saving Surface_Info obj_rep dimensions and other settings for plugin communication

	public class InterfaceSettings
	{
		public int dtype;
		public double objdim;
		public double slddim;
		public double tolerance;
		public int steplen;
		public bool mkgrp;
		public bool bypatches;
		public double cnt_tol;
		public double angle;

		public bool stype;
		public int omf;
		public int smf;
		private string inifilename;
		/// <summary>
		/// Text form of the settings: SaveSettings rebuilds it as name, value and ";\n" for each
		/// item, and LoadSettings parses it back. Until the first save it is empty, so loading
		/// leaves the constructor values in place.
		/// </summary>
		private StringBuilder sets = new StringBuilder();
		/// <summary>
		/// Parallel to SettingsItems: entry i holds the numeric value of the setting named
		/// SettingsItems[i]. Booleans are stored as 1 or 0.
		/// </summary>
		private double[] SettingsValues;
		private string[] SettingsItems;
		/// <summary>
		/// One slot per setting: slot i holds the control bound to setting i, or null when none is
		/// bound.
		/// </summary>
		private object[] attached;

		/// <summary>
		/// The two arrays must have equal length or an ArgumentException is thrown. Null or empty
		/// names become empty strings.
		/// </summary>
		public InterfaceSettings(string ifile, string[] S_Items, double[] S_ItemsValues)
		{
			int len;
			inifilename = string.Copy(ifile);
			len = S_Items.Length;
			SettingsItems = new string[len];
			SettingsValues = new double[len];
			if (S_Items.Length != S_ItemsValues.Length) {
				throw new ArgumentException("Error in Ini arrays");
			}
			for(int i=0;i<len;i++)
			{
				SettingsItems[i] = string.IsNullOrEmpty(S_Items[i]) ? string.Empty : string.Copy(S_Items[i]);
				SettingsValues[i] = S_ItemsValues[i];
			}
			attached = new object[S_Items.Length];
		}
		/// <summary>
		/// Positions at or past the item count are ignored, so no more controls can be bound than
		/// there are settings.
		/// </summary>
		public virtual void AttachControl(object control, int pos)
		{
			if(pos>=attached.Length) return;
			attached[pos]=control;
		}

		/// <summary>
		/// With save_ini false, the stored text is parsed first and then every bound control is
		/// refreshed from the values. With save_ini true, the values are first read from the
		/// controls and only then written out, so the saved text reflects what the user set.
		/// </summary>
		public virtual void Update(bool save_ini)
		{
			if(!save_ini) LoadSettings();
			for(int i=0;i<attached.Length;i++)
			{
				if(attached[i]!=null)
				{
					if(save_ini) UpdateIni(attached[i],i);
					else UpdateControl(attached[i],i);
				}
			}
			if(save_ini) SaveSettings();
		}
		/// <summary>
		/// Check boxes and radio buttons become checked when the value is above zero, and text
		/// boxes show the number. Controls of any other type are left untouched.
		/// </summary>
		private void UpdateControl(object o, int pos)
		{
			if(o is System.Windows.Forms.CheckBox)
			{
				System.Windows.Forms.CheckBox _o=(System.Windows.Forms.CheckBox)o;
				_o.Checked=GetBoolState(pos);
				return;
			}
			if(o is System.Windows.Forms.RadioButton)
			{
				System.Windows.Forms.RadioButton _o=(System.Windows.Forms.RadioButton)o;
				_o.Checked=GetBoolState(pos);
				return;
			}
			if(o is System.Windows.Forms.TextBox)
			{
				System.Windows.Forms.TextBox tb=(System.Windows.Forms.TextBox)o;
				tb.Text=Convert.ToString(GetDState(pos));
				return;
			}
		}
		/// <summary>
		/// Reverse of UpdateControl: a checked box or radio button stores 1 and an unchecked one
		/// stores 0, while a text box is parsed as a double. Other control types leave the value
		/// unchanged.
		/// </summary>
		private void UpdateIni(object o, int pos)
		{
			if(o is System.Windows.Forms.CheckBox)
			{
				System.Windows.Forms.CheckBox _o=(System.Windows.Forms.CheckBox)o;
				SettingsValues[pos] = _o.Checked ? 1 : 0;
				return;
			}
			if(o is System.Windows.Forms.RadioButton)
			{
				System.Windows.Forms.RadioButton _o=(System.Windows.Forms.RadioButton)o;
				SettingsValues[pos] = _o.Checked ? 1 : 0;
				return;
			}
			if(o is System.Windows.Forms.TextBox)
			{
				System.Windows.Forms.TextBox tb=(System.Windows.Forms.TextBox)o;
				SettingsValues[pos]=drarebex.DigitalParser.ParseDouble(tb.Text);
				return;
			}
		}
		private void SetDefaultValues()
		{
			objdim=10;
			slddim=10;
			tolerance=1;
			steplen=10;
			mkgrp=false;
			bypatches=false;
			stype=true;
			omf=0;
			smf=0;
		}

		/// <summary>
		/// Sets one value without touching any control. A position past the end returns false and
		/// changes nothing.
		/// </summary>
		public virtual bool ReInit(double val,int pos)
		{
			if(pos>=SettingsValues.Length) return false;
			SettingsValues[pos]=val;
			return true;
		}
		/// <summary>
		/// Any positive value counts as true, so 2 gives true while 0 or -1 give false.
		/// </summary>
		public virtual bool GetBoolState(int pos)
		{
			return SettingsValues[pos]>0;
		}
		/// <summary>
		/// The cast truncates toward zero, so a stored 2.7 yields 2 and -2.7 yields -2.
		/// </summary>
		public virtual int GetIntState(int pos)
		{
			return (int)SettingsValues[pos];
		}

		public virtual double GetDState(int pos)
		{
			return SettingsValues[pos];

		}
		private bool GetFileSettings(bool read)
		{
			return true;
		}

		/// <summary>
		/// Looks for sec inside first. It walks first from position compare_um, matching the
		/// characters of sec one by one, and returns true once all len2 of them have matched. On a
		/// mismatch the start moves past the characters already compared. Example: first
		/// "CrossVis=" and sec "CrossVis" match from position 0 after eight steps, giving true. An
		/// empty sec returns true for any non-empty first, and an empty first always returns false.
		/// </summary>
		private bool Compare(string first, string sec)
		{
			int compare_um = 0;
			int indexOne = 0, indexTwo = 0;
			int len1, len2;
			bool result = false;
			char[] f = first.ToCharArray();
			char[] s = sec.ToCharArray();
			len1 = f.Length; len2 = s.Length;
			while (compare_um < len1)
			{
				if (indexOne + indexTwo >= len2)
				{
					result = true; break;
				}
				else
				{
					if (s[indexOne] == 0)
					{
						indexTwo++;
						continue;
					}
					if (f[compare_um + indexOne] == s[indexOne + indexTwo])
					{
						indexOne++;
						continue;
					}
					else
					{
						compare_um = compare_um + indexOne + 1;
						indexOne = 0;
						indexTwo = 0;
					}
				}
			}
			return result;
		}
		//filter white space characters
		public static string Filter(string what)
		{
			char current;
			int i = 0;
			int length = 0;
			StringBuilder result = new StringBuilder();
			length = what.Length;
			for (; i < length; i++)
			{
				current = what[i];
				if (current != '\n' && current != 0
				&& current != ' ' && current != '\t' && current != '\r')
					result.Append(current);
			}
			return (result.ToString());
		}

		/// <summary>
		/// Splits the filtered buffer at ';' into entries, then splits each entry at '=' or space
		/// into a name and a value. Example: "CrossVis=2;LengthVis=5;" gives CrossVis with 2 and
		/// LengthVis with 5. Each value goes to the first item whose name Compare accepts. Entries
		/// without a value, names that match no item, and a FormatException while parsing all skip
		/// that entry and keep the old value.
		/// </summary>
		public virtual void LoadSettings()
		{
			string name = null;
			double val = 0d;
			if (!GetFileSettings(true)) return;
			SupportClass.Tokenizer scs = new SupportClass.Tokenizer(Filter(sets.ToString()), ";");
			while (scs.HasMoreTokens())
			{
				SupportClass.Tokenizer par = new SupportClass.Tokenizer(scs.NextToken(), "= ");
				name = par.NextToken();
				if (par.HasMoreTokens())
				{
					try
					{
						val = drarebex.DigitalParser.ParseDouble(par.NextToken());
						for (int i = 0; i < SettingsItems.Length; i++)
						{
							if (Compare(SettingsItems[i],name))
							{
								SettingsValues[i] = val;
								break;
							}
						}
					}
					catch (FormatException)
					{
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the buffer from scratch. The dialogs' names already end in "=", so values 2 and
		/// 5 for "CrossVis=" and "LengthVis=" produce "CrossVis=2;\nLengthVis=5;\n".
		/// </summary>
		public virtual void SaveSettings()
		{
			sets.Length = 0;
			for (int i = 0; i < SettingsItems.Length; i++)
			{
				sets.Append(SettingsItems[i]);
				sets.Append(SettingsValues[i]);
				sets.Append(";\n");
			}
			GetFileSettings(false);
		}
	}

	/// <summary>
	/// Dialog that edits two whole-number settings, stored under "CrossVis=" and "LengthVis=",
	/// through the up-down controls UDcv and UDlv.
	/// </summary>
	public class PVisibilityFrame : InterfaceFrame
	{
		internal string[] names = { "CrossVis=", "LengthVis=" };
		/// <summary>
		/// Starting values, used until settings text has been loaded. They line up with names by
		/// index.
		/// </summary>
		internal double[] values = { 2, 2 };
		[Obfuscation(Exclude = true)]
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox Ecv = new System.Windows.Forms.TextBox();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox Elv = new System.Windows.Forms.TextBox();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button idCancel = new System.Windows.Forms.Button();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button idOk = new System.Windows.Forms.Button();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label Lcv = new System.Windows.Forms.Label();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label Llv = new System.Windows.Forms.Label();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label Lvcap = new System.Windows.Forms.Label();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.NumericUpDown UDcv = new System.Windows.Forms.NumericUpDown();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.NumericUpDown UDlv = new System.Windows.Forms.NumericUpDown();
		public int lv;
		public int cv;

		/// <summary>
		/// initForm must run first so the up-down maximum is 10000 before any value is assigned,
		/// because under the default maximum of 100 a larger stored value would throw. The settings
		/// must exist before UpdateNames, since it ends with ResetControls(true).
		/// </summary>
		public PVisibilityFrame()
		{
			initForm();
			sets = new InterfaceSettings("PacketVTool.ini", names, values);
			lv = 2;
			cv = 2;
			UpdateNames();
		}

		private void UpdateNames()
		{
			Lvcap.Text = Editors.Messages.IDS_CAP_VIS_CAPTION_TWO;
			Lcv.Text = Editors.Messages.IDS_CAP_CROSSVISIBILITY;
			Llv.Text = Editors.Messages.IDS_CAP_LENGTHVISIBILITY;
			this.ResetControls(true);
		}

		public virtual void dispose()
		{
			this.Dispose();
			components.Dispose();
		}

		/// <summary>
		/// Saves the up-down values before OK() runs and the dialog closes.
		/// </summary>
		private void onOk(object source, System.EventArgs e)
		{
			ResetControls(false);
			OK();
			Close();
		}

		private void onCancel(object source, System.EventArgs e)
		{
			Close();
		}

		private void initForm()
		{
			Ecv.Location = new System.Drawing.Point(8, 60);
			Ecv.Size = new System.Drawing.Size(new System.Drawing.Point(64, 20));
			Ecv.TabIndex = 0;
			Ecv.Text = "0";
			Elv.Location = new System.Drawing.Point(104, 60);
			Elv.Size = new System.Drawing.Size(new System.Drawing.Point(64, 20));
			Elv.TabIndex = 1;
			Elv.Text = "0";
			idCancel.Location = new System.Drawing.Point(108, 88);
			idCancel.Size = new System.Drawing.Size(new System.Drawing.Point(80, 28));
			idCancel.TabIndex = 2;
			idCancel.Text = "Cancel";
			idCancel.Click += new System.EventHandler(this.onCancel);
			idOk.Location = new System.Drawing.Point(8, 88);
			idOk.Size = new System.Drawing.Size(new System.Drawing.Point(80, 28));
			idOk.TabIndex = 3;
			idOk.Text = "OK";
			idOk.Click += new System.EventHandler(this.onOk);
			this.Text = "PVisibilityFrame";
			// A click on the form surface also runs onOk, which saves the values and closes the
			// dialog.
			this.Click += new System.EventHandler(this.onOk);
			Lcv.Location = new System.Drawing.Point(8, 36);
			Lcv.Size = new System.Drawing.Size(new System.Drawing.Point(84, 16));
			Lcv.TabIndex = 4;
			Lcv.TabStop = false;
			Lcv.Text = "cross visibility";
			Llv.Location = new System.Drawing.Point(104, 36);
			Llv.Size = new System.Drawing.Size(new System.Drawing.Point(84, 16));
			Llv.TabIndex = 5;
			Llv.TabStop = false;
			Llv.Text = "length visibility";
			Lvcap.Location = new System.Drawing.Point(8, 8);
			Lvcap.Size = new System.Drawing.Size(new System.Drawing.Point(184, 20));
			Lvcap.TabIndex = 6;
			Lvcap.TabStop = false;
			Lvcap.Text = "";
			UDcv.Location = new System.Drawing.Point(72, 60);
			UDcv.Size = new System.Drawing.Size(new System.Drawing.Point(16, 20));
			UDcv.TabIndex = 7;
			// Minimum stays at the NumericUpDown default of 0, so loaded values must lie in
			// 0..10000. Assigning anything outside that range throws ArgumentOutOfRangeException.
			UDcv.Maximum = 10000;
			UDlv.Location = new System.Drawing.Point(168, 60);
			UDlv.Size = new System.Drawing.Size(new System.Drawing.Point(16, 20));
			UDlv.TabIndex = 8;
			UDlv.Maximum = 10000;
		}

		/// <summary>
		/// With kind false, the up-down values are cast to int and copied into positions 0 and 1,
		/// then saved. With kind true, the text is loaded and the stored values go back into UDcv
		/// and UDlv.
		/// </summary>
		internal virtual void ResetControls(bool kind)
		{
			if(!kind){
				sets.ReInit((int)UDcv.Value,0);
				sets.ReInit((int)UDlv.Value,1);
				sets.SaveSettings();
			}
			else{
				sets.LoadSettings();
				UDcv.Value=sets.GetIntState(0);
				UDlv.Value=sets.GetIntState(1);
			}
		}
	}

	// interface object_tools frame
	public class ISVisibilityFrame : InterfaceFrame
	{
		/// <summary>
		/// Defaults per position: HideNSelected off, SelectbyArea on, the other modes off. Names
		/// and values line up by index with the controls bound in AttachControls.
		/// </summary>
		internal double[] values = { 0,1,0,0,0};
		internal string[] names = {"HideNSelected=","SelectbyArea=",
						   "SelectbyEdges=","SelectsingleEdge=","SelectbyLine="};
		[Obfuscation(Exclude = true)]
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolBar toolPanel = new System.Windows.Forms.ToolBar();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolBarButton toolSelectObject = new System.Windows.Forms.ToolBarButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolBarButton toolUndo = new System.Windows.Forms.ToolBarButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolBarButton toolExit = new System.Windows.Forms.ToolBarButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox HideNonSelected = new System.Windows.Forms.CheckBox();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolBarButton toolApply = new System.Windows.Forms.ToolBarButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolBarButton toolSelectEdge = new System.Windows.Forms.ToolBarButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton SelectByEdges = new System.Windows.Forms.RadioButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton SelectByArea = new System.Windows.Forms.RadioButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox SelectTypegroupBox = new System.Windows.Forms.GroupBox();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton SelectSingleEdge = new System.Windows.Forms.RadioButton();
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton SelectByLine = new System.Windows.Forms.RadioButton();
		internal EdgeEditor edge_selector;
		internal IrregularMesh surface;
		private CyteRel.bCAD4.bCADEditor _api;
		/// <summary>
		/// Id of the object being edited. ApplySelectEdge does nothing while it is zero or less.
		/// </summary>
		private int c_object = -1;
		/// <summary>
		/// Selection mode passed to EdgeEditor: 0 by area, 1 by edges, 2 single edge, 3 by line.
		/// UpdateControls derives it from the radio buttons.
		/// </summary>
		private int stype;

		/// <summary>
		/// The settings must exist before AttachControls binds to them. Binding must come before
		/// ResetControls(true), so the loaded values reach the controls and stype is derived from
		/// them. The surface is built last from the given object.
		/// </summary>
		public ISVisibilityFrame(CyteRel.bCAD4.bCADEditor api, int object_Renamed)
		{
			_api = api;
			initForm();
			c_object = object_Renamed;
			sets = new InterfaceSettings("VisTools.ini", names, values);
			UpdateNames();
			AttachControls();
			ResetControls(true);
			InitSurface();
		}

		/// <summary>
		/// Positions 0 to 4 follow the order of names, so control i reads and writes the setting
		/// named names[i].
		/// </summary>
		private void AttachControls()
		{
			sets.AttachControl(HideNonSelected, 0);
			sets.AttachControl(SelectByArea, 1);
			sets.AttachControl(SelectByEdges, 2);
			sets.AttachControl(SelectSingleEdge, 3);
			sets.AttachControl(SelectByLine, 4);
		}

		/// <summary>
		/// surface stays null unless the object is a mesh and the IrregularMesh reports it was
		/// created. In that case its vertices are brought to screen with the current view
		/// transform. ApplySelectEdge treats null as nothing to edit.
		/// </summary>
		private void InitSurface()
		{
			if(Mesh.IsMesh(_api,c_object)){
				surface = new IrregularMesh(_api,c_object);
				if(surface.IsCreated()){
					surface.BringVerticesToScreen(CyteRel.bCAD4.bCAD.getViewTform());
				}
				else surface=null;
			}
			else surface=null;
		}

		private void UpdateNames()
		{
		}
		public virtual void dispose()
		{
			this.Dispose();
			components.Dispose();
		}

		/// <summary>
		/// Rebuilds surface from the current object, the same way the constructor does.
		/// </summary>
		private void ApplyUndo()
		{
			InitSurface();
		}

		/// <summary>
		/// Controls are saved before Close, because closing fires OnClosed, which reloads the
		/// controls from the settings.
		/// </summary>
		private void Exit()
		{
			ResetControls(false);
			this.result = false;
			this.Close();
		}

		/// <summary>
		/// Refreshes stype from the radio buttons first, so the editor gets the mode currently
		/// shown. The frame is then hidden while the edge editor runs.
		/// </summary>
		private void ApplySelectEdge()
		{
			if(c_object<=0||surface==null) return;
			UpdateControls();
			edge_selector=new EdgeEditor(_api,surface,stype,HideNonSelected.Checked,this,10);
			this.Hide();
			edge_selector.runEditor(_api);
		}

		/// <summary>
		/// Clears all marks and hides the frame during picking. The first picked mesh becomes the
		/// current object and its surface is rebuilt, and every picked object is marked. If nothing
		/// is picked, the previous object is marked again. The frame is shown again either way.
		/// </summary>
		internal virtual void ApplySelectObject()
		{
			int[] Objects;
			bCAD.objectUnMarkAll();
			Hide();
			double[] chp=new double[3];
			Objects=bCAD.pickObject(Editors.Messages.IDS_SELECT_OBJECT,true,bCAD.pickMesh,chp);
			if(Objects!=null&&Objects.Length>0)
			{
				c_object = Objects[0];
				InitSurface();
				bCAD.objectMark(Objects);
			}
			else
			{
				bCAD.objectMark(c_object);
			}
			base.Show();
			
		}

		private void Apply()
		{
			bCAD.fixState(0);
		}

		/// <summary>
		/// Buttons are compared by identity, so at most one action runs per click.
		/// </summary>
		private void ApplyTool(object source, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button==toolSelectObject) ApplySelectObject();
			if(e.Button==toolSelectEdge) ApplySelectEdge();
			if(e.Button==toolUndo) ApplyUndo();
			if(e.Button==toolExit) Exit();
			if(e.Button==toolApply) Apply();
		}

		/// <summary>
		/// Runs on every close, including Exit. It clears result and reloads the controls from the
		/// saved settings, which also recomputes stype.
		/// </summary>
		private void OnClosed(object source, System.EventArgs e)
		{
			result=false;
			ResetControls(true);
		}

		private void initForm()
		{
			this.Text = "ISVisibilityFrame";
			this.Closed += new System.EventHandler(this.OnClosed);
			toolSelectObject.Text="Select Object";
			toolUndo.Text="Undo";
			toolExit.Text="Exit";
			HideNonSelected.Location = new System.Drawing.Point(164, 4);
			HideNonSelected.Size = new System.Drawing.Size(new System.Drawing.Point(152, 20));
			HideNonSelected.TabIndex = 1;
			HideNonSelected.Text = "Hide Selected Edges";
			toolApply.Text="Apply";
			toolSelectEdge.Text="Select Edge ";
			toolPanel.Dock = System.Windows.Forms.DockStyle.None;
			toolPanel.Location = new System.Drawing.Point(8, 4);
			toolPanel.Size = new System.Drawing.Size(new System.Drawing.Point(144, 136));
			toolPanel.TabIndex = 0;
			toolPanel.TabStop = true;
			toolPanel.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			toolPanel.AutoSize = false;
			toolPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			toolPanel.Buttons.Clear();
			toolPanel.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {			toolSelectObject,
																				 toolSelectEdge,
																				 toolApply,
																				 toolUndo,
																				 toolExit});
			toolPanel.ButtonSize = new System.Drawing.Size(new System.Drawing.Point(140, 20));
			toolPanel.Divider = false;
			toolPanel.DropDownArrows = true;
			toolPanel.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			toolPanel.ShowToolTips = true;
			toolPanel.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ApplyTool);
			SelectByEdges.Location = new System.Drawing.Point(8, 41);
			SelectByEdges.Size = new System.Drawing.Size(new System.Drawing.Point(136, 20));
			SelectByEdges.TabIndex = 1;
			SelectByEdges.TabStop = true;
			SelectByEdges.Text = "Select By Edges";
			// Edges is checked here, but the constructor's load then applies the stored values in
			// position order. With the defaults, SelectbyArea=1 leaves Area checked and stype
			// becomes 0.
			SelectByEdges.Checked = true;
			SelectByArea.Location = new System.Drawing.Point(8, 16);
			SelectByArea.Size = new System.Drawing.Size(new System.Drawing.Point(136, 20));
			SelectByArea.TabIndex = 0;
			SelectByArea.Text = "Select By Area";
			SelectTypegroupBox.Location = new System.Drawing.Point(164, 24);
			SelectTypegroupBox.Size = new System.Drawing.Size(new System.Drawing.Point(156, 120));
			SelectTypegroupBox.TabIndex = 2;
			SelectTypegroupBox.TabStop = false;
			SelectTypegroupBox.Text = "";
			SelectSingleEdge.Location = new System.Drawing.Point(8, 66);
			SelectSingleEdge.Size = new System.Drawing.Size(new System.Drawing.Point(136, 20));
			SelectSingleEdge.TabIndex = 2;
			SelectSingleEdge.Text = "Select Single Edge";
			SelectByLine.Location = new System.Drawing.Point(8, 91);
			SelectByLine.Size = new System.Drawing.Size(new System.Drawing.Point(136, 20));
			SelectByLine.TabIndex = 3;
			SelectByLine.Text = "Select by line";
			// Placing the four radio buttons in one group box makes checking one clear the others.
			SelectTypegroupBox.Controls.Clear();
			SelectTypegroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {			SelectByLine,
																						  SelectSingleEdge,
																						  SelectByEdges,
																						  SelectByArea});
		}

		/// <summary>
		/// Later checks win, so if several were checked the highest mode is used. If none is
		/// checked, stype keeps its previous value, which starts at 0.
		/// </summary>
		private void UpdateControls()
		{
			if(SelectByArea.Checked) stype=0;
			if(SelectByEdges.Checked) stype=1;
			if(SelectSingleEdge.Checked) stype=2;
			if(SelectByLine.Checked) stype=3;
		}
		/// <summary>
		/// The flag is inverted for Update. With kind true, stored values are loaded into the
		/// controls and stype is recomputed. With kind false, the controls are written into the
		/// settings and saved.
		/// </summary>
		private void ResetControls(bool kind)
		{
			sets.Update(!kind);
			if(kind) UpdateControls();
		}
	}
}
