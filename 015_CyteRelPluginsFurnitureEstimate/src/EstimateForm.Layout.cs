/*
 * Builds the estimate window: three tab pages, a toolbar of buttons and checkboxes, and their
 * event handlers, with texts and layout read from resources.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace CyteRel.Plugins.Furniture.Estimate
{
	public partial class EstimateForm : Form
	{
		/// <summary>
		/// Layout stays suspended on the form and its tab pages until every control is configured.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EstimateForm));
			tabCtrl = new TabControl();
			tabPageMat = new TabPage();
			lblMatTotalCurrency = new Label();
			lblMatCalcCurrency = new Label();
			label17 = new Label();
			label15 = new Label();
			edtModPriceMarkup = new TextBox();
			label9 = new Label();
			lblMatTotal = new Label();
			label4 = new Label();
			edtMatPercent = new TextBox();
			lblExtra = new Label();
			lblMatCalc = new Label();
			label1 = new Label();
			lVMat = new ListView();
			contextMenu = new ContextMenu();
			mnuDelItem = new MenuItem();
			mnuCount = new MenuItem();
			imageList = new ImageList(components);
			tabPageWork = new TabPage();
			edtPercent = new TextBox();
			lblWorkTotal = new Label();
			label6 = new Label();
			lVWork = new ListView();
			tabPagePrice = new TabPage();
			label2 = new Label();
			label5 = new Label();
			edtRegionalCharges = new TextBox();
			lblCurPriceCurrency = new Label();
			edtCurPrice = new TextBox();
			label16 = new Label();
			lblMinPriceCurrency = new Label();
			edtMinPrice = new TextBox();
			label14 = new Label();
			label13 = new Label();
			edtCurProfitability = new TextBox();
			label12 = new Label();
			label11 = new Label();
			edtMinProfitability = new TextBox();
			label10 = new Label();
			lblWorkCurrency = new Label();
			edtTotWorkPrice = new TextBox();
			label8 = new Label();
			edtTotTime = new TextBox();
			label7 = new Label();
			lblTimeUnit = new Label();
			edtTotMatPrice = new TextBox();
			label3 = new Label();
			lblMatCurrency = new Label();
			errorProvider = new ErrorProvider(components);
			btnAddOperation = new Button();
			btnAddBlock = new Button();
			btnAddAssembly = new Button();
			btnAddBinding = new Button();
			btnAddMaterial = new Button();
			btnMoney = new Button();
			btnCulc = new Button();
			btnLoadList = new Button();
			btnSettings = new Button();
			btnInsert = new Button();
			chkExcelSeparator = new CheckBox();
			chkExcelDelimeter = new CheckBox();
			butToWord = new Button();
			butAccess = new Button();
			butToExcel = new Button();
			butExit = new Button();
			butPrint = new Button();
			butSaveCSV = new Button();
			butSaveTXT = new Button();
			butDBF = new Button();
			chkLock = new CheckBox();
			toolTip = new ToolTip(components);
			tabCtrl.SuspendLayout();
			tabPageMat.SuspendLayout();
			tabPageWork.SuspendLayout();
			tabPagePrice.SuspendLayout();
			((ISupportInitialize)errorProvider).BeginInit();
			SuspendLayout();
			// 
			// tabCtrl
			// 
			tabCtrl.AccessibleDescription = null;
			tabCtrl.AccessibleName = null;
			resources.ApplyResources(tabCtrl, "tabCtrl");
			tabCtrl.BackgroundImage = null;
			tabCtrl.Controls.Add(tabPageMat);
			tabCtrl.Controls.Add(tabPageWork);
			tabCtrl.Controls.Add(tabPagePrice);
			errorProvider.SetError(tabCtrl, resources.GetString("tabCtrl.Error"));
			tabCtrl.Font = null;
			errorProvider.SetIconAlignment(tabCtrl, (ErrorIconAlignment)resources.GetObject("tabCtrl.IconAlignment"));
			errorProvider.SetIconPadding(tabCtrl, (int)resources.GetObject("tabCtrl.IconPadding"));
			tabCtrl.Name = "tabCtrl";
			tabCtrl.SelectedIndex = 0;
			toolTip.SetToolTip(tabCtrl, resources.GetString("tabCtrl.ToolTip"));
			tabCtrl.SelectedIndexChanged += new EventHandler(OnIndexChanged);
			// 
			// tabPageMat
			// 
			tabPageMat.AccessibleDescription = null;
			tabPageMat.AccessibleName = null;
			resources.ApplyResources(tabPageMat, "tabPageMat");
			tabPageMat.BackgroundImage = null;
			tabPageMat.Controls.Add(lblMatTotalCurrency);
			tabPageMat.Controls.Add(lblMatCalcCurrency);
			tabPageMat.Controls.Add(label17);
			tabPageMat.Controls.Add(label15);
			tabPageMat.Controls.Add(edtModPriceMarkup);
			tabPageMat.Controls.Add(label9);
			tabPageMat.Controls.Add(lblMatTotal);
			tabPageMat.Controls.Add(label4);
			tabPageMat.Controls.Add(edtMatPercent);
			tabPageMat.Controls.Add(lblExtra);
			tabPageMat.Controls.Add(lblMatCalc);
			tabPageMat.Controls.Add(label1);
			tabPageMat.Controls.Add(lVMat);
			tabPageMat.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (Type.GetType("Mono.Runtime") == null)
			{
				errorProvider.SetError(tabPageMat, resources.GetString("tabPageMat.Error"));
				errorProvider.SetIconAlignment(tabPageMat, (ErrorIconAlignment)resources.GetObject("tabPageMat.IconAlignment"));
				errorProvider.SetIconPadding(tabPageMat, (int)resources.GetObject("tabPageMat.IconPadding"));
			}
			tabPageMat.Name = "tabPageMat";
			toolTip.SetToolTip(tabPageMat, resources.GetString("tabPageMat.ToolTip"));
			tabPageMat.UseVisualStyleBackColor = true;
			// 
			// lblMatTotalCurrency
			// 
			lblMatTotalCurrency.AccessibleDescription = null;
			lblMatTotalCurrency.AccessibleName = null;
			resources.ApplyResources(lblMatTotalCurrency, "lblMatTotalCurrency");
			errorProvider.SetError(lblMatTotalCurrency, resources.GetString("lblMatTotalCurrency.Error"));
			lblMatTotalCurrency.Font = null;
			errorProvider.SetIconAlignment(lblMatTotalCurrency, (ErrorIconAlignment)resources.GetObject("lblMatTotalCurrency.IconAlignment"));
			errorProvider.SetIconPadding(lblMatTotalCurrency, (int)resources.GetObject("lblMatTotalCurrency.IconPadding"));
			lblMatTotalCurrency.Name = "lblMatTotalCurrency";
			toolTip.SetToolTip(lblMatTotalCurrency, resources.GetString("lblMatTotalCurrency.ToolTip"));
			// 
			// lblMatCalcCurrency
			// 
			lblMatCalcCurrency.AccessibleDescription = null;
			lblMatCalcCurrency.AccessibleName = null;
			resources.ApplyResources(lblMatCalcCurrency, "lblMatCalcCurrency");
			errorProvider.SetError(lblMatCalcCurrency, resources.GetString("lblMatCalcCurrency.Error"));
			lblMatCalcCurrency.Font = null;
			errorProvider.SetIconAlignment(lblMatCalcCurrency, (ErrorIconAlignment)resources.GetObject("lblMatCalcCurrency.IconAlignment"));
			errorProvider.SetIconPadding(lblMatCalcCurrency, (int)resources.GetObject("lblMatCalcCurrency.IconPadding"));
			lblMatCalcCurrency.Name = "lblMatCalcCurrency";
			toolTip.SetToolTip(lblMatCalcCurrency, resources.GetString("lblMatCalcCurrency.ToolTip"));
			// 
			// label17
			// 
			label17.AccessibleDescription = null;
			label17.AccessibleName = null;
			resources.ApplyResources(label17, "label17");
			errorProvider.SetError(label17, resources.GetString("label17.Error"));
			label17.Font = null;
			errorProvider.SetIconAlignment(label17, (ErrorIconAlignment)resources.GetObject("label17.IconAlignment"));
			errorProvider.SetIconPadding(label17, (int)resources.GetObject("label17.IconPadding"));
			label17.Name = "label17";
			toolTip.SetToolTip(label17, resources.GetString("label17.ToolTip"));
			// 
			// label15
			// 
			label15.AccessibleDescription = null;
			label15.AccessibleName = null;
			resources.ApplyResources(label15, "label15");
			errorProvider.SetError(label15, resources.GetString("label15.Error"));
			label15.Font = null;
			errorProvider.SetIconAlignment(label15, (ErrorIconAlignment)resources.GetObject("label15.IconAlignment"));
			errorProvider.SetIconPadding(label15, (int)resources.GetObject("label15.IconPadding"));
			label15.Name = "label15";
			toolTip.SetToolTip(label15, resources.GetString("label15.ToolTip"));
			// 
			// edtModPriceMarkup
			// 
			edtModPriceMarkup.AcceptsReturn = true;
			edtModPriceMarkup.AccessibleDescription = null;
			edtModPriceMarkup.AccessibleName = null;
			resources.ApplyResources(edtModPriceMarkup, "edtModPriceMarkup");
			edtModPriceMarkup.BackgroundImage = null;
			errorProvider.SetError(edtModPriceMarkup, resources.GetString("edtModPriceMarkup.Error"));
			edtModPriceMarkup.Font = null;
			errorProvider.SetIconAlignment(edtModPriceMarkup, (ErrorIconAlignment)resources.GetObject("edtModPriceMarkup.IconAlignment"));
			errorProvider.SetIconPadding(edtModPriceMarkup, (int)resources.GetObject("edtModPriceMarkup.IconPadding"));
			edtModPriceMarkup.Name = "edtModPriceMarkup";
			toolTip.SetToolTip(edtModPriceMarkup, resources.GetString("edtModPriceMarkup.ToolTip"));
			edtModPriceMarkup.KeyDown += new KeyEventHandler(edtModPriceMarkup_keyDown);
			edtModPriceMarkup.Leave += new EventHandler(edtModPriceMarkup_leave);
			edtModPriceMarkup.Enter += new EventHandler(edit_enter);
			// 
			// label9
			// 
			label9.AccessibleDescription = null;
			label9.AccessibleName = null;
			resources.ApplyResources(label9, "label9");
			errorProvider.SetError(label9, resources.GetString("label9.Error"));
			label9.Font = null;
			errorProvider.SetIconAlignment(label9, (ErrorIconAlignment)resources.GetObject("label9.IconAlignment"));
			errorProvider.SetIconPadding(label9, (int)resources.GetObject("label9.IconPadding"));
			label9.Name = "label9";
			toolTip.SetToolTip(label9, resources.GetString("label9.ToolTip"));
			// 
			// lblMatTotal
			// 
			lblMatTotal.AccessibleDescription = null;
			lblMatTotal.AccessibleName = null;
			resources.ApplyResources(lblMatTotal, "lblMatTotal");
			lblMatTotal.BorderStyle = BorderStyle.Fixed3D;
			errorProvider.SetError(lblMatTotal, resources.GetString("lblMatTotal.Error"));
			lblMatTotal.Font = null;
			errorProvider.SetIconAlignment(lblMatTotal, (ErrorIconAlignment)resources.GetObject("lblMatTotal.IconAlignment"));
			errorProvider.SetIconPadding(lblMatTotal, (int)resources.GetObject("lblMatTotal.IconPadding"));
			lblMatTotal.Name = "lblMatTotal";
			toolTip.SetToolTip(lblMatTotal, resources.GetString("lblMatTotal.ToolTip"));
			// 
			// label4
			// 
			label4.AccessibleDescription = null;
			label4.AccessibleName = null;
			resources.ApplyResources(label4, "label4");
			errorProvider.SetError(label4, resources.GetString("label4.Error"));
			label4.Font = null;
			errorProvider.SetIconAlignment(label4, (ErrorIconAlignment)resources.GetObject("label4.IconAlignment"));
			errorProvider.SetIconPadding(label4, (int)resources.GetObject("label4.IconPadding"));
			label4.Name = "label4";
			toolTip.SetToolTip(label4, resources.GetString("label4.ToolTip"));
			// 
			// edtMatPercent
			// 
			edtMatPercent.AcceptsReturn = true;
			edtMatPercent.AccessibleDescription = null;
			edtMatPercent.AccessibleName = null;
			resources.ApplyResources(edtMatPercent, "edtMatPercent");
			edtMatPercent.BackgroundImage = null;
			errorProvider.SetError(edtMatPercent, resources.GetString("edtMatPercent.Error"));
			edtMatPercent.Font = null;
			errorProvider.SetIconAlignment(edtMatPercent, (ErrorIconAlignment)resources.GetObject("edtMatPercent.IconAlignment"));
			errorProvider.SetIconPadding(edtMatPercent, (int)resources.GetObject("edtMatPercent.IconPadding"));
			edtMatPercent.Name = "edtMatPercent";
			toolTip.SetToolTip(edtMatPercent, resources.GetString("edtMatPercent.ToolTip"));
			edtMatPercent.KeyDown += new KeyEventHandler(edtMatPercent_keyDown);
			edtMatPercent.Leave += new EventHandler(edtMatPercent_leave);
			edtMatPercent.Enter += new EventHandler(edit_enter);
			// 
			// lblExtra
			// 
			lblExtra.AccessibleDescription = null;
			lblExtra.AccessibleName = null;
			resources.ApplyResources(lblExtra, "lblExtra");
			errorProvider.SetError(lblExtra, resources.GetString("lblExtra.Error"));
			lblExtra.Font = null;
			errorProvider.SetIconAlignment(lblExtra, (ErrorIconAlignment)resources.GetObject("lblExtra.IconAlignment"));
			errorProvider.SetIconPadding(lblExtra, (int)resources.GetObject("lblExtra.IconPadding"));
			lblExtra.Name = "lblExtra";
			toolTip.SetToolTip(lblExtra, resources.GetString("lblExtra.ToolTip"));
			// 
			// lblMatCalc
			// 
			lblMatCalc.AccessibleDescription = null;
			lblMatCalc.AccessibleName = null;
			resources.ApplyResources(lblMatCalc, "lblMatCalc");
			lblMatCalc.BorderStyle = BorderStyle.Fixed3D;
			errorProvider.SetError(lblMatCalc, resources.GetString("lblMatCalc.Error"));
			lblMatCalc.Font = null;
			errorProvider.SetIconAlignment(lblMatCalc, (ErrorIconAlignment)resources.GetObject("lblMatCalc.IconAlignment"));
			errorProvider.SetIconPadding(lblMatCalc, (int)resources.GetObject("lblMatCalc.IconPadding"));
			lblMatCalc.Name = "lblMatCalc";
			toolTip.SetToolTip(lblMatCalc, resources.GetString("lblMatCalc.ToolTip"));
			// 
			// label1
			// 
			label1.AccessibleDescription = null;
			label1.AccessibleName = null;
			resources.ApplyResources(label1, "label1");
			errorProvider.SetError(label1, resources.GetString("label1.Error"));
			label1.Font = null;
			errorProvider.SetIconAlignment(label1, (ErrorIconAlignment)resources.GetObject("label1.IconAlignment"));
			errorProvider.SetIconPadding(label1, (int)resources.GetObject("label1.IconPadding"));
			label1.Name = "label1";
			toolTip.SetToolTip(label1, resources.GetString("label1.ToolTip"));
			// 
			// lVMat
			// 
			lVMat.AccessibleDescription = null;
			lVMat.AccessibleName = null;
			resources.ApplyResources(lVMat, "lVMat");
			lVMat.AutoArrange = false;
			lVMat.BackgroundImage = null;
			lVMat.ContextMenu = contextMenu;
			errorProvider.SetError(lVMat, resources.GetString("lVMat.Error"));
			lVMat.Font = null;
			lVMat.FullRowSelect = true;
			lVMat.GridLines = true;
			lVMat.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			lVMat.HideSelection = false;
			errorProvider.SetIconAlignment(lVMat, (ErrorIconAlignment)resources.GetObject("lVMat.IconAlignment"));
			errorProvider.SetIconPadding(lVMat, (int)resources.GetObject("lVMat.IconPadding"));
			lVMat.Name = "lVMat";
			lVMat.SmallImageList = imageList;
			toolTip.SetToolTip(lVMat, resources.GetString("lVMat.ToolTip"));
			lVMat.UseCompatibleStateImageBehavior = false;
			lVMat.View = View.Details;
			lVMat.SelectedIndexChanged += new EventHandler(OnSelectItem);
			// 
			// contextMenu
			// 
			contextMenu.MenuItems.AddRange(new MenuItem[] { mnuDelItem, mnuCount });
			resources.ApplyResources(contextMenu, "contextMenu");
			contextMenu.Popup += new EventHandler(contextMenu_popup);
			// 
			// mnuDelItem
			// 
			resources.ApplyResources(mnuDelItem, "mnuDelItem");
			mnuDelItem.Index = 0;
			mnuDelItem.Click += new EventHandler(mnuDelItem_click);
			// 
			// mnuCount
			// 
			resources.ApplyResources(mnuCount, "mnuCount");
			mnuCount.Index = 1;
			mnuCount.Click += new EventHandler(mnuCount_click);
			// 
			// imageList
			// 
			imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
			imageList.TransparentColor = Color.Transparent;
			imageList.Images.SetKeyName(0, "");
			imageList.Images.SetKeyName(1, "");
			imageList.Images.SetKeyName(2, "");
			imageList.Images.SetKeyName(3, "");
			imageList.Images.SetKeyName(4, "");
			// 
			// tabPageWork
			// 
			tabPageWork.AccessibleDescription = null;
			tabPageWork.AccessibleName = null;
			resources.ApplyResources(tabPageWork, "tabPageWork");
			tabPageWork.BackgroundImage = null;
			tabPageWork.Controls.Add(edtPercent);
			tabPageWork.Controls.Add(lblWorkTotal);
			tabPageWork.Controls.Add(label6);
			tabPageWork.Controls.Add(lVWork);
			tabPageWork.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (Type.GetType("Mono.Runtime") == null)
			{
				errorProvider.SetError(tabPageWork, resources.GetString("tabPageWork.Error"));
				errorProvider.SetIconAlignment(tabPageWork, (ErrorIconAlignment)resources.GetObject("tabPageWork.IconAlignment"));
				errorProvider.SetIconPadding(tabPageWork, (int)resources.GetObject("tabPageWork.IconPadding"));
			}
			tabPageWork.Name = "tabPageWork";
			toolTip.SetToolTip(tabPageWork, resources.GetString("tabPageWork.ToolTip"));
			tabPageWork.UseVisualStyleBackColor = true;
			// 
			// edtPercent
			// 
			edtPercent.AcceptsReturn = true;
			edtPercent.AccessibleDescription = null;
			edtPercent.AccessibleName = null;
			resources.ApplyResources(edtPercent, "edtPercent");
			edtPercent.BackgroundImage = null;
			edtPercent.BorderStyle = BorderStyle.FixedSingle;
			errorProvider.SetError(edtPercent, resources.GetString("edtPercent.Error"));
			edtPercent.Font = null;
			errorProvider.SetIconAlignment(edtPercent, (ErrorIconAlignment)resources.GetObject("edtPercent.IconAlignment"));
			errorProvider.SetIconPadding(edtPercent, (int)resources.GetObject("edtPercent.IconPadding"));
			edtPercent.Name = "edtPercent";
			toolTip.SetToolTip(edtPercent, resources.GetString("edtPercent.ToolTip"));
			edtPercent.KeyDown += new KeyEventHandler(edtPercent_keyDown);
			edtPercent.Leave += new EventHandler(edtPercent_leave);
			edtPercent.Enter += new EventHandler(edit_enter);
			// 
			// lblWorkTotal
			// 
			lblWorkTotal.AccessibleDescription = null;
			lblWorkTotal.AccessibleName = null;
			resources.ApplyResources(lblWorkTotal, "lblWorkTotal");
			lblWorkTotal.BorderStyle = BorderStyle.Fixed3D;
			errorProvider.SetError(lblWorkTotal, resources.GetString("lblWorkTotal.Error"));
			lblWorkTotal.Font = null;
			errorProvider.SetIconAlignment(lblWorkTotal, (ErrorIconAlignment)resources.GetObject("lblWorkTotal.IconAlignment"));
			errorProvider.SetIconPadding(lblWorkTotal, (int)resources.GetObject("lblWorkTotal.IconPadding"));
			lblWorkTotal.Name = "lblWorkTotal";
			toolTip.SetToolTip(lblWorkTotal, resources.GetString("lblWorkTotal.ToolTip"));
			// 
			// label6
			// 
			label6.AccessibleDescription = null;
			label6.AccessibleName = null;
			resources.ApplyResources(label6, "label6");
			errorProvider.SetError(label6, resources.GetString("label6.Error"));
			label6.Font = null;
			errorProvider.SetIconAlignment(label6, (ErrorIconAlignment)resources.GetObject("label6.IconAlignment"));
			errorProvider.SetIconPadding(label6, (int)resources.GetObject("label6.IconPadding"));
			label6.Name = "label6";
			toolTip.SetToolTip(label6, resources.GetString("label6.ToolTip"));
			// 
			// lVWork
			// 
			lVWork.AccessibleDescription = null;
			lVWork.AccessibleName = null;
			resources.ApplyResources(lVWork, "lVWork");
			lVWork.AutoArrange = false;
			lVWork.BackgroundImage = null;
			lVWork.ContextMenu = contextMenu;
			errorProvider.SetError(lVWork, resources.GetString("lVWork.Error"));
			lVWork.Font = null;
			lVWork.FullRowSelect = true;
			lVWork.GridLines = true;
			lVWork.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			lVWork.HideSelection = false;
			errorProvider.SetIconAlignment(lVWork, (ErrorIconAlignment)resources.GetObject("lVWork.IconAlignment"));
			errorProvider.SetIconPadding(lVWork, (int)resources.GetObject("lVWork.IconPadding"));
			lVWork.Name = "lVWork";
			toolTip.SetToolTip(lVWork, resources.GetString("lVWork.ToolTip"));
			lVWork.UseCompatibleStateImageBehavior = false;
			lVWork.View = View.Details;
			lVWork.DoubleClick += new EventHandler(lVWork_doubleClick);
			lVWork.KeyDown += new KeyEventHandler(lVWork_keyDown);
			// 
			// tabPagePrice
			// 
			tabPagePrice.AccessibleDescription = null;
			tabPagePrice.AccessibleName = null;
			resources.ApplyResources(tabPagePrice, "tabPagePrice");
			tabPagePrice.BackgroundImage = null;
			tabPagePrice.Controls.Add(label2);
			tabPagePrice.Controls.Add(label5);
			tabPagePrice.Controls.Add(edtRegionalCharges);
			tabPagePrice.Controls.Add(lblCurPriceCurrency);
			tabPagePrice.Controls.Add(edtCurPrice);
			tabPagePrice.Controls.Add(label16);
			tabPagePrice.Controls.Add(lblMinPriceCurrency);
			tabPagePrice.Controls.Add(edtMinPrice);
			tabPagePrice.Controls.Add(label14);
			tabPagePrice.Controls.Add(label13);
			tabPagePrice.Controls.Add(edtCurProfitability);
			tabPagePrice.Controls.Add(label12);
			tabPagePrice.Controls.Add(label11);
			tabPagePrice.Controls.Add(edtMinProfitability);
			tabPagePrice.Controls.Add(label10);
			tabPagePrice.Controls.Add(lblWorkCurrency);
			tabPagePrice.Controls.Add(edtTotWorkPrice);
			tabPagePrice.Controls.Add(label8);
			tabPagePrice.Controls.Add(edtTotTime);
			tabPagePrice.Controls.Add(label7);
			tabPagePrice.Controls.Add(lblTimeUnit);
			tabPagePrice.Controls.Add(edtTotMatPrice);
			tabPagePrice.Controls.Add(label3);
			tabPagePrice.Controls.Add(lblMatCurrency);
			tabPagePrice.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (Type.GetType("Mono.Runtime") == null)
			{
				errorProvider.SetError(tabPagePrice, resources.GetString("tabPagePrice.Error"));
				errorProvider.SetIconAlignment(tabPagePrice, (ErrorIconAlignment)resources.GetObject("tabPagePrice.IconAlignment"));
				errorProvider.SetIconPadding(tabPagePrice, (int)resources.GetObject("tabPagePrice.IconPadding"));
			}
			tabPagePrice.Name = "tabPagePrice";
			toolTip.SetToolTip(tabPagePrice, resources.GetString("tabPagePrice.ToolTip"));
			tabPagePrice.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			label2.AccessibleDescription = null;
			label2.AccessibleName = null;
			resources.ApplyResources(label2, "label2");
			errorProvider.SetError(label2, resources.GetString("label2.Error"));
			label2.Font = null;
			errorProvider.SetIconAlignment(label2, (ErrorIconAlignment)resources.GetObject("label2.IconAlignment"));
			errorProvider.SetIconPadding(label2, (int)resources.GetObject("label2.IconPadding"));
			label2.Name = "label2";
			toolTip.SetToolTip(label2, resources.GetString("label2.ToolTip"));
			// 
			// label5
			// 
			label5.AccessibleDescription = null;
			label5.AccessibleName = null;
			resources.ApplyResources(label5, "label5");
			errorProvider.SetError(label5, resources.GetString("label5.Error"));
			label5.Font = null;
			errorProvider.SetIconAlignment(label5, (ErrorIconAlignment)resources.GetObject("label5.IconAlignment"));
			errorProvider.SetIconPadding(label5, (int)resources.GetObject("label5.IconPadding"));
			label5.Name = "label5";
			toolTip.SetToolTip(label5, resources.GetString("label5.ToolTip"));
			// 
			// edtRegionalCharges
			// 
			edtRegionalCharges.AcceptsReturn = true;
			edtRegionalCharges.AccessibleDescription = null;
			edtRegionalCharges.AccessibleName = null;
			resources.ApplyResources(edtRegionalCharges, "edtRegionalCharges");
			edtRegionalCharges.BackgroundImage = null;
			errorProvider.SetError(edtRegionalCharges, resources.GetString("edtRegionalCharges.Error"));
			edtRegionalCharges.Font = null;
			errorProvider.SetIconAlignment(edtRegionalCharges, (ErrorIconAlignment)resources.GetObject("edtRegionalCharges.IconAlignment"));
			errorProvider.SetIconPadding(edtRegionalCharges, (int)resources.GetObject("edtRegionalCharges.IconPadding"));
			edtRegionalCharges.Name = "edtRegionalCharges";
			toolTip.SetToolTip(edtRegionalCharges, resources.GetString("edtRegionalCharges.ToolTip"));
			edtRegionalCharges.KeyDown += new KeyEventHandler(edtProfitability_keyDown);
			edtRegionalCharges.Leave += new EventHandler(edtProfitability_leave);
			edtRegionalCharges.Enter += new EventHandler(edit_enter);
			// 
			// lblCurPriceCurrency
			// 
			lblCurPriceCurrency.AccessibleDescription = null;
			lblCurPriceCurrency.AccessibleName = null;
			resources.ApplyResources(lblCurPriceCurrency, "lblCurPriceCurrency");
			errorProvider.SetError(lblCurPriceCurrency, resources.GetString("lblCurPriceCurrency.Error"));
			lblCurPriceCurrency.Font = null;
			errorProvider.SetIconAlignment(lblCurPriceCurrency, (ErrorIconAlignment)resources.GetObject("lblCurPriceCurrency.IconAlignment"));
			errorProvider.SetIconPadding(lblCurPriceCurrency, (int)resources.GetObject("lblCurPriceCurrency.IconPadding"));
			lblCurPriceCurrency.Name = "lblCurPriceCurrency";
			toolTip.SetToolTip(lblCurPriceCurrency, resources.GetString("lblCurPriceCurrency.ToolTip"));
			// 
			// edtCurPrice
			// 
			edtCurPrice.AcceptsReturn = true;
			edtCurPrice.AccessibleDescription = null;
			edtCurPrice.AccessibleName = null;
			resources.ApplyResources(edtCurPrice, "edtCurPrice");
			edtCurPrice.BackColor = SystemColors.Control;
			edtCurPrice.BackgroundImage = null;
			errorProvider.SetError(edtCurPrice, resources.GetString("edtCurPrice.Error"));
			errorProvider.SetIconAlignment(edtCurPrice, (ErrorIconAlignment)resources.GetObject("edtCurPrice.IconAlignment"));
			errorProvider.SetIconPadding(edtCurPrice, (int)resources.GetObject("edtCurPrice.IconPadding"));
			edtCurPrice.Name = "edtCurPrice";
			edtCurPrice.ReadOnly = true;
			edtCurPrice.TabStop = false;
			toolTip.SetToolTip(edtCurPrice, resources.GetString("edtCurPrice.ToolTip"));
			// 
			// label16
			// 
			label16.AccessibleDescription = null;
			label16.AccessibleName = null;
			resources.ApplyResources(label16, "label16");
			errorProvider.SetError(label16, resources.GetString("label16.Error"));
			label16.Font = null;
			errorProvider.SetIconAlignment(label16, (ErrorIconAlignment)resources.GetObject("label16.IconAlignment"));
			errorProvider.SetIconPadding(label16, (int)resources.GetObject("label16.IconPadding"));
			label16.Name = "label16";
			toolTip.SetToolTip(label16, resources.GetString("label16.ToolTip"));
			// 
			// lblMinPriceCurrency
			// 
			lblMinPriceCurrency.AccessibleDescription = null;
			lblMinPriceCurrency.AccessibleName = null;
			resources.ApplyResources(lblMinPriceCurrency, "lblMinPriceCurrency");
			errorProvider.SetError(lblMinPriceCurrency, resources.GetString("lblMinPriceCurrency.Error"));
			lblMinPriceCurrency.Font = null;
			errorProvider.SetIconAlignment(lblMinPriceCurrency, (ErrorIconAlignment)resources.GetObject("lblMinPriceCurrency.IconAlignment"));
			errorProvider.SetIconPadding(lblMinPriceCurrency, (int)resources.GetObject("lblMinPriceCurrency.IconPadding"));
			lblMinPriceCurrency.Name = "lblMinPriceCurrency";
			toolTip.SetToolTip(lblMinPriceCurrency, resources.GetString("lblMinPriceCurrency.ToolTip"));
			// 
			// edtMinPrice
			// 
			edtMinPrice.AcceptsReturn = true;
			edtMinPrice.AccessibleDescription = null;
			edtMinPrice.AccessibleName = null;
			resources.ApplyResources(edtMinPrice, "edtMinPrice");
			edtMinPrice.BackColor = SystemColors.Control;
			edtMinPrice.BackgroundImage = null;
			errorProvider.SetError(edtMinPrice, resources.GetString("edtMinPrice.Error"));
			errorProvider.SetIconAlignment(edtMinPrice, (ErrorIconAlignment)resources.GetObject("edtMinPrice.IconAlignment"));
			errorProvider.SetIconPadding(edtMinPrice, (int)resources.GetObject("edtMinPrice.IconPadding"));
			edtMinPrice.Name = "edtMinPrice";
			edtMinPrice.ReadOnly = true;
			edtMinPrice.TabStop = false;
			toolTip.SetToolTip(edtMinPrice, resources.GetString("edtMinPrice.ToolTip"));
			// 
			// label14
			// 
			label14.AccessibleDescription = null;
			label14.AccessibleName = null;
			resources.ApplyResources(label14, "label14");
			errorProvider.SetError(label14, resources.GetString("label14.Error"));
			label14.Font = null;
			errorProvider.SetIconAlignment(label14, (ErrorIconAlignment)resources.GetObject("label14.IconAlignment"));
			errorProvider.SetIconPadding(label14, (int)resources.GetObject("label14.IconPadding"));
			label14.Name = "label14";
			toolTip.SetToolTip(label14, resources.GetString("label14.ToolTip"));
			// 
			// label13
			// 
			label13.AccessibleDescription = null;
			label13.AccessibleName = null;
			resources.ApplyResources(label13, "label13");
			errorProvider.SetError(label13, resources.GetString("label13.Error"));
			label13.Font = null;
			errorProvider.SetIconAlignment(label13, (ErrorIconAlignment)resources.GetObject("label13.IconAlignment"));
			errorProvider.SetIconPadding(label13, (int)resources.GetObject("label13.IconPadding"));
			label13.Name = "label13";
			toolTip.SetToolTip(label13, resources.GetString("label13.ToolTip"));
			// 
			// edtCurProfitability
			// 
			edtCurProfitability.AcceptsReturn = true;
			edtCurProfitability.AccessibleDescription = null;
			edtCurProfitability.AccessibleName = null;
			resources.ApplyResources(edtCurProfitability, "edtCurProfitability");
			edtCurProfitability.BackgroundImage = null;
			errorProvider.SetError(edtCurProfitability, resources.GetString("edtCurProfitability.Error"));
			edtCurProfitability.Font = null;
			errorProvider.SetIconAlignment(edtCurProfitability, (ErrorIconAlignment)resources.GetObject("edtCurProfitability.IconAlignment"));
			errorProvider.SetIconPadding(edtCurProfitability, (int)resources.GetObject("edtCurProfitability.IconPadding"));
			edtCurProfitability.Name = "edtCurProfitability";
			toolTip.SetToolTip(edtCurProfitability, resources.GetString("edtCurProfitability.ToolTip"));
			edtCurProfitability.KeyDown += new KeyEventHandler(edtProfitability_keyDown);
			edtCurProfitability.Leave += new EventHandler(edtProfitability_leave);
			edtCurProfitability.Enter += new EventHandler(edit_enter);
			// 
			// label12
			// 
			label12.AccessibleDescription = null;
			label12.AccessibleName = null;
			resources.ApplyResources(label12, "label12");
			errorProvider.SetError(label12, resources.GetString("label12.Error"));
			label12.Font = null;
			errorProvider.SetIconAlignment(label12, (ErrorIconAlignment)resources.GetObject("label12.IconAlignment"));
			errorProvider.SetIconPadding(label12, (int)resources.GetObject("label12.IconPadding"));
			label12.Name = "label12";
			toolTip.SetToolTip(label12, resources.GetString("label12.ToolTip"));
			// 
			// label11
			// 
			label11.AccessibleDescription = null;
			label11.AccessibleName = null;
			resources.ApplyResources(label11, "label11");
			errorProvider.SetError(label11, resources.GetString("label11.Error"));
			label11.Font = null;
			errorProvider.SetIconAlignment(label11, (ErrorIconAlignment)resources.GetObject("label11.IconAlignment"));
			errorProvider.SetIconPadding(label11, (int)resources.GetObject("label11.IconPadding"));
			label11.Name = "label11";
			toolTip.SetToolTip(label11, resources.GetString("label11.ToolTip"));
			// 
			// edtMinProfitability
			// 
			edtMinProfitability.AcceptsReturn = true;
			edtMinProfitability.AccessibleDescription = null;
			edtMinProfitability.AccessibleName = null;
			resources.ApplyResources(edtMinProfitability, "edtMinProfitability");
			edtMinProfitability.BackgroundImage = null;
			errorProvider.SetError(edtMinProfitability, resources.GetString("edtMinProfitability.Error"));
			edtMinProfitability.Font = null;
			errorProvider.SetIconAlignment(edtMinProfitability, (ErrorIconAlignment)resources.GetObject("edtMinProfitability.IconAlignment"));
			errorProvider.SetIconPadding(edtMinProfitability, (int)resources.GetObject("edtMinProfitability.IconPadding"));
			edtMinProfitability.Name = "edtMinProfitability";
			toolTip.SetToolTip(edtMinProfitability, resources.GetString("edtMinProfitability.ToolTip"));
			edtMinProfitability.KeyDown += new KeyEventHandler(edtProfitability_keyDown);
			edtMinProfitability.Leave += new EventHandler(edtProfitability_leave);
			edtMinProfitability.Enter += new EventHandler(edit_enter);
			// 
			// label10
			// 
			label10.AccessibleDescription = null;
			label10.AccessibleName = null;
			resources.ApplyResources(label10, "label10");
			errorProvider.SetError(label10, resources.GetString("label10.Error"));
			label10.Font = null;
			errorProvider.SetIconAlignment(label10, (ErrorIconAlignment)resources.GetObject("label10.IconAlignment"));
			errorProvider.SetIconPadding(label10, (int)resources.GetObject("label10.IconPadding"));
			label10.Name = "label10";
			toolTip.SetToolTip(label10, resources.GetString("label10.ToolTip"));
			// 
			// lblWorkCurrency
			// 
			lblWorkCurrency.AccessibleDescription = null;
			lblWorkCurrency.AccessibleName = null;
			resources.ApplyResources(lblWorkCurrency, "lblWorkCurrency");
			errorProvider.SetError(lblWorkCurrency, resources.GetString("lblWorkCurrency.Error"));
			lblWorkCurrency.Font = null;
			errorProvider.SetIconAlignment(lblWorkCurrency, (ErrorIconAlignment)resources.GetObject("lblWorkCurrency.IconAlignment"));
			errorProvider.SetIconPadding(lblWorkCurrency, (int)resources.GetObject("lblWorkCurrency.IconPadding"));
			lblWorkCurrency.Name = "lblWorkCurrency";
			toolTip.SetToolTip(lblWorkCurrency, resources.GetString("lblWorkCurrency.ToolTip"));
			// 
			// edtTotWorkPrice
			// 
			edtTotWorkPrice.AcceptsReturn = true;
			edtTotWorkPrice.AccessibleDescription = null;
			edtTotWorkPrice.AccessibleName = null;
			resources.ApplyResources(edtTotWorkPrice, "edtTotWorkPrice");
			edtTotWorkPrice.BackColor = SystemColors.Control;
			edtTotWorkPrice.BackgroundImage = null;
			errorProvider.SetError(edtTotWorkPrice, resources.GetString("edtTotWorkPrice.Error"));
			edtTotWorkPrice.Font = null;
			errorProvider.SetIconAlignment(edtTotWorkPrice, (ErrorIconAlignment)resources.GetObject("edtTotWorkPrice.IconAlignment"));
			errorProvider.SetIconPadding(edtTotWorkPrice, (int)resources.GetObject("edtTotWorkPrice.IconPadding"));
			edtTotWorkPrice.Name = "edtTotWorkPrice";
			edtTotWorkPrice.ReadOnly = true;
			edtTotWorkPrice.TabStop = false;
			toolTip.SetToolTip(edtTotWorkPrice, resources.GetString("edtTotWorkPrice.ToolTip"));
			// 
			// label8
			// 
			label8.AccessibleDescription = null;
			label8.AccessibleName = null;
			resources.ApplyResources(label8, "label8");
			errorProvider.SetError(label8, resources.GetString("label8.Error"));
			label8.Font = null;
			errorProvider.SetIconAlignment(label8, (ErrorIconAlignment)resources.GetObject("label8.IconAlignment"));
			errorProvider.SetIconPadding(label8, (int)resources.GetObject("label8.IconPadding"));
			label8.Name = "label8";
			toolTip.SetToolTip(label8, resources.GetString("label8.ToolTip"));
			// 
			// edtTotTime
			// 
			edtTotTime.AcceptsReturn = true;
			edtTotTime.AccessibleDescription = null;
			edtTotTime.AccessibleName = null;
			resources.ApplyResources(edtTotTime, "edtTotTime");
			edtTotTime.BackColor = SystemColors.Control;
			edtTotTime.BackgroundImage = null;
			errorProvider.SetError(edtTotTime, resources.GetString("edtTotTime.Error"));
			edtTotTime.Font = null;
			errorProvider.SetIconAlignment(edtTotTime, (ErrorIconAlignment)resources.GetObject("edtTotTime.IconAlignment"));
			errorProvider.SetIconPadding(edtTotTime, (int)resources.GetObject("edtTotTime.IconPadding"));
			edtTotTime.Name = "edtTotTime";
			edtTotTime.ReadOnly = true;
			edtTotTime.TabStop = false;
			toolTip.SetToolTip(edtTotTime, resources.GetString("edtTotTime.ToolTip"));
			// 
			// label7
			// 
			label7.AccessibleDescription = null;
			label7.AccessibleName = null;
			resources.ApplyResources(label7, "label7");
			errorProvider.SetError(label7, resources.GetString("label7.Error"));
			label7.Font = null;
			errorProvider.SetIconAlignment(label7, (ErrorIconAlignment)resources.GetObject("label7.IconAlignment"));
			errorProvider.SetIconPadding(label7, (int)resources.GetObject("label7.IconPadding"));
			label7.Name = "label7";
			toolTip.SetToolTip(label7, resources.GetString("label7.ToolTip"));
			// 
			// lblTimeUnit
			// 
			lblTimeUnit.AccessibleDescription = null;
			lblTimeUnit.AccessibleName = null;
			resources.ApplyResources(lblTimeUnit, "lblTimeUnit");
			errorProvider.SetError(lblTimeUnit, resources.GetString("lblTimeUnit.Error"));
			lblTimeUnit.Font = null;
			errorProvider.SetIconAlignment(lblTimeUnit, (ErrorIconAlignment)resources.GetObject("lblTimeUnit.IconAlignment"));
			errorProvider.SetIconPadding(lblTimeUnit, (int)resources.GetObject("lblTimeUnit.IconPadding"));
			lblTimeUnit.Name = "lblTimeUnit";
			toolTip.SetToolTip(lblTimeUnit, resources.GetString("lblTimeUnit.ToolTip"));
			// 
			// edtTotMatPrice
			// 
			edtTotMatPrice.AcceptsReturn = true;
			edtTotMatPrice.AccessibleDescription = null;
			edtTotMatPrice.AccessibleName = null;
			resources.ApplyResources(edtTotMatPrice, "edtTotMatPrice");
			edtTotMatPrice.BackColor = SystemColors.Control;
			edtTotMatPrice.BackgroundImage = null;
			errorProvider.SetError(edtTotMatPrice, resources.GetString("edtTotMatPrice.Error"));
			edtTotMatPrice.Font = null;
			errorProvider.SetIconAlignment(edtTotMatPrice, (ErrorIconAlignment)resources.GetObject("edtTotMatPrice.IconAlignment"));
			errorProvider.SetIconPadding(edtTotMatPrice, (int)resources.GetObject("edtTotMatPrice.IconPadding"));
			edtTotMatPrice.Name = "edtTotMatPrice";
			edtTotMatPrice.ReadOnly = true;
			edtTotMatPrice.TabStop = false;
			toolTip.SetToolTip(edtTotMatPrice, resources.GetString("edtTotMatPrice.ToolTip"));
			// 
			// label3
			// 
			label3.AccessibleDescription = null;
			label3.AccessibleName = null;
			resources.ApplyResources(label3, "label3");
			errorProvider.SetError(label3, resources.GetString("label3.Error"));
			label3.Font = null;
			errorProvider.SetIconAlignment(label3, (ErrorIconAlignment)resources.GetObject("label3.IconAlignment"));
			errorProvider.SetIconPadding(label3, (int)resources.GetObject("label3.IconPadding"));
			label3.Name = "label3";
			toolTip.SetToolTip(label3, resources.GetString("label3.ToolTip"));
			// 
			// lblMatCurrency
			// 
			lblMatCurrency.AccessibleDescription = null;
			lblMatCurrency.AccessibleName = null;
			resources.ApplyResources(lblMatCurrency, "lblMatCurrency");
			errorProvider.SetError(lblMatCurrency, resources.GetString("lblMatCurrency.Error"));
			lblMatCurrency.Font = null;
			errorProvider.SetIconAlignment(lblMatCurrency, (ErrorIconAlignment)resources.GetObject("lblMatCurrency.IconAlignment"));
			errorProvider.SetIconPadding(lblMatCurrency, (int)resources.GetObject("lblMatCurrency.IconPadding"));
			lblMatCurrency.Name = "lblMatCurrency";
			toolTip.SetToolTip(lblMatCurrency, resources.GetString("lblMatCurrency.ToolTip"));
			// 
			// errorProvider
			// 
			errorProvider.ContainerControl = this;
			resources.ApplyResources(errorProvider, "errorProvider");
			// 
			// btnAddOperation
			// 
			btnAddOperation.AccessibleDescription = null;
			btnAddOperation.AccessibleName = null;
			resources.ApplyResources(btnAddOperation, "btnAddOperation");
			btnAddOperation.BackgroundImage = null;
			errorProvider.SetError(btnAddOperation, resources.GetString("btnAddOperation.Error"));
			btnAddOperation.Font = null;
			errorProvider.SetIconAlignment(btnAddOperation, (ErrorIconAlignment)resources.GetObject("btnAddOperation.IconAlignment"));
			errorProvider.SetIconPadding(btnAddOperation, (int)resources.GetObject("btnAddOperation.IconPadding"));
			btnAddOperation.Image = Properties.Resources.AddOperation;
			btnAddOperation.Name = "btnAddOperation";
			toolTip.SetToolTip(btnAddOperation, resources.GetString("btnAddOperation.ToolTip"));
			btnAddOperation.Click += new EventHandler(OnAddOperation);
			// 
			// btnAddBlock
			// 
			btnAddBlock.AccessibleDescription = null;
			btnAddBlock.AccessibleName = null;
			resources.ApplyResources(btnAddBlock, "btnAddBlock");
			btnAddBlock.BackgroundImage = null;
			errorProvider.SetError(btnAddBlock, resources.GetString("btnAddBlock.Error"));
			btnAddBlock.Font = null;
			errorProvider.SetIconAlignment(btnAddBlock, (ErrorIconAlignment)resources.GetObject("btnAddBlock.IconAlignment"));
			errorProvider.SetIconPadding(btnAddBlock, (int)resources.GetObject("btnAddBlock.IconPadding"));
			btnAddBlock.Image = Properties.Resources.AddBlock;
			btnAddBlock.Name = "btnAddBlock";
			toolTip.SetToolTip(btnAddBlock, resources.GetString("btnAddBlock.ToolTip"));
			btnAddBlock.Click += new EventHandler(OnAddBlocks);
			// 
			// btnAddAssembly
			// 
			btnAddAssembly.AccessibleDescription = null;
			btnAddAssembly.AccessibleName = null;
			resources.ApplyResources(btnAddAssembly, "btnAddAssembly");
			btnAddAssembly.BackgroundImage = null;
			errorProvider.SetError(btnAddAssembly, resources.GetString("btnAddAssembly.Error"));
			btnAddAssembly.Font = null;
			errorProvider.SetIconAlignment(btnAddAssembly, (ErrorIconAlignment)resources.GetObject("btnAddAssembly.IconAlignment"));
			errorProvider.SetIconPadding(btnAddAssembly, (int)resources.GetObject("btnAddAssembly.IconPadding"));
			btnAddAssembly.Image = Properties.Resources.AddAssembly;
			btnAddAssembly.Name = "btnAddAssembly";
			toolTip.SetToolTip(btnAddAssembly, resources.GetString("btnAddAssembly.ToolTip"));
			btnAddAssembly.Click += new EventHandler(OnAddAssembly);
			// 
			// btnAddBinding
			// 
			btnAddBinding.AccessibleDescription = null;
			btnAddBinding.AccessibleName = null;
			resources.ApplyResources(btnAddBinding, "btnAddBinding");
			btnAddBinding.BackgroundImage = null;
			errorProvider.SetError(btnAddBinding, resources.GetString("btnAddBinding.Error"));
			btnAddBinding.Font = null;
			errorProvider.SetIconAlignment(btnAddBinding, (ErrorIconAlignment)resources.GetObject("btnAddBinding.IconAlignment"));
			errorProvider.SetIconPadding(btnAddBinding, (int)resources.GetObject("btnAddBinding.IconPadding"));
			btnAddBinding.Image = Properties.Resources.AddBinding;
			btnAddBinding.Name = "btnAddBinding";
			toolTip.SetToolTip(btnAddBinding, resources.GetString("btnAddBinding.ToolTip"));
			btnAddBinding.Click += new EventHandler(OnAddBinding);
			// 
			// btnAddMaterial
			// 
			btnAddMaterial.AccessibleDescription = null;
			btnAddMaterial.AccessibleName = null;
			resources.ApplyResources(btnAddMaterial, "btnAddMaterial");
			btnAddMaterial.BackgroundImage = null;
			errorProvider.SetError(btnAddMaterial, resources.GetString("btnAddMaterial.Error"));
			btnAddMaterial.Font = null;
			errorProvider.SetIconAlignment(btnAddMaterial, (ErrorIconAlignment)resources.GetObject("btnAddMaterial.IconAlignment"));
			errorProvider.SetIconPadding(btnAddMaterial, (int)resources.GetObject("btnAddMaterial.IconPadding"));
			btnAddMaterial.Image = Properties.Resources.AddMaterial;
			btnAddMaterial.Name = "btnAddMaterial";
			toolTip.SetToolTip(btnAddMaterial, resources.GetString("btnAddMaterial.ToolTip"));
			btnAddMaterial.Click += new EventHandler(OnAddMaterial);
			// 
			// btnMoney
			// 
			btnMoney.AccessibleDescription = null;
			btnMoney.AccessibleName = null;
			resources.ApplyResources(btnMoney, "btnMoney");
			btnMoney.BackgroundImage = null;
			errorProvider.SetError(btnMoney, resources.GetString("btnMoney.Error"));
			btnMoney.Font = null;
			errorProvider.SetIconAlignment(btnMoney, (ErrorIconAlignment)resources.GetObject("btnMoney.IconAlignment"));
			errorProvider.SetIconPadding(btnMoney, (int)resources.GetObject("btnMoney.IconPadding"));
			btnMoney.Image = Properties.Resources.Rub_Euro;
			btnMoney.Name = "btnMoney";
			toolTip.SetToolTip(btnMoney, resources.GetString("btnMoney.ToolTip"));
			btnMoney.Click += new EventHandler(OnCurrency);
			// 
			// btnCulc
			// 
			btnCulc.AccessibleDescription = null;
			btnCulc.AccessibleName = null;
			resources.ApplyResources(btnCulc, "btnCulc");
			btnCulc.BackgroundImage = null;
			errorProvider.SetError(btnCulc, resources.GetString("btnCulc.Error"));
			btnCulc.Font = null;
			errorProvider.SetIconAlignment(btnCulc, (ErrorIconAlignment)resources.GetObject("btnCulc.IconAlignment"));
			errorProvider.SetIconPadding(btnCulc, (int)resources.GetObject("btnCulc.IconPadding"));
			btnCulc.Image = Properties.Resources.Recalc;
			btnCulc.Name = "btnCulc";
			toolTip.SetToolTip(btnCulc, resources.GetString("btnCulc.ToolTip"));
			btnCulc.Click += new EventHandler(OnProductCosting);
			// 
			// btnLoadList
			// 
			btnLoadList.AccessibleDescription = null;
			btnLoadList.AccessibleName = null;
			resources.ApplyResources(btnLoadList, "btnLoadList");
			btnLoadList.BackgroundImage = null;
			errorProvider.SetError(btnLoadList, resources.GetString("btnLoadList.Error"));
			btnLoadList.Font = null;
			errorProvider.SetIconAlignment(btnLoadList, (ErrorIconAlignment)resources.GetObject("btnLoadList.IconAlignment"));
			errorProvider.SetIconPadding(btnLoadList, (int)resources.GetObject("btnLoadList.IconPadding"));
			btnLoadList.Image = Properties.Resources.LoadList;
			btnLoadList.Name = "btnLoadList";
			toolTip.SetToolTip(btnLoadList, resources.GetString("btnLoadList.ToolTip"));
			btnLoadList.Click += new EventHandler(OnLoadList);
			// 
			// btnSettings
			// 
			btnSettings.AccessibleDescription = null;
			btnSettings.AccessibleName = null;
			resources.ApplyResources(btnSettings, "btnSettings");
			btnSettings.BackgroundImage = null;
			errorProvider.SetError(btnSettings, resources.GetString("btnSettings.Error"));
			btnSettings.Font = null;
			errorProvider.SetIconAlignment(btnSettings, (ErrorIconAlignment)resources.GetObject("btnSettings.IconAlignment"));
			errorProvider.SetIconPadding(btnSettings, (int)resources.GetObject("btnSettings.IconPadding"));
			btnSettings.Image = Properties.Resources.Settings_32x32;
			btnSettings.Name = "btnSettings";
			toolTip.SetToolTip(btnSettings, resources.GetString("btnSettings.ToolTip"));
			btnSettings.Click += new EventHandler(OnSettings);
			// 
			// btnInsert
			// 
			btnInsert.AccessibleDescription = null;
			btnInsert.AccessibleName = null;
			resources.ApplyResources(btnInsert, "btnInsert");
			btnInsert.BackgroundImage = null;
			errorProvider.SetError(btnInsert, resources.GetString("btnInsert.Error"));
			btnInsert.Font = null;
			errorProvider.SetIconAlignment(btnInsert, (ErrorIconAlignment)resources.GetObject("btnInsert.IconAlignment"));
			errorProvider.SetIconPadding(btnInsert, (int)resources.GetObject("btnInsert.IconPadding"));
			btnInsert.Image = Properties.Resources.Table_x32;
			btnInsert.Name = "btnInsert";
			toolTip.SetToolTip(btnInsert, resources.GetString("btnInsert.ToolTip"));
			btnInsert.Click += new EventHandler(OnInsertTable);
			// 
			// chkExcelSeparator
			// 
			chkExcelSeparator.AccessibleDescription = null;
			chkExcelSeparator.AccessibleName = null;
			resources.ApplyResources(chkExcelSeparator, "chkExcelSeparator");
			chkExcelSeparator.BackgroundImage = null;
			errorProvider.SetError(chkExcelSeparator, resources.GetString("chkExcelSeparator.Error"));
			chkExcelSeparator.Font = null;
			errorProvider.SetIconAlignment(chkExcelSeparator, (ErrorIconAlignment)resources.GetObject("chkExcelSeparator.IconAlignment"));
			errorProvider.SetIconPadding(chkExcelSeparator, (int)resources.GetObject("chkExcelSeparator.IconPadding"));
			chkExcelSeparator.Image = Properties.Resources.ThousandsSeparator;
			chkExcelSeparator.Name = "chkExcelSeparator";
			toolTip.SetToolTip(chkExcelSeparator, resources.GetString("chkExcelSeparator.ToolTip"));
			chkExcelSeparator.UseVisualStyleBackColor = true;
			chkExcelSeparator.CheckedChanged += new EventHandler(OnThousandsSeparator);
			// 
			// chkExcelDelimeter
			// 
			chkExcelDelimeter.AccessibleDescription = null;
			chkExcelDelimeter.AccessibleName = null;
			resources.ApplyResources(chkExcelDelimeter, "chkExcelDelimeter");
			chkExcelDelimeter.BackgroundImage = null;
			errorProvider.SetError(chkExcelDelimeter, resources.GetString("chkExcelDelimeter.Error"));
			chkExcelDelimeter.Font = null;
			errorProvider.SetIconAlignment(chkExcelDelimeter, (ErrorIconAlignment)resources.GetObject("chkExcelDelimeter.IconAlignment"));
			errorProvider.SetIconPadding(chkExcelDelimeter, (int)resources.GetObject("chkExcelDelimeter.IconPadding"));
			chkExcelDelimeter.Image = Properties.Resources.DelimeterDot;
			chkExcelDelimeter.Name = "chkExcelDelimeter";
			toolTip.SetToolTip(chkExcelDelimeter, resources.GetString("chkExcelDelimeter.ToolTip"));
			chkExcelDelimeter.UseVisualStyleBackColor = true;
			chkExcelDelimeter.Click += new EventHandler(OnExcelDelimeter);
			// 
			// butToWord
			// 
			butToWord.AccessibleDescription = null;
			butToWord.AccessibleName = null;
			resources.ApplyResources(butToWord, "butToWord");
			butToWord.BackgroundImage = null;
			errorProvider.SetError(butToWord, resources.GetString("butToWord.Error"));
			butToWord.Font = null;
			errorProvider.SetIconAlignment(butToWord, (ErrorIconAlignment)resources.GetObject("butToWord.IconAlignment"));
			errorProvider.SetIconPadding(butToWord, (int)resources.GetObject("butToWord.IconPadding"));
			butToWord.Image = Properties.Resources.Word_x32;
			butToWord.Name = "butToWord";
			toolTip.SetToolTip(butToWord, resources.GetString("butToWord.ToolTip"));
			butToWord.Click += new EventHandler(butToWord_click);
			// 
			// butAccess
			// 
			butAccess.AccessibleDescription = null;
			butAccess.AccessibleName = null;
			resources.ApplyResources(butAccess, "butAccess");
			butAccess.BackgroundImage = null;
			errorProvider.SetError(butAccess, resources.GetString("butAccess.Error"));
			butAccess.Font = null;
			errorProvider.SetIconAlignment(butAccess, (ErrorIconAlignment)resources.GetObject("butAccess.IconAlignment"));
			errorProvider.SetIconPadding(butAccess, (int)resources.GetObject("butAccess.IconPadding"));
			butAccess.Image = Properties.Resources.Access_x32;
			butAccess.Name = "butAccess";
			toolTip.SetToolTip(butAccess, resources.GetString("butAccess.ToolTip"));
			butAccess.Click += new EventHandler(butAccess_click);
			// 
			// butToExcel
			// 
			butToExcel.AccessibleDescription = null;
			butToExcel.AccessibleName = null;
			resources.ApplyResources(butToExcel, "butToExcel");
			butToExcel.BackgroundImage = null;
			errorProvider.SetError(butToExcel, resources.GetString("butToExcel.Error"));
			butToExcel.Font = null;
			errorProvider.SetIconAlignment(butToExcel, (ErrorIconAlignment)resources.GetObject("butToExcel.IconAlignment"));
			errorProvider.SetIconPadding(butToExcel, (int)resources.GetObject("butToExcel.IconPadding"));
			butToExcel.Image = Properties.Resources.excel_32;
			butToExcel.Name = "butToExcel";
			toolTip.SetToolTip(butToExcel, resources.GetString("butToExcel.ToolTip"));
			butToExcel.Click += new EventHandler(butToExcel_click);
			// 
			// butExit
			// 
			butExit.AccessibleDescription = null;
			butExit.AccessibleName = null;
			resources.ApplyResources(butExit, "butExit");
			butExit.BackgroundImage = null;
			errorProvider.SetError(butExit, resources.GetString("butExit.Error"));
			butExit.Font = null;
			errorProvider.SetIconAlignment(butExit, (ErrorIconAlignment)resources.GetObject("butExit.IconAlignment"));
			errorProvider.SetIconPadding(butExit, (int)resources.GetObject("butExit.IconPadding"));
			butExit.Image = Properties.Resources.Log_Out_32x32;
			butExit.Name = "butExit";
			toolTip.SetToolTip(butExit, resources.GetString("butExit.ToolTip"));
			butExit.Click += new EventHandler(mnuExit_click);
			// 
			// butPrint
			// 
			butPrint.AccessibleDescription = null;
			butPrint.AccessibleName = null;
			resources.ApplyResources(butPrint, "butPrint");
			butPrint.BackgroundImage = null;
			errorProvider.SetError(butPrint, resources.GetString("butPrint.Error"));
			butPrint.Font = null;
			errorProvider.SetIconAlignment(butPrint, (ErrorIconAlignment)resources.GetObject("butPrint.IconAlignment"));
			errorProvider.SetIconPadding(butPrint, (int)resources.GetObject("butPrint.IconPadding"));
			butPrint.Image = Properties.Resources.Print_32x32;
			butPrint.Name = "butPrint";
			toolTip.SetToolTip(butPrint, resources.GetString("butPrint.ToolTip"));
			butPrint.Click += new EventHandler(butPrint_click);
			// 
			// butSaveCSV
			// 
			butSaveCSV.AccessibleDescription = null;
			butSaveCSV.AccessibleName = null;
			resources.ApplyResources(butSaveCSV, "butSaveCSV");
			butSaveCSV.BackgroundImage = null;
			errorProvider.SetError(butSaveCSV, resources.GetString("butSaveCSV.Error"));
			butSaveCSV.Font = null;
			errorProvider.SetIconAlignment(butSaveCSV, (ErrorIconAlignment)resources.GetObject("butSaveCSV.IconAlignment"));
			errorProvider.SetIconPadding(butSaveCSV, (int)resources.GetObject("butSaveCSV.IconPadding"));
			butSaveCSV.Image = Properties.Resources.Save_CSV_32x32;
			butSaveCSV.Name = "butSaveCSV";
			toolTip.SetToolTip(butSaveCSV, resources.GetString("butSaveCSV.ToolTip"));
			butSaveCSV.Click += new EventHandler(butSaveCSV_click);
			// 
			// butSaveTXT
			// 
			butSaveTXT.AccessibleDescription = null;
			butSaveTXT.AccessibleName = null;
			resources.ApplyResources(butSaveTXT, "butSaveTXT");
			butSaveTXT.BackgroundImage = null;
			errorProvider.SetError(butSaveTXT, resources.GetString("butSaveTXT.Error"));
			butSaveTXT.Font = null;
			errorProvider.SetIconAlignment(butSaveTXT, (ErrorIconAlignment)resources.GetObject("butSaveTXT.IconAlignment"));
			errorProvider.SetIconPadding(butSaveTXT, (int)resources.GetObject("butSaveTXT.IconPadding"));
			butSaveTXT.Image = Properties.Resources.Save_TXT_32x32;
			butSaveTXT.Name = "butSaveTXT";
			toolTip.SetToolTip(butSaveTXT, resources.GetString("butSaveTXT.ToolTip"));
			butSaveTXT.Click += new EventHandler(butSaveTXT_click);
			// 
			// butDBF
			// 
			butDBF.AccessibleDescription = null;
			butDBF.AccessibleName = null;
			resources.ApplyResources(butDBF, "butDBF");
			butDBF.BackgroundImage = null;
			errorProvider.SetError(butDBF, resources.GetString("butDBF.Error"));
			butDBF.Font = null;
			errorProvider.SetIconAlignment(butDBF, (ErrorIconAlignment)resources.GetObject("butDBF.IconAlignment"));
			errorProvider.SetIconPadding(butDBF, (int)resources.GetObject("butDBF.IconPadding"));
			butDBF.ImageList = imageList;
			butDBF.Name = "butDBF";
			toolTip.SetToolTip(butDBF, resources.GetString("butDBF.ToolTip"));
			butDBF.Click += new EventHandler(butDBF_click);
			// 
			// chkLock
			// 
			chkLock.AccessibleDescription = null;
			chkLock.AccessibleName = null;
			resources.ApplyResources(chkLock, "chkLock");
			chkLock.BackgroundImage = null;
			errorProvider.SetError(chkLock, resources.GetString("chkLock.Error"));
			chkLock.Font = null;
			errorProvider.SetIconAlignment(chkLock, (ErrorIconAlignment)resources.GetObject("chkLock.IconAlignment"));
			errorProvider.SetIconPadding(chkLock, (int)resources.GetObject("chkLock.IconPadding"));
			chkLock.Image = Properties.Resources.Lock;
			chkLock.Name = "chkLock";
			toolTip.SetToolTip(chkLock, resources.GetString("chkLock.ToolTip"));
			chkLock.UseVisualStyleBackColor = true;
			chkLock.CheckedChanged += new EventHandler(OnLockChanged);
			// 
			// EstimateForm
			// 
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			BackgroundImage = null;
			Controls.Add(chkLock);
			Controls.Add(btnAddOperation);
			Controls.Add(btnAddBlock);
			Controls.Add(btnAddAssembly);
			Controls.Add(btnAddBinding);
			Controls.Add(btnAddMaterial);
			Controls.Add(btnMoney);
			Controls.Add(btnCulc);
			Controls.Add(btnLoadList);
			Controls.Add(btnSettings);
			Controls.Add(btnInsert);
			Controls.Add(chkExcelSeparator);
			Controls.Add(chkExcelDelimeter);
			Controls.Add(butToWord);
			Controls.Add(butDBF);
			Controls.Add(butAccess);
			Controls.Add(butToExcel);
			Controls.Add(butExit);
			Controls.Add(butPrint);
			Controls.Add(butSaveCSV);
			Controls.Add(butSaveTXT);
			Controls.Add(tabCtrl);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EstimateForm";
			toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			Load += new EventHandler(EstimateForm_Load);
			tabCtrl.ResumeLayout(false);
			tabPageMat.ResumeLayout(false);
			tabPageMat.PerformLayout();
			tabPageWork.ResumeLayout(false);
			tabPageWork.PerformLayout();
			tabPagePrice.ResumeLayout(false);
			tabPagePrice.PerformLayout();
			((ISupportInitialize)errorProvider).EndInit();
			ResumeLayout(false);
		}
	}
}
