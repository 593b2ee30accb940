/*
 * Adds a ribbon tool that opens a modal price-import form while holding the material data bank
 * lock, plus a helper that reads prices from an Excel used range and writes them into the bank.
 * fillListView builds a preview from the sheet. setNewPrice builds a table that maps code/name
 * keys to parsed prices, then walks the material tree, the two binding trees and the binding
 * arrays, and assigns each matching item's price. Both methods turn column letters into
 * range-relative indices and report progress to a ProgressForm. The walking methods share a
 * progress counter and a total kept in fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using CyteRel.bCAD4;


using fo.material;
using fo.util;

using CyteRel.Plugins.Furniture.ImportPrice;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Registers this editor under the given plugin name.
	/// </summary>
	[PluginAttribute("Furniture.bImportPrice")]
	public class bImportPrice : bCADEditor
	{
		/// <summary>
		/// Set only while the import form runs; StopTool closes it and clears this field.
		/// </summary>
		private ImportPriceForm _mainForm;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			ToolUIEnrty eGeneral;

			// Both the bCAD language and the thread UI culture are set before the entry is built,
			// so resource strings for the caption and tooltip resolve in the requested language.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			eGeneral = new ToolUIEnrty(
				bcadVers.Salon,
				foStrings.DataBankCategory, //category
				foStrings.PanelDataBank,
				ImportPriceStr.ID_RIBBON_CAPTION,
				ImportPriceStr.ID_RIBBON_CAPTION_TT,
				null,
				ImportPrice.Properties.Resources.Rub_Euro_Excel
			);
			yield return eGeneral;
		}

		protected override void OnEditorStarted()
		{
			// The form opens only if the bank lock is taken, and the lock is released once the
			// modal form returns.
			if (MatBankData.lockBD()) {
				_mainForm = new ImportPriceForm();
				ShowModalForm(_mainForm);
				MatBankData.unlockBD();
			} else {
				// When the lock is not taken, the error message also shows who holds it.
				string msg = ImportPriceStr.MSG_DATA_BANK_LOCKED + "\n" + MatBankData.whoLock();
				MessageBox.Show(msg, ImportPriceStr.MSG_CAPTION,
						        MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Runs in both branches, so the tool ends as soon as the form closes or the lock is
			// refused.
			StopTool();
		}

		public override void StopTool()
		{
	   		// Nulling the field stops a later call from closing the same form again.
	   		if (_mainForm != null) {
				_mainForm.Close();
				_mainForm = null;
			}
			objectUnMarkAll();
			base.StopTool();
			GC.Collect();
		}
	}
}
namespace CyteRel.Plugins.Furniture.ImportPrice
{
	public class Helper
	{
        private int  _bankItemsQty;
        private int  _curIdx;

        public Helper()
		{
        }
        
        private string getCellString(_Office.Range range, int rowIdx, int colIdx, bool notEmpty)
        {
            // Starts empty, so a null cell gives "" rather than null unless notEmpty is set.
            string str = "";

            _Office.Range range2 = range.getItem(rowIdx, colIdx);
            object value = range2.Value;
            if (value != null) {
                str = value.ToString();
                str = str.Trim();
            }
            // With notEmpty, an empty or whitespace-only cell returns null, which callers treat as
            // "no value".
            if (str.Length == 0 && notEmpty) {
                return null;
            }
            return str;
        }

        private ListViewItem getItem(int idx, _Office.Range range, 
                                     int rowIdx, int colCode, int colName, int colPrice)
        {
            // The first column is a running number of the kept rows, not the sheet row.
            ListViewItem item = new ListViewItem(idx.ToString());
            string str;
            string new_price;

            // A column that is not in use arrives as a non-positive index and adds no sub-item, so
            // the sub-items line up with the columns fillListView creates.
            if (colCode > 0) {
                str = getCellString(range, rowIdx, colCode, false);
                item.SubItems.Add(str);
            }

            if (colName > 0) {
                str = getCellString(range, rowIdx, colName, false);
                item.SubItems.Add(str);
            }

            new_price = getCellString(range, rowIdx, colPrice, true);
            // A row with an empty price cell gives no item, so the preview leaves it out.
            if (new_price == null) {
                return null;
            }
            item.SubItems.Add(new_price);

            return item;
        }

        private int getCloumnIndex(bool use, char ch)
        {
            if (!use) {
                return -1;
            }
            // Turns one letter into a 1-based column number: 'A' gives 1 and 'D' gives 4.
            return ch - 'A' + 1;
        }

		public virtual void fillListView(ProgressForm pf, HelperData data)
		{
			pf.Text = "Выборка данных из Excel";

			data.lv.BeginUpdate();
			data.lv.Columns.Clear();
			data.lv.Items.Clear();

			// These columns mirror the sub-items getItem adds: number, optional code, optional
			// name, then price.
			data.lv.Columns.Add("№",20,HorizontalAlignment.Left);
            if (data.useCode) {
				data.lv.Columns.Add("Код",20,HorizontalAlignment.Left);
			}       
			if (data.useName) {
				data.lv.Columns.Add("Название",20,HorizontalAlignment.Left);
			}
			data.lv.Columns.Add("Цена"  ,20,HorizontalAlignment.Left);

            _Office.Range range = data.obj.getUsedRange(data.sheets);

            // addColumn moves sheet column numbers into the range's own numbering; for example,
            // price in 'D' with addColumn 1 gives column 3.
            int colCode  = getCloumnIndex(data.useCode, data.code)  - data.addColumn;
            int colName  = getCloumnIndex(data.useName, data.name)  - data.addColumn;
            int colPrice = getCloumnIndex(true, data.price) - data.addColumn;

            // Turns the sheet start row into a 1-based range row: startIdx 5 with a range starting
            // at row 2 gives 4.
            int rowIdx   = data.startIdx - range.Row + 1;
			int rows     = range.Rows.Count;
            int idx      = 1;

            ListViewItem item;

            // idx grows only when a row is kept, so the preview numbering has no gaps.
            for (int i = 0; i < rows; i++) {
                pf.setValue(i, rows);
                item = getItem(idx, range, rowIdx + i, colCode, colName, colPrice);
                if (item != null) {
                    ++idx;
                    data.lv.Items.Add(item);
                }
            }

            data.lv.EndUpdate();
        }
		
        private void calculateBankItems(HelperData data)
		{
            // Sums the sizes of the same collections the later walks visit; this total is the
            // progress bar maximum for the matching phase.
            _bankItemsQty = 0;
			if (data.updateMaterial) {
                _bankItemsQty += data.bankData.materialTree.getNodeCount(true);
            }

            if (data.updateBinding) {
                _bankItemsQty += data.bankData.aTree.getNodeCount(true);
                _bankItemsQty += data.bankData.cTree.getNodeCount(true);
                // A null array adds nothing, matching the null check in iterateCommonBinding.
                if (data.bankData._binding.cork != null) {
                    _bankItemsQty += data.bankData._binding.cork.Length;
                }
                if (data.bankData._binding.cSunkScrew != null) {
                    _bankItemsQty += data.bankData._binding.cSunkScrew.Length;
                }
                if (data.bankData._binding.cylScrew != null) {
                    _bankItemsQty += data.bankData._binding.cylScrew.Length;
                }
                if (data.bankData._binding.woodScrew != null) {
                    _bankItemsQty += data.bankData._binding.woodScrew.Length;
                }
                if (data.bankData._binding.dowel != null) {
                    _bankItemsQty += data.bankData._binding.dowel.Length;
                }
                if (data.bankData._binding.sHoldA != null) {
                    _bankItemsQty += data.bankData._binding.sHoldA.Length;
                }
                if (data.bankData._binding.fAngleA != null) {
                    _bankItemsQty += data.bankData._binding.fAngleA.Length;
                }
                if (data.bankData._binding.fAngleB != null) {
                    _bankItemsQty += data.bankData._binding.fAngleB.Length;
                }
            }
		}

        private void iterateMaterialBank(MatTreeNode tree, ProgressForm pf, HelperData data)
		{
            // Progress moves on for every node, folders included, through the shared counter.
            pf.setValue(_curIdx++, _bankItemsQty);

			if (tree.isFolder()) {
				MatTreeNode node = tree.FirstNode;
				while (node != null) {
					iterateMaterialBank(node, pf, data);
					node = node.NextNode;
				}
			} else {
				// Leaves that are neither MaterialProp nor Assortment keep their price.
				ListObject obj = (ListObject)tree.Data;
				KeyObject k = null;
				if (obj is MaterialProp) {
					MaterialProp mp = (MaterialProp)obj;
					k = new KeyObject(data.useCode, data.useName, mp.code, mp.Name);
					// The Hashtable indexer returns null for a missing key, so items with no match
					// keep their old price; the values found are boxed doubles stored by
					// setNewPrice.
					object val = data.excelHashTbl[k];
					if (val != null) {
						mp.price = (double)val;
					}
				} else if (obj is Assortment) {
					Assortment aObj = (Assortment)obj;
					k = new KeyObject(data.useCode, data.useName, aObj.Code, aObj.Name);
					object val = data.excelHashTbl[k];
					if (val != null) {
						aObj.Price = (double)val;
					}
				}
			}
		}

        private void iterateBindingTreeNode(fo.bnd.BindingTreeNode tree, ProgressForm pf, HelperData data)
		{
            pf.setValue(_curIdx++, _bankItemsQty);
			if (tree.isFolder) {
				fo.bnd.BindingTreeNode node = tree.FirstNode;
				while (node != null) {
					iterateBindingTreeNode(node, pf, data);
					node = node.NextNode;
				}
			} else {
                fo.bnd.UserBinding binding = tree.Data;
				KeyObject k = null;
                // Binding codes and names are trimmed before lookup, as the Excel cells were.
                k = new KeyObject(data.useCode, data.useName, binding.Code.Trim(), binding.Name.Trim());
				object val = data.excelHashTbl[k];
				if (val != null) {
					binding.Price = (double)val;
				}
			}
		}

        private void iterateCommonBinding(fo.CommonBinding[] arr, ProgressForm pf, HelperData data)
		{
            if (arr == null) {
                return;
            }
            for (int i = 0; i < arr.Length; i++) {
                pf.setValue(_curIdx++, _bankItemsQty);
				KeyObject k = null;
                // These array entries are looked up with code and name as they are, untrimmed.
                k = new KeyObject(data.useCode, data.useName, arr[i].code, arr[i].Name);
                object val = data.excelHashTbl[k];
                if (val != null) {
                    arr[i].price = (double)val;
                }
            }
        }

        private void iterateBindingBank(ProgressForm pf, HelperData data)
        {
            iterateBindingTreeNode(data.bankData.aTree, pf, data);
            iterateBindingTreeNode(data.bankData.cTree, pf, data);
            iterateCommonBinding(data.bankData._binding.cork, pf, data);
            iterateCommonBinding(data.bankData._binding.cSunkScrew, pf, data);
            iterateCommonBinding(data.bankData._binding.cylScrew, pf, data);
            iterateCommonBinding(data.bankData._binding.woodScrew, pf, data);
            iterateCommonBinding(data.bankData._binding.dowel, pf, data);
            iterateCommonBinding(data.bankData._binding.sHoldA, pf, data);
            iterateCommonBinding(data.bankData._binding.fAngleA, pf, data);
            iterateCommonBinding(data.bankData._binding.fAngleB, pf, data);
        }

		public virtual void	setNewPrice(ProgressForm pf, HelperData data)
		{
			_Office.Range range = data.obj.getUsedRange(data.sheets);

            int colCode  = getCloumnIndex(data.useCode, data.code)  - data.addColumn;
            int colName  = getCloumnIndex(data.useName, data.name)  - data.addColumn;
            int colPrice = getCloumnIndex(true, data.price) - data.addColumn;

			pf.Text = "Выборка данных из Excel";

            int rowIdx = data.startIdx - range.Row + 1;
            int rows = range.Rows.Count;
			// The table is rebuilt on each call, so only the rows read now take part in matching.
			data.excelHashTbl = Hashtable.Synchronized(new Hashtable());
			for (int i= 0, j=rowIdx; i < rows; i++, j++) {
				pf.setValue(i, rows);
				// A key part whose column is not in use is stored as null, so only the selected
				// columns take part in matching.
				KeyObject k = new KeyObject(	data.useCode, data.useName, 
                        						data.useCode? getCellString(range, j, colCode, false) : null,
                        						data.useName? getCellString(range, j, colName, false) : null );
                string val  = getCellString(range, j, colPrice, true);
				// A row whose price fails to parse is logged with its range row index and skipped.
				// A later row with an equal key overwrites an earlier one.
				try {
					double d = drarebex.DigitalParser.ParseDouble(val);
					data.excelHashTbl[k] = d;
				} catch (Exception ex) {
					drarebex.sys.baseDir.traceErrorMessage(ImportPriceStr.ID_RIBBON_CAPTION + ":: " + 
                                                      j + ": ", ex);
				}
			}

            // The counter is reset and calculateBankItems sets the total before any walk reads
            // them.
            _curIdx = 0;
			pf.Text = "Сопоставление";
			calculateBankItems(data);

			// Materials are updated first, then bindings, each only when its flag is set.
			if (data.updateMaterial) {
				iterateMaterialBank(data.bankData.materialTree, pf, data);
			}

			if (data.updateBinding) {
				iterateBindingBank(pf, data);
			}
		}
	}
}
