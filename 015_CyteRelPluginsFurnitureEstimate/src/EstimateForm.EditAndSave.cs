/*
 * Builds the estimate's output rows, handles in-place edits of markups, counts and deletions, and
 * exports the estimate to text, CSV, Excel, Access and DBF. Material rows come first in the shared
 * items array and work rows follow, each priced from the m_estMat and m_estWork arrays with the
 * current markup fields. The edit handlers parse typed arithmetic, round it, store it in fields
 * such as m_matPercent or m_CurProfitability, and then recompute totals through setTotalPrice. The
 * delete and count handlers map a list row back to a material, binding, componentry or modified
 * segment before updating sums and redrawing with copyDataToView.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;



using fo;
using fo.ui;
using fo.bnd;
using fo.material;
using fo.util;

using drarebex.util;
using drarebex.sys;
using drarebex.ui;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.FurBnd;

namespace CyteRel.Plugins.Furniture.Estimate
{
    public partial class EstimateForm : Form
    {
        #region methods

        #region word

        /// <summary>
        /// Writes one row per work entry into items, starting at startIdx, and returns the sum of
        /// the row totals. The unit price is curPrice divided by time, then marked up through
        /// getRealPrice with the regional and profitability factors. items must have room for
        /// startIdx plus m_estWork.Length rows.
        /// </summary>
        private double prepareWrkEstimateItems(EstimateWordItem[] items, int startIdx) 
        {
            double      total = 0.0;
            // A regional charge is stored as a multiplier, so 1.15 gives e = 0.15; the
            // profitability handler only accepts values above zero for it.
            double		e = (m_RegionalCharges-1);
            // Profitability is kept as a percent, so 12.5 becomes 0.125 here.
            double		m = m_CurProfitability / 100.0;
            // r is the number of decimals used for money: 0 when the RoundSumm setting is on,
            // otherwise 2.
            int         r = (FurnitureSettings.Default.RoundSumm) ? 0 : 2;
            for (int i = 0; i < m_estWork.Length; i++) 
            {
                int idx = startIdx + i;
                items[idx] = new EstimateWordItem();
                items[idx].name = m_estWork[i].name;
                items[idx].meassure = m_estWork[i].mainMeassure;
                items[idx].count = Round.round(m_estWork[i].time, 2, delim, true);
                // The operands are doubles, so a time of zero produces an infinite or NaN quotient
                // rather than an exception.
                double price = getMonneyValue(m_estWork[i].curPrice / m_estWork[i].time, r);
                price = getRealPrice(price, e, m, r);
                items[idx].pricePerItem = Round.round(price, r, delim, false);
                // Computing item cost
                price = getRealPrice(price*m_estWork[i].time, 0, 0, r);   
                items[idx].priceTotal = Round.round(price, r, delim, false);
                // The running total adds the numeric price, not the rounded text shown in the row.
                total += price;
            }
			// Stub for demo version
			if (!m_legal_bCAD) 
			{
				// Rows 1, 3, 5 and so on, counted from startIdx, get DEMODES as their name, while
				// their counts and prices are kept.
				for (int i=1; i < m_estWork.Length; i += 2) 
				{
					items[startIdx + i].name = DEMODES;
				}
			}
            return total;
        }

        /// <summary>
        /// Writes one row per material entry and returns the sum of the row totals. This differs
        /// from the work rows in that the material percent and the profitability are both applied
        /// to the unit price. The total is then the unit price times the count, passed through
        /// getMonneyValue.
        /// </summary>
        private double prepareMatEstimateItems(EstimateWordItem[] items, int startIdx) 
        {
            double total					   = 0.0;
            double price;
            // The material markup is a percent, so 15 becomes 0.15.
            double m						   = m_matPercent / 100.0;
            double p						   = m_CurProfitability / 100.0;
            int r						       = (FurnitureSettings.Default.RoundSumm) ? 0 : 2;
            for (int i = 0; i < m_estMat.Length; i++) 
            {
                int idx = startIdx + i;
                items[idx] = new EstimateWordItem();
                // The row name comes from FurUtil.getFullName, which is given the material's path
                // and the _showFullpath flag.
                items[idx].name = FurUtil.getFullName( m_estMat[i]._name, m_estMat[i].path
                                                     , _showFullpath, string.Empty
                                                     );
                items[idx].meassure = m_estMat[i].measure;
                items[idx].count = Round.round(m_estMat[i].count, 2, delim, true);
                // computing price per one detail
                price = getRealPrice(m_estMat[i].curPrice / m_estMat[i].count, m, p, r);
                items[idx].pricePerItem = Round.round(price, r, delim, false);
                // Computing detail cost
                price = getMonneyValue(price*m_estMat[i].count, r);
                items[idx].priceTotal = Round.round(price, r, delim, false);
                total += price;
            }
			// Stub for demo version
			if (!m_legal_bCAD) 
			{
				// fillEstimateItems calls this with startIdx 0, so rows 1, 3, 5 and so on of the
				// materials are renamed.
				for (int i=1; i < m_estMat.Length; i += 2) 
				{
					items[i].name = DEMODES;
				}
			}
            return total;
        }

        /// <summary>
        /// Returns three counts: [0] materials, [1] works and [2] their sum. The sum is the number
        /// of slots an items array needs for fillEstimateItems. A null array counts as zero.
        /// </summary>
        private int[] getEstimateItemCount() 
        {
            int[] result  = new int[3];
            result[0] = (m_estMat == null) ? 0 : m_estMat.Length;
            result[1] = (m_estWork == null) ? 0 : m_estWork.Length;
            result[2] = result[0]+result[1];
            return result;
        }

        /// <summary>
        /// Fills materials at slots 0 to n-1 and works directly after them, then returns the
        /// combined total. For example, 3 materials and 2 works put the works in slots 3 and 4.
        /// Skipping a zero count also avoids touching an array that getEstimateItemCount reported
        /// as null.
        /// </summary>
        private double fillEstimateItems(EstimateWordItem[] items, int[] itemCount) 
        {
            double summ = 0;
            if (itemCount[0] > 0)  // materilals
            { 
                summ += prepareMatEstimateItems(items, 0);
            }
            if (itemCount[1] > 0)  // works
            { 
                summ += prepareWrkEstimateItems(items, itemCount[0]);
            }
            return summ;
        }

        private void createWordDoc(EstimateWordItem[] items)
        {
            // The export receives the form together with the vendor, order and prepared rows, and
            // does the whole document output in export().
            EstimateWordExport export = new EstimateWordExport(this, m_vendor, m_order, items);
            export.export();
        }

        #endregion MSWord interop

        /**
         * Initialize dialog of addition bindings(if need)
         */
        private	void initAddBndForm()
        {
            // The dialog is created and configured only once; later calls reuse it without passing
            // the binding or trees again.
            if (m_addBndForm == null)
            {
                m_addBndForm = new SelectBindingForm(APP_NAME, _ctxt);
                m_addBndForm.setBinding(m_binding, m_aTree, m_cTree);
                m_addBndForm.setGetCount(true);
                m_addBndForm.setHtmlPathes(CONSTIMGDIR+"BndPreview.htm", CONSTIMGDIR+"NoBnd.bmp");
                m_addBndForm.setImagePathes(PATHBND, CONSTIMGDIR);
            }
        }

        #region on events

        /// <summary>
        /// Writes the currency list only when the database lock is obtained; otherwise that write
        /// is skipped without notice. The INI settings are written in either case. The base call
        /// comes last, so Closing handlers run after the data is saved.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (ReadWriteMaterial.lockBD() == true)
            {
                // The backup-file preference is applied before the write, so writeCurrency follows
                // the current registry setting.
                ReadWriteMaterial.setCreateBakFile(reg.readCreateBak());
                ReadWriteMaterial.writeCurrency(PATHMAT, m_currencyList);
                ReadWriteMaterial.unlockBD();
            }
            writeINI();
            base.OnClosing(e);
        }

        private void mnuExit_click(object source, EventArgs e)
        {
            // DialogResult is set before Close, so the code that opened the form with ShowDialog
            // receives OK.
            DialogResult = DialogResult.OK;      // OK status returned to calling program
            Close();           // exit
        }

        // calculate total price
        private void OnCurrency(object source,EventArgs e) 
        {
            // A pending inline percent edit is committed first; otherwise fillData would rebuild
            // the view and lose the typed value.
            if (edtPercent.Visible)
            {
                edtPercent_leave(this.edtPercent,EventArgs.Empty);
            }
            // The currency dialog is created once, and setCurrencyList is called only at that
            // time.
            if (m_currForm == null) 
            {
                m_currForm = new MainCurrencyForm();
                m_currForm.setCurrencyList(m_currencyList);
            }
            
            // center form on parent
            setModalFormLocation(m_currForm);

            m_currForm.ShowDialog();
            // updete main currency and recalculate price
            m_mainCurrency = MaterialUtil.getMainCurrency(m_currencyList);
            fillData();
        }

        // set monney matirial price percent
        private void edtMatPercent_leave(object source,EventArgs e) 
        {
            // Input is accepted only while the materials tab (index 0) is selected. On other tabs
            // the box is reset to the stored value and the typed text is discarded.
            if (tabCtrl.SelectedIndex != 0)
            {
                edtMatPercent.Text = Round.round(m_matPercent, 3, delim, false);
                return;
            }
            string val = edtMatPercent.Text;
            bool b = false;
            // The text is evaluated as an arithmetic expression; NaN means it could not be parsed.
            // Negative results are rejected as well.
            ArithmeticParser p = new ArithmeticParser();
            double dbList = p.Parse(val);


            if(!Double.IsNaN(dbList)&&dbList>=0)
            {
                // The value is rounded to three decimals before it is stored, so "10/3" is stored
                // as 3.333.
                dbList = Round.roundDouble(dbList, 3);
                b = true;
                m_matPercent = dbList;
                edtMatPercent.Text = Round.round(m_matPercent, 3, delim, false);
                setTotalPrice();
            }

            string s = String.Empty;
            // On failure, focus is forced back into the box with the text selected, and the error
            // provider shows the hint. On success s stays empty, which clears any earlier error
            // mark.
            if (!b) 
            { 
                this.ActiveControl = edtMatPercent;
                edtMatPercent.SelectAll();
                s = ENTER_BIGER+"0.00";
            }
            errorProvider.SetError(edtMatPercent,s);
        }

        // Check which key was clicked
        private void edtMatPercent_keyDown(object source,KeyEventArgs e) 
        {
            // Enter commits the value exactly as leaving the box does.
            if (e.KeyData == Keys.Return)
            {
                edtMatPercent_leave(edtMatPercent,EventArgs.Empty);
            } 
        }

        // set factory profit
        private void edtProfitability_leave(object source,EventArgs e) 
        {
            // The three profitability boxes are editable only on tab index 2. Elsewhere all three
            // are reset from their fields.
            if (tabCtrl.SelectedIndex != 2)
            {
                edtMinProfitability.Text = Round.round(m_MinProfitability, 2, delim, false);
                edtCurProfitability.Text = Round.round(m_CurProfitability, 2, delim, false);
                edtRegionalCharges.Text = Round.round(m_RegionalCharges, 2, delim, false);
                return;
            }
            // One handler serves all three boxes, and the sender tells which field to update.
            TextBox txtBox = source as TextBox;
            if (txtBox == null)
            {
                return;
            }
            string val = txtBox.Text;
            bool b = false;
            ArithmeticParser p = new ArithmeticParser();
            double dbList = p.Parse(val);

            // Profitability values are rounded to two decimals; for example, 12.345 is stored as
            // 12.35.
            if (!Double.IsNaN(dbList) && dbList >= 0)
            {
                dbList = Round.roundDouble(dbList, 2);
                b = true;
                if (txtBox == edtMinProfitability)
                {
                    m_MinProfitability = dbList;
                    edtMinProfitability.Text = Round.round(m_MinProfitability, 2, delim, false);
                }
                else if (txtBox == edtCurProfitability)
                {
                    m_CurProfitability = dbList;
                    edtCurProfitability.Text = Round.round(m_CurProfitability, 2, delim, false);
                }
                else if (txtBox == edtRegionalCharges)
                {
                    // Regional charges act as a multiplier and must be strictly positive. A zero
                    // passes the outer check but clears b, so the field stays unchanged and the
                    // error is shown.
                    if (dbList > 0) // '/0 ?
                    {
                        m_RegionalCharges = dbList;
                        edtRegionalCharges.Text = Round.round(m_RegionalCharges, 2, delim, false);
                    }
                    else
                    {
                        b = false;
                    }
                }
                // The total is recomputed for any value that parsed, including a rejected zero
                // regional charge; in that case it uses the unchanged field values.
                setTotalPrice();
            }

            string s = String.Empty;
            if (!b)
            {
                this.ActiveControl = txtBox;
                txtBox.SelectAll();
                s = ENTER_BIGER+"0.00";
            }
            errorProvider.SetError(txtBox, s);
        }

        // Check which key was clicked
        private void edtProfitability_keyDown(object source,KeyEventArgs e) 
        {
            if (e.KeyData == Keys.Return)
            {
                // The original sender is passed on, so the leave handler updates the box where
                // Enter was pressed.
                edtProfitability_leave(source, EventArgs.Empty);
            } 
        }

        // save new price
        private void edtPercent_leave(object source, EventArgs e)
        {
            // A hidden editor means no edit is pending, so this handler can be called from leave,
            // Enter, the currency button and the menu popup without applying a value twice. Hiding
            // it first makes any nested call return at once.
            if (!edtPercent.Visible)
            {
                return;
            }
            edtPercent.Hide();
            string val = edtPercent.Text;
            ArithmeticParser p = new ArithmeticParser();
            double dbList = p.Parse(val);

            if(!Double.IsNaN(dbList)&&dbList>=0)
            {
                dbList = Round.roundDouble(dbList, 2);
                if (dbList < 0) return;  // error value
                m_estWork[m_workItemIndex].percent = dbList;
                // The running work total is adjusted by removing the old curPrice of this row and
                // adding the new one, instead of summing all rows again.
                m_workCalcPrice -= m_estWork[m_workItemIndex].curPrice;
                // percentPrice = sumPrice × (1 + percent/100); a sumPrice of 200 with 15 percent
                // gives 230.
                m_estWork[m_workItemIndex].percentPrice = m_estWork[m_workItemIndex].sumPrice*(1 + m_estWork[m_workItemIndex].percent / 100.0);
                if (Double.IsNaN(m_estWork[m_workItemIndex].percentPrice)) m_estWork[m_workItemIndex].percentPrice = 0;
                // The price is converted to the main currency by dividing by the operation's
                // exchange rate; 230 at a rate of 2 gives 115. m_estData.m_operation is indexed
                // with the same position as m_estWork, so the two lists must stay aligned. A NaN
                // result is replaced by 0.
                m_estWork[m_workItemIndex].curPrice = m_estWork[m_workItemIndex].percentPrice / ((OperationProp)(m_estData.m_operation[m_workItemIndex])).currency.exchange;
                if (Double.IsNaN(m_estWork[m_workItemIndex].curPrice)) m_estWork[m_workItemIndex].curPrice=0;
                m_workCalcPrice += m_estWork[m_workItemIndex].curPrice;

				// The percent column starts at position 4 and shifts one place for each optional
				// column shown. Percent, marked-up price and main-currency price are then at c,
				// c+1 and c+2; for example, with code and units shown c is 6.
				int c = 4;
				if (_showCode)
					c++;
				if (_showJobUnits)
					c++;
				if (_showOriginalCurrency)
					c++;

                ListViewItem item_ = lVWork.Items[m_workItemIndex];
                item_.SubItems[c].Text    = Round.round(m_estWork[m_workItemIndex].percent,2,delim,true);
                item_.SubItems[c + 1].Text = Round.round(m_estWork[m_workItemIndex].percentPrice, 2, delim, false) + ' ' + m_estWork[m_workItemIndex].currency;
                item_.SubItems[c + 2].Text = Round.round(m_estWork[m_workItemIndex].curPrice, 2, delim, false) + ' ' + m_mainCurrency.indication;

                setTotalPrice();
            }          
        }

        // Reaction to keyboard control for work percent
        private void edtPercent_keyDown(object source, KeyEventArgs e)  
        {
            // Enter commits the value and Escape only hides the editor. Because the leave handler
            // returns when the editor is hidden, the discarded text is never applied later.
            if(e.KeyData == Keys.Return)
            {
                edtPercent_leave(this.edtPercent,EventArgs.Empty);
            }
            else if (e.KeyData == Keys.Escape)
            {
                edtPercent.Hide();
            }
        }

        // Edit selected work item
        private void lVWork_keyDown(object source,KeyEventArgs e) 
        {
            if (e.KeyData == Keys.Return)
            {
                // showWorkEdit returns the row index, which edtPercent_leave later uses to know
                // which work entry to update.
                m_workItemIndex = showWorkEdit(this.lVWork);
            }
        }

        // Menu popup
        private void mnuAdd_popup(object source,EventArgs e) 
        {
            // A pending percent edit is committed before the menu opens, so menu actions see the
            // current value.
            if (edtPercent.Visible)
            {
                edtPercent_leave(edtPercent,EventArgs.Empty);
            }
        }

        // Edit selected work item
        private void lVWork_doubleClick(Object source,EventArgs e) 
        {
            m_workItemIndex = showWorkEdit(this.lVWork);
        }

        /// <summary>
        /// Sets which context menu items are enabled. Both start disabled, so every early return
        /// leaves them off. On the materials tab, Count needs exactly one selected row with
        /// non-empty first text, and Delete needs every selected row's text to parse as an integer.
        /// On the works tab, Count needs a single selection and Delete needs any selection.
        /// </summary>
        private void contextMenu_popup(object source,EventArgs e) 
        {
            bool b1 = mnuDelItem.Enabled = false;
            bool b2 = mnuCount.Enabled = false;
            if (tabCtrl.SelectedIndex == 0) 
            {
                if (lVMat.SelectedItems == null || lVMat.SelectedItems.Count == 0) return;
                ListViewItem[] selected = new ListViewItem[lVMat.SelectedItems.Count];
                lVMat.SelectedItems.CopyTo(selected,0);
                // Only the first selected row's text decides whether Count can be enabled.
                bool b3 = selected[0].Text.Length > 0;
                b2 = (lVMat.SelectedItems.Count == 1) && b3;
                for (int i= 0; i<selected.Length ; i++)
                {
                    try 
                    {
                        if (selected[i].Text.Length > 0) 
                        {
                            // The conversion serves only as a test; a blank or non-numeric row
                            // text disables Delete for the whole selection.
                            int result = Convert.ToInt32(selected[i].Text);
                            b1 = true;
                        }
                        else 
                        {
                            b1 = false;
                            break;
                        }
                    }
                    catch (Exception) 
                    {
                        b1 = false;
                        break;
                    }
                }
            }
            else if (tabCtrl.SelectedIndex == 1)
            {
                ListViewItem[] selected = new ListViewItem[lVWork.SelectedItems.Count];
                if (lVWork.SelectedItems == null || lVWork.SelectedItems.Count == 0) return;
                b2 = lVWork.SelectedItems.Count == 1;
                lVWork.SelectedItems.CopyTo(selected,0);
                try 
                {
                    int result = selected[0].Index;
                    b1 = true;
                }
                catch (Exception) 
                {
                    b1 = false;
                }
            }
            mnuDelItem.Enabled = b1;
            mnuCount.Enabled = b2;
        }

        /// <summary>
        /// Subtracts furObj's price and count from the first equal entry in the estimate list
        /// chosen by its type, clamping both at zero. The entry is removed only when the count
        /// would go below zero. For example, a count of 5 minus 5 leaves a zero entry in place,
        /// while 5 minus 6 removes it. Unlisted material types and ALL_TYPE return without any
        /// change.
        /// </summary>
        private void tryDelMaterial(FurObjectMat furObj)
        {
            ArrayList list = null;
            if (furObj is Material)
            {
                Material mat = (Material)furObj;
                switch (mat._type) 
                {
                    default: return;
                    case MaterialType.CORE_TYPE   : list = m_estData.m_materialCore; break;
                    case MaterialType.PLANE_TYPE   : list = m_estData.m_materialFace; break;
                    case MaterialType.EDGE_TYPE   : list = m_estData.m_materialEdge; break; 
                    case MaterialType.ACCESSORY_TYPE  : list = m_estData.m_materialAcc;  break; 
                    case MaterialType.PROFILE_TYPE : list = m_estData.m_materialProf; break;
                    case MaterialType.PROFILE_COVERING_TYPE: list = m_estData.m_materialProfCover; break;
                    case MaterialType.ALL_TYPE : return; 
                }
            }
            else if (furObj is ProfileAssortment)
            {
                list = m_estData.m_assortment;
            }
            else
            {
                return;
            }
            int del_idx = -1;
            bool need_remove = false;
            for (int i = 0; i < list.Count; i++ )
            {
                FurObjectMat fur_ = list[i] as FurObjectMat;
                if (fur_ != null && fur_.Equals(furObj))
                {
                    del_idx = i;
                    fur_.priceSum -= furObj.priceSum;
                    fur_.countSum -= furObj.countSum;
                    if (fur_.priceSum < 0.0)
                    {
                        fur_.priceSum = 0.0;
                    }
                    if (fur_.countSum < 0.0)
                    {
                        fur_.countSum = 0.0;
                        need_remove = true;
                    }
                    break;
                }
            }
            if (need_remove && 0 <= del_idx && del_idx < list.Count)
            {
                list.RemoveAt(del_idx);
            }
        }

        #region delete

        // Delete selected work item
        private void mnuDelItem_click(object source,EventArgs e) 
        {
            // On the materials tab, the row text holds a 1-based number, which is turned into a
            // 0-based index. Rows with empty text are skipped.
            if (tabCtrl.SelectedIndex == 0)
            {
                ListViewItem[] selected = new ListViewItem[lVMat.SelectedItems.Count];
                lVMat.SelectedItems.CopyTo(selected,0);
                List<int> indexes = new List<int>();
                List<Object> tags = new List<Object>();

                for (int i= 0; i<selected.Length ; i++)
                {
                    if (selected[i].Text.Length > 0)
                    {
                        int idx = Convert.ToInt32(selected[i].Text)-1;
                        indexes.Add(idx);
                        Object tag = selected[i].Tag;
                        tags.Add(tag);
                    }
                }
                // Both lists are reversed in step, so each index stays paired with its tag while
                // rows are handled from the last selected back to the first.
                indexes.Reverse();
                tags.Reverse();

                for(int tidx = 0; tidx < indexes.Count; tidx++)
                {
                    int idx = indexes[tidx];
                    Object tag = tags[tidx];

                    // The material count is read again on each pass, since a deletion can change
                    // it.
                    int mat_count = getFurObjMatCount();
                    // The flat row index is split into segments: materials, then m_bindingCount
                    // bindings, then m_componentryCount componentry, then modified items. Each
                    // delete call gets the local index and the segment's offset. With 4 materials,
                    // 2 bindings and 3 componentry, idx 7 becomes componentry index 1 at offset 6.
                    if (idx < mat_count)
                    {
                        EstMatPart part = tag as EstMatPart;
                        FurObjectMat furObj = deleteMaterial(part);
                        if (furObj != null)
                        {
                            if (furObj is Material)
                            {
                                Material material = furObj as Material;
                                if (material != null && material.m_matProp != null) //material
                                {
                                    double sum_count = material.m_matProp.countSum;
                                    // The deleted material's sums are zeroed on its properties,
                                    // its assortment and the object itself, so it no longer adds
                                    // to the totals.
                                    material.m_matProp.priceSum = 0.0;
                                    material.m_matProp.countSum = 0.0;
                                }
                            }
                            else if (furObj is ProfileAssortment) 
                            {
                                ProfileAssortment prof = (ProfileAssortment)furObj;
                                Assortment a=prof.Assortment;
                                if(a!=null)
                                {
                                    a.priceSum=0;
                                    a.countSum=0;
                                }
                            }
                            furObj.priceSum = 0.0;
                            furObj.countSum = 0.0;
                        }
                    }
                    else if (idx - mat_count < m_bindingCount)
                    {
                        deleteBinding(idx - mat_count, mat_count);
                    }
                    else if (idx - mat_count - m_bindingCount < m_componentryCount)
                    {
                        deleteComponentry(idx - mat_count - m_bindingCount, mat_count + m_bindingCount);
                    }
                    else
                    {
                        deleteModified(idx - mat_count - m_bindingCount - m_componentryCount, mat_count + m_bindingCount + m_componentryCount);
                    }
                }
            }

            else if (tabCtrl.SelectedIndex == 1)
            {
                ListViewItem[] selected = new ListViewItem[lVWork.SelectedItems.Count];
                lVWork.SelectedItems.CopyTo(selected,0);
                List<int> indexes = new List<int>();
                for (int i = 0; i < selected.Length; i++)
                {
                    indexes.Add(selected[i].Index);
                }
                
                // Work rows are sorted and deleted from the highest index down, so each removal
                // leaves the lower indexes still to be processed unchanged.
                indexes.Sort();
                for (int i = indexes.Count - 1; i >= 0; i-- )
                {
                    int idx = indexes[i];
                    deleteOperation(idx);
                }
            }
            // Totals are recalculated once and the view is rebuilt once, after all deletions are
            // done.
            calcTotalPrice();
            copyDataToView();
        }

        #endregion delete

        private void mnuCount_click(object source, EventArgs e)
        {
            if (tabCtrl.SelectedIndex == 0)   // MATERIAL LIST
            {
                if (lVMat.SelectedItems == null || lVMat.SelectedItems.Count == 0) return;
                ListViewItem[] selected = new ListViewItem[lVMat.SelectedItems.Count];
                lVMat.SelectedItems.CopyTo(selected, 0);
                int index = 0;
                int idx   = selected[0].Index;
                if (selected[0].Text.Length > 0)
                {
                    // The row number gives a fallback index, but a matching tag in m_estMat takes
                    // priority.
                    index = Convert.ToInt32(selected[0].Text)-1;
                }
                if (m_valueForm == null)
                {
                    m_valueForm = new ValueForm();
                }
                EstMatPart tag = selected[0].Tag as EstMatPart;
                for (int i = 0; i < m_estMat.Length; i++)
                {
                    EstMatPart e1 = m_estMat[i];
                    if (e1.Equals(tag))
                    {
                        index = i;
                        break;
                    }
                }
                EstMatPart part = m_estMat[index];
                setModalFormLocation(m_valueForm);
                int mat_count = getFurObjMatCount();
                double old_val = part.count;
                // Rows past the material segment are shown as whole numbers; the cast truncates,
                // so 2.7 becomes 2.
                if (index - mat_count >= 0)
                {
                    m_valueForm.setValue((int)part.count, part.measure);
                }
                else
                {
                    m_valueForm.setValue(part.count, part.measure);
                }
                if (m_valueForm.ShowDialog(this) == DialogResult.OK)
                {
                    double val = m_valueForm.Value;
                    part.count = val;
                    // calcCount is the entered count divided by koeff; a count of 10 with a koeff
                    // of 2 gives 5. add is the change from the old count and is passed to
                    // fillMaterial.
                    part.calcCount = val / part.koeff;
                    double add = part.count - old_val;
                    // The object is looked up in this order: the part's own material, then
                    // getFurMat, and otherwise a binding.
                    FurObjectMat furObject = part._material;
                    if (furObject == null)
                    {
                        furObject = getFurMat(part);
                    }
                    if (furObject == null)
                    {
                        CommonBinding bind = part._binding;
                        if (bind == null)
                        {
                            if (index - mat_count < m_bindingCount)
                            {
                                bind = getEstimateBinding(index - mat_count);
                            }
                            else if (index - mat_count - m_bindingCount < m_componentryCount)
                            {
                                bind = m_estData.m_cBnd[index - mat_count - m_bindingCount];
                            }
                            else
                            {
                                bind = m_estData.m_cBnd[index - mat_count - m_bindingCount - m_componentryCount];
                            }
                        }
                        // Binding counts are integers, so the entered value is truncated, and the
                        // price is usedCount times the unit price.
                        bind.usedCount = (int)val;
                        bind.priceSum = bind.usedCount * bind.price;
                        fillBinding(part, bind);
                    }
                    else if (furObject is Material)
                    {
                        Material mat = (Material)furObject;
                        // With material properties present, the sums go there; otherwise the
                        // component's own sums are set from m_price.
                        if (mat.m_matProp != null)  //material
                        {
                            mat.m_matProp.countSum = part.calcCount;
                            mat.m_matProp.priceSum = mat.m_matProp.countSum * mat.m_matProp.price;
                        }
                        else                // component
                        {
                            mat.countSum = part.calcCount;
                            mat.priceSum = mat.countSum * mat.m_price;
                        }
                        fillMaterial(part, mat, add);
                    }
                    else if (furObject is ProfileAssortment)
                    {                        
                        ProfileAssortment mat = (ProfileAssortment)furObject;
                        Assortment Ass = mat.Assortment;
                        if (Ass != null)
                        {
                            Ass.countSum = part.calcCount;
                            // Negative counts and prices are clamped to zero for assortments and
                            // profiles alike.
                            if (Ass.countSum < 0.0)
                            {
                                Ass.countSum = 0.0;
                            }
                            Ass.priceSum = Ass.countSum * Ass.Price;
                            if (Ass.priceSum < 0.0)
                            {
                                Ass.priceSum = 0.0;
                            }
                        }
                        else
                        {                            
                            mat.countSum = part.calcCount;
                            if (mat.countSum < 0.0)
                            {
                                mat.countSum = 0.0;
                            }
                            mat.priceSum = mat.countSum * mat.Price;
                            if (mat.priceSum < 0.0)
                            {
                                mat.priceSum = 0.0;
                            }
                        }
                        fillMaterial(part, mat);
                    }
                }
                else return;
            }
            else if (tabCtrl.SelectedIndex == 1)   // WORKS LIST
            {
                if (lVWork.SelectedItems == null || lVWork.SelectedItems.Count == 0) return;
                ListViewItem[] selected = new ListViewItem[lVWork.SelectedItems.Count];
                lVWork.SelectedItems.CopyTo(selected,0);
                int idx = 0;
                idx = (selected[0].Index);
                if (m_valueForm == null)
                {
                    m_valueForm = new ValueForm();
                }
                setModalFormLocation(m_valueForm);
                m_valueForm.setValue(m_estWork[idx].time,m_estWork[idx].mainMeassure);
                if (m_valueForm.ShowDialog(this) == DialogResult.OK)
                {
                    double val = m_valueForm.Value;
                    OperationProp oper = (OperationProp)m_estData.m_operation[idx];
                    // The new count is stored on the operation, and fillOperation then refreshes
                    // the matching m_estWork row from it.
                    oper.countSum = val;
                    fillOperation(m_estWork[idx], oper);
                }
                else return;
            }
            // The view is redrawn only after an OK; a cancelled dialog has already returned.
            copyDataToView(); 
        }

        #region save

        /*
         * Save TXT file
         */
        private void butSaveTXT_click(object source, EventArgs e)
        {
            // Writes a materials section and a works section only when their lists have rows, and
            // always writes a prices section, which is the only call passing true. Errors are
            // traced without a message box, and the file is flushed and closed in finally whether
            // or not writing succeeded.
            string fn = selectFileName(TXT_CAPTION, false, "txt");
            if (string.IsNullOrEmpty(fn)) return;
            SupportClass.File file = null;
            try 
            {
                file = SupportClass.File.Create(fn);
                if (lVMat.Items.Count > 0)
                {
                    Export.exportArrayToTXT(file, getMaterialExcelString(), tabPageMat.Text, false);
                }
                if (lVWork.Items.Count > 0)
                {
                    Export.exportArrayToTXT(file, getWorkExcelString(), tabPageWork.Text, false);
                }
                string[][] prices = copyPriceData();
                Export.exportArrayToTXT(file, prices, tabPagePrice.Text, true);
            }
            catch (Exception ex) 
            {
                baseDir.traceErrorMessage(ex);
            }
            finally 
            {
                if (file != null) 
                {
                    file.Flush();
                    file.Close(); file = null;
                }
            }
        }

        /*
         * Save CSV file
         */
        private void butSaveCSV_click(object source, EventArgs e)
        {
            // Writes the same sections as the text export, in CSV form, passing a column count
            // with each section.
            string fn = selectFileName(CSV_CAPTION, true, "csv");
            if (string.IsNullOrEmpty(fn)) return;
            SupportClass.File file = null;
            try 
            {
                file = SupportClass.File.Create(fn);
                if (lVMat.Items.Count > 0)
                {
                    Export.exportArrayToCSV(file, getMaterialExcelString(),
                                tabPageMat.Text, lVMat.Columns.Count);
                }
                if (lVWork.Items.Count > 0)
                {
                    Export.exportArrayToCSV(file, getWorkExcelString(),
                                tabPageWork.Text, lVMat.Columns.Count);
                }
                string[][] prices = copyPriceData();
                Export.exportArrayToCSV(file, prices, tabPagePrice.Text, lVMat.Columns.Count);   
        	}
            catch (Exception ex) 
            {
                baseDir.traceErrorMessage(ex);
            }
            finally 
            {
                if (file != null) 
                {
                    file.Flush();
                    file.Close(); file = null;
                }
            }
        }

        private void butToExcel_click(object source, EventArgs e)
        {
            // Excel stays hidden while it is filled and is shown only at the end. On an error the
            // workbook is closed and the exception is shown; COM objects are released in finally
            // in both cases.
            _Office.Excel oExcel = null;
            try
            {
                oExcel = new _Office.Excel();
                oExcel.Visible = false;
                oExcel.NewDocument();
                // The decimal separator comes from the registry value that OnExcelDelimeter
                // stores.
                oExcel.DecimalSeparator = reg.readExcelSeparatorChar();
                // One sheet for prices plus one for each non-empty list; with both lists filled,
                // materials go on sheet 1, works on 2 and prices on 3.
                int needsheet = 1;
                if (lVMat.Items.Count > 0)
                {
                    needsheet++;
                }
                if (lVWork.Items.Count > 0)
                {
                    needsheet++;
                }
                int sheetcount = oExcel.SheetsCount;
                // Sheets are added only when the new workbook has fewer than needed.
                if (sheetcount < needsheet)
                {
                    oExcel.AddSheets(needsheet - sheetcount);
                }
                int currsheet = 1;
                if (lVMat.Items.Count > 0)
                {
                    oExcel.ArrayToWorksheet(currsheet, getMaterialExcelString(),
                                            tabPageMat.Text, materialExcelList);
                    currsheet++;
                }
                if (lVWork.Items.Count > 0)
                {
                    oExcel.ArrayToWorksheet(currsheet, getWorkExcelString(),
                                            tabPageWork.Text, workExcelList);
                    currsheet++;
                }

		        string[][] prices = copyPriceData();
                oExcel.ArrayToWorksheet(currsheet, prices, tabPagePrice.Text,priceExcelList);
                oExcel.Visible = true;
            }
            catch (Exception ex)
            {
                if (oExcel != null) oExcel.Close();
		        MessageBox.Show(this, ex.ToString(), this.Text, 
			        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (oExcel != null) oExcel.ReleaseComObjects();
            }
        }

        private void OnExcelDelimeter(object sender, EventArgs e)
        {
            // A checked box means a comma, unchecked a dot. The icon is updated and the choice is
            // saved for later Excel exports.
            bool checkd = chkExcelDelimeter.Checked;
            chkExcelDelimeter.Image = checkd ? Properties.Resources.DelimeterComma : Properties.Resources.DelimeterDot;
            char ch = checkd ? ',' : '.';        
            reg.writeExcelSeparatorChar(ch);
        }

        private void OnThousandsSeparator(object sender, EventArgs e)
        {
            // A checked box stores a single space as the thousands separator; unchecked stores an
            // empty string.
            bool checkd = chkExcelSeparator.Checked;
            chkExcelSeparator.Image = checkd ? Properties.Resources.ThousandsSeparator : Properties.Resources.ThousandsSeparatorNo;
            string str = string.Empty;
            if (checkd) str += " ";
            reg.writeExcelThousandsSeparator(str);
        }

        private void EstimateForm_Load(object sender, EventArgs e)
        {

        }

        #region access

        private void butAccess_click(object source, EventArgs e)
        {
            // The file dialog is seeded with the model name, and Activate returns focus to this
            // form afterward.
            string name  = bCAD4.bCAD.getModelName(false);
            string key   = foStrings.ID_MDB_SAVE;
            string start = String.Empty; 
            FileSelector selector = new FileSelector(name, start, key, 10, false);
            string path = selector.SelectFile();
            Activate();
            if (String.IsNullOrEmpty(path)) return;
            // obtain extension capital or lower
            if (Path.GetExtension(path) == null ||  !Path.GetExtension(path).Equals(".mdb", StringComparison.OrdinalIgnoreCase))
            {
                path += ".mdb";
            }
            saveAccessFile(path);
            // The current directory after saving is remembered in _savepath.
            _savepath  = Directory.GetCurrentDirectory();
        }

        #endregion access

        #region dbf

        private void butDBF_click(object source , EventArgs e)
        {
            string name  = bCAD4.bCAD.getModelName(false);
            string key   = foStrings.ID_DBF_SAVE;
            string start = String.Empty; 
            FileSelector selector = new FileSelector(name, start, key, 11, false);
            string path = selector.SelectFile();
            Activate();
            if (String.IsNullOrEmpty(path)) return;
            // Path.GetExtension returns an empty string when there is no extension, so the
            // substring then removes nothing.
            string ex = Path.GetExtension(path);
			//Check for the extension
			if (ex != null)
			{
                path = path.Substring(0, path.Length - ex.Length);
			}
            // The trailing backslash turns the path into a directory: "C:\out\est.dbf" becomes
            // "C:\out\est\", which saveDBF_Dir receives.
            path += "\\";
            saveDBF_Dir(path);
            _savepath  = Directory.GetCurrentDirectory();
        }

        #endregion dbf

        #endregion save

        #endregion on events

        #endregion methods

    }
}
