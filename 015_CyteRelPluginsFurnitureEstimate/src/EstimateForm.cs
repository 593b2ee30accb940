/*
 * Builds a furniture cost estimate for the current model. It loads the material, contour and
 * fitting banks from the data-bank folder, builds object prototypes through an ObjectCreator into
 * EstimateData, and turns each assortment entry into a row for the materials table. Callers create
 * it only through the static init. init runs the private constructor (controls, saved settings,
 * paths, Excel options), then loadData, checks for a main currency, then createFurnitureObjects
 * and fillData, and returns null if a step fails. Settings are read in Default and saved in
 * writeINI, which mirror each other, and _ctxt, _disassembly and _objectCreator are static, so
 * they are shared by all instances.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using CyteRel.Plugins.Furniture.FurBinding;
using SimpleBnd;
using ContBase;
using drarebex.sys;
using drarebex.ui;
using drarebex.util;
using fo;
using fo.bnd;
using fo.material;
using fo.ui;
using fo.util;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.FurBnd;
using SimpleBnd;
using wordexp;

namespace CyteRel.Plugins.Furniture.Estimate
{
    public partial class EstimateForm : Form
    {
        #region Fields

        /// <summary>
        /// Static, so every instance shares it; init rebuilds it on each construction from
        /// ENTER_BIGER plus the localized "or equal" suffix.
        /// </summary>
        public static string ENTER_BIGER_OR_EQ;
        /// <summary>
        /// Filled by ReadWriteBinding.readBindingData in loadData; this list and the other ListMat
        /// banks below are created anew on each loadData call.
        /// </summary>
        private ListMat m_blockList;
        private ListMat m_visualPropList;             //список параметров материалов
        private ListMat m_textureList;                //список фактур
        private ListMat m_producerList;               //список изготовителей
        private ListMat m_currencyList;               //список валют
        private ListMat m_operationList;               //map операций
        /// <summary>
        /// loadData gives the root and the first eight children localized names, then passes the
        /// tree to ObjectCreator and SelectMatForm.
        /// </summary>
        private MatTreeNode m_materialTree;           //дерево имен материалов
        private ContourTreeNode m_contourTree;        //дерево контуров
        private BindingTreeNode m_aTree;              //дерево простой фурнитуры
        private BindingTreeNode m_cTree;              //дерево пользовательской фурнитуры
        /// <summary>
        /// Read from Binding.dat in loadData and replaced by an empty Binding when the reader
        /// returns null, so after loadData it is not null.
        /// </summary>
        private SimpleBnd.Binding m_binding;                  //данные о фурнитуре
        public string[][] tableStrings;               //таблица строк
        public MainFormState _state;
        /// <summary>
        /// Each createFurnitureObjects call replaces it with a new EstimateData, discarding earlier
        /// results.
        /// </summary>
        private EstimateData m_estData;               //заготовка данных для подсчета
        private EstMatPart[] m_estMat;                //массив данных для таблицы материалов
        private EstWork[] m_estWork;                  //массив данных для таблицы работ
        private int m_coreMaterialCount;              //количество заготовок
        private int m_faceMaterialCount;              //количество договорных материалов
        private int m_edgeMaterialCount;              //количество пог.метров кромочк
        private int m_accMaterialCount;               //количество фурнитуры
        private int m_profMaterialCount;              //количество пог. метров профиля
        private int m_profCoverMaterialCount;         //количество пог.метров профиля покрытия
        private int m_assortmentCount;                //количество ассортимента
        private int m_bindingCount;                   //количество фурнитуры
        private int m_componentryCount;               //количество комплектующих
        private int m_modCount;                       //количество модификаций
        /// <summary>
        /// fillMaterial uses its indication when an entry has no currency of its own; init gives up
        /// and returns null if it is still unset and setMainCurrency returns false.
        /// </summary>
        private CurrencyProp m_mainCurrency;          //основная валюта
        private MainCurrencyForm m_currForm;          //вызывать форму основнных валют
        private ValueForm m_valueForm;                //форма ввода значений параметров
        private bool _showProduser = false;                 //показать/скрыть столбец 'Изготовитель'
        private double m_matPercent;                  //ввод процента накидки
        private double m_matCalcPrice;                //сумма цен на использованные материалы
        private double m_matTotalPrice;               //общая сумма с накидкой
        private double m_workCalcPrice;               //сумма цен на выполненные работы
        private double m_workTotalPrice;              //общая сумма с накидкой
        private double m_totalTime;                   //общее количество норма-часов
        private double m_MinProfitability;            //минимальная рентабельность
        private double m_CurProfitability;            //текущая рентабельность
        private double m_MinProductPrice;             //прибыль при минимальной рентабельности
        private double m_CurProductPrice;             //прибыль при текущей рентабельности
        private double m_RegionalCharges;             //накладные расходы
        private int m_workItemIndex;                  //индекс выделенного элемента при удалении элемента списка работ
        private SelectBindingForm m_addBndForm;     //форма подбора нового элемента фурнитуры
        private SelectMatForm _addMatForm;            //форма подбора нового материала
        private EstimateAddWork m_addWorkForm;                //форма ввода новой работы
        /// <summary>
        /// Both stay null until Default reads them, so writeINI, which calls toRegistry on them,
        /// must only run after readINI.
        /// </summary>
        private VendorSettings m_vendor = null;                   //настройки: данные исполнителя
        private OrderSettings m_order = null;                     //настройки: данные заказчика
        private OrderForm m_of;                                   //окно ввода данных заказчика
        /// <summary>
        /// prepareControl sets this from bCAD.isDemo, so the initializer value does not last.
        /// </summary>
        private bool m_legal_bCAD = true;             //true - зарегистрированная версия bCAD v.2.1 или более поздняя
        /// <summary>
        /// prepareControl sets this to true on every call.
        /// </summary>
        private bool m_proVer = false;                //true - зарегистрированная версия Рro++/Мебель
        private ErrorProvider errorProvider;
        private ToolTip toolTip;
        private CheckBox chkExcelDelimeter;
        private CheckBox chkExcelSeparator;
        internal Button btnInsert;
        internal Button btnSettings;
        internal Button btnLoadList;
        internal Button btnCulc;
        internal Button btnMoney;
        internal Button btnAddMaterial;
        internal Button btnAddBinding;
        internal Button btnAddAssembly;
        internal Button btnAddBlock;
        internal Button btnAddOperation;
        private CheckBox chkLock;
        /// <summary>
        /// init creates it and disables btnLoadList at the same moment.
        /// </summary>
        private LoadList _loadList;
        /// <summary>
        /// When true, the constructor hides the TXT, CSV and Access export buttons.
        /// </summary>
        private bool _salon;
        /// <summary>
        /// Holds the objType passed to init as given, before getObjectCreatorVisType maps it.
        /// </summary>
        private int _objType;

        [System.Reflection.Obfuscation(Exclude = true)]
        private System.ComponentModel.IContainer components;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabControl tabCtrl;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPageMat;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPageWork;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPagePrice;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListView lVMat;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListView lVWork;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMatCalc;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblExtra;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtMatPercent;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label4;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMatTotal;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label6;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblWorkTotal;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMatCurrency;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label3;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtTotMatPrice;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblTimeUnit;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label7;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtTotTime;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label8;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtTotWorkPrice;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblWorkCurrency;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label10;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtMinProfitability;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label11;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label12;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtCurProfitability;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label13;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label14;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtMinPrice;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMinPriceCurrency;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label16;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtCurPrice;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblCurPriceCurrency;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSaveTXT;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSaveCSV;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butPrint;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butExit;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butToExcel;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtPercent;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ContextMenu contextMenu;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuCount;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuDelItem;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtRegionalCharges;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label2;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label5;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ImageList imageList;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butAccess;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butDBF;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butToWord;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label9;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtModPriceMarkup;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label15;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label17;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMatCalcCurrency;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMatTotalCurrency;

        //---START_СИНХРОННЫЙ_БЛОК----
        private string PREF_BOARD = foStrings.ID_BOARD;
        /// <summary>
        /// These are instance field initializers, so they run before the constructor body and hold
        /// the localized captions by the time loadData renames the tree nodes and binding roots.
        /// </summary>
        private string PREF_PROFILE = foStrings.ID_PROFILE_PARTS;

        private string ROOTBND = foStrings.ID_USER_BINDING;
        private string ROOTNAME = foStrings.IDS_MATERIAL_BANK;
        private string BOARDMAT = foStrings.IDS_BOARD_MAT;
        private string PLANEMAT = foStrings.ID_PLANE_MAT;
        private string EDGEMAT = foStrings.IDS_EDGE_MAT;
        private string PROFILEMAT = foStrings.IDS_BOARD_MAT;
        private string PROFILECOVER = foStrings.ID_PROFILE_COVER_MAT;
        private string ASSORTMENT = foStrings.ID_ASSORTMENT;
        private string ACCESSORYMAT = foStrings.ID_ACCESSORY_MAT;
        private string SALONMAT = foStrings.ID_SALONMAT;

        private string BINDING = foStrings.ID_BINDING;
        private string COMPONENTRY = foStrings.ID_PARTNAME_FURN;
        private string MODIFIED = foStrings.ID_MODIFIED;

        private string CSV_CAPTION = foStrings.ID_CSV_CAPTION;
        private string TXT_CAPTION = foStrings.ID_TXT_CAPTION;

        private string CSV_FILTER = foStrings.ID_CSV_DOK;
        private string TXT_FILTER = foStrings.ID_TXT_DOK;

        /// <summary>
        /// Empty until init fills them from the applet and data-bank folders; loadData builds its
        /// file names from them, so it needs init to have run first.
        /// </summary>
        private string PATH = String.Empty;
        private string PATHMAT = String.Empty;
        private string PATHBND = String.Empty;
        private string CONSTIMGDIR = String.Empty;
        //---END_СИНХРОННЫЙ_БЛОК----	

        private string _savepath = String.Empty;

        /// <summary>
        /// Stored as a multiplier. prepareControl shows it as a percentage, so 1.5 becomes (1.5 −
        /// 1) × 100 = 50. Default overwrites this initial value.
        /// </summary>
        public double m_modPriceMarkup = 1.5;                   //наценка на модифицированные изделия

        /// <summary>
        /// These display defaults are replaced by Default from EstimateSettings, and writeINI saves
        /// them back.
        /// </summary>
        private bool _showFullpath = true;                    //true - показывать полный путь к материалам, иначе только название
        private bool _showOriginalCurrency = true;            //false - показывать только основную валюту, иначе тоже показывать уставку цена, в валютах, указанных в схеме
        private bool _showCode = true;                        //false - не показывать
        private bool _showComment = true;                     //true - показывать полю 'Комментарии' в таблице материалов
        private bool _showJobUnits = true;                    //true - показывать измерение единицы работ в таблице работ
        private bool _showPricePerUnit = true;                //true - показывать цену за единицу работ
        private bool _showExtra = true;                       //true - показывать надбавку
        private bool _showProfitability = true;               //true - показывать расчетные значения рентабельности
        private bool _showLaboriousness = true;               //true - показывать трудоемкость
        /// <summary>
        /// Default sets this and chkLock together, but writeINI saves chkLock.Checked rather than
        /// this field.
        /// </summary>
        private bool _lockPrice = true;                       //заблокировать все когтрольки для редактирования
        #endregion

        private string m_modelName = String.Empty;
        private string DEMODES = foStrings.ID_SL_DEMO_DES;
        /// <summary>
        /// Decimal separator character passed to every Round.round call that formats the edit
        /// boxes.
        /// </summary>
        private char delim = drarebex.util.Round.delimeter();
        /// <summary>
        /// Per-table index lists; the constructor seeds priceExcelList with the entries 0 and 2.
        /// </summary>
        private List<int> materialExcelList = new List<int>();
        private List<int> workExcelList = new List<int>();
        private List<int> priceExcelList = new List<int>();
        /// <summary>
        /// Stays true until Default has finished loading settings for the first time.
        /// </summary>
        private bool _firstTime = true;
        private List<int> StepCilinderList = new List<int>();
        private List<int> ScrewList = new List<int>();
        private List<int> FasteningAngleList = new List<int>();
        private List<int> ProfileList = new List<int>();
        private List<int> SmpBoardList = new List<int>();
        private List<int> FigBoardList = new List<int>();
        private List<int> BentBoardList = new List<int>();
        private List<int> UserBindingList = new List<int>();
        private List<UserBinding> _solidBinding = new List<UserBinding>();
        /// <summary>
        /// Private, so forms are built only through the static init. The constructor sets up
        /// controls, settings and export options, and init loads the data afterwards.
        /// </summary>
        private EstimateForm(bool disassembly, bool salon)
        {
            // initForm must run first, because init sends a message to lVMat's window handle and
            // sets the enabled state of buttons and chkLock.
            this.initForm();
            this.init(disassembly);

            string fullpath = bCAD.getModelName(true);

            // directoryName returns an empty string when the model file does not exist on disk, so
            // _savepath is then empty.
            this._savepath = this.directoryName(fullpath);

            priceExcelList.Add(0);
            priceExcelList.Add(2);

            // The box is ticked only when the stored character is a comma. The handler is then
            // called directly with a null sender, so its effect is applied even if setting Checked
            // did not change the value.
            char pSeparator = reg.readExcelSeparatorChar();
            this.chkExcelDelimeter.Checked = pSeparator == ',';
            OnExcelDelimeter(null, EventArgs.Empty);

            string Separator = reg.readExcelThousandsSeparator();
            // Any non-empty stored thousands separator ticks the box, and an empty one leaves it
            // clear; the handler is again called directly.
            this.chkExcelSeparator.Checked = Separator.Length > 0;
            OnThousandsSeparator(null, EventArgs.Empty);

            // In salon mode the three file-export buttons are hidden.
            this.butSaveTXT.Visible = !salon;
            this.butSaveCSV.Visible = !salon;
            this.butAccess.Visible = !salon;
        }
        /// <summary>
        /// Order matters here. The static context is stored first, because createFurnitureObjects
        /// builds the ObjectCreator from it. loadData must fill m_currencyList before the currency
        /// checks, and the main currency must exist before fillMaterial formats rows. Any failure
        /// shows a message and returns null.
        /// </summary>
        public static EstimateForm init(bCADEditor ctxt, int objType, bool disassembly, bool salon)
        {
            EstimateForm f = new EstimateForm(disassembly, salon);
            
            // Static fields, so opening a second form replaces the context and mode for every
            // instance.
            _ctxt = ctxt;
            _disassembly = disassembly;
            f._salon = salon;
            f._objType = objType;
            f.m_modelName = bCAD.getModelName(false);

            if (!f.loadData())
            {
                MessageBox.Show(CANTLOADDATA, f.Text);
                return null;
            }
            
            // An empty currency list stops the estimate even when all banks loaded.
            if (f.m_currencyList.ItemsCount == 0)
            {
                MessageBox.Show(NO_CURRENCY, f.Text);
                return null;
            }

            f.m_mainCurrency = MaterialUtil.getMainCurrency(f.m_currencyList);
            // When no currency is marked as main, the user is asked to pick one; if they cancel,
            // init returns null.
            if (f.m_mainCurrency == null)
                if (!f.setMainCurrency())
                    return null;

            f.lblMatTotal.Text = "0";

            // _objectCreator is static and is assigned before fillData, which reads the estimate
            // built here.
            _objectCreator = f.createFurnitureObjects(objType, disassembly);
            f.fillData();

            // Starts with a new LoadList and the load button disabled.
            f._loadList = new LoadList();
            f.btnLoadList.Enabled = false;

            return f;
        }

        //для определения пути сохранения
        private string directoryName(string fileFullName)
        {
            // Returns the full name of the parent folder only when the file exists; otherwise
            // returns an empty string, which readINI treats as "leave the current directory
            // alone".
            if (File.Exists(fileFullName))
            {
                DirectoryInfo di = Directory.GetParent(fileFullName);
                return di.FullName;
            }
            else
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Standard designer disposal: components are disposed only on an explicit Dispose, then
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  методы инициализации и подготовки к работе
        private void init(bool disassembly)
        {
            // Sets an extended style on the materials ListView through a raw window message.
            // Reading Handle forces the control's window to be created, so this has to run after
            // initForm.
            Win32Api.User32.SendMessage((int)lVMat.Handle, (int)Win32Api.ColumnMessage.LVM_SETEXTENDEDLISTVIEWSTYLE, 2, 2);

            PATH = bCAD.getAppletDir();
            // Both bank paths start from the same data-bank folder before each gets its own
            // subfolder appended.
            PATHMAT = PATHBND = baseDir.getDataBankDir();
            PATHMAT += "material\\";
            PATHBND += "block\\";
            CONSTIMGDIR = PATH + "templates\\bnd\\";

            ENTER_BIGER_OR_EQ = ENTER_BIGER + foStrings.ID_OR_EQUAL;
            
            // readINI must come before prepareControl, which formats the values that readINI
            // loaded into the edit boxes.
            this.readINI();

            this.prepareControl(false);
            this.showExtraCtrl();
            this.showProfitabilityCtrl();
            // Adding blocks is possible only in disassembly mode, and in that mode the price-lock
            // checkbox is disabled.
            this.btnAddBlock.Enabled = disassembly;
            this.chkLock.Enabled = !disassembly;
        }
        /// <summary>
        /// Returns false on anything but OK. On OK it shows the modal currency dialog over
        /// m_currencyList and then reads the main currency again, so the caller gets true even if
        /// the user marked none.
        /// </summary>
        private bool setMainCurrency()
        {
            DialogResult msg_loadlib = MsgBox.show(this, NO_MAIN_CURRENCY, this.Text, MessageBoxButtons.OKCancel);

            switch (msg_loadlib)
            {
                case DialogResult.OK:
                    m_currForm = new MainCurrencyForm();
                    m_currForm.setCurrencyList(m_currencyList);
                    m_currForm.StartPosition = FormStartPosition.CenterScreen;
                    m_currForm.ShowDialog(this);
                    // Changed back to Manual after the dialog closes.
                    m_currForm.StartPosition = FormStartPosition.Manual;
                    m_mainCurrency = MaterialUtil.getMainCurrency(m_currencyList);
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Mirrors Default, saving the same values to EstimateSettings together with the form size,
        /// then the vendor and customer data.
        /// </summary>
        private void writeINI()
        {
            EstimateSettings.Default.MatPercent = m_matPercent;

            EstimateSettings.Default.MinProf = m_MinProfitability;
            EstimateSettings.Default.CurProf = m_CurProfitability;
            EstimateSettings.Default.RegionalCharges = m_RegionalCharges;

            EstimateSettings.Default.ModifiedPriceMarkup = m_modPriceMarkup;

            EstimateSettings.Default.ShowFullpath = _showFullpath;
            EstimateSettings.Default.ShowCode = _showCode;
            EstimateSettings.Default.ShowExtra = _showExtra;
            EstimateSettings.Default.ShowProfitability = _showProfitability;
            EstimateSettings.Default.ShowOriginalCurrency = _showOriginalCurrency;
            EstimateSettings.Default.ShowComment = _showComment;
            EstimateSettings.Default.ShowProduser = _showProduser;
            EstimateSettings.Default.ShowJobUnits = _showJobUnits;
            EstimateSettings.Default.ShowPricePerUnit = _showPricePerUnit;
            EstimateSettings.Default.ShowLaboriousness = this._showLaboriousness;
            // Saves the checkbox state, which the user may have changed since Default set
            // _lockPrice.
            EstimateSettings.Default.LockPrice = this.chkLock.Checked;

            EstimateSettings.Default.EstimateFormW = this.Width;
            EstimateSettings.Default.EstimateFormH = this.Height;

            // Saves the settings file before the registry writes, so a failure in toRegistry does
            // not lose the saved settings.
            EstimateSettings.Default.Save();

            m_vendor.toRegistry();
            m_order.toRegistry();
        }

        /// <summary>
        /// Loads every saved value into the fields. It does not touch the edit boxes, which
        /// prepareControl fills later.
        /// </summary>
        private void Default()
        {
            m_matPercent = EstimateSettings.Default.MatPercent;

            m_MinProfitability = EstimateSettings.Default.MinProf;
            m_CurProfitability = EstimateSettings.Default.CurProf;
            m_RegionalCharges = EstimateSettings.Default.RegionalCharges;

            m_modPriceMarkup = EstimateSettings.Default.ModifiedPriceMarkup;

            _showFullpath = EstimateSettings.Default.ShowFullpath;
            _showCode = EstimateSettings.Default.ShowCode;
            _showExtra = EstimateSettings.Default.ShowExtra;
            _showProfitability = EstimateSettings.Default.ShowProfitability;
            _showOriginalCurrency = EstimateSettings.Default.ShowOriginalCurrency;
            _showComment = EstimateSettings.Default.ShowComment;
            _showProduser = EstimateSettings.Default.ShowProduser;
            _showJobUnits = EstimateSettings.Default.ShowJobUnits;
            _showPricePerUnit = EstimateSettings.Default.ShowPricePerUnit;
            _showLaboriousness = EstimateSettings.Default.ShowLaboriousness;
            // Sets the field and the checkbox together, then calls OnLockChanged directly so the
            // lock state is applied even if Checked did not change.
            chkLock.Checked = _lockPrice = EstimateSettings.Default.LockPrice;
            OnLockChanged(null, EventArgs.Empty);

            // Vendor and customer data come from the registry, which makes m_vendor and m_order
            // non-null from here on.
            m_vendor = VendorSettings.fromRegistry();
            m_order = OrderSettings.fromRegistry();
            showLaboriousness();
            _firstTime = false;
        }
        /// <summary>
        /// Runs during construction from init. It restores settings and the saved form size, then
        /// makes the model's folder the current directory when that folder is known and exists.
        /// </summary>
        private void readINI()
        {
            Default();
            this.Width = EstimateSettings.Default.EstimateFormW;
            this.Height = EstimateSettings.Default.EstimateFormH;

            // An empty path or a folder that no longer exists leaves the current directory
            // unchanged.
            if (!String.IsNullOrEmpty(this._savepath))
            {
                if (Directory.Exists(this._savepath))
                {
                    Directory.SetCurrentDirectory(this._savepath);
                }
            }
        }
        /// <summary>
        /// Copies the loaded numbers into the edit boxes with two decimals and the local separator.
        /// The markup is shown as a percentage: a multiplier of 1.2 appears as 20.
        /// </summary>
        private void prepareControl(bool disassembly)
        {
            this.m_proVer = true;
            // A demo installation turns off m_legal_bCAD.
            this.m_legal_bCAD = !bCAD.isDemo();

            //при загрузке значения из ини-файла
            this.edtModPriceMarkup.Text = drarebex.util.Round.round((m_modPriceMarkup - 1.0) * 100.0, 2, delim, false);
            //накидка b%
            this.edtMatPercent.Text = drarebex.util.Round.round(m_matPercent, 2, delim, false);
            //минимальная рентабельность
            this.edtMinProfitability.Text = drarebex.util.Round.round(m_MinProfitability, 2, delim, false);
            //текущая рентабельность
            this.edtCurProfitability.Text = drarebex.util.Round.round(m_CurProfitability, 2, delim, false);
            //накладные расходы
            this.edtRegionalCharges.Text = drarebex.util.Round.round(m_RegionalCharges, 2, delim, false);

            //режим "Комплик"
            this.btnAddBinding.Enabled = !disassembly;
            // init always passes false, so both add buttons start enabled at this point.
            this.btnAddAssembly.Enabled = !disassembly;
        }

        /// <summary>
        /// Returns false as soon as the material or binding bank fails to read; the simple-binding
        /// file and the contour file fall back to empty defaults instead. On success the static
        /// SelectMatForm settings point at the loaded tree.
        /// </summary>
        private bool loadData()
        {
            // The file name is the language-specific Profile file in the material folder; when
            // reading returns null, an empty tree with the same three section names is built
            // instead.
            m_contourTree = ContUtil.readContourTree(PATHMAT + "Profile" + fo.util.Utils.getLangStr() + ".dat",
                    "SECTION_CAP", "PATH_CAP", "MILLING");
            if (m_contourTree == null)
                m_contourTree = ContUtil.initContourTree("SECTION_CAP", "PATH_CAP", "MILLING");

            // Renames the root and child nodes 0 to 7 to the localized captions, and each rename
            // is skipped when that node or its data is missing.
            m_materialTree = MaterialUtil.initMaterialTreeNode();
            if (m_materialTree != null && m_materialTree.Data != null)
                m_materialTree.Data.Name = ROOTNAME;
            MatTreeNode node = m_materialTree.getNode(0);
            if (node != null && node.Data != null)
                node.Data.Name = BOARDMAT;
            node = m_materialTree.getNode(1);
            if (node != null && node.Data != null)
                node.Data.Name = PLANEMAT;
            node = m_materialTree.getNode(2);
            if (node != null && node.Data != null)
                node.Data.Name = EDGEMAT;
            node = m_materialTree.getNode(3);
            if (node != null && node.Data != null)
                node.Data.Name = PROFILEMAT;
            node = m_materialTree.getNode(4);
            if (node != null && node.Data != null)
                node.Data.Name = PROFILECOVER;
            node = m_materialTree.getNode(5);
            if (node != null && node.Data != null)
                node.Data.Name = ASSORTMENT;
            node = m_materialTree.getNode(6);
            if (node != null && node.Data != null)
                node.Data.Name = ACCESSORYMAT;
            node = m_materialTree.getNode(7);
            if (node != null && node.Data != null)
                node.Data.Name = SALONMAT;

            // New empty lists for each load, filled by the readers below.
            m_blockList = new ListMat();

            m_visualPropList = new ListMat();
            m_textureList = new ListMat();
            m_producerList = new ListMat();
            m_currencyList = new ListMat();
            m_operationList = new ListMat();

            // SectionTree is set to the first contour node before readMaterialData is called.
            ReadWriteMaterial.SectionTree = m_contourTree.getNode(0);
            bool res = ReadWriteMaterial.readMaterialData(PATHMAT, m_visualPropList,
                m_textureList, m_producerList, m_currencyList, m_operationList, m_materialTree);
            if (!res)
                return res;

            // Both fitting trees get the same root caption, and readBindingData fills them.
            m_aTree = new BindingTreeNode(ROOTBND);
            m_cTree = new BindingTreeNode(ROOTBND);
            res = ReadWriteBinding.readBindingData(PATHBND, m_producerList, m_currencyList,
                m_blockList, m_operationList, m_aTree, m_cTree);
            if (!res)
                return res;

            // The simple-binding reader uses the file Binding.dat in the data-bank folder; its
            // static Currency and OperationList are set before readBinding is called.
            ReadWriteSmpBinding bindings = new ReadWriteSmpBinding(baseDir.getDataBankDir() + "Binding.dat");
            ReadWriteSmpBinding.Currency = m_currencyList;
            ReadWriteSmpBinding.OperationList = m_operationList;
            m_binding = bindings.readBinding();
            if (m_binding == null)
                m_binding = new SimpleBnd.Binding();
            // ограничение загрузки фурнитуры
            bool isEmpty = m_binding.cork == null || m_binding.cork.Length == 0;
            // isEmpty ends up true only when all eight fitting arrays are null or have no items.
            isEmpty &= m_binding.cSunkScrew == null || m_binding.cSunkScrew.Length == 0;
            isEmpty &= m_binding.cylScrew == null || m_binding.cylScrew.Length == 0;
            isEmpty &= m_binding.woodScrew == null || m_binding.woodScrew.Length == 0;
            isEmpty &= m_binding.dowel == null || m_binding.dowel.Length == 0;
            isEmpty &= m_binding.sHoldA == null || m_binding.sHoldA.Length == 0;
            isEmpty &= m_binding.fAngleA == null || m_binding.fAngleA.Length == 0;
            isEmpty &= m_binding.fAngleB == null || m_binding.fAngleB.Length == 0;

            // These SelectMatForm settings are static, so they apply to every SelectMatForm opened
            // later; the bank data is given with a null list.
            SelectMatForm.setApplicationNameForRegistry(APP_NAME);
            SelectMatForm.setMaterialBankData(m_materialTree, (ListMat)null);
            SelectMatForm.setPreviewData(PATHMAT, PATH + "templates\\bnd\\NoBnd.bmp");
            return true;
        }

        //создание прототипа
        private ObjectCreator getObjectCreator(bool disassembly)
        {
            // Builds a creator bound to the shared editor context in estimate mode. It creates
            // boards, profiles, bindings and holes, fills accessory materials and operations, and
            // skips comment objects.
            ObjectCreator objectCreator = new ObjectCreator(_ctxt);

            objectCreator.ApplicationType = ObjectCreator.APP_MODE_ESTIMATE;

            objectCreator.setBankData(this.m_currencyList,
                this.m_materialTree, this.m_binding, this.m_aTree, this.m_cTree);
            objectCreator.Disassembly = disassembly;
            objectCreator.CreateBoardsObjects = true;
            objectCreator.CreateProfilesObjects = true;
            objectCreator.CreateCommentObjects = false;
            objectCreator.CreateBindingObjects = true;
            objectCreator.CreateHolesObjects = true;
            objectCreator.FillAccessoryMaterials = true;
            objectCreator.FillOperations = true;

            return objectCreator;
        }
        private int getObjectCreatorVisType(int objType)
        {
            // OBJ_TYPE_ALL and OBJ_TYPE_SEL pass through unchanged, and any other objType maps to
            // 2.
            if (objType == ObjectCreator.OBJ_TYPE_ALL)
                return ObjectCreator.OBJ_TYPE_ALL;
            else if (objType == ObjectCreator.OBJ_TYPE_SEL)
                return ObjectCreator.OBJ_TYPE_SEL;
            else
                return 2;//заготовка
        }
        private ObjectCreator createFurnitureObjects(int objType, bool disassembly)
        {
            // A new creator and a new EstimateData are made on each call, so calling again
            // rebuilds the estimate from scratch.
            ObjectCreator objectCreator = getObjectCreator(disassembly);

            m_estData = new EstimateData();

            int visualType = getObjectCreatorVisType(objType);
            m_estData.initData(visualType, objectCreator);

            return objectCreator;
        }
        #endregion

        #region Методы, которые строят строки для отображения в таблицах

        /// <summary>
        /// Fills one table row from a profile entry. When the entry has an assortment, the bank
        /// price, overdraft coefficient and currency are used. Otherwise `from` must be a
        /// FurObjectMat, or the cast throws; its own price is used in pieces at a coefficient of 1.
        /// In both cases count = calcCount × koeff.
        /// </summary>
        private void fillMaterial(EstMatPart to, ProfileAssortment from)
        {
            to._name = from.ToString();
            to.path = from.getPath();
            // Appends rather than replaces, so IDs already in `to` are kept.
            to._objID.AddRange(from._objID);
            if (from.Assortment != null)
            {
                to.code = from.Assortment.Code;
                to.measure = MeasureUnits.getMainMeasure(from.Assortment.Measure);
                // Assortment must be a ListObject for these casts to succeed.
                to.calcCount = ((ListObject)from.Assortment).countSum;
                to.koeff = from.Assortment.OverdraftKoef;
                to.price = from.Assortment.Price;
                // The summed price is scaled by the overdraft coefficient: a sum of 200 with a
                // coefficient of 1.1 gives 220.
                to.sumPrice = ((ListObject)from.Assortment).priceSum * to.koeff;
                // Producer must be non-null, or this line throws.
                to.produser = from.Assortment.Producer.Name;
                if (from.Assortment.Currency != null)
                {
                    to.currency = from.Assortment.Currency.indication;
                    // Converts with the currency's exchange value: 220 at an exchange of 2 gives
                    // 110; a NaN result such as 0/0 is stored as 0.
                    to.curPrice = to.sumPrice / from.Assortment.Currency.exchange;
                    if (double.IsNaN(to.curPrice))
                        to.curPrice = 0.0;
                }
                else
                {
                    //indication устанавливается в m_mainCurrency при создании
                    to.currency = " " + m_mainCurrency.indication;
                    // Without an assortment currency the sum counts as already being in the main
                    // currency, so it is copied unchanged.
                    to.curPrice = to.sumPrice;
                    if (double.IsNaN(to.curPrice))
                        to.curPrice = 0.0;
                }
                to.comment = from.Assortment.Comments;
                to.existInBank = true;
            }
            else
            {
                to.code = String.Empty;
                to.measure = MeasureUnits.getMeasureUnitsText(MeasureUnits.PIECE);
                // Without an assortment the count and price sum come from the FurObjectMat itself,
                // and the row is marked as not taken from the bank.
                to.calcCount = ((FurObjectMat)from).countSum;
                to.koeff = 1.0;
                to.price = from.Price;
                to.sumPrice = ((FurObjectMat)from).priceSum * to.koeff;
                to.currency = m_mainCurrency.indication;
                to.comment = String.Empty;
                to.curPrice = to.sumPrice;
                if (double.IsNaN(to.curPrice))
                    to.curPrice = 0.0;
                to.existInBank = false;
            }
            // The coefficient scales the count too: a computed 10 with koeff 1.1 gives 11; without
            // an assortment koeff is 1, so the count stays as computed.
            to.count = to.calcCount * to.koeff;
        }
        #endregion
    }
}
