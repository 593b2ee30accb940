/*
 * Builds and shows the product costing report, exports the estimate to Word through an order
 * dialog, and handles several inputs on the estimate form: the markup percentage, the price lock,
 * selection in the material list and the settings dialog. The costing report is a jagged string
 * array: a column header row, then material rows grouped by category, then work rows, each section
 * ending in a total. The rows then go to a separate modal dialog. Material rows are read from
 * m_estMat through one running index, so the category counters and the order of that array must
 * agree. Markup edits and lock changes go back through fillData, and table insertion leaves its
 * rows in tableStrings before closing the form with InsertTableState.
 */
namespace CyteRel.Plugins.Furniture.Estimate
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using CyteRel;
	using CyteRel.bCAD4;
	using drarebex.xml;
    using drarebex.sys;
    using drarebex.util;
    using fo;



    public partial class EstimateForm : Form
	{
		/// <summary>
		/// Sizes the report first and then fills it in a fixed order. The order of the fill steps
		/// has to match the row budget computed at the top, or an index runs past the array.
		/// </summary>
		void OnProductCosting (object source, EventArgs e)
		{
            // Commits an in-place percent edit that is still open, so the report uses the value
            // the user typed.
            if (edtPercent.Visible)
            {
                edtPercent_leave(edtPercent, EventArgs.Empty);
            }

            int j;

            int mMatCount = lVMat.Items.Count;
            // A non-empty section gets four rows on top of its items, for its heading, the total
            // and the blank rows around them. An empty section takes no rows.
            mMatCount = mMatCount > 0 ? mMatCount + 4 : mMatCount;

            int mWorkCount = lVWork.Items.Count;
            mWorkCount = mWorkCount > 0 ? mWorkCount + 4 : mWorkCount;

            // The two extra rows are the column header row and the output price row, so a count of
            // 2 means there is nothing to report. For example, 10 material items and no work give
            // 14 + 0 + 2 = 16 rows, and with the spare row added below, 17.
            int count = mMatCount + mWorkCount + 2;
            if (_showProfitability) count++;
            if (_showLaboriousness) count++;

            if (count == 2) return;

            count++;
            
            // создаем масссив строк для отчета о смете
            string[][] strings = new string[count][];
            for (j = 0; j < count; j++)
            {
                // Rows have five cells when the code column is shown and four when it is not.
                strings[j] = new string[_showCode ? 5 : 4];
            }

            // Price always sits in the second to last cell and currency or unit in the last, so
            // with five cells pCost is 3 and mCost is 4.
            int pCost = strings[0].Length - 2;
            int mCost = pCost + 1;

            int operCount = m_estData.m_operation.Count;

            // индикаторы для матчасти
            int iString = 0;
            // iMat is not reset between categories. It walks m_estMat straight through, so the
            // array must hold the categories in the same order as the blocks below.
            int iMat = 0;

            double costMatValuta = 0.0;
            double costWorkValuta = 0.0;

            // заполняем названия колонок
            strings[iString++] = getColumns();

            if (mMatCount > 0)
            {
                strings[iString++][0] = tabPageMat.Text.ToUpper(); // Материалы
            }

            /* Core material frame */
            if (m_coreMaterialCount > 0)
            {
                // Each category block works the same way: a title row is written at iString, the
                // pre-increment puts every item one row lower, and the final increment moves past
                // the last item. The value of j passed in is the position within the category.
                strings[iString][0] = PREF_BOARD + BOARDMAT;
                for (j = 0; j < m_coreMaterialCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* Front material frame */
            if (m_faceMaterialCount > 0)
            {
                strings[iString][0] = PREF_BOARD + PLANEMAT;
                for (j = 0; j < m_faceMaterialCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* EdgeMaterial frame */
            if (m_edgeMaterialCount > 0)
            {
                strings[iString][0] = PREF_BOARD + EDGEMAT;
                for (j = 0; j < m_edgeMaterialCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* Assortment material frame */
            if (m_assortmentCount > 0)
            {
                strings[iString][0] = PREF_PROFILE + ASSORTMENT;
                for (j = 0; j < m_assortmentCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* ProfMaterial frame */
            if (m_profMaterialCount > 0)
            {
                strings[iString][0] = PREF_PROFILE + PROFILEMAT;
                for (j = 0; j < m_profMaterialCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* ProfCoverMaterial frame */
            if (m_profCoverMaterialCount > 0)
            {
                strings[iString][0] = PREF_PROFILE + PROFILECOVER;
                for (j = 0; j < m_profCoverMaterialCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* AccMaterial frame */
            if (m_accMaterialCount > 0)
            {
                strings[iString][0] = ACCESSORYMAT;
                for (j = 0; j < m_accMaterialCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* BindingCount frame */
            if (m_bindingCount > 0)
            {
                strings[iString][0] = BINDING;
                for (j = 0; j < m_bindingCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            /* Componentry count frame */
            if (m_componentryCount > 0)
            {
                strings[iString][0] = COMPONENTRY;
                for (j = 0; j < m_componentryCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            //modified
            if (m_modCount > 0)
            {
                strings[iString][0] = MODIFIED;
                for (j = 0; j < m_modCount; j++)
                {
                    costMatValuta += fillPrCostMat(strings[++iString],
                        m_estMat[iMat++], j);
                }
                ++iString;
            }

            if (mMatCount > 0)
            {
                // Leaves a blank row before the materials total and another after it.
                ++iString;
                strings[iString][0] = label3.Text;
                strings[iString][pCost] = Round.round(costMatValuta, 2, delim, false);
                strings[iString++][mCost] = '\x20' + m_mainCurrency.indication;
                ++iString;
            }

            if (mWorkCount > 0)
            {
                strings[iString++][0] = tabPageWork.Text.ToUpper(); // Работы
                // Work rows come from m_estWork by operation count, and the first is written one
                // row below the heading. The += 2 below then leaves a blank row before the work
                // total.
                for (j = 0; j < operCount; j++)
                {
                    costWorkValuta += fillPrCostWork(strings[++iString],
                        m_estWork[j], j);
                }
                iString += 2;
                strings[iString][0] = label8.Text;
                strings[iString][pCost] = Round.round(costWorkValuta, 2, delim, false);
                strings[iString++][mCost] = '\x20' + m_mainCurrency.indication;
                ++iString;
            }

            if (_showLaboriousness)
            {
                // Трудоемкость работ
                strings[iString][0] = label2.Text;
                // The laboriousness and profitability rows copy the text already shown in the
                // form's edit boxes; nothing is recalculated here.
                strings[iString][pCost] = edtRegionalCharges.Text;
                strings[iString++][mCost] = string.Empty;
            }

            if (_showProfitability)
            {
                // Прибыльность, %
                strings[iString][0] = label12.Text;
                strings[iString][pCost] = edtCurProfitability.Text;
                strings[iString++][mCost] = label13.Text;
            }

            // Выходная цена, руб.
            strings[iString][0] = label16.Text;
            strings[iString][pCost] = edtCurPrice.Text;
            // The output price row is always present and is the last row filled. The spare row
            // counted above stays empty.
            strings[iString++][mCost] = '\x20' + lblCurPriceCurrency.Text;


            // вывод
            EstimateCostingForm ecf = new EstimateCostingForm(m_modelName);
            setModalFormLocation(ecf);

            // The dialog shows modally, so the code after it runs only once the report is closed.
            ecf.setListViewData(strings, _showCode);
            ecf.ShowDialog(this);

            var separ = drarebex.sys.reg.readExcelSeparatorChar();
            // Re-reads the stored Excel separator settings and applies them through their
            // handlers. A comma decimal separator checks the delimiter box, and any non-empty
            // thousands separator checks the other box.
            chkExcelDelimeter.Checked = (separ == ',');
            OnExcelDelimeter(null, EventArgs.Empty);

            var thous = drarebex.sys.reg.readExcelThousandsSeparator();
            chkExcelSeparator.Checked = (thous.Length > 0);
            OnThousandsSeparator(null, EventArgs.Empty);
		} // OnProductCosting

        void butToWord_click(object source, EventArgs e)
        {

            // The order dialog is created once and reused on later clicks.
            if ( m_of == null )
            {
                m_of = new wordexp.OrderForm();
                m_of.StartPosition = FormStartPosition.CenterScreen;
            }

            object strings = null;
            // prepareOrderSettings fills strings by reference. A Word document is built only when
            // it returns an EstimateWordItem array and the user confirms with OK.
            prepareOrderSettings( ref strings );

            // The current order and vendor go into the dialog before it opens. On OK the edited
            // order settings are read back into m_order.
            m_of.setOrderSetting( m_order, m_vendor );
            if ( m_of.ShowDialog( this ) == DialogResult.OK )
			{

                m_of.getOrderSetting( m_order );
                if ( strings is EstimateWordItem[] )
                {
                    prepareMonneySettings();
                    createWordDoc( strings as EstimateWordItem[] );
                }

            }

        } // butToWord_click

        /// <summary>
        /// Attach this handler only to TextBox controls; with any other sender the as-cast gives
        /// null and the call throws.
        /// </summary>
        void edit_enter(object source, EventArgs e)
        {
            ( source as TextBox ).SelectAll();
        }

        void edtModPriceMarkup_leave(object source, EventArgs e)
        {
            // выполняем форматирования текста, сравнения
            if (tabCtrl.SelectedIndex != 0)
            {
                edtModPriceMarkup.Text = Round.round((m_modPriceMarkup -1) * 100, 2, delim, false);
                return;
            }


			string s = edtModPriceMarkup.Text;
            bool valid = false;

            // The parser accepts arithmetic expressions as well as plain numbers and returns NaN
            // when the text cannot be evaluated.
            drarebex.ui.ArithmeticParser ap = new drarebex.ui.ArithmeticParser();
            double val = ap.Parse(s);

            // Negative values are rejected and zero is accepted.
            if (!double.IsNaN(val) && val >= 0)
            {
                val = Round.roundDouble(val, 2);
	    		valid = true;

                // The percentage is stored as a multiplier, so 12.5 becomes 1.125.
                m_modPriceMarkup = 1 + (val/100);

                edtModPriceMarkup.Text = Round.round(val, 2, delim, false);

				// Recalculates the lists with the new markup.
				fillData();
             }
			 // An empty message clears the error icon. After invalid input, focus goes back to the
			 // box with its text selected, and a message asks for a value above 0.00.
			 string error = string.Empty;
      
			// если введенные значения не смогли преобразоваться
            if (!valid)
            {
				this.ActiveControl = edtModPriceMarkup;
                edtModPriceMarkup.SelectAll();

				error = ENTER_BIGER + "0.00";
			}
			errorProvider.SetError(edtModPriceMarkup, error);
        }

        void edtModPriceMarkup_keyDown(object source, KeyEventArgs e)
        {
            // Pressing Enter commits the value exactly as leaving the box does.
            if (e.KeyData == Keys.Return)
                edtModPriceMarkup_leave(edtModPriceMarkup, EventArgs.Empty);
        }

        /// <summary>
        /// Swaps ё and Ё for е and Е in a copy of the text. Null or empty input gives an empty
        /// string.
        /// </summary>
        private string clearText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            string result = string.Copy(text);
            result = result.Replace('ё', 'е');
            result = result.Replace('Ё', 'Е');

            return result;
        }

        /// <summary>
        /// Copies the visible list into tableStrings, with the column headers in row 0 and one row
        /// per item after them. Tab 0 uses the materials list, tab 1 uses the work list, and any
        /// other tab does nothing.
        /// </summary>
        void OnInsertTable(object sender, EventArgs e)
        {
            ListView view = null;
            if (tabCtrl.SelectedIndex == 0)
            {
                view = lVMat;
            }
            else if (tabCtrl.SelectedIndex == 1)
            {
                view = lVWork;
            }
            else
            {
                return;
            }

            tableStrings = new string[view.Items.Count + 1][];
            // With pass at 0, every column and sub-item is copied. Each data row is as long as
            // that item's SubItems count, which need not equal the header row's length.
            int pass = 0;
            {
                string[] localStrs = new string[view.Columns.Count - pass];
                for (int j = 0; j < view.Columns.Count - pass; ++j)
                {
                    ColumnHeader header = view.Columns[j + pass];
                    localStrs[j] = header.Text;
                }
                tableStrings[0] = localStrs;
            }

            for (int i = 0; i < view.Items.Count; ++i)
            {

                ListViewItem item = view.Items[i];
                string[] strs = new string[item.SubItems.Count];
                for (int j = 0; j < item.SubItems.Count - pass; ++j)
                {
                    ListViewItem.ListViewSubItem subItem = item.SubItems[j + pass];
                    strs[j] = clearText(subItem.Text);
                }
                tableStrings[i + 1] = strs;
            }
            
            // The caller reads tableStrings after the form closes, so the result and the state are
            // set before Close.
            DialogResult = DialogResult.OK;

            _state = MainFormState.InsertTableState;
            Close();
        }

        /// <summary>
        /// Highlights the drawing objects linked to the selected material rows, on the materials
        /// tab only. Earlier marks are cleared first.
        /// </summary>
        void OnSelectItem(object sender, EventArgs e)
        {
            if (tabCtrl.SelectedIndex != 0)
			{
				return;
			}

            bCAD.objectUnMarkAll();
            List<int> toMark = new List<int>();
            
            var list = new ListViewItem[lVMat.SelectedItems.Count];
            lVMat.SelectedItems.CopyTo(list, 0);
            
            for (int i = 0; i < list.Length; ++i)
            {
                ListViewItem item = list[i];
                EstMatPart part = item.Tag as EstMatPart;
                if (part != null)
                {
                    // A part with a binding contributes the binding's object IDs, and nothing if
                    // those IDs are null. A part without a binding contributes its own IDs.
                    var binding = part._binding;
                    if (null != binding)
                    {
                        var ids = binding._objID;
                        if (ids != null)
                        {
                            toMark.AddRange(ids);
                        }
                    }
                    else
                    {
                        toMark.AddRange(part._objID);
                    }
                }
            }

            // bCAD.objectMark is called only when at least one ID was collected.
            if (toMark.Count > 0)
            {
                bCAD.objectMark(toMark);
            }
        }

        void OnIndexChanged(object sender, EventArgs e)
        {
            // OnSelectItem clears the marks again itself. On a tab other than materials it returns
            // at once, so after a tab change nothing stays marked.
            bCAD.objectUnMarkAll();
            OnSelectItem(sender, e);
        }

        /// <summary>
        /// Updates the lock icon and tooltip and stores the flag. The prices are recalculated only
        /// once _firstTime is cleared.
        /// </summary>
        void OnLockChanged(object sender, EventArgs e)
        {
            bool lockPrice = chkLock.Checked;
            chkLock.Image = lockPrice ? Properties.Resources.Lock : Properties.Resources.UnLock;
            string str = lockPrice ? Strings.NotCalcPrice : Strings.CalcPrice;
            toolTip.SetToolTip(chkLock, str);

            _lockPrice = lockPrice;

            if (!_firstTime) fillData();
        }

        void OnSettings(object sender, EventArgs e)
        {
            // Writes the current settings out before the parameters dialog opens. After OK the
            // form reloads its defaults and rebuilds its controls; after cancel nothing is
            // reloaded.
            writeINI();
            
            EstimateParametersForm paramsForm = new EstimateParametersForm(m_vendor);
            DialogResult dr = paramsForm.ShowDialog(this);

            if (dr == DialogResult.OK)
            {
                Default();
                
                prepareControl(false);
                showExtraCtrl();
                showProfitabilityCtrl();
            }
        }

        /// <summary>
        /// Builds the designer controls and creates a resource manager for this form's type.
        /// </summary>
        private void initForm()
        {
            InitializeComponent();

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());
        }



    } // EstimateForm
} // CyteRel.Plugins.Furniture.Estimate
