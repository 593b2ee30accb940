/*
 * Works out the totals of a furniture estimate, fills the material and work list views on the
 * form, and builds header-plus-row arrays for export to Excel-style grids, Access and dBase
 * tables. copyDataToView rebuilds both lists from m_estMat and m_estWork and then calls
 * calcTotalPrice, which sums the rows and hands over to setTotalPrice to derive the marked-up
 * totals and write them into the form's controls. The export builders read the same arrays and the
 * _show* flags, so each header builder must lay out its columns in the same order as the matching
 * row filler. The material array is read as one run of contiguous partitions whose lengths are the
 * m_*Count fields, taken in a fixed order. The price export reads back the text the totals step
 * wrote, so totals must be computed before exporting.
 */
using System;
using System.Drawing;
using System.IO;

using System.Windows.Forms;

using fo;
using fo.material;
using fo.util;

namespace CyteRel.Plugins.Furniture.Estimate
{
	/// <summary>
	/// Сводит функционал Estimate.
	/// </summary>
	public partial class EstimateForm : System.Windows.Forms.Form
	{
		#region Ф. Сводк€ данных и работа с totalPrice
		/// <summary>
		/// ѕоказывает дубликаты полей в интерфейсе.
		/// </summary>
		private void setTotalPrice()
		{
			// Applies the material markup as a percentage, e.g. m_matCalcPrice 1000 and
			// m_matPercent 10 give 1100.
			m_matTotalPrice = ( 1.0 + m_matPercent / 100.0 ) * m_matCalcPrice;
			// m_RegionalCharges is a plain multiplier, not a percent: a work sum of 500 and a
			// factor of 1.2 give 600.
			m_workTotalPrice = m_workCalcPrice * m_RegionalCharges;
			// Both product prices put the profitability percent on top of materials plus work:
			// with 1100 + 600 = 1700, a minimum of 5 gives 1785 and a current value of 20 gives
			// 2040.
			m_MinProductPrice = ( m_matTotalPrice + m_workTotalPrice )
				* ( 1.0 + m_MinProfitability / 100.0 );
			m_CurProductPrice = ( m_matTotalPrice + m_workTotalPrice )
				* ( 1.0 + m_CurProfitability / 100.0 );

			// Every amount is shown rounded to 2 places using the form's delim separator; only the
			// time field passes true as the last argument.
			lblMatCalc.Text = drarebex.util.Round.round( m_matCalcPrice, 2, delim, false );
			lblMatCalcCurrency.Text = m_mainCurrency.indication;

			lblMatTotal.Text = drarebex.util.Round.round( m_matTotalPrice, 2, delim, false );
			lblMatTotalCurrency.Text = m_mainCurrency.indication;

			// This label shows the work sum before the regional factor, while edtTotWorkPrice
			// below shows it after the factor.
			lblWorkTotal.Text = drarebex.util.Round.round( m_workCalcPrice, 2, delim, false ) + " " + m_mainCurrency.indication;

			edtTotMatPrice.Text = drarebex.util.Round.round( m_matTotalPrice, 2, delim, false );
			// Total time is written with the same rounding call, but with true as the last
			// argument, unlike the money fields.
			edtTotTime.Text = drarebex.util.Round.round( m_totalTime, 2, delim, true );
			edtTotWorkPrice.Text = drarebex.util.Round.round( m_workTotalPrice, 2, delim, false );
			edtMinPrice.Text = drarebex.util.Round.round( m_MinProductPrice, 2, delim, false );
			edtCurPrice.Text = drarebex.util.Round.round( m_CurProductPrice, 2, delim, false );



			// Each currency label is refreshed on every call, so a change of m_mainCurrency shows
			// up as soon as the totals are recomputed.
			lblMatCurrency.Text = m_mainCurrency.indication;
			// The time unit caption comes from MeasureUnits using the fixed code 7.
			lblTimeUnit.Text = MeasureUnits.getMeasureUnitsText( 7 );
			lblWorkCurrency.Text = m_mainCurrency.indication;
			lblMinPriceCurrency.Text = m_mainCurrency.indication;
			lblCurPriceCurrency.Text = m_mainCurrency.indication;

		}
		/// <summary>
		/// —читает данные.
		/// </summary>
		private void calcTotalPrice()
		{
			// The three sums are reset first, so calling this method again recomputes the totals
			// instead of adding to them.
			m_matCalcPrice = 0;
			m_workCalcPrice = 0;
			m_totalTime = 0;
			if ( m_estMat != null )
			{
				for ( int i = 0; i < m_estMat.Length; ++i )
				{
					// A NaN price is overwritten with 0 in the array element itself, so one bad
					// row cannot turn the whole total into NaN.
					if ( Double.IsNaN( m_estMat[i].curPrice ) )
						m_estMat[i].curPrice = 0;
					m_matCalcPrice += m_estMat[i].curPrice;
				}
			}
			if ( m_estWork != null )
			{
				for ( int i = 0; i < m_estWork.Length; ++i )
				{
					EstWork work = m_estWork[i];
					// NaN work prices and times count as zero, for the same reason as the material
					// prices.
					if ( Double.IsNaN( work.curPrice ) )
						work.curPrice = 0;
					m_workCalcPrice += work.curPrice;

					if ( Double.IsNaN( work.time ) )
						work.time = 0;
					m_totalTime += work.time;
				}
			}
			// Publishes the new sums; setTotalPrice reads m_matCalcPrice, m_workCalcPrice and
			// m_totalTime, which are set just above.
			setTotalPrice();
		}
		#endregion

		/// <summary>
		/// »нициализаци€ массива строк.
		/// </summary>
		/// <param name="array">ћассив строк, который нужно проинициализировать.</param>
		private void initStringArray( string[] array )
		{
			// A null array is ignored; otherwise every slot becomes String.Empty, so a reused row
			// buffer carries no cells from the previous row.
			if ( array == null )
				return ;

			for ( int i = 0; i < array.Length; ++i )
				array[i] = String.Empty;
		}

		#region Ф. Копирование данных
		/// <summary>
		/// Fills one material row with the name, an optional code, the quantity with its unit, the
		/// marked-up price and the currency, and returns that price. For example, curPrice 200 with
		/// m_matPercent 15 gives 230. When m_legal_bCAD is false and idx is odd, cell 0 is replaced
		/// with DEMODES; passing an idx of -1 skips that replacement.
		/// </summary>
		private double fillPrCostMat( string[] to, EstMatPart from, int idx )
		{
			int i = 0;
			double price = from.curPrice * ( 1.0 + m_matPercent / 100.0 );
			to[i++] = FurUtil.getFullName( from._name, from.path, _showFullpath, null );
			if ( _showCode )
				to[i++] = from.code;
			to[i++] = drarebex.util.Round.round( from.count, 3, delim, true ) + " " + from.measure;
			to[i++] = drarebex.util.Round.round( price, 2, delim, false );
			to[i++] = " "+ m_mainCurrency.indication;
			if ( !m_legal_bCAD && idx > -1 && idx % 2 == 1 )
				to[0] = DEMODES;
			return price;
		}
		/// <summary>
		/// Writes one work row into to, in the column order that getWorkExcelHeader uses. For
		/// export, slot 0 is left for the caller's row number, and each amount and its currency go
		/// into separate cells. For the list view, each amount and its currency are joined into one
		/// cell. The comment, when it is shown, always comes last.
		/// </summary>
		private void copyWorkPart( string[] to, EstWork from, bool excelExport )
		{
			int i = 0;
			if ( excelExport )
				++i;
			to[i++] = from.name;
			if ( _showCode )
				to[i++] = from.code;
			if ( _showJobUnits )
				to[i++] = from.mainMeassure;
			to[i++] = drarebex.util.Round.round( from.time, 2, delim, true );
			if ( excelExport )
			{
				if ( _showPricePerUnit )
				{
					to[i++] = drarebex.util.Round.round( from.price, 2, delim, false );
					to[i++] = from.currency;
				}
				if ( _showOriginalCurrency )
				{
					to[i++] = drarebex.util.Round.round( from.sumPrice, 2, delim, false );
					to[i++] = from.currency;
				}
				if ( _showExtra )
				{
					to[i++] = drarebex.util.Round.round( from.percent, 2, delim, true );
					to[i++] = drarebex.util.Round.round( from.percentPrice, 2, delim, false );
					to[i++] = from.currency;
				}
				to[i++] = drarebex.util.Round.round( from.curPrice, 2, delim, false );
				to[i++] = m_mainCurrency.indication;
			}
			else
			{
				if ( _showPricePerUnit )
					to[i++] = drarebex.util.Round.round( from.price, 2, delim, false ) + " " + from.currency;
				if ( _showOriginalCurrency )
					to[i++] = drarebex.util.Round.round( from.sumPrice, 2, delim, false ) + " " + from.currency;
				if ( _showExtra )
				{
					to[i++] = drarebex.util.Round.round( from.percent, 2, delim, true );
					to[i++] = drarebex.util.Round.round( from.percentPrice, 2, delim, false ) + " " + from.currency;
				}
				to[i++] = drarebex.util.Round.round( from.curPrice, 2, delim, false ) + " " + m_mainCurrency.indication;
			}
			if ( _showComment )
				to[i++] = from.comment;
		}
		private void copyMaterialPartition( int count, String name, int beginIndex )
		{
			// One column is held back because a numbering sub-item is inserted in front of the row
			// data at position 0.
			int columnLength = lVMat.Columns.Count - 1; // Not count idx

			String[] data = new String[columnLength];

			// create partition-head
			if ( count > 0 )
			{
				// Writes the partition header row, with an empty number cell and the partition
				// name in the first data column.
				initStringArray( data );
				data[0] = name;
				ListViewItem ltemp = new ListViewItem( data );
				ltemp.SubItems.Insert( 0, new ListViewItem.ListViewSubItem( ltemp, String.Empty ) );
				lVMat.Items.Add( ltemp );

				for ( int i = 0; i < count; ++i )
				{
					// The buffer is cleared before each item because copyMatPart may leave
					// optional cells unwritten.
					initStringArray( data );
					copyMatPart( data, m_estMat[beginIndex + i], false );
					ltemp = new ListViewItem( data );
					// Rows are numbered across all partitions: with beginIndex 5, the first row of
					// this partition shows 6.
					ltemp.SubItems.Insert( 0, new ListViewItem.ListViewSubItem( ltemp, String.Empty + ( beginIndex + i + 1 ) ) );
					// The Tag keeps the material object, so a selected row can be traced back to
					// its entry in m_estMat.
					ltemp.Tag = m_estMat[beginIndex + i];
					lVMat.Items.Add( ltemp );

					// Materials with existInBank false get image 4; the others get no image (-1).
					ltemp.ImageIndex = m_estMat[beginIndex + i].existInBank ? -1 : 4;
				}
			}
		}
		/// <summary>
		/// Writes one partition into a grid that is already sized: the name goes in column 0 of
		/// begRow, and the items go in the rows after it. For example, count 5 and begRow 3 fill
		/// rows 4 to 8. When m_legal_bCAD is false, column 1 of the 2nd, 4th and later even items
		/// becomes DEMODES, which here is rows 5 and 7.
		/// </summary>
		private void copyMaterialExelPartition( int count, String name, int beginIndex, String[][] res, int begRow )
		{
			if ( count > 0 )
			{
				res[begRow][0] = name;
				for ( int i = 0; i < count; ++i )
				{
					res[begRow + i + 1][0] = String.Empty + ( beginIndex + i + 1 ) ;
					copyMatPart( res[begRow + i + 1], m_estMat[beginIndex + i], true );
				}
				if ( !m_legal_bCAD )
					for ( int i = 1; i < count; i += 2 )
						res[begRow + i + 1][1] = DEMODES;
			}
		}
		#endregion

		/// <summary>
		/// ѕоказывает окно выбора рабочих операций в списке рабочих операций <see cref="lv"/>.
		/// </summary>
		/// <param name="lv">—писок рабочих операций.</param>
		private int showWorkEdit( ListView lv )
		{
			// Returns -1 when no row is selected; otherwise it returns the index of the row being
			// edited.
			if ( lv.SelectedItems.Count == 0 )
				return -1;

			ListViewItem lvi = lv.SelectedItems[0];
			int index = lvi.Index;
			lv.EnsureVisible( index );

			// The target column is column 4 plus one for each optional column in front of it; for
			// example, with only _showCode set it is column 5.
			int colIndex = 4;
			if ( _showCode )
				++colIndex;
			if ( _showJobUnits )
				++colIndex;
			if ( _showOriginalCurrency )
				++colIndex;

			// x is the total width of all the columns to the left of the target column.
			int x = 0;
			for ( int i = 0; i < colIndex; ++i )
				x += lv.Columns[i].Width;

			Point upperCorner = lv.Location;
			Rectangle displayRectangle = lv.GetItemRect( index, ItemBoundsPortion.Label );
			Rectangle scrollWindow = lv.DisplayRectangle;

			int width = lv.Columns[colIndex].Width;
			int editX = upperCorner.X + x + displayRectangle.X;
			int editY = upperCorner.Y + 1;
			// Centres the edit box vertically on the row: it moves up by half of the height
			// difference between the box and the row.
			editY += displayRectangle.Y - ( edtPercent.Height - displayRectangle.Height )/2;


			// set editX
			if ( editX < 0 )
			{
				// When the column starts to the left of the visible area, the hidden part is cut
				// from the width and the box is placed at the left edge.
				width += editX;
				editX = upperCorner.X + 2;
			}
			else if ( editX + width > scrollWindow.X + scrollWindow.Width )
				width = scrollWindow.X + scrollWindow.Width - editX;

			// A column that lies wholly off screen gives a negative width, and then no editor is
			// shown.
			if ( width < 0 )
				return -1;

			string curValue = lvi.SubItems[colIndex].Text;

			edtPercent.Width = width;
			edtPercent.Location = new Point( editX, editY );
			// The box starts with the cell's trimmed text fully selected, so typing replaces the
			// value.
			edtPercent.Text = curValue.Trim();
			edtPercent.SelectAll();
			edtPercent.Visible = true;
			edtPercent.Focus();

			return index;
		}

		private void copyDataToView()
		{
			// Hides any open inline editor, because the rows it sat over are about to be rebuilt.
			edtPercent.Hide();

			//material
			lVMat.BeginUpdate();
			lVMat.Items.Clear();
			// Columns are set up again before any rows are added, because column presence depends
			// on the current _show* flags.
			prepareMaterialListView();

			int pos = 0;
			// material board
			this.copyMaterialPartition( m_coreMaterialCount, PREF_BOARD + BOARDMAT, pos );
			pos += m_coreMaterialCount;

			// material facing
			this.copyMaterialPartition( m_faceMaterialCount, PREF_BOARD + PLANEMAT, pos );
			pos += m_faceMaterialCount;

			// material edge
			this.copyMaterialPartition( m_edgeMaterialCount, PREF_BOARD + EDGEMAT, pos );
			pos += m_edgeMaterialCount;

			// profile assortment
			this.copyMaterialPartition( m_assortmentCount, PREF_PROFILE + ASSORTMENT, pos );
			pos += m_assortmentCount;

			// product profile
			this.copyMaterialPartition( m_profMaterialCount, PREF_PROFILE + PROFILEMAT, pos );
			pos += m_profMaterialCount;

			//profile covering by sizes
			this.copyMaterialPartition( m_profCoverMaterialCount, PREF_PROFILE + PROFILECOVER, pos );
			pos += m_profCoverMaterialCount;

			// accessories
			this.copyMaterialPartition( m_accMaterialCount, ACCESSORYMAT, pos );
			pos += m_accMaterialCount;

			//binding
			this.copyMaterialPartition( m_bindingCount, BINDING, pos );
			pos += m_bindingCount;

			// hardware
			this.copyMaterialPartition( m_componentryCount, COMPONENTRY, pos );
			pos += m_componentryCount;

			// modified
			this.copyMaterialPartition( m_modCount, MODIFIED, pos );

			// Each column is sized to fit its header text, and EndUpdate then repaints the list
			// once for the whole rebuild.
			lVMat.AutoResizeColumns( ColumnHeaderAutoResizeStyle.HeaderSize );
			lVMat.EndUpdate();

			// working
			lVWork.BeginUpdate();
			lVWork.Items.Clear();
			prepareWorkListView();
			// A null or empty work array leaves the work list with only its headers.
			if ( m_estWork != null && m_estWork.Length > 0 )
			{
				int columnLength = lVWork.Columns.Count;
				String[] data = new String[columnLength];

				for ( int i = 0; i < m_estWork.Length; ++i )
				{
					initStringArray( data );
					copyWorkPart( data, m_estWork[i], false );
					ListViewItem lvi = new ListViewItem( data );
					// Work rows are numbered from 1 in an inserted first sub-item, the same way as
					// the material rows.
					lvi.SubItems.Insert( 0, new ListViewItem.ListViewSubItem( lvi, String.Empty + ( i + 1 ) ) );
					lVWork.Items.Add( lvi );
				}
			}
			lVWork.AutoResizeColumns( ColumnHeaderAutoResizeStyle.HeaderSize );
			lVWork.EndUpdate();

			// Recomputing the totals last means the total fields match the rows just shown.
			calcTotalPrice();
		}
		/// <param name="form">Ќова€ модальна€ форма.</param>
		private void setModalFormLocation( Form form )
		{
			// Centres form over this window and then moves it back inside the working area if its
			// right or bottom edge would fall outside. For example, this window at (100,100) sized
			// 800x600 and a 400x300 form give (300,250). Only the right and bottom edges are
			// checked.
			Rectangle working = SystemInformation.WorkingArea;
			// set form location
			int drarebexX, drarebexY;
			Point myLocation = Location;
			drarebexX = myLocation.X + ( this.Width - form.Width ) / 2;
			drarebexY = Location.Y + ( this.Height - form.Height ) / 2;
			if ( working.Width < ( drarebexX + form.Width ) )
				drarebexX = working.Width - form.Width;
			if( working.Height < ( drarebexY + form.Height ) )
				drarebexY = working.Height - form.Height;
			form.Location = new Point( drarebexX, drarebexY );
		}

		/// <summary>
		/// “абличные части dBase с расценками.
		/// </summary>
		private string[] getPriceColumnNameDBF()
		{
			// These three names stand for the label, value and unit columns that getPriceItems
			// produces.
			string[] colName = new string[3];
			colName[0] = "LBL";
			colName[1] = "VAL_0";
			colName[2] = "MSUNT";
			return colName;
		}

		private string[] getPriceColumnName()
		{
			string[] colName = new string[3];
			colName[0] = "1";
			colName[1] = "2";
			colName[2] = "3";
			return colName;
		}

		private SortItem[][] getPriceItems()
		{
			// Turns each row of price text into a typed row: text label, value parsed as a double
			// with 2 passed to DoubleItem, and text unit.
			string[][] data = copyPriceData();
			SortItem[][] res = new SortItem[data.Length][];
			for ( int i = 0; i < data.Length; i++ )
				res[i] = new SortItem[3];

			for ( int j = 0; j < data.Length; j++ )
			{
				res[j][0] = new StringItem( data[j][0] );
				res[j][1] = new DoubleItem( drarebex.DigitalParser.ParseDouble( data[j][1] ), 2 );
				res[j][2] = new StringItem( data[j][2] );
			}

			return res;
		}

		/// <summary>
		/// „тение данных из контролов панели отображ€щей расценки.
		/// </summary>
		/// <returns>ћассив строк данных из контролов панели отображ€щей расценки.</returns>
		private string[][] copyPriceData()
		{
			// 11 is the most rows there can be: 5 rows that are always present and 6 optional
			// ones.
			int resultLength = 11;
			string[][] res = new string[resultLength][];
			for ( int i = 0; i < resultLength; i++ )
				res[i] = new string[3];

			int j = 0;

			res[j][0] = label9.Text;
			res[j][1] = edtModPriceMarkup.Text;
			res[j][2] = label15.Text;
			++j;

			// Optional rows follow the Visible state that showExtraCtrl and showProfitabilityCtrl
			// set, so hidden fields are left out of the export.
			if ( lblMatCalc.Visible )
			{
				res[j][0] = label1.Text;
				res[j][1] = lblMatCalc.Text;
				res[j][2] = lblMatCalcCurrency.Text;
				++j;
			}
			if ( edtMatPercent.Visible )
			{
				res[j][0] = lblExtra.Text;
				res[j][1] = edtMatPercent.Text;
				res[j][2] = label17.Text;
				++j;
			}

			res[j][0] = label3.Text;
			res[j][1] = edtTotMatPrice.Text;
			res[j][2] = lblMatCurrency.Text;
			++j;

			res[j][0] = label7.Text;
			res[j][1] = edtTotTime.Text;
			res[j][2] = lblTimeUnit.Text;
			++j;
			// The regional factor row follows the _showLaboriousness flag directly rather than a
			// control's Visible state.
			if ( _showLaboriousness )
			{
				res[j][0] = label2.Text;
				res[j][1] = edtRegionalCharges.Text;
				res[j][2] = label5.Text;
				++j;
			}
			res[j][0] = label8.Text;
			res[j][1] = edtTotWorkPrice.Text;
			res[j][2] = lblWorkCurrency.Text;
			++j;


			if ( edtMinProfitability.Visible )
			{
				res[j][0] = label10.Text;
				res[j][1] = edtMinProfitability.Text;
				res[j][2] = label11.Text;
				++j;
			}

			if ( edtCurProfitability.Visible )
			{
				res[j][0] =  label12.Text;
				res[j][1] =  edtCurProfitability.Text;
				res[j][2] =  label13.Text;
				++j;
			}

			if ( edtMinPrice.Visible )
			{
				res[j][0] = label14.Text;
				res[j][1] = edtMinPrice.Text;
				res[j][2] = lblMinPriceCurrency.Text;
				++j;
			}

			res[j][0] = label16.Text;
			res[j][1] = edtCurPrice.Text;
			// Unlike the other rows, the current price's currency keeps a leading space.
			res[j][2] = " " + lblCurPriceCurrency.Text;
			++j;

			// Copies the j filled rows into an array of exactly that length, so callers never see
			// unfilled rows.
			string[][] unused = new string[j][];
			for ( int i = 0; i < j; i++ )
				unused[i] = new string[3];

			// Pre-decrementing j walks the rows from the last one down to index 0.
			while ( ( j = j - 1 ) >= 0 )
			{
				unused[j][0] = res[j][0];
				unused[j][1] = res[j][1];
				unused[j][2] = res[j][2];
			}
			return unused;
		}

		private string selectFileName( string caption, bool csv, string defExt )
		{
			string modelName = CyteRel.bCAD4.bCAD.getModelName( false );
			string modelDir = String.Empty;

			// The file type passed to FileSelector depends on csv: 8 when it is set, 3 otherwise.
			FileSelector fs = new FileSelector( modelName, modelDir, caption, csv ? 8 : 3, false );
			string result = fs.SelectFile();

			// Brings this form back to the front after the selector closes.
			Activate();
			if ( !String.IsNullOrEmpty( result ) )
			{
				// Adds defExt unless the name already ends with it, using a case-sensitive match.
				// For example, with xls, "est" becomes "est.xls" and "est.txt" becomes
				// "est.txt.xls".
				if ( Path.GetExtension( result ) == null || !Path.GetExtension( result ).Equals( "." + defExt ) )
					result += "." + defExt;
				// Only a chosen file updates _savepath; on cancel, the empty result is returned
				// unchanged.
				_savepath = directoryName( result );
			}

			return result;
		}

		/// <summary>
		/// ‘ункци€ устанавливает доступность контролов на форме дл€ показател€ рентабельности
		/// </summary>
		private void showProfitabilityCtrl()
		{
			// copyPriceData checks these Visible flags, so this switch also decides which
			// profitability rows are exported.
			label10.Visible = _showProfitability;
			edtMinProfitability.Visible = _showProfitability;
			label11.Visible = _showProfitability;
			label12.Visible = _showProfitability;
			edtCurProfitability.Visible = _showProfitability;
			label13.Visible = _showProfitability;
			label14.Visible = _showProfitability;
			edtMinPrice.Visible = _showProfitability;
			lblMinPriceCurrency.Visible = _showProfitability;
		}
		/// <summary>
		/// ‘ункци€ устанавливает доступность контролов на форме дл€ показател€ цены материалов с учЄтом надбавки
		/// </summary>
		private void showExtraCtrl()
		{
			// The extra-charge controls are shown or hidden together, and copyPriceData reads
			// their visibility.
			label1.Visible = _showExtra;
			lblMatCalc.Visible = _showExtra;
			lblExtra.Visible = _showExtra;
			edtMatPercent.Visible = _showExtra;
			lblMatCalcCurrency.Visible = _showExtra;
			label17.Visible = _showExtra;
			// The lists are rebuilt because the work columns depend on _showExtra. The rebuild is
			// skipped while m_mainCurrency is null, since setTotalPrice reads its indication.
			if ( m_mainCurrency != null )
				copyDataToView();
		}
		/// <summary>
		/// ‘ункци€ устанавливает доступность контролов на форме дл€ параметров повышающего коэфициента на трудоЄмкость
		/// </summary>
		private void showLaboriousness()
		{
			// Only the display changes here, because copyPriceData checks _showLaboriousness on
			// its own.
			label2.Visible = _showLaboriousness;
			label5.Visible = _showLaboriousness;
			edtRegionalCharges.Visible = _showLaboriousness;
		}

		#region Ф. Подготовка информации к экспорту в Excel
		private void getMaterialExcelHeader( String[] data, bool setNumber )
		{
			// Cleared first so that repeated calls do not add to the positions recorded from an
			// earlier layout.
			materialExcelList.Clear();
			int i = 0;
			if ( setNumber )
				data[i++] = foStrings.ID_NUMBER; // є

			// Records the positions of the text columns (name, code, producer, comment) in
			// materialExcelList.
			materialExcelList.Add( i );
			data[i++] = foStrings.ID_DESIGNATION; // Ќаименование
			if ( _showCode )
			{
				materialExcelList.Add( i );
				data[i++] = foStrings.IDS_CODE;
			}
			data[i++] = foStrings.ID_MESUNIT; // ≈д. изм.
			data[i++] = foStrings.ID_CALCCOUNT; // ќсновной Ѕазовый " асчетный расход
			data[i++] = foStrings.ID_KOEFOVER; // Ўаг
			data[i++] = foStrings.ID_SUMCOUNT; // »того расход (базовый)
			if ( _showPricePerUnit )
			{
				// Each money header is followed by an empty cell because the rows put the amount
				// and its currency in two cells.
				data[i++] = foStrings.ID_ONEPRICE; // ÷ена за ед.
				data[i++] = String.Empty;
			}
			if ( _showOriginalCurrency )
			{
				data[i++] = foStrings.ID_PRICE_INIT_CURRENCY; // —тоимость в исходной валюте
				data[i++] = String.Empty;
			}
			data[i++] = foStrings.ID_PRICEMAIN; // —тоимость в осн.валюте
			data[i++] = String.Empty;
			if ( _showProduser )
			{
				materialExcelList.Add( i );
				data[i++] = foStrings.ID_PRODUCER; // ѕроизводитель
			}
			if ( _showComment )
			{
				materialExcelList.Add( i );
				data[i++] = foStrings.ID_COMMENT; // ”точнение/комментарии
			}
		}
		private void getMaterialExcelHeader( String[][] data, int pos )
		{
			getMaterialExcelHeader( data[pos], true );
		}
		private String[][] getMaterialExcelString()
		{
			// Each non-empty partition takes its item count plus one header row.
			int rowCount  = // in_count + header
				( m_coreMaterialCount  > 0 ? m_coreMaterialCount  + 1 : 0 ) +
				( m_faceMaterialCount  > 0 ? m_faceMaterialCount  + 1 : 0 ) +
				( m_edgeMaterialCount  > 0 ? m_edgeMaterialCount  + 1 : 0 ) +
				( m_assortmentCount    > 0 ? m_assortmentCount    + 1 : 0 ) +
				( m_profMaterialCount  > 0 ? m_profMaterialCount  + 1 : 0 ) +
				( m_profCoverMaterialCount > 0 ? m_profCoverMaterialCount + 1 : m_profCoverMaterialCount ) +
				( m_accMaterialCount   > 0 ? m_accMaterialCount   + 1 : 0 ) +
				( m_bindingCount > 0 ? m_bindingCount + 1 : 0 ) +
				( m_componentryCount   > 0 ? m_componentryCount   + 1 : 0 ) +
				( m_modCount > 0 ? m_modCount + 1 : 0 );

			// One more row is added for the column headers, so core 3 and edge 2 give 4 + 3 + 1 =
			// 8 rows. When every partition is empty, null is returned instead.
			if ( rowCount > 0 )
				++rowCount;
			else
				return null;

			// Starts from 12 fixed columns and adds one for each optional column that is turned
			// on.
			int columnCount = 12;
			if ( _showCode )
				++columnCount;
			if ( _showOriginalCurrency )
				++columnCount;
			if ( _showComment )
				++columnCount;

			String[][] data = new String[rowCount][];
			for ( int i = 0; i < rowCount; ++i )
				data[i] = new String[columnCount];

			// head

			int curRow = 0;
			// partPos points into m_estMat and curRow points into the grid; each partition moves
			// curRow one further than partPos because of its header row.
			int partPos = 0;
			getMaterialExcelHeader( data, curRow );
			curRow++;

			// material core
			if ( m_coreMaterialCount > 0 )
			{
				copyMaterialExelPartition( m_coreMaterialCount, PREF_BOARD + BOARDMAT, partPos, data, curRow );
				partPos += m_coreMaterialCount;
				curRow += m_coreMaterialCount + 1; // 1 - partition head
			}
			// material facing
			if ( m_faceMaterialCount > 0 )
			{
				copyMaterialExelPartition( m_faceMaterialCount, PREF_BOARD + PLANEMAT, partPos, data, curRow );
				partPos += m_faceMaterialCount;
				curRow += m_faceMaterialCount + 1;
			}
			// material edge
			if ( m_edgeMaterialCount > 0 )
			{
				copyMaterialExelPartition( m_edgeMaterialCount, PREF_BOARD+ EDGEMAT, partPos, data, curRow );
				partPos += m_edgeMaterialCount;
				curRow += m_edgeMaterialCount + 1;
			}
			// profile assortment
			if ( m_assortmentCount > 0 )
			{
				copyMaterialExelPartition( m_assortmentCount, PREF_PROFILE + ASSORTMENT, partPos, data, curRow );
				partPos += m_assortmentCount;
				curRow += m_assortmentCount + 1;
			}
			// product profile
			if ( m_profMaterialCount > 0 )
			{
				copyMaterialExelPartition( m_profMaterialCount, PREF_PROFILE + PROFILEMAT, partPos, data, curRow );
				partPos += m_profMaterialCount;
				curRow += m_profMaterialCount + 1;
			}

			//profile covering by sizes
			if ( m_profCoverMaterialCount > 0)
			{
				copyMaterialExelPartition(m_profCoverMaterialCount, PREF_PROFILE + PROFILECOVER, partPos, data, curRow);
				partPos += m_profCoverMaterialCount;
				curRow += m_profCoverMaterialCount + 1;
			}

			// accessories
			if ( m_accMaterialCount > 0 )
			{
				copyMaterialExelPartition( m_accMaterialCount, ACCESSORYMAT, partPos, data, curRow );
				partPos += m_accMaterialCount;
				curRow += m_accMaterialCount + 1;
			}
			//binding
			if (m_bindingCount > 0)
			{
				copyMaterialExelPartition(m_bindingCount, BINDING, partPos, data, curRow);
				partPos += m_bindingCount;
				curRow += m_bindingCount + 1;
			}
			// hardware
			if ( m_componentryCount > 0 )
			{
				copyMaterialExelPartition( m_componentryCount, COMPONENTRY, partPos, data, curRow );
				partPos += m_componentryCount;
				curRow += m_componentryCount + 1;
			}
			// modified
			if ( m_modCount > 0 )
			{
				copyMaterialExelPartition( m_modCount, MODIFIED, partPos, data, curRow );
				partPos += m_modCount;
				curRow += m_modCount + 1;
			}
			return data;
		}

		/**********************************************************************/
		/**********************************************************************/

		private void getWorkExcelHeader( String[] data, bool setNumber )
		{
			// Works like the material header: positions of the text columns go into workExcelList,
			// which is cleared first.
			workExcelList.Clear();
			int i = 0;
			if ( setNumber )
				data[i++] = foStrings.ID_NUMBER; // є

			workExcelList.Add( i );
			data[i++] = foStrings.ID_DESIGNATION; // Ќаименование
			if ( _showCode )
			{
				workExcelList.Add( i );
				data[i++] = foStrings.IDS_CODE;
			}
			if ( _showJobUnits )
			{
				workExcelList.Add( i );
				data[i++] = foStrings.ID_MESUNIT; // ≈д. измерени€
			}
			data[i++] = foStrings.ID_CALCCOUNT; // ќсновной Ѕазовый " асчетный расход
			if ( _showPricePerUnit )
			{
				data[i++] = foStrings.ID_ONEPRICE; // ÷ена за ед.
				data[i++] = String.Empty;
			}
			if ( _showOriginalCurrency )
			{
				data[i++] = foStrings.ID_PRICE_INIT_CURRENCY; // —тоимость в исходной валюте
				data[i++] = String.Empty;
			}
			// The extra-charge group takes three cells: the percent, the surcharge amount and that
			// amount's currency.
			if ( _showExtra )
			{
				data[i++] = foStrings.ID_PERCENT;
				data[i++] = foStrings.ID_PRICEPERCENT; // надбавка
				data[i++] = String.Empty;
			}
			data[i++] = foStrings.ID_PRICEMAIN; // —тоимость в осн.валюте
			data[i++] = String.Empty;
			if ( _showComment )
			{
				workExcelList.Add( i );
				data[i++] = foStrings.ID_COMMENT; // ”точнение/комментарии
			}

		}
		private void getWorkExcelHeader( String[][] data, int pos )
		{
			getWorkExcelHeader( data[pos], true );
		}
		private String[][] getWorkExcelString()
		{
			// string array
			int rowCount = m_estData.m_operation.Count;
			int totalCount = rowCount;
			// Returns null when there are no operations; otherwise one header row is added.
			if ( totalCount <= 0 )
				return null;
			totalCount++;

			String[][] data = new String[totalCount][];
				
			// Starts from 9 fixed columns and adds one for each optional single column, and three
			// for the extra-charge group.
			int columnCount = 9;
			if ( _showComment )
				++columnCount;
			if ( _showPricePerUnit )
				++columnCount;
			if ( _showExtra )
				columnCount += 3;
			if ( _showCode )
				++columnCount;
			for ( int i = 0; i < totalCount; ++i )
				data[i] = new String[columnCount];

			// head

			int curRow = 0;
			getWorkExcelHeader( data, curRow );
			curRow++;

			// Column 0 gets the 1-based row number; copyWorkPart, in export mode, fills the cells
			// from column 1 onward.
			for ( int i = 0; i < m_estWork.Length; ++i )
			{
				// number
				data[i + curRow][0] = String.Empty + ( i + 1 );
				// name
				copyWorkPart( data[i + curRow], m_estWork[i], true );
			}
			// When m_legal_bCAD is false, column 1 of every second work row (the 2nd, 4th and so
			// on) becomes DEMODES.
			if ( !m_legal_bCAD )
				for ( int i = 1; i < m_estWork.Length; i += 2 )
					data[i + curRow][1] = DEMODES;

			return data;
		}
		#endregion

		#region Ф. Подготовка данных к экспорту в dBase
		private string adjustStringToDB( string str )
		{
			// Dots become spaces and the ends are trimmed, e.g. "Mat. price." gives "Mat  price".
			string unused = str.Replace( '.', ' ' ).Trim();
			return unused;
		}

		private string[] getMatColumnNameDBF()
		{
			// 12 fixed names plus an optional code column, all taken from m_DBF_Col by index.
			int length = 12;
			int i = 0;
			if ( _showCode )
				++length;
			string[] colName = new string[length];

			colName[i++] = m_DBF_Col[0];
			if ( _showCode )
				colName[i++] = m_DBF_Col[1];
			colName[i++] = m_DBF_Col[2];
			colName[i++] = m_DBF_Col[3];
			colName[i++] = m_DBF_Col[4];
			colName[i++] = m_DBF_Col[5];
			colName[i++] = m_DBF_Col[6];
			// The base name m_DBF_Col[12] is used three times, so suffixes _1 to _3 give each use
			// a different name.
			colName[i++] = m_DBF_Col[12] + "_1";
			colName[i++] = m_DBF_Col[7];
			colName[i++] = m_DBF_Col[12] + "_2";
			colName[i++] = m_DBF_Col[8];
			colName[i++] = m_DBF_Col[12] + "_3";
			colName[i++] = m_DBF_Col[9];

			return colName;
		}
		private string[] getMatColumnName()
		{
			// The rows (getExportItems) hold every column, shown or hidden, so the names are taken
			// with every column shown.
			bool pricePerUnit = _showPricePerUnit, originalCurrency = _showOriginalCurrency, produser = _showProduser, comment = _showComment;
			// The flags are saved, switched on for the header call, and then put back. As a side
			// effect, materialExcelList is rebuilt for the layout with every column shown.
			_showPricePerUnit = _showOriginalCurrency = _showProduser = _showComment = true;
			string[] colName = new string[_showCode ? 14 : 13];
			getMaterialExcelHeader( colName, false );
			_showPricePerUnit = pricePerUnit; _showOriginalCurrency = originalCurrency; _showProduser = produser; _showComment = comment;
			for ( int i = 0; i < colName.Length; i++ )
				colName[i] = String.Empty + (i + 1) + ' ' + adjustStringToDB( colName[i] );

			return colName;
		}
		private string[] getWorkColumnNameDBF()
		{
			// 13 fixed names plus an optional code column; here the repeated base name gets the
			// suffixes 1 to 4, without an underscore.
			int length = 13;
			int i = 0;
			if ( _showCode )
				++length;
			string[] colName = new string[length];
			colName[i++] = m_DBF_Col[0];
			if ( _showCode )
				colName[i++] = m_DBF_Col[1];
			colName[i++] = m_DBF_Col[2];
			colName[i++] = m_DBF_Col[3];
			colName[i++] = m_DBF_Col[13];
			colName[i++] = m_DBF_Col[12] + "1";
			colName[i++] = m_DBF_Col[6];
			colName[i++] = m_DBF_Col[12] + "2";
			colName[i++] = m_DBF_Col[10];
			colName[i++] = m_DBF_Col[11];
			colName[i++] = m_DBF_Col[12] + "3";
			colName[i++] = m_DBF_Col[8];
			colName[i++] = m_DBF_Col[12] + "4";
			colName[i++] = m_DBF_Col[9];
			return colName;
		}
		private string[] getWorkColumnName()
		{
			// As for the materials: the rows hold every column, so every column is named.
			bool jobUnits = _showJobUnits, pricePerUnit = _showPricePerUnit, originalCurrency = _showOriginalCurrency, extra = _showExtra, comment = _showComment;
			_showJobUnits = _showPricePerUnit = _showOriginalCurrency = _showExtra = _showComment = true;
			// _showComment was just forced on, so this is 13 names, or 14 with the code column,
			// which matches what getWorkExcelHeader writes.
			int colCount = 12;
			if ( _showCode )
				++colCount;
			if ( _showComment )
				++colCount;
			string[] colName = new string[colCount];
			getWorkExcelHeader( colName, false );
			// The saved display flags are put back; workExcelList keeps the layout with every
			// column shown.
			_showJobUnits = jobUnits; _showPricePerUnit = pricePerUnit; _showOriginalCurrency = originalCurrency; _showExtra = extra; _showComment = comment;

			for ( int i = 0; i < colName.Length; i++ )
				colName[i] = String.Empty + (i + 1) + ' ' + adjustStringToDB( colName[i] );

			return colName;
		}

		private SortItem[][] getDataToDB( EstMatPart[] estMat )
		{
			SortItem[][] data = new SortItem[estMat.Length][];
			for ( int i = 0; i < estMat.Length; ++i )
			{
				// Each row comes from the element's own getExportItems, so the number of columns
				// is set by that method.
				data[i] = estMat[i].getExportItems( m_mainCurrency, _showFullpath, _showCode );
			}
			// When m_legal_bCAD is false, column 0 of every second row (the 2nd, 4th and so on) is
			// replaced with a DEMODES item.
			if ( !m_legal_bCAD )
				for ( int i = 1; i < data.Length; i += 2 )
					data[i][0]= new StringItem( DEMODES );
			return data;
		}
		private SortItem[][] getDataToDB( EstWork[] estWork )
		{
			// The same as the material overload, with the rows taken from each EstWork.
			SortItem[][] data = new SortItem[estWork.Length][];
			for ( int i = 0; i < estWork.Length; ++i )
				data[i] = estWork[i].getExportItems( m_mainCurrency, _showCode );
			if ( !m_legal_bCAD )
				for ( int i = 1; i < data.Length; i += 2 )
					data[i][0]= new StringItem( DEMODES );
			return data;
		}
		#endregion

		/// <summary>
		/// ¬ыводим сообщение нат форму с помощью <see cref="Windows.Forms.MessageBox"/>.
		/// </summary>
		/// <param name="msg">—трока-сообщени€.</param>
		private void showErrorMessage( string msg )
		{
			// The box is modal to this form, with an error icon and the form's title as its
			// caption.
			MessageBox.Show( this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

		#region Ф. Export To Access
		private void saveAccessFile( string fileName )
		{
			// error variable
			string errMessage = null;

			try
			{
				// init DBase object
				DBaseExport curMDB = DBaseExport.init( 1 );
				// When init gives no exporter, the method returns without any message.
				if ( curMDB == null )
					return ;
				// Each step runs only while the one before returned a null message, so the first
				// error stops the export.
				errMessage = curMDB.createDBase( fileName );
				// add material table to DBase
				if ( errMessage == null && lVMat.Items.Count != 0 )
					errMessage = curMDB.addDBaseTable(
						this.adjustStringToDB( tabPageMat.Text ),
						this.getMatColumnName(),
						this.getDataToDB
					(
						this.m_estMat
					));
				// add work table to mdb
				if ( errMessage == null && lVWork.Items.Count != 0 )
					errMessage = curMDB.addDBaseTable(
						this.adjustStringToDB( tabPageWork.Text ),
						this.getWorkColumnName(),
						this.getDataToDB
					(
						this.m_estWork
					));
				// add price table to mdb
				if ( errMessage == null )
					errMessage = curMDB.addDBaseTable
					(
						this.adjustStringToDB( tabPagePrice.Text ),
						this.getPriceColumnName(),
						this.getPriceItems()
					);

				// The database is closed only on full success; a failure is shown to the user
				// instead.
				if ( errMessage == null )
					curMDB.closeDBase();
			}
			catch ( Exception ex )
			{
				// Exceptions from any step are shown the same way as the returned error messages.
				errMessage = ex.Message;
			}

			if ( errMessage != null )
				showErrorMessage( errMessage );
		}
		#endregion

		#region Ф. Export To DBF (dBase)
		private void saveDBF_Dir( string fileName )
		{
			// error variable
			string errMessage = null;

			try
			{
				// init DBase object
				DBaseExport curMDB = DBaseExport.init( 2 );
				if ( curMDB == null )
					return ;
				// This follows the same chain as the Access export, but the table names are fixed,
				// the DBF column names are used, and work is written before the materials.
				errMessage = curMDB.createDBase( fileName );
				// add work table to mdb
				if ( errMessage == null && lVWork.Items.Count != 0 )
					errMessage = curMDB.addDBaseTable(
						"work",
						this.getWorkColumnNameDBF(),
						this.getDataToDB
						(
							this.m_estWork
						));
				// add material table to DBase
				if ( errMessage == null && lVMat.Items.Count != 0 )
					errMessage = curMDB.addDBaseTable(
						"material",
						this.getMatColumnNameDBF(),
						this.getDataToDB
						(
							this.m_estMat
						));
				// add price table to mdb
				if ( errMessage == null )
					errMessage = curMDB.addDBaseTable
						(
							"price",
							this.getPriceColumnNameDBF(),
							this.getPriceItems()
						);

				if ( errMessage == null )
					curMDB.closeDBase();
			}
			catch ( Exception ex )
			{
				errMessage = ex.Message;
			}

			if ( errMessage != null )
				showErrorMessage( errMessage );
		}
		#endregion

		/// <summary>
		/// ѕодготовка информации про составленную смету попадающей в заказ.
		/// </summary>
		private void prepareOrderSettings( ref object estItems )
		{
			// Entry 2 of the counts is used as the number of items; when it is zero, estItems is
			// set to null.
			int[] itemCount = getEstimateItemCount();
			EstimateWordItem[] items;
			if ( itemCount[2] > 0 )
			{
				items = new EstimateWordItem[itemCount[2]];
				fillEstimateItems( items, itemCount );
			}
			else
				items = null;

			estItems = items;
			// Uses m_CurProductPrice from setTotalPrice, so the totals must be up to date before
			// this is called.
			m_order.Sum = m_CurProductPrice;
			m_order.CurrencyIndication = m_mainCurrency.indication;
		}
		private void prepareMonneySettings()
		{
			// Reads the number-word settings, puts the currency indication and a space into every
			// entry of the first order row, and then writes the settings back together with the
			// hundredths text.
			bool[] isFemale = MoneyWork.getNumGender();
			string[][] curOrder = MoneyWork.getNumOrder();
			for ( int i = 0; i < curOrder[0].Length; i++ )
				curOrder[0][i] = m_mainCurrency.indication + ' ';
			MoneyWork.setHundredthShortString( m_mainCurrency.hundredth );
			MoneyWork.setNumOrder( curOrder, isFemale );
		}
		private double getMonneyValue( double val, int tolerance )
		{
			// Rounds val with drarebex's roundDouble, passing tolerance as its second argument.
			return drarebex.util.Round.roundDouble( val, tolerance );
		}
		private double getRealPrice( double price, double add1, double add2, int tolerance )
		{
			// Equals price*(1+add1)*(1+add2) written out, with fractional rates, e.g. 100 with 0.1
			// and 0.2 gives 132 before rounding.
			double curPrice = price * ( 1 + add1 + add2 + add1 * add2 );
			curPrice = getMonneyValue( curPrice, tolerance );
			return curPrice;
		}
	}
}
