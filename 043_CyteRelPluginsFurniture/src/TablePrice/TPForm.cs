/*
 * Runs a price-list editor over a material bank with three lists: materials, bindings and
 * operations. The constructor loads the bank, builds item groups from it, restores saved settings
 * and fills the lists sorted by path. Double-click or Return opens a floating text box over the
 * price cell, and leaving that box writes the parsed value back to the item. Toolbar actions
 * change the currency, provider, overdraft or comment of the selected rows, export to CSV or
 * Excel, and import CSV. Each edit ORs its result into m_changed; Apply writes the bank and clears
 * that flag, and closing the form asks to save while it is set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using CyteRel.UILibrary;
using fo.util;
using static SupportClass;
using drarebex.ui;
using drarebex.sys;
using fo.material;
using _Office;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.TablePrice
{
	public partial class TPForm : System.Windows.Forms.Form 
	{
		/// <summary>
		/// Current sort key for each list; setImageListToListHeaders resets all three to NAME with
		/// direction None.
		/// </summary>
		private TPSortColumn sortCol_lViewMat;
		private TPSortColumn sortCol_lViewBnd;
		private TPSortColumn sortCol_lViewOp;
		private SortOrder sortDir_lViewMat;
		private SortOrder sortDir_lViewBnd;
		private SortOrder sortDir_lViewOp;
		/// <summary>
		/// Source of every group and list; readData is called on it in init and writeData in
		/// butApply_click.
		/// </summary>
		private MatBankData m_data;
		private TPItemGroup[] m_matGrp;
		private TPItemGroup[] m_bndGrp;
		private TPItemGroup[] m_opGrp;
		/// <summary>
		/// Item whose price the floating editor is editing; null when no edit is pending, so
		/// edtPr_leave then only hides the box.
		/// </summary>
		private TPItem m_editItem;
		/// <summary>
		/// List on the selected tab; tabCtrl_selectedIndexChanged updates it, and most toolbar
		/// handlers act only on it.
		/// </summary>
		private ListView _curListView;
		/// <summary>
		/// Set by ORing the results of the item setters and imports; only butApply_click clears it.
		/// </summary>
		private bool m_changed;

		/// <summary>
		/// The order matters: init sets _curListView before readINI fires the tab handler, and
		/// fillListViews needs the groups that init builds. The column lists are filled last and
		/// are read only by the Excel export.
		/// </summary>
		public TPForm( MatBankData dataBank, bCADEditor ctxt )
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			m_data = dataBank;
			init();
			fillListViews();
            _ctxt = ctxt;
            materialColumns.AddRange(mc);
            bindingColumns.AddRange(bc);
            operationColumns.AddRange(oc);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The base class is disposed before the components container.
            base.Dispose(disposing);
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
		}
        /// <summary>
        /// Appends the read-only marker to the caption when the bank cannot be written.
        /// </summary>
        private void setLanguage()
        {
            string text = foStrings.ID_CAPTION_PRICE_LIST;
            if (!MatBankData.canWrite())
                text += " (" + foStrings.ID_READ_ONLY + ")";

            this.Text = text;
        }

        /// <summary>
        /// Setting SelectedIndex or Checked to the value they already hold raises no event, so both
        /// handlers are called directly to sync _curListView, the buttons and the recalc icon. A
        /// saved index outside the tab range throws, and the catch keeps the current tab.
        /// </summary>
        private void readINI()
		{
			this.Width = TablePriceSettings.Default.TablePriceWidth;
            this.Height = TablePriceSettings.Default.TablePriceHeight;
            try
            {
                tabCtrl.SelectedIndex = TablePriceSettings.Default.SelectedIndex;
                tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
			chkRecalc.Checked  = TablePriceSettings.Default.RecalcPrice;
            RecalcChanged(null, EventArgs.Empty);
		}

		/// <summary>
		/// Stores only size and tab here; RecalcPrice is saved by the Apply and Cancel buttons.
		/// </summary>
		private void writeINI()
		{
            TablePriceSettings.Default.TablePriceWidth = this.Width;
            TablePriceSettings.Default.TablePriceHeight = this.Height;
            TablePriceSettings.Default.SelectedIndex = tabCtrl.SelectedIndex;
            TablePriceSettings.Default.Save();
		}

		/// <summary>
		/// The buttons that change data are disabled when the bank is read-only. updateEnables
		/// later re-checks canWrite for butChangeCur only.
		/// </summary>
		private void init()
		{
            setLanguage();

			m_data.readData();
			lVMat.Columns[0].Width = 24;
			lVBnd.Columns[0].Width = 24;
			lVOp.Columns[0].Width  = 24;
			bool enabled = MatBankData.canWrite();
			butApply.Enabled = enabled;
			butSelWrk.Enabled = enabled;
			butChangeCur.Enabled = enabled;
            butFromCVS.Enabled = enabled;

			m_changed  = false;
			m_editItem = null;
			
            // Must be set before readINI, because the tab handler it triggers dereferences
            // _curListView.
            _curListView = lVMat;

			createItemGroups();
			readINI();
			setImageListToListHeaders();

			// Checking the box when the stored separator is a comma can already fire
			// OnExcelDelimeter; the direct call makes the image and the registry value match the
			// box even when no event fired.
			char  exSep   = drarebex.sys.reg.readExcelSeparatorChar();
			chkExcelDelimeter.Checked = exSep == ',';
			OnExcelDelimeter(null, EventArgs.Empty);

			string thSep  = drarebex.sys.reg.readExcelThousandsSeparator();
			chkExcelSeparator.Checked  = thSep.Length > 0;
			OnThousandsSeparator(null, EventArgs.Empty);

		}

		/// <summary>
		/// Sets no images: it only resets each list's sort state to NAME and None. With that state
		/// the first sortMaterialGroup(1) maps column 1 to PATH, and getSortDirection(NAME, PATH,
		/// None) returns Ascending.
		/// </summary>
		private void setImageListToListHeaders()
		{
			sortCol_lViewMat = TPSortColumn.NAME;
			sortCol_lViewBnd = TPSortColumn.NAME;
			sortCol_lViewOp  = TPSortColumn.NAME;
			sortDir_lViewMat = SortOrder.None;
			sortDir_lViewBnd = SortOrder.None;
			sortDir_lViewOp  = SortOrder.None;
		}

		/// <summary>
		/// The keys match the names given to stateImageList, which each list uses as its
		/// SmallImageList, so header arrows come from the same strip as the row icons.
		/// </summary>
		private void setColumnImage( ListView lv, SortOrder sortType, int column )
		{
			string imgKey = "ArrEmpty";
			if( sortType == SortOrder.Ascending )
				imgKey = "ArrUp";
			else if( sortType == SortOrder.Descending )
				imgKey = "ArrDn";
			lv.Columns[column].ImageKey = imgKey;
		}

		private void createItemGroups()
		{
		  TPGroupCreator crt = new TPGroupCreator( m_data );
		  m_matGrp = crt.getMaterialGroups( 2, 1, 0 );
		  m_bndGrp = crt.getBindingGroups( 2, 1, 0 );
		  m_opGrp  = crt.getOperationGroups( 2, 1 );
		}

	    /// <summary>
	    /// Each sort call also refills its list; the operations call maps column 1 to NAME through
	    /// its +1 shift.
	    /// </summary>
	    private void fillListViews()
		{
			sortMaterialGroup( 1 );
			sortBindingGroup( 1 );
			sortOperationGroup( 1 );
		}

		/// <summary>
		/// Builds minimum column widths: column 0 is fixed at 17 pixels, and every other column
		/// gets its header text width plus 12 pixels of padding.
		/// </summary>
		private int[] createColumnArray( ListView lv, Graphics g )
		{
			Font f;
			f = lv.Font;
			int[] cw;
			cw = new int[ lv.Columns.Count ];
			cw[0] = 17;
			for( int i = 1; i < cw.Length; i++ )
				cw[i] = GraphicsManager.GetTextSize( g, f, lv.Columns[i].Text ).X + 12;
			return cw;
		}

		/// <summary>
		/// Only widens a column, never narrows it: a width of 60 with cw 85 becomes 85, while a
		/// width of 100 stays 100.
		/// </summary>
		private void setColumnWidth( ListView lv, int[] cw )
		{
			for( int i = 0; i < cw.Length; i++ ) 
				if( lv.Columns[i].Width < cw[i] )
					lv.Columns[i].Width = cw[i];
		}

		/// <summary>
		/// Group rows without items return null and add nothing. cw is shared across all groups of
		/// a list, so the widest text in any group sets the width.
		/// </summary>
		private void addGroupToList( TPItemGroup gr, ListView lv, Graphics g,  int[] cw )
		{
			ListViewItem[] te = gr.getListItems();
			if( te == null )
				return;
			Font f = lv.Font;
			for( int j=0; j < te.Length; j++ ) 
			{
				lv.Items.Add( te[j] );
				// SubItems[i] is measured into cw[i+1]; stopping at cw.Length - 1 keeps i+1 in
				// range, and a row with fewer subitems throws into the catch and skips that cell.
				for( int i = 0; i < cw.Length - 1; i++ )
				{
					try 
					{
						int textSize = GraphicsManager.GetTextSize( g, f, te[j].SubItems[i].Text ).X;
						// Padding is added only to non-empty text: 40 pixels becomes 52, while 0
						// stays 0 and never widens a column.
						textSize = (textSize > 0) ? textSize + 12 : textSize;
						if( textSize > cw[i+1] )
							cw[i+1] = textSize;
					}
					catch( Exception e ) 
					{
						e.GetHashCode();
					}
				}
			} 
		}

		/// <summary>
		/// BeginUpdate and EndUpdate hold off repainting while every row is re-added. The Graphics
		/// object is used only for measuring and is disposed before the widths are applied.
		/// </summary>
		private void fillList( ListView lv, TPItemGroup[] gr )
		{
            lv.BeginUpdate();
			lv.Items.Clear();
			Graphics g = lv.CreateGraphics();
			int[] cw = createColumnArray( lv, g );
			for( int i=0;i<gr.Length;i++ )
				addGroupToList( gr[i], lv, g, cw );
			g.Dispose();
			setColumnWidth( lv, cw );
            lv.EndUpdate();
		}

		private void fillMaterialList()
		{
			fillList( lVMat, m_matGrp );
		}

		private void fillBindingList()
		{
			fillList( lVBnd, m_bndGrp );
		}

		private void fillOperationList()
		{
			fillList( lVOp, m_opGrp );
		}

		/// <summary>
		/// Each group sorts on its own, and a group that throws is left unsorted while the rest are
		/// still sorted.
		/// </summary>
		private void sort( TPItemGroup[] gr, TPSortColumn mainCol, SortOrder sortOrder )
		{
			for( int i=0; i < gr.Length; i++ ) 
			{
				try 
				{
					gr[i].sort( mainCol, sortOrder );
				}
				catch( Exception e ) 
				{
						e.GetHashCode();
				}
			}
		}

        /// <summary>
        /// Clears the arrow on the old column, picks the new direction, then sorts and refills.
        /// Clicking PRICE (column 4) gives Ascending, a second click gives Descending, and a third
        /// gives Ascending again. Column 0 makes getSortColumn throw, so the sort state is kept and
        /// the list is only refilled.
        /// </summary>
        private void sortMaterialGroup(int column) 
		{
			this.Cursor = Cursors.WaitCursor;
			try 
			{
				TPSortColumn sc = getSortColumn( column );
				setColumnImage( lVMat, SortOrder.None, getColumnIdx( sortCol_lViewMat ) );
                sortDir_lViewMat = getSortDirection(sortCol_lViewMat, sc, sortDir_lViewMat);
				sortCol_lViewMat = sc;
				setColumnImage( lVMat, sortDir_lViewMat, column );
				sort( m_matGrp, sortCol_lViewMat, sortDir_lViewMat );
			}
			catch( Exception e ) 
			{
				e.GetHashCode();
			}
			fillMaterialList();
			this.Cursor = Cursors.Default;
        }

        private void sortBindingGroup(int column) 
		{
			this.Cursor = Cursors.WaitCursor;
			try 
			{
			    TPSortColumn sc = getSortColumn( column );
				setColumnImage( lVBnd, SortOrder.None, getColumnIdx( sortCol_lViewBnd ) );
                sortDir_lViewBnd = getSortDirection(sortCol_lViewBnd, sc, sortDir_lViewBnd);
				sortCol_lViewBnd = sc;
				setColumnImage( lVBnd, sortDir_lViewBnd, column );
				sort( m_bndGrp, sortCol_lViewBnd, sortDir_lViewBnd );
			}
			catch( Exception e ) 
			{
				e.GetHashCode();
			}
			fillBindingList();
			this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The operations list has one column fewer, so header index column+1 is mapped: column 3
        /// maps to 4 (PRICE), and column 0 maps to PATH. The old arrow goes at getColumnIdx - 1,
        /// clamped at 0, so NAME (2) clears column 1.
        /// </summary>
        private void sortOperationGroup(int column ) 
		{
			this.Cursor = Cursors.WaitCursor;
			try 
			{
				TPSortColumn sc = getSortColumn( column+1 );
				int colIdx = getColumnIdx( sortCol_lViewOp ) - 1;
				setColumnImage( lVOp, SortOrder.None, (colIdx < 0) ? 0 : colIdx );
                sortDir_lViewOp = getSortDirection(sortCol_lViewOp, sc, sortDir_lViewOp);
				sortCol_lViewOp = sc;
				setColumnImage( lVOp, sortDir_lViewOp, column );
				sort( m_opGrp, sortCol_lViewOp, sortDir_lViewOp );

			}
			catch( Exception e ) 
			{
				e.GetHashCode();
			}
			fillOperationList();
			this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Edits only the first selected row, and only when it is a TPListItem whose data allows a
		/// price. An empty selection throws at te[0], and the catch leaves m_editItem null.
		/// </summary>
		private void showPrEdit( ListView lv, int column )
		{
			ListViewItem item;
			try 
			{
				ListViewItem[] te = new ListViewItem[lv.SelectedItems.Count];
				lv.SelectedItems.CopyTo( te, 0 );
				item = te[0];
				if(item is TPListItem)
				{
					m_editItem = ((TPListItem)item).Data;
					if( !m_editItem.canSetPrice() )
						return;
				}
				else
				{
					m_editItem = null;
					return;
				}
			}
			catch( Exception e )
			{
				m_editItem = null;
                e.GetHashCode();
				return;
			}

			int i = item.Index;
			lv.EnsureVisible( i );
			int width = 0;
			// The horizontal offset sums the widths of columns 1 through column-2; for column 5
			// that is columns 1, 2 and 3, added to the label's X.
			for( int j = 1; j < column - 1; j++ )
				width += lv.Columns[j].Width;
			Point p = lv.Location;
			Rectangle rect = lv.GetItemRect( i, ItemBoundsPortion.Label );
			Rectangle visR = lv.DisplayRectangle;
			int colWidth = lv.Columns[column].Width + 1;

			int x = p.X + width + rect.X;
			int y = p.Y;
			// Centres the box on the row: a box 20 pixels high on a 16-pixel row moves up by 2.
			y += rect.Y - (edtPr.Height - rect.Height)/2; 

			// теперь корректируем X и width , если требуется, 
			// чтобы редактор не прокручивался при вводе текста в него 

			if( x < 0 )
			{
				colWidth += x;
				x = p.X + 2;
			}
			else if( x + colWidth > visR.X + visR.Width )
				colWidth = visR.X + visR.Width - x;

			// The cell is fully off-screen, so the edit is cancelled.
			if( colWidth < 0 ) 
			{
				m_editItem = null;
				return;
			}

			string txt;
			try 
			{
				// For the material and binding lists (column 5) this reads SubItems[4]; for
				// operations (column 4) it reads SubItems[3].
				txt = item.SubItems[column - 1].Text;
			}
			catch( Exception e ) 
			{
				e.GetHashCode();
				txt = string.Empty;
			}
			// преобразование координат 
			Point p1 = PointToClient( lv.PointToScreen( p ) );

			edtPr.Width = colWidth;
			edtPr.Location = new Point( x + p1.X - p.X - 2, y + p1.Y - p.Y - 3 );
			edtPr.Text = txt;
			edtPr.SelectAll();
			edtPr.Visible = true;
			edtPr.Focus();
		}
		
		private void addToVector( TPItemGroup[] data, ArrayList storage )
		{
			for( int i = 0; i < data.Length; i++ )
				addToVector( data[i].getExportStrings(), storage );
		}

		private void addToVector( string[][] data, ArrayList storage )
		{
			if( data == null )
				return;
			for( int j = 0; j < data.Length; j++ )
				storage.Add( data[j] );
		}

		/// <summary>
		/// Returns null rather than an empty array when no group has export rows.
		/// </summary>
		private string[][] getStrings( TPItemGroup[] data )
		{
			ArrayList storage = ArrayList.Synchronized( new ArrayList( 100 ) );
			addToVector( data, storage );

			if( storage.Count > 0 ) 
			{
				string[][] csvData = new string[ storage.Count ][];
				storage.CopyTo( csvData );
				return csvData;
			}
			return null;
		}

		/// <summary>
		/// All three groups go into one file, with the material list's column count passed to the
		/// exporter. With no rows the file is still created and left empty. Errors are shown in a
		/// message box, and the file is closed in finally either way.
		/// </summary>
		private void saveCsvFile( string fileName )
		{
			SupportClass.File saveFile = null;
			try 
			{
				saveFile = SupportClass.File.Create( fileName );
				ArrayList storage = ArrayList.Synchronized( new ArrayList( 100 ) );
				addToVector( m_matGrp, storage );
				addToVector( m_bndGrp, storage );
				addToVector( m_opGrp, storage );

				if( storage.Count > 0 ) 
				{
					string[][] csvData = new string[ storage.Count ][];
					storage.CopyTo( csvData );
					Export.exportArrayToCSV( saveFile, csvData, null, lVMat.Columns.Count );
				}
				saveFile.Flush();
			}
			catch( Exception e ) 
			{
				MessageBox.Show(this, e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally 
			{
				if( saveFile != null )
					saveFile.Close();
			}
		}

		/// <summary>
		/// Returns null for any tab other than the three list pages.
		/// </summary>
		private ListView ActiveListView()
		{
			TabPage tabP = tabCtrl.SelectedTab;

			ListView l = null;
			if (tabP == tabPageMat)
			{
				l = lVMat;
			}
			else if (tabP == tabPageBnd)
			{
				l = lVBnd;
			}
			else if (tabP == tabPageOp)
			{
				l = lVOp;
			}
			return l;
		}
		
		/// <summary>
		/// Shows the deselect icon and tooltip when something is selected and the select icon
		/// otherwise, so butSelWrk shows what its next click will do.
		/// </summary>
		private void SelectUpdate()
		{
			ListView l = _curListView;
			bool isSelected = (l != null) && (l.SelectedItems.Count > 0);
			if (isSelected)
			{
				butSelWrk.Image = Properties.Resources.Deselect;
				toolTip.SetToolTip(butSelWrk, Strings.Deselect);
			}
			else
			{
				butSelWrk.Image = Properties.Resources.Select;
				toolTip.SetToolTip(butSelWrk, Strings.Select);
			}
			_curListView.Focus();
		}
		
		private void OnMouseClick(object sender, MouseEventArgs e)
		{
			SelectUpdate();
			updateEnables();
		}

		/// <summary>
		/// Any tab other than materials or bindings falls back to the operation columns.
		/// </summary>
		private List<int> ActiveColumns()
		{
			TabPage tab = tabCtrl.SelectedTab;
			if (tab == tabPageMat)
			{
				return materialColumns;
			}
			if (tab == tabPageBnd)
			{
				return bindingColumns;
			}
			return operationColumns;
		}

		/// <summary>
		/// With a selection, Yes exports only the selected rows; No is turned into OK, which
		/// exports everything; Cancel aborts. Without a selection the choice is only OK or Cancel.
		/// </summary>
		private void setDataToExcel()
		{
			TabPage curTab = tabCtrl.SelectedTab;
			ListView l = _curListView;
			bool isSelected = (l != null) && (l.SelectedItems.Count > 0);
			DialogResult dr = DialogResult.OK;
			if (isSelected)
			{

				dr = MessageBox.Show(this, Strings.ExportSelectedOnly, Strings.ExportToExcel, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.No)
				{
					dr = DialogResult.OK;
				}
			}
			else
			{
				dr = MessageBox.Show(this, Strings.ExportAllItems, Strings.ExportToExcel, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			}
			if (dr == DialogResult.Cancel)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			Excel excel = null;
			try
			{
				excel = new Excel();
				excel.Visible = false;
				excel.NewDocument();
				// Uses the decimal separator stored by the chkExcelDelimeter toggle.
				excel.DecimalSeparator = reg.readExcelSeparatorChar();
				int shCnt = excel.SheetsCount;
				// Ensures at least three sheets, because a full export writes materials, bindings
				// and operations to sheets 1, 2 and 3.
				if (shCnt < 3) excel.AddSheets(3 - shCnt);
				int curSheet = 1;
				if (dr == DialogResult.OK)
				{
					excel.ArrayToWorksheet(curSheet++, getStrings(m_matGrp), tabPageMat.Text, materialColumns);
					excel.ArrayToWorksheet(curSheet++, getStrings(m_bndGrp), tabPageBnd.Text, bindingColumns);
					excel.ArrayToWorksheet(curSheet++, getStrings(m_opGrp), tabPageOp.Text, operationColumns);
				}
				else
				{
					// Selected rows are exported as the text shown in the list, one string per
					// subitem, to sheet 1, which is named after the current tab.
					int itemCount = l.SelectedItems.Count;
					string[][] str = new string[itemCount][];
					for (int i = 0; i < itemCount; i++)
					{
						ListViewItem item = l.SelectedItems[i];
						List<string> sub = new List<string>();
						for (int j = 0; j < item.SubItems.Count; j++)
						{
							sub.Add(item.SubItems[j].Text);
						}
						
						str[i] = sub.ToArray();
					}
					List<int> actuveColumns = ActiveColumns();
					excel.ArrayToWorksheet(curSheet++, str, curTab.Text, actuveColumns);
				}
				// Excel becomes visible only after every sheet is filled; on failure it is closed
				// instead. COM objects are released in finally in both cases.
				excel.Visible = true;
			}
			catch (Exception e)
			{
				if (excel != null)
					excel.Close();
				MessageBox.Show(this, e.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				if (excel != null)
					excel.ReleaseComObjects();
			}
		}

		private int getItemCount( TPItemGroup[] gr )
		{
			int cnt = 0;
			for( int i = 0; i < gr.Length; i++ )
				cnt += gr[i].getItemCount();
			return cnt;
		}

        /// <summary>
        /// Counts are taken before and after the import. A group is re-sorted and refilled only
        /// when it reports changes and its item count differs: materials going from 120 to 122
        /// items is re-sorted, but changed prices with an unchanged count are not.
        /// </summary>
        private void importCSV(string fileName)
		{
			TPImport imp = new TPImport( fileName, m_data.currencyList );
			bool[] changes = new bool[3];

			int[] itemCount = new int[3]{ 
                                        getItemCount( m_matGrp ),
			                        getItemCount( m_bndGrp ),
			                        getItemCount( m_opGrp ) };

	        imp.importData( m_matGrp, m_bndGrp, m_opGrp, changes );
			
            int[] na = new int[3]{ 
                                    getItemCount( m_matGrp ),
				                    getItemCount( m_bndGrp ),
				                    getItemCount( m_opGrp ) };

			if( changes[0] && itemCount[0] != na[0] )
				sortMaterialGroup( getColumnIdx( sortCol_lViewMat ) );

			if( changes[1] && itemCount[1] != na[1] )
				sortBindingGroup( getColumnIdx( sortCol_lViewBnd ) );

			if( changes[2] && itemCount[2] != na[2] )
				sortOperationGroup( getColumnIdx( sortCol_lViewOp ) );

			for( int i = 0; i < changes.Length; i++ )
				m_changed |= changes[i];

		}

		/// <summary>
		/// Answering Yes saves through the Apply handler; answering No discards nothing in memory,
		/// but the changes are not written.
		/// </summary>
		private void checkForModification()
		{
			if(m_changed) 
			{
			    if( MessageBox.Show( this, TPStringConst.DATA_CHANGE, Text, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question ) 
					== DialogResult.Yes )
                    butApply_click( butApply, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Maps a material or binding list column to its sort key; column 0 and anything above 9
		/// throw, which the sort methods catch.
		/// </summary>
		private TPSortColumn getSortColumn( int numInLV )
		{
			switch( numInLV )
			{
				case 1:
					return TPSortColumn.PATH;
				case 2:
					return TPSortColumn.NAME;
				case 3:
					return TPSortColumn.CODE;
				case 4:
					return TPSortColumn.PRICE;
				case 5:
					return TPSortColumn.CURRENCY;
				case 6:
					return TPSortColumn.MES_UNIT;
				case 7:
					return TPSortColumn.PROVIDER;
				case 8:
					return TPSortColumn.COMMENT;
				case 9:
					return TPSortColumn.OVERDRAFT;
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Inverse of getSortColumn; an unmapped key gives 0.
		/// </summary>
		private int getColumnIdx(TPSortColumn column)
		{
			switch( column )
			{
				case TPSortColumn.PATH:
					return 1;
				case TPSortColumn.NAME:
					return 2;
				case TPSortColumn.CODE:
					return 3;
				case TPSortColumn.PRICE:
					return 4;
				case TPSortColumn.CURRENCY:
					return 5;
				case TPSortColumn.MES_UNIT:
					return 6;
				case TPSortColumn.PROVIDER:
					return 7;
				case TPSortColumn.COMMENT:
					return 8;
				case TPSortColumn.OVERDRAFT:
					return 9;
			}
			return 0;
		}

        /// <summary>
        /// Toggles to Descending only when the same column is clicked while Ascending; every other
        /// case, including None and Descending, starts again at Ascending.
        /// </summary>
        private SortOrder getSortDirection(TPSortColumn curCol, TPSortColumn newCol, SortOrder curDir)
		{
			if( (curCol == newCol) && (curDir == SortOrder.Ascending) )
				return SortOrder.Descending;
			else
				return SortOrder.Ascending;
		}
		
        /// <summary>
        /// Applies only to the bank: the lists are not rebuilt, and the recalc choice is saved next
        /// to the data.
        /// </summary>
        private void butApply_click(System.Object source,  System.EventArgs e)
		{
			m_data.writeData();
			m_changed = false;
            TablePriceSettings.Default.RecalcPrice = chkRecalc.Checked;
            TablePriceSettings.Default.Save();
		}
		
        /// <summary>
        /// Close runs OnClosing, which still offers to save unapplied changes.
        /// </summary>
        private void butCancel_click(System.Object source, System.EventArgs e)
		{
            TablePriceSettings.Default.RecalcPrice = chkRecalc.Checked;
            TablePriceSettings.Default.Save();
			Close();
		}

        /// <summary>
        /// Works as a toggle: with a selection it clears it, and without one it selects every
        /// TPListItem row, leaving group rows unselected.
        /// </summary>
        private void butSelWrk_click(System.Object source,  System.EventArgs e)
		{
			ListViewItem[] selitem = new ListViewItem[_curListView.SelectedItems.Count];
			_curListView.SelectedItems.CopyTo( selitem, 0 );
			_curListView.SelectedItems.Clear();
			if( selitem.Length == 0 )
			{
				for( int i = 0; i < _curListView.Items.Count; i++ ) 
				{
					ListViewItem item = _curListView.Items[i];
					if(item is TPListItem)
						item.Selected = true;
				}
			}
			else
			{
				for( int i = 0; i < selitem.Length; i++ ) 
				{
					selitem[i].Selected = false;
				}
			}
			SelectUpdate();
			updateEnables();
			_curListView.Focus();
		}

        private void butChangeCur_click(System.Object source, System.EventArgs e)
		{
			TPCurrencyForm tpCur = new TPCurrencyForm( m_data.currencyList, false );
			Utils.setModalFormLocation(tpCur, this);
			if( tpCur.ShowDialog( this ) == DialogResult.OK ) 
			{
				bool isRecalc = chkRecalc.Checked;
				CurrencyProp cp = tpCur.getSelectedCurrency();
				// The selection is copied first because it is cleared inside the loop; the loop
				// walks the copy, so every originally selected row is still processed. A failing
				// item is skipped without stopping the rest.
				ListViewItem[] selitem = new ListViewItem[ _curListView.SelectedItems.Count ];
				_curListView.SelectedItems.CopyTo( selitem, 0 );
				for( int i = 0; i<selitem.Length; i++ ) 
				{
					if( selitem[i] is TPListItem )
                    {
                        try
                        {
                            m_changed |= ((TPListItem)selitem[i]).Data.setNewCurrency(cp, isRecalc);
                        }
                        catch (Exception) {}
                    }
					_curListView.SelectedItems.Clear();
				}
			}
		}

        /// <summary>
        /// Same pattern as the currency change: the value is applied to each selected TPListItem,
        /// and failing items are skipped.
        /// </summary>
        private void OnOvrdraft(object sender, EventArgs e)
        {
            TPOverdraftForm dlg = new TPOverdraftForm();
            Utils.setModalFormLocation(dlg, this);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                double overdraft = dlg.Overdraft;
                ListViewItem[] selitem = new ListViewItem[_curListView.SelectedItems.Count];
                _curListView.SelectedItems.CopyTo(selitem, 0);
                for (int i = 0; i < selitem.Length; i++)
                {
                    if (selitem[i] is TPListItem)
                    {
                        try
                        {
                            m_changed |= ((TPListItem)selitem[i]).Data.setNewOverdraft(overdraft);
                        }
                        catch (Exception) {}
                    }
                    _curListView.SelectedItems.Clear();
                }
            }
        }

        private void OnComment(object sender, EventArgs e)
        {
            string comment = string.Empty;
            ListViewItem[] selitem = new ListViewItem[_curListView.SelectedItems.Count];
            _curListView.SelectedItems.CopyTo(selitem, 0);
            // The dialog is pre-filled from the first selected row. With nothing selected the
            // handler returns at once.
            if (selitem.Length == 0)
                return;
            if (selitem[0] is TPListItem)
            {
                comment = ((TPListItem)selitem[0]).Data.getComment();
            }
            TPCommentForm dlg = new TPCommentForm();
            Utils.setModalFormLocation(dlg, this);
            dlg.Comment = comment;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                comment = dlg.Comment;
                for (int i = 0; i < selitem.Length; i++)
                {
                    if (selitem[i] is TPListItem)
                    {
                        try
                        {
                            m_changed |= ((TPListItem)selitem[i]).Data.setNewComment(comment);
                        }
                        catch (Exception) {}
                    }
                    _curListView.SelectedItems.Clear();
                }
            }
        }

        /// <summary>
        /// Opens the same dialog over the producer list in provider mode and applies the chosen
        /// provider to each selected TPListItem.
        /// </summary>
        private void butChangeProvider_click(System.Object source, System.EventArgs e)
		{
			TPCurrencyForm tpCur = new TPCurrencyForm( m_data.producerList, true );
            Utils.setModalFormLocation(tpCur, this);

			if( tpCur.ShowDialog( this ) == DialogResult.OK ) 
			{
				ListObject prov = tpCur.getSelectedProvider();
				ListViewItem[] selitem = new ListViewItem[ _curListView.SelectedItems.Count ];
				_curListView.SelectedItems.CopyTo( selitem, 0 );
				for( int i = 0; i<selitem.Length; i++ ) 
				{
					if( selitem[i] is TPListItem )
                    {
                        try
                        {
                            m_changed |= ((TPListItem)selitem[i]).Data.setNewProvider(prov);
                        }
                        catch (Exception) {}
                    }
					_curListView.SelectedItems.Clear();
				}

			}
		}
		
        /// <summary>
        /// Activate returns focus to this form after the file dialog. An empty name cancels the
        /// action.
        /// </summary>
        private void csvSupport(bool load)
        {
            string header = (load) ? foStrings.ID_OPEN_CVS_CAP : foStrings.ID_CSV_SAVE;
            fo.FileSelector fileSel = new fo.FileSelector(string.Empty, string.Empty,
                header, 8, load);
            string fileName = fileSel.SelectFile();
            this.Activate();
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            // The check is case-sensitive, so "prices" becomes "prices.csv" and "prices.CSV"
            // becomes "prices.CSV.csv".
            if (Path.GetExtension(fileName) == null || !Path.GetExtension(fileName).Equals(".csv"))
            {
                fileName += ".csv";
            }
            if (load)
            {
                importCSV(fileName);
            }
            else
            {
                saveCsvFile(fileName);
            }
        }

        private void butToCVS_click(System.Object source, System.EventArgs e)
        {
            csvSupport(false);
		}
		
        private void butFromCVS_click(System.Object source, System.EventArgs e)
        {
            csvSupport(true);
		}
		
        private void butToExcel_click(System.Object source, System.EventArgs e)
		{
			setDataToExcel();
		}

		/// <summary>
		/// KeyPreview lets the form see keys before the list or editor. Return while editing
		/// commits the price and moves the editor to the next row; on the last row the index lookup
		/// throws and editing simply stops.
		/// </summary>
		private void TPForm_keyDown( object source, KeyEventArgs e )
		{
			if( e.KeyData == Keys.Return ) 
			{
				if( edtPr.Visible )
				{
					edtPr_leave( source, e );
					ListViewItem lvItem = m_editItem.getAssociateListItem();
					lvItem.Selected = false;
					try 
					{
						_curListView.Items[lvItem.Index + 1].Selected = true;
						lV_doubleClick( _curListView, e );
					}
					catch( Exception ee ) 
					{
						ee.GetHashCode();
					}
				}
				else
					lV_doubleClick( _curListView, e );
			} 
			// Escape replaces the text and commits through edtPr_leave, which hides the editor;
			// the price changes only if the parser returns a non-negative number for that text.
			if( e.KeyData == Keys.Escape )
			{
				edtPr.Text = "A";
				edtPr_leave( source, e );
			}
		}

		/// <summary>
		/// The box is hidden first so it also closes when no item is pending. NaN and negative
		/// results are ignored and leave the price unchanged.
		/// </summary>
		private void edtPr_leave( object source, System.EventArgs e )
		{
			edtPr.Hide();
			if( m_editItem == null )
				return;

            string tempStr = edtPr.Text.Trim();
            ArithmeticParser ap = new ArithmeticParser();
            double neuePreis = ap.Parse(tempStr);

            if (double.IsNaN(neuePreis) == false && neuePreis >= 0)
            {
                m_changed |= m_editItem.setPrice( neuePreis );
                // The new price can break the current order, so the arrow is cleared and the sort
                // state reset; the next header click on any column then starts at Ascending.
                if (_curListView == lVMat)
                {
                    setColumnImage(lVMat, SortOrder.None, getColumnIdx(sortCol_lViewMat));
                    sortCol_lViewMat = TPSortColumn.NAME;
						sortDir_lViewMat  = SortOrder.None;
                }
                else if (_curListView == lVBnd)
                {
                    setColumnImage(lVBnd, SortOrder.None, getColumnIdx(sortCol_lViewBnd));
                    sortCol_lViewBnd = TPSortColumn.NAME;
						sortDir_lViewBnd  = SortOrder.None;
                }
                else if (_curListView == lVOp)
                {
                    int colIdx = getColumnIdx(sortCol_lViewOp) - 1;
                    setColumnImage(lVOp, SortOrder.None, (colIdx < 0) ? 0 : colIdx);
                    sortCol_lViewOp = TPSortColumn.NAME;
						sortDir_lViewOp  = SortOrder.None;
                }
            }
      		_curListView.Focus();
		}

		/// <summary>
		/// Provider and comment apply to materials and bindings, overdraft only to materials, and
		/// search is hidden on the operations tab. Currency also needs a writable bank.
		/// </summary>
		private void updateEnables()
		{
			bool enabled = _curListView.SelectedItems.Count > 0;
			if (tabCtrl.SelectedTab == tabPageMat)
			{
				btnProvider.Visible = true;
				btnProvider.Enabled = enabled;
				btnOverdaraft.Visible = true;
				btnOverdaraft.Enabled = enabled;
				btnComment.Visible = true;
				btnComment.Enabled = enabled;
				btnSearchMaterial.Visible = true;
			}
			else  if (tabCtrl.SelectedTab == tabPageBnd)
			{
				btnProvider.Visible = true;
				btnProvider.Enabled = enabled;
				btnOverdaraft.Visible = false;
				btnComment.Visible = true;
				btnComment.Enabled = enabled;
				btnSearchMaterial.Visible = true;
			}
			else
			{
				btnProvider.Visible = false;
				btnOverdaraft.Visible = false;
				btnComment.Visible = false;
				btnSearchMaterial.Visible = false;

			}
			butChangeCur.Enabled = enabled && MatBankData.canWrite();
		}

		private void tabCtrl_selectedIndexChanged(object source, System.EventArgs e)
		{
			// Each tab page holds only its list, so Controls[0] is that list.
			_curListView = (ListView)tabCtrl.SelectedTab.Controls[0];
			SelectUpdate();
			updateEnables();
		}

        private void lV_doubleClick(System.Object source, System.EventArgs e)
        {
            ListView lV = (ListView)source;
            // The editor is opened over the price cell: index 4 for operations, index 5 for the
            // other two lists.
            showPrEdit(lV, (lV == lVOp) ? 4 : 5);
		}

        /// <summary>
        /// Dispatches on _curListView rather than the sender; the visible list is always the
        /// current one.
        /// </summary>
        private void lV_columnClick(object source, ColumnClickEventArgs e)
		{
			if( _curListView == lVMat) 
			{
				sortMaterialGroup( e.Column );
			} 
			else 
			{
				if( _curListView == lVBnd) 
				{
					sortBindingGroup( e.Column );
				} 
				else 
				{
					if( _curListView == lVOp) 
						sortOperationGroup( e.Column );
				}
			}
		}

		/// <summary>
		/// Order: offer to save, store size and tab, release the bank lock when it was writable,
		/// then let the base raise Closing.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			checkForModification();
			writeINI();
			if( MatBankData.canWrite() ) 
				MatBankData.unlockBD();
			base.OnClosing( e );
		}

		private void edtPr_enter( object source, System.EventArgs e )
		{
			edtPr.SelectAll();
		}
		
        private void RecalcChanged(object sender, EventArgs e)
        {
            if (chkRecalc.Checked)
            {
                chkRecalc.Image = Properties.Resources.Recalc;
                toolTip.SetToolTip(chkRecalc, Strings.RecalcPrice);
            }
            else
            {
                chkRecalc.Image = Properties.Resources.NotRecalc;
                toolTip.SetToolTip(chkRecalc, Strings.NotRecalcPrice);
            }
        }

		/// <summary>
		/// Does nothing on the operations tab.
		/// </summary>
		private void OnSearchClic(object sender, EventArgs e)
		{
			if (_curListView == lVMat)
			{
				OnSearchMaterial();
				return;
			}
			if (_curListView == lVBnd)
			{
				OnSearchBinding();
				return;
			}
		}
		
		/// <summary>
		/// Adds found rows to the existing selection and scrolls to the last one.
		/// </summary>
		private void OnMarkListItems( List<ListViewItem> find )
		{
			int idx = 0;
			_curListView.BeginUpdate();
			for (int i = 0; i < find.Count; i++)
			{
				ListViewItem item = find[i];
				idx = item.Index;
				item.Selected = true;
			}
			_curListView.EndUpdate();
			_curListView.EnsureVisible(idx);
			SelectUpdate();
			updateEnables();
		}
		
		/// <summary>
		/// The dialog's values are read before it is disposed; unchecked criteria are passed as
		/// empty strings. The empty-list check comes after the dialog here, whereas the binding
		/// search checks first.
		/// </summary>
		private void OnSearchMaterial()
		{
			SearchMaterialForm dlg = new SearchMaterialForm(m_data.producerList);
			
			DialogResult dr = _ctxt.ShowModalForm(dlg);
			if (dr != DialogResult.OK)
			{
				return;
			}
			bool useName = dlg.chkName.Checked;
			bool useCode = dlg.chkCode.Checked;
			bool useProduser = dlg.chkProduser.Checked;

			string name = useName ? dlg.edtName.Text : string.Empty;
			string code = useCode ? dlg.edtCode.Text : string.Empty;
			string pruduser = useProduser ? dlg.cmbProduser.Text : string.Empty;
			
			dlg.Dispose();
			dlg = null;
			
			if(_curListView.Items.Count == 0) return;
			SearchInList fm = new SearchInList();			
			List<ListViewItem> find = fm.tryFind(lVMat, name, code, pruduser);
			if (find.Count > 0)
			{
				OnMarkListItems(find);
				return;
			}
			MessageBox.Show(foStrings.ID_nothing_found);
		}
		
		private void OnSearchBinding()
		{
			if(_curListView.Items.Count == 0) return;
			SearchBindinglForm dlg = new SearchBindinglForm(m_data.producerList);
			
			DialogResult dr = _ctxt.ShowModalForm(dlg);
			if (dr != DialogResult.OK)
			{
				return;
			}
			bool useName = dlg.chkName.Checked;
			bool useCode = dlg.chkCode.Checked;
			bool useProduser = dlg.chkProduser.Checked;

			string name = useName ? dlg.edtName.Text : string.Empty;
			string code = useCode ? dlg.edtCode.Text : string.Empty;
			string pruduser = useProduser ? dlg.cmbProduser.Text : string.Empty;
			
			dlg.Dispose();
			dlg = null;
			SearchInList fm = new SearchInList();			
			List<ListViewItem> find = fm.tryFind(lVBnd, name, code, pruduser);
			if (find.Count > 0)
			{
				OnMarkListItems(find);
				return;
			}
			MessageBox.Show(foStrings.ID_nothing_found);
		}

		/// <summary>
		/// Every toggle writes the separator to the registry, where init and the Excel export read
		/// it back.
		/// </summary>
		private void OnExcelDelimeter(object sender, EventArgs e)
		{
			bool state = chkExcelDelimeter.Checked;
			chkExcelDelimeter.Image = state ? Properties.Resources.DelimeterComma : Properties.Resources.DelimeterDot;
			char delimeter = state ? ',' : '.';
			reg.writeExcelSeparatorChar(delimeter);			
		}
		
		/// <summary>
		/// A checked box stores a single space as the thousands separator, an unchecked one an
		/// empty string; init reads any non-empty value as checked.
		/// </summary>
		private void OnThousandsSeparator(object sender, EventArgs e)
		{
			bool state = chkExcelSeparator.Checked;			
			chkExcelSeparator.Image = state ? Properties.Resources.ThousandsSeparator : Properties.Resources.ThousandsSeparatorNo;
			string sep = string.Empty;
			if (state)
			{
				sep += " ";
			}
			reg.writeExcelThousandsSeparator(sep);
		}
	}
}
