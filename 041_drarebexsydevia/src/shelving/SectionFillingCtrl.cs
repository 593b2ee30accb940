/*
 * Provides a WinForms panel for editing how one shelving section is filled: its bottom, back
 * panels, shelves, bread trays and baskets. Callers set the section type, height index and width
 * index, and these choose which controls are enabled from the ShelvingConst lookup tables.
 * setShelvingSection copies values from any object into the controls by reflection, and
 * getShelvingSection writes them back, using field names built from a prefix. Check-box handlers
 * call each other in a chain (horizontal support, then bottom shelf, then bread storage, then
 * bottom fences), so one change updates every control that depends on it. Paired solid and
 * perforated back-panel counts are kept from adding up to more than their shared maximum.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.ComponentModel;

namespace drarebex.sydevia.shelving
{
	/// <summary>
	/// Marked as a toolbox item so the designer offers the control for placing on forms. Until
	/// setSectionType, setHeightIndex and setWidthIndex are called, the controls keep their
	/// designer defaults.
	/// </summary>
	[ToolboxItem(true)]
	public class SectionFillingCtrl : UserControl
	{
	// Дизайнер обязывает
	#region designer

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Bottom group: the depth combo, plinth, bottom shelf and bread storage check boxes, plus
		/// button-style price holder and left, front and right fence toggles.
		/// </summary>
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.CheckBox chkBotPriceholder;
		internal System.Windows.Forms.CheckBox chkAddBotFenceR;
		internal System.Windows.Forms.CheckBox chkAddBotFenceF;
		internal System.Windows.Forms.CheckBox chkAddBotFenceL;
		internal System.Windows.Forms.CheckBox chBoxAddBreadStorage;
		internal System.Windows.Forms.CheckBox chBoxAddShelf;
		internal System.Windows.Forms.CheckBox chBoxAddPlinth;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.ComboBox cboD;
		internal System.Windows.Forms.Label label6;

		/// <summary>
		/// Back-panel group: solid and perforated counts for the 420 and 210 sizes. Their maxima
		/// come from the height index, and the whole group is disabled for section type 4.
		/// </summary>
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.NumericUpDown udBackPanelPerforated210Qty;
		internal System.Windows.Forms.Label lblBackPanelPerforated210Qty;
		internal System.Windows.Forms.NumericUpDown udBackPanelSolid210Qty;
		internal System.Windows.Forms.Label lblBackPanelSolid210Qty;
		internal System.Windows.Forms.NumericUpDown udBackPanelPerforated420Qty;
		internal System.Windows.Forms.Label lblBackPanelPerforated420Qty;
		internal System.Windows.Forms.NumericUpDown udBackPanelSolid420Qty;
		internal System.Windows.Forms.Label lblBackPanelSolid420Qty;
	
		/// <summary>
		/// Shelf group: for each shelf size, a count box plus price holder and fence toggles. The
		/// 300 and 400 rows also have an angle toggle.
		/// </summary>
		internal System.Windows.Forms.GroupBox groupBox4;
		internal System.Windows.Forms.CheckBox chkShelf600Priceholder;
		internal System.Windows.Forms.CheckBox chkShelf600FenceR;
		internal System.Windows.Forms.CheckBox chkShelf600FenceF;
		internal System.Windows.Forms.CheckBox chkShelf600FenceL;
		internal System.Windows.Forms.CheckBox chkShelf500Priceholder;
		internal System.Windows.Forms.CheckBox chkShelf500FenceR;
		internal System.Windows.Forms.CheckBox chkShelf500FenceF;
		internal System.Windows.Forms.CheckBox chkShelf500FenceL;
		internal System.Windows.Forms.CheckBox chkShelf400Priceholder;
		internal System.Windows.Forms.CheckBox chkShelf400FenceR;
		internal System.Windows.Forms.CheckBox chkShelf400FenceF;
		internal System.Windows.Forms.CheckBox chkShelf400FenceL;
		internal System.Windows.Forms.CheckBox chkShelf400WithAng;
		internal System.Windows.Forms.CheckBox chkShelf300Priceholder;
		internal System.Windows.Forms.CheckBox chkShelf300FenceR;
		internal System.Windows.Forms.CheckBox chkShelf300FenceF;
		internal System.Windows.Forms.CheckBox chkShelf300FenceL;
		internal System.Windows.Forms.CheckBox chkShelf300WithAng;

		internal System.Windows.Forms.NumericUpDown udShelf600Qty;
		internal System.Windows.Forms.NumericUpDown udShelf500Qty;
		internal System.Windows.Forms.NumericUpDown udShelf400Qty;
		internal System.Windows.Forms.NumericUpDown udShelf300Qty;
		internal System.Windows.Forms.Label label12;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.Label label9;

		/// <summary>
		/// Bread group: enabled or disabled as a whole by setBreadCtrlEn. The enabled state of its
		/// controls also serves as a marker that other methods test.
		/// </summary>
		internal System.Windows.Forms.GroupBox groupBox6;
		internal System.Windows.Forms.CheckBox chkBreadShelf500WithAng;
		internal System.Windows.Forms.CheckBox chkBreadShelf400WithAng;
		internal System.Windows.Forms.CheckBox chkBreadTray500WithAng;
		internal System.Windows.Forms.CheckBox chkBreadTray400WithAng;

		internal System.Windows.Forms.NumericUpDown udBreadShelf500Qty;
		internal System.Windows.Forms.Label lblBreadShelf500Qty;
		internal System.Windows.Forms.NumericUpDown udBreadShelf400Qty;
		internal System.Windows.Forms.Label lblBreadShelf400Qty;
		internal System.Windows.Forms.NumericUpDown udBreadTray500Qty;
		internal System.Windows.Forms.Label lblBreadTray500Qty;
		internal System.Windows.Forms.NumericUpDown udBreadTray400Qty;
		internal System.Windows.Forms.Label lblBreadTray400Qty;

		/// <summary>
		/// Basket group: enabled or disabled as a whole by setBasketCtrlEn.
		/// </summary>
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.CheckBox chkBasket400Ph;
		internal System.Windows.Forms.CheckBox chkBasketDeep400Ph;
		internal System.Windows.Forms.CheckBox chkBasketDeep500Ph;
		internal System.Windows.Forms.NumericUpDown udBasketDeep500Qty;
		internal System.Windows.Forms.Label lblBasketDeep500Qty;
		internal System.Windows.Forms.NumericUpDown udBasketDeep400Qty;
		internal System.Windows.Forms.Label lblBasketDeep400Qty;
		internal System.Windows.Forms.NumericUpDown udBasket400Qty;
		internal System.Windows.Forms.Label lblBasket400Qty;
		/// <summary>
		/// Visible only when SECTYPE_HORZ_SUP_MAN allows it for the section type. When hidden,
		/// horizontal support counts as on, both when enabling controls and when saving.
		/// </summary>
		internal System.Windows.Forms.CheckBox chBoxHorzSup;
	#endregion


		/// <summary>
		/// Re-entrancy guards, one for each panel size. A back-panel handler sets its guard before
		/// changing the partner box, so the partner's ValueChanged handler returns at once instead
		/// of correcting back.
		/// </summary>
		private bool _back420Change;
		private bool _back210Change;

		/// <summary>
		/// Indexes into the ShelvingConst per-type, per-height and per-width tables. They must stay
		/// within the bounds of those arrays, because every lookup indexes them directly.
		/// </summary>
		private int m_secType;
		private int m_hIdx;
		private int m_wIdx;

		/// <summary>
		/// Disposes the designer component container along with the control when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		public SectionFillingCtrl()
		{
			// Must run before anything touches the controls, since it creates them. The index
			// fields are already zero by default and are set here only for clarity.
			initForm();
			m_secType = 0;
			m_hIdx = 0;
			m_wIdx = 0;
			// Clears both guards so the back-panel handlers respond to user edits.
			init();
		}

		private void init()
		{
			_back420Change = false;
			_back210Change = false;
		}

		/// <summary>
		/// Stores the section type and recomputes which controls are enabled. The value is used
		/// directly as an index into the SECTYPE_* tables.
		/// </summary>
		public virtual void setSectionType(int type)
		{
			m_secType = type;
			updateControlsState();
		}

		/// <summary>
		/// Applies a new height index. The maxima of all four back-panel boxes are set from the
		/// tables, and the solid counts are reset to those maxima.
		/// </summary>
		public virtual void setHeightIndex(int idx)
		{
			m_hIdx = idx;

			// Both guards are raised so that the maximum changes and the value resets below do not
			// fire the sum correction partway through, while maxima and values still disagree.
			_back420Change = true;
			_back210Change = true;

			udBackPanelSolid420Qty.Maximum = ShelvingConst.BACK_PANELS420_QTY[idx];
			udBackPanelPerforated420Qty.Maximum = ShelvingConst.BACK_PANELS420_QTY[idx];
			udBackPanelSolid210Qty.Maximum = ShelvingConst.BACK_PANELS210_QTY[idx];
			udBackPanelPerforated210Qty.Maximum = ShelvingConst.BACK_PANELS210_QTY[idx];

			setBackSideCtrlState();

			_back420Change = false;
			_back210Change = false;

			// With the guards lowered, the solid handlers are run once to trim the perforated
			// counts. For example, if the 420 maximum is 3 and solid was reset to 3, then
			// perforated becomes 3 - 3 = 0. The handlers ignore their source argument, so passing
			// the 420 box to the 210 handler has no effect.
			udBackPanelSolid420Qty_valueChanged(udBackPanelSolid420Qty, EventArgs.Empty);
			udBackPanelSolid210Qty_valueChanged(udBackPanelSolid420Qty, EventArgs.Empty);
		}

		public virtual void setWidthIndex(int idx)
		{
			m_wIdx = idx;
			updateControlsState();
		}

		/// <summary>
		/// Copies values from the fields of sec, named prefix plus a fixed suffix, into the
		/// controls. If a field is missing, a cast fails or a value is out of range, the exception
		/// ends the copy silently at that point. Controls set before that point keep their new
		/// values, and later ones keep their old values.
		/// </summary>
		public virtual void setShelvingSection(object sec, string prefix)
		{
			try
			{
				Type t = sec.GetType();
				if (chBoxHorzSup.Visible == true)
				{
					// Horizontal support is read only when its box is shown. The handler is called
					// explicitly because setting Checked raises CheckedChanged only when the value
					// actually changes.
					chBoxHorzSup.Checked =
						(bool)t.GetField(prefix + "setHorzSupport").GetValue(sec);
					chBoxHorzSup_checkedChanged(chBoxHorzSup, EventArgs.Empty);
				}

				// The stored depth index must be within the items that fillCboD placed in the
				// combo. Otherwise SelectedIndex throws and the rest of the copy is skipped.
				cboD.SelectedIndex =
					(int)t.GetField(prefix + "botD").GetValue(sec);

				chBoxAddPlinth.Checked =
					(bool)t.GetField(prefix + "botPlinth").GetValue(sec);
				chBoxAddShelf.Checked =
					(bool)t.GetField(prefix + "botShelf").GetValue(sec);
				setButtonGroupState(chkBotPriceholder, chkAddBotFenceL, chkAddBotFenceF, chkAddBotFenceR,
									(bool)t.GetField(prefix + "botPriceHolder").GetValue(sec),
									(bool)t.GetField(prefix + "botFenceL").GetValue(sec),
									(bool)t.GetField(prefix + "botFenceF").GetValue(sec),
									(bool)t.GetField(prefix + "botFenceR").GetValue(sec));
				
				chBoxAddBreadStorage.Checked =
					(bool)t.GetField(prefix + "botBreadStore").GetValue(sec);

				// The field must hold a boxed int exactly; unboxing it as int fails for any other
				// type. The count must also lie within the box's Minimum and Maximum, or the Value
				// setter throws.
				udShelf300Qty.Value =
					(decimal)(int)t.GetField(prefix + "shelf300Qty").GetValue(sec);
				udShelf400Qty.Value =
					(decimal)(int)t.GetField(prefix + "shelf400Qty").GetValue(sec);
				udShelf500Qty.Value =
					(decimal)(int)t.GetField(prefix + "shelf500Qty").GetValue(sec);
				udShelf600Qty.Value =
					(decimal)(int)t.GetField(prefix + "shelf600Qty").GetValue(sec);

				setButtonGroupState(chkShelf300Priceholder, chkShelf300FenceL, chkShelf300FenceF, chkShelf300FenceR,
									(bool)t.GetField(prefix + "shelf300PriceHolder").GetValue(sec),
									(bool)t.GetField(prefix + "shelf300FenceL").GetValue(sec),
									(bool)t.GetField(prefix + "shelf300FenceF").GetValue(sec),
									(bool)t.GetField(prefix + "shelf300FenceR").GetValue(sec));
				setButtonGroupState(chkShelf400Priceholder, chkShelf400FenceL, chkShelf400FenceF, chkShelf400FenceR,
									(bool)t.GetField(prefix + "shelf400PriceHolder").GetValue(sec),
									(bool)t.GetField(prefix + "shelf400FenceL").GetValue(sec),
									(bool)t.GetField(prefix + "shelf400FenceF").GetValue(sec),
									(bool)t.GetField(prefix + "shelf400FenceR").GetValue(sec));
				setButtonGroupState(chkShelf500Priceholder, chkShelf500FenceL, chkShelf500FenceF, chkShelf500FenceR,
									(bool)t.GetField(prefix + "shelf500PriceHolder").GetValue(sec),
									(bool)t.GetField(prefix + "shelf500FenceL").GetValue(sec),
									(bool)t.GetField(prefix + "shelf500FenceF").GetValue(sec),
									(bool)t.GetField(prefix + "shelf500FenceR").GetValue(sec));
				setButtonGroupState(chkShelf600Priceholder, chkShelf600FenceL, chkShelf600FenceF, chkShelf600FenceR,
									(bool)t.GetField(prefix + "shelf600PriceHolder").GetValue(sec),
									(bool)t.GetField(prefix + "shelf600FenceL").GetValue(sec),
									(bool)t.GetField(prefix + "shelf600FenceF").GetValue(sec),
									(bool)t.GetField(prefix + "shelf600FenceR").GetValue(sec));

				// Only the 300 and 400 shelf rows have an angle toggle. The 500 and 600 rows have
				// none, so no field is read for them.
				chkShelf300WithAng.Checked =
					(bool)t.GetField(prefix + "shelfWithAng300").GetValue(sec);
				chkShelf400WithAng.Checked =
					(bool)t.GetField(prefix + "shelfWithAng400").GetValue(sec);

				udBasket400Qty.Value =
					(decimal)(int)t.GetField(prefix + "basket400Qty").GetValue(sec);
				udBasketDeep400Qty.Value =
					(decimal)(int)t.GetField(prefix + "basketDeep400Qty").GetValue(sec);
				udBasketDeep500Qty.Value =
					(decimal)(int)t.GetField(prefix + "basketDeep500Qty").GetValue(sec);

				chkBasket400Ph.Checked =
					(bool)t.GetField(prefix + "basket400PriceHolder").GetValue(sec);
				chkBasketDeep400Ph.Checked =
					(bool)t.GetField(prefix + "basketDeep400PriceHolder").GetValue(sec);
				chkBasketDeep500Ph.Checked =
					(bool)t.GetField(prefix + "basketDeep500PriceHolder").GetValue(sec);

				udBreadTray400Qty.Value =
					(decimal)(int)t.GetField(prefix + "breadTray400Qty").GetValue(sec);
				chkBreadTray400WithAng.Checked =
					(bool)t.GetField(prefix + "breadTrayWithAng400").GetValue(sec);
				udBreadTray500Qty.Value =
					(decimal)(int)t.GetField(prefix + "breadTray500Qty").GetValue(sec);
				chkBreadTray500WithAng.Checked =
					(bool)t.GetField(prefix + "breadTrayWithAng500").GetValue(sec);
				udBreadShelf400Qty.Value =
					(decimal)(int)t.GetField(prefix + "breadShelf400Qty").GetValue(sec);
				chkBreadShelf400WithAng.Checked =
					(bool)t.GetField(prefix + "breadShelfWithAng400").GetValue(sec);
				udBreadShelf500Qty.Value =
					(decimal)(int)t.GetField(prefix + "breadShelf500Qty").GetValue(sec);
				chkBreadShelf500WithAng.Checked =
					(bool)t.GetField(prefix + "breadShelfWithAng500").GetValue(sec);

				// A stored value of -1 means the panel box is left unchanged, keeping the value
				// set from the height index. Other values go through the ValueChanged handlers, so
				// a later perforated value can reduce the solid value set just before it.
				int data = (int)t.GetField(prefix + "backSolid420Qty").GetValue(sec);
				if (data != -1)
				{
					udBackPanelSolid420Qty.Value = (decimal)data;
				}
				data = (int)t.GetField(prefix + "backSolid210Qty").GetValue(sec);
				if (data != -1)
				{
					udBackPanelSolid210Qty.Value = (decimal)data;
				}
				data = (int)t.GetField(prefix + "backPerforated420Qty").GetValue(sec);
				if (data != -1)
				{
					udBackPanelPerforated420Qty.Value = (decimal)data;
				}
				data = (int)t.GetField(prefix + "backPerforated210Qty").GetValue(sec);
				if (data != -1)
				{
					udBackPanelPerforated210Qty.Value = (decimal)data;
				}

				// Run last, so that the price holder, bread storage and bottom fence enablement
				// follow the loaded check states.
				chBoxAddShelf_checkedChanged(chBoxAddShelf, EventArgs.Empty);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the control values back into the fields of sec, using the same prefix and
		/// suffixes as setShelvingSection. Numeric boxes are cast to int. A missing field ends the
		/// write silently, leaving later fields as they were.
		/// </summary>
		public virtual void getShelvingSection(object sec, string prefix)
		{
			try
			{
				Type t = sec.GetType();

				if (chBoxHorzSup.Visible == true)
				{
					t.GetField(prefix + "setHorzSupport").SetValue(sec, chBoxHorzSup.Checked);
				}
				else
				{
					// While the horizontal support box is hidden, the section is always saved with
					// horizontal support on.
					t.GetField(prefix + "setHorzSupport").SetValue(sec, true);
				}

				t.GetField(prefix + "botD").SetValue(sec, cboD.SelectedIndex);

				t.GetField(prefix + "botPlinth").SetValue(sec, chBoxAddPlinth.Checked);
				t.GetField(prefix + "botShelf").SetValue(sec, chBoxAddShelf.Checked);
				t.GetField(prefix + "botPriceHolder").SetValue(sec, chkBotPriceholder.Checked);
				t.GetField(prefix + "botFenceL").SetValue(sec, chkAddBotFenceL.Checked);
				t.GetField(prefix + "botFenceF").SetValue(sec, chkAddBotFenceF.Checked);
				t.GetField(prefix + "botFenceR").SetValue(sec, chkAddBotFenceR.Checked);
				
				t.GetField(prefix + "botBreadStore").SetValue(sec, chBoxAddBreadStorage.Checked);

				t.GetField(prefix + "shelf300Qty").SetValue(sec, (int)udShelf300Qty.Value);
				t.GetField(prefix + "shelf400Qty").SetValue(sec, (int)udShelf400Qty.Value);
				t.GetField(prefix + "shelf500Qty").SetValue(sec, (int)udShelf500Qty.Value);
				t.GetField(prefix + "shelf600Qty").SetValue(sec, (int)udShelf600Qty.Value);

				t.GetField(prefix + "shelf300PriceHolder").SetValue(sec, chkShelf300Priceholder.Checked);
				t.GetField(prefix + "shelf300FenceL").SetValue(sec, chkShelf300FenceL.Checked);
				t.GetField(prefix + "shelf300FenceF").SetValue(sec, chkShelf300FenceF.Checked);
				t.GetField(prefix + "shelf300FenceR").SetValue(sec, chkShelf300FenceR.Checked);
				t.GetField(prefix + "shelf400PriceHolder").SetValue(sec, chkShelf400Priceholder.Checked);
				t.GetField(prefix + "shelf400FenceL").SetValue(sec, chkShelf400FenceL.Checked);
				t.GetField(prefix + "shelf400FenceF").SetValue(sec, chkShelf400FenceF.Checked);
				t.GetField(prefix + "shelf400FenceR").SetValue(sec, chkShelf400FenceR.Checked);
				t.GetField(prefix + "shelf500PriceHolder").SetValue(sec, chkShelf500Priceholder.Checked);
				t.GetField(prefix + "shelf500FenceL").SetValue(sec, chkShelf500FenceL.Checked);
				t.GetField(prefix + "shelf500FenceF").SetValue(sec, chkShelf500FenceF.Checked);
				t.GetField(prefix + "shelf500FenceR").SetValue(sec, chkShelf500FenceR.Checked);
				t.GetField(prefix + "shelf600PriceHolder").SetValue(sec, chkShelf600Priceholder.Checked);
				t.GetField(prefix + "shelf600FenceL").SetValue(sec, chkShelf600FenceL.Checked);
				t.GetField(prefix + "shelf600FenceF").SetValue(sec, chkShelf600FenceF.Checked);
				t.GetField(prefix + "shelf600FenceR").SetValue(sec, chkShelf600FenceR.Checked);

				t.GetField(prefix + "shelfWithAng300").SetValue(sec, chkShelf300WithAng.Checked);
				t.GetField(prefix + "shelfWithAng400").SetValue(sec, chkShelf400WithAng.Checked);

				t.GetField(prefix + "basket400Qty").SetValue(sec, (int)udBasket400Qty.Value);
				t.GetField(prefix + "basketDeep400Qty").SetValue(sec, (int)udBasketDeep400Qty.Value);
				t.GetField(prefix + "basketDeep500Qty").SetValue(sec, (int)udBasketDeep500Qty.Value);

				t.GetField(prefix + "basket400PriceHolder").SetValue(sec, chkBasket400Ph.Checked);
				t.GetField(prefix + "basketDeep400PriceHolder").SetValue(sec, chkBasketDeep400Ph.Checked);
				t.GetField(prefix + "basketDeep500PriceHolder").SetValue(sec, chkBasketDeep500Ph.Checked);

				t.GetField(prefix + "breadTray400Qty").SetValue(sec, (int)udBreadTray400Qty.Value);
				t.GetField(prefix + "breadTray500Qty").SetValue(sec, (int)udBreadTray500Qty.Value);
				t.GetField(prefix + "breadShelf400Qty").SetValue(sec, (int)udBreadShelf400Qty.Value);
				t.GetField(prefix + "breadShelf500Qty").SetValue(sec, (int)udBreadShelf500Qty.Value);

				t.GetField(prefix + "breadTrayWithAng400").SetValue(sec, chkBreadTray400WithAng.Checked);
				t.GetField(prefix + "breadTrayWithAng500").SetValue(sec, chkBreadTray500WithAng.Checked);
				t.GetField(prefix + "breadShelfWithAng400").SetValue(sec, chkBreadShelf400WithAng.Checked);
				t.GetField(prefix + "breadShelfWithAng500").SetValue(sec, chkBreadShelf500WithAng.Checked);

				t.GetField(prefix + "backSolid420Qty").SetValue(sec, (int)udBackPanelSolid420Qty.Value);
				t.GetField(prefix + "backSolid210Qty").SetValue(sec, (int)udBackPanelSolid210Qty.Value);
				t.GetField(prefix + "backPerforated420Qty").SetValue(sec, (int)udBackPanelPerforated420Qty.Value);
				t.GetField(prefix + "backPerforated210Qty").SetValue(sec, (int)udBackPanelPerforated210Qty.Value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sets the four toggles of one row in a fixed order: price holder, then left, front and
		/// right fence.
		/// </summary>
		private void setButtonGroupState(CheckBox ph, CheckBox fl, CheckBox ff, CheckBox fr,
										 bool phDw, bool flDw, bool ffDw, bool frDw)
		{
			ph.Checked = phDw;
			fl.Checked = flDw;
			ff.Checked = ffDw;
			fr.Checked = frDw;
		}

		/// <summary>
		/// Rebuilds the enabled and visible state from the current section type and width index.
		/// Bread controls need both the width to allow bread shelves and the type to allow them.
		/// Basket and front-fence controls depend on the type alone.
		/// </summary>
		private void updateControlsState()
		{
			bool secBread = ShelvingConst.BREAD_SHELF_EN[m_wIdx] &&
							ShelvingConst.SECTYPE_BREAD_SHELF_EN[m_secType];
			bool secBasket = ShelvingConst.SECTYPE_BASKET_SHELF_EN[m_secType];
			bool secFrontFence = ShelvingConst.SECTYPE_FRONT_FENCE_EN[m_secType];

			// ряд и горизонтальные опоры
			chBoxHorzSup.Visible = ShelvingConst.SECTYPE_HORZ_SUP_MAN[m_secType];

			// заполнение глубины
			fillCboD();

			// The bread group comes before the back panels and fences. setBreadCtrlEn and
			// setFrontFenceCtrlEn both rerun the bread storage handler, which sets the bottom
			// fences from the bread storage box.
			setBreadCtrlEn(secBread);
			setBasketCtrlEn(secBasket);
			setBackSideCtrlState();
			setFrontFenceCtrlEn(secFrontFence);
			setFenceCtrlEn();
		}

		/// <summary>
		/// Обновить список доступных глубин
		/// </summary>
		private void fillCboD()
		{
			// Keeps the previous selection where possible, clamping it into the new item range.
			int idx = this.cboD.SelectedIndex;

			// When the section type does not allow 750 shelves, the last D_MOUNT entry is left
			// out. For example, with four entries and a previous index of 3, only three are added
			// and the selection clamps to 2.
			int n = ShelvingConst.D_MOUNT.Length - (ShelvingConst.SECTYPE_750_SHELF_EN[m_secType] ? 0 : 1);
			cboD.BeginUpdate();
			cboD.Items.Clear();
			for (int i = 0; i < n; i++)
			{
				cboD.Items.Add(ShelvingConst.D_MOUNT[i]);
			}
			// A combo with no prior selection (index -1) gets the first entry.
			if (idx < 0)
				idx = 0;
			else if (idx >= cboD.Items.Count)
				idx = cboD.Items.Count - 1;
			cboD.SelectedIndex = idx;
			cboD.EndUpdate();
		}

		/// <summary>
		/// Установка состояния "задней стенки"
		/// </summary>
		private void setBackSideCtrlState()
		{
			// Section type 4 disables every control in the back-panel group and leaves their
			// values as they are.
			if (m_secType == 4)
			{
				setGroupBoxCtrlEn(groupBox3, false);
				return;
			}

			// The 210 rows are enabled only when the height has a nonzero 210 panel count.
			// Perforated rows also need the section type to allow perforation.
			bool en420 = ShelvingConst.BACK_PANELS210_QTY[m_hIdx] != 0;
			bool enPerfor = ShelvingConst.SECTYPE_BACK_PERF_EN[m_secType];

			// The solid 420 row is enabled again only if an earlier section type 4 pass disabled
			// it. Its label's Enabled state is tested as the marker.
			if (lblBackPanelSolid420Qty.Enabled == false)
			{
				lblBackPanelSolid420Qty.Enabled = true;
				Utils.setControlEnabled(udBackPanelSolid420Qty, true);
				udBackPanelSolid420Qty.Enabled = true;
			}
			lblBackPanelSolid210Qty.Enabled = en420;
			Utils.setControlEnabled(udBackPanelSolid210Qty, en420);
			udBackPanelSolid210Qty.Enabled = en420;

			lblBackPanelPerforated420Qty.Enabled = enPerfor;
			Utils.setControlEnabled(udBackPanelPerforated420Qty, enPerfor);
			udBackPanelPerforated420Qty.Enabled = enPerfor;
			lblBackPanelPerforated210Qty.Enabled = en420 && enPerfor;
			Utils.setControlEnabled(udBackPanelPerforated210Qty, en420 && enPerfor);
			udBackPanelPerforated210Qty.Enabled = en420 && enPerfor;
			// Solid counts reset to the full quantity for the height. When the guards are down,
			// this fires the solid handlers, which trim the perforated counts to fit.
			udBackPanelSolid420Qty.Value = ShelvingConst.BACK_PANELS420_QTY[m_hIdx];
			udBackPanelSolid210Qty.Value = ShelvingConst.BACK_PANELS210_QTY[m_hIdx];
			udBackPanelSolid210Qty.Enabled = en420;
		}

		/// <summary>
		/// Enables or disables each direct child of the group box. Text boxes go through
		/// Utils.setControlEnabled; all other controls, number boxes included, have Enabled set
		/// directly.
		/// </summary>
		private void setGroupBoxCtrlEn(GroupBox gb, bool val)
		{
			int n = gb.Controls.Count;
			for (int i = 0; i < n; i++)
			{
				Control c = gb.Controls[i];
				if (c is TextBox)
				{
					Utils.setControlEnabled((TextBox)c, val);
				}
				else
				{
					c.Enabled = val;
				}
			}
		}

		private void setBreadCtrlEn(bool val)
		{
			// Returns early when the bread group already has the requested state, with
			// udBreadShelf400Qty standing in for the whole group.
			if (udBreadShelf400Qty.Enabled == val)
				return;

			// включить/выключить элементы
			setGroupBoxCtrlEn(groupBox6, val);
			// Bread storage needs both the bread group and a checked bottom shelf. The handler
			// call then updates the bottom fences, because an active bread storage excludes them.
			chBoxAddBreadStorage.Enabled = val && chBoxAddShelf.Checked;

			// склад хлеба - если установлен, то низ не может быть с оградками
			chBoxAddBreadStorage_checkedChanged(chBoxAddBreadStorage, EventArgs.Empty);
		}

		private void setBasketCtrlEn(bool val)
		{
			// Returns early when the basket group already has the requested state, with
			// udBasketDeep400Qty as the marker.
			if (udBasketDeep400Qty.Enabled == val)
				return;

			// включить/выключить элементы
			setGroupBoxCtrlEn(groupBox2, val);
		}

		private void setFrontFenceCtrlEn(bool val)
		{
			// включить или выключить оградки FRONT на полках
			chkShelf300FenceF.Enabled = val;
			// The bottom front fence is handled apart from these, through the bread storage
			// handler below, which applies the same front-fence table.
			chkShelf400FenceF.Enabled = val;
			chkShelf500FenceF.Enabled = val;
			chkShelf600FenceF.Enabled = val;
			chBoxAddBreadStorage_checkedChanged(chBoxAddBreadStorage, EventArgs.Empty);
		}

		/// <summary>
		/// полки с оградками L R
		/// </summary>
		private void setFenceCtrlEn()
		{
			// Section type 4 disables the left and right fences and the angle toggles on every
			// shelf row. Their checked states are kept, and getShelvingSection still saves them.
			bool en = m_secType != 4;

			chkShelf300FenceL.Enabled = en;
			chkShelf400FenceL.Enabled = en;
			chkShelf500FenceL.Enabled = en;
			chkShelf600FenceL.Enabled = en;
			chkShelf300FenceR.Enabled = en;
			chkShelf400FenceR.Enabled = en;
			chkShelf500FenceR.Enabled = en;
			chkShelf600FenceR.Enabled = en;
			chkShelf300WithAng.Enabled = en;
			chkShelf400WithAng.Enabled = en;
		}

		/// <summary>
		/// Bottom fences need val and a section type other than 4. The front bottom fence also
		/// needs SECTYPE_FRONT_FENCE_EN for the type.
		/// </summary>
		private void setBotFenceCtrlEn(bool val)
		{
			chkAddBotFenceL.Enabled = val && m_secType != 4;
			chkAddBotFenceR.Enabled = val && m_secType != 4;
			chkAddBotFenceF.Enabled = val && ShelvingConst.SECTYPE_FRONT_FENCE_EN[m_secType];
		}

		// события ">

		private void chBoxAddShelf_checkedChanged(object source, EventArgs e)
		{
			// The bottom shelf counts as active only when it is checked and, while horizontal
			// support is shown, that box is checked too. This gates the bottom price holder and
			// bread storage.
			bool en = chBoxAddShelf.Checked;
			if (chBoxHorzSup.Visible == true)
				en &= chBoxHorzSup.Checked;
			chkBotPriceholder.Enabled = en;

			// lblBreadTray400Qty.Enabled reflects whether the bread group is currently enabled.
			chBoxAddBreadStorage.Enabled = en && lblBreadTray400Qty.Enabled;
			chBoxAddBreadStorage_checkedChanged(chBoxAddBreadStorage, EventArgs.Empty);
		}

		private void chBoxAddBreadStorage_checkedChanged(object source, EventArgs e)
		{
			// Bottom fences are allowed when bread storage is off, whether unchecked or disabled,
			// and the bottom shelf box is enabled and checked.
			bool e1 = (chBoxAddBreadStorage.Checked == false || chBoxAddBreadStorage.Enabled == false)
				&& chBoxAddShelf.Enabled == true;
			setBotFenceCtrlEn(e1 && chBoxAddShelf.Checked);
		}

		/// <summary>
		/// Keeps solid + perforated 420 within the solid box's maximum by lowering perforated. For
		/// example, with a maximum of 4 and perforated at 3, raising solid to 2 gives 5 &gt; 4, so
		/// perforated becomes 4 - 2 = 2.
		/// </summary>
		private void udBackPanelSolid420Qty_valueChanged(object source, EventArgs e)
		{
			if (_back420Change == true)
				return;

			_back420Change = true;
			if (udBackPanelPerforated420Qty.Value +
				udBackPanelSolid420Qty.Value >
				udBackPanelSolid420Qty.Maximum)
			{
				udBackPanelPerforated420Qty.Value =
					(decimal)(udBackPanelSolid420Qty.Maximum -
					udBackPanelSolid420Qty.Value);
			}
			_back420Change = false;
		}

		/// <summary>
		/// Same rule for the 210 pair, lowering the perforated count when the sum exceeds the
		/// maximum.
		/// </summary>
		private void udBackPanelSolid210Qty_valueChanged(object source, EventArgs e)
		{
			if (_back210Change == true)
				return;

			_back210Change = true;
			if (udBackPanelPerforated210Qty.Value +
				udBackPanelSolid210Qty.Value >
				udBackPanelSolid210Qty.Maximum)
			{
				udBackPanelPerforated210Qty.Value =
					(decimal)(udBackPanelSolid210Qty.Maximum -
					udBackPanelSolid210Qty.Value);
			}
			_back210Change = false;
		}

		/// <summary>
		/// Mirror of the solid handler: raising perforated past the limit lowers solid to the
		/// perforated box's maximum minus its value. setHeightIndex gives both boxes the same
		/// maximum.
		/// </summary>
		private void udBackPanelPerforated420Qty_valueChanged(object source, EventArgs e)
		{
			if (_back420Change == true)
				return;

			_back420Change = true;
			if (udBackPanelPerforated420Qty.Value +
				udBackPanelSolid420Qty.Value >
				udBackPanelSolid420Qty.Maximum)
			{
				udBackPanelSolid420Qty.Value =
					(decimal)(udBackPanelPerforated420Qty.Maximum -
					udBackPanelPerforated420Qty.Value);
			}
			_back420Change = false;
		}

		/// <summary>
		/// Mirror rule for the 210 pair, lowering the solid count.
		/// </summary>
		private void udBackPanelPerforated210Qty_valueChanged(object source, EventArgs e)
		{
			if (_back210Change == true)
				return;

			_back210Change = true;
			if (udBackPanelPerforated210Qty.Value +
				udBackPanelSolid210Qty.Value >
				udBackPanelSolid210Qty.Maximum)
			{
				udBackPanelSolid210Qty.Value =
					(decimal)(udBackPanelPerforated210Qty.Maximum -
					udBackPanelPerforated210Qty.Value);
			}
			_back210Change = false;
		}

		/// <summary>
		/// When horizontal support is hidden it counts as on. Otherwise the depth, plinth and
		/// bottom shelf controls follow its check state, and the chain then continues into the
		/// bottom shelf handler.
		/// </summary>
		private void chBoxHorzSup_checkedChanged(object source, EventArgs e)
		{
			bool en = chBoxHorzSup.Visible == true ? chBoxHorzSup.Checked : true;
			Utils.setControlEnabled(cboD, en);
			label7.Enabled = en;
			label6.Enabled = en;
			chBoxAddPlinth.Enabled = en;
			chBoxAddShelf.Enabled = en;
			chBoxAddShelf_checkedChanged(chBoxHorzSup, e);
		}

		// События"<

		/// <summary>
		/// Initializes component
		/// </summary>
		private void initForm()
		{
			// Creates and lays out the controls. The styling below uses those fields, so it must
			// come after this call.
			InitializeComponent();
			
			ResourceManager rm = new ResourceManager(this.GetType());
			// Each button-style toggle gets its image and text centred and starts unchecked, so a
			// new control shows no price holders, fences or angles.
			chkBotPriceholder.TextAlign = ContentAlignment.MiddleCenter;
			chkBotPriceholder.ImageAlign = ContentAlignment.MiddleCenter;
			chkBotPriceholder.Checked = false;
			chkAddBotFenceR.TextAlign = ContentAlignment.MiddleCenter;
			chkAddBotFenceR.ImageAlign = ContentAlignment.MiddleCenter;
			chkAddBotFenceR.Checked = false;
			chkAddBotFenceF.TextAlign = ContentAlignment.MiddleCenter;
			chkAddBotFenceF.ImageAlign = ContentAlignment.MiddleCenter;
			chkAddBotFenceF.Checked = false;
			chkAddBotFenceL.TextAlign = ContentAlignment.MiddleCenter;
			chkAddBotFenceL.ImageAlign = ContentAlignment.MiddleCenter;
			chkAddBotFenceL.Checked = false;

			chkShelf600Priceholder.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf600Priceholder.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf600Priceholder.Checked = false;
			chkShelf600FenceR.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf600FenceR.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf600FenceR.Checked = false;
			chkShelf600FenceF.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf600FenceF.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf600FenceF.Checked = false;
			chkShelf600FenceL.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf600FenceL.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf600FenceL.Checked = false;
			chkShelf500Priceholder.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf500Priceholder.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf500Priceholder.Checked = false;
			chkShelf500FenceR.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf500FenceR.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf500FenceR.Checked = false;
			chkShelf500FenceF.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf500FenceF.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf500FenceF.Checked = false;
			chkShelf500FenceL.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf500FenceL.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf500FenceL.Checked = false;
			chkShelf400Priceholder.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf400Priceholder.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf400Priceholder.Checked = false;
			chkShelf400FenceR.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf400FenceR.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf400FenceR.Checked = false;
			chkShelf400FenceF.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf400FenceF.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf400FenceF.Checked = false;
			chkShelf400FenceL.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf400FenceL.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf400FenceL.Checked = false;
			chkShelf400WithAng.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf400WithAng.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf400WithAng.Checked = false;
			chkShelf300Priceholder.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf300Priceholder.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf300Priceholder.Checked = false;
			chkShelf300FenceR.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf300FenceR.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf300FenceR.Checked = false;
			chkShelf300FenceF.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf300FenceF.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf300FenceF.Checked = false;
			chkShelf300FenceL.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf300FenceL.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf300FenceL.Checked = false;
			chkShelf300WithAng.TextAlign = ContentAlignment.MiddleCenter;
			chkShelf300WithAng.ImageAlign = ContentAlignment.MiddleCenter;
			chkShelf300WithAng.Checked = false;

			chkBreadShelf500WithAng.TextAlign = ContentAlignment.MiddleCenter;
			chkBreadShelf500WithAng.ImageAlign = ContentAlignment.MiddleCenter;
			chkBreadShelf500WithAng.Checked = false;
			chkBreadShelf400WithAng.TextAlign = ContentAlignment.MiddleCenter;
			chkBreadShelf400WithAng.ImageAlign = ContentAlignment.MiddleCenter;
			chkBreadShelf400WithAng.Checked = false;
			chkBreadTray500WithAng.TextAlign = ContentAlignment.MiddleCenter;
			chkBreadTray500WithAng.ImageAlign = ContentAlignment.MiddleCenter;
			chkBreadTray500WithAng.Checked = false;
			chkBreadTray400WithAng.TextAlign = ContentAlignment.MiddleCenter;
			chkBreadTray400WithAng.ImageAlign = ContentAlignment.MiddleCenter;
			chkBreadTray400WithAng.Checked = false;

			chkBasket400Ph.TextAlign = ContentAlignment.MiddleCenter;
			chkBasket400Ph.ImageAlign = ContentAlignment.MiddleCenter;
			chkBasket400Ph.Checked = false;
			chkBasketDeep400Ph.TextAlign = ContentAlignment.MiddleCenter;
			chkBasketDeep400Ph.ImageAlign = ContentAlignment.MiddleCenter;
			chkBasketDeep400Ph.Checked = false;
			chkBasketDeep500Ph.TextAlign = ContentAlignment.MiddleCenter;
			chkBasketDeep500Ph.ImageAlign = ContentAlignment.MiddleCenter;
			chkBasketDeep500Ph.Checked = false;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chBoxHorzSup = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cboD = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.chBoxAddPlinth = new System.Windows.Forms.CheckBox();
			this.chBoxAddShelf = new System.Windows.Forms.CheckBox();
			this.chBoxAddBreadStorage = new System.Windows.Forms.CheckBox();
			this.chkAddBotFenceL = new System.Windows.Forms.CheckBox();
			this.chkAddBotFenceF = new System.Windows.Forms.CheckBox();
			this.chkAddBotFenceR = new System.Windows.Forms.CheckBox();
			this.chkBotPriceholder = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblBackPanelSolid420Qty = new System.Windows.Forms.Label();
			this.udBackPanelSolid420Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBackPanelPerforated420Qty = new System.Windows.Forms.Label();
			this.udBackPanelPerforated420Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBackPanelSolid210Qty = new System.Windows.Forms.Label();
			this.udBackPanelSolid210Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBackPanelPerforated210Qty = new System.Windows.Forms.Label();
			this.udBackPanelPerforated210Qty = new System.Windows.Forms.NumericUpDown();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.udShelf300Qty = new System.Windows.Forms.NumericUpDown();
			this.udShelf400Qty = new System.Windows.Forms.NumericUpDown();
			this.udShelf500Qty = new System.Windows.Forms.NumericUpDown();
			this.udShelf600Qty = new System.Windows.Forms.NumericUpDown();
			this.chkShelf300WithAng = new System.Windows.Forms.CheckBox();
			this.chkShelf300FenceL = new System.Windows.Forms.CheckBox();
			this.chkShelf300FenceF = new System.Windows.Forms.CheckBox();
			this.chkShelf300FenceR = new System.Windows.Forms.CheckBox();
			this.chkShelf300Priceholder = new System.Windows.Forms.CheckBox();
			this.chkShelf400WithAng = new System.Windows.Forms.CheckBox();
			this.chkShelf400FenceL = new System.Windows.Forms.CheckBox();
			this.chkShelf400FenceF = new System.Windows.Forms.CheckBox();
			this.chkShelf400FenceR = new System.Windows.Forms.CheckBox();
			this.chkShelf400Priceholder = new System.Windows.Forms.CheckBox();
			this.chkShelf500FenceL = new System.Windows.Forms.CheckBox();
			this.chkShelf500FenceF = new System.Windows.Forms.CheckBox();
			this.chkShelf500FenceR = new System.Windows.Forms.CheckBox();
			this.chkShelf500Priceholder = new System.Windows.Forms.CheckBox();
			this.chkShelf600FenceL = new System.Windows.Forms.CheckBox();
			this.chkShelf600FenceF = new System.Windows.Forms.CheckBox();
			this.chkShelf600FenceR = new System.Windows.Forms.CheckBox();
			this.chkShelf600Priceholder = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lblBreadTray400Qty = new System.Windows.Forms.Label();
			this.udBreadTray400Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBreadTray500Qty = new System.Windows.Forms.Label();
			this.udBreadTray500Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBreadShelf400Qty = new System.Windows.Forms.Label();
			this.udBreadShelf400Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBreadShelf500Qty = new System.Windows.Forms.Label();
			this.udBreadShelf500Qty = new System.Windows.Forms.NumericUpDown();
			this.chkBreadTray400WithAng = new System.Windows.Forms.CheckBox();
			this.chkBreadTray500WithAng = new System.Windows.Forms.CheckBox();
			this.chkBreadShelf400WithAng = new System.Windows.Forms.CheckBox();
			this.chkBreadShelf500WithAng = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblBasket400Qty = new System.Windows.Forms.Label();
			this.udBasket400Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBasketDeep400Qty = new System.Windows.Forms.Label();
			this.udBasketDeep400Qty = new System.Windows.Forms.NumericUpDown();
			this.lblBasketDeep500Qty = new System.Windows.Forms.Label();
			this.udBasketDeep500Qty = new System.Windows.Forms.NumericUpDown();
			this.chkBasketDeep500Ph = new System.Windows.Forms.CheckBox();
			this.chkBasketDeep400Ph = new System.Windows.Forms.CheckBox();
			this.chkBasket400Ph = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid420Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelPerforated420Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid210Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelPerforated210Qty)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udShelf300Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelf400Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelf500Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelf600Qty)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udBreadTray400Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBreadTray500Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBreadShelf400Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBreadShelf500Qty)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udBasket400Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBasketDeep400Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBasketDeep500Qty)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chBoxHorzSup);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cboD);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.chBoxAddPlinth);
			this.groupBox1.Controls.Add(this.chBoxAddShelf);
			this.groupBox1.Controls.Add(this.chBoxAddBreadStorage);
			this.groupBox1.Controls.Add(this.chkAddBotFenceL);
			this.groupBox1.Controls.Add(this.chkAddBotFenceF);
			this.groupBox1.Controls.Add(this.chkAddBotFenceR);
			this.groupBox1.Controls.Add(this.chkBotPriceholder);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 128);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Низ";
			// 
			// chBoxHorzSup
			// 
			this.chBoxHorzSup.Location = new System.Drawing.Point(8, 0);
			this.chBoxHorzSup.Name = "chBoxHorzSup";
			this.chBoxHorzSup.Size = new System.Drawing.Size(48, 16);
			this.chBoxHorzSup.TabIndex = 0;
			this.chBoxHorzSup.Text = "Низ";
			this.chBoxHorzSup.CheckedChanged += new System.EventHandler(this.chBoxHorzSup_checkedChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(9, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(50, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Глубина";
			// 
			// cboD
			// 
			this.cboD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD.Location = new System.Drawing.Point(64, 21);
			this.cboD.Name = "cboD";
			this.cboD.Size = new System.Drawing.Size(48, 21);
			this.cboD.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(120, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 16);
			this.label7.TabIndex = 3;
			this.label7.Text = "мм";
			// 
			// chBoxAddPlinth
			// 
			this.chBoxAddPlinth.Location = new System.Drawing.Point(16, 48);
			this.chBoxAddPlinth.Name = "chBoxAddPlinth";
			this.chBoxAddPlinth.Size = new System.Drawing.Size(152, 23);
			this.chBoxAddPlinth.TabIndex = 4;
			this.chBoxAddPlinth.Text = "Установить плинтус";
			// 
			// chBoxAddShelf
			// 
			this.chBoxAddShelf.Location = new System.Drawing.Point(16, 72);
			this.chBoxAddShelf.Name = "chBoxAddShelf";
			this.chBoxAddShelf.Size = new System.Drawing.Size(120, 23);
			this.chBoxAddShelf.TabIndex = 5;
			this.chBoxAddShelf.Text = "Установить полку";
			this.chBoxAddShelf.CheckedChanged += new System.EventHandler(this.chBoxAddShelf_checkedChanged);
			// 
			// chBoxAddBreadStorage
			//
			this.chBoxAddBreadStorage.Location = new System.Drawing.Point(32, 99);
			this.chBoxAddBreadStorage.Name = "chBoxAddBreadStorage";
			this.chBoxAddBreadStorage.Size = new System.Drawing.Size(196, 21);
			this.chBoxAddBreadStorage.TabIndex = 10;
			this.chBoxAddBreadStorage.Text = "Добавить накопитель хлебный";
			this.chBoxAddBreadStorage.CheckedChanged += new System.EventHandler(this.chBoxAddBreadStorage_checkedChanged);
			// 
			// chkAddBotFenceL
			// 
			this.chkAddBotFenceL.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAddBotFenceL.Image = global::SydeVia.Properties.Resources.fence_left;
			this.chkAddBotFenceL.Location = new System.Drawing.Point(168, 72);
			this.chkAddBotFenceL.Name = "chkAddBotFenceL";
			this.chkAddBotFenceL.Size = new System.Drawing.Size(24, 24);
			this.chkAddBotFenceL.TabIndex = 7;
			// 
			// chkAddBotFenceF
			// 
			this.chkAddBotFenceF.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAddBotFenceF.Image = global::SydeVia.Properties.Resources.fence_front;
			this.chkAddBotFenceF.Location = new System.Drawing.Point(192, 72);
			this.chkAddBotFenceF.Name = "chkAddBotFenceF";
			this.chkAddBotFenceF.Size = new System.Drawing.Size(24, 24);
			this.chkAddBotFenceF.TabIndex = 8;
			// 
			// chkAddBotFenceR
			// 
			this.chkAddBotFenceR.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAddBotFenceR.Image = global::SydeVia.Properties.Resources.fence_right;
			this.chkAddBotFenceR.Location = new System.Drawing.Point(216, 72);
			this.chkAddBotFenceR.Name = "chkAddBotFenceR";
			this.chkAddBotFenceR.Size = new System.Drawing.Size(24, 24);
			this.chkAddBotFenceR.TabIndex = 9;
			// 
			// chkBotPriceholder
			// 
			this.chkBotPriceholder.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBotPriceholder.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkBotPriceholder.Location = new System.Drawing.Point(144, 72);
			this.chkBotPriceholder.Name = "chkBotPriceholder";
			this.chkBotPriceholder.Size = new System.Drawing.Size(24, 24);
			this.chkBotPriceholder.TabIndex = 6;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblBackPanelSolid420Qty);
			this.groupBox3.Controls.Add(this.udBackPanelSolid420Qty);
			this.groupBox3.Controls.Add(this.lblBackPanelPerforated420Qty);
			this.groupBox3.Controls.Add(this.udBackPanelPerforated420Qty);
			this.groupBox3.Controls.Add(this.lblBackPanelSolid210Qty);
			this.groupBox3.Controls.Add(this.udBackPanelSolid210Qty);
			this.groupBox3.Controls.Add(this.lblBackPanelPerforated210Qty);
			this.groupBox3.Controls.Add(this.udBackPanelPerforated210Qty);
			this.groupBox3.Location = new System.Drawing.Point(256, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(216, 128);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Панель задняя (штук)   ";
			// 
			// lblBackPanelSolid420Qty
			// 
			this.lblBackPanelSolid420Qty.Location = new System.Drawing.Point(16, 27);
			this.lblBackPanelSolid420Qty.Name = "lblBackPanelSolid420Qty";
			this.lblBackPanelSolid420Qty.Size = new System.Drawing.Size(104, 16);
			this.lblBackPanelSolid420Qty.TabIndex = 0;
			this.lblBackPanelSolid420Qty.Text = "Сплошная 420 мм";
			// 
			// udBackPanelSolid420Qty
			// 
			this.udBackPanelSolid420Qty.InterceptArrowKeys = false;
			this.udBackPanelSolid420Qty.Location = new System.Drawing.Point(160, 24);
			this.udBackPanelSolid420Qty.Name = "udBackPanelSolid420Qty";
			this.udBackPanelSolid420Qty.Size = new System.Drawing.Size(45, 21);
			this.udBackPanelSolid420Qty.TabIndex = 2;
			this.udBackPanelSolid420Qty.TabStop = false;
			this.udBackPanelSolid420Qty.ThousandsSeparator = true;
			this.udBackPanelSolid420Qty.ValueChanged += new System.EventHandler(this.udBackPanelSolid420Qty_valueChanged);
			// 
			// lblBackPanelPerforated420Qty
			// 
			this.lblBackPanelPerforated420Qty.Location = new System.Drawing.Point(16, 72);
			this.lblBackPanelPerforated420Qty.Name = "lblBackPanelPerforated420Qty";
			this.lblBackPanelPerforated420Qty.Size = new System.Drawing.Size(144, 16);
			this.lblBackPanelPerforated420Qty.TabIndex = 6;
			this.lblBackPanelPerforated420Qty.Text = "Перфорированная 420 мм";
			// 
			// udBackPanelPerforated420Qty
			// 
			this.udBackPanelPerforated420Qty.InterceptArrowKeys = false;
			this.udBackPanelPerforated420Qty.Location = new System.Drawing.Point(160, 72);
			this.udBackPanelPerforated420Qty.Name = "udBackPanelPerforated420Qty";
			this.udBackPanelPerforated420Qty.Size = new System.Drawing.Size(45, 21);
			this.udBackPanelPerforated420Qty.TabIndex = 8;
			this.udBackPanelPerforated420Qty.TabStop = false;
			this.udBackPanelPerforated420Qty.ThousandsSeparator = true;
			this.udBackPanelPerforated420Qty.ValueChanged += new System.EventHandler(this.udBackPanelPerforated420Qty_valueChanged);
			// 
			// lblBackPanelSolid210Qty
			// 
			this.lblBackPanelSolid210Qty.Location = new System.Drawing.Point(16, 48);
			this.lblBackPanelSolid210Qty.Name = "lblBackPanelSolid210Qty";
			this.lblBackPanelSolid210Qty.Size = new System.Drawing.Size(104, 16);
			this.lblBackPanelSolid210Qty.TabIndex = 3;
			this.lblBackPanelSolid210Qty.Text = "Сплошная 210 мм";
			// 
			// udBackPanelSolid210Qty
			// 
			this.udBackPanelSolid210Qty.InterceptArrowKeys = false;
			this.udBackPanelSolid210Qty.Location = new System.Drawing.Point(160, 48);
			this.udBackPanelSolid210Qty.Name = "udBackPanelSolid210Qty";
			this.udBackPanelSolid210Qty.Size = new System.Drawing.Size(45, 21);
			this.udBackPanelSolid210Qty.TabIndex = 5;
			this.udBackPanelSolid210Qty.TabStop = false;
			this.udBackPanelSolid210Qty.ThousandsSeparator = true;
			this.udBackPanelSolid210Qty.ValueChanged += new System.EventHandler(this.udBackPanelSolid210Qty_valueChanged);
			// 
			// lblBackPanelPerforated210Qty
			// 
			this.lblBackPanelPerforated210Qty.Location = new System.Drawing.Point(16, 96);
			this.lblBackPanelPerforated210Qty.Name = "lblBackPanelPerforated210Qty";
			this.lblBackPanelPerforated210Qty.Size = new System.Drawing.Size(144, 16);
			this.lblBackPanelPerforated210Qty.TabIndex = 9;
			this.lblBackPanelPerforated210Qty.Text = "Перфорированная 210 мм";
			// 
			// udBackPanelPerforated210Qty
			// 
			this.udBackPanelPerforated210Qty.InterceptArrowKeys = false;
			this.udBackPanelPerforated210Qty.Location = new System.Drawing.Point(160, 96);
			this.udBackPanelPerforated210Qty.Name = "udBackPanelPerforated210Qty";
			this.udBackPanelPerforated210Qty.Size = new System.Drawing.Size(45, 21);
			this.udBackPanelPerforated210Qty.TabIndex = 11;
			this.udBackPanelPerforated210Qty.TabStop = false;
			this.udBackPanelPerforated210Qty.ThousandsSeparator = true;
			this.udBackPanelPerforated210Qty.ValueChanged += new System.EventHandler(this.udBackPanelPerforated210Qty_valueChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.udShelf300Qty);
			this.groupBox4.Controls.Add(this.udShelf400Qty);
			this.groupBox4.Controls.Add(this.udShelf500Qty);
			this.groupBox4.Controls.Add(this.udShelf600Qty);
			this.groupBox4.Controls.Add(this.chkShelf300WithAng);
			this.groupBox4.Controls.Add(this.chkShelf300FenceL);
			this.groupBox4.Controls.Add(this.chkShelf300FenceF);
			this.groupBox4.Controls.Add(this.chkShelf300FenceR);
			this.groupBox4.Controls.Add(this.chkShelf300Priceholder);
			this.groupBox4.Controls.Add(this.chkShelf400WithAng);
			this.groupBox4.Controls.Add(this.chkShelf400FenceL);
			this.groupBox4.Controls.Add(this.chkShelf400FenceF);
			this.groupBox4.Controls.Add(this.chkShelf400FenceR);
			this.groupBox4.Controls.Add(this.chkShelf400Priceholder);
			this.groupBox4.Controls.Add(this.chkShelf500FenceL);
			this.groupBox4.Controls.Add(this.chkShelf500FenceF);
			this.groupBox4.Controls.Add(this.chkShelf500FenceR);
			this.groupBox4.Controls.Add(this.chkShelf500Priceholder);
			this.groupBox4.Controls.Add(this.chkShelf600FenceL);
			this.groupBox4.Controls.Add(this.chkShelf600FenceF);
			this.groupBox4.Controls.Add(this.chkShelf600FenceR);
			this.groupBox4.Controls.Add(this.chkShelf600Priceholder);
			this.groupBox4.Location = new System.Drawing.Point(0, 128);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(280, 128);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Полка (штук)   ";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 16);
			this.label9.TabIndex = 0;
			this.label9.Text = "Полка 300 мм";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 16);
			this.label10.TabIndex = 8;
			this.label10.Text = "Полка 400 мм";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 72);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 16);
			this.label11.TabIndex = 16;
			this.label11.Text = "Полка 500 мм";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 96);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 16);
			this.label12.TabIndex = 23;
			this.label12.Text = "Полка 600 мм";
			// 
			// udShelf300Qty
			// 
			this.udShelf300Qty.InterceptArrowKeys = false;
			this.udShelf300Qty.Location = new System.Drawing.Point(96, 21);
			this.udShelf300Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udShelf300Qty.Name = "udShelf300Qty";
			this.udShelf300Qty.Size = new System.Drawing.Size(45, 21);
			this.udShelf300Qty.TabIndex = 2;
			this.udShelf300Qty.TabStop = false;
			this.udShelf300Qty.ThousandsSeparator = true;
			// 
			// udShelf400Qty
			// 
			this.udShelf400Qty.InterceptArrowKeys = false;
			this.udShelf400Qty.Location = new System.Drawing.Point(96, 45);
			this.udShelf400Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udShelf400Qty.Name = "udShelf400Qty";
			this.udShelf400Qty.Size = new System.Drawing.Size(45, 21);
			this.udShelf400Qty.TabIndex = 10;
			this.udShelf400Qty.TabStop = false;
			this.udShelf400Qty.ThousandsSeparator = true;
			// 
			// udShelf500Qty
			// 
			this.udShelf500Qty.InterceptArrowKeys = false;
			this.udShelf500Qty.Location = new System.Drawing.Point(96, 69);
			this.udShelf500Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udShelf500Qty.Name = "udShelf500Qty";
			this.udShelf500Qty.Size = new System.Drawing.Size(45, 21);
			this.udShelf500Qty.TabIndex = 18;
			this.udShelf500Qty.TabStop = false;
			this.udShelf500Qty.ThousandsSeparator = true;
			// 
			// udShelf600Qty
			// 
			this.udShelf600Qty.InterceptArrowKeys = false;
			this.udShelf600Qty.Location = new System.Drawing.Point(96, 93);
			this.udShelf600Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udShelf600Qty.Name = "udShelf600Qty";
			this.udShelf600Qty.Size = new System.Drawing.Size(45, 21);
			this.udShelf600Qty.TabIndex = 25;
			this.udShelf600Qty.TabStop = false;
			this.udShelf600Qty.ThousandsSeparator = true;
			// 
			// chkShelf300WithAng
			// 
			this.chkShelf300WithAng.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf300WithAng.Image = global::SydeVia.Properties.Resources.AngularlyShelf;
			this.chkShelf300WithAng.Location = new System.Drawing.Point(248, 21);
			this.chkShelf300WithAng.Name = "chkShelf300WithAng";
			this.chkShelf300WithAng.Size = new System.Drawing.Size(24, 24);
			this.chkShelf300WithAng.TabIndex = 7;
			// 
			// chkShelf300FenceL
			// 
			this.chkShelf300FenceL.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf300FenceL.Image = global::SydeVia.Properties.Resources.fence_left;
			this.chkShelf300FenceL.Location = new System.Drawing.Point(176, 21);
			this.chkShelf300FenceL.Name = "chkShelf300FenceL";
			this.chkShelf300FenceL.Size = new System.Drawing.Size(24, 24);
			this.chkShelf300FenceL.TabIndex = 4;
			// 
			// chkShelf300FenceF
			// 
			this.chkShelf300FenceF.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf300FenceF.Image = global::SydeVia.Properties.Resources.fence_front;
			this.chkShelf300FenceF.Location = new System.Drawing.Point(200, 21);
			this.chkShelf300FenceF.Name = "chkShelf300FenceF";
			this.chkShelf300FenceF.Size = new System.Drawing.Size(24, 24);
			this.chkShelf300FenceF.TabIndex = 5;
			// 
			// chkShelf300FenceR
			// 
			this.chkShelf300FenceR.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf300FenceR.Image = global::SydeVia.Properties.Resources.fence_right;
			this.chkShelf300FenceR.Location = new System.Drawing.Point(224, 21);
			this.chkShelf300FenceR.Name = "chkShelf300FenceR";
			this.chkShelf300FenceR.Size = new System.Drawing.Size(24, 24);
			this.chkShelf300FenceR.TabIndex = 6;
			// 
			// chkShelf300Priceholder
			// 
			this.chkShelf300Priceholder.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf300Priceholder.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkShelf300Priceholder.Location = new System.Drawing.Point(152, 21);
			this.chkShelf300Priceholder.Name = "chkShelf300Priceholder";
			this.chkShelf300Priceholder.Size = new System.Drawing.Size(24, 24);
			this.chkShelf300Priceholder.TabIndex = 3;
			// 
			// chkShelf400WithAng
			// 
			this.chkShelf400WithAng.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf400WithAng.Image = global::SydeVia.Properties.Resources.AngularlyShelf;
			this.chkShelf400WithAng.Location = new System.Drawing.Point(248, 45);
			this.chkShelf400WithAng.Name = "chkShelf400WithAng";
			this.chkShelf400WithAng.Size = new System.Drawing.Size(24, 24);
			this.chkShelf400WithAng.TabIndex = 15;
			// 
			// chkShelf400FenceL
			// 
			this.chkShelf400FenceL.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf400FenceL.Image = global::SydeVia.Properties.Resources.fence_left;
			this.chkShelf400FenceL.Location = new System.Drawing.Point(176, 45);
			this.chkShelf400FenceL.Name = "chkShelf400FenceL";
			this.chkShelf400FenceL.Size = new System.Drawing.Size(24, 24);
			this.chkShelf400FenceL.TabIndex = 12;
			// 
			// chkShelf400FenceF
			// 
			this.chkShelf400FenceF.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf400FenceF.Image = global::SydeVia.Properties.Resources.fence_front;
			this.chkShelf400FenceF.Location = new System.Drawing.Point(200, 45);
			this.chkShelf400FenceF.Name = "chkShelf400FenceF";
			this.chkShelf400FenceF.Size = new System.Drawing.Size(24, 24);
			this.chkShelf400FenceF.TabIndex = 13;
			// 
			// chkShelf400FenceR
			// 
			this.chkShelf400FenceR.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf400FenceR.Image = global::SydeVia.Properties.Resources.fence_right;
			this.chkShelf400FenceR.Location = new System.Drawing.Point(224, 45);
			this.chkShelf400FenceR.Name = "chkShelf400FenceR";
			this.chkShelf400FenceR.Size = new System.Drawing.Size(24, 24);
			this.chkShelf400FenceR.TabIndex = 14;
			// 
			// chkShelf400Priceholder
			// 
			this.chkShelf400Priceholder.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf400Priceholder.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkShelf400Priceholder.Location = new System.Drawing.Point(152, 45);
			this.chkShelf400Priceholder.Name = "chkShelf400Priceholder";
			this.chkShelf400Priceholder.Size = new System.Drawing.Size(24, 24);
			this.chkShelf400Priceholder.TabIndex = 11;
			// 
			// chkShelf500FenceL
			// 
			this.chkShelf500FenceL.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf500FenceL.Image = global::SydeVia.Properties.Resources.fence_left;
			this.chkShelf500FenceL.Location = new System.Drawing.Point(176, 69);
			this.chkShelf500FenceL.Name = "chkShelf500FenceL";
			this.chkShelf500FenceL.Size = new System.Drawing.Size(24, 24);
			this.chkShelf500FenceL.TabIndex = 20;
			// 
			// chkShelf500FenceF
			// 
			this.chkShelf500FenceF.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf500FenceF.Image = global::SydeVia.Properties.Resources.fence_front;
			this.chkShelf500FenceF.Location = new System.Drawing.Point(200, 69);
			this.chkShelf500FenceF.Name = "chkShelf500FenceF";
			this.chkShelf500FenceF.Size = new System.Drawing.Size(24, 24);
			this.chkShelf500FenceF.TabIndex = 21;
			// 
			// chkShelf500FenceR
			// 
			this.chkShelf500FenceR.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf500FenceR.Image = global::SydeVia.Properties.Resources.fence_right;
			this.chkShelf500FenceR.Location = new System.Drawing.Point(224, 69);
			this.chkShelf500FenceR.Name = "chkShelf500FenceR";
			this.chkShelf500FenceR.Size = new System.Drawing.Size(24, 24);
			this.chkShelf500FenceR.TabIndex = 22;
			// 
			// chkShelf500Priceholder
			// 
			this.chkShelf500Priceholder.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf500Priceholder.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkShelf500Priceholder.Location = new System.Drawing.Point(152, 69);
			this.chkShelf500Priceholder.Name = "chkShelf500Priceholder";
			this.chkShelf500Priceholder.Size = new System.Drawing.Size(24, 24);
			this.chkShelf500Priceholder.TabIndex = 19;
			// 
			// chkShelf600FenceL
			// 
			this.chkShelf600FenceL.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf600FenceL.Image = global::SydeVia.Properties.Resources.fence_left;
			this.chkShelf600FenceL.Location = new System.Drawing.Point(176, 93);
			this.chkShelf600FenceL.Name = "chkShelf600FenceL";
			this.chkShelf600FenceL.Size = new System.Drawing.Size(24, 24);
			this.chkShelf600FenceL.TabIndex = 27;
			// 
			// chkShelf600FenceF
			// 
			this.chkShelf600FenceF.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf600FenceF.Image = global::SydeVia.Properties.Resources.fence_front;
			this.chkShelf600FenceF.Location = new System.Drawing.Point(200, 93);
			this.chkShelf600FenceF.Name = "chkShelf600FenceF";
			this.chkShelf600FenceF.Size = new System.Drawing.Size(24, 24);
			this.chkShelf600FenceF.TabIndex = 28;
			// 
			// chkShelf600FenceR
			// 
			this.chkShelf600FenceR.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf600FenceR.Image = global::SydeVia.Properties.Resources.fence_right;
			this.chkShelf600FenceR.Location = new System.Drawing.Point(224, 93);
			this.chkShelf600FenceR.Name = "chkShelf600FenceR";
			this.chkShelf600FenceR.Size = new System.Drawing.Size(24, 24);
			this.chkShelf600FenceR.TabIndex = 29;
			// 
			// chkShelf600Priceholder
			// 
			this.chkShelf600Priceholder.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShelf600Priceholder.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkShelf600Priceholder.Location = new System.Drawing.Point(152, 93);
			this.chkShelf600Priceholder.Name = "chkShelf600Priceholder";
			this.chkShelf600Priceholder.Size = new System.Drawing.Size(24, 24);
			this.chkShelf600Priceholder.TabIndex = 26;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.lblBreadTray400Qty);
			this.groupBox6.Controls.Add(this.udBreadTray400Qty);
			this.groupBox6.Controls.Add(this.lblBreadTray500Qty);
			this.groupBox6.Controls.Add(this.udBreadTray500Qty);
			this.groupBox6.Controls.Add(this.lblBreadShelf400Qty);
			this.groupBox6.Controls.Add(this.udBreadShelf400Qty);
			this.groupBox6.Controls.Add(this.lblBreadShelf500Qty);
			this.groupBox6.Controls.Add(this.udBreadShelf500Qty);
			this.groupBox6.Controls.Add(this.chkBreadTray400WithAng);
			this.groupBox6.Controls.Add(this.chkBreadTray500WithAng);
			this.groupBox6.Controls.Add(this.chkBreadShelf400WithAng);
			this.groupBox6.Controls.Add(this.chkBreadShelf500WithAng);
			this.groupBox6.Location = new System.Drawing.Point(288, 128);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(184, 128);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Под хлеб (шт)   ";
			// 
			// lblBreadTray400Qty
			// 
			this.lblBreadTray400Qty.Location = new System.Drawing.Point(16, 24);
			this.lblBreadTray400Qty.Name = "lblBreadTray400Qty";
			this.lblBreadTray400Qty.Size = new System.Drawing.Size(80, 16);
			this.lblBreadTray400Qty.TabIndex = 0;
			this.lblBreadTray400Qty.Text = "Лоток 400 мм";
			// 
			// udBreadTray400Qty
			// 
			this.udBreadTray400Qty.InterceptArrowKeys = false;
			this.udBreadTray400Qty.Location = new System.Drawing.Point(96, 21);
			this.udBreadTray400Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udBreadTray400Qty.Name = "udBreadTray400Qty";
			this.udBreadTray400Qty.Size = new System.Drawing.Size(45, 21);
			this.udBreadTray400Qty.TabIndex = 2;
			this.udBreadTray400Qty.TabStop = false;
			this.udBreadTray400Qty.ThousandsSeparator = true;
			// 
			// lblBreadTray500Qty
			// 
			this.lblBreadTray500Qty.Location = new System.Drawing.Point(16, 48);
			this.lblBreadTray500Qty.Name = "lblBreadTray500Qty";
			this.lblBreadTray500Qty.Size = new System.Drawing.Size(80, 16);
			this.lblBreadTray500Qty.TabIndex = 4;
			this.lblBreadTray500Qty.Text = "Лоток 500 мм";
			// 
			// udBreadTray500Qty
			// 
			this.udBreadTray500Qty.InterceptArrowKeys = false;
			this.udBreadTray500Qty.Location = new System.Drawing.Point(96, 45);
			this.udBreadTray500Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udBreadTray500Qty.Name = "udBreadTray500Qty";
			this.udBreadTray500Qty.Size = new System.Drawing.Size(45, 21);
			this.udBreadTray500Qty.TabIndex = 6;
			this.udBreadTray500Qty.TabStop = false;
			this.udBreadTray500Qty.ThousandsSeparator = true;
			// 
			// lblBreadShelf400Qty
			// 
			this.lblBreadShelf400Qty.Location = new System.Drawing.Point(16, 72);
			this.lblBreadShelf400Qty.Name = "lblBreadShelf400Qty";
			this.lblBreadShelf400Qty.Size = new System.Drawing.Size(80, 16);
			this.lblBreadShelf400Qty.TabIndex = 8;
			this.lblBreadShelf400Qty.Text = "Полка 400 мм";
			// 
			// udBreadShelf400Qty
			// 
			this.udBreadShelf400Qty.InterceptArrowKeys = false;
			this.udBreadShelf400Qty.Location = new System.Drawing.Point(96, 69);
			this.udBreadShelf400Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udBreadShelf400Qty.Name = "udBreadShelf400Qty";
			this.udBreadShelf400Qty.Size = new System.Drawing.Size(45, 21);
			this.udBreadShelf400Qty.TabIndex = 10;
			this.udBreadShelf400Qty.TabStop = false;
			this.udBreadShelf400Qty.ThousandsSeparator = true;
			// 
			// lblBreadShelf500Qty
			// 
			this.lblBreadShelf500Qty.Location = new System.Drawing.Point(16, 96);
			this.lblBreadShelf500Qty.Name = "lblBreadShelf500Qty";
			this.lblBreadShelf500Qty.Size = new System.Drawing.Size(80, 16);
			this.lblBreadShelf500Qty.TabIndex = 12;
			this.lblBreadShelf500Qty.Text = "Полка 500 мм";
			// 
			// udBreadShelf500Qty
			// 
			this.udBreadShelf500Qty.InterceptArrowKeys = false;
			this.udBreadShelf500Qty.Location = new System.Drawing.Point(96, 93);
			this.udBreadShelf500Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udBreadShelf500Qty.Name = "udBreadShelf500Qty";
			this.udBreadShelf500Qty.Size = new System.Drawing.Size(45, 21);
			this.udBreadShelf500Qty.TabIndex = 14;
			this.udBreadShelf500Qty.TabStop = false;
			this.udBreadShelf500Qty.ThousandsSeparator = true;
			// 
			// chkBreadTray400WithAng
			// 
			this.chkBreadTray400WithAng.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBreadTray400WithAng.Image = global::SydeVia.Properties.Resources.AngularlyShelf;
			this.chkBreadTray400WithAng.Location = new System.Drawing.Point(152, 21);
			this.chkBreadTray400WithAng.Name = "chkBreadTray400WithAng";
			this.chkBreadTray400WithAng.Size = new System.Drawing.Size(24, 24);
			this.chkBreadTray400WithAng.TabIndex = 3;
			// 
			// chkBreadTray500WithAng
			// 
			this.chkBreadTray500WithAng.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBreadTray500WithAng.Image = global::SydeVia.Properties.Resources.AngularlyShelf;
			this.chkBreadTray500WithAng.Location = new System.Drawing.Point(152, 45);
			this.chkBreadTray500WithAng.Name = "chkBreadTray500WithAng";
			this.chkBreadTray500WithAng.Size = new System.Drawing.Size(24, 24);
			this.chkBreadTray500WithAng.TabIndex = 7;
			// 
			// chkBreadShelf400WithAng
			// 
			this.chkBreadShelf400WithAng.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBreadShelf400WithAng.Image = global::SydeVia.Properties.Resources.AngularlyShelf;
			this.chkBreadShelf400WithAng.Location = new System.Drawing.Point(152, 69);
			this.chkBreadShelf400WithAng.Name = "chkBreadShelf400WithAng";
			this.chkBreadShelf400WithAng.Size = new System.Drawing.Size(24, 24);
			this.chkBreadShelf400WithAng.TabIndex = 11;
			// 
			// chkBreadShelf500WithAng
			// 
			this.chkBreadShelf500WithAng.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBreadShelf500WithAng.Image = global::SydeVia.Properties.Resources.AngularlyShelf;
			this.chkBreadShelf500WithAng.Location = new System.Drawing.Point(152, 93);
			this.chkBreadShelf500WithAng.Name = "chkBreadShelf500WithAng";
			this.chkBreadShelf500WithAng.Size = new System.Drawing.Size(24, 24);
			this.chkBreadShelf500WithAng.TabIndex = 15;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblBasket400Qty);
			this.groupBox2.Controls.Add(this.udBasket400Qty);
			this.groupBox2.Controls.Add(this.lblBasketDeep400Qty);
			this.groupBox2.Controls.Add(this.udBasketDeep400Qty);
			this.groupBox2.Controls.Add(this.lblBasketDeep500Qty);
			this.groupBox2.Controls.Add(this.udBasketDeep500Qty);
			this.groupBox2.Controls.Add(this.chkBasketDeep500Ph);
			this.groupBox2.Controls.Add(this.chkBasketDeep400Ph);
			this.groupBox2.Controls.Add(this.chkBasket400Ph);
			this.groupBox2.Location = new System.Drawing.Point(0, 256);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(472, 76);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Корзина (штук)";
			// 
			// lblBasket400Qty
			// 
			this.lblBasket400Qty.Location = new System.Drawing.Point(16, 24);
			this.lblBasket400Qty.Name = "lblBasket400Qty";
			this.lblBasket400Qty.Size = new System.Drawing.Size(136, 16);
			this.lblBasket400Qty.TabIndex = 0;
			this.lblBasket400Qty.Text = "Сетчатая мелкая 400 мм";
			// 
			// udBasket400Qty
			// 
			this.udBasket400Qty.InterceptArrowKeys = false;
			this.udBasket400Qty.Location = new System.Drawing.Point(152, 21);
			this.udBasket400Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udBasket400Qty.Name = "udBasket400Qty";
			this.udBasket400Qty.Size = new System.Drawing.Size(45, 21);
			this.udBasket400Qty.TabIndex = 2;
			this.udBasket400Qty.ThousandsSeparator = true;
			// 
			// lblBasketDeep400Qty
			// 
			this.lblBasketDeep400Qty.Location = new System.Drawing.Point(240, 24);
			this.lblBasketDeep400Qty.Name = "lblBasketDeep400Qty";
			this.lblBasketDeep400Qty.Size = new System.Drawing.Size(144, 16);
			this.lblBasketDeep400Qty.TabIndex = 4;
			this.lblBasketDeep400Qty.Text = "Сетчатая глубокая 400 мм";
			// 
			// udBasketDeep400Qty
			// 
			this.udBasketDeep400Qty.InterceptArrowKeys = false;
			this.udBasketDeep400Qty.Location = new System.Drawing.Point(384, 21);
			this.udBasketDeep400Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udBasketDeep400Qty.Name = "udBasketDeep400Qty";
			this.udBasketDeep400Qty.Size = new System.Drawing.Size(45, 21);
			this.udBasketDeep400Qty.TabIndex = 6;
			this.udBasketDeep400Qty.ThousandsSeparator = true;
			// 
			// lblBasketDeep500Qty
			// 
			this.lblBasketDeep500Qty.Location = new System.Drawing.Point(240, 48);
			this.lblBasketDeep500Qty.Name = "lblBasketDeep500Qty";
			this.lblBasketDeep500Qty.Size = new System.Drawing.Size(144, 16);
			this.lblBasketDeep500Qty.TabIndex = 8;
			this.lblBasketDeep500Qty.Text = "Сетчатая глубокая 500 мм";
			// 
			// udBasketDeep500Qty
			// 
			this.udBasketDeep500Qty.InterceptArrowKeys = false;
			this.udBasketDeep500Qty.Location = new System.Drawing.Point(384, 45);
			this.udBasketDeep500Qty.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.udBasketDeep500Qty.Name = "udBasketDeep500Qty";
			this.udBasketDeep500Qty.Size = new System.Drawing.Size(45, 21);
			this.udBasketDeep500Qty.TabIndex = 10;
			this.udBasketDeep500Qty.ThousandsSeparator = true;
			// 
			// chkBasketDeep500Ph
			// 
			this.chkBasketDeep500Ph.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBasketDeep500Ph.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkBasketDeep500Ph.Location = new System.Drawing.Point(440, 45);
			this.chkBasketDeep500Ph.Name = "chkBasketDeep500Ph";
			this.chkBasketDeep500Ph.Size = new System.Drawing.Size(24, 24);
			this.chkBasketDeep500Ph.TabIndex = 11;
			// 
			// chkBasketDeep400Ph
			// 
			this.chkBasketDeep400Ph.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBasketDeep400Ph.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkBasketDeep400Ph.Location = new System.Drawing.Point(440, 21);
			this.chkBasketDeep400Ph.Name = "chkBasketDeep400Ph";
			this.chkBasketDeep400Ph.Size = new System.Drawing.Size(24, 24);
			this.chkBasketDeep400Ph.TabIndex = 7;
			// 
			// chkBasket400Ph
			// 
			this.chkBasket400Ph.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBasket400Ph.Image = global::SydeVia.Properties.Resources.PriceHolder;
			this.chkBasket400Ph.Location = new System.Drawing.Point(208, 21);
			this.chkBasket400Ph.Name = "chkBasket400Ph";
			this.chkBasket400Ph.Size = new System.Drawing.Size(24, 24);
			this.chkBasket400Ph.TabIndex = 3;
			// 
			// SectionFillingCtrl
			// 
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "SectionFillingCtrl";
			this.Size = new System.Drawing.Size(472, 336);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid420Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelPerforated420Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid210Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBackPanelPerforated210Qty)).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udShelf300Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelf400Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelf500Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelf600Qty)).EndInit();
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udBreadTray400Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBreadTray500Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBreadShelf400Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBreadShelf500Qty)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udBasket400Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBasketDeep400Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBasketDeep500Qty)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
