/*
 * Runs a step-by-step wizard that edits one WardroabeCupe model and then draws it into the editor,
 * either as a new object or in place of one already there. The integer state picks the page: 1 to
 * 4 are the size, size detail, top/bottom and door pages; the next pages, one per section, share
 * one SectionControl; the pages after those share one BindingControl, one per binding kind. Back
 * and Next set oldState and state and call setControl. setControl pulls values from the page being
 * left with getParam, pushes the model into the new page, sets the caption and buttons, then hides
 * the old control. Limits and options are read from ini files when the form is built and written
 * back on close. Insert also saves the model as the next run's defaults.
 */
using System.Drawing;
using drarebex.ui;
using drarebex.util.editor;
using bCAD_Controls;
using fo.ui;
using SimpleBnd;
using drarebex.sys;
namespace CyteRel.Plugins.Furniture
{
	using System;
	using drarebex.util;
	
	public class WardrobeCupe_Form:System.Windows.Forms.Form
	{
		/// <summary>
		/// Mode values passed to the constructor. initMaterials reads binding data from the data
		/// bank only in MODE_MEBEL; MODE_DESIGN leaves bnd null, and init then replaces it with an
		/// empty Binding; any other value throws ApplicationException.
		/// </summary>
		public static System.Int32 MODE_MEBEL = 1;
		public static System.Int32 MODE_DESIGN = 2;
		private CyteRel.bCAD4.bCADEditor _ctxt = null;
		
		private static System.String ROOTNAME = foStrings.ID_MAT_BANK;
		private static System.String BOARDMAT = foStrings.ID_CORE_MAT;
		private static System.String PLANEMAT = foStrings.ID_FACE_MAT;
		private static System.String EDGEMAT = foStrings.ID_EDGE_MATS;
		private static System.String ACCESSORYMAT = foStrings.ID_ACC_MAT;
		
		private System.String HEADERCONST = foStrings.ID_WARDROABE;
		private System.String CAN_T_FIND = foStrings.ID_FIND_MSG;
		/// <summary>
		/// Layout the code relies on: entries 0 to 3 are the captions of pages 1 to 4, indexed by
		/// state - 1; entries 4 and 5 wrap the section number; entries 6 to 10 caption the binding
		/// pages; the last two are the two partition captions that setCanShowBndCtrl picks between
		/// for m_partitionCap.
		/// </summary>
		private System.String[] HEADERS = new System.String[]{foStrings.ID_WARD_SIZE, foStrings.ID_SEC_DEV, foStrings.ID_SEIL_FLOOR, foStrings.ID_DOOR_PROP, foStrings.ID_PROP_OF, foStrings.ID_PROP_SEC, foStrings.ID_FAST_CASE, foStrings.ID_FAST_COVER, foStrings.ID_FAST_SHELF, foStrings.ID_FAST_DRAWER, foStrings.ID_FAST_RIB, foStrings.ID_FAST_CASE_PART, foStrings.ID_FAST_PART};
		private System.String MATERIALDIR = System.String.Empty;
		private System.String cap = CupeMessage.MSG_ERROR;
		private System.String msg1 = foStrings.ID_FILE_ERROR_READ;
		
		private System.Int32 m_mode;
		
		/// <summary>
		/// +1 after Next and -1 after Back; setControl adds it to state to skip a binding page that
		/// cannot be shown, so the skip keeps the user's direction of travel.
		/// </summary>
		private System.Int32 m_nextDirection = 1;
		
		/// <summary>
		/// Size limits read from wCupeMV.ini, passed to the size and top/bottom pages, changed by
		/// the options dialog and written back on close.
		/// </summary>
		private System.Double h_max;
		private System.Double w_max;
		private System.Double d_max;
		private System.Double sh_gap;
		
		private System.Int32 bndColor;
		private System.Int32 brdColor;
		
		/// <summary>
		/// Grid step and edge offset for binding positions; setBindingPosValue snaps positions to
		/// m_step, and twice the larger of the two is the least width a binding page needs.
		/// </summary>
		private System.Int32 m_step;
		private System.Double m_delta;
		
		/// <summary>
		/// Eight flags handed to BindingControl.setBindingData. Each binding page resets them all
		/// to true, clears entries 5 and 6, then makes its own page-specific changes.
		/// </summary>
		private System.Boolean[] bndSet = new bool[]{true, true, true, true, true, true, true, true};
		
		/// <summary>
		/// True only when at least one binding page fits and binding data exist. butInsert uses it
		/// to decide whether to read the binding control or to reset every binding in the model.
		/// </summary>
		private System.Boolean canBindingSet = false;
		private System.Boolean m_haveBinding = false;
		
		private System.Boolean m_simpleBinding;
		
		/// <summary>
		/// Third double read from the picked object's data in butFrom; butInsert subtracts it from
		/// the base point's z when it rebuilds that object.
		/// </summary>
		private System.Double d;
		private System.Boolean canRun;
		private System.Boolean m_drawCenter;
		
		private System.String iniFile = System.String.Empty;
		
		private System.String[] materials = null;
		
		private WardroabeCupe wCupe = null;
		
		private PreviewForm pForm = null;
		internal FindWCupeForm fForm = null;
		internal MaxValueForm mForm = null;
		
		private Binding bnd = null;
		
		private int state = 1; //now state
		private int oldState = 0; // old state
		/// <summary>
		/// Id of the object marked in the editor, -1 for none. It is set to the picked object when
		/// the find dialog returns Retry, and to the new object after Insert.
		/// </summary>
		private int selBox = - 1;
		/// <summary>
		/// Index into fForm.objID of the object picked in the find dialog.
		/// </summary>
		private int objPos = - 1;
		
		private int _prec = 1;
		
		private String m_partitionCap = System.String.Empty;
		
		/// <summary>
		/// False until the first binding page is shown; after that, each move between binding pages
		/// first reads the control's data back into the model before loading the next kind.
		/// </summary>
		private Boolean m_setBinding = false;
		
		/// <summary>
		/// Indexed by binding kind: 0 case, 1 partition, 2 cover, 3 shelf, 4 drawer, 5 rib,
		/// matching HEADERS 6 to 10 and the model's caseBnd to ribBnd. m_itemWidth holds the usable
		/// width for each kind.
		/// </summary>
		private Boolean[] m_showBndCtrl = new Boolean[]{true, true, true, true, true, true};
		private Double[] m_itemWidth = new Double[6];
		
		public InsertObjectSingle _edtInsert;
		
		private SizeMainControl _sizeMain = null;
		private DoorControl _door = null;
		private SizeControl _sizeControl = null;
		private TopBotControl _topBot = null;
		private SectionControl _section = null;
		private BindingControl bc = null;
		
		private fo.material.MatTreeNode _materialTree = null;
		private fo.material.ListMat _favList = null;
		
		private System.Boolean m_preview = false;
		/// <summary>
		/// Id of the object last loaded through butFrom.
		/// </summary>
		private System.Int32 _oldWadrobe = - 1;
		
		/// <summary>
		/// Cleared on the first activation, so only that activation moves focus to the size page.
		/// </summary>
		internal System.Boolean _firstTime = true;
		
		/// <summary>
		/// The order of the calls matters. InitializeComponent creates the dialogs and buttons that
		/// setLanguage configures. setLanguage appends " - " to HEADERCONST before init's final
		/// setControl builds the first caption from it.
		/// </summary>
		public WardrobeCupe_Form(CyteRel.bCAD4.bCADEditor ctxt, int mode)
		{
			//
			// The class constructor calls required by the windows forms designer.
			//
			InitializeComponent();
			
			_ctxt = ctxt;
			m_mode = mode;
			
			// Language support
			setLanguage();
			
			init();
		}
		
		/// <summary>
		/// Dispose of the class resources.
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			// pForm is created in init, so it exists here. The preview form gets its flag set and
			// is disposed before the base form.
			pForm.dispose_Renamed_Field = true;
			pForm.Dispose();
			base.Dispose(disposing);
			if (disposing)
			{
				if (components != null)
				{
					// only dispose if they're already in use!
					components.Dispose();
				}
			}
		}
		
		private void  setLanguage()
		{
			// Set languages
			openFileDialog.Filter = HEADERCONST + " " + foStrings.WARDROBE_FILE_FILTER;
			// These values replace the DefaultExt that InitializeComponent set on saveFileDialog,
			// because the constructor runs InitializeComponent first.
			openFileDialog.DefaultExt = foStrings.WARDROBE_FILE_DefaultExt;
			
			saveFileDialog.Filter = HEADERCONST + " " + foStrings.WARDROBE_FILE_FILTER;
			saveFileDialog.DefaultExt = foStrings.WARDROBE_FILE_DefaultExt;
			
			HEADERCONST += " - ";
			
			toolTip.SetToolTip(butPreview, foStrings.ID_PREVIEW_WND);
			toolTip.SetToolTip(butFrom, foStrings.ID_FROM_BCAD);
			toolTip.SetToolTip(butOption, foStrings.ID_PROPERTIES);
			toolTip.SetToolTip(butExit, foStrings.ID_EXIT);
			toolTip.SetToolTip(butOpen, foStrings.ID_LOAD_WARD);
			toolTip.SetToolTip(butSave, foStrings.ID_SAVE_WARD);
		}
		
		private void  init()
		{
			// Calculate file path's.
			saveFileDialog.InitialDirectory = baseDir.getUserDataDir() + "Save\\";
			openFileDialog.InitialDirectory = baseDir.getUserDataDir() + "Save\\";
			
			// Get init's file.
			iniFile = baseDir.getExistsINITFile("WardroabeCupe.ini");
			
			// Get Saved data for MAX value's of Cupe W,H,D
			readMaxValue();
			
			// Created once and handed the model on every page change through pForm.setParam.
			pForm = new PreviewForm();
			
			// Create W,H,D,... location's.
			_sizeMain = new SizeMainControl(_ctxt);
			_sizeMain.setPrecision(_prec);
			_sizeMain.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(_sizeMain);
			_sizeControl = new SizeControl(_ctxt);
			_sizeControl.setPrecision(_prec);
			_sizeControl.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(_sizeControl);
			_sizeControl.Hide();
			_topBot = new TopBotControl(_ctxt);
			_topBot.setPrecision(_prec);
			_topBot.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(_topBot);
			_topBot.Hide();
			_door = new DoorControl(_ctxt);
			_door.setPrecision(_prec);
			_door.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(_door);
			_door.Hide();
			_section = new SectionControl(_ctxt);
			_section.setPrecision(_prec);
			this.Controls.Add(_section);
			_section.Hide();
			bc = new BindingControl();
			bc.setPrecision(_prec);
			this.Controls.Add(bc);
			bc.Hide();
			
			initMaterials();
			
			if (bnd == null)
				bnd = new Binding();
			bc.setBinding(bnd);
			// False only when all eight component lists of the binding data are null. Without
			// binding data the binding pages are never offered and the last section page ends the
			// wizard.
			m_haveBinding = !(bnd.cork == null && bnd.cSunkScrew == null && bnd.cylScrew == null && bnd.woodScrew == null && bnd.dowel == null && bnd.sHoldA == null && bnd.fAngleA == null && bnd.fAngleB == null);
			
			// Read settings of WardroabeCupe
			wCupe = readWardroabeCupe(iniFile);
			// A missing or unreadable settings file gives null; the defaults are used then.
			if (wCupe == null)
				wCupe = new WardroabeCupe();
			
			butBack.Enabled = false;
			
			// Set container WardroabeCupe
			_sizeMain.setParam(wCupe);
			_sizeControl.setParam(wCupe);
			_topBot.setParam(wCupe);
			_door.setParam(wCupe);
			_section.setParam(wCupe);
			
			// Set Max values of Cupe's W,H,D
			_sizeMain.setMaxValue(h_max, w_max, d_max);
			_topBot.setMaxValue(h_max, w_max, d_max);
			
			// Default caption for the partition page; setCanShowBndCtrl switches it to the
			// second-last header when simple binding is on.
			m_partitionCap = HEADERS[HEADERS.Length - 1];
			
			_sizeMain.setMatTreeNode(_materialTree);
			_section.setMatTreeNode(_materialTree);
			_sizeControl.setMatTreeNode(_materialTree);
			_topBot.setMatTreeNode(_materialTree);
			_door.setMatTreeNode(_materialTree);
			
			// set visibility of window's and headers
			setControl();
		}
		
		private void  initMaterials()
		{
			// Points the furniture objects at the data bank's material folder, fills the material
			// tree from it, then matches the saved favourites against the tree. The tree's root
			// and its first three nodes are renamed with localised labels.
			MATERIALDIR = drarebex.sys.baseDir.getDataBankDir() + "material\\";
			fo.FurnitureObject.PATH = MATERIALDIR;
			
			fo.material.ListMat cBoardMaterial = new fo.material.ListMat();
			fo.material.ListMat cPlaneMaterial = new fo.material.ListMat();
			
			fo.material.ListMat cEdgeMaterial = new fo.material.ListMat();
			fo.material.ListMat cCurrency = new fo.material.ListMat();
			fo.material.ListMat cOperation = new fo.material.ListMat();
			_favList = new fo.material.ListMat();
			_materialTree = fo.material.MaterialUtil.initMaterialTreeNode();
			_materialTree.Data.Name = ROOTNAME;
			_materialTree.getNode(0).Data.Name = BOARDMAT;
			_materialTree.getNode(1).Data.Name = PLANEMAT;
			_materialTree.getNode(2).Data.Name = EDGEMAT;
			
			// readMaterialData fills the five lists and the tree in one pass.
			canRun = fo.material.ReadWriteMaterial.readMaterialData(MATERIALDIR, cBoardMaterial, cPlaneMaterial, cEdgeMaterial, cCurrency, cOperation, _materialTree);
			fo.material.ReadWriteMaterial.readFavouriteData(_favList);
			fo.material.MaterialUtil.findAllFavouritesData(_favList, _materialTree);
			
			if (m_mode == MODE_MEBEL)
			{
				// Only this mode loads binding data. The static Currency and OperationList must be
				// set before readBinding.
				ReadWriteSmpBinding readWrite = new ReadWriteSmpBinding(baseDir.getDataBankDir() + "Binding.dat");
				ReadWriteSmpBinding.Currency = cCurrency;
				ReadWriteSmpBinding.OperationList = cOperation;
				bnd = readWrite.readBinding();
			}
			else if (m_mode == MODE_DESIGN)
				bnd = null;
			else
				throw new System.ApplicationException("Unknown application mode");
			// Gives the shared material selector the tree and favourites built above.
			setSelMatCtrlData();
		}
		
		private void  setSelMatCtrlData()
		{
			SelectMatCtrl.setApplicationNameForRegistry("WardrobeWizard");
			SelectMatCtrl.setMaterialBankData(_materialTree, _favList);
			fo.util.Utils.setPreviewDataForSelMatCtrl(MATERIALDIR);
		}
		
		private void  readMaxValue()
		{
			// Every value gets a default first, and the file then overrides them in a fixed order.
			// Any read error stops reading and leaves the values read so far, with defaults for
			// the rest. sh_gap has no default here and keeps its field value. The order must match
			// saveMaxValue.
			m_drawCenter = drarebex.sys.reg.getBoolean(drarebex.sys.reg.MEB_SUB_KEY, "drawBoardCenter", false);
			
			System.String wcupeMv = baseDir.getExistsINITFile("wCupeMV.ini");
			
			d_max = h_max = w_max = 0;
			
			bndColor = 12; //Orange
			brdColor = 0;
			m_step = 32;
			m_delta = 32;
			m_simpleBinding = false;
			
			// read Max value
			if (System.IO.File.Exists(wcupeMv))
			{
				global::SupportClass.File file = null;
				try
				{
					file = global::SupportClass.File.OpenRead(wcupeMv);
					h_max = file.ReadDouble();
					w_max = file.ReadDouble();
					d_max = file.ReadDouble();
					brdColor = file.ReadInt();
					bndColor = file.ReadInt();
					_prec = file.ReadInt();
					m_step = file.ReadInt();
					m_delta = file.ReadDouble();
					m_simpleBinding = file.ReadBoolean();
					sh_gap = file.ReadDouble();
				}
				catch (System.Exception exc)
				{
				}
				finally
				{
					if (file != null)
					{
						file.Close();
						file = null;
					}
				}
			}
		}
		
		private void  saveMaxValue()
		{
			// Writes the same fields in the same order readMaxValue reads them. Errors are
			// ignored, so a failed write only loses the settings.
			System.String wcupeMv = baseDir.getINITdir() + "wCupeMV.ini";
			
			global::SupportClass.File file = null;
			try
			{
				file = global::SupportClass.File.Create(wcupeMv);
				file.WriteDouble(h_max);
				file.WriteDouble(w_max);
				file.WriteDouble(d_max);
				file.WriteInt(brdColor);
				file.WriteInt(bndColor);
				file.WriteInt(_prec);
				file.WriteInt(m_step);
				file.WriteDouble(m_delta);
				file.WriteBoolean(m_simpleBinding);
				file.WriteDouble(sh_gap);
			}
			catch (System.Exception exc)
			{
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
			}
		}
		
		/// <summary>
		/// Returns the largest front overhang among the covers and a style-1 door. Each cover
		/// counts only its thickness beyond its landing, never less than 0. Example: top cover 22
		/// thick with landing 16 gives 6; no bottom cover gives 0; a style-1 door 18 thick then
		/// wins, so 18 is returned.
		/// </summary>
		private System.Double getDelta()
		{
			System.Double topDelta;
			if (wCupe.topCover)
			{
				topDelta = wCupe.topCoverT - wCupe.topLanding;
				topDelta = (topDelta > 0?topDelta:0);
			}
			else
				topDelta = 0;
			System.Double botDelta;
			if (wCupe.botCover)
			{
				botDelta = wCupe.botCoverT - wCupe.botLanding;
				botDelta = (botDelta > 0?botDelta:0);
			}
			else
				botDelta = 0;
			topDelta = (topDelta > botDelta?topDelta:botDelta);
			
			if (wCupe.setDoor && wCupe.doorStyle == 1)
				botDelta = wCupe.doorThickness;
			else
				botDelta = 0;
			return (topDelta > botDelta?topDelta:botDelta);
		}
		
		/// <summary>
		/// Works out the usable width of each binding kind, hides kinds that have no parts or are
		/// too narrow, and sets canBindingSet. It then pulls stored binding positions into range
		/// for every kind still shown. setControl calls it when the user first moves past the last
		/// section.
		/// </summary>
		private void  setCanShowBndCtrl()
		{
			//
			// generate Bind control flag visibilities
			//
			System.Double delta = getDelta();
			// A back panel thicker than its landing cuts into the depth too. Example: cupeD 600,
			// r_t 4, r_landing 0 and a front delta of 18 leave 600 - 4 - 18 = 578.
			System.Double rDelta = (wCupe.create_back_Panel?wCupe.r_t:0) - wCupe.r_landing;
			rDelta = (rDelta > 0?rDelta:0);
			System.Double untDWidth = wCupe.cupeD - rDelta - delta;
			m_itemWidth[0] = untDWidth;
			
			// Simple binding folds the case binding into the partition page, so the case page is
			// hidden and the partition page takes the other caption.
			if (m_simpleBinding)
			{
				m_showBndCtrl[0] = false;
				m_partitionCap = HEADERS[HEADERS.Length - 2];
			}
			else
			{
				m_showBndCtrl[0] = true;
				m_partitionCap = HEADERS[HEADERS.Length - 1];
			}
			// With a single section there are no partitions, so the case page is shown even under
			// simple binding.
			if (wCupe._sec.Length == 1)
			{
				m_showBndCtrl[0] = true;
				m_showBndCtrl[1] = false;
			}
			else
				m_showBndCtrl[1] = true;
			
			m_itemWidth[1] = untDWidth - wCupe.secDelta;
			// A nonzero landing places that cover between the side walls, which takes two board
			// thicknesses off its width. The wider of top and bottom is used.
			System.Double topWidth = wCupe.cupeW;
			if (wCupe.topLanding != 0)
				topWidth -= 2 * wCupe.thickness;
			System.Double botWidth = wCupe.cupeW;
			if (wCupe.botLanding != 0)
				botWidth -= 2 * wCupe.thickness;
			m_itemWidth[2] = (botWidth > topWidth?botWidth:topWidth);
			m_showBndCtrl[2] = (wCupe.topCover || wCupe.botCover);
			
			m_showBndCtrl[3] = false;
			for (System.Int32 i = 0; i < wCupe._sec.Length; i++)
				if (wCupe._sec[i].shelf != null && wCupe._sec[i].shelf.Length > 0)
					m_showBndCtrl[3] = true;
			if (m_showBndCtrl[3])
			{
				// Seeded with MaxValue so the first shelf sets the value; the result is the
				// smallest shelf depth in any section.
				m_itemWidth[3] = System.Double.MaxValue;
				for (System.Int32 i = 0; i < wCupe._sec.Length; i++)
					if (wCupe._sec[i].shelf != null && wCupe._sec[i].shelf.Length > 0)
						for (System.Int32 j = 0; j < wCupe._sec[i].shelf.Length; j++)
							if (m_itemWidth[3] > wCupe._sec[i].shelf[j]._depth)
								m_itemWidth[3] = wCupe._sec[i].shelf[j]._depth;
			}
			
			m_showBndCtrl[4] = false;
			for (System.Int32 i = 0; i < wCupe._sec.Length; i++)
				if (wCupe._sec[i].drawer != null && wCupe._sec[i].drawer.Length > 0)
					m_showBndCtrl[4] = true;
			if (m_showBndCtrl[4])
			{
				m_itemWidth[4] = System.Double.MaxValue;
				for (System.Int32 i = 0; i < wCupe._sec.Length; i++)
					if (wCupe._sec[i].drawer != null && wCupe._sec[i].drawer.Length > 0)
						for (System.Int32 j = 0; j < wCupe._sec[i].drawer.Length; j++)
						{
							// A drawer's usable height is its box height less its bottom
							// thickness; the smallest over all drawers is used.
							System.Double tmp = wCupe._sec[i].drawer[j].b_height - wCupe._sec[i].drawer[j].b_botthickness;
							if (m_itemWidth[4] > tmp)
								m_itemWidth[4] = tmp;
						}
			}
			
			m_showBndCtrl[5] = false;
			for (System.Int32 i = 0; i < wCupe._sec.Length; i++)
				if (wCupe._sec[i].rib != null && wCupe._sec[i].rib.Length > 0)
					m_showBndCtrl[5] = true;
			if (m_showBndCtrl[5])
			{
				m_itemWidth[5] = System.Double.MaxValue;
				for (System.Int32 i = 0; i < wCupe._sec.Length; i++)
					if (wCupe._sec[i].rib != null && wCupe._sec[i].rib.Length > 0)
						for (System.Int32 j = 0; j < wCupe._sec[i].rib.Length; j++)
							if (m_itemWidth[5] > wCupe._sec[i].rib[j].width)
								m_itemWidth[5] = wCupe._sec[i].rib[j].width;
			}
			
			// Example: m_step 32 and m_delta 32 give 64, so any kind narrower than 64 is hidden.
			// The cast truncates m_delta, so 37.5 counts as 37.
			System.Int32 stepWidth = System.Math.Max(m_step, (System.Int32) m_delta) * 2;
			canBindingSet = false;
			for (System.Int32 i = 0; i < m_itemWidth.Length; i++)
			{
				if (m_showBndCtrl[i])
					m_showBndCtrl[i] = (m_itemWidth[i] >= stepWidth);
				canBindingSet |= m_showBndCtrl[i];
			}
			
			// Without binding data no page is offered, however wide the parts are.
			canBindingSet &= m_haveBinding;
			
			//Try set binding data to wCupe
			if (canBindingSet)
			{
				if (m_showBndCtrl[0])
					setBindingGood(wCupe.caseBnd, m_itemWidth[0]);
				if (m_showBndCtrl[1])
					setBindingGood(wCupe.partitionBnd, m_itemWidth[1]);
				if (m_showBndCtrl[2])
					setBindingGood(wCupe.coverBnd, m_itemWidth[2]);
				if (m_showBndCtrl[3])
					setBindingGood(wCupe.shelfBnd, m_itemWidth[3]);
				if (m_showBndCtrl[4])
					setBindingGood(wCupe.drawerBnd, m_itemWidth[4]);
				if (m_showBndCtrl[5])
					setBindingGood(wCupe.ribBnd, m_itemWidth[5]);
			}
		}
		
		/// <summary>
		/// Snaps each position to the m_step grid, then moves it by whole steps into an allowed
		/// range. When left is set, the range is measured from one edge, between m_delta and width
		/// - m_delta. Otherwise it is centred and symmetric: end starts near (width - m_delta) / 2
		/// and is pulled inward until it is at least m_delta away from that value. Example: width
		/// 578 and delta 32 give a centre bound of (578 - 32) / 2 = 273. The loops step by whole
		/// m_step units, so they rely on m_step being positive.
		/// </summary>
		private void  setBindingPosValue(System.Double[] value_Renamed, System.Double width, System.Boolean left)
		{
			if (value_Renamed != null && value_Renamed.Length > 0)
			{
				for (System.Int32 i = 0; i < value_Renamed.Length; i++)
					value_Renamed[i] = fo.FurUtil.roundRadix(value_Renamed[i], (System.Int32) m_step, 0.5);
				System.Double end, start;
				if (left)
				{
					end = fo.FurUtil.roundRadix(width - m_delta, (System.Int32) m_step, 0);
					start = fo.FurUtil.roundRadix(m_delta, (System.Int32) m_step, 0);
				}
				else
				{
					end = fo.FurUtil.roundRadix((width - m_delta) / 2, (System.Int32) m_step, 0);
					while (System.Math.Abs(end - (width - m_delta) / 2) < m_delta)
						end -= (System.Int32) m_step;
					start = - end;
				}
				for (System.Int32 i = 0; i < value_Renamed.Length; i++)
				{
					while (value_Renamed[i] > end)
						value_Renamed[i] -= (System.Int32) m_step;
					while (value_Renamed[i] < start)
						value_Renamed[i] += (System.Int32) m_step;
				}
			}
		}
		
		/// <summary>
		/// Binding and dowel positions are clamped on their own; dimension type 1 measures from an
		/// edge, and any other type is centred.
		/// </summary>
		private void  setBindingGood(BindingFur bnd, System.Double width)
		{
			setBindingPosValue(bnd.bindingPos, width, bnd.dimensionTypeBnd == 1);
			setBindingPosValue(bnd.dowelPos, width, bnd.dimensionTypeDowel == 1);
		}
		
		/// <summary>
		/// True when every flag from index from onward is false; a from past the end gives true.
		/// </summary>
		private System.Boolean getAllFALSE(System.Boolean[] data, System.Int32 from)
		{
			for (System.Int32 i = from; i < data.Length; i++)
			{
				if (data[i])
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Runs after the new page is shown and hides the control of the page that was left. Pages
		/// 5 onward share controls, so the section control is hidden only when going back from the
		/// first section to the door page or when moving onto a binding page. The binding control
		/// is hidden only when going back from the first binding page to the last section.
		/// </summary>
		private void  hideControl()
		{
			switch (oldState)
			{
				
				case 1: 
					_sizeMain.Hide();
					break;
				
				case 2: 
					_sizeControl.Hide();
					break;
				
				case 3: 
					_topBot.Hide();
					break;
				
				case 4: 
					_door.Hide();
					break;
				
				default: 
					// State 0 only appears at startup, when nothing has been shown yet.
					if (oldState < 5)
						return ;
					if (oldState - 5 == 0 && state == 4 || state >= 5 + wCupe._sec.Length)
						_section.Hide();
					else if (oldState - 5 == wCupe._sec.Length && state == 4 + wCupe._sec.Length)
						bc.Hide();
					break;
				
			}
		}
		
		
		// set visibility of window's and headers
		private void  setControl()
		{
			// Shows the page for state, using oldState to know which page's values still need
			// reading back into the model. When moving onto binding pages it may move state back
			// or forward again, by assignment or by recursion, and the caption, the preview and
			// hideControl are updated only on the path that ends on a shown page.
			System.String caption = HEADERCONST;
			
			int numObj;
			int i;
			System.Int32 tmpState = state - 1;
			switch (tmpState)
			{
				
				case 0: 
					// oldState is 0 only on the first call from init; otherwise page 1 is reached
					// by going back from page 2.
					if (oldState != 0)
					{
						_sizeControl.getParam();
					}
					_sizeMain.setParam();
					_sizeMain.Show();
					_sizeMain.Focus();
					butInsert.Enabled = false;
					butPreview.Enabled = false;
					butOption.Enabled = true;
					
					butBack.Enabled = false;
					
					caption += HEADERS[state - 1];
					break;
				
				case 1: 
					butPreview.Enabled = false;
					butOption.Enabled = false;
					
					butBack.Enabled = true;
					
					// Page 2 is entered forward from page 1 or backward from page 3, and only that
					// page's values are read.
					if (oldState == 1)
					{
						_sizeMain.getParam();
					}
					if (oldState == 3)
					{
						_topBot.getParam();
					}
					_sizeControl.setParam();
					_sizeControl.Show();
					caption += HEADERS[state - 1];
					break;
				
				case 2: 
					if (oldState == 2)
					{
						_sizeControl.getParam();
					}
					else
					{
						_door.getParam();
					}
					_topBot.setParam();
					_topBot.Show();
					caption += HEADERS[state - 1];
					break;
				
				case 3: 
					if (oldState == 3)
					{
						_topBot.getParam();
					}
					else
					{
						// Reached only by going back from the first section page, since the
						// section control covers oldState 5. With one section that page may have
						// left Insert on and Next off.
						_section.getParam();
						butInsert.Enabled = false;
						butNext.Enabled = true;
					}
					_door.setParam();
					caption += HEADERS[state - 1];
					_door.Show();
					break;
				
				default: 
					// Moving forward off the door page stores its values and loads the model into
					// the shared section control.
					if (oldState == 4)
					{
						_door.getParam();
						_section.setParam();
					}
					if (state > 4 && state < wCupe._sec.Length + 5)
					{
						caption += HEADERS[4] + (state - 4) + HEADERS[5];
						if (!_section.Visible)
						{
							_section.Show();
						}
						// Section pages are numbered from 5, so state 5 shows section index 0.
						_section.setSection(state - 5);
						_section.Focus();
						// Without binding data the last section ends the wizard, so Insert and
						// Next swap there. Leaving the last section backward swaps them back.
						if (!m_haveBinding)
						{
							// check switch
							if (oldState - 4 == wCupe._sec.Length)
							{
								butInsert.Enabled = false;
								butNext.Enabled = true;
							}
							else if (state - 4 == wCupe._sec.Length)
							{
								butInsert.Enabled = true;
								butNext.Enabled = false;
							}
						}
						else
						{
							// Read dats from BindControl.
							if (oldState - wCupe._sec.Length - 4 == 1)
							{
								bc.getBindingData();
								butInsert.Enabled = false;
								butNext.Enabled = true;
							}
							else if (oldState - 4 == wCupe._sec.Length)
							{
								butInsert.Enabled = false;
								butNext.Enabled = true;
							}
						}
					}
					else
					{
						// The binding control is not yet visible only when arriving from the last
						// section. The section's values are stored and the page flags computed. If
						// no kind can be shown, the wizard stays on the last section with Insert
						// enabled, and returns before the caption changes.
						if (!bc.Visible)
						{
							_section.getParam();
							setCanShowBndCtrl();
							if (!canBindingSet)
							{
								state = oldState;
								butInsert.Enabled = true;
								butNext.Enabled = false;
								return ;
							}
							bc.Show();
						}
						// Binding pages start right after the last section, so numObj runs from 0
						// to 5 and indexes m_showBndCtrl and m_itemWidth.
						numObj = state - wCupe._sec.Length - 5;
						// A page that cannot be shown is skipped by recursing in the current
						// direction. If no binding page can be shown, the wizard stays on the last
						// section with Insert enabled.
						if (!m_showBndCtrl[numObj])
						{
							oldState = state;
							state = state + m_nextDirection;
							setControl();
							return ;
						}
						// Stores the previous binding page's edits before the control is loaded
						// with another kind.
						if (m_setBinding)
						{
							bc.getBindingData();
						}
						
						for (i = 0; i < bndSet.Length; i++)
							bndSet[i] = true;
						
						// Every kind starts with all options except 5 and 6; shelves turn 6 back
						// on below.
						bndSet[5] = bndSet[6] = false;
						m_setBinding = true;
						
						System.Int32 tmpState2 = numObj + 1;
						switch (tmpState2)
						{
							
							case 1: 
								bc.setElemParam(m_delta, (System.Int32) m_step, m_itemWidth[0]);
								bc.setBindingData(wCupe.caseBnd, bndSet);
								caption += HEADERS[6];
								break;
							
							case 2: 
								// With bottom style 2 or top style 3, options 2 to 4 are turned
								// off for partitions.
								if (wCupe.bottomStyle == 2 || wCupe.topStyle == 3)
								{
									bndSet[2] = bndSet[3] = bndSet[4] = false;
								}
								bc.setElemParam(m_delta, (System.Int32) m_step, m_itemWidth[1]);
								bc.setBindingData(wCupe.partitionBnd, bndSet);
								caption += m_partitionCap;
								break;
							
							case 3: 
								bc.setElemParam(m_delta, (System.Int32) m_step, m_itemWidth[2]);
								bc.setBindingData(wCupe.coverBnd, bndSet);
								caption += HEADERS[7];
								break;
							
							case 4: 
								bndSet[6] = true;
								bc.setElemParam(m_delta, (System.Int32) m_step, m_itemWidth[3]);
								bc.setBindingData(wCupe.shelfBnd, bndSet);
								caption += HEADERS[8];
								break;
							
							case 5: 
								bc.setElemParam(m_delta, (System.Int32) m_step, m_itemWidth[4]);
								bc.setBindingData(wCupe.drawerBnd, bndSet);
								caption += HEADERS[9];
								break;
							
							case 6: 
								bc.setElemParam(m_delta, (System.Int32) m_step, m_itemWidth[5]);
								bc.setBindingData(wCupe.ribBnd, bndSet);
								caption += HEADERS[10];
								break;
							
							default: 
								break;
							
						}
						
						// Next stays enabled only while some later kind is still to be shown;
						// otherwise this page is the last and Insert is enabled.
						if (numObj + 1 != m_showBndCtrl.Length && !getAllFALSE(m_showBndCtrl, numObj + 1))
						{
							butInsert.Enabled = false;
							butNext.Enabled = true;
						}
						else
						{
							butInsert.Enabled = true;
							butNext.Enabled = false;
						}
					}
					break;
				
			}
			
			this.Text = caption;
			
			hideControl();
			
			// The preview always gets the model together with the page now showing.
			pForm.setParam(wCupe, state);
		}
		
		private byte[] getWardroabeCupeData(WardroabeCupe w)
		{
			return ReadWriteWardroabe.writeData(w);
		}
		
		private WardroabeCupe setWardroabeCupeData(byte[] data)
		{
			WardroabeCupe w = ReadWriteWardroabe.readData(data);
			return w;
		}
		
		/// <summary>
		/// Appends ext unless the name already ends with it, so "a.txt" with ".ini" becomes
		/// "a.txt.ini". GetExtension returns null only for a null name, so a non-null name always
		/// reaches Equals.
		/// </summary>
		public virtual bool writeWardroabeCupe(WardroabeCupe w, System.String fname, System.String ext)
		{
			bool ret;
			if (System.IO.Path.GetExtension(fname) == null || !System.IO.Path.GetExtension(fname).Equals(ext))
				fname += ext;
			ret = ReadWriteWardroabe.writeDataToFile(w, fname);
			return ret;
		}
		
		/// <summary>
		/// Any read or parse error gives null, so the caller can report it.
		/// </summary>
		public virtual WardroabeCupe readWardroabeCupe(System.String fname)
		{
			// The whole file is read into memory and decoded by ReadWriteWardroabe.readData.
			WardroabeCupe w = new WardroabeCupe();
			byte[] data;
			try
			{
				global::SupportClass.File file = global::SupportClass.File.OpenRead(fname);
				data = file.ReadBytes((Int32)file.Length);
				file.Close();
				w = setWardroabeCupeData(data);
			}
			catch (System.Exception ex)
			{
				return null;
			}
			return w;
		}
		
		private void  butBack_click(System.Object source, System.EventArgs e)
		{
			// Direction is recorded before setControl, which uses it to skip unshowable binding
			// pages the same way.
			m_nextDirection = - 1;
			oldState = state;
			state--;
			setControl();
		}
		
		private void  butNext_click(System.Object source, System.EventArgs e)
		{
			m_nextDirection = 1;
			oldState = state;
			state++;
			setControl();
		}
		
		private void  butExit_click(System.Object source, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Clears the editor's marks, saves the limits and favourites, and, when the form was shown
		/// modeless, stops the editor tool it runs under.
		/// </summary>
		protected override void  OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
		{
			bCAD4.bCAD.objectUnMarkAll();
			bCAD4.bCAD.fixState(0);
			saveMaxValue();
			
			fo.material.ReadWriteMaterial.writeFavouriteData(_favList);
			
			if (!Modal)
				((bCAD4.bCAD) _ctxt).StopTool();
			
			base.OnFormClosing(e);
		}
		
		
		private void  butPreview_click(System.Object source, System.EventArgs e)
		{
			// Recreates the preview form only if it is null.
			if (pForm == null)
				pForm = new PreviewForm();
			
			switch (state)
			{
				
				case 3: 
					_sizeControl.getParam();
					break;
				
				case 4: 
					_topBot.getParam();
					break;
				
				case 5: 
					_door.getParam();
					break;
				
				default: 
					// Skipped when oldState is the first binding page, where the section control
					// has already been hidden.
					if (oldState - 5 != wCupe._sec.Length)
						_section.getParam();
					break;
				
			}
			
			pForm.setParam(wCupe, state);
			
			// The preview is shown the first time and only brought to the front after that.
			if (!pForm.Visible)
				pForm.Show();
			else
				pForm.BringToFront();
		}
		
		
		private void  butFrom_click(System.Object source, System.EventArgs e)
		{
			// Built once, owned by this form, and kept so later picks reuse it.
			if (fForm == null)
			{
				fForm = new FindWCupeForm(_ctxt);
				fForm.Owner = this;
			}
			// A null objID means the dialog holds no objects to pick, so only a message is shown.
			if (fForm.objID == null)
			{
				System.Windows.Forms.MessageBox.Show(this, CAN_T_FIND, cap, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}
			if (selBox != - 1)
				bCAD4.bCAD.objectUnMark(selBox);
			selBox = - 1;
			
			// This form is hidden while the editor shows the pick dialog modally, then shown
			// again.
			this.Hide();
			System.Windows.Forms.DialogResult frmReturn = ((bCAD4.bCAD) _ctxt).ShowModalForm(fForm);
			this.Show();
			
			bCAD4.bCAD.setColor(bndColor);
			
			if (frmReturn == System.Windows.Forms.DialogResult.Cancel)
				return ;
			
			objPos = fForm.getSelectedObjectIndex();
			_oldWadrobe = fForm.objID[objPos];
			// The object's data holds width, height and depth as three doubles. Unless the vertex
			// check returns 1, a count follows, with that many 4-byte ids that are skipped here.
			// The rest is the serialized model.
			global::SupportClass.MemoryStream ms1 = new global::SupportClass.MemoryStream(bCAD4.bCAD.getObjectData(_oldWadrobe, DrawWardroabeCupe.WCUPE_GUID));
			System.Double tmpW = ms1.ReadDouble();
			System.Double tmpH = ms1.ReadDouble();
			d = ms1.ReadDouble();
			if (bCAD4.bCAD.chkObjectVertices(_oldWadrobe, DrawWardroabeCupe.WCUPE_VERT) != 1)
			{
				System.Int32 siz = ms1.ReadInt();
				ms1.Position += siz * 4;
			}
			
			byte[] data = ms1.ReadBytes((Int32)ms1.Length - (Int32)ms1.Position);
			ms1.Dispose(); // close memory stream
			
			// get data
			wCupe = setWardroabeCupeData(data);
			
			// get parameters
			_sizeMain.setParam(wCupe);
			_sizeControl.setParam(wCupe);
			_topBot.setParam(wCupe);
			_door.setParam(wCupe);
			_section.setParam(wCupe);
			
			// A loaded model restarts the wizard at page 1 so every page is reloaded in order.
			if (state != 1)
			{
				oldState = state;
				state = 1;
				setControl();
			}
			
			butBack.Enabled = false;
			butNext.Enabled = true;
			
			// Retry marks the picked object. A nonnegative selBox then makes butInsert replace
			// that object instead of inserting a new one.
			if (frmReturn == System.Windows.Forms.DialogResult.Retry)
			{
				// Mark selected object.
				selBox = _oldWadrobe;
				bCAD4.bCAD.objectMark(selBox);
			}
		}
		
		private void  butOption_click(System.Object source, System.EventArgs e)
		{
			// The dialog is built once and seeded with the current values; later openings keep
			// whatever it holds.
			if (mForm == null)
			{
				mForm = new MaxValueForm();
				mForm.Owner = this;
				mForm.setPrecision(_prec);
				mForm.setMaxValue(h_max, w_max, d_max);
				mForm.setShelfGap(sh_gap);
				mForm.setColor(brdColor, bndColor);
				mForm.setBindingParam(m_delta, (System.Int32) m_step, m_simpleBinding);
			}
			System.Drawing.Point p = Location;
			// Centres the dialog on this form: a form 400 wide with a dialog 300 wide moves X
			// right by 50.
			p.X += (this.Width - mForm.Width) / 2;
			p.Y += (this.Height - mForm.Height) / 2;
			mForm.Location = p;
			if (mForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				h_max = mForm.getMaxH();
				w_max = mForm.getMaxW();
				d_max = mForm.getMaxD();
				// Set current wadrobe's parameter.
				wCupe.shelf_gap = sh_gap = mForm.getShelfGap();
				brdColor = mForm.getBoardColor();
				bndColor = mForm.getBindingColor();
				
				m_delta = mForm.getBoardDelta();
				m_step = mForm.getBindingStep();
				m_simpleBinding = mForm.getSimpleBnd();
				
				// Every page, including the binding control, gets the new precision so their
				// displayed values agree.
				_prec = mForm.getPrecision();
				_sizeMain.setPrecision(_prec);
				_sizeControl.setPrecision(_prec);
				_topBot.setPrecision(_prec);
				_door.setPrecision(_prec);
				_section.setPrecision(_prec);
				bc.setPrecision(_prec);
				
				_sizeMain.setMaxValue(h_max, w_max, d_max);
				_topBot.setMaxValue(h_max, w_max, d_max);
			}
			else
				mForm.setMaxValue(h_max, w_max, d_max);
		}
		
		private void  butOpen_click(System.Object source, System.EventArgs e)
		{
			fo.FileSelector fs = new fo.FileSelector("", "", "", 13, true);
			System.String fstr = fs.SelectFile();
			// Brings this form back to the front after the file selector closes.
			Activate();
			
			// check if filename is not empty.
			if (fstr == null || fstr.Equals(""))
				return ;
			
			// The wardrobe extension is appended unless the name already ends with it.
			if (System.IO.Path.GetExtension(fstr) == null || !System.IO.Path.GetExtension(fstr).Equals("." + foStrings.WARDROBE_FILE_DefaultExt))
				fstr = fstr + "." + foStrings.WARDROBE_FILE_DefaultExt;
			
			// Load data
			WardroabeCupe newwCupe = readWardroabeCupe(fstr);
			// An unreadable or corrupt file gives null and shows the message.
			if (newwCupe == null)
				System.Windows.Forms.MessageBox.Show(this, msg1, cap, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			else
			{
				wCupe = newwCupe;
				butBack.Enabled = false;
				butNext.Enabled = true;
				
				_sizeMain.setParam(wCupe);
				_sizeControl.setParam(wCupe);
				_topBot.setParam(wCupe);
				_door.setParam(wCupe);
				_section.setParam(wCupe);
				if (state != 1)
				{
					oldState = state;
					state = 1;
					setControl();
				}
			}
		}
		
		private void  butSave_click(System.Object source, System.EventArgs e)
		{
			fo.FileSelector fs = new fo.FileSelector("", "", "", 13, false);
			System.String fstr = fs.SelectFile();
			Activate();
			
			// check if filename is not empty.
			if (fstr == null || fstr.Equals(""))
				return ;
			
			
			// Only the visible page has edits not yet stored in the model, so its values are
			// pulled in before the file is written.
			if (System.IO.Path.GetExtension(fstr) == null || !System.IO.Path.GetExtension(fstr).Equals("." + foStrings.WARDROBE_FILE_DefaultExt))
				fstr = fstr + "." + foStrings.WARDROBE_FILE_DefaultExt;
			
			// Data Transport
			if (_sizeMain.Visible)
				_sizeMain.getParam();
			else if (_sizeControl.Visible)
				_sizeControl.getParam();
			else if (_topBot.Visible)
				_topBot.getParam();
			else if (_door.Visible)
				_door.getParam();
			else if (_section.Visible)
				_section.getParam();
			else if (bc.Visible)
				bc.getBindingData();
			
			// Save data
			writeWardroabeCupe(wCupe, fstr, "." + foStrings.WARDROBE_FILE_DefaultExt);
		}
		
		/// <summary>
		/// Finishes the wizard. Bindings are read from the last page or reset, the model is saved
		/// as the next run's defaults, and it is drawn. With no marked object a new drawing is
		/// created and handed to an insert editor. Otherwise the marked object is replaced at its
		/// own base point and rotated. The new object is marked and the form closes.
		/// </summary>
		private void  butInsert_click(System.Object Source, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			
			if (canBindingSet)
			{
				bc.getBindingData();
				// Under simple binding the case takes the partition's binding. Centred positions
				// are moved by half the section delta: secDelta 20 moves each by 10.
				if (m_simpleBinding && m_showBndCtrl[1])
				{
					System.Double sdelta = wCupe.secDelta / 2;
					wCupe.caseBnd = new BindingFur(wCupe.partitionBnd);
					if (wCupe.caseBnd.dimensionTypeBnd == 2 && wCupe.caseBnd.bindingPos != null && wCupe.caseBnd.bindingPos.Length > 0)
					{
						for (System.Int32 i = 0; i < wCupe.caseBnd.bindingPos.Length; i++)
							wCupe.caseBnd.bindingPos[i] -= sdelta;
					}
					if (wCupe.caseBnd.dimensionTypeDowel == 2 && wCupe.caseBnd.dowelPos != null && wCupe.caseBnd.dowelPos.Length > 0)
					{
						for (System.Int32 i = 0; i < wCupe.caseBnd.dowelPos.Length; i++)
							wCupe.caseBnd.dowelPos[i] -= sdelta;
					}
				}
			}
			else
			{
				//section control had no chance to set parameters because binds control is hided
				//therefore we need make this operation now
				_section.getParam();
				// Every binding kind is reset, so no earlier binding values reach the drawing.
				wCupe.caseBnd = new BindingFur();
				wCupe.partitionBnd = new BindingFur();
				wCupe.shelfBnd = new BindingFur();
				wCupe.drawerBnd = new BindingFur();
				wCupe.coverBnd = new BindingFur();
				wCupe.ribBnd = new BindingFur();
			}
			
			// Save Settings
			writeWardroabeCupe(wCupe, iniFile, ".ini");
			
			// The draw object uses the board and binding colours and the board-centre option read
			// from the registry.
			DrawWardroabeCupe cDrawWardroabe = new DrawWardroabeCupe(_ctxt, brdColor, bndColor, m_drawCenter);
			cDrawWardroabe.setBinding(bnd);
			
			int wrdrb = - 1;
			double[] bp;
			byte snap;
			double[][] v;
			double[] temp_double_array;
			temp_double_array = new double[]{0, 0, 0};
			
			bp = (double[]) temp_double_array.Clone();
			m_preview = false;
			
			// The transform is reset before any object is built.
			bCAD4.bCAD.setTformIdentity();
			//save current uscs to wcs
			if (selBox == - 1)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				snap = _sizeMain.getSnap();
				m_preview = pForm.Visible;
				
				if (m_preview)
					pForm.Hide();
				
				this.Hide();
				
				cDrawWardroabe.setWardroabeCupe(wCupe);
				wrdrb = cDrawWardroabe.createWardroabeCupe(bp);
				
				// Eight corner points of the W × H × D box, given to the insert editor as base
				// points.
				v = new double[8][];
				double[][] temporaryArray;
				temp_double_array = new double[]{0, 0, 0};
				v[0] = (double[]) temp_double_array.Clone();
				
				temporaryArray = v;
				temp_double_array = new double[3];
				temp_double_array[2] = wCupe.cupeD;
				temporaryArray[1] = (double[]) temp_double_array.Clone();
				
				temporaryArray = v;
				temp_double_array = new double[3];
				temp_double_array[0] = wCupe.cupeW;
				temp_double_array[2] = wCupe.cupeD;
				temporaryArray[2] = (double[]) temp_double_array.Clone();
				
				temporaryArray = v;
				temp_double_array = new double[3];
				temp_double_array[0] = wCupe.cupeW;
				temporaryArray[3] = (double[]) temp_double_array.Clone();
				
				temporaryArray = v;
				temp_double_array = new double[3];
				temp_double_array[1] = wCupe.cupeH;
				temporaryArray[4] = (double[]) temp_double_array.Clone();
				
				temporaryArray = v;
				temp_double_array = new double[3];
				temp_double_array[1] = wCupe.cupeH;
				temp_double_array[2] = wCupe.cupeD;
				temporaryArray[5] = (double[]) temp_double_array.Clone();
				
				temporaryArray = v;
				temp_double_array = new double[3];
				temp_double_array[0] = wCupe.cupeW;
				temp_double_array[1] = wCupe.cupeH;
				temporaryArray[6] = (double[]) temp_double_array.Clone();
				
				temporaryArray = v;
				temp_double_array = new double[3];
				temp_double_array[0] = wCupe.cupeW;
				temp_double_array[1] = wCupe.cupeH;
				temporaryArray[7] = (double[]) temp_double_array.Clone();
				
				// Snap values 2 to 8 move bp onto a box corner, and any other value leaves it at
				// the origin. Example: snap 3 gives (cupeW, 0, cupeD).
				switch (snap)
				{
					
					case 2:
						bp[2] += wCupe.cupeD;
						break;
					
					case 3: 
						bp[2] += wCupe.cupeD;
						bp[0] += wCupe.cupeW;
						break;
					
					case 4: 
						bp[0] += wCupe.cupeW;
						break;
					
					case 5: 
						bp[1] += wCupe.cupeH;
						break;
					
					case 6: 
						bp[1] += wCupe.cupeH;
						bp[2] += wCupe.cupeD;
						break;
					
					case 7: 
						bp[0] += wCupe.cupeW;
						bp[1] += wCupe.cupeH;
						bp[2] += wCupe.cupeD;
						break;
					
					case 8: 
						bp[0] += wCupe.cupeW;
						bp[1] += wCupe.cupeH;
						break;
					
				}
				
				// A positive id means the object was created; it is hidden and handed to the
				// insert editor, which places it.
				if (wrdrb > 0)
				{
					_edtInsert = new drarebex.util.editor.InsertObjectSingle(_ctxt);
					_edtInsert.BasePointsLayersList.LoadData(v, 4, new drarebex.geom.g3D.CoordinateSystem());
					_edtInsert.KeepSet = false;
					_edtInsert.SetsListCycled = false;
					_edtInsert.ObjsID = new int[]{wrdrb};
					_edtInsert.Copy = false;
					
					fo.FurUtil.setObjectVisibility((bCAD4.bCAD) _ctxt, _edtInsert.ObjsID, false);
					
					_edtInsert.CoordinateSystemUser = new drarebex.geom.g3D.TformExt();
					DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
			else
			{
				// Retry tells the caller an object was replaced. Unless the vertex check returns
				// 1, the data lists the ids of its parts, after the three leading doubles read in
				// butFrom. Those parts are deleted, and the base point is taken from the find
				// dialog, less d in z.
				DialogResult = System.Windows.Forms.DialogResult.Retry;
				if (bCAD4.bCAD.chkObjectVertices(fForm.objID[objPos], DrawWardroabeCupe.WCUPE_VERT) != 1)
				{
					// delete old wardroabe cupe
					global::SupportClass.MemoryStream ms2 = new global::SupportClass.MemoryStream(bCAD4.bCAD.getObjectData(fForm.objID[objPos], DrawWardroabeCupe.WCUPE_GUID));
					ms2.Seek(24, System.IO.SeekOrigin.Begin);
					System.Int32 scrCount = ms2.ReadInt();
					for (System.Int32 i = 0; i < scrCount; i++)
						bCAD4.bCAD.deleteObject(ms2.ReadInt());
					
					fo.FurUtil.copy_vect(bp, fForm.bp, 0, 0);
					bp[2] -= d;
				}
				else
				{
					// Otherwise the object's stored vertex gives the base point, and the whole
					// object is deleted.
					bp = bCAD4.bCAD.getObjectVertices(fForm.objID[objPos], DrawWardroabeCupe.WCUPE_VERT);
					bCAD4.bCAD.deleteObject(fForm.objID[objPos]);
				}
				
				cDrawWardroabe.setWardroabeCupe(wCupe);
				wrdrb = cDrawWardroabe.createWardroabeCupe(bp);
				
				bCAD4.bCAD.deleteObject(selBox);
				bCAD4.bCAD.fixState(0);
				
				int[] temporaryArray2 = new int[]{ wrdrb };
				// The new object is rotated about bp by the model's angle, converted from degrees:
				// 90 gives π/2.
				bCAD4.bCAD.rotate(temporaryArray2, false, bp, 0, System.Math.PI * wCupe.rotateAngle / 180, 0);
				
				bp[0] = bp[1] = bp[2] = 0;
			}
			// The new object becomes the marked selection, so a later pick starts from it.
			selBox = wrdrb;
			bCAD4.bCAD.objectMark(selBox);
			
			Close();
		}
		
		protected override void  OnActivated(System.EventArgs e)
		{
			base.OnActivated(e);
			// Focus can only be set once the form is active, so the first activation moves it to
			// the size page.
			if (_firstTime)
			{
				_sizeMain.Focus();
				_firstTime = false;
			}
		}
		
		/// <summary>
		/// Builds the buttons, tooltip and dialogs, wires each button to its handler and applies
		/// layout from the form's resources.
		/// </summary>
		private void  InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WardrobeCupe_Form));
			this.breakLine1 = new BreakLine();
			this.butBack = new System.Windows.Forms.Button();
			this.butNext = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butSave = new System.Windows.Forms.Button();
			this.butOpen = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butOption = new System.Windows.Forms.Button();
			this.butFrom = new System.Windows.Forms.Button();
			this.butPreview = new System.Windows.Forms.Button();
			this.butInsert = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.breakLine1.Font = null;
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			// 
			// butBack
			// 
			this.butBack.AccessibleDescription = null;
			this.butBack.AccessibleName = null;
			resources.ApplyResources(this.butBack, "butBack");
			this.butBack.BackgroundImage = null;
			this.butBack.Font = null;
			this.butBack.Name = "butBack";
			this.toolTip.SetToolTip(this.butBack, resources.GetString("butBack.ToolTip"));
			this.butBack.Click += new System.EventHandler(this.butBack_click);
			// 
			// butNext
			// 
			this.butNext.AccessibleDescription = null;
			this.butNext.AccessibleName = null;
			resources.ApplyResources(this.butNext, "butNext");
			this.butNext.BackgroundImage = null;
			this.butNext.Name = "butNext";
			this.toolTip.SetToolTip(this.butNext, resources.GetString("butNext.ToolTip"));
			this.butNext.Click += new System.EventHandler(this.butNext_click);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 10000;
			this.toolTip.InitialDelay = 100;
			this.toolTip.ReshowDelay = 100;
			// 
			// butSave
			// 
			this.butSave.AccessibleDescription = null;
			this.butSave.AccessibleName = null;
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.BackgroundImage = null;
			this.butSave.Font = null;
			this.butSave.Image = global::wardrobe_cupe.Properties.Resources.Save_16x16;
			this.butSave.Name = "butSave";
			this.toolTip.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
			this.butSave.Click += new System.EventHandler(this.butSave_click);
			// 
			// butOpen
			// 
			this.butOpen.AccessibleDescription = null;
			this.butOpen.AccessibleName = null;
			resources.ApplyResources(this.butOpen, "butOpen");
			this.butOpen.BackgroundImage = null;
			this.butOpen.Font = null;
			this.butOpen.Image = global::wardrobe_cupe.Properties.Resources.Open_16x16;
			this.butOpen.Name = "butOpen";
			this.toolTip.SetToolTip(this.butOpen, resources.GetString("butOpen.ToolTip"));
			this.butOpen.Click += new System.EventHandler(this.butOpen_click);
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.butExit.Font = null;
			this.butExit.Image = global::wardrobe_cupe.Properties.Resources.Exit_16x16;
			this.butExit.Name = "butExit";
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			// 
			// butOption
			// 
			this.butOption.AccessibleDescription = null;
			this.butOption.AccessibleName = null;
			resources.ApplyResources(this.butOption, "butOption");
			this.butOption.BackgroundImage = null;
			this.butOption.Font = null;
			this.butOption.Image = global::wardrobe_cupe.Properties.Resources.Settings_16x16;
			this.butOption.Name = "butOption";
			this.toolTip.SetToolTip(this.butOption, resources.GetString("butOption.ToolTip"));
			this.butOption.Click += new System.EventHandler(this.butOption_click);
			// 
			// butFrom
			// 
			this.butFrom.AccessibleDescription = null;
			this.butFrom.AccessibleName = null;
			resources.ApplyResources(this.butFrom, "butFrom");
			this.butFrom.BackgroundImage = null;
			this.butFrom.Font = null;
			this.butFrom.Image = global::wardrobe_cupe.Properties.Resources.from_bCAD;
			this.butFrom.Name = "butFrom";
			this.toolTip.SetToolTip(this.butFrom, resources.GetString("butFrom.ToolTip"));
			this.butFrom.Click += new System.EventHandler(this.butFrom_click);
			// 
			// butPreview
			// 
			this.butPreview.AccessibleDescription = null;
			this.butPreview.AccessibleName = null;
			resources.ApplyResources(this.butPreview, "butPreview");
			this.butPreview.BackgroundImage = null;
			this.butPreview.Font = null;
			this.butPreview.Image = global::wardrobe_cupe.Properties.Resources.Search_16x16;
			this.butPreview.Name = "butPreview";
			this.toolTip.SetToolTip(this.butPreview, resources.GetString("butPreview.ToolTip"));
			this.butPreview.Click += new System.EventHandler(this.butPreview_click);
			// 
			// butInsert
			// 
			this.butInsert.AccessibleDescription = null;
			this.butInsert.AccessibleName = null;
			resources.ApplyResources(this.butInsert, "butInsert");
			this.butInsert.BackgroundImage = null;
			this.butInsert.Name = "butInsert";
			this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
			this.butInsert.Click += new System.EventHandler(this.butInsert_click);
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "wcu";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// WardrobeCupe_Form
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.butInsert);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butOpen);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butOption);
			this.Controls.Add(this.butFrom);
			this.Controls.Add(this.butPreview);
			this.Controls.Add(this.butNext);
			this.Controls.Add(this.butBack);
			this.Controls.Add(this.breakLine1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WardrobeCupe_Form";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		[System.Reflection.Obfuscation(Exclude = true)]
		internal BreakLine breakLine1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butBack;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butNext;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butPreview;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butFrom;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolTip toolTip;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOption;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butExit;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOpen;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butSave;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.OpenFileDialog openFileDialog;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.SaveFileDialog saveFileDialog;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butInsert;
		/// <summary>
		/// Holds the tooltip and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
	}
}
