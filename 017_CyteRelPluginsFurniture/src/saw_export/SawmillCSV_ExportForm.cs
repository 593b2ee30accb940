/*
 * Collects simple, figured and bent boards from the bCAD editor, groups them into ExportBoard
 * entries, and lists the materials they use in a checkable list view; Export writes one CSV file
 * per checked material into the chosen folder. The constructor builds the controls and loads the
 * material tree, then init restores the saved options, gathers the boards and fills the list.
 * Every option change rebuilds the list through setExportItems, which refreshes _curBoards and
 * _materialList from _expBoards and keeps the row check marks by position. On export, each
 * material's boards become rows built by createReportRow and filtered by visible, then written by
 * writeExportFile. Checkbox states are saved on close; the folder is saved as soon as it is
 * picked.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.ExportData;
using CyteRel.Plugins.Furniture.ExportData.Properties;

namespace CyteRel.Plugins.Furniture.saw_export
{
	public class SawmillCSV_ExportForm : System.Windows.Forms.Form
	{		
        /// <summary>
        /// The three public type codes are passed to the constructor and decide in getGUID_Obj
        /// whether all objects, only visible ones or only selected ones are read.
        /// </summary>
        public const string APP_NAME = "SawmillCSV_Export";
        private const string EXPORT_FILE_NAME = "sawmill_export.txt";
		public const int ALL_OBJECTS	= 1 ;
		public const int SEL_OBJECTS	= 2 ;
		public const int VIS_OBJECTS	= 3 ;
        /// <summary>
        /// Editor context handed to every board object built in the create*BoardItems methods.
        /// </summary>
        private CyteRel.bCAD4.bCADEditor m_ctxt;

        /// <summary>
        /// Board groups found in the drawing, or null when none were found; getErrorMessage and
        /// setExportItems both test for null.
        /// </summary>
        private List<ExportBoard>  _expBoards = null;

		[System.Reflection.Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lblFilesDirCap;
        private System.Windows.Forms.Button butFilesDir;
        private System.Windows.Forms.Label lblFilesDir;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip toolTip;
        [System.Reflection.Obfuscation(Exclude=true)]
		internal bCAD_Controls.BreakLine breakLine;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ListView lVMaterials;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ColumnHeader colNum;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ColumnHeader colName;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ColumnHeader colCount;
        [System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chkPlaneMat;
        [System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chkCoreMat;
        [System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox grBoxParam;
        private System.Windows.Forms.CheckBox chkMatPath;

		private string m_sawAppString = string.Empty;
        /// <summary>
        /// Target folder. When it is picked in OnSelectFolder it ends with a backslash, because
        /// OnExport appends file names to it directly.
        /// </summary>
        private string _filesDir = string.Empty;
        /// <summary>
        /// The part of _expBoards chosen by the core and plane checkboxes, rebuilt by every
        /// setExportItems call.
        /// </summary>
        private List<ExportBoard>  _curBoards;
        /// <summary>
        /// The material rows shown in lVMaterials, in the same order; createMaterials clears and
        /// refills it.
        /// </summary>
        private MaterialList _materialList = new MaterialList();

        private System.Windows.Forms.Button btnSettings;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// The order matters: the controls must exist before init reads and sets them, and the
        /// material tree must be loaded before init, because createMaterials passes it to
        /// findMaterials.
        /// </summary>
        public SawmillCSV_ExportForm ( CyteRel.bCAD4.bCADEditor ctxt , int type )
		{
			InitializeComponent ( );
			m_ctxt = ctxt;
            _expBoards = null;

			setLanguage ( );

            initMaterialData();

            init ( type );
		}

        /// <summary>
        /// Material tree filled from the data bank; createMaterials uses it to resolve each board's
        /// materials.
        /// </summary>
        private fo.material.MatTreeNode m_materialTree;
        /// <summary>
        /// readMaterialData also fills five category lists, but only m_materialTree is kept after
        /// this method returns.
        /// </summary>
        private void initMaterialData()
        {
            string DataBankRootPath = drarebex.sys.baseDir.getDataBankDir() + "material\\";

            fo.material.ListMat listBoardMats = new fo.material.ListMat();
            fo.material.ListMat listEdgeMats = new fo.material.ListMat();
            fo.material.ListMat listDecorMats = new fo.material.ListMat();
            fo.material.ListMat listTextureMats = new fo.material.ListMat();
            fo.material.ListMat listOtherMats = new fo.material.ListMat();

            m_materialTree = fo.material.MaterialUtil.initMaterialTreeNode();
            fo.material.ReadWriteMaterial.readMaterialData(DataBankRootPath, listBoardMats, listEdgeMats, listDecorMats, listTextureMats, listOtherMats, m_materialTree);
        }

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
      
        /// <summary>
        /// Returns the resource text for "no boards" when the drawing gave no boards to export, and
        /// null otherwise.
        /// </summary>
        public virtual string getErrorMessage()
        {
            if ( _expBoards == null )
            {
                return NO_BOARDS;
            }

            return null;
        }

        public virtual string getAppName()
        {
            return Text;
        }

        //============================================================================================
        //
        private void setLanguage()
		{
		}

        //============================================================================================
        //
        private bool OnExportEnable ( )
        {
            // Export is enabled only when at least one material row exists and the folder is set
            // and exists; for example, three rows and a deleted folder give false.
            bool enableMat = _materialList._materialList.Count > 0;
            bool enablePath = (!( String.IsNullOrEmpty(_filesDir) ) && System.IO.Directory.Exists(_filesDir));
            return ( ( enableMat ) ? ( enablePath ) : ( false ) );
        }

        /// <summary>
        /// Message texts are read from the string resources once, when the class is first used.
        /// </summary>
        private static string NO_BOARDS = Strings.ID_NO_BOARDS;
        private static string NO_SEL_ITEMS = Strings.ID_NO_SEL_ITEMS;
        private static string NO_SEL_FOLDER = Strings.ID_NO_SEL_ITEMS;

        //============================================================================================
        //
        private void init ( int type )
        {
            // Setting these checkboxes can raise CheckedChanged, which calls setExportItems; that
            // call returns at once because _expBoards is still null at this point.
            chkCoreMat.Checked = ExportDataSettings.Default.CSV_CoreMaterials;
            chkPlaneMat.Checked = ExportDataSettings.Default.CSV_PlaneMaterials;
            chkMatPath.Checked = ExportDataSettings.Default.CSVfullPath;
            _filesDir = ExportDataSettings.Default.CSVfileDir;
            // A saved folder that no longer exists is cleared, so the label shows nothing and
            // Export stays disabled until a new folder is picked.
            if ( !( System.IO.Directory.Exists(_filesDir) ) )
            {
                _filesDir = string.Empty;
            }
            lblFilesDir.Text = _filesDir;

            // Boards must be collected before the two calls below, which build the material list
            // from them.
            createExportBoards ( type );

            // Builds the material list for the restored checkbox states; OnFullName then sets the
            // path icon and rebuilds the list once more.
            MaterialsCheckedChanged ( null , System.EventArgs.Empty );
            OnFullName(null, System.EventArgs.Empty);

            btnExport.Enabled = OnExportEnable();
        }

        //============================================================================================
        //
        private void writeData ( )
        {
            // Only the three checkbox states are saved here; the folder is saved in OnSelectFolder
            // when it is picked.
            ExportDataSettings.Default.CSV_CoreMaterials = chkCoreMat.Checked;
            ExportDataSettings.Default.CSV_PlaneMaterials = chkPlaneMat.Checked;
            ExportDataSettings.Default.CSVfullPath = chkMatPath.Checked;
			ExportDataSettings.Default.Save();
        }

        //============================================================================================
        //
        private int[] getGUID_Obj ( int type , Guid guid )
        {
            // A type other than the three constants leaves id null. An empty result is also turned
            // into null, so callers only have to test for null.
            int[] id = null;

            switch ( type )
            {
            case ALL_OBJECTS :  id = CyteRel.bCAD4.bCAD.getAllObjects ( false , guid ); break;
            case VIS_OBJECTS :  id = CyteRel.bCAD4.bCAD.getAllObjects ( true  , guid ); break;
            case SEL_OBJECTS :  id = CyteRel.bCAD4.bCAD.getSelectedObjects ( guid ); break;
            }

            if ( id != null && id.Length == 0 ) return null;

            return id;
        }

        //============================================================================================
        //
        private ExportBoard [] createExportItems ( fo.BoardObject [] board )
        {
            // Each board is offered to the existing groups in order, and the first group whose
            // addBoard accepts it absorbs it. Otherwise a new group is started with
            // ExportBoard.init. For boards A, B and C, where B is accepted by A's group, two
            // groups result. A board for which init returns null is dropped.
            List<ExportBoard> items = new List<ExportBoard>();

            for ( int i = 0 ; i < board.Length ; i++ )
            {
                bool added = false;
                for ( int j = 0 ; j < items.Count ; j++ )
                {
                    if ( items[j].addBoard(board[i]) )
                    {
                        added = true;
                        break;
                    }
                }
                if ( !(added) )
                {
                    ExportBoard expBoard = ExportBoard.init ( board[i] );
                    if ( expBoard != null )
                    {
                        items.Add ( expBoard );
                    }
                }
            }

            if ( items.Count == 0 ) return null;

            return items.ToArray ( );
        }

        //============================================================================================    
        //
        private ExportBoard [] createSmpBoardItems ( int [] id )
        {
            // Ids whose object cannot be read by fromBCAD are skipped. Null is returned when
            // nothing could be read, as well as for null input.
            if ( id == null ) return null;
            
            List<fo.SmpBoard> temp = new List<fo.SmpBoard>();
            for ( int i = 0 ; i < id.Length ; i++ )
            {
                fo.SmpBoard board = new fo.SmpBoard ( m_ctxt );
                if ( board.fromBCAD(id[i]) ) temp.Add(board);
            }
            if ( temp.Count == 0 ) return null;

            fo.SmpBoard[] boards = temp.ToArray ( );

            return createExportItems ( boards );
        }

        //============================================================================================
        //
        private ExportBoard [] createFigBoardItems ( int [] id )
        {
            // Same steps as createSmpBoardItems, for figured boards.
            if ( id == null ) return null;
            
            List<fo.FigBoard> temp = new List<fo.FigBoard>();
            for ( int i = 0 ; i < id.Length ; i++ )
            {
                fo.FigBoard board = new fo.FigBoard ( m_ctxt );
                if ( board.fromBCAD(id[i]) ) temp.Add(board);
            }
            if ( temp.Count == 0 ) return null;

            fo.FigBoard[] boards = temp.ToArray ( );

            return createExportItems ( boards );
        }

        //============================================================================================    
        //
        private ExportBoard [] createBentBoardItems ( int [] id )
        {
            // Same steps as createSmpBoardItems, for bent boards.
            if ( id == null ) return null;
            
            List<fo.BentBoard> temp = new List<fo.BentBoard>();
            for ( int i = 0 ; i < id.Length ; i++ )
            {
                fo.BentBoard board = new fo.BentBoard ( m_ctxt );
                if ( board.fromBCAD(id[i]) ) temp.Add(board);
            }
            if ( temp.Count == 0 ) return null;

            fo.BentBoard[] boards = temp.ToArray ( );

            return createExportItems ( boards );
        }

        //============================================================================================    
        //
        private void createExportBoards ( int type )
        {
            // Each board kind is queried with its own GUID; the order here (simple, figured, bent)
            // sets the order of groups in _expBoards.
            int [] smpIDs = getGUID_Obj(type, drarebex.sys.StdGuids.SimpleBoardGuid);
            int [] figIDs = getGUID_Obj(type, drarebex.sys.StdGuids.FiguredBoardGuid);
            int [] bentIDs = getGUID_Obj(type, drarebex.sys.StdGuids.BentBoardGuid);

            ExportBoard [] smpItems = createSmpBoardItems ( smpIDs );
            ExportBoard [] figItems = createFigBoardItems ( figIDs );
            ExportBoard [] bentItems = createBentBoardItems ( bentIDs );

            List<ExportBoard> temp = new List<ExportBoard>();
            if ( smpItems != null ) temp.AddRange ( smpItems );
            if ( figItems != null ) temp.AddRange ( figItems );
            if ( bentItems != null ) temp.AddRange ( bentItems );

            // Null rather than an empty list when no kind produced groups, which getErrorMessage
            // reports.
            _expBoards = ( temp.Count > 0 ) ? temp : null; 
        }

        //============================================================================================    
        //
        private List<ExportBoard> getExportItems ( )
        {
            // With core checked, every group is taken. With only plane checked, only groups that
            // have a plane material are taken. With neither checked, the list is empty. Requires
            // _expBoards to be non-null, which setExportItems checks.
            List<ExportBoard> items = new List<ExportBoard>();
            
            if ( chkCoreMat.Checked )
            {
                items.AddRange ( _expBoards );
            } 
            else if ( chkPlaneMat.Checked )
            {
                for ( int i = 0 ; i < _expBoards.Count ; i++ )
                {
                    if ( _expBoards[i].havePlaneMaterial )
                    {
                        items.Add ( _expBoards[i] );
                    }
                }
            }

            return items;
        }

        //============================================================================================    
        //
        private bool exportedMaterial ( fo.Material material )
        {
            // Returns true only when the material carries a property record whose measure equals
            // 2; null material or null properties give false. The cast requires the material to be
            // a FurObjectMat.
            if ( material == null ) return false;

            fo.material.MaterialProp matProp = ((fo.FurObjectMat)material).m_matProp;
            if ( matProp == null ) return false;

            if ( matProp.measure == 2 ) return true;

            return ( false );
        }

        //============================================================================================    
        //
        private void createMaterials ( )
        {
            // Clearing first makes every call a full rebuild, so rows for materials that are no
            // longer selected disappear.
            _materialList._materialList.Clear();

            if ( _curBoards == null ) return;

            bool planeMat = chkPlaneMat.Checked;

            for ( int i = 0 ; i < _curBoards.Count ; i++ )
            {
                ExportBoard board = _curBoards[i];
                // Resolves the board's core, face and back materials against the tree before they
                // are read below.
                board.findMaterials ( m_materialTree );

                if ( chkCoreMat.Checked )
                {
                    // The core material is always added when core is checked. The face and back
                    // materials are added only if exportedMaterial accepts them, each with its own
                    // numeric tag (1, 2 or 4).
                    MaterialItem item = new MaterialItem ( board.m_coreMat , 1 );
                    item.addBoard ( board , planeMat );
                    _materialList.addItem ( item );
                }

                if ( planeMat )
                {
                    if ( exportedMaterial( board.m_faceMat ) )
                    {
                        MaterialItem item = new MaterialItem ( board.m_faceMat , 2 );
                        item.addBoard ( board , planeMat );
                        _materialList.addItem ( item );
                    }

                    if ( exportedMaterial( board.m_backMat ) )
                    {
                        MaterialItem item = new MaterialItem ( board.m_backMat , 4 );
                        item.addBoard ( board , planeMat );
                        _materialList.addItem ( item );
                    }
                }
            }
        }

        //===========================================================================================
        //
        private string patchString ( string str )
        {
            // Replaces characters that cannot appear in file names, or that would break the CSV,
            // one by one; for example "MDF 16*2/3" becomes "MDF 16x2_3".
            string patched = str.Replace ( "*" , "x" );
                   patched = patched.Replace ( "," , "_" );
                   patched = patched.Replace ( "/" , "_" );
                   patched = patched.Replace ( "\\" , "_" );
                   patched = patched.Replace ( "№" , "#" );
                   patched = patched.Replace ( ">" , "_" );
                   patched = patched.Replace ( "<" , "_" );
                   patched = patched.Replace ( "|" , "_" );
            return ( patched );
        }

        //============================================================================================    
        //
        private string fullName ( fo.Material material , string separator )
        {
            // Joins the path segments and the material name with the separator, then cleans the
            // result with patchString. For path ["Boards","MDF"], name "White" and separator "\\",
            // the result is "Boards\MDF\White", and patchString turns it into "Boards_MDF_White".
            // A null path gives just the name.
            string fullName = string.Empty;

            string[] path = ((fo.FurObjectMat)material).m_path;
            for ( int i = 0 ; path != null && i < path.Length ; i++ )
            {
                if ( fullName.Length > 0 ) 
                    fullName += separator;

                fullName += path[i];
            }
            if ( fullName.Length > 0 ) 
                    fullName += separator;

            fullName += material.m_name;

            return ( patchString(fullName) );
        }

        //============================================================================================    
        //
        private void setExportItems ( )
        {
            // Does nothing until boards exist; this also keeps the early CheckedChanged calls
            // during init harmless.
            if ( _expBoards == null ) return;

            _curBoards = getExportItems ( );

            createMaterials ( );

            List<MaterialItem> items  = _materialList._materialList;

            int count = items.Count;
            bool[] checkedItems = null;

            // Check marks are kept by row position, not by material. If the old list had 3 rows
            // with row 2 unchecked and the rebuild gives 4 rows, rows 1, 3 and 4 come back checked
            // and row 2 unchecked.
            if ( lVMaterials.Items.Count > 0 )
            {
                checkedItems = new bool[ Math.Min ( count , lVMaterials.Items.Count ) ];

                for ( int i = 0 ; i < checkedItems.Length ; i++ )
                {
                    System.Windows.Forms.ListViewItem li = lVMaterials.Items[i];
                    checkedItems[i] = li.Checked;
                }
            }

            // Suspends redrawing while the rows are replaced.
            lVMaterials.BeginUpdate();

            lVMaterials.Items.Clear();

            for ( int i = 0 ; i < items.Count ; i++ )
            {
                MaterialItem item = items[i];

                string texName = item._material.m_name;

                // The full path name is used only when the option is on and the material has a
                // path; otherwise the plain name is shown.
                if ( chkMatPath.Checked &&
                     ((fo.FurObjectMat)item._material).m_path != null )
                {
                    texName = fullName ( item._material , "\\" );
                }

                // The row is built as name and board count; the position number is then inserted
                // in front, so the columns match colNum, colName and colCount.
                System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem(new string[] {texName, item._boardID.Count.ToString()});
                    li.SubItems.Insert(0, new System.Windows.Forms.ListViewItem.ListViewSubItem(li, (i+1).ToString()));
                    // The Tag links the row to its MaterialItem, which getSelectedExportItems and
                    // OnSelect read back.
                    li.Tag = items[i];

                    bool haveProp = item._material.HaveMaterialProp; 
                    if ( !(haveProp) )
                    {
                        // Materials without a property record get the warning background color
                        // from the settings.
                        li.BackColor = ExportDataSettings.Default.CSV_IncorrectMaterialColor;
                    }

				lVMaterials.Items.Add ( li );

                // The check state is set after Add. Rows beyond the saved states, or all rows on
                // the first fill, default to checked.
                li.Checked = ( checkedItems != null && i < checkedItems.Length ) ? checkedItems[i] : true;
			}

            lVMaterials.EndUpdate();
		}

        //============================================================================================    
        //
        private List<MaterialItem> getSelectedExportItems ( )
        {
            // Returns the checked rows' materials in list order. It returns an empty list, never
            // null, so OnExport can test Count directly.
            List<MaterialItem> result = new List<MaterialItem>();

            List<MaterialItem> items  = _materialList._materialList;
            if ( items == null || items.Count == 0 ) return result;

            for ( int i = 0 ; i < lVMaterials.Items.Count ; i++ )
            {
                System.Windows.Forms.ListViewItem li = lVMaterials.Items[i];

                if ( li.Checked )
                {
                    MaterialItem item = li.Tag as MaterialItem;
                    if ( item != null )
                    {
                        result.Add ( item );
                    }
                }
            }

            return result;
        }

        //============================================================================================    
        //
        private string edgeSymbol ( fo.Edge edge )
        {
            // Chooses a setting by edge thickness and writes it plus one. For example, thickness
            // 0.8 falls in the second band and gives CSV_Edge1+1, and anything above 1.5 uses
            // CSV_Edge2. A missing edge or edge material gives an empty field.
            if ( edge == null ) return ( "" );

            fo.Material edgeMaterial = edge._material;
            if ( edgeMaterial == null ) return ( "" );

            if ( edgeMaterial.m_thickness <= 0.5 ) 
                return ( (ExportDataSettings.Default.CSV_Edge05+1).ToString() );
            else if ( edgeMaterial.m_thickness <= 1.0 ) 
                return ( (ExportDataSettings.Default.CSV_Edge1+1).ToString() );
            else if ( edgeMaterial.m_thickness <= 1.5 ) 
                return ( (ExportDataSettings.Default.CSV_Edge15+1).ToString() );

            return ( (ExportDataSettings.Default.CSV_Edge2+1).ToString() );
        }
        
        //============================================================================================    
        //
        private bool needRotateGabaritValue ( fo.BoardObject board )
        {
            // A texture angle that is NaN, or whose absolute value is within tolerance of zero,
            // means no swap; any other angle, such as 90 or 45, makes the report swap the A and B
            // sides.
            double angle = board.TextureAngle;
            if ( double.IsNaN(angle) || (Math.Abs(angle) - (0.0) <  fo.FurnitureObject.tolerance ))
            {
                return false;
            }

            return true;
        }

        //============================================================================================    
        //
        private bool isTextured ( fo.BoardObject board )
        {
            // NaN is taken as "no texture direction"; any real angle, zero included, counts as
            // textured.
            double angle = board.TextureAngle;
            if ( double.IsNaN(angle) )
            {
                return ( false );
            }

            return ( true );
        }

        //============================================================================================    
        //
        private int piece ( fo.BoardObject board , bool along , bool rotate )
        {
            // Counts the edges with a material on the two sides that add to the requested
            // dimension; rotation swaps which pair is counted. For example, along with no rotation
            // and both left and right edges present gives 2; the result is always 0, 1 or 2.
            int pieceCount = 0;

            if ( along )
            {
                if ( rotate )
                {
                    if ( board.TopEdge != null && 
                         board.TopEdge._material != null ) 
                         pieceCount += 1;

                    if ( board.BottomEdge != null && 
                         board.BottomEdge._material != null )
                         pieceCount += 1;
                }
                else
                {
                    if ( board.LeftEdge != null && 
                         board.LeftEdge._material != null ) 
                         pieceCount += 1;

                    if ( board.RightEdge != null && 
                         board.RightEdge._material != null )
                         pieceCount += 1;
                }
            }
            else
            {
                if ( rotate )
                {
                    if ( board.LeftEdge != null && 
                         board.LeftEdge._material != null ) 
                         pieceCount += 1;

                    if ( board.RightEdge != null && 
                         board.RightEdge._material != null )
                         pieceCount += 1;
                }
                else
                {
                    if ( board.TopEdge != null && 
                         board.TopEdge._material != null ) 
                         pieceCount += 1;

                    if ( board.BottomEdge != null && 
                         board.BottomEdge._material != null )
                         pieceCount += 1;
                }
            }

            return ( pieceCount );
        }

        //============================================================================================    
        //
        private string [] createReportRow ( ExportBoard expBoard , ParamFormData data , fo.Material material , char delim , double jointing )
        {
            // Fills a 16-slot row at the column indices given by ParamFormData; slots that no
            // index points to stay null.
            fo.BoardObject board = expBoard._board;

            bool rotateGab = needRotateGabaritValue ( board );

            int GAB_A = data.korpDimIndexA;
            int GAB_B = data.korpDimIndexB;

            int CORE_A = data.korpDimCoreIndexA;
            int CORE_B = data.korpDimCoreIndexB;

            fo.FurnitureObjectData core = board.getData();

            // When the texture is rotated, the core sides are swapped so that A and B follow the
            // texture direction.
            double coreA = ( rotateGab ) ? ( core.b_core ) : ( core.a_core );
            double coreB = ( rotateGab ) ? ( core.a_core ) : ( core.b_core );

            int    count = expBoard._objID.Count;

            string [] row = new string[16];
            row [ data.korpNameIndex ] = expBoard.BoardName;
            row [ data.korpCodeIndex ] = expBoard.BoardCode;

            // Each edged side adds one jointing allowance; core 600 with two edged sides and
            // jointing 1 gives 602.
            double sizeA = ( coreA + piece(board,true,rotateGab) * jointing );
            double sizeB = ( coreB + piece(board,false,rotateGab) * jointing );

            // Rounded to one decimal, using the given separator character.
            row [ GAB_A ] = drarebex.util.Round.round ( sizeA , 1 , delim , true );
            row [ GAB_B ] = drarebex.util.Round.round ( sizeB , 1 , delim , true );

            row [ CORE_A ] = drarebex.util.Round.round ( coreA , 1 , delim , true );
            row [ CORE_B ] = drarebex.util.Round.round ( coreB , 1 , delim , true );
            row [ data.korpCountIndex ] = count.ToString();
            
            row [ data.korpDimTIndex ] = drarebex.util.Round.round(board.Thickness, 1, delim, true);

            // When culcSquare returns 0, the area falls back to the real A times B. The result is
            // then scaled by 0.000001, so 600 x 400 = 240000 becomes 0.240 with three decimals.
            double squareInMeter = board.culcSquare();
            if ( squareInMeter == 0 )
            {
                squareInMeter = board.RealSizeA * board.RealSizeB;
            }

            squareInMeter *= ( 0.000001 );
            row[ data.korpSquareIndex ] = drarebex.util.Round.round(squareInMeter, 3, delim, true);

            // The edge columns are remapped under rotation in the same way as the sides, so each
            // edge stays next to its rotated dimension.
            row [ data.korpEdgeBottomIndex ] = edgeSymbol ( ( rotateGab ) ? ( board.RightEdge ) : ( board.BottomEdge ) );
            row [ data.korpEdgeTopIndex ] = edgeSymbol ( ( rotateGab ) ? ( board.LeftEdge ) : ( board.TopEdge ) );
            row [ data.korpEdgeLeftIndex ] = edgeSymbol ( ( rotateGab ) ? ( board.BottomEdge ) : ( board.LeftEdge ) );
            row [ data.korpEdgeRightIndex ] = edgeSymbol ( ( rotateGab ) ? ( board.TopEdge ) : ( board.RightEdge ) );

            string matStr = string.Empty;

            // With properties, the material column is a_b_t joined by underscores; otherwise it is
            // the material name.
            bool haveProps = material.HaveMaterialProp;
            if ( haveProps )
            {
                matStr = ((fo.FurObjectMat)material).m_matProp._a + "_" + ((fo.FurObjectMat)material).m_matProp._b + "_" + ((fo.FurObjectMat)material).m_matProp._t;
            }
            else
            {
                matStr = material.m_name;
            }
            
            row [ data.korpMaterialIndex ] = matStr;

            row [ data.korpCommentIndex ] = board.Comment;

            bool textured = isTextured ( board );
            row[data.korpTextureIndex] = ( ( textured ) ? ( "1" ) : ( "0" ) );

            return row;
        }

        //============================================================================================    
        //
        private bool visible ( int index , ParamFormData saveParam )
        {
            // Maps a column index to its on/off flag; the first matching index wins, and an index
            // that matches nothing is hidden.
            if ( index == saveParam.korpNameIndex ) return saveParam.korpName;
            if ( index == saveParam.korpCodeIndex ) return saveParam.korpCode;
            if ( index == saveParam.korpDimIndexA ) return saveParam.korpDimA;
            if ( index == saveParam.korpDimIndexB ) return saveParam.korpDimB;
            if ( index == saveParam.korpDimTIndex ) return saveParam.korpDimT;
            if ( index == saveParam.korpDimCoreIndexA ) return saveParam.korpDimCoreA;
            if ( index == saveParam.korpDimCoreIndexB ) return saveParam.korpDimCoreB;
            if ( index == saveParam.korpSquareIndex ) return saveParam.korpSquare;
            if ( index == saveParam.korpEdgeLeftIndex ) return saveParam.korpEdgeLeft;
            if ( index == saveParam.korpEdgeRightIndex ) return saveParam.korpEdgeRight;
            if ( index == saveParam.korpEdgeTopIndex ) return saveParam.korpEdgeTop;
            if ( index == saveParam.korpEdgeBottomIndex ) return saveParam.korpEdgeBottom;
            if ( index == saveParam.korpCountIndex ) return saveParam.korpCount;
            if ( index == saveParam.korpCommentIndex ) return saveParam.korpComment;
            if ( index == saveParam.korpMaterialIndex ) return saveParam.korpMaterial;
            if ( index == saveParam.korpTextureIndex ) return saveParam.korpTexture;

            return ( false );
        }

        //============================================================================================    
        //
        private string Delimeter ( )
        {
            // Setting 0 gives tab, 1 gives comma, and any other value gives semicolon.
            int itemIndex = ExportDataSettings.Default.CSV_Delimeter;
            if ( itemIndex == 0 ) return ( "\t" );
            if ( itemIndex == 1 ) return ( "," );

            return ( ";" );
        }

        //============================================================================================    
        //
        private bool writeExportFile ( string fileName , MaterialItem exportItem )
        {
            // Two separators are used: delim is the character passed to rounding for numbers,
            // while seporator divides the fields of a row.
            double jointing = ExportDataSettings.Default.CSV_joint;
            char delim = drarebex.sys.reg.readExcelSeparatorChar ( );
            string seporator = this.Delimeter();

            try
            {
                SupportClass.File file = SupportClass.File.Create(fileName);

                bool quotes = ExportDataSettings.Default.CSV_Quoters;
                bool number = ExportDataSettings.Default.CSV_Number;
                // A new ParamFormData supplies the column positions and visibility flags used for
                // every row of this file.
                ParamFormData data = new ParamFormData();

                for ( int i = 0 ; i < exportItem._boardList.Count ; i++ )
                {
                    ExportBoard expBoard = exportItem._boardList[i];

                    string [] srcData = createReportRow ( expBoard , data , exportItem._material , delim , jointing );
                    List<string> destData = new List<string>();

                    // Only visible columns are copied, in index order, so hidden columns leave no
                    // empty fields.
                    for ( int j = 0 ; j < srcData.Length ; j++ )
                    {
                        if ( visible(j,data) )
                        {
                            destData.Add(srcData[j]);
                        }
                    }

                    srcData = destData.ToArray();

                    // Rows are numbered from 1 when numbering is on; -1 is passed otherwise.
                    fo.util.Export.exportStringsToCSV((SupportClass.DataStream)file, srcData, srcData.Length, seporator, quotes, ((number) ? (i + 1) : (-1)));
                }

                file.Close ( );
            }
            catch ( Exception e )
            {
                // Any error during creating or writing the file is shown to the user, and false
                // tells OnExport to stop.
                MessageBox.Show ( this , e.Message , Text , MessageBoxButtons.OK , MessageBoxIcon.Error);
                return ( false );
            }

            return ( true );
        }

        #region events

        //============================================================================================    
        //
        private void MaterialsCheckedChanged ( object source , System.EventArgs e )
        {
            // Shared by both material checkboxes: it rebuilds the list, then updates the Export
            // button because the row count may have changed.
            setExportItems ( );
            btnExport.Enabled = OnExportEnable();
        }

        //============================================================================================    
        //
        private void OnExport ( object source , System.EventArgs e )
        {
            // The folder is checked again here because it may have been removed since it was
            // picked.
            if ( ! ( System.IO.Directory.Exists(_filesDir) ) )
            {
                MessageBox.Show( this , NO_SEL_FOLDER , Text , MessageBoxButtons.OK , MessageBoxIcon.Warning);
                return;
            }

            List<MaterialItem> exportItems = getSelectedExportItems ( );
            int checkedItems = exportItems.Count;
            if ( checkedItems == 0 )
            {
                MessageBox.Show( this , NO_SEL_ITEMS , Text , MessageBoxButtons.OK , MessageBoxIcon.Warning);
                return;
            }
            
            for ( int i = 0 ; i < checkedItems ; i++ )
            {
                MaterialItem item = exportItems[i];

                // The file name is the material's path and name joined with underscores, e.g.
                // "Boards_MDF_White.csv".
                string fileName = fullName(item._material,"_");

				// Relies on _filesDir ending with a separator.
				string exportFileName = _filesDir + fileName + ".csv";

				bool res = writeExportFile ( exportFileName , item );
                if ( !(res) )
                {
                    // Stops at the first file that fails; files already written stay on disk and
                    // the form stays open.
                    return;
                }
            }

            // Clears the highlight set by OnSelect before the form closes.
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            Close();
        }

        //============================================================================================    
        //
        private void OnSelect ( object sender , System.EventArgs e)
		{
            // Clears the old marks first, so only the boards of the current row stay highlighted;
            // with MultiSelect off, at most one row is selected.
            CyteRel.bCAD4.bCAD.objectUnMarkAll();

            System.Windows.Forms.ListViewItem[] selectedItems = new System.Windows.Forms.ListViewItem[ this.lVMaterials.SelectedItems.Count ];
					this.lVMaterials.SelectedItems.CopyTo ( selectedItems , 0 );

            if ( selectedItems == null || selectedItems.Length == 0 ) return;

            System.Windows.Forms.ListViewItem li = selectedItems[0];
            if ( li == null ) return;

            MaterialItem item = li.Tag as MaterialItem;
            if ( item == null ) return;

            // Highlights in the drawing every board counted in the selected material row.
            CyteRel.bCAD4.bCAD.objectMark(item._boardID);
		}

        /// <summary>
        /// Swaps the checkbox icon for the current state and rebuilds the rows so their names
        /// switch between plain and full path.
        /// </summary>
        private void OnFullName ( object sender , System.EventArgs e )
        {
			bool enable = chkMatPath.Checked;

			chkMatPath.Image = (enable) ? CyteRel.Plugins.Furniture.ExportData.Properties.Resources.layout_content_x32 : CyteRel.Plugins.Furniture.ExportData.Properties.Resources.layout_x32;

            setExportItems ( );
        }

        //============================================================================================    
        //
        private void OnSelectFolder ( object sender , System.EventArgs e )
        {
			// A cancelled dialog returns null or empty and leaves the folder unchanged.
			fo.FolderSelector folderSelector = new fo.FolderSelector(_filesDir, Strings.ID_SELECT_FOLDER);
			string dir = folderSelector.SelectFolder();
            if ( String.IsNullOrEmpty (dir))
            {
                return;
            }

            // The trailing backslash lets OnExport append file names directly; the folder is saved
            // at once rather than on close.
            _filesDir = dir + "\\";
            lblFilesDir.Text = _filesDir;

            ExportDataSettings.Default.CSVfileDir = _filesDir;
            ExportDataSettings.Default.Save();

            btnExport.Enabled = OnExportEnable();
        }

        //============================================================================================    
        //
        private void OnSettings ( object sender , System.EventArgs e )
        {
            // The settings dialog is modal; the list is rebuilt after it closes.
            ParamForm paramForm = new ParamForm();
			paramForm.ShowDialog ( this ) ;
            this.setExportItems ( );
        }

		private void butCancel_click ( Object source , System.EventArgs e )
		{
			this.Close ( ) ;
		}
        
        #endregion

        /// <summary>
        /// The checkbox states are saved on every close, whether through Close, Export or the
        /// window frame.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            writeData ( ) ;
            base.OnClosing(e);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events; the designer defaults of the
        /// three checkboxes are replaced by the saved settings in init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SawmillCSV_ExportForm));
            this.lVMaterials = new System.Windows.Forms.ListView();
            this.colNum = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCount = new System.Windows.Forms.ColumnHeader();
            this.chkPlaneMat = new System.Windows.Forms.CheckBox();
            this.chkCoreMat = new System.Windows.Forms.CheckBox();
            this.grBoxParam = new System.Windows.Forms.GroupBox();
            this.lblFilesDirCap = new System.Windows.Forms.Label();
            this.butFilesDir = new System.Windows.Forms.Button();
            this.lblFilesDir = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chkMatPath = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.breakLine = new bCAD_Controls.BreakLine();
            this.grBoxParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // lVMaterials
            // 
            resources.ApplyResources(this.lVMaterials, "lVMaterials");
            this.lVMaterials.CheckBoxes = true;
            this.lVMaterials.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNum,
            this.colName,
            this.colCount});
            this.lVMaterials.FullRowSelect = true;
            this.lVMaterials.GridLines = true;
            this.lVMaterials.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lVMaterials.MultiSelect = false;
            this.lVMaterials.Name = "lVMaterials";
            this.lVMaterials.UseCompatibleStateImageBehavior = false;
            this.lVMaterials.View = System.Windows.Forms.View.Details;
            this.lVMaterials.SelectedIndexChanged += new System.EventHandler(this.OnSelect);
            // 
            // colNum
            // 
            resources.ApplyResources(this.colNum, "colNum");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colCount
            // 
            resources.ApplyResources(this.colCount, "colCount");
            // 
            // chkPlaneMat
            // 
            this.chkPlaneMat.Checked = true;
            this.chkPlaneMat.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkPlaneMat, "chkPlaneMat");
            this.chkPlaneMat.Name = "chkPlaneMat";
            this.chkPlaneMat.CheckedChanged += new System.EventHandler(this.MaterialsCheckedChanged);
            // 
            // chkCoreMat
            // 
            this.chkCoreMat.Checked = true;
            this.chkCoreMat.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkCoreMat, "chkCoreMat");
            this.chkCoreMat.Name = "chkCoreMat";
            this.chkCoreMat.CheckedChanged += new System.EventHandler(this.MaterialsCheckedChanged);
            // 
            // grBoxParam
            // 
            this.grBoxParam.Controls.Add(this.chkPlaneMat);
            this.grBoxParam.Controls.Add(this.chkCoreMat);
            resources.ApplyResources(this.grBoxParam, "grBoxParam");
            this.grBoxParam.Name = "grBoxParam";
            this.grBoxParam.TabStop = false;
            // 
            // lblFilesDirCap
            // 
            resources.ApplyResources(this.lblFilesDirCap, "lblFilesDirCap");
            this.lblFilesDirCap.Name = "lblFilesDirCap";
            // 
            // butFilesDir
            // 
            resources.ApplyResources(this.butFilesDir, "butFilesDir");
            this.butFilesDir.Name = "butFilesDir";
            this.butFilesDir.Click += new System.EventHandler(this.OnSelectFolder);
            // 
            // lblFilesDir
            // 
            resources.ApplyResources(this.lblFilesDir, "lblFilesDir");
            this.lblFilesDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilesDir.Name = "lblFilesDir";
            // 
            // chkMatPath
            // 
            resources.ApplyResources(this.chkMatPath, "chkMatPath");
            this.chkMatPath.Checked = true;
            this.chkMatPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMatPath.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.layout_content_x32;
            this.chkMatPath.Name = "chkMatPath";
            this.toolTip.SetToolTip(this.chkMatPath, resources.GetString("chkMatPath.ToolTip"));
            this.chkMatPath.CheckedChanged += new System.EventHandler(this.OnFullName);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Log_Out_32x32;
            this.btnClose.Name = "btnClose";
            this.toolTip.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.Click += new System.EventHandler(this.butCancel_click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Export_x32;
            this.btnExport.Name = "btnExport";
            this.toolTip.SetToolTip(this.btnExport, resources.GetString("btnExport.ToolTip"));
            this.btnExport.Click += new System.EventHandler(this.OnExport);
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Settings_32x32;
            this.btnSettings.Name = "btnSettings";
            this.toolTip.SetToolTip(this.btnSettings, resources.GetString("btnSettings.ToolTip"));
            this.btnSettings.Click += new System.EventHandler(this.OnSettings);
            // 
            // breakLine
            // 
            resources.ApplyResources(this.breakLine, "breakLine");
            this.breakLine.Name = "breakLine";
            this.breakLine.TabStop = false;
            // 
            // SawmillCSV_ExportForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.chkMatPath);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblFilesDirCap);
            this.Controls.Add(this.butFilesDir);
            this.Controls.Add(this.lblFilesDir);
            this.Controls.Add(this.grBoxParam);
            this.Controls.Add(this.lVMaterials);
            this.Controls.Add(this.breakLine);
            this.Controls.Add(this.btnExport);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SawmillCSV_ExportForm";
            this.ShowIcon = false;
            this.grBoxParam.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
