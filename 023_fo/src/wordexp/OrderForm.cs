/*
 * Shows a modal dialog where an order's number, date, client details, delivery recipient, payment
 * figures and the documents to generate are edited. A caller passes an OrderSettings and a
 * VendorSettings to setOrderSetting, which builds the form's own OrderSettings and loads it
 * through setData. After the dialog closes, getOrderSetting writes the edited values into a
 * caller-supplied OrderSettings. In between, the radio, spinner, text-box and rounding handlers
 * keep the shared fields m_sum, m_totalSum, m_discount, m_advance and m_advanceSum consistent: a
 * discount change recomputes the total, and each total change cascades into the advance. The
 * _inner flag marks programmatic control updates so that handlers which check it do not recurse.
 */
namespace wordexp
{
    using drarebex.ui;
    using drarebex.util;
    using CyteRel.Plugins.Furniture;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class OrderForm : Form
    {
        private const int IDX_NATURAL_PERSON = 0;
        private const int IDX_JURIDICAL_PERSON = 1;
        /// <summary>
        /// Order amount before discount, taken from OrderSettings.Sum in setData. Handlers only
        /// derive values from it and never assign it.
        /// </summary>
        private double m_sum = 0.0;
        /// <summary>
        /// Discount as a whole percent, mirrored from udDiscount and written back as
        /// OrderSettings.Discount.
        /// </summary>
        private int m_discount = 0;
        /// <summary>
        /// Amount after discount, set either from the percent spinner or from a typed discount
        /// amount; it is the base for the advance.
        /// </summary>
        private double m_totalSum = 0.0;
        /// <summary>
        /// Advance as a whole percent of m_totalSum, mirrored from udAdvance.
        /// </summary>
        private int m_advance = 0;
        /// <summary>
        /// Advance amount in money, derived from the percent in udAdvance_valueChanged or taken as
        /// typed in AdvanceValueChanged.
        /// </summary>
        private double m_advanceSum = 0.0;
        /// <summary>
        /// Currency indication that setValueEdit appends after amounts when its sign argument is
        /// true.
        /// </summary>
        private string m_valueInd = "";
        /// <summary>
        /// These built-in captions are defaults; setLanguage replaces them with foStrings values
        /// before init adds the client-type items.
        /// </summary>
        private static string STR_APP_CAP = "Смета";
        private static string STR_ENTER_PERCENT_ERR = "Пожалуйста введите число от 0 до 100";
        private static string STR_JURIDICAL_PERSON = "Юридическое лицо";
        private static string STR_NATURAL_PERSON = "Физическое лицо";

        public OrderForm()
        {
            // Controls must exist before init, because init sets their text, items and checked
            // states.
            this.InitializeComponent();
            this.init();
        }

        public virtual void getOrderSetting(OrderSettings order)
        {
            // Copies the dialog's current values into the given order; the form itself works on
            // the separate instance built by setOrderSetting.
            this.getData(order);
        }

        public virtual void setOrderSetting(OrderSettings order, VendorSettings vendor)
        {
            // A new OrderSettings is built from the given one, and the controls load from it. The
            // vendor decides which document check boxes and the OK button are enabled; null leaves
            // them as they are.
            m_order = new OrderSettings(order);
            this.setData(this.m_order, vendor);
        }

        /// <summary>
        /// Switches advance entry to percent mode. Setting rbtAdvanceSumm raises its
        /// CheckedChanged, so _inner is raised around the updates to make AdvanceSummChanged return
        /// at once instead of bouncing back. Only the spinner or only the amount box ends up
        /// enabled, and on entering percent mode the advance amount is recomputed from the spinner.
        /// </summary>
        private void AdvancePersentChanged(object sender, EventArgs e)
        {
            if (this._inner)
            {
                return;
            }

            bool enabled = this.rbtAdvancePersent.Checked;
            this._inner = true;
            this.rbtAdvanceSumm.Checked = !enabled;
            this.udAdvance.Enabled = enabled;
            this.edtAdvanceSumm.Enabled = !enabled;
            this._inner = false;
            if (enabled)
            {
                udAdvance_valueChanged(this.udAdvance, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mirror of AdvancePersentChanged for amount mode: enables the amount box, disables the
        /// spinner, and on entering this mode reparses the typed amount so the percent follows it.
        /// </summary>
        private void AdvanceSummChanged(object sender, EventArgs e)
        {
            if (this._inner)
            {
                return;
            }

            bool enabled = this.rbtAdvanceSumm.Checked;
            this._inner = true;
            this.rbtAdvancePersent.Checked = !enabled;
            this.udAdvance.Enabled = !enabled;
            this.edtAdvanceSumm.Enabled = enabled;
            this._inner = false;
            if (enabled)
            {
                this.AdvanceValueChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads the typed advance amount when its box loses focus and derives the percent from it.
        /// Empty text is replaced by 0 and processed as a zero advance. A FormatException, NaN or
        /// negative result puts focus back in the box and returns with every field unchanged; a
        /// valid result is rewritten in its parsed form.
        /// </summary>
        private void AdvanceValueChanged(object source, EventArgs e)
        {
            double num = 0.0;

            if (string.IsNullOrEmpty(this.edtAdvanceSumm.Text))
            {
                this.edtAdvanceSumm.Text = "0";
            }
            else
            {
                try
                {
                    ArithmeticParser parser = new ArithmeticParser();
                    num = parser.Parse(this.edtAdvanceSumm.Text);
                    if (!(double.IsNaN(num) || (num < 0.0)))
                    {
                        this.edtAdvanceSumm.Text = num.ToString();
                    }
                }
                catch (FormatException)
                {
                    this.edtAdvanceSumm.Select();
                    return;
                }

                if (double.IsNaN(num) || (num < 0.0))
                {
                    this.edtAdvanceSumm.Select();
                    return;
                }
            }

            this.m_advanceSum = num;
            double val = 0.0;
            // The percent stays 0 when the total is 0 or less, so there is no division by zero.
            if (this.m_totalSum > 0.0)
            {
                // For a total of 2000 and an advance of 500, the fraction is 0.25, giving 25
                // percent.
                double fraction = num / this.m_totalSum;
                val = fraction * 100.0;
            }

            // Setting Value raises ValueChanged, and udAdvance_valueChanged does not check _inner,
            // so it recomputes m_advanceSum from the rounded percent.
            this._inner = true;
            // Adding 0.5 before the int cast rounds half up: 24.6 becomes 25.1 and then 25.
            // Math.Min clamps the value to the spinner maximum, so an advance above the total
            // cannot produce an out-of-range value.
            this.udAdvance.Value = (int)Math.Min(val + 0.5, (double)this.udAdvance.Maximum);
            this._inner = false;
            // Restores the exact typed amount that the spinner handler has just overwritten with
            // its percent-based value.
            this.m_advanceSum = num;
            this.setValueEdit(num, this.edtAdvanceSum, true);
        }

        private void butCancel_click(object source, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with that result.
            base.DialogResult = DialogResult.Cancel;
        }

        private void butOK_click(object source, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        private void cboClientType_selectedIndexChanged(object source, EventArgs e)
        {
            // Client type 1 disables the organisation and bank fields, and type 2 enables them.
            // getClientType throws for any other combo index.
            switch (this.getClientType())
            {
                case 1:
                {
                    this.setClientNaturalPersonMode();
                    return;
                }
                case 2:
                {
                    this.setClientJuridicalPersonMode();
                    return;
                }
            }
        }

        private void chBoxDeliveryTo_checkedChanged(object source, EventArgs e)
        {
            // Enables the recipient labels and boxes only while delivery to another person is
            // checked.
            this.setDeliveryPerson(this.chBoxDeliveryTo.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the error provider and the tool tip, so it is disposed
            // before the base form releases its controls.
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Discount counterpart of AdvancePersentChanged. Entering percent mode reruns
        /// udDiscount_valueChanged, which recomputes the total and then the advance.
        /// </summary>
        private void DiscountPersentChanged(object sender, EventArgs e)
        {
            if (this._inner)
            {
                return;
            }

            bool enabled = this.rbtDiscountPersent.Checked;
            this._inner = true;
            this.rbtDiscountSumm.Checked = !enabled;
            this.udDiscount.Enabled = enabled;
            this.edtDiscountSumm.Enabled = !enabled;
            this._inner = false;
            if (enabled)
            {
                udDiscount_valueChanged(this.udDiscount, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Discount counterpart of AdvanceSummChanged. Entering amount mode reparses the typed
        /// discount so that the percent and the total follow it.
        /// </summary>
        private void DiscountSummChanged(object sender, EventArgs e)
        {
            if (this._inner)
            {
                return;
            }

            bool enabled = this.rbtDiscountSumm.Checked;
            this._inner = true;
            this.rbtDiscountPersent.Checked = !enabled;
            this.udDiscount.Enabled = !enabled;
            this.edtDiscountSumm.Enabled = enabled;
            this._inner = false;
            if (enabled)
            {
                this.DiscountValueChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles a typed discount amount when its box loses focus, treating empty, unparsable,
        /// NaN and negative input the same way as AdvanceValueChanged.
        /// </summary>
        private void DiscountValueChanged(object source, EventArgs e)
        {
            double num = 0.0;
            if (string.IsNullOrEmpty(this.edtDiscountSumm.Text))
            {
                this.edtDiscountSumm.Text = "0";
            }
            else
            {
                try
                {
                    ArithmeticParser parser = new ArithmeticParser();
                    num = parser.Parse(this.edtDiscountSumm.Text);
                    if (!(double.IsNaN(num) || (num < 0.0)))
                    {
                        this.edtDiscountSumm.Text = num.ToString();
                    }
                }
                catch (FormatException)
                {
                    this.edtDiscountSumm.Select();
                    return;
                }

                if (double.IsNaN(num) || (num < 0.0))
                {
                    this.edtDiscountSumm.Select();
                    return;
                }
            }

            // The total is the sum minus the amount, rounded to whole units when chkRound is
            // checked and to 2 decimals otherwise; a sum of 1000 with 150 off gives 850.
            this.m_totalSum = Round.roundDouble(this.m_sum - num, this.chkRound.Checked ? 0 : 2);
            double val = 0.0;
            if (this.m_totalSum > 0.0)
            {
                // The percent is the amount over the original sum: 150 of 1000 gives 15.
                val = (num / this.m_sum) * 100.0;
            }

            // With _inner raised, udDiscount_valueChanged skips its recalculation, so the typed
            // amount and the total just computed are kept. That handler still cascades into the
            // advance.
            this._inner = true;
            // Rounds half up to a whole percent, so 14.6 becomes 15.
            this.udDiscount.Value = (int)(val + 0.5);
            this._inner = false;
            this.setValueEdit(this.m_totalSum, this.edtTotalSum, true);
            // Recomputes the advance from the new total so that its amount follows the discount.
            udAdvance_valueChanged(this.udAdvance, e);
        }

        private void edt_enter(object source, EventArgs e)
        {
            // Selects the whole text on entry so that typing replaces the value.
            if (source is TextBox)
            {
                ((TextBox)source).SelectAll();
            }
        }

        private void getData(OrderSettings order)
        {
            // Amounts and percents come from the m_ fields that the handlers maintain, not from
            // the amount text boxes. The original sum is not written to the order.
            order.OrderDescriptor = this.edtOrderNum.Text;
            DateTime time = this.dateTimePicker.Value;
            // setDate takes the date by reference, and a property cannot be passed by ref, so the
            // picker value is copied into a local first.
            order.setDate(ref time);
            order.Discount = this.m_discount;
            order.TotalSum = this.m_totalSum;
            order.Advance = this.m_advance;
            order.AdvanceSum = this.m_advanceSum;
            order.CreateAccount = this.chBoxAccount.Checked;
            order.CreateContract = this.chBoxContract.Checked;
            order.CreateInvoice = this.chBoxInvoice.Checked;
            ClientSettings client = order.Client;
            client.ClientType = this.getClientType();
            client.Surname = this.edtSurname.Text;
            client.Name = this.edtName.Text;
            client.Patronymic = this.edtPatronymic.Text;
            client.Address = this.edtAddress.Text;
            client.Phone = this.edtPhone.Text;
            client.Email = this.edtEmail.Text;
            client.DeliveryTo = this.chBoxDeliveryTo.Checked;
            client.RecipientName = this.edtRecipientName.Text;
            client.RecipientAddress = this.edtRecipientAddress.Text;
            client.RecipientPhone = this.edtRecipientPhone.Text;
            client.Organization = this.edtOrganization.Text;
            client.INN = this.edtINN.Text;
            client.KPP = this.edtKPP.Text;
            client.NumRS = this.edtNumRS.Text;
            client.BankName = this.edtBankName.Text;
            client.BIK = this.edtBIK.Text;
            client.NumKS = this.edtNumKS.Text;
            client.OKONH = this.edtOKONH.Text;
            client.OKPO = this.edtOKPO.Text;
            client.BankLocation = this.edtLocation.Text;
        }

        private bool getDocEnabled(string path)
        {
            // File.Exists returns false for a null, empty or missing path, so an unset template
            // disables its document check box.
            return File.Exists(path);
        }

        /// <summary>
        /// Maps combo index 0 to client type 1 and index 1 to type 2, matching the order in which
        /// init adds the natural-person and juridical-person items. Any other index, including -1
        /// when nothing is selected, throws.
        /// </summary>
        private int getClientType()
        {
            int selectedIndex = this.cboClientType.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                {
                    return 1;
                }
                case 1:
                {
                    return 2;
                }
            }

            throw new ApplicationException("Unknown client type in getClientType function");
        }

        private void init()
        {
            // Order matters here. setLanguage runs before the items are added so that they carry
            // localized text, and setData then fills the controls from a default order with no
            // vendor. The delivery handler is called directly because assigning Checked raises
            // CheckedChanged only when the value changes. The radio states are restored from
            // FurnitureSettings with _inner raised so that the mode handlers return early.
            // OnRoundSumm is called directly for the same reason as the delivery handler.
            this.setLanguage();
            this.cboClientType.Items.Add(STR_NATURAL_PERSON);
            this.cboClientType.Items.Add(STR_JURIDICAL_PERSON);
            this.m_order = new OrderSettings();
            this.setData(this.m_order, null);
            // Selects the first entry, client type 1, after setData has chosen a type from the
            // default order.
            this.cboClientType.SelectedIndex = 0;
            this.chBoxDeliveryTo_checkedChanged(chBoxDeliveryTo, EventArgs.Empty);
            // The current time replaces the date loaded from the default order.
            this.dateTimePicker.Value = DateTime.Now;
            this._inner = true;
            bool orderDiscountPercent = FurnitureSettings.Default.OrderDiscountPercent;
            this.rbtDiscountPersent.Checked = orderDiscountPercent;
            this.rbtDiscountSumm.Checked = !orderDiscountPercent;
            this.udDiscount.Enabled = orderDiscountPercent;
            this.edtDiscountSumm.Enabled = !orderDiscountPercent;
            orderDiscountPercent = FurnitureSettings.Default.OrderAdvancePercent;
            this.rbtAdvancePersent.Checked = orderDiscountPercent;
            this.rbtAdvanceSumm.Checked = !orderDiscountPercent;
            this.udAdvance.Enabled = orderDiscountPercent;
            this.edtAdvanceSumm.Enabled = !orderDiscountPercent;
            this._inner = false;
            this.chkRound.Checked = FurnitureSettings.Default.RoundSumm;
            this.OnRoundSumm(null, EventArgs.Empty);
        }

        /// <summary>
        /// Creates and lays out the controls, taking their positions and texts from the form's
        /// resources. The order-number, client and recipient boxes select their text on entry. The
        /// discount and advance amount boxes recalculate on Leave rather than on each keystroke,
        /// and the sum, total and advance-amount boxes are read-only. udAdvance starts at 100
        /// percent. butCancel also carries DialogResult.Cancel, so it closes the dialog by itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(wordexp.OrderForm));
            this.lblOrderNum = new System.Windows.Forms.Label();
            this.edtOrderNum = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.grBoxClient = new System.Windows.Forms.GroupBox();
            this.chBoxDeliveryTo = new System.Windows.Forms.CheckBox();
            this.lblSurname = new System.Windows.Forms.Label();
            this.edtSurname = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.lblPatronymic = new System.Windows.Forms.Label();
            this.edtPatronymic = new System.Windows.Forms.TextBox();
            this.edtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.edtPhone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.edtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.edtOrganization = new System.Windows.Forms.TextBox();
            this.lblINN = new System.Windows.Forms.Label();
            this.edtINN = new System.Windows.Forms.TextBox();
            this.lblKPP = new System.Windows.Forms.Label();
            this.edtKPP = new System.Windows.Forms.TextBox();
            this.edtNumRS = new System.Windows.Forms.TextBox();
            this.lblNumRS = new System.Windows.Forms.Label();
            this.edtBankName = new System.Windows.Forms.TextBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.edtNumKS = new System.Windows.Forms.TextBox();
            this.lblNumKS = new System.Windows.Forms.Label();
            this.lblOKONH = new System.Windows.Forms.Label();
            this.edtOKONH = new System.Windows.Forms.TextBox();
            this.lblOKPO = new System.Windows.Forms.Label();
            this.edtOKPO = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.edtLocation = new System.Windows.Forms.TextBox();
            this.lblBIK = new System.Windows.Forms.Label();
            this.edtBIK = new System.Windows.Forms.TextBox();
            this.grBoxDeliveryTo = new System.Windows.Forms.GroupBox();
            this.lblRecipientName = new System.Windows.Forms.Label();
            this.edtRecipientName = new System.Windows.Forms.TextBox();
            this.lblRecipientAddress = new System.Windows.Forms.Label();
            this.edtRecipientAddress = new System.Windows.Forms.TextBox();
            this.lblRecipientPhone = new System.Windows.Forms.Label();
            this.edtRecipientPhone = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.cboClientType = new System.Windows.Forms.ComboBox();
            this.grBoxDocuments = new System.Windows.Forms.GroupBox();
            this.chBoxAccount = new System.Windows.Forms.CheckBox();
            this.chBoxContract = new System.Windows.Forms.CheckBox();
            this.chBoxInvoice = new System.Windows.Forms.CheckBox();
            this.grBoxPayment = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtAdvancePersent = new System.Windows.Forms.RadioButton();
            this.rbtAdvanceSumm = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtDiscountPersent = new System.Windows.Forms.RadioButton();
            this.rbtDiscountSumm = new System.Windows.Forms.RadioButton();
            this.edtAdvanceSumm = new System.Windows.Forms.TextBox();
            this.edtDiscountSumm = new System.Windows.Forms.TextBox();
            this.lblSum = new System.Windows.Forms.Label();
            this.edtSum = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.udDiscount = new System.Windows.Forms.NumericUpDown();
            this.lblTotalSum = new System.Windows.Forms.Label();
            this.edtTotalSum = new System.Windows.Forms.TextBox();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.udAdvance = new System.Windows.Forms.NumericUpDown();
            this.lblAdvanceSumm = new System.Windows.Forms.Label();
            this.edtAdvanceSum = new System.Windows.Forms.TextBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkRound = new System.Windows.Forms.CheckBox();
            this.grBoxClient.SuspendLayout();
            this.grBoxDeliveryTo.SuspendLayout();
            this.grBoxDocuments.SuspendLayout();
            this.grBoxPayment.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.udDiscount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.udAdvance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            manager.ApplyResources(this.lblOrderNum, "lblOrderNum");
            this.lblOrderNum.Name = "lblOrderNum";
            this.edtOrderNum.AcceptsReturn = true;
            manager.ApplyResources(this.edtOrderNum, "edtOrderNum");
            this.edtOrderNum.Name = "edtOrderNum";
            this.edtOrderNum.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            manager.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.Name = "dateTimePicker";
            this.grBoxClient.Controls.Add(this.chBoxDeliveryTo);
            this.grBoxClient.Controls.Add(this.lblSurname);
            this.grBoxClient.Controls.Add(this.edtSurname);
            this.grBoxClient.Controls.Add(this.lblName);
            this.grBoxClient.Controls.Add(this.edtName);
            this.grBoxClient.Controls.Add(this.lblPatronymic);
            this.grBoxClient.Controls.Add(this.edtPatronymic);
            this.grBoxClient.Controls.Add(this.edtAddress);
            this.grBoxClient.Controls.Add(this.lblAddress);
            this.grBoxClient.Controls.Add(this.edtPhone);
            this.grBoxClient.Controls.Add(this.lblPhone);
            this.grBoxClient.Controls.Add(this.edtEmail);
            this.grBoxClient.Controls.Add(this.lblEmail);
            this.grBoxClient.Controls.Add(this.lblOrganization);
            this.grBoxClient.Controls.Add(this.edtOrganization);
            this.grBoxClient.Controls.Add(this.lblINN);
            this.grBoxClient.Controls.Add(this.edtINN);
            this.grBoxClient.Controls.Add(this.lblKPP);
            this.grBoxClient.Controls.Add(this.edtKPP);
            this.grBoxClient.Controls.Add(this.edtNumRS);
            this.grBoxClient.Controls.Add(this.lblNumRS);
            this.grBoxClient.Controls.Add(this.edtBankName);
            this.grBoxClient.Controls.Add(this.lblBankName);
            this.grBoxClient.Controls.Add(this.edtNumKS);
            this.grBoxClient.Controls.Add(this.lblNumKS);
            this.grBoxClient.Controls.Add(this.lblOKONH);
            this.grBoxClient.Controls.Add(this.edtOKONH);
            this.grBoxClient.Controls.Add(this.lblOKPO);
            this.grBoxClient.Controls.Add(this.edtOKPO);
            this.grBoxClient.Controls.Add(this.lblLocation);
            this.grBoxClient.Controls.Add(this.edtLocation);
            this.grBoxClient.Controls.Add(this.lblBIK);
            this.grBoxClient.Controls.Add(this.edtBIK);
            this.grBoxClient.Controls.Add(this.grBoxDeliveryTo);
            manager.ApplyResources(this.grBoxClient, "grBoxClient");
            this.grBoxClient.Name = "grBoxClient";
            this.grBoxClient.TabStop = false;
            manager.ApplyResources(this.chBoxDeliveryTo, "chBoxDeliveryTo");
            this.chBoxDeliveryTo.Name = "chBoxDeliveryTo";
            this.chBoxDeliveryTo.CheckedChanged += new System.EventHandler(this.chBoxDeliveryTo_checkedChanged);
            manager.ApplyResources(this.lblSurname, "lblSurname");
            this.lblSurname.Name = "lblSurname";
            this.edtSurname.AcceptsReturn = true;
            manager.ApplyResources(this.edtSurname, "edtSurname");
            this.edtSurname.Name = "edtSurname";
            this.edtSurname.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.edtName.AcceptsReturn = true;
            manager.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblPatronymic, "lblPatronymic");
            this.lblPatronymic.Name = "lblPatronymic";
            this.edtPatronymic.AcceptsReturn = true;
            manager.ApplyResources(this.edtPatronymic, "edtPatronymic");
            this.edtPatronymic.Name = "edtPatronymic";
            this.edtPatronymic.Enter += new System.EventHandler(this.edt_enter);
            this.edtAddress.AcceptsReturn = true;
            manager.ApplyResources(this.edtAddress, "edtAddress");
            this.edtAddress.Name = "edtAddress";
            this.edtAddress.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            this.edtPhone.AcceptsReturn = true;
            manager.ApplyResources(this.edtPhone, "edtPhone");
            this.edtPhone.Name = "edtPhone";
            this.edtPhone.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            this.edtEmail.AcceptsReturn = true;
            manager.ApplyResources(this.edtEmail, "edtEmail");
            this.edtEmail.Name = "edtEmail";
            this.edtEmail.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            manager.ApplyResources(this.lblOrganization, "lblOrganization");
            this.lblOrganization.Name = "lblOrganization";
            this.edtOrganization.AcceptsReturn = true;
            manager.ApplyResources(this.edtOrganization, "edtOrganization");
            this.edtOrganization.Name = "edtOrganization";
            this.edtOrganization.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblINN, "lblINN");
            this.lblINN.Name = "lblINN";
            this.edtINN.AcceptsReturn = true;
            manager.ApplyResources(this.edtINN, "edtINN");
            this.edtINN.Name = "edtINN";
            this.edtINN.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblKPP, "lblKPP");
            this.lblKPP.Name = "lblKPP";
            this.edtKPP.AcceptsReturn = true;
            manager.ApplyResources(this.edtKPP, "edtKPP");
            this.edtKPP.Name = "edtKPP";
            this.edtKPP.Enter += new System.EventHandler(this.edt_enter);
            this.edtNumRS.AcceptsReturn = true;
            manager.ApplyResources(this.edtNumRS, "edtNumRS");
            this.edtNumRS.Name = "edtNumRS";
            this.edtNumRS.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblNumRS, "lblNumRS");
            this.lblNumRS.Name = "lblNumRS";
            this.edtBankName.AcceptsReturn = true;
            manager.ApplyResources(this.edtBankName, "edtBankName");
            this.edtBankName.Name = "edtBankName";
            this.edtBankName.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblBankName, "lblBankName");
            this.lblBankName.Name = "lblBankName";
            this.edtNumKS.AcceptsReturn = true;
            manager.ApplyResources(this.edtNumKS, "edtNumKS");
            this.edtNumKS.Name = "edtNumKS";
            this.edtNumKS.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblNumKS, "lblNumKS");
            this.lblNumKS.Name = "lblNumKS";
            manager.ApplyResources(this.lblOKONH, "lblOKONH");
            this.lblOKONH.Name = "lblOKONH";
            this.edtOKONH.AcceptsReturn = true;
            manager.ApplyResources(this.edtOKONH, "edtOKONH");
            this.edtOKONH.Name = "edtOKONH";
            this.edtOKONH.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblOKPO, "lblOKPO");
            this.lblOKPO.Name = "lblOKPO";
            this.edtOKPO.AcceptsReturn = true;
            manager.ApplyResources(this.edtOKPO, "edtOKPO");
            this.edtOKPO.Name = "edtOKPO";
            this.edtOKPO.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            this.edtLocation.AcceptsReturn = true;
            manager.ApplyResources(this.edtLocation, "edtLocation");
            this.edtLocation.Name = "edtLocation";
            this.edtLocation.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblBIK, "lblBIK");
            this.lblBIK.Name = "lblBIK";
            this.edtBIK.AcceptsReturn = true;
            manager.ApplyResources(this.edtBIK, "edtBIK");
            this.edtBIK.Name = "edtBIK";
            this.edtBIK.Enter += new System.EventHandler(this.edt_enter);
            this.grBoxDeliveryTo.Controls.Add(this.lblRecipientName);
            this.grBoxDeliveryTo.Controls.Add(this.edtRecipientName);
            this.grBoxDeliveryTo.Controls.Add(this.lblRecipientAddress);
            this.grBoxDeliveryTo.Controls.Add(this.edtRecipientAddress);
            this.grBoxDeliveryTo.Controls.Add(this.lblRecipientPhone);
            this.grBoxDeliveryTo.Controls.Add(this.edtRecipientPhone);
            manager.ApplyResources(this.grBoxDeliveryTo, "grBoxDeliveryTo");
            this.grBoxDeliveryTo.Name = "grBoxDeliveryTo";
            this.grBoxDeliveryTo.TabStop = false;
            manager.ApplyResources(this.lblRecipientName, "lblRecipientName");
            this.lblRecipientName.Name = "lblRecipientName";
            this.edtRecipientName.AcceptsReturn = true;
            manager.ApplyResources(this.edtRecipientName, "edtRecipientName");
            this.edtRecipientName.Name = "edtRecipientName";
            this.edtRecipientName.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblRecipientAddress, "lblRecipientAddress");
            this.lblRecipientAddress.Name = "lblRecipientAddress";
            this.edtRecipientAddress.AcceptsReturn = true;
            manager.ApplyResources(this.edtRecipientAddress, "edtRecipientAddress");
            this.edtRecipientAddress.Name = "edtRecipientAddress";
            this.edtRecipientAddress.Enter += new System.EventHandler(this.edt_enter);
            manager.ApplyResources(this.lblRecipientPhone, "lblRecipientPhone");
            this.lblRecipientPhone.Name = "lblRecipientPhone";
            this.edtRecipientPhone.AcceptsReturn = true;
            manager.ApplyResources(this.edtRecipientPhone, "edtRecipientPhone");
            this.edtRecipientPhone.Name = "edtRecipientPhone";
            this.edtRecipientPhone.Enter += new System.EventHandler(this.edt_enter);
            this.butOK.Image = global::CyteRel.Plugins.Furniture.foIMG.Check_32x32;
            manager.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.toolTip1.SetToolTip(this.butOK, manager.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            this.cboClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            manager.ApplyResources(this.cboClientType, "cboClientType");
            this.cboClientType.Name = "cboClientType";
            this.cboClientType.SelectedIndexChanged += new System.EventHandler(this.cboClientType_selectedIndexChanged);
            this.grBoxDocuments.Controls.Add(this.chBoxAccount);
            this.grBoxDocuments.Controls.Add(this.chBoxContract);
            this.grBoxDocuments.Controls.Add(this.chBoxInvoice);
            manager.ApplyResources(this.grBoxDocuments, "grBoxDocuments");
            this.grBoxDocuments.Name = "grBoxDocuments";
            this.grBoxDocuments.TabStop = false;
            manager.ApplyResources(this.chBoxAccount, "chBoxAccount");
            this.chBoxAccount.Name = "chBoxAccount";
            manager.ApplyResources(this.chBoxContract, "chBoxContract");
            this.chBoxContract.Name = "chBoxContract";
            manager.ApplyResources(this.chBoxInvoice, "chBoxInvoice");
            this.chBoxInvoice.Name = "chBoxInvoice";
            this.grBoxPayment.Controls.Add(this.groupBox2);
            this.grBoxPayment.Controls.Add(this.groupBox1);
            this.grBoxPayment.Controls.Add(this.edtAdvanceSumm);
            this.grBoxPayment.Controls.Add(this.edtDiscountSumm);
            this.grBoxPayment.Controls.Add(this.lblSum);
            this.grBoxPayment.Controls.Add(this.edtSum);
            this.grBoxPayment.Controls.Add(this.lblDiscount);
            this.grBoxPayment.Controls.Add(this.udDiscount);
            this.grBoxPayment.Controls.Add(this.lblTotalSum);
            this.grBoxPayment.Controls.Add(this.edtTotalSum);
            this.grBoxPayment.Controls.Add(this.lblAdvance);
            this.grBoxPayment.Controls.Add(this.udAdvance);
            this.grBoxPayment.Controls.Add(this.lblAdvanceSumm);
            this.grBoxPayment.Controls.Add(this.edtAdvanceSum);
            manager.ApplyResources(this.grBoxPayment, "grBoxPayment");
            this.grBoxPayment.Name = "grBoxPayment";
            this.grBoxPayment.TabStop = false;
            this.groupBox2.Controls.Add(this.rbtAdvancePersent);
            this.groupBox2.Controls.Add(this.rbtAdvanceSumm);
            manager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            manager.ApplyResources(this.rbtAdvancePersent, "rbtAdvancePersent");
            this.rbtAdvancePersent.Name = "rbtAdvancePersent";
            this.rbtAdvancePersent.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtAdvancePersent, manager.GetString("rbtAdvancePersent.ToolTip"));
            this.rbtAdvancePersent.UseVisualStyleBackColor = true;
            this.rbtAdvancePersent.CheckedChanged += new System.EventHandler(this.AdvancePersentChanged);
            manager.ApplyResources(this.rbtAdvanceSumm, "rbtAdvanceSumm");
            this.rbtAdvanceSumm.Name = "rbtAdvanceSumm";
            this.rbtAdvanceSumm.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtAdvanceSumm, manager.GetString("rbtAdvanceSumm.ToolTip"));
            this.rbtAdvanceSumm.UseVisualStyleBackColor = true;
            this.rbtAdvanceSumm.CheckedChanged += new System.EventHandler(this.AdvanceSummChanged);
            this.groupBox1.Controls.Add(this.rbtDiscountPersent);
            this.groupBox1.Controls.Add(this.rbtDiscountSumm);
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            manager.ApplyResources(this.rbtDiscountPersent, "rbtDiscountPersent");
            this.rbtDiscountPersent.Name = "rbtDiscountPersent";
            this.rbtDiscountPersent.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtDiscountPersent, manager.GetString("rbtDiscountPersent.ToolTip"));
            this.rbtDiscountPersent.UseVisualStyleBackColor = true;
            this.rbtDiscountPersent.CheckedChanged += new System.EventHandler(this.DiscountPersentChanged);
            manager.ApplyResources(this.rbtDiscountSumm, "rbtDiscountSumm");
            this.rbtDiscountSumm.Name = "rbtDiscountSumm";
            this.rbtDiscountSumm.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtDiscountSumm, manager.GetString("rbtDiscountSumm.ToolTip"));
            this.rbtDiscountSumm.UseVisualStyleBackColor = true;
            this.rbtDiscountSumm.CheckedChanged += new System.EventHandler(this.DiscountSummChanged);
            this.edtAdvanceSumm.AcceptsReturn = true;
            this.edtAdvanceSumm.BackColor = System.Drawing.SystemColors.Window;
            this.edtAdvanceSumm.Cursor = System.Windows.Forms.Cursors.Default;
            manager.ApplyResources(this.edtAdvanceSumm, "edtAdvanceSumm");
            this.edtAdvanceSumm.Name = "edtAdvanceSumm";
            this.edtAdvanceSumm.Leave += new System.EventHandler(this.AdvanceValueChanged);
            this.edtDiscountSumm.BackColor = System.Drawing.SystemColors.Window;
            this.edtDiscountSumm.Cursor = System.Windows.Forms.Cursors.Default;
            manager.ApplyResources(this.edtDiscountSumm, "edtDiscountSumm");
            this.edtDiscountSumm.Name = "edtDiscountSumm";
            this.edtDiscountSumm.Leave += new System.EventHandler(this.DiscountValueChanged);
            manager.ApplyResources(this.lblSum, "lblSum");
            this.lblSum.Name = "lblSum";
            this.edtSum.AcceptsReturn = true;
            this.edtSum.BackColor = System.Drawing.SystemColors.Control;
            this.edtSum.Cursor = System.Windows.Forms.Cursors.Default;
            manager.ApplyResources(this.edtSum, "edtSum");
            this.edtSum.Name = "edtSum";
            this.edtSum.ReadOnly = true;
            this.lblDiscount.BackColor = System.Drawing.SystemColors.Control;
            manager.ApplyResources(this.lblDiscount, "lblDiscount");
            this.lblDiscount.Name = "lblDiscount";
            this.udDiscount.InterceptArrowKeys = false;
            manager.ApplyResources(this.udDiscount, "udDiscount");
            this.udDiscount.Name = "udDiscount";
            this.udDiscount.ValueChanged += new System.EventHandler(this.udDiscount_valueChanged);
            manager.ApplyResources(this.lblTotalSum, "lblTotalSum");
            this.lblTotalSum.Name = "lblTotalSum";
            this.edtTotalSum.AcceptsReturn = true;
            this.edtTotalSum.BackColor = System.Drawing.SystemColors.Control;
            this.edtTotalSum.Cursor = System.Windows.Forms.Cursors.Default;
            manager.ApplyResources(this.edtTotalSum, "edtTotalSum");
            this.edtTotalSum.Name = "edtTotalSum";
            this.edtTotalSum.ReadOnly = true;
            this.lblAdvance.BackColor = System.Drawing.SystemColors.Control;
            manager.ApplyResources(this.lblAdvance, "lblAdvance");
            this.lblAdvance.Name = "lblAdvance";
            this.udAdvance.InterceptArrowKeys = false;
            manager.ApplyResources(this.udAdvance, "udAdvance");
            this.udAdvance.Name = "udAdvance";
            System.Windows.Forms.NumericUpDown udAdvance = this.udAdvance;
            int[] numArray2 = new int[4];
            numArray2[0] = 100;
            udAdvance.Value = new decimal(numArray2);
            this.udAdvance.ValueChanged += new System.EventHandler(this.udAdvance_valueChanged);
            manager.ApplyResources(this.lblAdvanceSumm, "lblAdvanceSumm");
            this.lblAdvanceSumm.Name = "lblAdvanceSumm";
            this.edtAdvanceSum.AcceptsReturn = true;
            this.edtAdvanceSum.BackColor = System.Drawing.SystemColors.Control;
            this.edtAdvanceSum.Cursor = System.Windows.Forms.Cursors.Default;
            manager.ApplyResources(this.edtAdvanceSum, "edtAdvanceSum");
            this.edtAdvanceSum.Name = "edtAdvanceSum";
            this.edtAdvanceSum.ReadOnly = true;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
            manager.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.toolTip1.SetToolTip(this.butCancel, manager.GetString("butCancel.ToolTip"));
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            this.errorProvider.ContainerControl = this;
            manager.ApplyResources(this.chkRound, "chkRound");
            this.chkRound.Image = global::CyteRel.Plugins.Furniture.foIMG.NotRoundSumm;
            this.chkRound.Name = "chkRound";
            this.chkRound.UseVisualStyleBackColor = true;
            this.chkRound.CheckedChanged += new System.EventHandler(this.OnRoundSumm);
            this.AcceptButton = this.butOK;
            manager.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.chkRound);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.grBoxPayment);
            this.Controls.Add(this.grBoxDocuments);
            this.Controls.Add(this.cboClientType);
            this.Controls.Add(this.grBoxClient);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.edtOrderNum);
            this.Controls.Add(this.lblOrderNum);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "OrderForm";
            this.grBoxClient.ResumeLayout(false);
            this.grBoxClient.PerformLayout();
            this.grBoxDeliveryTo.ResumeLayout(false);
            this.grBoxDeliveryTo.PerformLayout();
            this.grBoxDocuments.ResumeLayout(false);
            this.grBoxPayment.ResumeLayout(false);
            this.grBoxPayment.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.udDiscount).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.udAdvance).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Updates the rounding button's image and tooltip, saves the choice to FurnitureSettings
        /// at once, and reformats the amount boxes with the new digit count. The m_ amounts keep
        /// their values; only their display changes.
        /// </summary>
        private void OnRoundSumm(object sender, EventArgs e)
        {
            bool checked2 = this.chkRound.Checked;
            if (checked2)
            {
                this.chkRound.Image = global::CyteRel.Plugins.Furniture.foIMG.RoundSumm;
                this.toolTip1.SetToolTip(this.chkRound, foStrings.IDS_ROUND_MONEY);
            }
            else
            {
                this.chkRound.Image = global::CyteRel.Plugins.Furniture.foIMG.NotRoundSumm;
                this.toolTip1.SetToolTip(this.chkRound, foStrings.IDS_NOT_ROUND_MONEY);
            }

            FurnitureSettings.Default.RoundSumm = this.chkRound.Checked;
            FurnitureSettings.Default.Save();
            this.setValueEdit(this.m_sum, this.edtSum, true);
            this.setValueEdit(this.m_advanceSum, this.edtAdvanceSum, true);
            this.setValueEdit(this.m_advanceSum, this.edtAdvanceSumm, false);
            this.setValueEdit(this.m_totalSum, this.edtTotalSum, true);
            // In percent mode the discount amount box is rebuilt from the percent; otherwise the
            // typed amount is reparsed and reformatted.
            if (this.rbtDiscountPersent.Checked)
            {
                double val2 = this.upDownPercentChange(this.m_sum, (int)this.udDiscount.Value, true);
                this.setValueEdit(val2, this.edtDiscountSumm, false);
                return;
            }

            double defaultValue = 0.0;
            if (!string.IsNullOrEmpty(this.edtDiscountSumm.Text))
            {
                try
                {
                    defaultValue = new ArithmeticParser().Parse(this.edtDiscountSumm.Text);
                }
                catch (FormatException)
                {
                    // Unparsable text is left exactly as typed.
                    return;
                }

                if (double.IsNaN(defaultValue) || (defaultValue < 0.0))
                {
                    // NaN or negative input is shown as 0.
                    defaultValue = 0.0;
                }
            }

            this.setValueEdit(defaultValue, this.edtDiscountSumm, false);
        }

        private void setClientJuridicalPersonMode()
        {
            // Juridical persons get the organisation and bank fields enabled.
            this.setPersonTypeDependentCtrlEn(true);
        }

        private void setClientNaturalPersonMode()
        {
            // Natural persons get the organisation and bank fields disabled and greyed.
            this.setPersonTypeDependentCtrlEn(false);
        }

        private void setClientType(int type)
        {
            // Inverse of getClientType: type 1 selects index 0, type 2 selects index 1, and
            // anything else throws. Changing the index raises cboClientType_selectedIndexChanged,
            // which sets the field modes.
            int selectedIndex;
            if (type == 1)
            {
                selectedIndex = 0;
            }
            else
            {
                if (type != 2)
                {
                    throw new ApplicationException("Unknown client type in setClientType function");
                }

                selectedIndex = 1;
            }

            this.cboClientType.SelectedIndex = selectedIndex;
        }

        private void setControlWidth(Graphics g, Control ctrl)
        {
            // Sizes the control to its measured text width plus its own height plus 5 pixels; for
            // example, 120 + 17 + 5 gives 142.
            int width = SupportClass.GraphicsManager.GetTextSize(g, ctrl.Font, ctrl.Text).X + ctrl.Height;
            ctrl.Width = width + 5;
        }

        private void setData(OrderSettings order, VendorSettings vendor)
        {
            // Loads the order into the controls and the m_ fields. m_valueInd must be set before
            // the first setValueEdit so that amounts carry the currency.
            this.edtOrderNum.Text = order.OrderDescriptor;
            this.dateTimePicker.Value = order.getDate();
            this.m_sum = order.Sum;
            this.m_discount = order.Discount;
            this.m_advance = order.Advance;
            this.m_valueInd = order.CurrencyIndication;
            this.setValueEdit(this.m_sum, this.edtSum, true);
            // The advance percent is set before the discount, so the cascade below uses the loaded
            // percent.
            this.udAdvance.Value = Convert.ToDecimal(this.m_advance);
            this.udDiscount.Value = this.m_discount;
            // Assigning a spinner Value raises ValueChanged only when the value changes, so the
            // handler is called explicitly to compute the total, the discount amount and the
            // advance.
            this.udDiscount_valueChanged(this.udDiscount, EventArgs.Empty);
            this.chBoxAccount.Checked = order.CreateAccount;
            this.chBoxContract.Checked = order.CreateContract;
            this.chBoxInvoice.Checked = order.CreateInvoice;
            ClientSettings client = order.Client;
            this.setClientType(client.ClientType);
            this.edtSurname.Text = client.Surname;
            this.edtName.Text = client.Name;
            this.edtPatronymic.Text = client.Patronymic;
            this.edtAddress.Text = client.Address;
            this.edtPhone.Text = client.Phone;
            this.edtEmail.Text = client.Email;
            this.chBoxDeliveryTo.Checked = client.DeliveryTo;
            this.edtRecipientName.Text = client.RecipientName;
            this.edtRecipientAddress.Text = client.RecipientAddress;
            this.edtRecipientPhone.Text = client.RecipientPhone;
            this.edtOrganization.Text = client.Organization;
            this.edtINN.Text = client.INN;
            this.edtKPP.Text = client.KPP;
            this.edtNumRS.Text = client.NumRS;
            this.edtBankName.Text = client.BankName;
            this.edtBIK.Text = client.BIK;
            this.edtNumKS.Text = client.NumKS;
            this.edtOKONH.Text = client.OKONH;
            this.edtOKPO.Text = client.OKPO;
            this.edtLocation.Text = client.BankLocation;
            this.setDocumentEnabled(vendor);
        }

        private void setDocumentEnabled(VendorSettings vendor)
        {
            // Enables each document check box only when its template file exists, and OK only when
            // at least one of them does. With a null vendor the current states stay.
            if (vendor != null)
            {
                this.chBoxAccount.Enabled = this.getDocEnabled(vendor.AccountTemplate);
                this.chBoxContract.Enabled = this.getDocEnabled(vendor.ContractTemplate);
                this.chBoxInvoice.Enabled = this.getDocEnabled(vendor.InvoiceTemplate);
                this.butOK.Enabled = this.chBoxAccount.Enabled || this.chBoxContract.Enabled || this.chBoxInvoice.Enabled;
            }
        }

        private void setEditCtrlEnabled(TextBox edt, bool en)
        {
            // Sets a Window background when enabled and a Control background when disabled,
            // together with Enabled.
            Color controlLightLight;
            if (en)
            {
                controlLightLight = SystemColors.Window;
            }
            else
            {
                controlLightLight = SystemColors.Control;
            }

            edt.BackColor = controlLightLight;
            edt.Enabled = en;
        }

        private void setDeliveryPerson(bool another)
        {
            this.lblRecipientName.Enabled = another;
            this.setEditCtrlEnabled(this.edtRecipientName, another);
            this.lblRecipientAddress.Enabled = another;
            this.setEditCtrlEnabled(this.edtRecipientAddress, another);
            this.lblRecipientPhone.Enabled = another;
            this.setEditCtrlEnabled(this.edtRecipientPhone, another);
        }

        private void setLanguage()
        {
            // Replaces the static captions and all label texts with foStrings values, then widens
            // the delivery check box to fit its new text. The Graphics used for measuring is
            // disposed right afterwards.
            STR_APP_CAP = foStrings.ID_ORDER_FORM_CAPTION;
            STR_ENTER_PERCENT_ERR = foStrings.ID_ENTER_PERCENT_ERR;
            STR_NATURAL_PERSON = foStrings.ID_NATURAL_PERSON;
            STR_JURIDICAL_PERSON = foStrings.ID_JURIDICAL_PERSON;
            this.Text = foStrings.ID_ORDER_CAPTION;
            this.lblOrderNum.Text = foStrings.ID_ORDER_NUM;
            this.lblDate.Text = foStrings.ID_DATE;
            this.grBoxClient.Text = foStrings.ID_CLIENT;
            this.lblSurname.Text = foStrings.ID_SURNAME;
            this.lblName.Text = foStrings.ID_NAME;
            this.lblPatronymic.Text = foStrings.ID_PATRONYMIC;
            this.lblAddress.Text = foStrings.ID_ADDRESS;
            this.lblPhone.Text = foStrings.ID_PHONE;
            this.lblEmail.Text = foStrings.ID_EMAIL;
            this.lblOrganization.Text = foStrings.ID_ORGANIZATION;
            this.lblINN.Text = foStrings.ID_INN;
            this.lblKPP.Text = foStrings.ID_KPP;
            this.lblNumRS.Text = foStrings.ID_NUM_RS;
            this.lblBankName.Text = foStrings.ID_BANK_NAME;
            this.lblBIK.Text = foStrings.ID_BIK;
            this.lblNumKS.Text = foStrings.ID_NUM_KS;
            this.lblOKONH.Text = foStrings.ID_OKONH;
            this.lblOKPO.Text = foStrings.ID_OKPO;
            this.lblLocation.Text = foStrings.ID_BANK_LOCATION;
            this.chBoxDeliveryTo.Text = foStrings.ID_DELIVERY_TO;
            this.lblRecipientName.Text = foStrings.ID_RECIPIENT_NAME;
            this.lblRecipientAddress.Text = foStrings.ID_ADDRESS;
            this.lblRecipientPhone.Text = foStrings.ID_PHONE;
            this.grBoxPayment.Text = foStrings.ID_PAYMENT;
            this.lblSum.Text = foStrings.ID_SUM;
            this.lblDiscount.Text = foStrings.ID_DISCOUNT;
            this.lblAdvance.Text = foStrings.ID_ADVANCE;
            this.lblTotalSum.Text = foStrings.ID_TOTAL_SUM;
            this.lblAdvanceSumm.Text = foStrings.ID_ADVANCE_SUMM;
            this.grBoxDocuments.Text = foStrings.ID_DOCUMENTS;
            this.chBoxAccount.Text = foStrings.ID_ACCOUNT;
            this.chBoxContract.Text = foStrings.ID_CONTRACT;
            this.chBoxInvoice.Text = foStrings.ID_INVOICE;
            this.toolTip1.SetToolTip(this.butCancel, foStrings.ID_CANCEL);
            Graphics graphics = base.CreateGraphics();
            this.setControlWidth(graphics, this.chBoxDeliveryTo);
            graphics.Dispose();
        }

        private void setPersonTypeDependentCtrlEn(bool en)
        {
            // Enables or disables each organisation and bank label together with its box, through
            // setEditCtrlEnabled.
            this.lblOrganization.Enabled = en;
            this.setEditCtrlEnabled(this.edtOrganization, en);
            this.lblINN.Enabled = en;
            this.setEditCtrlEnabled(this.edtINN, en);
            this.lblKPP.Enabled = en;
            this.setEditCtrlEnabled(this.edtKPP, en);
            this.lblNumRS.Enabled = en;
            this.setEditCtrlEnabled(this.edtNumRS, en);
            this.lblBankName.Enabled = en;
            this.setEditCtrlEnabled(this.edtBankName, en);
            this.lblBIK.Enabled = en;
            this.setEditCtrlEnabled(this.edtBIK, en);
            this.lblNumKS.Enabled = en;
            this.setEditCtrlEnabled(this.edtNumKS, en);
            this.lblOKONH.Enabled = en;
            this.setEditCtrlEnabled(this.edtOKONH, en);
            this.lblOKPO.Enabled = en;
            this.setEditCtrlEnabled(this.edtOKPO, en);
            this.lblLocation.Enabled = en;
            this.setEditCtrlEnabled(this.edtLocation, en);
        }

        private void setValueEdit(double val, TextBox edt, bool sign)
        {
            // Formats with 0 decimals when rounding is on and 2 otherwise, using Round.delimeter
            // as the separator. With sign set, a space and the currency indication are appended;
            // callers pass false for the editable amount boxes.
            int digits = this.chkRound.Checked ? 0 : 2;
            string text = Round.round(val, digits, Round.delimeter(), false);
            if (sign)
            {
                text = text + ' ' + this.m_valueInd;
            }

            edt.Text = text;
        }

        private double upDownPercentChange(double val, int percent, bool zeroBase)
        {
            // With zeroBase it returns percent of val; otherwise it returns val reduced by
            // percent. The result is rounded to 2 decimals by adding 0.5 to the cent value and
            // truncating. For 1234.56 at 10 percent, 123.456 becomes 12346.1 cents and then
            // 123.46; without zeroBase, 1111.104 becomes 1111.10.
            double num;
            if (zeroBase)
            {
                num = (val * percent) / 100.0;
            }
            else
            {
                num = val * (1.0 - (((double)percent) / 100.0));
            }

            return (((int)((num * 100.0) + 0.5)) / 100.0);
        }

        private void udAdvance_valueChanged(object source, EventArgs e)
        {
            // Computes the advance amount as the percent of m_totalSum and records both values.
            // The editable amount box is overwritten only in percent mode, so a typed amount
            // survives in amount mode. There is no _inner check, so programmatic spinner changes
            // also land here. A total of 850 at 50 percent gives 425.
            double between = this.upDownPercentChange(this.m_totalSum, (int)this.udAdvance.Value, true);
            this.m_advanceSum = between;
            this.m_advance = (int)this.udAdvance.Value;
            this.setValueEdit(between, this.edtAdvanceSum, true);
            if (this.rbtAdvancePersent.Checked)
            {
                this.setValueEdit(between, this.edtAdvanceSumm, false);
            }
        }

        private void udDiscount_valueChanged(object source, EventArgs e)
        {
            // Unless _inner is set, derives the total as the sum reduced by the percent and, in
            // percent mode, shows the discount amount; a sum of 1000 at 15 percent gives 850 and
            // 150.
            if (!this._inner)
            {
                double between = this.upDownPercentChange(this.m_sum, (int)this.udDiscount.Value, false);
                this.m_totalSum = between;
                this.m_discount = (int)this.udDiscount.Value;
                this.setValueEdit(between, this.edtTotalSum, true);
                if (this.rbtDiscountPersent.Checked)
                {
                    between = this.upDownPercentChange(this.m_sum, (int)this.udDiscount.Value, true);
                    this.setValueEdit(between, this.edtDiscountSumm, false);
                }
            }

            // Runs whether or not _inner is set, so the advance tracks the total even when
            // DiscountValueChanged set that total.
            this.udAdvance_valueChanged(this.udAdvance, e);
        }

        private ErrorProvider errorProvider;
        internal TextBox edtDiscountSumm;
        internal TextBox edtAdvanceSumm;
        private ToolTip toolTip1;
        private GroupBox groupBox1;
        private RadioButton rbtDiscountSumm;
        private GroupBox groupBox2;
        private RadioButton rbtAdvancePersent;
        private RadioButton rbtAdvanceSumm;
        private RadioButton rbtDiscountPersent;
        private CheckBox chkRound;
        /// <summary>
        /// The form's own order, replaced by setOrderSetting; getOrderSetting writes to the
        /// caller's object, not to this one.
        /// </summary>
        private OrderSettings m_order;
        /// <summary>
        /// True while code changes radio buttons or spinners. The mode handlers return and
        /// udDiscount_valueChanged skips its recalculation while it is set.
        /// </summary>
        private bool _inner;
        /// <summary>
        /// Owns the error provider and the tool tip, and is disposed in Dispose.
        /// </summary>
        private IContainer components;

        [Obfuscation(Exclude=true)]
        internal Label lblOrderNum;

        [Obfuscation(Exclude=true)]
        internal TextBox edtOrderNum;

        [Obfuscation(Exclude=true)]
        internal Label lblDate;

        [Obfuscation(Exclude=true)]
        internal DateTimePicker dateTimePicker;

        [Obfuscation(Exclude=true)]
        internal GroupBox grBoxClient;

        [Obfuscation(Exclude=true)]
        internal Button butOK;

        [Obfuscation(Exclude=true)]
        internal CheckBox chBoxDeliveryTo;

        [Obfuscation(Exclude=true)]
        internal GroupBox grBoxDeliveryTo;

        [Obfuscation(Exclude=true)]
        internal TextBox edtRecipientPhone;

        [Obfuscation(Exclude=true)]
        internal Label lblRecipientPhone;

        [Obfuscation(Exclude=true)]
        internal TextBox edtRecipientAddress;

        [Obfuscation(Exclude=true)]
        internal Label lblRecipientAddress;

        [Obfuscation(Exclude=true)]
        internal TextBox edtRecipientName;

        [Obfuscation(Exclude=true)]
        internal Label lblRecipientName;

        [Obfuscation(Exclude=true)]
        internal TextBox edtBIK;

        [Obfuscation(Exclude=true)]
        internal Label lblBIK;

        [Obfuscation(Exclude=true)]
        internal TextBox edtLocation;

        [Obfuscation(Exclude=true)]
        internal Label lblLocation;

        [Obfuscation(Exclude=true)]
        internal TextBox edtOKPO;

        [Obfuscation(Exclude=true)]
        internal Label lblOKPO;

        [Obfuscation(Exclude=true)]
        internal TextBox edtOKONH;

        [Obfuscation(Exclude=true)]
        internal Label lblOKONH;

        [Obfuscation(Exclude=true)]
        internal Label lblNumKS;

        [Obfuscation(Exclude=true)]
        internal TextBox edtNumKS;

        [Obfuscation(Exclude=true)]
        internal Label lblBankName;

        [Obfuscation(Exclude=true)]
        internal TextBox edtBankName;

        [Obfuscation(Exclude=true)]
        internal Label lblNumRS;

        [Obfuscation(Exclude=true)]
        internal TextBox edtNumRS;

        [Obfuscation(Exclude=true)]
        internal TextBox edtKPP;

        [Obfuscation(Exclude=true)]
        internal Label lblKPP;

        [Obfuscation(Exclude=true)]
        internal TextBox edtINN;

        [Obfuscation(Exclude=true)]
        internal Label lblINN;

        [Obfuscation(Exclude=true)]
        internal TextBox edtOrganization;

        [Obfuscation(Exclude=true)]
        internal Label lblOrganization;

        [Obfuscation(Exclude=true)]
        internal Label lblEmail;

        [Obfuscation(Exclude=true)]
        internal TextBox edtEmail;

        [Obfuscation(Exclude=true)]
        internal Label lblPhone;

        [Obfuscation(Exclude=true)]
        internal TextBox edtPhone;

        [Obfuscation(Exclude=true)]
        internal Label lblAddress;

        [Obfuscation(Exclude=true)]
        internal TextBox edtAddress;

        [Obfuscation(Exclude=true)]
        internal TextBox edtPatronymic;

        [Obfuscation(Exclude=true)]
        internal Label lblPatronymic;

        [Obfuscation(Exclude=true)]
        internal TextBox edtName;

        [Obfuscation(Exclude=true)]
        internal Label lblName;

        [Obfuscation(Exclude=true)]
        internal TextBox edtSurname;

        [Obfuscation(Exclude=true)]
        internal Label lblSurname;

        [Obfuscation(Exclude=true)]
        internal ComboBox cboClientType;

        [Obfuscation(Exclude=true)]
        internal GroupBox grBoxDocuments;

        [Obfuscation(Exclude=true)]
        internal CheckBox chBoxInvoice;

        [Obfuscation(Exclude=true)]
        internal CheckBox chBoxContract;

        [Obfuscation(Exclude=true)]
        internal CheckBox chBoxAccount;

        [Obfuscation(Exclude=true)]
        internal GroupBox grBoxPayment;

        [Obfuscation(Exclude=true)]
        internal TextBox edtAdvanceSum;

        [Obfuscation(Exclude=true)]
        internal Label lblAdvanceSumm;

        [Obfuscation(Exclude=true)]
        internal NumericUpDown udAdvance;

        [Obfuscation(Exclude=true)]
        internal Label lblAdvance;

        [Obfuscation(Exclude=true)]
        internal TextBox edtTotalSum;

        [Obfuscation(Exclude=true)]
        internal Label lblTotalSum;

        [Obfuscation(Exclude=true)]
        internal NumericUpDown udDiscount;

        [Obfuscation(Exclude=true)]
        internal Label lblDiscount;

        [Obfuscation(Exclude=true)]
        internal TextBox edtSum;

        [Obfuscation(Exclude=true)]
        internal Label lblSum;

        [Obfuscation(Exclude=true)]
        internal Button butCancel;
    }
}
