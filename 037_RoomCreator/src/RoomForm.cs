/*
 * Edits one fo.Room (its sizes, level lines, floor grid, wall type and four surface materials) and
 * manages named presets of those settings. The constructor loads the material tree, then takes the
 * model's room or makes a new one, fills the controls, and reads the saved presets into _roomList.
 * Text boxes write into _room through editLeave, and material selectors write through their change
 * handlers. OnSetRoom copies _room into a RoomSet, and OnIndexChanged copies a RoomSet back into
 * _room. Materials are kept in presets and settings as backslash-joined path strings, which
 * MaterialPath builds and LoadMaterial resolves against the _salon subtree. The _fromUnits and
 * _checkFlag flags stop handlers from reacting to radio buttons that the code sets itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RoomCreator
{
	public class RoomForm : System.Windows.Forms.Form {
		/// <summary>
		/// Unit indexes, used both for the radio buttons and as indexes into units_degr.
		/// </summary>
		private const int U_MM = 0;
		private const int U_CM = 1;
		private const int U_M = 2;

		/// <summary>
		/// Wall-type codes stored in _room._type; any other value leaves all three type radio
		/// buttons unchecked.
		/// </summary>
		private const int ROOM_LEFT_WALL = 2;
		private const int ROOM_RIGHT_WALL = 4;
		private const int ROOM_TWO_WALLS = 6;

		private CyteRel.bCAD4.bCADEditor _ctxt;
		
		private System.Windows.Forms.ComboBox cmbRoomStyle;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.GroupBox grpWalls;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtH;
		private System.Windows.Forms.TextBox edtW;
		private System.Windows.Forms.TextBox edtL;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpMM;
		private System.Windows.Forms.RadioButton rbtMM;
		private System.Windows.Forms.RadioButton rbtM;
		private System.Windows.Forms.RadioButton rbtCM;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkDown;
		private System.Windows.Forms.CheckBox chkTop;
		private System.Windows.Forms.TextBox edtDown;
		private System.Windows.Forms.TextBox edtTop;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox edtGridBracket;
		private System.Windows.Forms.Label lblBracket;
		private System.Windows.Forms.TextBox edtFloor;
		private System.Windows.Forms.CheckBox chkFloor;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.Label lblFloor;
		private System.Windows.Forms.Label lblBack;
		internal System.Windows.Forms.CheckBox chkShortNames;
		private System.Windows.Forms.RadioButton rbtTwoWalls;
		private System.Windows.Forms.RadioButton rbtRightWall;
		private System.Windows.Forms.RadioButton rbtLeftWall;
		private fo.ui.SelectMatCtrl selLeftMat;
		private fo.ui.SelectMatCtrl selRightMat;
		private fo.ui.SelectMatCtrl selRearMat;
		private fo.ui.SelectMatCtrl selFloorMat;
		
		private string MATERIALDIR = System.String.Empty;
		private fo.material.MatTreeNode		_tree;	
		private fo.material.MatTreeNode		_salon;		// material from database
		
		private fo.material.ListMat	_favoriteList;		// favorites

		/// <summary>
		/// Divisor for each unit index: a stored 2500 shows as 2500 in mm, 250 in cm and 2.5 in m.
		/// </summary>
		private double[] units_degr = new double[] {1, 10, 1000};
		private int _units;

		private System.Collections.Generic.List<RoomSet> _roomList;
		public  fo.Room _room;

		/// <summary>
		/// Reads and writes the preset list that _roomList shares with rf.sets.
		/// </summary>
		private RoomFiles rf = new RoomFiles();
		/// <summary>
		/// True while OnUnits sets the unit radio buttons, so OnUnitChange ignores the
		/// CheckedChanged events this raises.
		/// </summary>
		private bool _fromUnits;
		/// <summary>
		/// True while OnCheckType sets the type radio buttons, so OnRoomType does not react to
		/// them.
		/// </summary>
		private bool _checkFlag;

		internal bCAD_Controls.BreakLine breakLine1;
		private bCAD_Controls.ColorNumberButton wallGridColor;
		private bCAD_Controls.ColorNumberButton floorGridColor;
		private System.ComponentModel.IContainer components;

		public RoomForm(CyteRel.bCAD4.bCADEditor ctxt) {
			InitializeComponent();
			_ctxt = ctxt;
			
			selLeftMat.setContext(ctxt);
			selRightMat.setContext(ctxt);
			selRearMat.setContext(ctxt);
			selFloorMat.setContext(ctxt);

			// Must be set before initMaterialData and setSelMatCtrlData, which read materials and
			// previews from this folder.
			this.MATERIALDIR = drarebex.sys.baseDir.getDataBankDir() + @"material\";

			initMaterialData();

			bool needNull = false;
			
			fo.Material fMat = null, lMat = null, rMat = null, rrMat = null;

			// With no model room, a fresh room is used, and needNull switches the later steps to
			// settings defaults and to the first preset.
			_room = fo.Room.getModelRoom();
			if(_room == null) {
				_room = new fo.Room();
				needNull = true;
			} else {
				fMat = _room._floorMat;
				lMat = _room._leftMat;
				rMat = _room._rearMat;
				rrMat = _room._rightMat;
			}

			this.floorGridColor.ColorNumber = _room._floorGrCol;
			this.wallGridColor.ColorNumber = _room._levelCol;

			// The type is copied here so it can be restored at the end of the constructor, after
			// the preset and default loading.
			int roomType = _room._type;
			_units = RoomSettings.Default.Units;
			OnUnits();
			fillControls();
			
			// Changing Checked raises OnRecalcNames, which also applies the flag to the selectors
			// and saves it back.
			this.chkShortNames.Checked = RoomSettings.Default.ShortNames;
			
			LoadMaterials(needNull);
			
			// прочитать список сохраненных комнат
			rf.ReadSaved();
			_roomList = rf.sets._roomList;

			// сохраняем тип комнаты и параметры материлов от загрузки начальных
			// установок, в противном случае начальные установки перетирят
			// их значения
			if(!needNull) {
				_room._type = roomType;
				_room._floorMat = fMat;
				_room._leftMat  = lMat;
				_room._rearMat  = rMat;
				_room._rightMat = rrMat;
				this.LoadMaterials(false);
			} else {
				// The three handlers are called by hand because CheckedChanged does not fire when
				// Checked is set to the value it already has, so the edit boxes would keep their
				// designer state.
				chkTop.Checked = RoomSettings.Default.TopLevel;
				chkDown.Checked = RoomSettings.Default.DownLevel;
				chkFloor.Checked = RoomSettings.Default.FloorGreed;

				OnTopChanged(null, EventArgs.Empty);
				OnFloorChanged(null, EventArgs.Empty);
				OnDownChanged(null, EventArgs.Empty);
			}

			// For a new room, fillCombo selects index 0, which raises OnIndexChanged and applies
			// the first saved preset to the room.
			this.fillCombo(needNull);
			this.OnCheckType();
		}

		public int FloorColor {
			get {
				return this.floorGridColor.ColorNumber;
			}
		}

		public int WallColor {
			get {
				return this.wallGridColor.ColorNumber;
			}
		}

		/// <summary>
		/// An empty or null list only sets the combo text. Otherwise the items are rebuilt, and
		/// either the first preset is selected (which applies it) or the room's name is shown as
		/// text.
		/// </summary>
		private void fillCombo(bool zeroIndex) {
			if(_roomList == null || _roomList.Count == 0) {
				cmbRoomStyle.Text = Strings.RoomCreator;
				return;
			}

			cmbRoomStyle.BeginUpdate();
			cmbRoomStyle.Items.Clear();
			for(int i = 0; i < _roomList.Count; ++i) {
				cmbRoomStyle.Items.Add(_roomList[i].RoomName);
			}
			if(zeroIndex) {
				cmbRoomStyle.SelectedIndex = 0;
			} else {
				cmbRoomStyle.Text = this._room.RoomName;
			}
			cmbRoomStyle.EndUpdate();
		}

		/// <summary>
		/// This is the combo text, so it may be a typed name that matches no preset.
		/// </summary>
		public string RoomName {
			get {
				return cmbRoomStyle.Text;
			}
		}

		/// <summary>
		/// Copies the chosen preset into the unit field, the checkboxes, _room, the colours and the
		/// materials. Units are set before fillControls so the text appears in the preset's unit. A
		/// material path not found in the tree yields null. The settings' material paths are
		/// updated in memory but not saved here.
		/// </summary>
		private void OnIndexChanged(object sender, System.EventArgs e) {
			int index = cmbRoomStyle.SelectedIndex;
			if(index >= 0 && index < _roomList.Count) {
				RoomSet set = _roomList[index];
				_units = set.units;
				chkTop.Checked = set.top;
				chkDown.Checked = set.bot;
				chkFloor.Checked = set.floor;
				this.OnUnits();

				_room._floorStep  = set.floorStep;
				_room._lineStep   = set._wallStep;
				_room.RoomLength  = set.room_l;
				_room.RoomWidth   = set.room_w;
				_room.RoomHeight  = set.room_h;
				_room.TopLevel    = set.lTop;
				_room.BottomLevel = set.lBot;
				_room._floorStep  = set.floorStep;
				_room._lineStep   = set._wallStep;

				wallGridColor.ColorNumber  = set._wallColor;
				floorGridColor.ColorNumber = set._floorColor;

				_room._floorMat = this.LoadMaterial(set._floorMaterial);
				_room._leftMat  = this.LoadMaterial(set._leftWallMaterial);
				_room._rearMat  = this.LoadMaterial(set._rearWallMaterial);
				_room._rightMat = this.LoadMaterial(set._rightWallMaterial);

				this.fillControls();
				this._room._type = set.roomType;
				this.OnCheckType();

				RoomSettings.Default.MaterialLeft  = set._leftWallMaterial;
				RoomSettings.Default.MaterialRight = set._rightWallMaterial;
				RoomSettings.Default.MaterialRear  = set._rearWallMaterial;
				RoomSettings.Default.MaterialFloor = set._floorMaterial;

				this.LoadMaterials(false);
			}
		}

		/// <summary>
		/// An empty or null path clears the selector by passing null.
		/// </summary>
		private void SetMaterial(fo.ui.SelectMatCtrl selector, string path) {
			fo.Material mf = null;
			if(!string.IsNullOrEmpty(path))
				mf = LoadMaterial(path);
			selector.setMaterial(mf);
		}		
		
		/// <summary>
		/// Задает материал для отображения в соответствующих окнах просмотра.
		/// </summary>
		/// <param name="newRoom">true - показать материалы стандартной комнаты,
		/// false - материалы текущей комнаты</param>
		private void LoadMaterials(bool newRoom) {
			// Room materials go through MaterialPath and back through LoadMaterial, so a material
			// missing from the _salon tree shows as empty.
			SetMaterial(selLeftMat, newRoom ? RoomSettings.Default.MaterialLeft : this.MaterialPath(_room._leftMat));
			SetMaterial(selRightMat, newRoom ? RoomSettings.Default.MaterialRight : this.MaterialPath(_room._rightMat));
			SetMaterial(selRearMat, newRoom ? RoomSettings.Default.MaterialRear : this.MaterialPath(_room._rearMat));
			SetMaterial(selFloorMat, newRoom ? RoomSettings.Default.MaterialFloor : this.MaterialPath(_room._floorMat));
		}

		/// <summary>
		/// Only syncs the radio buttons to _units, and the flag keeps OnUnitChange from echoing
		/// back.
		/// </summary>
		private void OnUnits() {
			_fromUnits = true;
			rbtMM.Checked = _units == U_MM;
			rbtCM.Checked = _units == U_CM;
			rbtM.Checked = _units == U_M;
			_fromUnits = false;
		}

		/// <summary>
		/// Only the displayed numbers change: the values in _room stay in the base unit and are
		/// re-rendered in the new unit, and the choice is saved to settings.
		/// </summary>
		private void OnUnitChange(object sender, System.EventArgs e) {
			if(_fromUnits) {
				return;
			}
			
			if(sender == rbtMM) {
				_units = U_MM;
			} else if(sender == rbtCM) {
				_units = U_CM;
			} else {
				_units = U_M;
			}

			fillControls();

			RoomSettings.Default.Units = _units;
			RoomSettings.Default.Save();
		}

		/// <summary>
		/// Converts a stored value to the current unit and formats it with Round.round using 2 and
		/// the delimiter it reports, e.g. 2500 in cm gives 250.
		/// </summary>
		private string culcText(double val) {
			val = val / units_degr[_units];
			char delemiter = drarebex.util.Round.delimeter();
			return drarebex.util.Round.round(val, 2, delemiter, false);
		}

		/// <summary>
		/// Display only: nothing is written back to _room here.
		/// </summary>
		private void fillControls() {			
			edtL.Text = culcText(_room.RoomLength);
			edtW.Text = culcText(_room.RoomWidth);
			edtH.Text = culcText(_room.RoomHeight);
			edtTop.Text = culcText(_room.TopLevel);
			edtDown.Text = culcText(_room.BottomLevel);
			edtFloor.Text = culcText(_room._floorStep);
			edtGridBracket.Text = culcText(_room._lineStep);
		}

		/// <summary>
		/// Builds the material tree and fills it from MATERIALDIR. The five lists are locals, so
		/// only _tree and _salon stay in fields. _salon is the child returned by getNode(7) and
		/// serves as the lookup root for LoadMaterial.
		/// </summary>
		private bool initMaterialData() {
			fo.material.ListMat dmfMaterialList = new fo.material.ListMat();		// material from doors list
			fo.material.ListMat doorProfileList = new fo.material.ListMat();		// door profile list
			fo.material.ListMat layoutMatList = new fo.material.ListMat();		// layout material list
			fo.material.ListMat importMaterialList = new fo.material.ListMat();	// import material list
			fo.material.ListMat customMaterialList = new fo.material.ListMat();	// professional material
			      
			this._tree = fo.material.MaterialUtil.initMaterialTreeNode();
			if(_tree != null && _tree.Data != null) {
				_tree.Data.Name = CyteRel.Plugins.Furniture.foStrings.ID_MAT_BANK;
			}
			
			this._salon = this._tree.getNode(7); // common material library
			if(_salon != null && _salon.Data != null) {
				_salon.Data.Name = CyteRel.Plugins.Furniture.foStrings.ID_SALONMAT;
			}

			bool readData = fo.material.ReadWriteMaterial.readMaterialData
				(this.MATERIALDIR, dmfMaterialList, doorProfileList, 
				layoutMatList, importMaterialList, customMaterialList, _tree,false);

			setSelMatCtrlData();

			return readData;
		}

		/// <summary>
		/// The last backslash segment is the material name and the earlier ones become p, the path
		/// stored in the new fo.Material. The lookup prefixes ID_SALONMAT, e.g. "Wood\Oak" gives p
		/// = ["Wood"] and looks up [ID_SALONMAT, "Wood", "Oak"] under _salon. It returns null when
		/// the node is missing or is not a MaterialProp.
		/// </summary>
		private fo.Material LoadMaterial(string pathStr) {
			if(String.IsNullOrEmpty(pathStr))
				return null;

			string[] typePath = pathStr.Split("\\".ToCharArray());
			string[] p = new string[typePath.Length - 1];
			int i;

			for(i = 0; i < p.Length; ++i) {
				if(typePath[i] != null) {
					p[i] = System.String.Copy(typePath[i]);
				} else {
					p = null;
					break;
				}
			}
			pathStr = System.String.Format(
									"{0}\\{1}",
									CyteRel.Plugins.Furniture.foStrings.ID_SALONMAT,
									pathStr);

			string[] x = pathStr.Split("\\".ToCharArray());

			fo.material.MatTreeNode tn = this._salon.getNode(x);
			if(tn == null) return null;

			fo.material.ListObject data = tn.Data;
			if(data is fo.material.MaterialProp) {
				return new fo.Material((fo.material.MaterialProp)data, p);
			} else
				return null;
		}

		/// <summary>
		/// These static calls set the registry name, the material bank and the preview folder for
		/// the SelectMatCtrl type.
		/// </summary>
		private void setSelMatCtrlData() {
			fo.ui.SelectMatCtrl.setApplicationNameForRegistry("RoomForm");
			fo.ui.SelectMatCtrl.setMaterialBankData(this._tree,this._favoriteList);

			fo.util.Utils.setPreviewDataForSelMatCtrl(MATERIALDIR);
		}

		/// <summary>
		/// Writes the whole preset list through rf.
		/// </summary>
		private void OnSaveRooms() {
			rf.OnRoomWriteXml(_roomList);
		}

		/// <summary>
		/// Presets are written on Cancel too, so additions and deletions made in this session are
		/// kept either way.
		/// </summary>
		private void OnExit(object source, System.EventArgs e) {
			this.OnSaveRooms();
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Reverses LoadMaterial by writing each path segment followed by a backslash and then the
		/// name, e.g. ["Wood"] with "Oak" gives "Wood\Oak". A null material gives an empty string.
		/// </summary>
		private string MaterialPath(fo.Material material) {
			string s = string.Empty;
			if(material == null)
				return s;
			
			string[] path = material.m_path;
			if(path != null) {
				for(int i = 0; i < path.Length; ++i) {
					s = System.String.Format("{0}{1}\\", s, path[i]);
				}
			}
			s += material.m_name;
			return s;
		}

		/// <summary>
		/// Saves the current choices as defaults, passes the level values and the three check
		/// states to bCAD, writes the presets and closes with OK.
		/// </summary>
		private void OnOK(object source, System.EventArgs e) {
			RoomSettings.Default.Units = _units;
			RoomSettings.Default.TopLevel = chkTop.Checked;
			RoomSettings.Default.DownLevel = chkDown.Checked;
			RoomSettings.Default.FloorGreed = chkFloor.Checked;
			RoomSettings.Default.MaterialLeft  = this.MaterialPath(selLeftMat.getMaterial());
			RoomSettings.Default.MaterialRight = this.MaterialPath(selRightMat.getMaterial()); 
			RoomSettings.Default.MaterialRear  = this.MaterialPath(selRearMat.getMaterial());
			RoomSettings.Default.MaterialFloor = this.MaterialPath(selFloorMat.getMaterial());
			RoomSettings.Default.Save();
			
			CyteRel.bCAD4.bCAD.roomTopBot(_room.TopLevel, _room.BottomLevel);
			CyteRel.bCAD4.bCAD.roomChecks(chkTop.Checked, chkDown.Checked, chkFloor.Checked);

			// save rooms data
			this.OnSaveRooms();
			
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Each selector change handler keeps the matching material of _room in step with its
		/// selector.
		/// </summary>
		private void selLeftMatChange(object source, System.EventArgs e) {
			_room._leftMat = this.selLeftMat.getMaterial();
		}

		private void selRightMatChange(object source, System.EventArgs e) {
			_room._rightMat = this.selRightMat.getMaterial();
		}

		private void selRearMatChange(object source, System.EventArgs e) {
			_room._rearMat = this.selRearMat.getMaterial();
		}

		private void selFloorMatChange(object source, System.EventArgs e) {
			_room._floorMat = this.selFloorMat.getMaterial();
		}

		/// <summary>
		/// Applies the short-name mode to all four selectors, swaps the checkbox icon and saves the
		/// choice.
		/// </summary>
		private void OnRecalcNames(object sender, EventArgs e) {
			this.selLeftMat.ShortNames = this.chkShortNames.Checked;
			this.selRightMat.ShortNames = this.chkShortNames.Checked;
			this.selRearMat.ShortNames = this.chkShortNames.Checked;
			this.selFloorMat.ShortNames = this.chkShortNames.Checked;
			chkShortNames.Image = (chkShortNames.Checked) ? Resource.layout_x32 : Resource.layout_content_x32;
			RoomSettings.Default.ShortNames = this.chkShortNames.Checked;
			RoomSettings.Default.Save();
		}

		/// <summary>
		/// Each level or grid edit box is enabled only while its checkbox is checked.
		/// </summary>
		private void OnTopChanged(object sender, System.EventArgs e) {
			edtTop.Enabled = chkTop.Checked;
		}

		private void OnDownChanged(object sender, System.EventArgs e) {
			edtDown.Enabled = chkDown.Checked;
		}

		private void OnFloorChanged(object sender, System.EventArgs e) {
			edtFloor.Enabled = chkFloor.Checked;
		}

		/// <summary>
		/// Only the left and right selectors depend on the type, and the rear and floor selectors
		/// are not touched here. Left needs LEFT or TWO, and right needs RIGHT or TWO.
		/// </summary>
		private void OnCheckType() {
			_checkFlag = true;
			rbtLeftWall.Checked = this._room._type == ROOM_LEFT_WALL;
			rbtRightWall.Checked = this._room._type == ROOM_RIGHT_WALL;
			rbtTwoWalls.Checked = this._room._type == ROOM_TWO_WALLS;
			
			selLeftMat.Enabled = (this._room._type == ROOM_LEFT_WALL) || 
				(this._room._type == ROOM_TWO_WALLS);
			
			selRightMat.Enabled = (this._room._type == ROOM_RIGHT_WALL) || 
				(this._room._type == ROOM_TWO_WALLS);
			
			_checkFlag = false;
		}

		/// <summary>
		/// Any sender other than the left or right button sets the two-walls type.
		/// </summary>
		private void OnRoomType(object sender, System.EventArgs e) {
			if(_checkFlag) return;
			if(sender == rbtLeftWall) {
				this._room._type = ROOM_LEFT_WALL;
			} else if(sender == rbtRightWall) {
				this._room._type = ROOM_RIGHT_WALL;
			} else {
				this._room._type = ROOM_TWO_WALLS;
			}

			this.OnCheckType();
		}

		/// <summary>
		/// Returns the first preset whose name matches exactly and sets find. Otherwise it returns
		/// a new RoomSet that is not in the list and leaves find unchanged, so the caller must
		/// start it as false.
		/// </summary>
		private RoomSet OnAddRoom(string name, ref bool find) {
			for(int i = 0; i < _roomList.Count; ++i) {
				if(_roomList[i].RoomName == name) {
					find = true;
					RoomSet rs = _roomList[i];
					return rs;
				}
			}
			return new RoomSet();
		}

		/// <summary>
		/// An existing preset is updated in place through its list reference, and only a new one is
		/// appended. Selecting the new item raises OnIndexChanged, which reloads the values just
		/// stored, and then the list is written.
		/// </summary>
		private void OnSetRoom(object sender, System.EventArgs e) {
			bool find = false;
			string s = cmbRoomStyle.Text;
			RoomSet set = this.OnAddRoom(s, ref find);
			set.RoomName = s;
			set.roomType = this._room._type;
			set.units = _units;
			set.room_l = _room.RoomLength;
			set.room_h = _room.RoomHeight;
			set.room_w = _room.RoomWidth;
			set.lTop = _room.TopLevel;
			set.lBot = _room.BottomLevel;
			set._wallStep = _room._lineStep;
			set.floorStep = _room._floorStep;
			set.top = chkTop.Checked;
			set.bot = chkDown.Checked;
			set.floor = chkFloor.Checked;
			set._wallColor = this.wallGridColor.ColorNumber;
			set._floorColor = this.floorGridColor.ColorNumber;
			set._floorMaterial = this.MaterialPath(_room._floorMat);
			set._leftWallMaterial = this.MaterialPath(_room._leftMat);
			set._rearWallMaterial = this.MaterialPath(_room._rearMat);
			set._rightWallMaterial = this.MaterialPath(_room._rightMat);
			if(!find) {
				_roomList.Add(set);
				this.fillCombo(false);
				cmbRoomStyle.SelectedItem = s;
			}

			OnSaveRooms();
		}

		/// <summary>
		/// Removes the first preset named like the combo text, without writing the file (OK or Exit
		/// does that). fillCombo(true) then applies the first remaining preset, or only resets the
		/// text if none remain.
		/// </summary>
		private void OnDelSet(object sender, System.EventArgs e) {
			string r = cmbRoomStyle.Text;
			RoomSet set = null;
			for(int i = 0; i < _roomList.Count; ++i) {
				if(_roomList[i].RoomName == r) {
					set = _roomList[i];
					break;
				}
			}
			if(set != null) {
				_roomList.Remove(set);
			}
			this.fillCombo(true);
		}

		/// <summary>
		/// Evaluates the text as an arithmetic expression. A NaN or negative result only shows an
		/// error and leaves _room unchanged. Otherwise the result is scaled to the base unit, e.g.
		/// 2.5 in m is stored as 2500, and the box is rewritten in normalized form.
		/// </summary>
		private void editLeave(object sender, System.EventArgs e) {
			TextBox edit = (TextBox)sender;
			string s = edit.Text;
			drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();

			double val = parser.Parse(s);
			if(!Double.IsNaN(val) && val >= 0) {
				val *= units_degr[_units];

				if(edit == edtL) {
					_room.RoomLength = val;
				} else if(edit == edtW) {
					_room.RoomWidth = val;
				} else if(edit == edtH) {
					_room.RoomHeight = val;
				} else if(edit == edtTop) {
					_room.TopLevel = val;
				} else if(edit == edtDown) {
					_room.BottomLevel = val;
				} else if(edit == edtFloor) {
					_room._floorStep = val;
				} else if(edit == edtGridBracket) {
					_room._lineStep = val;
				}
				edit.Text = culcText(val);
				errorProvider.SetError(edit, string.Empty);
			} else {
				string str = CyteRel.Plugins.Furniture.foStrings.IDS_ENTER_VALUE_BIGGER + " 0";
				errorProvider.SetError(edit, str);
			}                                                         
		}
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomCreator.RoomForm));
			this.selLeftMat = new fo.ui.SelectMatCtrl(true);
			this.selRightMat = new fo.ui.SelectMatCtrl(true);
			this.selRearMat = new fo.ui.SelectMatCtrl(true);
			this.selFloorMat = new fo.ui.SelectMatCtrl(true);
			this.cmbRoomStyle = new System.Windows.Forms.ComboBox();
			this.btnSet = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.grpWalls = new System.Windows.Forms.GroupBox();
			this.rbtTwoWalls = new System.Windows.Forms.RadioButton();
			this.rbtRightWall = new System.Windows.Forms.RadioButton();
			this.rbtLeftWall = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.edtH = new System.Windows.Forms.TextBox();
			this.edtW = new System.Windows.Forms.TextBox();
			this.edtL = new System.Windows.Forms.TextBox();
			this.grpMM = new System.Windows.Forms.GroupBox();
			this.rbtM = new System.Windows.Forms.RadioButton();
			this.rbtCM = new System.Windows.Forms.RadioButton();
			this.rbtMM = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.wallGridColor = new bCAD_Controls.ColorNumberButton();
			this.edtDown = new System.Windows.Forms.TextBox();
			this.edtTop = new System.Windows.Forms.TextBox();
			this.chkDown = new System.Windows.Forms.CheckBox();
			this.chkTop = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.floorGridColor = new bCAD_Controls.ColorNumberButton();
			this.edtFloor = new System.Windows.Forms.TextBox();
			this.chkFloor = new System.Windows.Forms.CheckBox();
			this.edtGridBracket = new System.Windows.Forms.TextBox();
			this.lblBracket = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblLeft = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblBack = new System.Windows.Forms.Label();
			this.lblFloor = new System.Windows.Forms.Label();
			this.chkShortNames = new System.Windows.Forms.CheckBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.grpWalls.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpMM.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// selLeftMat
			// 
			this.selLeftMat.AccessibleDescription = null;
			this.selLeftMat.AccessibleName = null;
			resources.ApplyResources(this.selLeftMat, "selLeftMat");
			this.selLeftMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selLeftMat, resources.GetString("selLeftMat.Error"));
			this.selLeftMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selLeftMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selLeftMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selLeftMat, ((int)(resources.GetObject("selLeftMat.IconPadding"))));
			this.selLeftMat.MaterialType = 7;
			this.selLeftMat.Name = "selLeftMat";
			this.selLeftMat.ShortNames = false;
			this.selLeftMat.ShowBackMatNode = false;
			this.selLeftMat.ShowDeleteButton = true;
			this.selLeftMat.ShowDeleteNode = false;
			this.selLeftMat.ShowFaceMatNode = false;
			this.selLeftMat.ShowKeepCurrentNode = false;
			this.selLeftMat.ShowMaterialList = true;
			this.selLeftMat.ShowSelectTexture = false;
			this.selLeftMat.ShowThickness = false;
			this.selLeftMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selLeftMat, resources.GetString("selLeftMat.ToolTip"));
			this.selLeftMat.MatChangeEvent += new System.EventHandler(this.selLeftMatChange);
			// 
			// selRightMat
			// 
			this.selRightMat.AccessibleDescription = null;
			this.selRightMat.AccessibleName = null;
			resources.ApplyResources(this.selRightMat, "selRightMat");
			this.selRightMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selRightMat, resources.GetString("selRightMat.Error"));
			this.selRightMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selRightMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selRightMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selRightMat, ((int)(resources.GetObject("selRightMat.IconPadding"))));
			this.selRightMat.MaterialType = 7;
			this.selRightMat.Name = "selRightMat";
			this.selRightMat.ShortNames = false;
			this.selRightMat.ShowBackMatNode = false;
			this.selRightMat.ShowDeleteButton = true;
			this.selRightMat.ShowDeleteNode = false;
			this.selRightMat.ShowFaceMatNode = false;
			this.selRightMat.ShowKeepCurrentNode = false;
			this.selRightMat.ShowMaterialList = true;
			this.selRightMat.ShowSelectTexture = false;
			this.selRightMat.ShowThickness = false;
			this.selRightMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selRightMat, resources.GetString("selRightMat.ToolTip"));
			this.selRightMat.MatChangeEvent += new System.EventHandler(this.selRightMatChange);
			// 
			// selRearMat
			// 
			this.selRearMat.AccessibleDescription = null;
			this.selRearMat.AccessibleName = null;
			resources.ApplyResources(this.selRearMat, "selRearMat");
			this.selRearMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selRearMat, resources.GetString("selRearMat.Error"));
			this.selRearMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selRearMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selRearMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selRearMat, ((int)(resources.GetObject("selRearMat.IconPadding"))));
			this.selRearMat.MaterialType = 7;
			this.selRearMat.Name = "selRearMat";
			this.selRearMat.ShortNames = false;
			this.selRearMat.ShowBackMatNode = false;
			this.selRearMat.ShowDeleteButton = true;
			this.selRearMat.ShowDeleteNode = false;
			this.selRearMat.ShowFaceMatNode = false;
			this.selRearMat.ShowKeepCurrentNode = false;
			this.selRearMat.ShowMaterialList = true;
			this.selRearMat.ShowSelectTexture = false;
			this.selRearMat.ShowThickness = false;
			this.selRearMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selRearMat, resources.GetString("selRearMat.ToolTip"));
			this.selRearMat.MatChangeEvent += new System.EventHandler(this.selRearMatChange);
			// 
			// selFloorMat
			// 
			this.selFloorMat.AccessibleDescription = null;
			this.selFloorMat.AccessibleName = null;
			resources.ApplyResources(this.selFloorMat, "selFloorMat");
			this.selFloorMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selFloorMat, resources.GetString("selFloorMat.Error"));
			this.selFloorMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selFloorMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selFloorMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selFloorMat, ((int)(resources.GetObject("selFloorMat.IconPadding"))));
			this.selFloorMat.MaterialType = 7;
			this.selFloorMat.Name = "selFloorMat";
			this.selFloorMat.ShortNames = false;
			this.selFloorMat.ShowBackMatNode = false;
			this.selFloorMat.ShowDeleteButton = true;
			this.selFloorMat.ShowDeleteNode = false;
			this.selFloorMat.ShowFaceMatNode = false;
			this.selFloorMat.ShowKeepCurrentNode = false;
			this.selFloorMat.ShowMaterialList = true;
			this.selFloorMat.ShowSelectTexture = false;
			this.selFloorMat.ShowThickness = false;
			this.selFloorMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selFloorMat, resources.GetString("selFloorMat.ToolTip"));
			this.selFloorMat.MatChangeEvent += new System.EventHandler(this.selFloorMatChange);
			// 
			// cmbRoomStyle
			// 
			this.cmbRoomStyle.AccessibleDescription = null;
			this.cmbRoomStyle.AccessibleName = null;
			resources.ApplyResources(this.cmbRoomStyle, "cmbRoomStyle");
			this.cmbRoomStyle.BackgroundImage = null;
			this.errorProvider.SetError(this.cmbRoomStyle, resources.GetString("cmbRoomStyle.Error"));
			this.cmbRoomStyle.Font = null;
			this.cmbRoomStyle.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.cmbRoomStyle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbRoomStyle.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmbRoomStyle, ((int)(resources.GetObject("cmbRoomStyle.IconPadding"))));
			this.cmbRoomStyle.Name = "cmbRoomStyle";
			this.toolTip.SetToolTip(this.cmbRoomStyle, resources.GetString("cmbRoomStyle.ToolTip"));
			this.cmbRoomStyle.SelectedIndexChanged += new System.EventHandler(this.OnIndexChanged);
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
			this.btnSet.Image = Resource.@set;
			this.btnSet.Name = "btnSet";
			this.toolTip.SetToolTip(this.btnSet, resources.GetString("btnSet.ToolTip"));
			this.btnSet.UseVisualStyleBackColor = true;
			this.btnSet.Click += new System.EventHandler(this.OnSetRoom);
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
			this.btnDel.Image = Resource.Delete;
			this.btnDel.Name = "btnDel";
			this.toolTip.SetToolTip(this.btnDel, resources.GetString("btnDel.ToolTip"));
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.OnDelSet);
			// 
			// grpWalls
			// 
			this.grpWalls.AccessibleDescription = null;
			this.grpWalls.AccessibleName = null;
			resources.ApplyResources(this.grpWalls, "grpWalls");
			this.grpWalls.BackgroundImage = null;
			this.grpWalls.Controls.Add(this.rbtTwoWalls);
			this.grpWalls.Controls.Add(this.rbtRightWall);
			this.grpWalls.Controls.Add(this.rbtLeftWall);
			this.errorProvider.SetError(this.grpWalls, resources.GetString("grpWalls.Error"));
			this.grpWalls.Font = null;
			this.errorProvider.SetIconAlignment(this.grpWalls, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpWalls.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpWalls, ((int)(resources.GetObject("grpWalls.IconPadding"))));
			this.grpWalls.Name = "grpWalls";
			this.grpWalls.TabStop = false;
			this.toolTip.SetToolTip(this.grpWalls, resources.GetString("grpWalls.ToolTip"));
			// 
			// rbtTwoWalls
			// 
			this.rbtTwoWalls.AccessibleDescription = null;
			this.rbtTwoWalls.AccessibleName = null;
			resources.ApplyResources(this.rbtTwoWalls, "rbtTwoWalls");
			this.rbtTwoWalls.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtTwoWalls, resources.GetString("rbtTwoWalls.Error"));
			this.rbtTwoWalls.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtTwoWalls, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtTwoWalls.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtTwoWalls, ((int)(resources.GetObject("rbtTwoWalls.IconPadding"))));
			this.rbtTwoWalls.Image = Resource.TwoWalls;
			this.rbtTwoWalls.Name = "rbtTwoWalls";
			this.rbtTwoWalls.TabStop = true;
			this.toolTip.SetToolTip(this.rbtTwoWalls, resources.GetString("rbtTwoWalls.ToolTip"));
			this.rbtTwoWalls.UseVisualStyleBackColor = true;
			this.rbtTwoWalls.CheckedChanged += new System.EventHandler(this.OnRoomType);
			// 
			// rbtRightWall
			// 
			this.rbtRightWall.AccessibleDescription = null;
			this.rbtRightWall.AccessibleName = null;
			resources.ApplyResources(this.rbtRightWall, "rbtRightWall");
			this.rbtRightWall.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtRightWall, resources.GetString("rbtRightWall.Error"));
			this.rbtRightWall.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtRightWall, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtRightWall.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtRightWall, ((int)(resources.GetObject("rbtRightWall.IconPadding"))));
			this.rbtRightWall.Image = Resource.RightWall;
			this.rbtRightWall.Name = "rbtRightWall";
			this.rbtRightWall.TabStop = true;
			this.toolTip.SetToolTip(this.rbtRightWall, resources.GetString("rbtRightWall.ToolTip"));
			this.rbtRightWall.UseVisualStyleBackColor = true;
			this.rbtRightWall.CheckedChanged += new System.EventHandler(this.OnRoomType);
			// 
			// rbtLeftWall
			// 
			this.rbtLeftWall.AccessibleDescription = null;
			this.rbtLeftWall.AccessibleName = null;
			resources.ApplyResources(this.rbtLeftWall, "rbtLeftWall");
			this.rbtLeftWall.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtLeftWall, resources.GetString("rbtLeftWall.Error"));
			this.rbtLeftWall.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtLeftWall, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtLeftWall.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtLeftWall, ((int)(resources.GetObject("rbtLeftWall.IconPadding"))));
			this.rbtLeftWall.Image = Resource.LeftWall;
			this.rbtLeftWall.Name = "rbtLeftWall";
			this.rbtLeftWall.TabStop = true;
			this.toolTip.SetToolTip(this.rbtLeftWall, resources.GetString("rbtLeftWall.ToolTip"));
			this.rbtLeftWall.UseVisualStyleBackColor = true;
			this.rbtLeftWall.CheckedChanged += new System.EventHandler(this.OnRoomType);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.edtH);
			this.groupBox1.Controls.Add(this.edtW);
			this.groupBox1.Controls.Add(this.edtL);
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = null;
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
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
			// edtH
			// 
			this.edtH.AccessibleDescription = null;
			this.edtH.AccessibleName = null;
			resources.ApplyResources(this.edtH, "edtH");
			this.edtH.BackgroundImage = null;
			this.errorProvider.SetError(this.edtH, resources.GetString("edtH.Error"));
			this.edtH.Font = null;
			this.errorProvider.SetIconAlignment(this.edtH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtH.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtH, ((int)(resources.GetObject("edtH.IconPadding"))));
			this.edtH.Name = "edtH";
			this.toolTip.SetToolTip(this.edtH, resources.GetString("edtH.ToolTip"));
			this.edtH.Leave += new System.EventHandler(this.editLeave);
			// 
			// edtW
			// 
			this.edtW.AccessibleDescription = null;
			this.edtW.AccessibleName = null;
			resources.ApplyResources(this.edtW, "edtW");
			this.edtW.BackgroundImage = null;
			this.errorProvider.SetError(this.edtW, resources.GetString("edtW.Error"));
			this.edtW.Font = null;
			this.errorProvider.SetIconAlignment(this.edtW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtW, ((int)(resources.GetObject("edtW.IconPadding"))));
			this.edtW.Name = "edtW";
			this.toolTip.SetToolTip(this.edtW, resources.GetString("edtW.ToolTip"));
			this.edtW.Leave += new System.EventHandler(this.editLeave);
			// 
			// edtL
			// 
			this.edtL.AccessibleDescription = null;
			this.edtL.AccessibleName = null;
			resources.ApplyResources(this.edtL, "edtL");
			this.edtL.BackgroundImage = null;
			this.errorProvider.SetError(this.edtL, resources.GetString("edtL.Error"));
			this.edtL.Font = null;
			this.errorProvider.SetIconAlignment(this.edtL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtL.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtL, ((int)(resources.GetObject("edtL.IconPadding"))));
			this.edtL.Name = "edtL";
			this.toolTip.SetToolTip(this.edtL, resources.GetString("edtL.ToolTip"));
			this.edtL.Leave += new System.EventHandler(this.editLeave);
			// 
			// grpMM
			// 
			this.grpMM.AccessibleDescription = null;
			this.grpMM.AccessibleName = null;
			resources.ApplyResources(this.grpMM, "grpMM");
			this.grpMM.BackgroundImage = null;
			this.grpMM.Controls.Add(this.rbtM);
			this.grpMM.Controls.Add(this.rbtCM);
			this.grpMM.Controls.Add(this.rbtMM);
			this.errorProvider.SetError(this.grpMM, resources.GetString("grpMM.Error"));
			this.grpMM.Font = null;
			this.errorProvider.SetIconAlignment(this.grpMM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpMM.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpMM, ((int)(resources.GetObject("grpMM.IconPadding"))));
			this.grpMM.Name = "grpMM";
			this.grpMM.TabStop = false;
			this.toolTip.SetToolTip(this.grpMM, resources.GetString("grpMM.ToolTip"));
			// 
			// rbtM
			// 
			this.rbtM.AccessibleDescription = null;
			this.rbtM.AccessibleName = null;
			resources.ApplyResources(this.rbtM, "rbtM");
			this.rbtM.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtM, resources.GetString("rbtM.Error"));
			this.rbtM.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtM.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtM, ((int)(resources.GetObject("rbtM.IconPadding"))));
			this.rbtM.Name = "rbtM";
			this.rbtM.TabStop = true;
			this.toolTip.SetToolTip(this.rbtM, resources.GetString("rbtM.ToolTip"));
			this.rbtM.UseVisualStyleBackColor = true;
			this.rbtM.CheckedChanged += new System.EventHandler(this.OnUnitChange);
			// 
			// rbtCM
			// 
			this.rbtCM.AccessibleDescription = null;
			this.rbtCM.AccessibleName = null;
			resources.ApplyResources(this.rbtCM, "rbtCM");
			this.rbtCM.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtCM, resources.GetString("rbtCM.Error"));
			this.rbtCM.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtCM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtCM.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtCM, ((int)(resources.GetObject("rbtCM.IconPadding"))));
			this.rbtCM.Name = "rbtCM";
			this.rbtCM.TabStop = true;
			this.toolTip.SetToolTip(this.rbtCM, resources.GetString("rbtCM.ToolTip"));
			this.rbtCM.UseVisualStyleBackColor = true;
			this.rbtCM.CheckedChanged += new System.EventHandler(this.OnUnitChange);
			// 
			// rbtMM
			// 
			this.rbtMM.AccessibleDescription = null;
			this.rbtMM.AccessibleName = null;
			resources.ApplyResources(this.rbtMM, "rbtMM");
			this.rbtMM.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtMM, resources.GetString("rbtMM.Error"));
			this.rbtMM.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtMM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtMM.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtMM, ((int)(resources.GetObject("rbtMM.IconPadding"))));
			this.rbtMM.Name = "rbtMM";
			this.rbtMM.TabStop = true;
			this.toolTip.SetToolTip(this.rbtMM, resources.GetString("rbtMM.ToolTip"));
			this.rbtMM.UseVisualStyleBackColor = true;
			this.rbtMM.CheckedChanged += new System.EventHandler(this.OnUnitChange);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.wallGridColor);
			this.groupBox2.Controls.Add(this.edtDown);
			this.groupBox2.Controls.Add(this.edtTop);
			this.groupBox2.Controls.Add(this.chkDown);
			this.groupBox2.Controls.Add(this.chkTop);
			this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
			this.groupBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// wallGridColor
			// 
			this.wallGridColor.AccessibleDescription = null;
			this.wallGridColor.AccessibleName = null;
			resources.ApplyResources(this.wallGridColor, "wallGridColor");
			this.wallGridColor.BackgroundImage = null;
			this.wallGridColor.ColorNumber = 0;
			this.errorProvider.SetError(this.wallGridColor, resources.GetString("wallGridColor.Error"));
			this.errorProvider.SetIconAlignment(this.wallGridColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wallGridColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.wallGridColor, ((int)(resources.GetObject("wallGridColor.IconPadding"))));
			this.wallGridColor.Name = "wallGridColor";
			this.toolTip.SetToolTip(this.wallGridColor, resources.GetString("wallGridColor.ToolTip"));
			// 
			// edtDown
			// 
			this.edtDown.AccessibleDescription = null;
			this.edtDown.AccessibleName = null;
			resources.ApplyResources(this.edtDown, "edtDown");
			this.edtDown.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDown, resources.GetString("edtDown.Error"));
			this.edtDown.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDown.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDown, ((int)(resources.GetObject("edtDown.IconPadding"))));
			this.edtDown.Name = "edtDown";
			this.toolTip.SetToolTip(this.edtDown, resources.GetString("edtDown.ToolTip"));
			this.edtDown.Leave += new System.EventHandler(this.editLeave);
			// 
			// edtTop
			// 
			this.edtTop.AccessibleDescription = null;
			this.edtTop.AccessibleName = null;
			resources.ApplyResources(this.edtTop, "edtTop");
			this.edtTop.BackgroundImage = null;
			this.errorProvider.SetError(this.edtTop, resources.GetString("edtTop.Error"));
			this.edtTop.Font = null;
			this.errorProvider.SetIconAlignment(this.edtTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTop.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtTop, ((int)(resources.GetObject("edtTop.IconPadding"))));
			this.edtTop.Name = "edtTop";
			this.toolTip.SetToolTip(this.edtTop, resources.GetString("edtTop.ToolTip"));
			this.edtTop.Leave += new System.EventHandler(this.editLeave);
			// 
			// chkDown
			// 
			this.chkDown.AccessibleDescription = null;
			this.chkDown.AccessibleName = null;
			resources.ApplyResources(this.chkDown, "chkDown");
			this.chkDown.BackgroundImage = null;
			this.errorProvider.SetError(this.chkDown, resources.GetString("chkDown.Error"));
			this.chkDown.Font = null;
			this.errorProvider.SetIconAlignment(this.chkDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDown.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkDown, ((int)(resources.GetObject("chkDown.IconPadding"))));
			this.chkDown.Name = "chkDown";
			this.toolTip.SetToolTip(this.chkDown, resources.GetString("chkDown.ToolTip"));
			this.chkDown.UseVisualStyleBackColor = true;
			this.chkDown.CheckedChanged += new System.EventHandler(this.OnDownChanged);
			// 
			// chkTop
			// 
			this.chkTop.AccessibleDescription = null;
			this.chkTop.AccessibleName = null;
			resources.ApplyResources(this.chkTop, "chkTop");
			this.chkTop.BackgroundImage = null;
			this.errorProvider.SetError(this.chkTop, resources.GetString("chkTop.Error"));
			this.chkTop.Font = null;
			this.errorProvider.SetIconAlignment(this.chkTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkTop.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkTop, ((int)(resources.GetObject("chkTop.IconPadding"))));
			this.chkTop.Name = "chkTop";
			this.toolTip.SetToolTip(this.chkTop, resources.GetString("chkTop.ToolTip"));
			this.chkTop.UseVisualStyleBackColor = true;
			this.chkTop.CheckedChanged += new System.EventHandler(this.OnTopChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.floorGridColor);
			this.groupBox3.Controls.Add(this.edtFloor);
			this.groupBox3.Controls.Add(this.chkFloor);
			this.groupBox3.Controls.Add(this.edtGridBracket);
			this.groupBox3.Controls.Add(this.lblBracket);
			this.errorProvider.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
			this.groupBox3.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// floorGridColor
			// 
			this.floorGridColor.AccessibleDescription = null;
			this.floorGridColor.AccessibleName = null;
			resources.ApplyResources(this.floorGridColor, "floorGridColor");
			this.floorGridColor.BackgroundImage = null;
			this.floorGridColor.ColorNumber = 0;
			this.errorProvider.SetError(this.floorGridColor, resources.GetString("floorGridColor.Error"));
			this.errorProvider.SetIconAlignment(this.floorGridColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("floorGridColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.floorGridColor, ((int)(resources.GetObject("floorGridColor.IconPadding"))));
			this.floorGridColor.Name = "floorGridColor";
			this.toolTip.SetToolTip(this.floorGridColor, resources.GetString("floorGridColor.ToolTip"));
			// 
			// edtFloor
			// 
			this.edtFloor.AccessibleDescription = null;
			this.edtFloor.AccessibleName = null;
			resources.ApplyResources(this.edtFloor, "edtFloor");
			this.edtFloor.BackgroundImage = null;
			this.errorProvider.SetError(this.edtFloor, resources.GetString("edtFloor.Error"));
			this.edtFloor.Font = null;
			this.errorProvider.SetIconAlignment(this.edtFloor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFloor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtFloor, ((int)(resources.GetObject("edtFloor.IconPadding"))));
			this.edtFloor.Name = "edtFloor";
			this.toolTip.SetToolTip(this.edtFloor, resources.GetString("edtFloor.ToolTip"));
			this.edtFloor.Leave += new System.EventHandler(this.editLeave);
			// 
			// chkFloor
			// 
			this.chkFloor.AccessibleDescription = null;
			this.chkFloor.AccessibleName = null;
			resources.ApplyResources(this.chkFloor, "chkFloor");
			this.chkFloor.BackgroundImage = null;
			this.errorProvider.SetError(this.chkFloor, resources.GetString("chkFloor.Error"));
			this.chkFloor.Font = null;
			this.errorProvider.SetIconAlignment(this.chkFloor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkFloor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkFloor, ((int)(resources.GetObject("chkFloor.IconPadding"))));
			this.chkFloor.Name = "chkFloor";
			this.toolTip.SetToolTip(this.chkFloor, resources.GetString("chkFloor.ToolTip"));
			this.chkFloor.UseVisualStyleBackColor = true;
			this.chkFloor.CheckedChanged += new System.EventHandler(this.OnFloorChanged);
			// 
			// edtGridBracket
			// 
			this.edtGridBracket.AccessibleDescription = null;
			this.edtGridBracket.AccessibleName = null;
			resources.ApplyResources(this.edtGridBracket, "edtGridBracket");
			this.edtGridBracket.BackgroundImage = null;
			this.errorProvider.SetError(this.edtGridBracket, resources.GetString("edtGridBracket.Error"));
			this.edtGridBracket.Font = null;
			this.errorProvider.SetIconAlignment(this.edtGridBracket, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtGridBracket.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtGridBracket, ((int)(resources.GetObject("edtGridBracket.IconPadding"))));
			this.edtGridBracket.Name = "edtGridBracket";
			this.toolTip.SetToolTip(this.edtGridBracket, resources.GetString("edtGridBracket.ToolTip"));
			this.edtGridBracket.Leave += new System.EventHandler(this.editLeave);
			// 
			// lblBracket
			// 
			this.lblBracket.AccessibleDescription = null;
			this.lblBracket.AccessibleName = null;
			resources.ApplyResources(this.lblBracket, "lblBracket");
			this.errorProvider.SetError(this.lblBracket, resources.GetString("lblBracket.Error"));
			this.lblBracket.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBracket, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBracket.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblBracket, ((int)(resources.GetObject("lblBracket.IconPadding"))));
			this.lblBracket.Name = "lblBracket";
			this.toolTip.SetToolTip(this.lblBracket, resources.GetString("lblBracket.ToolTip"));
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
			this.btnOK.Font = null;
			this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
			this.btnOK.Image = Resource.Check_x32;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// btnExit
			// 
			this.btnExit.AccessibleDescription = null;
			this.btnExit.AccessibleName = null;
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.BackgroundImage = null;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.btnExit, resources.GetString("btnExit.Error"));
			this.btnExit.Font = null;
			this.errorProvider.SetIconAlignment(this.btnExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExit.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnExit, ((int)(resources.GetObject("btnExit.IconPadding"))));
			this.btnExit.Image = Resource.Log_Out_32x32;
			this.btnExit.Name = "btnExit";
			this.toolTip.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.OnExit);
			// 
			// lblLeft
			// 
			this.lblLeft.AccessibleDescription = null;
			this.lblLeft.AccessibleName = null;
			resources.ApplyResources(this.lblLeft, "lblLeft");
			this.errorProvider.SetError(this.lblLeft, resources.GetString("lblLeft.Error"));
			this.lblLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.lblLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblLeft, ((int)(resources.GetObject("lblLeft.IconPadding"))));
			this.lblLeft.Name = "lblLeft";
			this.toolTip.SetToolTip(this.lblLeft, resources.GetString("lblLeft.ToolTip"));
			// 
			// lblRight
			// 
			this.lblRight.AccessibleDescription = null;
			this.lblRight.AccessibleName = null;
			resources.ApplyResources(this.lblRight, "lblRight");
			this.errorProvider.SetError(this.lblRight, resources.GetString("lblRight.Error"));
			this.lblRight.Font = null;
			this.errorProvider.SetIconAlignment(this.lblRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblRight, ((int)(resources.GetObject("lblRight.IconPadding"))));
			this.lblRight.Name = "lblRight";
			this.toolTip.SetToolTip(this.lblRight, resources.GetString("lblRight.ToolTip"));
			// 
			// lblBack
			// 
			this.lblBack.AccessibleDescription = null;
			this.lblBack.AccessibleName = null;
			resources.ApplyResources(this.lblBack, "lblBack");
			this.errorProvider.SetError(this.lblBack, resources.GetString("lblBack.Error"));
			this.lblBack.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBack.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblBack, ((int)(resources.GetObject("lblBack.IconPadding"))));
			this.lblBack.Name = "lblBack";
			this.toolTip.SetToolTip(this.lblBack, resources.GetString("lblBack.ToolTip"));
			// 
			// lblFloor
			// 
			this.lblFloor.AccessibleDescription = null;
			this.lblFloor.AccessibleName = null;
			resources.ApplyResources(this.lblFloor, "lblFloor");
			this.errorProvider.SetError(this.lblFloor, resources.GetString("lblFloor.Error"));
			this.lblFloor.Font = null;
			this.errorProvider.SetIconAlignment(this.lblFloor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFloor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblFloor, ((int)(resources.GetObject("lblFloor.IconPadding"))));
			this.lblFloor.Name = "lblFloor";
			this.toolTip.SetToolTip(this.lblFloor, resources.GetString("lblFloor.ToolTip"));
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
			this.chkShortNames.Image = Resource.layout_x32;
			this.chkShortNames.Name = "chkShortNames";
			this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
			this.chkShortNames.CheckedChanged += new System.EventHandler(this.OnRecalcNames);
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
			// RoomForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.chkShortNames);
			this.Controls.Add(this.lblFloor);
			this.Controls.Add(this.lblBack);
			this.Controls.Add(this.lblRight);
			this.Controls.Add(this.lblLeft);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.grpMM);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpWalls);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.cmbRoomStyle);
			this.Controls.Add(this.selLeftMat);
			this.Controls.Add(this.selRightMat);
			this.Controls.Add(this.selRearMat);
			this.Controls.Add(this.selFloorMat);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RoomForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.grpWalls.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpMM.ResumeLayout(false);
			this.grpMM.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
