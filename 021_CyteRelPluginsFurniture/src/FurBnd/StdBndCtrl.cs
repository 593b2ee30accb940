/*
 * A WinForms user control edits the name, code, comment, price, extra percentage and currency of
 * the fo.CommonBinding held in m_cb. setCurrency fills the currency list, then setCommonBinding
 * stores the binding and copies its values into the text boxes. When focus leaves a text box, its
 * handler trims or parses the text and writes it back into m_cb. Price and extra must parse to a
 * non-negative number. Bad input either keeps focus and shows an error icon or reverts the text,
 * depending on ShowMessages. The leave handlers dereference m_cb, so setCommonBinding has to run
 * before the user edits anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using drarebex.ui;

namespace CyteRel.Plugins.Furniture.FurBnd
{
    [ToolboxItem(true)]
    public class StdBndCtrl : UserControl
    {
        /// <summary>
        /// The binding being edited; every leave handler reads or writes it directly, so changes
        /// land in it as soon as a box loses focus.
        /// </summary>
        private fo.CommonBinding m_cb;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.ComponentModel.IContainer components;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblName;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtName;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.ComboBox cboCurrency;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblPrice;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtPrice;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblCode;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtCode;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtExtra;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblExtra;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.Label label17;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblComment;
        [Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtComment;

        /// <summary>
        /// components owns errorProvider, which InitializeComponent creates with it, so disposing
        /// components releases the provider too.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// When true, invalid input keeps focus and shows an error; when false, the box silently
        /// reverts to the stored value.
        /// </summary>
        bool m_showMessages=true;
        public StdBndCtrl()
        {
            initForm();
        }
        /// <summary>
        /// Replaces the list with each item of currency and selects the first if there is one;
        /// BeginUpdate/EndUpdate avoid repainting per item. getSelectedCurrency casts the selection
        /// to CurrencyProp, so items added here are expected to be of that type.
        /// </summary>
        virtual public void setCurrency(fo.material.ListMat currency)
        {
            cboCurrency.BeginUpdate();
            cboCurrency.Items.Clear();
            for(int j=0;j<currency.ItemsCount;j++)
            {
                cboCurrency.Items.Add(currency.getItem(j));
            }
            if(cboCurrency.Items.Count>0)
                cboCurrency.SelectedIndex=0;
            cboCurrency.EndUpdate();
        }
        virtual public void setCommonBindingNameToEdit()
        {
            edtName.Text=m_cb.Name;
        }
        /// <summary>
        /// Numeric fields are always refreshed; name, code, comment and currency only when
        /// setStringData is true. extra is stored as a fraction and shown as a percentage, e.g.
        /// 0.15 displays as round(15,2). A null currency falls back to the first list entry.
        /// </summary>
        virtual public void setCommonBinding(fo.CommonBinding cb,bool setStringData)
        {
            m_cb=cb;
            edtPrice.Text=drarebex.util.Round.round(m_cb.price,2);
            edtExtra.Text=drarebex.util.Round.round(m_cb.extra*100,2);
            if(setStringData)
            {
                setCommonBindingNameToEdit();
                edtCode.Text=m_cb.code;
                edtComment.Text=m_cb.comment;
                if(cb.currency!=null)
                    cboCurrency.SelectedItem=cb.currency;
                else
                    if(cboCurrency.Items.Count>0)
                    cboCurrency.SelectedIndex=0;
            }
        }
        virtual public bool ShowMessages
        {
            set{m_showMessages=value;}
        }
        /// <summary>
        /// Returns null when nothing is selected, since a null cast to a reference type yields
        /// null.
        /// </summary>
        virtual public fo.material.CurrencyProp getSelectedCurrency()
        {
            return (fo.material.CurrencyProp)cboCurrency.SelectedItem;
        }
        /// <summary>
        /// A blank or whitespace name is never stored: with messages on, focus returns to the box
        /// with an error text; otherwise the previous name is restored and the error cleared. A
        /// valid name is stored trimmed and the error cleared.
        /// </summary>
        private void edtName_leave(object source,System.EventArgs e)
        {
            string text=edtName.Text;
            if(text==null || text.Trim().Length==0)
            {
                string errorString=string.Empty;
                if(m_showMessages)
                {
                    edtName.Focus();
                    errorString=foStrings.ID_ENTER_TITLE;
                }
                else
                {
                    edtName.Text=m_cb.Name;
                }
                errorProvider.SetError(edtName,errorString);
            }
            else
            {
                m_cb.Name=string.Copy(text.Trim());
                edtName.Text=m_cb.Name;
            }
        }
        /// <summary>
        /// Code and comment accept empty text; only the trimmed value is stored and echoed back.
        /// </summary>
        private void edtCode_leave(object source,System.EventArgs e)
        {
            string text=edtCode.Text;
            if(text==null)
                text=string.Empty;
            m_cb.code=text.Trim();
            edtCode.Text=m_cb.code;
        }
        private void edtComment_leave(object source,System.EventArgs e)
        {
            string text=edtComment.Text;
            if(text==null)
                text=string.Empty;
            m_cb.comment=text.Trim();
            edtComment.Text=m_cb.comment;
        }
        /// <summary>
        /// Shared by price and extra, told apart by reference. NaN from the parser or a negative
        /// value is invalid. Typing "12.5" in extra stores 0.125 and shows round(12.5,2). Setting
        /// an empty error string clears the icon.
        /// </summary>
        private void edtDouble_leave(object source,System.EventArgs e)
        {
            TextBox edited=source as TextBox;
            if(edited==null)
                return;
            string text=edited.Text;
            bool isValid=true;
            ArithmeticParser converter=new ArithmeticParser();
            double d=converter.Parse(text);
            if(!double.IsNaN(d))
            {
                if(d>=0)
                {
                    if(edited==edtPrice)
                        m_cb.price=d;
                    else if(edited==edtExtra)
                        m_cb.extra=d/100;
                }
                else
                    isValid=false;
                if(isValid)
                    edited.Text=drarebex.util.Round.round(d,2);
            }
            else
                isValid=false;
            string errorString=string.Empty;
            if(!isValid)
            {
                if(m_showMessages)
                {
                    if(edited==edtPrice)
                        errorString=foStrings.ID_ENTER_VALUE_BIGGER+foStrings.ID_OR_EQUAL+drarebex.util.Round.round(0,2);
                    else if(edited==edtExtra)
                        errorString=foStrings.ID_ENTER_VALUE_BIGGER+foStrings.ID_OR_EQUAL+drarebex.util.Round.round(0,2);
                    edited.SelectAll();
                    edited.Focus();
                }
                else
                {
                    if(edited==edtPrice)
                        edited.Text=drarebex.util.Round.round(m_cb.price,2);
                    else if(edited==edtExtra)
                        edited.Text=drarebex.util.Round.round(m_cb.extra*100,2);
                }
            }
            errorProvider.SetError(edited,errorString);
        }
        /// <summary>
        /// Selecting all text on entry lets a typed value replace the old one.
        /// </summary>
        private void edit_enter(object source,System.EventArgs e)
        {
            ((TextBox)source).SelectAll();
        }
        /// <summary>
        /// Reruns the handler of the active text box when focus leaves the whole control, so its
        /// pending text is committed to m_cb.
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
        {
            Control ctrl=this.ActiveControl;
            if(ctrl is TextBox)
            {
                if(ctrl==edtName)
                    edtName_leave(ctrl,e);
                else if(ctrl==edtCode)
                    edtCode_leave(ctrl,e);
                else if(ctrl==edtComment)
                    edtComment_leave(ctrl,e);
                else if(ctrl==edtPrice)
                    edtDouble_leave(ctrl,e);
                else if(ctrl==edtExtra)
                    edtDouble_leave(ctrl,e);
            }
            base.OnLeave(e);
        }
        private void initForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Layout and texts come from the StdBndCtrl resources; the five text boxes get their leave
        /// handlers and edit_enter, and errorProvider is attached to this control.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdBndCtrl));
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.edtExtra = new System.Windows.Forms.TextBox();
            this.lblExtra = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.lblName.Font = null;
            this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.lblName.Name = "lblName";
            this.edtName.AcceptsReturn = true;
            this.edtName.AccessibleDescription = null;
            this.edtName.AccessibleName = null;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.BackgroundImage = null;
            this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
            this.edtName.Font = null;
            this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
            this.edtName.Name = "edtName";
            this.edtName.Leave += new System.EventHandler(this.edtName_leave);
            this.edtName.Enter += new System.EventHandler(this.edit_enter);
            this.cboCurrency.AccessibleDescription = null;
            this.cboCurrency.AccessibleName = null;
            resources.ApplyResources(this.cboCurrency, "cboCurrency");
            this.cboCurrency.BackgroundImage = null;
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboCurrency, resources.GetString("cboCurrency.Error"));
            this.cboCurrency.Font = null;
            this.errorProvider.SetIconAlignment(this.cboCurrency, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboCurrency.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboCurrency, ((int)(resources.GetObject("cboCurrency.IconPadding"))));
            this.cboCurrency.Name = "cboCurrency";
            this.lblPrice.AccessibleDescription = null;
            this.lblPrice.AccessibleName = null;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.errorProvider.SetError(this.lblPrice, resources.GetString("lblPrice.Error"));
            this.lblPrice.Font = null;
            this.errorProvider.SetIconAlignment(this.lblPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrice.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPrice, ((int)(resources.GetObject("lblPrice.IconPadding"))));
            this.lblPrice.Name = "lblPrice";
            this.edtPrice.AcceptsReturn = true;
            this.edtPrice.AccessibleDescription = null;
            this.edtPrice.AccessibleName = null;
            resources.ApplyResources(this.edtPrice, "edtPrice");
            this.edtPrice.BackgroundImage = null;
            this.errorProvider.SetError(this.edtPrice, resources.GetString("edtPrice.Error"));
            this.edtPrice.Font = null;
            this.errorProvider.SetIconAlignment(this.edtPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtPrice.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtPrice, ((int)(resources.GetObject("edtPrice.IconPadding"))));
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtPrice.Enter += new System.EventHandler(this.edit_enter);
            this.lblCode.AccessibleDescription = null;
            this.lblCode.AccessibleName = null;
            resources.ApplyResources(this.lblCode, "lblCode");
            this.errorProvider.SetError(this.lblCode, resources.GetString("lblCode.Error"));
            this.lblCode.Font = null;
            this.errorProvider.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
            this.lblCode.Name = "lblCode";
            this.edtCode.AcceptsReturn = true;
            this.edtCode.AccessibleDescription = null;
            this.edtCode.AccessibleName = null;
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.BackgroundImage = null;
            this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
            this.edtCode.Font = null;
            this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
            this.edtCode.Name = "edtCode";
            this.edtCode.Leave += new System.EventHandler(this.edtCode_leave);
            this.edtCode.Enter += new System.EventHandler(this.edit_enter);
            this.edtExtra.AcceptsReturn = true;
            this.edtExtra.AccessibleDescription = null;
            this.edtExtra.AccessibleName = null;
            resources.ApplyResources(this.edtExtra, "edtExtra");
            this.edtExtra.BackgroundImage = null;
            this.errorProvider.SetError(this.edtExtra, resources.GetString("edtExtra.Error"));
            this.edtExtra.Font = null;
            this.errorProvider.SetIconAlignment(this.edtExtra, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtExtra.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtExtra, ((int)(resources.GetObject("edtExtra.IconPadding"))));
            this.edtExtra.Name = "edtExtra";
            this.edtExtra.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtExtra.Enter += new System.EventHandler(this.edit_enter);
            this.lblExtra.AccessibleDescription = null;
            this.lblExtra.AccessibleName = null;
            resources.ApplyResources(this.lblExtra, "lblExtra");
            this.errorProvider.SetError(this.lblExtra, resources.GetString("lblExtra.Error"));
            this.lblExtra.Font = null;
            this.errorProvider.SetIconAlignment(this.lblExtra, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblExtra.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblExtra, ((int)(resources.GetObject("lblExtra.IconPadding"))));
            this.lblExtra.Name = "lblExtra";
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.errorProvider.SetError(this.label17, resources.GetString("label17.Error"));
            this.label17.Font = null;
            this.errorProvider.SetIconAlignment(this.label17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label17.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label17, ((int)(resources.GetObject("label17.IconPadding"))));
            this.label17.Name = "label17";
            this.lblComment.AccessibleDescription = null;
            this.lblComment.AccessibleName = null;
            resources.ApplyResources(this.lblComment, "lblComment");
            this.errorProvider.SetError(this.lblComment, resources.GetString("lblComment.Error"));
            this.lblComment.Font = null;
            this.errorProvider.SetIconAlignment(this.lblComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblComment.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblComment, ((int)(resources.GetObject("lblComment.IconPadding"))));
            this.lblComment.Name = "lblComment";
            this.edtComment.AcceptsReturn = true;
            this.edtComment.AccessibleDescription = null;
            this.edtComment.AccessibleName = null;
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.BackgroundImage = null;
            this.errorProvider.SetError(this.edtComment, resources.GetString("edtComment.Error"));
            this.edtComment.Font = null;
            this.errorProvider.SetIconAlignment(this.edtComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtComment.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtComment, ((int)(resources.GetObject("edtComment.IconPadding"))));
            this.edtComment.Name = "edtComment";
            this.edtComment.Leave += new System.EventHandler(this.edtComment_leave);
            this.edtComment.Enter += new System.EventHandler(this.edit_enter);
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lblExtra);
            this.Controls.Add(this.edtExtra);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.edtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cboCurrency);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.lblName);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "StdBndCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
