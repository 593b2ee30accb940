/*
 * Shows a modal dialog where the user picks a cover material for profiles and chooses whether to
 * remove existing covering, and exposes both choices through CoverMaterial and RemoveCovering. The
 * constructor loads material data from the data bank directory into material trees and hands them,
 * with the favourites list, to the material selector. init must run before initMaterialData
 * because it sets MATERIALDIR, which initMaterialData reads. Checkbox states and window size come
 * from EdgePlacerSettings on open and are saved back in OnClosing. OK closes with OK, the cancel
 * button with Cancel, and Escape with Abort.
 */
using bCAD_Controls;
using fo.material;
using fo.ui;
using drarebex.sys;
using drarebex.util;
using CyteRel.bCAD4;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    public partial class ProfileCoveringForm : Form
    {
        #region Fields
        private IContainer components;
        [Obfuscation(Exclude = true)]
        internal SelectMatCtrl selCoverMat;
        [Obfuscation(Exclude = true)]
        internal BreakLine breakLine1;
        [Obfuscation(Exclude = true)]
        internal Button butCancel;
        [Obfuscation(Exclude = true)]
        internal Button btnOK;
        [Obfuscation(Exclude = true)]
        private ToolTip toolTip;
        [Obfuscation(Exclude = true)]
        private ErrorProvider errorProvider;
        [Obfuscation(Exclude = true)]
        private CheckBox chkShortNames;
        private CheckBox chkRemoveCovering;

        /// <summary>
        /// Display names given to the root and to children 0 to 6 of m_materialTree in init, in
        /// that order.
        /// </summary>
        private string ERROR_MSG = foStrings.IDS_ABSENT_MATERIAL;
        private string ROOTNAME = foStrings.ID_ROOTNAME;
        private string BOARDMAT = foStrings.ID_BOARD_MAT;
        private string PLANEMAT = foStrings.ID_PLANE_MAT_1;
        private string EDGEMAT = foStrings.IDS_EDGE_MAT1;
        private string PROFILEMAT = foStrings.ID_PROFILE_MAT_1;
        private string PROFILECOVER = foStrings.ID_PROFILE_COVER_MAT;
        private string ASSORTMENT = foStrings.ID_ASSORTMENT;
        private string ACCESSORYMAT = foStrings.ID_ACCESSORY_MAT;

        private fo.material.MatTreeNode m_materialTree;
        private fo.material.ListMat m_favList;
        /// <summary>
        /// Set by init to the data bank directory plus "material\\"; stays empty until init runs,
        /// so initMaterialData and setSelMatCtrlData depend on that call order.
        /// </summary>
        private string MATERIALDIR = string.Empty;
        private bCADEditor _ctxt;
        /// <summary>
        /// Second material tree, built by initMaterialData, separate from m_materialTree.
        /// </summary>
        private MatTreeNode _tree;//Material Tree
        /// <summary>
        /// Assigned only by selFaceMat_matChangeEvent; setMaterial pushes it back into the
        /// selector.
        /// </summary>
        private fo.Material _coverMaterial;
        public PanelFilter _filter = new PanelFilter();
        #endregion

        public ProfileCoveringForm(bCADEditor ctxt)
        {
            selCoverMat = new SelectMatCtrl(false);
            // Designer setup must come before anything below, since the later calls use
            // selCoverMat and the checkboxes that it creates.
            InitializeComponent();
            this._ctxt = ctxt;
            fo.BoardUtil.ctxt = ctxt;
            selCoverMat.setContext(ctxt);
            // Sets MATERIALDIR and the checkbox states; initMaterialData needs MATERIALDIR, so
            // this call must come first.
            init();
            initMaterialData();
            setMaterial();
            // Setting Checked in init raises CheckedChanged only when the value changes, so this
            // explicit call makes the icon and tooltip match the loaded state even when the
            // setting is false.
            OnRemoveCovering(null, EventArgs.Empty);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns toolTip and errorProvider, so disposing it releases
            // both.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileCoveringForm));
            this.toolTip = new ToolTip(this.components);
            this.btnOK = new Button();
            this.butCancel = new Button();
            this.chkRemoveCovering = new CheckBox();
            this.chkShortNames = new CheckBox();
            this.breakLine1 = new BreakLine();
            this.errorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // selCoverMat
            // 
            this.selCoverMat = new SelectMatCtrl(true);
            this.selCoverMat.AccessibleDescription = null;
            this.selCoverMat.AccessibleName = null;
            resources.ApplyResources(this.selCoverMat, "selCoverMat");
            this.selCoverMat.BackgroundImage = null;
            this.errorProvider.SetError(this.selCoverMat, resources.GetString("selCoverMat.Error"));
            this.selCoverMat.FormCaption = "Выбор материала";
            this.errorProvider.SetIconAlignment(this.selCoverMat, ((ErrorIconAlignment)(resources.GetObject("selCoverMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selCoverMat, ((int)(resources.GetObject("selCoverMat.IconPadding"))));
            this.selCoverMat.MaterialType = 4;
            this.selCoverMat.Name = "selCoverMat";
            this.selCoverMat.ShortNames = false;
            this.selCoverMat.ShowBackMatNode = false;
            this.selCoverMat.ShowDeleteButton = true;
            this.selCoverMat.ShowDeleteNode = true;
            this.selCoverMat.ShowFaceMatNode = false;
            this.selCoverMat.ShowKeepCurrentNode = false;
            this.selCoverMat.ShowMaterialList = true;
            this.selCoverMat.ShowSelectTexture = false;
            this.selCoverMat.ShowThickness = true;
            this.selCoverMat.TextureAngle = 0d;
            this.toolTip.SetToolTip(this.selCoverMat, resources.GetString("selCoverMat.ToolTip"));
            this.selCoverMat.MatBeforeChangeEvent += new MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
            this.selCoverMat.MatChangeEvent += new System.EventHandler(this.selFaceMat_matChangeEvent);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.btnOK.Font = null;
            this.errorProvider.SetIconAlignment(this.btnOK, ((ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Image = EdgePlacerResource.Check_32x32;
            this.btnOK.Name = "btnOK";
            this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.Click += new System.EventHandler(this.butInsert_click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errorProvider.SetIconAlignment(this.butCancel, ((ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Image = EdgePlacerResource.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.butCancel.TabStop = false;
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            // 
            // chkRemoveCovering
            // 
            this.chkRemoveCovering.AccessibleDescription = null;
            this.chkRemoveCovering.AccessibleName = null;
            resources.ApplyResources(this.chkRemoveCovering, "chkRemoveCovering");
            this.chkRemoveCovering.BackgroundImage = null;
            this.errorProvider.SetError(this.chkRemoveCovering, resources.GetString("chkRemoveCovering.Error"));
            this.chkRemoveCovering.Font = null;
            this.errorProvider.SetIconAlignment(this.chkRemoveCovering, ((ErrorIconAlignment)(resources.GetObject("chkRemoveCovering.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkRemoveCovering, ((int)(resources.GetObject("chkRemoveCovering.IconPadding"))));
            this.chkRemoveCovering.Image = EdgePlacerResource.ProfileCovering;
            this.chkRemoveCovering.Name = "chkRemoveCovering";
            this.toolTip.SetToolTip(this.chkRemoveCovering, resources.GetString("chkRemoveCovering.ToolTip"));
            this.chkRemoveCovering.UseVisualStyleBackColor = true;
            this.chkRemoveCovering.CheckedChanged += new System.EventHandler(this.OnRemoveCovering);
            // 
            // chkShortNames
            // 
            this.chkShortNames.AccessibleDescription = null;
            this.chkShortNames.AccessibleName = null;
            resources.ApplyResources(this.chkShortNames, "chkShortNames");
            this.chkShortNames.BackgroundImage = null;
            this.errorProvider.SetError(this.chkShortNames, resources.GetString("chkShortNames.Error"));
            this.chkShortNames.Font = null;
            this.errorProvider.SetIconAlignment(this.chkShortNames, ((ErrorIconAlignment)(resources.GetObject("chkShortNames.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkShortNames, ((int)(resources.GetObject("chkShortNames.IconPadding"))));
            this.chkShortNames.Image = EdgePlacerResource.layout_content_x32;
            this.chkShortNames.Name = "chkShortNames";
            this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
            this.chkShortNames.UseVisualStyleBackColor = true;
            this.chkShortNames.CheckedChanged += new System.EventHandler(this.OnShortNames);
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
            this.breakLine1.Font = null;
            this.errorProvider.SetIconAlignment(this.breakLine1, ((ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ProfileCoveringForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.chkRemoveCovering);
            this.Controls.Add(this.chkShortNames);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.selCoverMat);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileCoveringForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Pravite Methods
        /// <summary>
        /// Initialize the form.
        /// </summary>
        private void init()
        {
            // The same directory is stored both in the shared FurnitureObject.PATH and in this
            // form's MATERIALDIR.
            fo.FurnitureObject.PATH = MATERIALDIR = baseDir.getDataBankDir() + "material\\";

            string path = baseDir.getDataBankDir();
            string materialPath = path + "material\\";
            string accessoryPath = materialPath + "Profile" + fo.util.Utils.getLangStr() + ".dat";
            fo.FurnitureObject.PATH = materialPath;
           
            fo.material.ListMat boardMatList = new ListMat();
            fo.material.ListMat planeMatList = new ListMat();
            fo.material.ListMat edgeMatList = new ListMat();
            fo.material.ListMat profileMatList = new ListMat();
            fo.material.ListMat assortmentMatList = new ListMat();

            m_favList = new ListMat();

            m_materialTree = fo.material.MaterialUtil.initMaterialTreeNode();

            // The root and each child are renamed only when the node and its Data exist; a missing
            // child is skipped without error.
            if (m_materialTree != null && m_materialTree.Data != null)
            {
                m_materialTree.Data.Name = ROOTNAME;
            }

            // arrange the child data
            MatTreeNode child = m_materialTree.getNode(0);
            if (child != null && child.Data != null)
            {
                child.Data.Name = BOARDMAT;
            }

            child = m_materialTree.getNode(1);
            if (child != null && child.Data != null)
            {
                child.Data.Name = PLANEMAT;
            }

            child = m_materialTree.getNode(2);
            if (child != null && child.Data != null)
            {
                child.Data.Name = EDGEMAT;
            }

            child = m_materialTree.getNode(3);
            if (child != null && child.Data != null)
            {
                child.Data.Name = PROFILEMAT;
            }

            child = m_materialTree.getNode(4);
            if (child != null && child.Data != null)
            {
                child.Data.Name = PROFILECOVER;
            }

            child = m_materialTree.getNode(5);
            if (child != null && child.Data != null)
            {
                child.Data.Name = ASSORTMENT;
            }

            child = m_materialTree.getNode(6);
            if (child != null && child.Data != null)
            {
                child.Data.Name = ACCESSORYMAT;
            }

            // Fills the tree and the local lists from the material directory; only the tree and
            // m_favList are kept after this method returns.
            ReadWriteMaterial.readMaterialData(materialPath, boardMatList, planeMatList, edgeMatList, profileMatList, assortmentMatList, m_materialTree);

            // read favorite data
            ReadWriteMaterial.readFavouriteData(m_favList);

            // Matches the loaded favourites against the tree just filled, so the tree must be read
            // before this call.
            MaterialUtil.findAllFavouritesData(m_favList, m_materialTree);

            // Registers the tree and favourites with SelectMatCtrl as static data, so every
            // selector control can use them, including selCoverMat.
            SelectMatCtrl.setMaterialBankData(m_materialTree, m_favList);

            fo.util.Utils.setPreviewDataForSelMatCtrl(materialPath);

            // Assigning Checked raises the CheckedChanged handlers when the value differs, which
            // updates the icons; the constructor covers the unchanged case for RemoveCovering.
            chkShortNames.Checked = EdgePlacerSettings.Default.ShortNames;
            chkRemoveCovering.Checked = EdgePlacerSettings.Default.RemoveCovering;

            // The size restored here is the one written by OnClosing the last time the form
            // closed.
            Width = EdgePlacerSettings.Default.ProfileCoveringWidth;
            Height = EdgePlacerSettings.Default.ProfileCoveringHeight;
        }

        /// <summary>
        /// Inits the material data.
        /// </summary>
        /// <returns>returns true if ok</returns>
        private bool initMaterialData()
        {
            ListMat boardMatList = new ListMat();
            ListMat planeMatList = new ListMat();
            ListMat edgeMatList = new ListMat();
            ListMat profileMatList = new ListMat();
            ListMat assortmentMat = new ListMat();

            // A new tree, separate from m_materialTree; only the root and the first three children
            // get display names.
            _tree = MaterialUtil.initMaterialTreeNode();
            //arrange the parent data
            if (_tree != null && _tree.Data != null)
            {
                _tree.Data.Name = foStrings.ID_MAT_BANK;
            }

            // arrange the child data
            MatTreeNode child = _tree.getNode(0);
            if (child != null && child.Data != null)
            {
                child.Data.Name = foStrings.IDS_BOARD_MAT;
            }
            child = _tree.getNode(1);
            if (child != null && child.Data != null)
            {
                child.Data.Name = foStrings.ID_PLANE_MAT;
            }
            child = _tree.getNode(2);
            if (child != null && child.Data != null)
            {
                child.Data.Name = foStrings.IDS_EDGE_MAT1;
            }
            // The trailing true is the only difference from the read call in init; the local lists
            // are discarded, and only _tree and the returned success flag carry the result.
            bool result = ReadWriteMaterial.readMaterialData(MATERIALDIR, boardMatList, planeMatList, edgeMatList, profileMatList, assortmentMat, _tree, true);

            setSelMatCtrlData();
            return result;
        }//initMaterialData

        /// <summary>
        /// Sets the sel mat control data.
        /// </summary>
        private void setSelMatCtrlData()
        {
            fo.util.Utils.setPreviewDataForSelMatCtrl(MATERIALDIR);
        }

        //=================================
        #region Event Handlers
        //Cancel Button Handler
        private void butCancel_click(object source, System.EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return Cancel to the caller.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Sets the cover material on control  
        /// </summary>
        private void setMaterial()
        {
            // The control is given whatever _coverMaterial holds when this is called; the field
            // changes only through the selector's change event.
            selCoverMat.setMaterial(_coverMaterial);
        }

        private void OnRemoveCovering(object sender, EventArgs e)
        {
            // Only the icon and tooltip change here; the checkbox state itself is read through
            // RemoveCovering and saved in OnClosing.
            if (chkRemoveCovering.Checked)
            {
                chkRemoveCovering.Image = EdgePlacerResource.ProfileClearCovering;
                toolTip.SetToolTip(chkRemoveCovering, Strings.TT_RemoveCovering);
            }
            else
            {
                chkRemoveCovering.Image = EdgePlacerResource.ProfileCovering;
                toolTip.SetToolTip(chkRemoveCovering, Strings.TT_NoRemoveCovering);
            }
        }

        /// <summary>
        /// Gets the cover material.
        /// </summary>
        /// <value>The cover material.</value>
        public fo.Material CoverMaterial { get { return this.selCoverMat.getMaterial(); } }

        [Browsable(false)]
        //OK Button Hanler
        private void butInsert_click(object source, System.EventArgs e)
        {
            // The click is ignored while the OK button is disabled, so the dialog cannot close
            // with OK in that state.
            if (!btnOK.Enabled)           
                return;
            DialogResult = DialogResult.OK;
            Close();
        }//butInsert_click

        private void selFaceMat_matChangeEvent(object source, System.EventArgs e)
        {
            // Keeps a copy of the chosen material in sync with the selector; CoverMaterial reads
            // the control directly rather than this field.
            _coverMaterial = selCoverMat.getMaterial();
        }

        #endregion
        #endregion
        #region Public Interface

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close path that reaches Close, including OK, Cancel and Escape, so
            // size and checkbox choices persist whatever the result.
            EdgePlacerSettings.Default.ProfileCoveringWidth = this.Width;
            EdgePlacerSettings.Default.ProfileCoveringHeight = this.Height;
            EdgePlacerSettings.Default.ShortNames = chkShortNames.Checked;
            EdgePlacerSettings.Default.RemoveCovering = chkRemoveCovering.Checked;
            EdgePlacerSettings.Default.Save();
            base.OnClosing(e);
        }

        #endregion

        private void OnShortNames(object sender, EventArgs e)
        {
            bool isShortNames = chkShortNames.Checked;
            // The selector's name display and the checkbox icon change together, so the icon
            // always reflects the current mode.
            selCoverMat.ShortNames = isShortNames;
            chkShortNames.Image = isShortNames ? EdgePlacerResource.layout_x32 : EdgePlacerResource.layout_content_x32;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape is handled here, before the form's CancelButton would act, so it closes with
            // Abort instead of the Cancel that butCancel sets.
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Abort;
                Close();
            }
            else
            {
                // Every key other than Escape gets the normal dialog handling, including Enter
                // reaching AcceptButton.
                return base.ProcessDialogKey(keyData);
            }

            return false;
        }

        private void OkEnable()
        {
         
        }

        /// <summary>
        /// Gets a value indicating whether [remove covering].
        /// </summary>
        /// <value><c>true</c> if [remove covering]; otherwise, <c>false</c>.</value>
        public bool RemoveCovering { get { return chkRemoveCovering.Checked; } }
    }//ProfileCoveringForm
}//CyteRel
