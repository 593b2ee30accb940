/*
 * Builds the summary report window for the current bCAD model, with one tab and one list view per
 * kind of data: parts, board, roll and edge materials, bindings, furniture, profiles and profile
 * material. The constructor runs in a fixed order. It restores the window size, takes the output
 * parameters from a ParamForm and sets captions and column headers from those parameters. It then
 * picks the visible tabs, reads the material, contour and binding libraries from the data bank,
 * and fills the tabs behind a progress dialog. saveParam is the shared state: its flags choose
 * which tabs appear, and its column indices place each header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Сводная таблица главного окна.
	/// </summary>
	public partial class FurReport_MainForm : Form
	{
        /// <summary>
        /// Application-type codes passed in as appType; the constructor compares only against
        /// APP_SALON, to switch the window into salon mode.
        /// </summary>
        public const int APP_COMMON = 1;
        public const int APP_SALON = 3;
        private const string NBSP = "&nbsp";

        /// <summary>
        /// Plain accessor over m_state with no checks.
        /// </summary>
        public MainFormState State
        {
            get
            {
                return m_state;
            }
            set
            {
                m_state = value;
            }
        }

        /// <summary>
        /// The setter replaces the list reference as given, so the constructor's empty list is lost
        /// once a caller assigns another list.
        /// </summary>
        public List<int> ObjSelected
        {
            get
            {
                return _objSelected;
            }
            set
            {
                _objSelected = value;
            }
        }

		/// <summary>
		/// Конструктор.
		/// </summary>
        public FurReport_MainForm(CyteRel.bCAD4.bCADEditor ctxt, int objType, int appType, 
            bool disassembly, bool processing)
        {
            // Stays true until the last line of the constructor, so the window counts as
            // initializing while the change handlers below are called directly.
            _init = true;
            //
            // The InitializeComponent() call is required for Windows Forms
            // designer support.
            //
            InitializeComponent();
            // Created after InitializeComponent, so ObjSelected is never null during construction.
            _objSelected = new List<int>();

            m_modelName = CyteRel.bCAD4.bCAD.getModelName(false);
            _processing = processing;
            m_appType = appType;
            // Salon mode holds only when appType equals APP_SALON, so an appType of 1 (APP_COMMON)
            // or any other value gives the normal report.
            _salonMode = (appType == APP_SALON);

            _ctxt = ctxt;

            m_objectType = objType;
            m_disassemblyBnd = disassembly;

            // The parameter form must exist before saveParam is taken from its _data. setLanguage
            // builds headers from saveParam's column indices, and init picks tabs from saveParam's
            // flags, so both must run after this assignment.
            saveParamForm = new ParamForm(m_appType, APP_NAME);

            // прочитать размер окна
            readINI();
            // параметры вывода
            saveParam = saveParamForm._data;

            // Sets the window and menu captions and, at its end, builds every header array from
            // saveParam.
            setLanguage();

            // Sets up the tab pages, the image folder and the filter check boxes before any
            // library data is read.
            init();

            // The dialog stays open while the libraries are read and the tabs are filled. The
            // finally block closes it whether or not that work throws.
            drarebex.ui.ProgressDlg progress = new drarebex.ui.ProgressDlg(foStrings.ID_WAIT);
            progress.Show();
            try
            {
                // Считывание данных о материалах
                initMaterialData();
                // Tab filling runs in the same try block, after the library data has been read.
                fillTabs();
                // Salon mode opens on the furniture tab; otherwise the window opens on the parts
                // tab.
                if (_salonMode)
                {
                    tabCtrl.SelectedTab = tabPageFur;
                }
                else
                {
                    tabCtrl.SelectedTab = tabPageDet;
                }
            }
            catch (System.Exception exc)
            {
                // A failure is written to the error trace and the editor's tool is stopped, but
                // construction continues with the settings below.
                drarebex.sys.baseDir.traceErrorMessage("FurReport_MainForm::", exc);
                ctxt.StopTool();
            }
            finally
            {
                progress.Close();
            }
            // Fills the saved-set combo and, because this is the first call, restores the stored
            // selection.
            updateSavedSets(true);
            char sep = drarebex.sys.reg.readExcelSeparatorChar();
            // The delimiter box is checked only when the stored Excel separator character is a
            // comma. The handler is then called directly to apply that state.
            chkExcelDelimeter.Checked = (sep == ',');
            OnExcelDelimeter(null, EventArgs.Empty);
            string sep_thousandths = drarebex.sys.reg.readExcelThousandsSeparator();
            // Any non-empty stored thousands separator checks the box. An empty string leaves it
            // unchecked.
            chkExcelSeparator.Checked = sep_thousandths.Length > 0;
            OnThousandsSeparator(null, EventArgs.Empty);
            // Called once with a null sender, so the current tab's state is applied before
            // initialization ends.
            OnIndexChanged(null, EventArgs.Empty);

            _init = false;
        }


        /// <summary>
        /// Public entry point that refills the tabs from the model without rebuilding headers or
        /// the tab set.
        /// </summary>
        public void OnUpdateTabs()
        {
            fillTabs();
        }

        /// <summary>
        /// The combo always lists the built-in set first, then each saved set's header in order.
        /// Combo index i above 0 therefore matches _savedSets[i - 1]; with two saved sets the combo
        /// holds three items.
        /// </summary>
        private void updateSavedSets(bool first)
        {
            // BeginUpdate and EndUpdate keep the combo from redrawing once for each added item.
            cmbSavedMain.BeginUpdate();

            cmbSavedMain.Items.Clear();
            string embeded = FurReportSettings.Default.EmbeddedName;
            // A null or empty configured name falls back to the default caption for the built-in
            // set.
            if (string.IsNullOrEmpty(embeded))
            {
                embeded = Strings.IDS_EMBEDDED;
            }
            cmbSavedMain.Items.Add(embeded);
            for (int i = 0; i < saveParamForm._savedSets.Count; ++i)
            {
                cmbSavedMain.Items.Add(saveParamForm._savedSets[i]._header);
            }

            cmbSavedMain.EndUpdate();

            if (first) // первый запуск
            {
                // The stored index is used only on the first call, and only when it is below the
                // item count. With three items, a stored 5 becomes 0, the built-in set.
                int index = FurReportSettings.Default.SelectedSet;
                if (index >= cmbSavedMain.Items.Count)
                {
                    index = 0;
                }
                cmbSavedMain.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Смена сохраненного набора параметров вывода.
        /// </summary>
        private void OnSavedChanged(object sender, EventArgs e)
        {
            int index = cmbSavedMain.SelectedIndex;
            // Mirrors the selection into the parameter form's own combo, so both forms point at
            // the same set.
            saveParamForm.cmbSaved.SelectedIndex = index;
            // Index 0 is the built-in set, whose values are read again from the settings file
            // before use.
            if (index == 0)
            {
                saveParamForm.readINI();
            }
            // From here saveParam is a new ParamFormData built from getParam(), not the _data
            // object taken in the constructor.
            saveParam = new ParamFormData(saveParamForm.getParam());
            saveParamForm.setControlVeiw(false);
            saveParamForm.setParam(saveParamForm._data);
            TabPage page = tabCtrl.SelectedTab;
            // Redraws only the currently selected page with the newly chosen parameters.
            updateData(page);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, then lets the
            // base Form release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        //------------------------------------------------------------------------------------
		/// <summary>
		/// Считывание данных о материалах из папки библиотек
		/// </summary>
        private void initMaterialData()
        {
            // Builds paths by appending folder and file names to the data bank directory. The
            // profile list file is "Profile", then the language string from getLangStr, then
            // ".dat".
            string baseDir = drarebex.sys.baseDir.getDataBankDir();
            string matDir = baseDir + "material\\";
            string binDir = baseDir + "block\\";
            string fProfSecList = matDir + "Profile" + fo.util.Utils.getLangStr() + ".dat";

            // Считать данные о материалах и обвязке
            fo.material.ListMat mat = new fo.material.ListMat();
            fo.material.ListMat plane = new fo.material.ListMat();
            fo.material.ListMat currency = new fo.material.ListMat();
            fo.material.ListMat oper = new fo.material.ListMat();
            fo.material.ListMat profile = new fo.material.ListMat();

            // The root and its first eight child nodes are renamed with localized captions, so the
            // tree returned here must have at least eight children.
            m_materialTree = fo.material.MaterialUtil.initMaterialTreeNode();
            m_materialTree.Data.Name = foStrings.ID_MAT_BANK;
            m_materialTree.getNode(0).Data.Name = foStrings.ID_BOARD_MAT;
            m_materialTree.getNode(1).Data.Name = foStrings.ID_PLANE_MAT1;
            m_materialTree.getNode(2).Data.Name = foStrings.ID_EDGE_MAT;
            m_materialTree.getNode(3).Data.Name = foStrings.ID_PROFILE_MAT;
            m_materialTree.getNode(4).Data.Name = foStrings.ID_PROFILE_COVER_MAT;
            m_materialTree.getNode(5).Data.Name = foStrings.ID_ASSORTMENT;
            m_materialTree.getNode(6).Data.Name = foStrings.ID_ACCESSORY_MAT;
            m_materialTree.getNode(7).Data.Name = foStrings.ID_SALON_MAT;

            // The contour tree comes from the language-specific profile file. Its first node is
            // set as the static SectionTree before readMaterialData is called.
            m_contourTree = ContBase.ContUtil.readContourTree(
                fProfSecList, "SECTION_CAP",
                "PATH_CAP", "MILLING_CAP");
            fo.material.ReadWriteMaterial.SectionTree = m_contourTree.getNode(0);

            fo.material.ReadWriteMaterial.readMaterialData(matDir, mat,
                profile, plane, currency, oper, m_materialTree);

            // Считать данные об обвязках
            fo.material.ListMat sysList = new fo.material.ListMat();
            // Empty binding trees with fixed root names, filled in place by readBindingData.
            m_aTree = new fo.bnd.BindingTreeNode("aTree");
            m_cTree = new fo.bnd.BindingTreeNode("cTree");
            fo.bnd.ReadWriteBinding.readBindingData(binDir, plane, currency,
                sysList, oper, m_aTree, m_cTree);

            // Считать данные о простой обвязке
            SimpleBnd.ReadWriteSmpBinding smpBinding =
                new SimpleBnd.ReadWriteSmpBinding(baseDir + "Binding.dat");
            SimpleBnd.ReadWriteSmpBinding.Currency = currency;
            SimpleBnd.ReadWriteSmpBinding.OperationList = oper;
            m_binding = smpBinding.readBinding();
            // A null result is replaced by an empty Binding, so m_binding is never null after this
            // method returns.
            if (m_binding == null)
                m_binding = new SimpleBnd.Binding();
        }



		/// <summary>
		/// Вывод всех листов
		/// </summary>
		private void OnVisiblePages()
		{
			// Removes every tab and adds back only those whose save flag is set, always in the
			// same fixed order. Each added page's Tag holds its list view, so code can get the
			// list from the selected tab.
			tabCtrl.TabPages.Clear();

			if(saveParam.saveKorp)
			{
				tabPageDet.Tag = listViewDet;
				tabCtrl.TabPages.Add(tabPageDet);
			}
			if( saveParam.saveMaterial)
			{
				tabPageMat.Tag = listViewMat;
				tabCtrl.TabPages.Add(tabPageMat);
			}
			if(saveParam.savePlane)
			{
				tabPagePlane.Tag = listViewPlane;
				tabCtrl.TabPages.Add(tabPagePlane);
			}
			if(saveParam.saveEdge)
			{
				tabPageEdge.Tag = listViewEdge;
				tabCtrl.TabPages.Add(tabPageEdge);
			}
			if(saveParam.saveBinding)
			{
				tabPageKrep.Tag = listViewKrep;
				tabCtrl.TabPages.Add(tabPageKrep);
			}
            if (saveParam.saveFurniture)
            {
                tabPageFur.Tag = listViewFur;
                tabCtrl.TabPages.Add(tabPageFur);
            }
            if (saveParam.saveProfile)
            {
                tabPageProf.Tag = listViewProf;
                tabCtrl.TabPages.Add(tabPageProf);
            }
            if (saveParam.saveProfileMat)
            {
                tabPageProfMat.Tag = listViewProfMat;
                tabCtrl.TabPages.Add(tabPageProfMat);
            }
			// If no flag is set, no tab remains and no selection or index-change handling takes
			// place.
			if(tabCtrl.TabPages.Count > 0)
			{
				// Selects the first visible tab and calls the index-change handler directly.
				tabCtrl.SelectedTab = tabCtrl.TabPages[0];
				OnIndexChanged(null, EventArgs.Empty);
			}
		}


        /// <summary> Инициализация начальных данных.</summary>
		private void init()
		{		
			// Folder of binding images under the applet directory's templates.
			CONSTIMGDIR = CyteRel.bCAD4.bCAD.getAppletDir() + "templates\\bnd\\";

			// The add-binding and value forms start as null at this point.
			m_addBndForm = null;
            m_valForm = null;

			// Depends on saveParam already being assigned, since every tab's visibility comes from
			// its flags.
			OnVisiblePages();
            
            // Salon mode hides the Access and DBF export buttons.
            if (_salonMode)
            {
                btnAccess.Visible = false;
                butDBF.Visible = false;
            }
            m_projectName = CyteRel.bCAD4.bCAD.getModelName(false);
             
            // разделять ли корпусные детали и фурнитуру по группам
            m_splitGrp = drarebex.sys.reg.getIgnoreGroupFlag();

            // The check boxes start from a new PanelFilter's defaults. The drilling value is cast
            // to CheckState, so 0, 1 and 2 map to Unchecked, Checked and Indeterminate.
            chkSimpleBoard.Checked = _filter._useSimpleBoards;
            chkFigBoard.Checked = _filter._useFigureBoards;
            chkBentBoard.Checked = _filter._useBentBoards;

            chkDrilling.CheckState = (CheckState)_filter._drillingState;
            chkMilling.Checked = _filter._useMilling;
            chkSawCut.Checked = _filter._useSawCut;
            chkHoles.Checked = _filter._useHoles;

            chkProcessedEdges.Checked = _filter._useEdges;

            // Each handler is called directly with a null sender to apply the initial check
            // states.
            OnHoles(null, EventArgs.Empty);
            OnSawCut(null, EventArgs.Empty);
            OnMilling(null, EventArgs.Empty);
            OnDrilling(null, EventArgs.Empty);
            OnEdges(null, EventArgs.Empty);
		}


		/// <summary>
		/// Установка заголовков для списков.
		/// </summary>
        private void FillHeaders()
        {
            // Each header method fills a fixed-size array in which the slot index is the column
            // index taken from saveParam. Reordering columns in the parameters therefore reorders
            // the headers. Every index must be in range and distinct: an out-of-range index
            // throws, and a duplicate overwrites a title and leaves another slot null.
            BoardHeader();
            BoardMatHeader();
			PlaneMatHeader();
			EdgeMatHeader();
            BndHeader();
            FurHeader();
            ProfileHeader();
            ProfMatHeader();
        }

        /// <summary>
        /// Подготовка заголовков колонок для таблицы Фурнитура.
        /// </summary>
        private void FurHeader()
        {
            // Five furniture columns. For example, name index 0 and code index 1 give a header
            // that starts with the title caption and then the code caption.
            _furHeader = new string[5];
            _furHeader[saveParam.furnitureNameIndex] = foStrings.ID_TITLE;
            _furHeader[saveParam.furnitureCodeIndex] = foStrings.ID_CODE;
            _furHeader[saveParam.furnitureCountIndex] = foStrings.ID_COUNT;
            _furHeader[saveParam.furnitureProduserIndex] = foStrings.ID_PRODUCER;
            _furHeader[saveParam.furnitureCommentIndex] = foStrings.ID_COMMENT;
        }

        /// <summary>
		/// Подготовка заголовков колонок для таблицы Обвязка.
		/// </summary>
		private void BndHeader()
		{
			// Five binding columns, placed by the binding*Index values in the same way as the
			// furniture header.
			m_bndHeader = new string[5];
			m_bndHeader[saveParam.bindingNameIndex] = foStrings.ID_TITLE;
			m_bndHeader[saveParam.bindingCodeIndex] = foStrings.ID_CODE;
			m_bndHeader[saveParam.bindingCountIndex] = foStrings.ID_COUNT;
			m_bndHeader[saveParam.bindingProduserIndex] = foStrings.ID_PRODUCER;
			m_bndHeader[saveParam.bindingCommentIndex] = foStrings.ID_COMMENT;;
		}

        /// <summary>
		/// Подготовка заголовков колонок для таблицы Профильный материал.
		/// </summary>
		private void ProfMatHeader()
		{
			// Seven profile-material columns, including weight and contour.
			m_profMatHeader = new string[7];
			m_profMatHeader[saveParam.profileMatNameIndex] = foStrings.ID_TITLE;
			m_profMatHeader[saveParam.profileMatCodeIndex] = foStrings.ID_CODE;
			m_profMatHeader[saveParam.profileMatLenIndex] = foStrings.ID_LENGTH;
			m_profMatHeader[saveParam.profileMatProduserIndex] = foStrings.ID_PRODUCER;
            m_profMatHeader[saveParam.profileMatCommentIndex] = foStrings.ID_COMMENT;
            m_profMatHeader[saveParam.profileMatWeightIndex] = foStrings.ID_WEIGHT;
            m_profMatHeader[saveParam.profileMatContourIndex] = foStrings.ID_REPORT_CONTOUR;
		}

		/// <summary>
		/// Подготовка заголовков колонок для таблицы обрешетки.
		/// </summary>
		private void ProfileHeader()
		{
			// Fifteen slots for the fifteen profile columns assigned below.
			m_profileHeader = new string[15];

			m_profileHeader[saveParam.profNameIndex] = foStrings.ID_TITLE;
			m_profileHeader[saveParam.profCodeIndex] = foStrings.ID_CODE;
			m_profileHeader[saveParam.profSectionIndex] = foStrings.ID_PROF_SEC;
			m_profileHeader[saveParam.profPathIndex] = foStrings.ID_PROF_PATH;
			m_profileHeader[saveParam.profLenIndex] = foStrings.ID_LENGTH_MM;
			m_profileHeader[saveParam.profCountIndex] = foStrings.ID_COUNT;
			m_profileHeader[saveParam.profTypeIndex] = foStrings.ID_PROF_TYPE;
			m_profileHeader[saveParam.profTemplateIndex] = foStrings.ID_TEMPLATE;
			m_profileHeader[saveParam.profAngIndexA] = foStrings.ID_S_ANG;
			m_profileHeader[saveParam.profAngIndexB] = foStrings.ID_E_ANG;
			m_profileHeader[saveParam.profAssortmentIndex] = foStrings.ID_ASSORTMENT;
			m_profileHeader[saveParam.profMaterialIndex] = foStrings.ID_MAT;
			m_profileHeader[saveParam.profMatCoverIndex] = foStrings.ID_COVER;
			m_profileHeader[saveParam.profWeightIndex] = foStrings.ID_WEIGHT;
			m_profileHeader[saveParam.profCommentIndex] = foStrings.ID_COMMENT;
		}

		/// <summary>
		/// Подготовка заголовков колонок для таблицы кромок.
		/// </summary>
		private void EdgeMatHeader()
		{
			// Seven edge columns. The width header joins the width caption, a space, the
			// millimetre caption and a period.
			m_edgeMatHeader = new string[7];
			m_edgeMatHeader[saveParam.edgeNameIndex] = foStrings.ID_MAT;
			m_edgeMatHeader[saveParam.edgeCodeIndex] = foStrings.ID_CODE;
			m_edgeMatHeader[saveParam.edgeWidthIndex] = foStrings.ID_WIDTH +" "+ foStrings.ID_MM+".";
			m_edgeMatHeader[saveParam.edgeLengthIndex] = foStrings.ID_LENGTH;
			m_edgeMatHeader[saveParam.edgeThicknessIndex] = foStrings.ID_THICKNESS_MM;
			m_edgeMatHeader[saveParam.edgeProduserIndex] = foStrings.ID_PRODUCER;
			m_edgeMatHeader[saveParam.edgeCommentIndex] = foStrings.ID_COMMENT;
		}

		/// <summary>
		/// Подготовка заголовков колонок для таблицы плитных материалов.
		/// </summary>
		private void BoardMatHeader()
		{
			// Eight board-material columns, the only material table with a unit column.
			m_boardMatHeader = new string[8];
			m_boardMatHeader[saveParam.matNameIndex] = foStrings.ID_MAT;
			m_boardMatHeader[saveParam.matCodeIndex] = foStrings.ID_CODE;
			m_boardMatHeader[saveParam.matThickIndex] = foStrings.ID_THICKNESS_MM;
			m_boardMatHeader[saveParam.matSquareIndex] = foStrings.ID_EXP;
			m_boardMatHeader[saveParam.matProduserIndex] = foStrings.ID_PRODUCER;
			m_boardMatHeader[saveParam.matCommentIndex] = foStrings.ID_COMMENT;
			m_boardMatHeader[saveParam.matWeightIndex] = foStrings.ID_WEIGHT;
			m_boardMatHeader[saveParam.matUnitIndex] = foStrings.ID_MESUNIT;
		}

		/// <summary>
		/// Подготовка заголовков колонок для таблицы рулонных материалов.
		/// </summary>
		private void PlaneMatHeader()
		{
			// Seven roll-material columns, the same as the board table but without the unit
			// column.
			m_planeMatHeader = new string[7];
			m_planeMatHeader[saveParam.planeNameIndex] = foStrings.ID_MAT;
			m_planeMatHeader[saveParam.planeCodeIndex] = foStrings.ID_CODE;
			m_planeMatHeader[saveParam.planeThickIndex] = foStrings.ID_THICKNESS_MM;
			m_planeMatHeader[saveParam.planeSquareIndex] = foStrings.ID_EXP;
			m_planeMatHeader[saveParam.planeProduserIndex] = foStrings.ID_PRODUCER;
			m_planeMatHeader[saveParam.planeCommentIndex] = foStrings.ID_COMMENT;
			m_planeMatHeader[saveParam.planeWeightIndex] = foStrings.ID_WEIGHT;
		}

		/// <summary>
		/// Подготовка заголовков колонок для таблицы Детали.
		/// </summary>
		private void BoardHeader()
		{
            // Twenty slots, one for each parts column assigned below, including the four edge
            // columns at the end.
            int max = 20;
            _boardHeader = new string[max];
            _boardHeader[saveParam.korpNameIndex] = foStrings.ID_TITLE;
            _boardHeader[saveParam.korpCodeIndex] = foStrings.ID_CODE;
            _boardHeader[saveParam.korpDimIndexA] = foStrings.ID_SIZE_A;
            _boardHeader[saveParam.korpDimIndexB] = foStrings.ID_SIZE_B;
            _boardHeader[saveParam.korpDimCoreIndexA] = foStrings.ID_SIZE_A_BILLET;
            _boardHeader[saveParam.korpDimCoreIndexB] = foStrings.ID_SIZE_B_BILLET;
            _boardHeader[saveParam.korpCountIndex] = foStrings.ID_COUNT;
            _boardHeader[saveParam.korpDimTIndex] = foStrings.ID_THICKNESS_MM;
            _boardHeader[saveParam.korpSquareIndex] = foStrings.ID_SQUARE;
            _boardHeader[saveParam.korpEdgeIndex] = foStrings.ID_EDGES;
            _boardHeader[saveParam.korpMaterialCoreIndex] = foStrings.ID_MAT_CORE;
            _boardHeader[saveParam.korpMaterialFaceIndex] = foStrings.ID_MAT_FACE;
            _boardHeader[saveParam.korpMaterialBackIndex] = foStrings.ID_MAT_BACK;
            _boardHeader[saveParam.korpTextureIndex] = foStrings.ID_TEXTURE;
            _boardHeader[saveParam.korpWeightIndex] = foStrings.ID_WEIGHT;
            _boardHeader[saveParam.korpCommentIndex] = foStrings.ID_COMMENT;
            _boardHeader[saveParam.korpLETIndex] = foStrings.ReportLET;
            _boardHeader[saveParam.korpRETIndex] = foStrings.ReportRET;
            _boardHeader[saveParam.korpTETIndex] = foStrings.ReportTET;
            _boardHeader[saveParam.korpBETIndex] = foStrings.ReportBET;
		}

		/// <summary>
		/// Установка надписей.
		/// </summary>
		private void setLanguage()
		{
            if(_salonMode)
            {
                // _thisText keeps the base window caption alongside Text.
                _thisText = Text = foStrings.ID_SALON_CAP;
            }
            else
            {
                _thisText = Text = foStrings.ID_REP_KORP_FUR;
            }
			mnuName.Text = foStrings.ID_RENAME;
			mnuSelect.Text = foStrings.ID_SELECT;
			mnuDeselect.Text = foStrings.ID_DESELECT;
			mnuCode.Text = foStrings.ID_CHANGE_CODE;
			mnuSend.Text = foStrings.ID_TO_BCAD;
			mnuEditPanel.Text = foStrings.ID_EDIT_PANEL;
			mnuPanelBinding.Text = foStrings.IDS_PANEL_BINDING;
			mnuShow.Text = foStrings.ID_SHOW;
            mnuShowFur.Text = foStrings.ID_SHOW;
            mnuSelectFur.Text = foStrings.ID_SELECT;
            mnuDeselectFur.Text = foStrings.ID_DESELECT;
            mnuAdd.Text = foStrings.ID_ADD;
            mnuAddFur.Text = foStrings.ID_ADD;
			mnuCount.Text = foStrings.ID_CHANGE_QUANTITY;
            mnuRename.Text = foStrings.ID_RENAME;
            mnuDelete.Text = foStrings.ID_DEL_ITEM;
            menuItemShow.Text = foStrings.ID_SHOW;
            menuItemMark.Text = foStrings.ID_SELECT;
            menuItemUnMark.Text = foStrings.ID_DESELECT;
            mnuFurAnother.Text = foStrings.ID_ANOTHER_FUR;
            mnuFurFromBank.Text = foStrings.ID_FROMBANK_FUR;

			// Headers are built here, so saveParam must already hold its column indices when
			// setLanguage is called.
			FillHeaders();
		}

        /// <summary>
        /// Сохранение размера окна.
        /// </summary>
        private void writeWindowSize()
        {
            // Saves the size at once to the user settings that readINI reads at construction.
            FurReportSettings.Default.WinHeight = Height;
            FurReportSettings.Default.WinWidth = Width;
            FurReportSettings.Default.Save();
        }

        /// <summary>
        /// Чтение размера окна.
        /// </summary>
        private void readINI()
        {
            Height = FurReportSettings.Default.WinHeight;
            Width = FurReportSettings.Default.WinWidth;
        }

        /// <summary>
        /// Фильтр деталей для замены материалов.
        /// </summary>
        private PanelFilter _filter = new PanelFilter();
        /// <summary>
        /// Field initializers run before the constructor body, so these localized strings are
        /// captured when the instance is created.
        /// </summary>
        string PIECE = foStrings.ID_PIECE;
        string CONFIRMATION_DEL = foStrings.ID_CONFIRMATION_DEL;

        string _name = "name";
        string _code = "code";

        /// <summary>
        /// A default placeholder; the constructor replaces it with the parameter form's data before
        /// any header or tab uses it.
        /// </summary>
        private ParamFormData saveParam = new ParamFormData();
		/// <summary>
		/// Stays -1 until the constructor stores the caller's value.
		/// </summary>
		private int m_appType = -1;
		private int m_objectType = -1;
		private List<int> _objSelected;

		private MainFormState m_state;

		//  Путь к папке с изображениями для обвязок.
		private string CONSTIMGDIR;
		/// <summary>
		/// Имя проекта
		/// </summary>
		private string m_projectName = String.Empty;
		/// <summary>
		/// The editor passed to the constructor; its StopTool is called if loading the report data
		/// fails.
		/// </summary>
		private CyteRel.bCAD4.bCADEditor _ctxt;
        private List<string> hidden_layers = new List<string>();
		/// <summary>
		/// Заголовок окна.
		/// </summary>
		string _thisText = String.Empty;
		/// <summary>
		/// Признак того, выделять или нет объект форме кода.
		/// </summary>
		bool code_ch = false;

		/// <summary>
		/// Заголовки для панели деталей.
		/// </summary>
		string[] _boardHeader;

		/// <summary>
		/// Заголовки для панели плитных материалов.
		/// </summary>
		string[] m_boardMatHeader;

		/// <summary>
		/// Заголовки для панели рулонных материалов.
		/// </summary>
		string[] m_planeMatHeader;

		/// <summary>
		/// Заголовки для панели кромок.
		/// </summary>
		string[] m_edgeMatHeader;
		
        /// <summary>
        /// Заголовки для панели профилей.
        /// </summary>
        string[] m_profileHeader;

        /// <summary>
        /// Заголовки для панели фурнитура.
        /// </summary>
        string[] _furHeader;


		/// <summary>
		/// Заголовки для панели обвязок из профилей.
		/// </summary>
		string[] m_profMatHeader;

		/// <summary>
		/// Заголовки для панели обвязки.
		/// </summary>
		string[] m_bndHeader;

        /// <summary>
        /// Ссылка на форму параметров при выводе данных.
        /// </summary>
        ParamForm saveParamForm;
        /// <summary>
        /// Форма добавления обвязки из базы.
        /// </summary>
		CyteRel.Plugins.Furniture.FurBnd.SelectBindingForm m_addBndForm;
		/// <summary>
		/// Форма для ввода значения.
		/// </summary>
		fo.ui.ValueForm m_valForm;
		/// <summary>
		/// Форма добавления фурнитуры из базы.
		/// </summary>
		FurReportAddAcc m_addFurForm;
		/// <summary>
		/// Item для листов деталей корпуса, 
		/// материалов, рулонных материалов и кромой.
		/// </summary>
		private FurReport.BoardItem[] m_board;
		private FurReport.MaterialItem[] m_coreMat;
		private FurReport.MaterialItem[] m_planeMat;
		private FurReport.EdgeMatItem[] m_edgeMat;
		/// <summary>
		/// Item для листов профилей.
		/// </summary>
		private FurReport.ProfileItem[] m_profile;
		/// <summary>
		/// Item для листов профильного материала
		/// </summary>
		private FurReport.ProfileMatItem[] m_profileMat;
		/// <summary>
		/// Item для листов обвязок.
		/// </summary>
		private FurReport.BindingItem[] m_bnd;
		/// <summary>
        /// Item для листа фурнитура, аксессуары.
		/// </summary>
		private FurReport.FurnitureReportItem[] _furniture;
        private FurReport.FurnitureReportItem[] _modFurniture;

        /// <summary>
        /// Item для листа аксессуары.
        /// </summary>
        private FurReport.AccessorieItem[] m_accessorie;

        /// <summary>
        /// Sort column for each list view; each starts at 0.
        /// </summary>
        private int sortCol_listViewDet;
        private int sortCol_listViewMat;
        private int sortCol_listViewPlane;
        private int sortCol_listViewEdge;
        private int sortCol_listViewKrep;
        private int sortCol_listViewFur;
        private int sortCol_listViewProf;
        private int sortCol_listViewProfMat;

        /// <summary>
        /// Sort direction for each list view; each starts at 0.
        /// </summary>
        private int sortDir_listViewDet;
        private int sortDir_listViewMat;
        private int sortDir_listViewPlane;
        private int sortDir_listViewEdge;
        private int sortDir_listViewKrep;
        private int sortDir_listViewFur;
        private int sortDir_listViewProf;
        private int sortDir_listViewProfMat;

		/// <summary>
		/// Дерево материалов.
		/// </summary>
		private fo.material.MatTreeNode m_materialTree;
		/// <summary>
		/// Дерево контуров.
		/// </summary>
		private ContBase.ContourTreeNode m_contourTree;
		/// <summary>
		/// Обвязка.
		/// </summary>
		private SimpleBnd.Binding m_binding;
		/// <summary>
		/// Filled in place by readBindingData in initMaterialData.
		/// </summary>
		private fo.bnd.BindingTreeNode m_aTree;
		private fo.bnd.BindingTreeNode m_cTree;

		private CyteRel.Plugins.Furniture.Prof.InsertProfile profForm;

        /// <summary>
        /// Taken from the constructor's disassembly argument.
        /// </summary>
        private bool m_disassemblyBnd = false;

        /// <summary>
        /// The ANSI encoding reported by bCAD, read when the form is created.
        /// </summary>
        private System.Text.Encoding _encodingAnsi = CyteRel.bCAD4.bCAD.encodingAnsi();
        private string m_modelName;
        private bool m_splitGrp;
        private bool _salonMode;

        /// <summary>
        /// One list of ints for each report sheet; each starts empty.
        /// </summary>
        private List<int> korpList = new List<int>();
        List<int> bindingList = new List<int>();
        List<int> materialList = new List<int>();
        List<int> furniturelList = new List<int>();
        List<int> edgeList = new List<int>();
        List<int> planeList = new List<int>();
        List<int> profileList = new List<int>();
        List<int> profileMaterialList = new List<int>();

        private List<int> markedID;
        /// <summary>
        /// Fixed file name in the temporary folder, so each form instance writes to the same path.
        /// </summary>
        private string _htmlname = drarebex.sys.baseDir.getTmpDir() + "report.html";

        private string[][] tableStrings;

        #region controls
        [Obfuscation(Exclude = true)]
        private System.ComponentModel.IContainer components;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageKrep;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageMat;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageDet;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabControl tabCtrl;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ContextMenu cMenu;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListView listViewMat;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListView listViewKrep;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuName;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuSelect;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuSelectFur;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuDeselect;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuDeselectFur;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtName;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtNameP;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuSend;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageFur;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListView listViewFur;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageEdge;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListView listViewEdge;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ImageList imageList;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListView listViewDet;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPagePlane;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListView listViewPlane;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem menuItem1;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuEditPanel;
        [Obfuscation(Exclude = true)]
		private System.Windows.Forms.MenuItem mnuPanelBinding;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageProf;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPageProfMat;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListView listViewProf;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListView listViewProfMat;
		internal System.Windows.Forms.ContextMenu markMenu;
		internal System.Windows.Forms.MenuItem menuItemShow;
		internal System.Windows.Forms.MenuItem menuItemMark;
		internal System.Windows.Forms.MenuItem menuItemUnMark;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem menuItem2;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuShow;
		internal System.Windows.Forms.Button btnPrint;
		internal System.Windows.Forms.Button btnAccess;
		internal System.Windows.Forms.Button btnExcel;
		internal System.Windows.Forms.Button btnSaveText;
		internal System.Windows.Forms.Button btnSaveCSV;
		internal System.Windows.Forms.Button btnParam;
		internal System.Windows.Forms.Button btnInsert;
		internal System.Windows.Forms.Button btnClose;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuCode;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ImageList imageListSort;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ContextMenu addMenu;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuAdd;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuCount;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuRename;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem menuItem6;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem menuItem7;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtBndName;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuDelete;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butDBF;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolTip toolTip;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtFurName;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuAddFur;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuFurFromBank;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuFurAnother;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.MenuItem mnuShowFur;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkDrilling;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkMilling;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkSawCut;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkHoles;
        internal System.Windows.Forms.ComboBox cmbSavedMain;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkSimpleBoard;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkFigBoard;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkBentBoard;
        private System.Windows.Forms.CheckBox chkExcelSeparator;
        private System.Windows.Forms.CheckBox chkExcelDelimeter;
        /// <summary>
        /// Taken from the constructor's processing argument.
        /// </summary>
        private bool _processing;
        private int _undoSteps;
        private System.Windows.Forms.MenuItem mnuPanelHole;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkProcessedEdges;
        private int _redoSteps;
        /// <summary>
        /// Set at the start and cleared at the end of the constructor.
        /// </summary>
        private bool _init;

		#endregion

	}
}
