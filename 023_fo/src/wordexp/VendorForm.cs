/*
 * Presents a dialog for editing a vendor's organization, chief, contact and bank details, plus
 * three document template paths. setVendor copies a VendorSettings object into the text boxes, and
 * getVendor writes the boxes back into a caller-supplied object. The constructor builds the
 * controls first, then loads a fresh VendorSettings and applies localized captions from foStrings.
 * The three template paths are read-only and change only through a file selector opened by their
 * buttons. OK and Cancel set DialogResult only when the form runs modally.
 */
#region Import directives

using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Drawing;

using drarebex;
using drarebex.sys;

using fo;

using CyteRel.Plugins.Furniture;

#endregion

namespace wordexp
{
    public class VendorForm : Form
    {
        /// <summary>
        /// Static initializers run once, when the type is first used, so these captions keep the
        /// foStrings values of that moment; setLanguage, by contrast, reads foStrings every time it
        /// runs.
        /// </summary>
        private static string STR_ACOUNT_CAPTION = foStrings.ID_ACOUNT_TEMPLATE;
        private static string STR_CONTRACT_CAPTION = foStrings.ID_CONTRACT_TEMPLATE;
        private static string STR_INVOICE_CAPTION = foStrings.ID_INVOICE_TEMPLATE;
        
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="VendorForm"/> class.
        /// </summary>
        public VendorForm()
        {
            // Must come first: init and setLanguage write to controls that InitializeComponent
            // creates, and before it runs those fields are null, so reversing the two calls would
            // throw NullReferenceException.
            initForm();
            // Running after InitializeComponent means the foStrings captions set by setLanguage
            // replace any text that ApplyResources loaded for the same form, group boxes and
            // labels.
            init();
        }

        #endregion Construction
        
        #region Methods

        /// <summary>
        /// Only the form title, the three group boxes and the labels are relabelled here; buttons
        /// and text boxes keep the text and tooltips that come from the resource file.
        /// </summary>
        private void setLanguage()
        {
            this.Text = foStrings.ID_VENDOR_CAPTION;
            this.grBoxVendor.Text = foStrings.ID_VENDOR;
            this.lblOrganization.Text = foStrings.ID_ORGANIZATION;
            this.grBoxChief.Text = foStrings.ID_CHIEF;
            this.lblChiefSurname.Text = foStrings.ID_SURNAME;
            this.lblChiefName.Text = foStrings.ID_NAME;
            this.lblChiefPatronymic.Text = foStrings.ID_PATRONYMIC;
            this.lblAddress.Text = foStrings.ID_ADDRESS;
            this.lblPhone.Text = foStrings.ID_PHONE;
            this.lblEmail.Text = foStrings.ID_EMAIL;
            this.lblINN.Text = foStrings.ID_INN;
            this.lblKPP.Text = foStrings.ID_KPP;
            this.lblNumRS.Text = foStrings.ID_NUM_RS;
            this.lblBankName.Text = foStrings.ID_BANK_NAME;
            this.lblBIK.Text = foStrings.ID_BIK;
            this.lblNumKS.Text = foStrings.ID_NUM_KS;
            this.lblOKONH.Text = foStrings.ID_OKONH;
            this.lblOKPO.Text = foStrings.ID_OKPO;
            this.lblLocation.Text = foStrings.ID_BANK_LOCATION;
            this.grBoxTemplate.Text = foStrings.ID_TEMPLATE;
            this.lblAccount.Text = foStrings.ID_ACCOUNT;
            this.lblContract.Text = foStrings.ID_CONTRACT;
            this.lblInvoice.Text = foStrings.ID_INVOICE;
        }
        
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void init()
        {
            // The form starts out showing whatever a newly constructed VendorSettings holds;
            // callers show real data by calling setVendor again after construction.
            setVendor(new VendorSettings());
            setLanguage();
        }

        /// <summary>
        /// Sets the vendor.
        /// </summary>
        /// <param name="vendor">The vendor.</param>
        public virtual void setVendor(VendorSettings vendor)
        {
            // Copies nineteen properties, each into its own box, and the mapping mirrors getVendor
            // one to one; a property added to only one of the two methods will not round-trip. A
            // null vendor throws on this first access.
            this.edtOrganization.Text = vendor.Organization;
            this.edtChiefSurname.Text = vendor.ChiefSurname;
            this.edtChiefName.Text = vendor.ChiefName;
            this.edtChiefPatronymic.Text = vendor.ChiefPatronymic;
            this.edtAddress.Text = vendor.Address;
            this.edtPhone.Text = vendor.Phone;
            this.edtEmail.Text = vendor.Email;
            this.edtINN.Text = vendor.INN;
            this.edtKPP.Text = vendor.KPP;
            this.edtNumRS.Text = vendor.NumRS;
            this.edtBankName.Text = vendor.BankName;
            this.edtBIK.Text = vendor.BIK;
            this.edtNumKS.Text = vendor.NumKS;
            this.edtOKONH.Text = vendor.OKONH;
            this.edtOKPO.Text = vendor.OKPO;
            this.edtLocation.Text = vendor.BankLocation;
            this.edtAccountPath.Text = vendor.AccountTemplate;
            this.edtContractPath.Text = vendor.ContractTemplate;
            this.edtInvoicePath.Text = vendor.InvoiceTemplate;
        }

        /// <summary>
        /// Gets the Vendor.
        /// </summary>
        /// <param name="vendor">The vendor.</param>
        public virtual void getVendor(VendorSettings vendor)
        {
            // Fills the object passed in rather than returning a new one. Values are taken as raw
            // box text with no trimming or validation, and the template paths come back exactly as
            // the read-only boxes show them.
            vendor.Organization = this.edtOrganization.Text;
            vendor.ChiefSurname = this.edtChiefSurname.Text;
            vendor.ChiefName = this.edtChiefName.Text;
            vendor.ChiefPatronymic = this.edtChiefPatronymic.Text;
            vendor.Address = this.edtAddress.Text;
            vendor.Phone = this.edtPhone.Text;
            vendor.Email = this.edtEmail.Text;
            vendor.INN = this.edtINN.Text;
            vendor.KPP = this.edtKPP.Text;
            vendor.NumRS = this.edtNumRS.Text;
            vendor.BankName = this.edtBankName.Text;
            vendor.BIK = this.edtBIK.Text;
            vendor.NumKS = this.edtNumKS.Text;
            vendor.OKONH = this.edtOKONH.Text;
            vendor.OKPO = this.edtOKPO.Text;
            vendor.BankLocation = this.edtLocation.Text;
            vendor.AccountTemplate = this.edtAccountPath.Text;
            vendor.ContractTemplate = this.edtContractPath.Text;
            vendor.InvoiceTemplate = this.edtInvoicePath.Text;
        }
        
        /// <summary>
        /// Shows the open dialog.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="edt">The edt.</param>
        private void showOpenDialog(string title, TextBox edt)
        {
            // The starting folder for the selector is derived from the path currently in the box.
            string path = edt.Text;
            try
            {
                // For an existing file the start becomes its folder, e.g. "C:\T\acc.dot" gives
                // "C:\T"; a missing or empty path is cleared here so the finally block can
                // substitute the default folder.
                if (File.Exists(path))
                {
                    path = Path.GetDirectoryName(path);
                }
                else
                {
                    path = String.Empty;
                }
            }
            catch (ArgumentException ex)
            {
                // Both exceptions are logged and swallowed, and path keeps whatever value it held
                // when the throw happened.
                baseDir.traceErrorMessage("VendorForm::showOpenDialog:", ex);
            }
            catch (PathTooLongException ptl)
            {
                baseDir.traceErrorMessage("VendorForm::showOpenDialog:", ptl);
            }
            finally
            {
                // The finally block runs on every path, so an empty or null result falls back to
                // the template directory from baseDir. A null result happens when GetDirectoryName
                // is given a root path.
                if (String.IsNullOrEmpty(path))
                {
                    path = baseDir.getTemplateDirBCAD();
                }
            }
            
            // path now names a directory, so GetFileName returns its last segment, e.g. "C:\T\Sub"
            // gives "Sub", or an empty string when the path ends in a separator. That segment
            // becomes the initial file name, and the whole path becomes the directory.
            string fileName = Path.GetFileName(path);
            string directory = path;

            FileSelector fileDlg = new FileSelector( 
                fileName, 
                directory, 
                title, 
                9, 
                true ); 
            
            // A null or empty return is treated below as a cancelled selection.
            string filename = fileDlg.SelectFile();

            // Reactivates this form after the selector closes, whether or not a file was picked,
            // so focus returns here.
            Activate();
            
            // On cancel the box keeps its previous path, so an earlier choice is never wiped.
            if (String.IsNullOrEmpty(filename))
            {
                return;
            }
            // Apart from setVendor, this is the only place the read-only path boxes change.
            edt.Text = filename;
        }
        
        #endregion Methods
        
        #region Event handling


        /// <summary>
        /// Handles the Enter event of the text box controls.
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edt_enter(object source, EventArgs e)
        {
            // This handler is shared by every editable text box through its Enter event. The
            // as-cast skips any sender that is not a TextBox, and selecting all lets typing
            // replace the whole value.
            TextBox edt = source as TextBox;
            if (null != edt)
            {
                edt.SelectAll();
            }
        }
        
        /// <summary>
        /// Handles the Click event of the butAccount control.
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butAccount_click(object source, EventArgs e)
        {
            // Each of the three browse handlers pairs its own static caption with its own target
            // box; otherwise they share showOpenDialog unchanged.
            showOpenDialog(STR_ACOUNT_CAPTION, edtAccountPath);
        }
         
        /// <summary>
        /// Handles the Click event of the butContract control.
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butContract_click(object source, EventArgs e)
        {
            showOpenDialog(STR_CONTRACT_CAPTION, edtContractPath);
        }
          
        /// <summary>
        /// Handles the Click event of the butInvoice control.
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butInvoice_click(object source, EventArgs e)
        {
            showOpenDialog(STR_INVOICE_CAPTION, edtInvoicePath);
        }
        

        /// <summary>
        /// Handles the Click event of the butOK control.
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butOK_click(object source, EventArgs e)
        {
            // When the form was opened with Show rather than ShowDialog, the button does nothing.
            // In a modal run, the value set below is what ShowDialog returns.
            if (false == this.Modal)
            {
                return;
            }

            // butOK has no DialogResult of its own in the designer code, so this assignment is
            // what ends the modal run. As AcceptButton, it is also reached by Enter.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the Click event of the butCancel control.
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butCancel_click(object source, EventArgs e)
        {
            // butCancel already carries DialogResult.Cancel and is the form's CancelButton, so
            // Escape and a click give the same result; this assignment sets the same value again.
            if (false == this.Modal)
            {
                return;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion Event handling
        
        #region Fields

        /// <summary>
        /// Created with the components container, so it is released when Dispose disposes that
        /// container.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose; it holds the non-control
        /// components, here the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxVendor;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxChief;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtChiefPatronymic;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblChiefPatronymic;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtChiefName;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblChiefName;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtChiefSurname;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblChiefSurname;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtAddress;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblAddress;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtPhone;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblPhone;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtEmail;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblEmail;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblOrganization;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtOrganization;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblINN;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtINN;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblKPP;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtKPP;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtNumRS;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblNumRS;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtBankName;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblBankName;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtNumKS;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblNumKS;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblOKONH;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtOKONH;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblOKPO;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtOKPO;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblLocation;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtLocation;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblBIK;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtBIK;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxTemplate;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblContract;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblInvoice;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblAccount;
        /// <summary>
        /// These three path boxes are ReadOnly and skipped by Tab. Their text comes only from
        /// setVendor and from showOpenDialog.
        /// </summary>
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtInvoicePath;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtContractPath;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtAccountPath;
        /// <summary>
        /// Each browse button is wired in InitializeComponent to a handler that opens the selector
        /// for the path box beside it.
        /// </summary>
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butAccount;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butContract;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butInvoice;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butOK;
        [global::System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butCancel;

        #endregion Fields

        
        #region Artifacts

        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not during finalization;
            // base.Dispose then handles the child controls and the window.
            if (disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form.
        /// </summary>
        private void initForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        
        /// <summary>
        /// This call is necessary for the designer
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VendorForm));
            this.grBoxVendor = new System.Windows.Forms.GroupBox();
            this.grBoxChief = new System.Windows.Forms.GroupBox();
            this.edtChiefPatronymic = new System.Windows.Forms.TextBox();
            this.lblChiefPatronymic = new System.Windows.Forms.Label();
            this.edtChiefName = new System.Windows.Forms.TextBox();
            this.lblChiefName = new System.Windows.Forms.Label();
            this.edtChiefSurname = new System.Windows.Forms.TextBox();
            this.lblChiefSurname = new System.Windows.Forms.Label();
            this.edtBIK = new System.Windows.Forms.TextBox();
            this.lblBIK = new System.Windows.Forms.Label();
            this.edtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.edtOKPO = new System.Windows.Forms.TextBox();
            this.lblOKPO = new System.Windows.Forms.Label();
            this.edtOKONH = new System.Windows.Forms.TextBox();
            this.lblOKONH = new System.Windows.Forms.Label();
            this.lblNumKS = new System.Windows.Forms.Label();
            this.edtNumKS = new System.Windows.Forms.TextBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.edtBankName = new System.Windows.Forms.TextBox();
            this.lblNumRS = new System.Windows.Forms.Label();
            this.edtNumRS = new System.Windows.Forms.TextBox();
            this.edtKPP = new System.Windows.Forms.TextBox();
            this.lblKPP = new System.Windows.Forms.Label();
            this.edtINN = new System.Windows.Forms.TextBox();
            this.lblINN = new System.Windows.Forms.Label();
            this.edtOrganization = new System.Windows.Forms.TextBox();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.edtEmail = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.edtPhone = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.edtAddress = new System.Windows.Forms.TextBox();
            this.grBoxTemplate = new System.Windows.Forms.GroupBox();
            this.edtInvoicePath = new System.Windows.Forms.TextBox();
            this.edtContractPath = new System.Windows.Forms.TextBox();
            this.edtAccountPath = new System.Windows.Forms.TextBox();
            this.butInvoice = new System.Windows.Forms.Button();
            this.butContract = new System.Windows.Forms.Button();
            this.butAccount = new System.Windows.Forms.Button();
            this.lblContract = new System.Windows.Forms.Label();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grBoxVendor.SuspendLayout();
            this.grBoxChief.SuspendLayout();
            this.grBoxTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBoxVendor
            // 
            this.grBoxVendor.AccessibleDescription = null;
            this.grBoxVendor.AccessibleName = null;
            resources.ApplyResources(this.grBoxVendor, "grBoxVendor");
            this.grBoxVendor.BackgroundImage = null;
            this.grBoxVendor.Controls.Add(this.grBoxChief);
            this.grBoxVendor.Controls.Add(this.edtBIK);
            this.grBoxVendor.Controls.Add(this.lblBIK);
            this.grBoxVendor.Controls.Add(this.edtLocation);
            this.grBoxVendor.Controls.Add(this.lblLocation);
            this.grBoxVendor.Controls.Add(this.edtOKPO);
            this.grBoxVendor.Controls.Add(this.lblOKPO);
            this.grBoxVendor.Controls.Add(this.edtOKONH);
            this.grBoxVendor.Controls.Add(this.lblOKONH);
            this.grBoxVendor.Controls.Add(this.lblNumKS);
            this.grBoxVendor.Controls.Add(this.edtNumKS);
            this.grBoxVendor.Controls.Add(this.lblBankName);
            this.grBoxVendor.Controls.Add(this.edtBankName);
            this.grBoxVendor.Controls.Add(this.lblNumRS);
            this.grBoxVendor.Controls.Add(this.edtNumRS);
            this.grBoxVendor.Controls.Add(this.edtKPP);
            this.grBoxVendor.Controls.Add(this.lblKPP);
            this.grBoxVendor.Controls.Add(this.edtINN);
            this.grBoxVendor.Controls.Add(this.lblINN);
            this.grBoxVendor.Controls.Add(this.edtOrganization);
            this.grBoxVendor.Controls.Add(this.lblOrganization);
            this.grBoxVendor.Controls.Add(this.lblEmail);
            this.grBoxVendor.Controls.Add(this.edtEmail);
            this.grBoxVendor.Controls.Add(this.lblPhone);
            this.grBoxVendor.Controls.Add(this.edtPhone);
            this.grBoxVendor.Controls.Add(this.lblAddress);
            this.grBoxVendor.Controls.Add(this.edtAddress);
            this.grBoxVendor.Font = null;
            this.grBoxVendor.Name = "grBoxVendor";
            this.grBoxVendor.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxVendor, resources.GetString("grBoxVendor.ToolTip"));
            // 
            // grBoxChief
            // 
            this.grBoxChief.AccessibleDescription = null;
            this.grBoxChief.AccessibleName = null;
            resources.ApplyResources(this.grBoxChief, "grBoxChief");
            this.grBoxChief.BackgroundImage = null;
            this.grBoxChief.Controls.Add(this.edtChiefPatronymic);
            this.grBoxChief.Controls.Add(this.lblChiefPatronymic);
            this.grBoxChief.Controls.Add(this.edtChiefName);
            this.grBoxChief.Controls.Add(this.lblChiefName);
            this.grBoxChief.Controls.Add(this.edtChiefSurname);
            this.grBoxChief.Controls.Add(this.lblChiefSurname);
            this.grBoxChief.Font = null;
            this.grBoxChief.Name = "grBoxChief";
            this.grBoxChief.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxChief, resources.GetString("grBoxChief.ToolTip"));
            // 
            // edtChiefPatronymic
            // 
            this.edtChiefPatronymic.AcceptsReturn = true;
            this.edtChiefPatronymic.AccessibleDescription = null;
            this.edtChiefPatronymic.AccessibleName = null;
            resources.ApplyResources(this.edtChiefPatronymic, "edtChiefPatronymic");
            this.edtChiefPatronymic.BackgroundImage = null;
            this.edtChiefPatronymic.Font = null;
            this.edtChiefPatronymic.Name = "edtChiefPatronymic";
            this.toolTip.SetToolTip(this.edtChiefPatronymic, resources.GetString("edtChiefPatronymic.ToolTip"));
            this.edtChiefPatronymic.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblChiefPatronymic
            // 
            this.lblChiefPatronymic.AccessibleDescription = null;
            this.lblChiefPatronymic.AccessibleName = null;
            resources.ApplyResources(this.lblChiefPatronymic, "lblChiefPatronymic");
            this.lblChiefPatronymic.Font = null;
            this.lblChiefPatronymic.Name = "lblChiefPatronymic";
            this.toolTip.SetToolTip(this.lblChiefPatronymic, resources.GetString("lblChiefPatronymic.ToolTip"));
            // 
            // edtChiefName
            // 
            this.edtChiefName.AcceptsReturn = true;
            this.edtChiefName.AccessibleDescription = null;
            this.edtChiefName.AccessibleName = null;
            resources.ApplyResources(this.edtChiefName, "edtChiefName");
            this.edtChiefName.BackgroundImage = null;
            this.edtChiefName.Font = null;
            this.edtChiefName.Name = "edtChiefName";
            this.toolTip.SetToolTip(this.edtChiefName, resources.GetString("edtChiefName.ToolTip"));
            this.edtChiefName.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblChiefName
            // 
            this.lblChiefName.AccessibleDescription = null;
            this.lblChiefName.AccessibleName = null;
            resources.ApplyResources(this.lblChiefName, "lblChiefName");
            this.lblChiefName.Font = null;
            this.lblChiefName.Name = "lblChiefName";
            this.toolTip.SetToolTip(this.lblChiefName, resources.GetString("lblChiefName.ToolTip"));
            // 
            // edtChiefSurname
            // 
            this.edtChiefSurname.AcceptsReturn = true;
            this.edtChiefSurname.AccessibleDescription = null;
            this.edtChiefSurname.AccessibleName = null;
            resources.ApplyResources(this.edtChiefSurname, "edtChiefSurname");
            this.edtChiefSurname.BackgroundImage = null;
            this.edtChiefSurname.Font = null;
            this.edtChiefSurname.Name = "edtChiefSurname";
            this.toolTip.SetToolTip(this.edtChiefSurname, resources.GetString("edtChiefSurname.ToolTip"));
            this.edtChiefSurname.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblChiefSurname
            // 
            this.lblChiefSurname.AccessibleDescription = null;
            this.lblChiefSurname.AccessibleName = null;
            resources.ApplyResources(this.lblChiefSurname, "lblChiefSurname");
            this.lblChiefSurname.Font = null;
            this.lblChiefSurname.Name = "lblChiefSurname";
            this.toolTip.SetToolTip(this.lblChiefSurname, resources.GetString("lblChiefSurname.ToolTip"));
            // 
            // edtBIK
            // 
            this.edtBIK.AcceptsReturn = true;
            this.edtBIK.AccessibleDescription = null;
            this.edtBIK.AccessibleName = null;
            resources.ApplyResources(this.edtBIK, "edtBIK");
            this.edtBIK.BackgroundImage = null;
            this.edtBIK.Font = null;
            this.edtBIK.Name = "edtBIK";
            this.toolTip.SetToolTip(this.edtBIK, resources.GetString("edtBIK.ToolTip"));
            this.edtBIK.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblBIK
            // 
            this.lblBIK.AccessibleDescription = null;
            this.lblBIK.AccessibleName = null;
            resources.ApplyResources(this.lblBIK, "lblBIK");
            this.lblBIK.Font = null;
            this.lblBIK.Name = "lblBIK";
            this.toolTip.SetToolTip(this.lblBIK, resources.GetString("lblBIK.ToolTip"));
            // 
            // edtLocation
            // 
            this.edtLocation.AcceptsReturn = true;
            this.edtLocation.AccessibleDescription = null;
            this.edtLocation.AccessibleName = null;
            resources.ApplyResources(this.edtLocation, "edtLocation");
            this.edtLocation.BackgroundImage = null;
            this.edtLocation.Font = null;
            this.edtLocation.Name = "edtLocation";
            this.toolTip.SetToolTip(this.edtLocation, resources.GetString("edtLocation.ToolTip"));
            this.edtLocation.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblLocation
            // 
            this.lblLocation.AccessibleDescription = null;
            this.lblLocation.AccessibleName = null;
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Font = null;
            this.lblLocation.Name = "lblLocation";
            this.toolTip.SetToolTip(this.lblLocation, resources.GetString("lblLocation.ToolTip"));
            // 
            // edtOKPO
            // 
            this.edtOKPO.AcceptsReturn = true;
            this.edtOKPO.AccessibleDescription = null;
            this.edtOKPO.AccessibleName = null;
            resources.ApplyResources(this.edtOKPO, "edtOKPO");
            this.edtOKPO.BackgroundImage = null;
            this.edtOKPO.Font = null;
            this.edtOKPO.Name = "edtOKPO";
            this.toolTip.SetToolTip(this.edtOKPO, resources.GetString("edtOKPO.ToolTip"));
            this.edtOKPO.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblOKPO
            // 
            this.lblOKPO.AccessibleDescription = null;
            this.lblOKPO.AccessibleName = null;
            resources.ApplyResources(this.lblOKPO, "lblOKPO");
            this.lblOKPO.Font = null;
            this.lblOKPO.Name = "lblOKPO";
            this.toolTip.SetToolTip(this.lblOKPO, resources.GetString("lblOKPO.ToolTip"));
            // 
            // edtOKONH
            // 
            this.edtOKONH.AcceptsReturn = true;
            this.edtOKONH.AccessibleDescription = null;
            this.edtOKONH.AccessibleName = null;
            resources.ApplyResources(this.edtOKONH, "edtOKONH");
            this.edtOKONH.BackgroundImage = null;
            this.edtOKONH.Font = null;
            this.edtOKONH.Name = "edtOKONH";
            this.toolTip.SetToolTip(this.edtOKONH, resources.GetString("edtOKONH.ToolTip"));
            this.edtOKONH.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblOKONH
            // 
            this.lblOKONH.AccessibleDescription = null;
            this.lblOKONH.AccessibleName = null;
            resources.ApplyResources(this.lblOKONH, "lblOKONH");
            this.lblOKONH.Font = null;
            this.lblOKONH.Name = "lblOKONH";
            this.toolTip.SetToolTip(this.lblOKONH, resources.GetString("lblOKONH.ToolTip"));
            // 
            // lblNumKS
            // 
            this.lblNumKS.AccessibleDescription = null;
            this.lblNumKS.AccessibleName = null;
            resources.ApplyResources(this.lblNumKS, "lblNumKS");
            this.lblNumKS.Font = null;
            this.lblNumKS.Name = "lblNumKS";
            this.toolTip.SetToolTip(this.lblNumKS, resources.GetString("lblNumKS.ToolTip"));
            // 
            // edtNumKS
            // 
            this.edtNumKS.AcceptsReturn = true;
            this.edtNumKS.AccessibleDescription = null;
            this.edtNumKS.AccessibleName = null;
            resources.ApplyResources(this.edtNumKS, "edtNumKS");
            this.edtNumKS.BackgroundImage = null;
            this.edtNumKS.Font = null;
            this.edtNumKS.Name = "edtNumKS";
            this.toolTip.SetToolTip(this.edtNumKS, resources.GetString("edtNumKS.ToolTip"));
            this.edtNumKS.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblBankName
            // 
            this.lblBankName.AccessibleDescription = null;
            this.lblBankName.AccessibleName = null;
            resources.ApplyResources(this.lblBankName, "lblBankName");
            this.lblBankName.Font = null;
            this.lblBankName.Name = "lblBankName";
            this.toolTip.SetToolTip(this.lblBankName, resources.GetString("lblBankName.ToolTip"));
            // 
            // edtBankName
            // 
            this.edtBankName.AcceptsReturn = true;
            this.edtBankName.AccessibleDescription = null;
            this.edtBankName.AccessibleName = null;
            resources.ApplyResources(this.edtBankName, "edtBankName");
            this.edtBankName.BackgroundImage = null;
            this.edtBankName.Font = null;
            this.edtBankName.Name = "edtBankName";
            this.toolTip.SetToolTip(this.edtBankName, resources.GetString("edtBankName.ToolTip"));
            this.edtBankName.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblNumRS
            // 
            this.lblNumRS.AccessibleDescription = null;
            this.lblNumRS.AccessibleName = null;
            resources.ApplyResources(this.lblNumRS, "lblNumRS");
            this.lblNumRS.Font = null;
            this.lblNumRS.Name = "lblNumRS";
            this.toolTip.SetToolTip(this.lblNumRS, resources.GetString("lblNumRS.ToolTip"));
            // 
            // edtNumRS
            // 
            this.edtNumRS.AcceptsReturn = true;
            this.edtNumRS.AccessibleDescription = null;
            this.edtNumRS.AccessibleName = null;
            resources.ApplyResources(this.edtNumRS, "edtNumRS");
            this.edtNumRS.BackgroundImage = null;
            this.edtNumRS.Font = null;
            this.edtNumRS.Name = "edtNumRS";
            this.toolTip.SetToolTip(this.edtNumRS, resources.GetString("edtNumRS.ToolTip"));
            this.edtNumRS.Enter += new System.EventHandler(this.edt_enter);
            // 
            // edtKPP
            // 
            this.edtKPP.AcceptsReturn = true;
            this.edtKPP.AccessibleDescription = null;
            this.edtKPP.AccessibleName = null;
            resources.ApplyResources(this.edtKPP, "edtKPP");
            this.edtKPP.BackgroundImage = null;
            this.edtKPP.Font = null;
            this.edtKPP.Name = "edtKPP";
            this.toolTip.SetToolTip(this.edtKPP, resources.GetString("edtKPP.ToolTip"));
            this.edtKPP.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblKPP
            // 
            this.lblKPP.AccessibleDescription = null;
            this.lblKPP.AccessibleName = null;
            resources.ApplyResources(this.lblKPP, "lblKPP");
            this.lblKPP.Font = null;
            this.lblKPP.Name = "lblKPP";
            this.toolTip.SetToolTip(this.lblKPP, resources.GetString("lblKPP.ToolTip"));
            // 
            // edtINN
            // 
            this.edtINN.AcceptsReturn = true;
            this.edtINN.AccessibleDescription = null;
            this.edtINN.AccessibleName = null;
            resources.ApplyResources(this.edtINN, "edtINN");
            this.edtINN.BackgroundImage = null;
            this.edtINN.Font = null;
            this.edtINN.Name = "edtINN";
            this.toolTip.SetToolTip(this.edtINN, resources.GetString("edtINN.ToolTip"));
            this.edtINN.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblINN
            // 
            this.lblINN.AccessibleDescription = null;
            this.lblINN.AccessibleName = null;
            resources.ApplyResources(this.lblINN, "lblINN");
            this.lblINN.Font = null;
            this.lblINN.Name = "lblINN";
            this.toolTip.SetToolTip(this.lblINN, resources.GetString("lblINN.ToolTip"));
            // 
            // edtOrganization
            // 
            this.edtOrganization.AcceptsReturn = true;
            this.edtOrganization.AccessibleDescription = null;
            this.edtOrganization.AccessibleName = null;
            resources.ApplyResources(this.edtOrganization, "edtOrganization");
            this.edtOrganization.BackgroundImage = null;
            this.edtOrganization.Font = null;
            this.edtOrganization.Name = "edtOrganization";
            this.toolTip.SetToolTip(this.edtOrganization, resources.GetString("edtOrganization.ToolTip"));
            this.edtOrganization.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblOrganization
            // 
            this.lblOrganization.AccessibleDescription = null;
            this.lblOrganization.AccessibleName = null;
            resources.ApplyResources(this.lblOrganization, "lblOrganization");
            this.lblOrganization.Font = null;
            this.lblOrganization.Name = "lblOrganization";
            this.toolTip.SetToolTip(this.lblOrganization, resources.GetString("lblOrganization.ToolTip"));
            // 
            // lblEmail
            // 
            this.lblEmail.AccessibleDescription = null;
            this.lblEmail.AccessibleName = null;
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Font = null;
            this.lblEmail.Name = "lblEmail";
            this.toolTip.SetToolTip(this.lblEmail, resources.GetString("lblEmail.ToolTip"));
            // 
            // edtEmail
            // 
            this.edtEmail.AcceptsReturn = true;
            this.edtEmail.AccessibleDescription = null;
            this.edtEmail.AccessibleName = null;
            resources.ApplyResources(this.edtEmail, "edtEmail");
            this.edtEmail.BackgroundImage = null;
            this.edtEmail.Font = null;
            this.edtEmail.Name = "edtEmail";
            this.toolTip.SetToolTip(this.edtEmail, resources.GetString("edtEmail.ToolTip"));
            this.edtEmail.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblPhone
            // 
            this.lblPhone.AccessibleDescription = null;
            this.lblPhone.AccessibleName = null;
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Font = null;
            this.lblPhone.Name = "lblPhone";
            this.toolTip.SetToolTip(this.lblPhone, resources.GetString("lblPhone.ToolTip"));
            // 
            // edtPhone
            // 
            this.edtPhone.AcceptsReturn = true;
            this.edtPhone.AccessibleDescription = null;
            this.edtPhone.AccessibleName = null;
            resources.ApplyResources(this.edtPhone, "edtPhone");
            this.edtPhone.BackgroundImage = null;
            this.edtPhone.Font = null;
            this.edtPhone.Name = "edtPhone";
            this.toolTip.SetToolTip(this.edtPhone, resources.GetString("edtPhone.ToolTip"));
            this.edtPhone.Enter += new System.EventHandler(this.edt_enter);
            // 
            // lblAddress
            // 
            this.lblAddress.AccessibleDescription = null;
            this.lblAddress.AccessibleName = null;
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Font = null;
            this.lblAddress.Name = "lblAddress";
            this.toolTip.SetToolTip(this.lblAddress, resources.GetString("lblAddress.ToolTip"));
            // 
            // edtAddress
            // 
            this.edtAddress.AcceptsReturn = true;
            this.edtAddress.AccessibleDescription = null;
            this.edtAddress.AccessibleName = null;
            resources.ApplyResources(this.edtAddress, "edtAddress");
            this.edtAddress.BackgroundImage = null;
            this.edtAddress.Font = null;
            this.edtAddress.Name = "edtAddress";
            this.toolTip.SetToolTip(this.edtAddress, resources.GetString("edtAddress.ToolTip"));
            this.edtAddress.Enter += new System.EventHandler(this.edt_enter);
            // 
            // grBoxTemplate
            // 
            this.grBoxTemplate.AccessibleDescription = null;
            this.grBoxTemplate.AccessibleName = null;
            resources.ApplyResources(this.grBoxTemplate, "grBoxTemplate");
            this.grBoxTemplate.BackgroundImage = null;
            this.grBoxTemplate.Controls.Add(this.edtInvoicePath);
            this.grBoxTemplate.Controls.Add(this.edtContractPath);
            this.grBoxTemplate.Controls.Add(this.edtAccountPath);
            this.grBoxTemplate.Controls.Add(this.butInvoice);
            this.grBoxTemplate.Controls.Add(this.butContract);
            this.grBoxTemplate.Controls.Add(this.butAccount);
            this.grBoxTemplate.Controls.Add(this.lblContract);
            this.grBoxTemplate.Controls.Add(this.lblInvoice);
            this.grBoxTemplate.Controls.Add(this.lblAccount);
            this.grBoxTemplate.Font = null;
            this.grBoxTemplate.Name = "grBoxTemplate";
            this.grBoxTemplate.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxTemplate, resources.GetString("grBoxTemplate.ToolTip"));
            // 
            // edtInvoicePath
            // 
            this.edtInvoicePath.AcceptsReturn = true;
            this.edtInvoicePath.AccessibleDescription = null;
            this.edtInvoicePath.AccessibleName = null;
            resources.ApplyResources(this.edtInvoicePath, "edtInvoicePath");
            this.edtInvoicePath.BackColor = System.Drawing.SystemColors.Control;
            this.edtInvoicePath.BackgroundImage = null;
            this.edtInvoicePath.Font = null;
            this.edtInvoicePath.Name = "edtInvoicePath";
            this.edtInvoicePath.ReadOnly = true;
            this.edtInvoicePath.TabStop = false;
            this.toolTip.SetToolTip(this.edtInvoicePath, resources.GetString("edtInvoicePath.ToolTip"));
            // 
            // edtContractPath
            // 
            this.edtContractPath.AcceptsReturn = true;
            this.edtContractPath.AccessibleDescription = null;
            this.edtContractPath.AccessibleName = null;
            resources.ApplyResources(this.edtContractPath, "edtContractPath");
            this.edtContractPath.BackColor = System.Drawing.SystemColors.Control;
            this.edtContractPath.BackgroundImage = null;
            this.edtContractPath.Font = null;
            this.edtContractPath.Name = "edtContractPath";
            this.edtContractPath.ReadOnly = true;
            this.edtContractPath.TabStop = false;
            this.toolTip.SetToolTip(this.edtContractPath, resources.GetString("edtContractPath.ToolTip"));
            // 
            // edtAccountPath
            // 
            this.edtAccountPath.AcceptsReturn = true;
            this.edtAccountPath.AccessibleDescription = null;
            this.edtAccountPath.AccessibleName = null;
            resources.ApplyResources(this.edtAccountPath, "edtAccountPath");
            this.edtAccountPath.BackColor = System.Drawing.SystemColors.Control;
            this.edtAccountPath.BackgroundImage = null;
            this.edtAccountPath.Font = null;
            this.edtAccountPath.Name = "edtAccountPath";
            this.edtAccountPath.ReadOnly = true;
            this.edtAccountPath.TabStop = false;
            this.toolTip.SetToolTip(this.edtAccountPath, resources.GetString("edtAccountPath.ToolTip"));
            // 
            // butInvoice
            // 
            this.butInvoice.AccessibleDescription = null;
            this.butInvoice.AccessibleName = null;
            resources.ApplyResources(this.butInvoice, "butInvoice");
            this.butInvoice.BackgroundImage = null;
            this.butInvoice.Font = null;
            this.butInvoice.Name = "butInvoice";
            this.toolTip.SetToolTip(this.butInvoice, resources.GetString("butInvoice.ToolTip"));
            this.butInvoice.Click += new System.EventHandler(this.butInvoice_click);
            // 
            // butContract
            // 
            this.butContract.AccessibleDescription = null;
            this.butContract.AccessibleName = null;
            resources.ApplyResources(this.butContract, "butContract");
            this.butContract.BackgroundImage = null;
            this.butContract.Font = null;
            this.butContract.Name = "butContract";
            this.toolTip.SetToolTip(this.butContract, resources.GetString("butContract.ToolTip"));
            this.butContract.Click += new System.EventHandler(this.butContract_click);
            // 
            // butAccount
            // 
            this.butAccount.AccessibleDescription = null;
            this.butAccount.AccessibleName = null;
            resources.ApplyResources(this.butAccount, "butAccount");
            this.butAccount.BackgroundImage = null;
            this.butAccount.Font = null;
            this.butAccount.Name = "butAccount";
            this.toolTip.SetToolTip(this.butAccount, resources.GetString("butAccount.ToolTip"));
            this.butAccount.Click += new System.EventHandler(this.butAccount_click);
            // 
            // lblContract
            // 
            this.lblContract.AccessibleDescription = null;
            this.lblContract.AccessibleName = null;
            resources.ApplyResources(this.lblContract, "lblContract");
            this.lblContract.Font = null;
            this.lblContract.Name = "lblContract";
            this.toolTip.SetToolTip(this.lblContract, resources.GetString("lblContract.ToolTip"));
            // 
            // lblInvoice
            // 
            this.lblInvoice.AccessibleDescription = null;
            this.lblInvoice.AccessibleName = null;
            resources.ApplyResources(this.lblInvoice, "lblInvoice");
            this.lblInvoice.Font = null;
            this.lblInvoice.Name = "lblInvoice";
            this.toolTip.SetToolTip(this.lblInvoice, resources.GetString("lblInvoice.ToolTip"));
            // 
            // lblAccount
            // 
            this.lblAccount.AccessibleDescription = null;
            this.lblAccount.AccessibleName = null;
            resources.ApplyResources(this.lblAccount, "lblAccount");
            this.lblAccount.Font = null;
            this.lblAccount.Name = "lblAccount";
            this.toolTip.SetToolTip(this.lblAccount, resources.GetString("lblAccount.ToolTip"));
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.Font = null;
            this.butOK.Image = global::CyteRel.Plugins.Furniture.foIMG.Check_32x32;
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
            this.butCancel.Font = null;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            // 
            // VendorForm
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grBoxTemplate);
            this.Controls.Add(this.grBoxVendor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VendorForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxVendor.ResumeLayout(false);
            this.grBoxVendor.PerformLayout();
            this.grBoxChief.ResumeLayout(false);
            this.grBoxChief.PerformLayout();
            this.grBoxTemplate.ResumeLayout(false);
            this.grBoxTemplate.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Artifacts
    }
}
