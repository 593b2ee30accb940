/*
 * Edits the shelves, drawers and ribs of one section of a WardroabeCupe cabinet held in _wCupe.
 * Each kind of part has its own group box with a count spinner and a value grid.
 * setParam(WardroabeCupe) stores the cabinet and derives the usable height and depth. setSection
 * loads a section into the grids, first saving the section already shown. getSection, also reached
 * through getParam and canLeave, writes the grids back as fresh ShelfFur, DrawerFur and RibFur
 * arrays. The first* and firstConvert flags keep event handlers from rebuilding grids while code
 * drives the controls, and shelf levels can be shown either from the floor or as gaps between
 * shelves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;



namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Section tab used through IFurControl. setSection does nothing until setParam has supplied a
	/// cabinet with enough sections, and most handlers index _wCupe._sec[pos] directly.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class SectionControl : System.Windows.Forms.UserControl, IFurControl
	{
		/// <summary>
		/// Message from the last canLeave run that found an overlap, or null after a run that
		/// passed; getErrorMessage returns it as is.
		/// </summary>
		private string m_sumErrorMsg;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Button btnShelfT;
		private System.Windows.Forms.Button btnRibT;
		private System.ComponentModel.IContainer components;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxS;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxShelf;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxD;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxDrawer;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label10;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.NumericUpDown upDownShelf;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label2;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblSecNum;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblSecWidth;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal DataGridValueDouble gridEditShelf;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label3;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.NumericUpDown upDownDrawer;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal DataGridValueDouble gridEditDrawer;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox5;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butParam;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox2;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxR;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtRibD;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxRib;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal DataGridValueDouble gridEditR;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.NumericUpDown upDownRibC;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label5;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButGround;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButBetween;
		/// <summary>
		/// Drawer settings dialog shared by the whole section. getSection clones its single
		/// DrawerFur into every drawer row, so all drawers of a section share depth, gaps and
		/// materials.
		/// </summary>
		DrawerForm df = null;
		/// <summary>
		/// Caption for the message boxes shown by OnLeave, filled by setLanguage.
		/// </summary>
		string error = String.Empty;
		/// <summary>
		/// Column keys used with AddDataColumn, CellGetValue and CellSetValue; ColLevel is used by
		/// all three grids.
		/// </summary>
		string ColDeepth  = "ColDeepth";
		string ColLevel   = "ColLevel";
		string ColIndent  = "ColIndent";
		string ColHeigth  = "ColHeigth";

		/// <summary>
		/// Drawer grid keys: facade height, drawer box height, and the level shared with the other
		/// grids.
		/// </summary>
		string ColHeigthFacade = "ColHeigthFacade";
		string ColHeigthDrawer = "ColHeigthDrawer";

		/// <summary>
		/// Usable section depth and height; these starting values hold only until setParam()
		/// replaces them from the cabinet.
		/// </summary>
		private double _depth = 400;
		private double _height = 2000;
		/// <summary>
		/// Shelf material thickness, refreshed in setSection and after the shelf material dialog;
		/// it is the band a shelf occupies in overlap checks and level conversion.
		/// </summary>
		private double _thicknessShelf = 16;
		/// <summary>
		/// Rib thickness and rib landing; getSection applies the same pair to every rib of the
		/// section.
		/// </summary>
		private double ribT = 16;
		private double ribD = 0;

		/// <summary>
		/// Index of the section on display. -1 means none yet, so setSection skips saving a
		/// previous section back.
		/// </summary>
		private int pos = -1;
		WardroabeCupe _wCupe = null;

		/// <summary>
		/// Validation flags read by OnLeave, which pulls focus back unless shelfC, drawerC, ribC
		/// and tRibD are all true.
		/// </summary>
		private bool shelfC = true;
		private bool drawerC = true;
		private bool tVal = true;
		private bool tRibT = true;
		private bool ribC = true;
		private bool tRibD = true;
		/// <summary>
		/// When true, the next count change builds the matching grid from defaults instead of
		/// resizing it row by row.
		/// </summary>
		private bool firstS = true;
		private bool firstD = true;
		private bool firstR = true;
		/// <summary>
		/// Decimal places used when rounding values into grids, labels and text boxes.
		/// </summary>
		private int _prec;
		/// <summary>
		/// Level mode the shelf grid currently holds: true for heights from the floor, false for
		/// gaps between shelves. convertShelfData compares it with the radio buttons to decide
		/// whether to convert.
		/// </summary>
		private bool _ground = true;
		/// <summary>
		/// While true, convertShelfData returns at once, so radio button changes made by code do
		/// not rewrite the shelf grid.
		/// </summary>
		private bool firstConvert = true;

		/// <summary>
		/// Editor context and material tree, both passed to the material dialog opened by
		/// OnMaterialButton.
		/// </summary>
		private global::CyteRel.bCAD4.bCADEditor    _ctxt = null;
		fo.material.MatTreeNode _tree = null;

		/// <summary>
		/// Builds the controls, grid columns and drawer dialog. The context is stored last because
		/// nothing before it reads _ctxt.
		/// </summary>
		public SectionControl(global::CyteRel.bCAD4.bCADEditor ctxt)
		{
			// This call is required by the Windows.Forms Designer.
			
			InitializeComponent();

			setLanguage();

			InitGrids();

			// The dialog must exist before setPrecision(1), which forwards the precision to it.
			df = new DrawerForm(ctxt);
			// These assignments raise the checkbox handlers. The handlers only toggle controls and
			// grid rows and do not touch the cabinet, which is still null here.
			chBoxShelf.Checked = false;
			chBoxDrawer.Checked = false;
			setPrecision(1);

			_ctxt = ctxt;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container and the drawer dialog belong to this control and are
			// released with it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}// end if

				if( df != null )
				{
					df.Dispose();
				}// end if
			}// end if
			
			base.Dispose( disposing );
		}// end Dispose

		/// <summary>
		/// Only the message box caption depends on the language here.
		/// </summary>
		void setLanguage()
		{
			error = CupeMessage.MSG_ERROR;
		}// end setLanguage

		/// <summary>
		/// Shelf columns are added as depth, indent, level. This order matches the column indexes
		/// that gridEditShelf_valChangedEvent maps to _depth, _rearDelta and _height.
		/// </summary>
		void InitGrids()
		{
			gridEditR.NumberSign = gridEditDrawer.NumberSign = gridEditShelf.NumberSign = foStrings.ID_NUMBER;

			// таблица
			// Глубина - Отступ - Высота

			gridEditShelf.ColumnsClear();
			gridEditShelf.AddDataColumn( ColDeepth, foStrings.ID_DEPTH);
			gridEditShelf.AddDataColumn( ColIndent, foStrings.ID_INDENT);
			gridEditShelf.AddDataColumn( ColLevel , foStrings.ID_LEVEL);
			gridEditShelf.ColumnAutosizeMode(ColIndent,  DataGridViewAutoSizeColumnMode.Fill);
			gridEditShelf.ColumnAutosizeMode(ColLevel,  DataGridViewAutoSizeColumnMode.Fill);
			gridEditShelf.setEdgeCol();

			gridEditDrawer.ColumnsClear();
			// The drawer column headers join a height label with the part name.
			gridEditDrawer.AddDataColumn( ColHeigthFacade, foStrings.ID_HEIGHT + foStrings.ID_FACADE_NAME);
			gridEditDrawer.AddDataColumn( ColHeigthDrawer, foStrings.ID_HEIGHT + foStrings.ID_DRAWER_NAME);
			gridEditDrawer.AddDataColumn( ColLevel , foStrings.ID_LEVEL);

			// The rib grid has a height column and a level column; its edge column is read back
			// per row by getSection.
			gridEditR.ColumnsClear();
			gridEditR.AddDataColumn( ColHeigth, foStrings.ID_HEIGHT);
			gridEditR.AddDataColumn( ColLevel , foStrings.ID_LEVEL);
			gridEditR.ColumnAutosizeMode(ColHeigth,  DataGridViewAutoSizeColumnMode.Fill);
			gridEditR.ColumnAutosizeMode(ColLevel,  DataGridViewAutoSizeColumnMode.Fill);
			gridEditR.setEdgeCol();


		}// end InitGrid


		/// <summary>
		/// Tests two 1-D ranges [pos, pos+height] for overlap by checking whether either end of one
		/// lies inside the other, open below and closed above. For 100+16 against 116+16 the third
		/// test gives true, so parts that only touch count as crossing. Two zero-height ranges at
		/// the same position give false.
		/// </summary>
		bool checkCrossRect( double pos1, double height1, double pos2, double height2)
		{
			if( pos1 > pos2 && pos1 <= pos2+height2) return true;
			else
			if( pos1+height1 > pos2 && pos1+height1 <= pos2+height2) return true;
			else
			if( pos2 > pos1 && pos2 <= pos1+height1) return true;
			else
			if( pos2+height2 > pos1 && pos2+height2 <= pos1+height1) return true;
			else return false;
		}// end checkCrossRect

		#region IFurControl Members

//внешний вызов операции проверки ошибок на вкладке текущей секции

		public virtual bool canLeave()
		{
			// Rebuilds the section arrays from the grids first, so the checks test what is on
			// screen. This also overwrites _wCupe._sec[pos] as a side effect.
			getParam();

			// Проверки контролов секции

			double thicknessWall;

			// необходимые проверки на вылезание элементов друг за друга

			// соседние ящики
			if( _wCupe._sec[pos].drawer != null )
			{
				// Each pair j<k is tested once. The first hit stops the run, and the message uses
				// 1-based numbers.
				for( int j=0; j<_wCupe._sec[pos].drawer.Length; ++j )
				{
					for( int k=j+1; k<_wCupe._sec[pos].drawer.Length; ++k )
					{
						// A drawer spans from its level (height) up by its facade height.
						if( checkCrossRect( _wCupe._sec[pos].drawer[j].height, _wCupe._sec[pos].drawer[j].f_height,
							_wCupe._sec[pos].drawer[k].height, _wCupe._sec[pos].drawer[k].f_height) )
						{
							m_sumErrorMsg = foStrings.ID_DRAWER_BIG + (j+1) + foStrings.ID_AND_ERR + foStrings.ID_DRAWER_SMALL + (k+1) + foStrings.ID_CROSS_ERR;
							return false;
						}// end if
					}// end for k
				}// end for j
			}// end if

			// соседние полки
			if( _wCupe._sec[pos].shelf != null )
			{
				for( int j=0; j<_wCupe._sec[pos].shelf.Length; ++j )
				{
					for( int k=j+1; k<_wCupe._sec[pos].shelf.Length; ++k )
					{
						// Two shelves are compared as bands starting at each _height and running
						// one shelf thickness up.
						if( checkCrossRect( _wCupe._sec[pos].shelf[j]._height, _thicknessShelf,
							_wCupe._sec[pos].shelf[k]._height, _thicknessShelf) )
						{
							m_sumErrorMsg = foStrings.ID_SHELF_BIG + (j+1) + foStrings.ID_AND_ERR + foStrings.ID_SHELF_SMALL + (k+1) + foStrings.ID_CROSS_ERR;
							return false;
						}// end if
					}// end for k
				}// end for j
			}// end if

			// Соседние перегородки
			if( _wCupe._sec[pos].rib != null )
			{
				for( int j=0; j<_wCupe._sec[pos].rib.Length; ++j )
				{
					for( int k=j+1; k<_wCupe._sec[pos].rib.Length; ++k )
					{
						// Two ribs clash only when both their vertical ranges (level plus width)
						// and their depth ranges (landing plus thickness) overlap.
						if(checkCrossRect( _wCupe._sec[pos].rib[j].height, _wCupe._sec[pos].rib[j].width,
										_wCupe._sec[pos].rib[k].height, _wCupe._sec[pos].rib[k].width )&&
							checkCrossRect( _wCupe._sec[pos].rib[j].landing, _wCupe._sec[pos].rib[j].thickness,
										_wCupe._sec[pos].rib[k].landing, _wCupe._sec[pos].rib[k].thickness ))
						{
							m_sumErrorMsg = foStrings.ID_RIB_BIG + (j+1) + foStrings.ID_AND_ERR + foStrings.ID_RIB_SMALL + (k+1) + foStrings.ID_CROSS_ERR;
							return false;
						}// end if
					}// end for k
				}// end for j
			}// end if

			// ящик и полка

			if( _wCupe._sec[pos].drawer != null && _wCupe._sec[pos].shelf != null )
			{
				for( int j=0; j<_wCupe._sec[pos].drawer.Length; ++j )
				{
					for( int k=0; k<_wCupe._sec[pos].shelf.Length; ++k )
					{
						// Here the shelf band is centred on _height: with _height 500 and
						// thickness 16 it covers 492 to 508.
						if( checkCrossRect( _wCupe._sec[pos].shelf[k]._height-_thicknessShelf/2, _thicknessShelf,
							_wCupe._sec[pos].drawer[j].height, _wCupe._sec[pos].drawer[j].f_height) )
						{
							m_sumErrorMsg = foStrings.ID_DRAWER_BIG + (j+1) + foStrings.ID_AND_ERR + foStrings.ID_SHELF_SMALL + (k+1) + foStrings.ID_CROSS_ERR;
							return false;
						}// end if
					}// end for k
				}// end for j
			}// end if

			// перегородки и полки

			if( _wCupe._sec[pos].rib != null && _wCupe._sec[pos].shelf != null )
			{
				// Depth positions are measured from behind the back wall, whose thickness comes
				// from its material layers, plus r_landing when bySection is set. A shelf's depth
				// range starts at that thickness plus _rearDelta.
				thicknessWall = fo.material.MaterialUtil.getMaterialThickness(_wCupe.r_mat, _wCupe.faceR_mat, _wCupe.backR_mat);
				if(_wCupe.bySection) thicknessWall += _wCupe.r_landing;

				for( int j=0; j<_wCupe._sec[pos].rib.Length; ++j )
				{
					for( int k=0; k<_wCupe._sec[pos].shelf.Length; ++k )
					{
						if( checkCrossRect( _wCupe._sec[pos].rib[j].height, _wCupe._sec[pos].rib[j].width,
							_wCupe._sec[pos].shelf[k]._height, _thicknessShelf) &&
							checkCrossRect( _wCupe._sec[pos].rib[j].landing, _wCupe._sec[pos].rib[j].thickness,
							thicknessWall+_wCupe._sec[pos].shelf[k]._rearDelta, _wCupe._sec[pos].shelf[k]._depth) )
						{
							m_sumErrorMsg = foStrings.ID_SHELF_BIG + (k+1) + foStrings.ID_AND_ERR + foStrings.ID_RIB_SMALL + (j+1) + foStrings.ID_CROSS_ERR;
							return false;
						}// end if
					}// end for k
				}// end for j
			}// end if

			// перегородки и ящики

			if( _wCupe._sec[pos].rib != null && _wCupe._sec[pos].drawer != null )
			{
				// The same wall offset is used for drawers, whose depth is measured back from the
				// front.
				thicknessWall = fo.material.MaterialUtil.getMaterialThickness(_wCupe.r_mat, _wCupe.faceR_mat, _wCupe.backR_mat);
				if(_wCupe.bySection) thicknessWall += _wCupe.r_landing;

				for( int j=0; j<_wCupe._sec[pos].rib.Length; ++j )
				{
					for( int k=0; k<_wCupe._sec[pos].drawer.Length; ++k )
					{
						// Example: wall 4, _depth 500, deltaSec 20, d_depth 450 gives y = 34, so
						// the drawer occupies 34 to 484.
						double y = thicknessWall + _depth -
							  _wCupe._sec[pos].drawer[k].deltaSec - _wCupe._sec[pos].drawer[k].d_depth;
						if( checkCrossRect( _wCupe._sec[pos].rib[j].height, _wCupe._sec[pos].rib[j].width,
							_wCupe._sec[pos].drawer[k].height, _wCupe._sec[pos].drawer[k].f_height) &&
							checkCrossRect( _wCupe._sec[pos].rib[j].landing, _wCupe._sec[pos].rib[j].thickness,
							y, _wCupe._sec[pos].drawer[k].d_depth) )
						{
							m_sumErrorMsg = foStrings.ID_DRAWER_BIG + (k+1) + foStrings.ID_AND_ERR + foStrings.ID_RIB_SMALL + (j+1) + foStrings.ID_CROSS_ERR;
							return false;
						}// end if
					}// end for k
				}// end for j
			}// end if

			// Reached only when every pair test has passed.
			m_sumErrorMsg = null; // если все в порядке

			return true;
		}// end canLeave

		public virtual string getErrorMessage()
		{
			return m_sumErrorMsg;
		}// end getErrorMessage
		#endregion

		#region IFurControl Members


		/// <summary>
		/// The tree also feeds the drawer dialog and is kept for the shelf and rib material
		/// dialogs.
		/// </summary>
		public virtual void setMatTreeNode( fo.material.MatTreeNode tree)
		{
			_tree = tree;
			df.setMaterials(tree);
		}// end setMatTreeNode

		public virtual void setSection( int sec)
		{
			// A missing cabinet or an index past the end leaves the current section displayed.
			if( _wCupe == null || _wCupe._sec == null|| _wCupe._sec.Length <= sec) return;
			// Saves the edits of the section being left before pos moves.
			if( pos != -1) getSection();

			int            i, nShelf, nRibs;
			int[] rEdges;

			pos = sec;
			// The section number is shown 1-based.
			lblSecNum.Text = "" + (pos+1);
			lblSecWidth.Text = drarebex.util.Round.round(_wCupe._sec[pos].width, _prec);

			// Params drawers
			DrawerFur   df1=null;
			// With no drawers, a default DrawerFur is built from the cabinet-wide drawer materials
			// at full depth. This gives the dialog valid settings if the user later turns drawers
			// on.
			if( _wCupe._sec[pos].drawer == null)
			{
				chBoxDrawer.Checked = false;
				firstD = true;

				df1 = new DrawerFur();

				df1.f_material = fo.FurUtil.getMaterialCopy(_wCupe.dr_f_material);
				df1.faceF_material = fo.FurUtil.getMaterialCopy(_wCupe.dr_faceF_material);
				df1.backF_material = fo.FurUtil.getMaterialCopy(_wCupe.dr_backF_material);
				df1.edgeF_material = fo.FurUtil.getMaterialCopy(_wCupe.dr_edgeF_material);
				df1.m_eMatFaceType = _wCupe.m_eMatDrFaceType;
				df1.b_wallmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_b_wallmaterial);
				df1.faceB_wallmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_faceB_wallmaterial);
				df1.backB_wallmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_backB_wallmaterial);
				df1.edgeB_wallmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_edgeB_wallmaterial);
				df1.m_eMatWallType = _wCupe.m_eMatDrWallType;
				df1.b_botmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_b_botmaterial);
				df1.faceB_botmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_faceB_botmaterial);
				df1.backB_botmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_backB_botmaterial);
				df1.edgeB_botmaterial = fo.FurUtil.getMaterialCopy(_wCupe.dr_edgeB_botmaterial);
				df1.m_eMatBotType = _wCupe.m_eMatDrBotType;

				df1.d_depth = _depth;
				df1.deltaSec = 0;
				df.setParam( df1, _depth);
				gridEditDrawer.setGridSize( 1, new double[]{_depth, _height, _height}, new double[3]);

				// NumericUpDown raises ValueChanged only on a real change, so the handler is
				// called directly. Because firstD is true, it fills default rows.
				upDownDrawer.Value = 1;
				upDownDrawerC_valueChanged( upDownDrawer, EventArgs.Empty);
			}// end if
			else
			{// есть ящики
				// The handler is called directly because setting Checked to true when it is
				// already true raises no event.
				chBoxDrawer.Checked = true;
				chBoxDrawer_checkedChanged( chBoxDrawer, EventArgs.Empty);

				firstD = false;
				nShelf = _wCupe._sec[pos].drawer.Length;
				gridEditDrawer.setGridSize( nShelf, new double[]{_depth, _height, _height}, new double[3]);
				for( i=0; i<nShelf; ++i)
				{
					gridEditDrawer.CellSetValue( i, ColHeigthFacade, drarebex.util.Round.round( _wCupe._sec[pos].drawer[i].f_height, _prec));
					gridEditDrawer.CellSetValue( i, ColHeigthDrawer, drarebex.util.Round.round( _wCupe._sec[pos].drawer[i].b_height, _prec));
					gridEditDrawer.CellSetValue( i, ColLevel, drarebex.util.Round.round( _wCupe._sec[pos].drawer[i].height, _prec));
				}// end for
				upDownDrawer.Value = nShelf;

				// Only drawer[0] is clamped, since it alone seeds the dialog. A depth plus offset
				// beyond _depth is reset to full depth with no offset.
				if( _wCupe._sec[pos].drawer[0].d_depth + _wCupe._sec[pos].drawer[0].deltaSec > _depth)
				{
					_wCupe._sec[pos].drawer[0].d_depth = _depth;
					_wCupe._sec[pos].drawer[0].deltaSec = 0;
				}// end if

				df.setParam( _wCupe._sec[pos].drawer[0], _depth);
			}// end else

			// Params shelf

			_ground = true;
			firstConvert = true;
			rButGround.Checked = true;

			_thicknessShelf = fo.material.MaterialUtil.getMaterialThickness(
				_wCupe.materialShelf, _wCupe.faceMaterialShelf, _wCupe.backMaterialShelf);

			// Shelves are dropped when there is no shelf material, and the checkbox is then
			// disabled.
			if( _wCupe._sec[pos].shelf == null || _wCupe.materialShelf == null)
			{
				_wCupe._sec[pos].shelf = null;
				chBoxShelf.Enabled = !(_wCupe.materialShelf == null);
				chBoxShelf.Checked = false;
				chBoxShelf_checkedChanged( chBoxShelf, EventArgs.Empty);
				firstS = true;

				upDownShelf.Value = 1;
				upDownShelf_valueChanged( upDownShelf, EventArgs.Empty);


			}// end if
			else
			{
				// snapParam 0 means levels measured from the floor; getSection writes 0 when
				// rButGround is checked.
				setShelf( _wCupe._sec[pos].snapParam == 0);
			}// end else

			// Параметры перегородок

			ribT = fo.material.MaterialUtil.getMaterialThickness(
				_wCupe.materialRib, _wCupe.faceMaterialRib, _wCupe.backMaterialRib);

			// Ribs follow the same pattern as shelves: they are dropped and the checkbox disabled
			// when there is no rib material.
			if( _wCupe._sec[pos].rib == null || _wCupe.materialRib == null)
			{
				ribD = 0;
				_wCupe._sec[pos].rib = null;
				chBoxRib.Enabled = !(_wCupe.materialRib == null);
				chBoxRib.Checked = false;
				chBoxRib_checkedChanged( chBoxRib, EventArgs.Empty);
				firstR = true;

				upDownRibC.Value = 1;
				upDownRibC_valueChanged( upDownRibC, EventArgs.Empty);
			}// end if
			else
			{// есть перегородки
				chBoxRib.Checked = true;
				chBoxRib_checkedChanged( chBoxRib, EventArgs.Empty);

				firstR = false;
				nRibs = _wCupe._sec[pos].rib.Length;
				gridEditR.setGridSize( nRibs, new double[]{_wCupe.cupeH,_wCupe.cupeH}, new double[]{5, 0});
				rEdges   = new int[nRibs];

				for( i=0; i<nRibs; ++i)
				{
					gridEditR.CellSetValue( i, ColHeigth, drarebex.util.Round.round( _wCupe._sec[pos].rib[i].width, _prec));
					gridEditR.CellSetValue( i, ColLevel, drarebex.util.Round.round( _wCupe._sec[pos].rib[i].height, _prec));
					rEdges[i] = _wCupe._sec[pos].rib[i].edge;
				}// end for
				// Every rib of a section shares one landing, so the first rib's value stands for
				// all of them.
				ribD = _wCupe._sec[pos].rib[0].landing;
				gridEditR.setEdgeParam( rEdges);

				upDownRibC.Value = nRibs;
			}// end else

			// Refreshes the thickness buttons and the landing text with the values just computed.
			setPrecision( _prec);
			// From here on, radio button changes by the user convert the shelf grid again.
			firstConvert = false;
		}// end setSection

		/// <summary>
		/// Resetting pos keeps the next setSection from saving the old index into the new cabinet.
		/// </summary>
		public virtual void setParam( WardroabeCupe wCupe)
		{
			_wCupe = wCupe;
			pos = -1;
			setParam();
		}// end setParam

		/// <summary>
		/// Derives the usable section size from the cabinet. Example: cupeH 2400 with ceiling and
		/// floor of thickness 16 and floorLevel 100 gives _height 2400-16-16-100 = 2268.
		/// </summary>
		public virtual void setParam( )
		{
			double sizeDepth=0;
			double top=0, bot=0;

			_height = _wCupe.cupeH;
			if( _wCupe.create_ceiling ) _height -= _wCupe.thickness;
			if( _wCupe.create_floor)
			{
				_height -= _wCupe.thickness;
				// bottomStyle 3 subtracts botThickness instead of floorLevel.
				if(_wCupe.bottomStyle==3) _height -= _wCupe.botThickness; else
				_height -= _wCupe.floorLevel;
			}// end if
			// Depth starts from the cabinet depth less secDelta and, when there is a back panel,
			// its thickness r_t (plus r_landing when bySection is set).
			sizeDepth = _wCupe.cupeD - _wCupe.secDelta - (_wCupe.create_back_Panel ? _wCupe.r_t : 0);
			if(_wCupe.create_back_Panel && _wCupe.bySection)sizeDepth -= _wCupe.r_landing;


			if(_wCupe.topCover)
			{
				// A cover only takes depth where its thickness exceeds its landing; negative
				// results are clamped to 0.
				top = _wCupe.topCoverT - _wCupe.topLanding;
				top = top > 0 ? top : 0 ;
			}else
				top = 0;

			if(_wCupe.botCover)
			{
				bot = _wCupe.botCoverT - _wCupe.botLanding;
				bot = bot > 0 ? bot : 0 ;
			}
			else
				bot = 0;

			// Only the larger cover allowance counts; bot is then reused for the door allowance.
			top = Math.Max(top, bot);
			bot = 0;

			if(_wCupe.setDoor)
			{
				// doorStyle 2 also reserves door_s beyond the door thickness.
				if( _wCupe.doorStyle != 2)
					bot = _wCupe.doorThickness;
				else 
					bot = _wCupe.doorThickness+_wCupe.door_s;
			}

			// Example: 596 after the back panel, cover allowance 20 and door 10 give _depth 596-20
			// = 576.
			sizeDepth = sizeDepth - Math.Max(top,bot);


			_depth = sizeDepth;
		}// end setParam

		public virtual void getParam( )
		{
			getSection();
		}// end getParam

		#endregion

		    /// <summary>
		    /// Applies one edited shelf cell straight to the stored shelf. The text goes through
		    /// ArithmeticParser, so expressions are accepted.
		    /// </summary>
		    private void gridEditShelf_valChangedEvent(object source, ValChangedEvent e)
            {
                    int nShelf;
                    nShelf = _wCupe._sec[pos].shelf == null ? 0 : _wCupe._sec[pos].shelf.Length;
                    string px = gridEditShelf.CellGetValue(e._row, e._column);
                    drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                    double d = parser.Parse(px);
                    // Unparsable text, or a row with no stored shelf yet, is ignored; such rows
                    // live only in the grid until getShelf rebuilds the array.
                    if (double.IsNaN(d) || e._row < 0 || e._row >= nShelf)
                        return;
                    else
                    {
                       
                        if(e._column == 0)
                            _wCupe._sec[pos].shelf[e._row]._depth = d;
                        else if (e._column == 1)
                            _wCupe._sec[pos].shelf[e._row]._rearDelta = d;
                        else if(e._column == 2)
                            _wCupe._sec[pos].shelf[e._row]._height = d;
                    }


           }
		/// <summary>
		/// Fills the shelf grid from the stored shelves in the requested level mode, then sets the
		/// radio button to match without triggering conversion.
		/// </summary>
		private void setShelf( bool ground)
		{
			_ground = ground;

			chBoxShelf.Checked = true;
			chBoxShelf_checkedChanged( chBoxShelf, EventArgs.Empty);

			int i;
			firstS = false;
			int nShelf = _wCupe._sec[pos].shelf.Length;
			gridEditShelf.setGridSize( nShelf, new double[]{_depth, _depth, _height - _thicknessShelf/2}, new double[]{0,0,_thicknessShelf/2});
			for( i=0; i<nShelf; ++i)
			{
				// Доступные установки для полок
				double h_1 = _wCupe._sec[pos].shelf[i]._depth + _wCupe._sec[pos].shelf[i]._rearDelta;
				double h_2 = _depth;
				if(h_1 <= h_2)
				{
					gridEditShelf.CellSetValue( i, ColDeepth, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._depth, _prec));
					gridEditShelf.CellSetValue( i, ColIndent, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._rearDelta, _prec));
				}// end if
				else
				{
					gridEditShelf.CellSetValue( i, ColDeepth, drarebex.util.Round.round( _depth, _prec));
					gridEditShelf.CellSetValue( i, ColIndent, drarebex.util.Round.round( 0, _prec));
				}				
				gridEditShelf.RowEdgeSet( i, _wCupe._sec[pos].shelf[i].edge);
			}// end for

			// высота
			if( ground)
			{
				for( i=0; i<nShelf; ++i)
				{
					// In floor mode a level above _height minus half a shelf is shown as _height
					// minus a whole shelf thickness.
					if( _wCupe._sec[pos].shelf[i]._height <= _height - _thicknessShelf/2)
						gridEditShelf.CellSetValue( i, ColLevel, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._height, _prec));
					else
						gridEditShelf.CellSetValue( i, ColLevel, drarebex.util.Round.round( _height - _thicknessShelf, _prec));
				}// end for
			}
			else
			{//between
				// Between mode: row 0 shows the gap from the floor to the underside of the first
				// shelf, so with thickness 16 a shelf at 300 shows 292.
				if( _wCupe._sec[pos].shelf[0]._height <= _height-_thicknessShelf/2)
					gridEditShelf.CellSetValue( 0, ColLevel,
						drarebex.util.Round.round( _wCupe._sec[pos].shelf[0]._height-
						_thicknessShelf/2, _prec));
				else
					gridEditShelf.CellSetValue( 0, ColLevel,
						drarebex.util.Round.round( _height - _thicknessShelf, _prec));

				for( i=1; i<nShelf; ++i)
				{
					// Each later row shows the clear gap between shelf faces: shelves at 300 and
					// 700 give 700-300-16 = 384. Negative gaps are shown as 0.
					double y = _wCupe._sec[pos].shelf[i]._height - _wCupe._sec[pos].shelf[i-1]._height - _thicknessShelf;
					if(y < 0) y = 0;
					gridEditShelf.CellSetValue( i, ColLevel, drarebex.util.Round.round(y, _prec));
				}// end for
			}// end else

			upDownShelf.Value = nShelf;

			// The radio button is set with conversion suppressed, because the grid already holds
			// this mode.
			firstConvert = true;
			if(!ground) rButBetween.Checked = true;
			else rButGround.Checked = true;
			firstConvert = false;
		}// end setShelf

		/// <summary>
		/// Replaces the stored shelf array with one built from the grid rows, sized by the spinner.
		/// Width is the section width less shelf_gap on each side, and materials are copied from
		/// the cabinet.
		/// </summary>
		private void getShelf( bool ground)
		{
			_wCupe._sec[pos].shelf = new ShelfFur[(int)upDownShelf.Value];
			for(int i=0; i<_wCupe._sec[pos].shelf.Length; ++i)
			{
				_wCupe._sec[pos].shelf[i] = new ShelfFur();
				_wCupe._sec[pos].shelf[i].number = i;

				_wCupe._sec[pos].shelf[i]._thickness = _thicknessShelf;
				_wCupe._sec[pos].shelf[i]._width = _wCupe._sec[pos].width - 2 * _wCupe.shelf_gap;
				_wCupe._sec[pos].shelf[i]._depth = drarebex.DigitalParser.ParseDouble( gridEditShelf.CellGetValue(i, ColDeepth));
				_wCupe._sec[pos].shelf[i]._rearDelta = drarebex.DigitalParser.ParseDouble( gridEditShelf.CellGetValue(i, ColIndent));
				_wCupe._sec[pos].shelf[i].edge = gridEditShelf.RowEdgeGet( i);
				_wCupe._sec[pos].shelf[i].material = fo.FurUtil.getMaterialCopy(_wCupe.materialShelf);
				_wCupe._sec[pos].shelf[i].faceMaterial = fo.FurUtil.getMaterialCopy(_wCupe.faceMaterialShelf);
				_wCupe._sec[pos].shelf[i].backMaterial = fo.FurUtil.getMaterialCopy(_wCupe.backMaterialShelf);
				_wCupe._sec[pos].shelf[i].edgeMaterial = fo.FurUtil.getMaterialCopy(_wCupe.edgeMaterialShelf);
				_wCupe._sec[pos].shelf[i]._eMatType = _wCupe.m_eMatShelfType;
			}// end for

			if( ground)
			{
				for(int i=0; i<_wCupe._sec[pos].shelf.Length; ++i)
					_wCupe._sec[pos].shelf[i]._height = drarebex.DigitalParser.ParseDouble( gridEditShelf.CellGetValue(i, ColLevel));
			}
			else
			{
				// Between mode turns gaps back into centre heights. With thickness 16 and gaps 292
				// and 384, shelf 0 gets 292+8 = 300 and step becomes 308, then shelf 1 gets
				// 308+384+8 = 700, which reverses setShelf.
				double step = 0;
				for(int i=0; i<_wCupe._sec[pos].shelf.Length; ++i)
				{
					step += drarebex.DigitalParser.ParseDouble( gridEditShelf.CellGetValue(i, ColLevel))+_thicknessShelf/2;
					_wCupe._sec[pos].shelf[i]._height = step;
					step += _thicknessShelf/2;
				}// end for
			}// end else
		}// end getShelf

		/// <summary>
		/// Writes the drawer, shelf and rib arrays of section pos from the controls; an unchecked
		/// box stores null. pos must already be a valid index.
		/// </summary>
		public virtual void getSection( )
		{
			if( chBoxDrawer.Checked)
			{
				// The dialog's materials are also copied back as cabinet-wide drawer defaults.
				// setSection seeds sections without drawers from these.
				DrawerFur df1 = df.getParam();

				_wCupe._sec[pos].drawer = new DrawerFur[ (int) upDownDrawer.Value];
				// задана функция Material
				_wCupe.dr_f_material = fo.FurUtil.getMaterialCopy(df1.f_material);
				_wCupe.dr_faceF_material = fo.FurUtil.getMaterialCopy(df1.faceF_material);
				_wCupe.dr_backF_material = fo.FurUtil.getMaterialCopy(df1.backF_material);
				_wCupe.dr_edgeF_material = fo.FurUtil.getMaterialCopy(df1.edgeF_material);
				_wCupe.m_eMatDrFaceType = df1.m_eMatFaceType;
				_wCupe.dr_b_wallmaterial = fo.FurUtil.getMaterialCopy(df1.b_wallmaterial);
				_wCupe.dr_faceB_wallmaterial = fo.FurUtil.getMaterialCopy(df1.faceB_wallmaterial);
				_wCupe.dr_backB_wallmaterial = fo.FurUtil.getMaterialCopy(df1.backB_wallmaterial);
				_wCupe.dr_edgeB_wallmaterial = fo.FurUtil.getMaterialCopy(df1.edgeB_wallmaterial);
				_wCupe.m_eMatDrWallType = df1.m_eMatWallType;
				_wCupe.dr_b_botmaterial = fo.FurUtil.getMaterialCopy(df1.b_botmaterial);
				_wCupe.dr_faceB_botmaterial = fo.FurUtil.getMaterialCopy(df1.faceB_botmaterial);
				_wCupe.dr_backB_botmaterial = fo.FurUtil.getMaterialCopy(df1.backB_botmaterial);
				_wCupe.dr_edgeB_botmaterial = fo.FurUtil.getMaterialCopy(df1.edgeB_botmaterial);
				_wCupe.m_eMatDrBotType = df1.m_eMatBotType;

				for( int i=0; i<_wCupe._sec[pos].drawer.Length; ++i)
				{
					_wCupe._sec[pos].drawer[i] = new DrawerFur( df1);
					_wCupe._sec[pos].drawer[i].number = i;
 
					// Example: section width 800, deltawall 2, d_deltaside 13 give facade width
					// 796 and box width 770.
					_wCupe._sec[pos].drawer[i].f_width = _wCupe._sec[pos].width - 2 * df1.deltawall;
					_wCupe._sec[pos].drawer[i].b_width = _wCupe._sec[pos].drawer[i].f_width - 2 * df1.d_deltaside;
				
					_wCupe._sec[pos].drawer[i].f_height = drarebex.DigitalParser.ParseDouble( gridEditDrawer.CellGetValue(i, ColHeigthFacade));
					_wCupe._sec[pos].drawer[i].b_height = drarebex.DigitalParser.ParseDouble( gridEditDrawer.CellGetValue(i, ColHeigthDrawer));

					_wCupe._sec[pos].drawer[i].height = drarebex.DigitalParser.ParseDouble( gridEditDrawer.CellGetValue(i, ColLevel));
				}// end for
			}// end if
			else
				_wCupe._sec[pos].drawer = null;

			if( chBoxShelf.Checked)
			{// есть полки
				// Records the level mode so setSection can reopen the section in the same mode.
				_wCupe._sec[pos].snapParam = rButGround.Checked ? 0 : 1;
				getShelf(rButGround.Checked);
			}
			else
				_wCupe._sec[pos].shelf = null;

			// Параметры перегородок
			if( chBoxRib.Checked)
			{// есть перегородки
				// Every rib takes the shared landing and thickness; only height, level and edge
				// come from its own grid row.
				_wCupe._sec[pos].rib = new RibFur[(int)upDownRibC.Value];
				for(int i=0; i<_wCupe._sec[pos].rib.Length; ++i)
				{
					_wCupe._sec[pos].rib[i] = new RibFur();
					_wCupe._sec[pos].rib[i].number = i;

					_wCupe._sec[pos].rib[i].landing = ribD;
					_wCupe._sec[pos].rib[i].thickness = ribT;
				
					_wCupe._sec[pos].rib[i].width = drarebex.DigitalParser.ParseDouble( gridEditR.CellGetValue(i, ColHeigth));
					_wCupe._sec[pos].rib[i].height = drarebex.DigitalParser.ParseDouble( gridEditR.CellGetValue(i, ColLevel));

					_wCupe._sec[pos].rib[i].edge = gridEditR.RowEdgeGet(i);
					_wCupe._sec[pos].rib[i].material = fo.FurUtil.getMaterialCopy(_wCupe.materialRib);
					_wCupe._sec[pos].rib[i].faceMaterial = fo.FurUtil.getMaterialCopy(_wCupe.faceMaterialRib);
					_wCupe._sec[pos].rib[i].backMaterial = fo.FurUtil.getMaterialCopy(_wCupe.backMaterialRib);
					_wCupe._sec[pos].rib[i].edgeMaterial = fo.FurUtil.getMaterialCopy(_wCupe.edgeMaterialRib);
					_wCupe._sec[pos].rib[i].m_eMatType = _wCupe.m_eMatRibType;
				}// end for
			}
			else
				_wCupe._sec[pos].rib = null;

		}// end getSection

		/// <summary>
		/// A negative precision is ignored. Otherwise the new precision is applied to the texts,
		/// the grids and the drawer dialog.
		/// </summary>
		public virtual void setPrecision( int prec)
		{
			if( prec < 0) return;
			_prec = prec;
			btnShelfT.Text = drarebex.util.Round.round( _thicknessShelf, prec);
			btnRibT.Text   = drarebex.util.Round.round( ribT, prec);
			edtRibD.Text   = drarebex.util.Round.round( ribD, prec);

			gridEditDrawer.setPrecision(prec);
			gridEditShelf.setPrecision( prec);
			gridEditR.setPrecision(prec);

			df.setPrecision(prec);
		}// end setPrecision

		/// <summary>
		/// An editable, enabled text box gets the window background; any other gets the control
		/// colour.
		/// </summary>
		private void enabledEdit( TextBox edt, bool en)
		{
			Color cl = SystemColors.Control;
			if(!edt.ReadOnly && en) cl = SystemColors.Window;

			edt.BackColor = cl;
			edt.Enabled = en;
		}// end enabledEdit
		/// <summary>
		/// Only direct children of the box are switched. The enabling checkboxes sit on the control
		/// itself, so they stay usable.
		/// </summary>
		private void setEnCtrl( GroupBox box, bool en)
		{
			for( int i=box.Controls.Count, j=0; j<i; ++j)
			{
				object obj = box.Controls[j];
				if(obj is TextBox) enabledEdit( (TextBox)obj, en);
				else box.Controls[j].Enabled = en;
			}// end for
		}// end setEnCtrl

		/// <summary>
		/// Switches the shelf grid between floor levels and gaps. Each radio click raises both
		/// buttons' handlers, and the _ground checks make the second call return without work.
		/// </summary>
		private void convertShelfData()
		{
			if( firstConvert) return;

			if( rButGround.Checked)
			{// ground
				if(_ground) return;

				// Reads the grid as gaps into absolute heights, then refills the level column with
				// those heights.
				getShelf(false);
				int i, nShelf = _wCupe._sec[pos].shelf.Length;
				gridEditShelf.setGridSize( nShelf, new double[]{_depth, _depth, _height - _thicknessShelf/2}, new double[]{0,0,_thicknessShelf/2});
				for( i=0; i<nShelf; ++i)
				{
					// Доступные установки для полок
					double h_1 = _wCupe._sec[pos].shelf[i]._depth + _wCupe._sec[pos].shelf[i]._rearDelta;
					double h_2 = _depth;
					if(h_1 <= h_2)
					{
						gridEditShelf.CellSetValue( i, ColDeepth, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._depth, _prec));
						gridEditShelf.CellSetValue( i, ColIndent, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._rearDelta, _prec));
					}// end if
					else
					{
						gridEditShelf.CellSetValue( i, ColDeepth, drarebex.util.Round.round( _depth, _prec));
						gridEditShelf.CellSetValue( i, ColIndent, drarebex.util.Round.round( 0, _prec));
					}	
					gridEditShelf.CellSetValue( i, ColLevel, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._height, _prec));
					gridEditShelf.RowEdgeSet( i, _wCupe._sec[pos].shelf[i].edge);
				}// end for
				_ground = true;
			}// end if
			else
			{// between
				if(!_ground) return;

				// Reads absolute heights, then checks that the shelves fit before showing gaps.
				getShelf(true);

				// Example: 3 shelves of 16 need 48; if that exceeds _height, the mode falls back
				// to floor. That radio change re-enters convertShelfData, which returns because
				// _ground is still true.
				double ts = _wCupe._sec[pos].shelf.Length * _thicknessShelf;
				if(ts > _height)
				{
					rButGround.Checked = true;
					return;
				}// end if

				double[] maxHeigth = new double[_wCupe._sec[pos].shelf.Length];
				maxHeigth[0] = _wCupe._sec[pos].shelf[0]._height-_thicknessShelf/2;
				for(int i=1; i<_wCupe._sec[pos].shelf.Length; ++i)
				{
					maxHeigth[i] = _wCupe._sec[pos].shelf[i]._height - _wCupe._sec[pos].shelf[i-1]._height - _thicknessShelf;
					// A negative gap means overlapping or unordered shelves, which cannot be shown
					// as gaps, so the floor mode is restored.
					if(maxHeigth[i] < 0)
					{
						rButGround.Checked = true;
						return;
					}
				}// end for

				int nShelf = _wCupe._sec[pos].shelf.Length;
				gridEditShelf.setGridSize( nShelf, new double[]{_depth, _depth, _height}, new double[3]);
				for( int i=0; i<nShelf; ++i)
				{
					// Доступные установки для полок
					double h_1 = _wCupe._sec[pos].shelf[i]._depth + _wCupe._sec[pos].shelf[i]._rearDelta;
					double h_2 = _depth;// конфигурируемая глубина общая
					if(h_1 <= h_2)
					{
						gridEditShelf.CellSetValue( i, ColDeepth, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._depth, _prec));
						gridEditShelf.CellSetValue( i, ColIndent, drarebex.util.Round.round( _wCupe._sec[pos].shelf[i]._rearDelta, _prec));
					}// end if
					else
					{
						gridEditShelf.CellSetValue( i, ColDeepth, drarebex.util.Round.round( _depth, _prec));
						gridEditShelf.CellSetValue( i, ColIndent, drarebex.util.Round.round( 0, _prec));
					}	
					gridEditShelf.CellSetValue( i, ColLevel, drarebex.util.Round.round( maxHeigth[i], _prec));
					gridEditShelf.RowEdgeSet( i, _wCupe._sec[pos].shelf[i].edge);
				}// end for

				_ground = false;
			}// end else
		}// end convertShelfData

		private void chBoxShelf_checkedChanged(object source, EventArgs e)
		{
			// The group's editors follow the checkbox.
			setEnCtrl( grBoxS, chBoxShelf.Checked);

			if( chBoxShelf.Checked)
			{// Присоздании полок нужно, чтобы таблица была полностью заполнена
			        int val = (int)upDownShelf.Value;
				while( val < gridEditShelf.RowsDataCount)
					gridEditShelf.RowAdd();
			}// end if
		}// end chBoxShelf_checkedChanged

		private void chBoxDrawer_checkedChanged(object source, EventArgs e)
		{
			// Same enabling rule for the drawer group.
			setEnCtrl( grBoxD, chBoxDrawer.Checked);

			if( chBoxDrawer.Checked)
			{// Присоздании полок нужно, чтобы таблица была полностью заполнена
			        int val = (int)upDownDrawer.Value;
				while( val < gridEditDrawer.RowsDataCount)
					gridEditDrawer.RowAdd();
			}// end if
		}// end chBoxDrawer_checkedChanged

		/// <summary>
		/// Snapshots the dialog's settings before showing it. Cancelling restores the snapshot, so
		/// changes made in a cancelled dialog are dropped.
		/// </summary>
		private void butParam_click(object source, System.EventArgs e)
		{
			DrawerFur df1 = df.getParam();
			if (df.ShowDialog(this.ParentForm) != DialogResult.OK)
				df.setParam( df1, _depth);
		}// end butParam_click

		private void upDownShelf_valueChanged(object source, EventArgs e)
		{
			int nShelf = (int) upDownShelf.Value;
			// Nothing is done when the grid already has this many rows, except on the first build.
			if( (!firstS) && (gridEditShelf.RowsDataCount == nShelf)) return;
			firstConvert = true;
			
			int nNewShelf = nShelf;
			// Spacing is measured from the lowest stored shelf level, or from 0 when there are
			// none.
			double heightNew = (_wCupe._sec[pos].shelf == null || _wCupe._sec[pos].shelf.Length == 0) ? 0 : _height;
			for(int i=0; _wCupe._sec[pos].shelf != null && i < _wCupe._sec[pos].shelf.Length; ++i)
				if(_wCupe._sec[pos].shelf[i]._height < heightNew)
					heightNew = _wCupe._sec[pos].shelf[i]._height;

			// Example, floor mode: _height 2000 with no shelves and 4 rows gives delta 500 and
			// levels 0, 500, 1000, 1500. In between mode, a lowest shelf at 300 with thickness 16
			// gives 1700/4-16 = 409 per gap.
			double delta = _ground ? ((_height-heightNew)/nNewShelf) : ((_height-heightNew)/nNewShelf-_thicknessShelf);
			if(firstS || gridEditShelf.ColumnsCount < 5)
			{
				gridEditShelf.setGridSize( nShelf, new double[]{_depth, _depth, _height - _thicknessShelf}, new double[]{0,0,_thicknessShelf/2});
				for(int i=0; i<nShelf; ++i)
				{
					gridEditShelf.CellSetValue( i, ColDeepth, drarebex.util.Round.round( _depth, _prec));
					if( _ground)
						gridEditShelf.CellSetValue( i, ColLevel, drarebex.util.Round.round( delta*i, _prec));
					else
						gridEditShelf.CellSetValue( i, ColLevel, drarebex.util.Round.round( delta, _prec));
					gridEditShelf.CellSetValue( i, ColIndent, drarebex.util.Round.round( 0, _prec));
				}// end for
			}
			else
			{
				// Otherwise rows are trimmed or added. A new row copies depth, indent and edge
				// from the row above, and its level is that row's level plus delta in floor mode,
				// or delta itself in between mode.
				int oldSize = _wCupe._sec[pos].shelf == null ? 0 : _wCupe._sec[pos].shelf.Length;

				// сначала убираем всю лишнюю информацию
				while( gridEditShelf.RowsDataCount > nShelf)
					gridEditShelf.RowRemove(gridEditShelf.RowsDataCount-1);


				// расширяем размер до нужного уровня
				while( nShelf > gridEditShelf.RowsDataCount)
				{
					int z1 = gridEditShelf.RowsDataCount-1;
					gridEditShelf.RowAdd();
					int z2 = z1+1;
					gridEditShelf.CellSetValue( z2, ColDeepth, gridEditShelf.CellGetValue( z1, ColDeepth));
					if( _ground)
						gridEditShelf.CellSetValue( z2, ColLevel, NewLevelString(gridEditShelf, z1, delta));
					else
						gridEditShelf.CellSetValue( z2, ColLevel, delta.ToString("0.0"));
					gridEditShelf.CellSetValue( z2, ColIndent, gridEditShelf.CellGetValue( z1, ColIndent));
					gridEditShelf.RowEdgeSet( z2, gridEditShelf.RowEdgeGet( z1));
				}// end while

				// расширяем struct fur
				if( oldSize != nShelf && oldSize > 0)
				{
					// Stored shelves are resized to match: the existing ones are kept, and new
					// ones clone the previous shelf with the level stepped up by delta. With none
					// stored, the grid alone holds the rows until getShelf builds the shelves.
					int mi = Math.Min(oldSize, nShelf);
					int ma = Math.Max(oldSize, nShelf);
					ShelfFur[] tmpse = new ShelfFur[nShelf];
					for(int i=0; i<mi; ++i)
						tmpse[i] = new ShelfFur( _wCupe._sec[pos].shelf[i]);
					if( nShelf > oldSize)
					{
						// tmpse[mi-1] exists because this branch needs oldSize > 0 and nShelf is
						// at least the spinner minimum.
						ShelfFur lastFur = tmpse[mi-1];
						for(int i=mi; i<ma; ++i)
						{
							ShelfFur npe = new ShelfFur( lastFur);
							npe._height = NewLevelDouble(gridEditShelf, i-1, delta);
							npe.number = i;
							tmpse[i] = npe;
							lastFur = npe;
						}// end for
					}// end if

					_wCupe._sec[pos].shelf = tmpse;
				}// end if
			}// end else

			firstS = false;
			firstConvert = false;
		}// nupDownShelf_valueChanged

		/// <summary>
		/// Reads the level of row idx, adds delta and rounds the result with roundDoubleConstruct.
		/// </summary>
		private double NewLevelDouble(DataGridValueDouble grid, int idx, double delta)
		{
			string val = grid.CellGetValue(idx, ColLevel);
			double valc = drarebex.DigitalParser.TryParseDouble(val);
			valc += delta;
			return drarebex.util.Round.roundDoubleConstruct(valc);
		}// end NewLevelDouble

		private string NewLevelString(DataGridValueDouble grid, int idx, double delta)
		{
			// Always formatted with one decimal, whatever _prec is.
			double valc = NewLevelDouble(grid, idx, delta);
			string newVal = valc.ToString("0.0");
			return newVal;
		}// end NewLevelString

		private void upDownDrawerC_valueChanged(object source, EventArgs e)
		{
			int nShelf = (int) upDownDrawer.Value;
			// Nothing is done when the grid already matches the count, except on the first build.
			if( (!firstD) && (gridEditDrawer.RowsDataCount == nShelf)) return;

			if( firstD)
			{// первый вызов функции
				while( nShelf > gridEditDrawer.RowsDataCount)
					gridEditDrawer.RowAdd();
				// First build: every row gets facade 100, box 80 and level 0.
				for(int i=0; i < nShelf; ++i)
				{
					gridEditDrawer.CellSetValue( i, ColHeigthFacade, drarebex.util.Round.round( 100, _prec));
					gridEditDrawer.CellSetValue( i, ColHeigthDrawer, drarebex.util.Round.round( 80, _prec));
					gridEditDrawer.CellSetValue( i, ColLevel, drarebex.util.Round.round( 0, _prec));
				}// end for
				firstD = false;
			}// end if firstD
			else
			{
				while( nShelf < gridEditDrawer.RowsDataCount)
					gridEditDrawer.RowRemove(gridEditDrawer.RowsDataCount-1);
				while( nShelf > gridEditDrawer.RowsDataCount)
				{
					int l1 = gridEditDrawer.RowsDataCount-1;
					gridEditDrawer.RowAdd();
					// Clamps the source row to 0 when the grid was empty before RowAdd.
					if(l1 < 0)
						l1 = 0;
					int l2 = gridEditDrawer.RowsDataCount-1;
					gridEditDrawer.CellSetValue( l2, ColHeigthFacade, gridEditDrawer.CellGetValue( l1, ColHeigthFacade));
					gridEditDrawer.CellSetValue( l2, ColHeigthDrawer, gridEditDrawer.CellGetValue( l1, ColHeigthDrawer));
					
					// A new drawer is placed 5 above the top of the previous box: level 0 with box
					// height 80 gives 85. If the box height is not a number, the level is copied.
					string hd = gridEditDrawer.CellGetValue( l1, ColHeigthDrawer);
					double hc = drarebex.DigitalParser.TryParseDouble(hd);
                    if (double.IsNaN(hc))
                        gridEditDrawer.CellSetValue(l2, ColLevel, gridEditDrawer.CellGetValue( l1, ColLevel));
                    else
                    	gridEditDrawer.CellSetValue(l2, ColLevel, NewLevelString(gridEditDrawer, l1, hc+5));
				}// end while
			}// end else
		}// end upDownDrawerC_valueChanged

		/// <summary>
		/// Marks the shelf count as valid for OnLeave.
		/// </summary>
		private void edtShelfC_leave(object source, System.EventArgs e)
		{
			int nShelf = (int)upDownShelf.Value;
			if( nShelf > (int)upDownShelf.Maximum) nShelf = (int)upDownShelf.Maximum;
			else
			if( nShelf < (int)upDownShelf.Minimum) nShelf = (int)upDownShelf.Minimum;

			shelfC = true;
		}// end edtShelfC_leave

		/// <summary>
		/// Marks the drawer count as valid for OnLeave.
		/// </summary>
		private void edtDrawerC_leave(object source, System.EventArgs e)
		{
			int nShelf = (int)upDownDrawer.Value;
			if( nShelf > (int)upDownDrawer.Maximum) nShelf = (int)upDownDrawer.Maximum;
			else
			if( nShelf < (int)upDownDrawer.Minimum) nShelf = (int)upDownDrawer.Minimum;

			drawerC = true;
		}// end edtDrawerC_leave

		/// <summary>
		/// When drawers are on, entering the tab puts focus on the drawer checkbox.
		/// </summary>
		protected override void OnEnter( EventArgs e)
		{
			base.OnEnter(e);
			if( chBoxDrawer.Checked) chBoxDrawer.Focus();
		}// end OnEnter

		/// <summary>
		/// Leaving is refused by pulling focus back and skipping base.OnLeave when the drawer
		/// materials are incomplete or canLeave finds an overlap. Subscribers to Leave therefore
		/// see only leaves that passed.
		/// </summary>
		protected override void OnLeave( EventArgs e)
		{
			Control tcont = this.ActiveControl;
			if(tcont is TextBox)
			{
				if(tcont == upDownShelf) edtShelfC_leave(upDownShelf, e);
				else
				if(tcont == upDownDrawer) edtDrawerC_leave(upDownDrawer, e);
				else
				if(tcont == edtRibD) edtRibD_leave( edtRibD, e);
				else
				if(tcont == upDownRibC) edtRibC_leave( upDownRibC, e);

				if( !(shelfC && drawerC && ribC && tRibD))
					this.Focus();
			}// end if

			if( chBoxDrawer.Checked)
			{
				// The drawer check runs first and returns early, so canLeave is not run while
				// drawer materials are missing.
				if( ! df.getMaterialOK())
				{
					this.Focus();
					butParam.Focus();
					MessageBox.Show( this.ParentForm, foStrings.ID_SEL_DRAWER_ALL, error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}// end if
			}// end if

			// Все остальные проверки
			if( !canLeave())
			{
				this.Focus();
				MessageBox.Show( this.ParentForm, m_sumErrorMsg, error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}// end if
			else
				base.OnLeave(e);
		}// end OnLeave

		/// <summary>
		/// Clamps the rib count into the spinner range and writes it back, then marks it valid.
		/// </summary>
		private void edtRibC_leave(object source, System.EventArgs e)
		{
			int nShelf = (int)upDownRibC.Value;
			if( nShelf > (int)upDownRibC.Maximum) nShelf = (int)upDownRibC.Maximum;
			else
			if( nShelf < (int)upDownRibC.Minimum) nShelf = (int)upDownRibC.Minimum;
			upDownRibC.Value = nShelf;

			ribC = true;
		}// end edtRibC_leave

		private void upDownRibC_valueChanged(object source, EventArgs e)
		{
			int nItems = (int) upDownRibC.Value;
			// Nothing is done when the grid already matches the count, except on the first build.
			if( (!firstR) && (gridEditR.RowsDataCount == nItems)) return;

			if( firstR)
			{// первый вызов функции
				// First build: every rib gets height 200 at level 0.
				gridEditR.setGridSize( nItems, new double[]{_height,_height}, new double[]{5, 0});
				for(int i=0; i < nItems; ++i)
				{
					gridEditR.CellSetValue( i, ColHeigth, drarebex.util.Round.round( 200, _prec));
					gridEditR.CellSetValue( i, ColLevel, drarebex.util.Round.round( 0, _prec));
				}// end for
				firstR = false;
			}// end if firstR
			else
			{
				while( nItems < gridEditR.RowsDataCount)
					gridEditR.RowRemove(gridEditR.RowsDataCount-1);
				// New rib rows copy the height, level and edge of the row above.
				while( nItems > gridEditR.RowsDataCount)
				{
					int l1 = gridEditR.RowsDataCount-1;
					gridEditR.RowAdd();
					int l2 = gridEditR.RowsDataCount-1;
					gridEditR.CellSetValue( l2, ColHeigth, gridEditR.CellGetValue( l1, ColHeigth));
					gridEditR.CellSetValue( l2, ColLevel, gridEditR.CellGetValue( l1, ColLevel));
					gridEditR.RowEdgeSet( l2, gridEditR.RowEdgeGet( l1));
				}// end while
			}// end else
		}// end upDownRibC_valueChanged

		private void chBoxRib_checkedChanged(object source, System.EventArgs e)
		{
			// The rib group's editors follow the checkbox.
			setEnCtrl( grBoxR, chBoxRib.Checked);
		}// end chBoxRib_checkedChanged

		/// <summary>
		/// Accepts the landing only if FurUtil.convert accepts the text and the value, rounded to
		/// _prec, is at least 0. ribD is then parsed from the normalised text so it matches what is
		/// shown.
		/// </summary>
		private void edtRibD_leave(object source, EventArgs e)
		{
			string s = edtRibD.Text;
			if( fo.FurUtil.convert( s, false))
			{
				double v = drarebex.DigitalParser.ParseDouble(s);
				v = drarebex.util.Round.roundDouble(v, _prec);
				if( v >= 0)
				{
					edtRibD.Text = drarebex.util.Round.round( v, _prec);
					ribD = drarebex.DigitalParser.ParseDouble(edtRibD.Text);
					tRibD = true;
				}// end if
				else tRibD = false;
			}// end if
			else
				tRibD = false;
			// Invalid input keeps focus in the box with the text selected and shows an error icon.
			if(!tRibD)
			{
				edtRibD.Focus();
				edtRibD.SelectAll();
				errorProvider.SetError( edtRibD, CupeMessage.MSG_ENTER_HIGH +
					CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(0, _prec));
			}// end if
			else
				errorProvider.SetError( edtRibD, String.Empty);
		}// end edtRibD_leave

		/// <summary>
		/// Both radio buttons route to convertShelfData, which reads the checked state rather than
		/// the sender.
		/// </summary>
		private void rButGround_checkedChanged(object source, EventArgs e)
		{
			convertShelfData();
		}// end rButGround_checkedChanged

		private void rButBetween_checkedChanged(object source, EventArgs e)
		{
			convertShelfData();	
		}// end rButBetween_checkedChanged

		private void edit_enter( object source, EventArgs e)
		{
			TextBox edt = source as TextBox;
			if( edt != null)
				edt.SelectAll();
		}// end edit_enter

		/// <summary>
		/// Opens the modal material dialog on the cabinet itself, so any choice made there is
		/// already stored in _wCupe when it closes. The callers pass one index for shelves and
		/// another for ribs.
		/// </summary>
		private void OnMaterialButton(int index)
		{
			MatControlPartForm df1 = new MatControlPartForm(index);
			df1.setMatTreeNode(_tree);
			df1.setParam(_wCupe);
			df1.setContext(_ctxt);
			df1.ShowDialog();

		}// end OnMaterialButton

		private void OnbtnShelfT(object sender, EventArgs e)
		{
			OnMaterialButton(9);
			// Thickness is recomputed from the possibly new materials. Stored shelves keep their
			// old _thickness until getShelf rebuilds them.
			_thicknessShelf = fo.material.MaterialUtil.getMaterialThickness( _wCupe.materialShelf, _wCupe.faceMaterialShelf, _wCupe.backMaterialShelf);
			btnShelfT.Text = drarebex.util.Round.round( _thicknessShelf, _prec);
		}// end OnbtnShelfT

		private void OnbtnRibT(object sender, EventArgs e)
		{
			OnMaterialButton(8);
			// Same refresh for ribs; getSection applies the new ribT to every rib.
			ribT = fo.material.MaterialUtil.getMaterialThickness( _wCupe.materialRib, _wCupe.faceMaterialRib, _wCupe.backMaterialRib);
			btnRibT.Text = drarebex.util.Round.round( ribT, _prec);
		}// end OnbtnRibT

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionControl));
			this.grBoxS = new System.Windows.Forms.GroupBox();
			this.btnShelfT = new System.Windows.Forms.Button();
			this.rButBetween = new System.Windows.Forms.RadioButton();
			this.rButGround = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.upDownShelf = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.chBoxShelf = new System.Windows.Forms.CheckBox();
			this.grBoxD = new System.Windows.Forms.GroupBox();
			this.butParam = new System.Windows.Forms.Button();
			this.upDownDrawer = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.chBoxDrawer = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSecNum = new System.Windows.Forms.Label();
			this.lblSecWidth = new System.Windows.Forms.Label();
			this.grBoxR = new System.Windows.Forms.GroupBox();
			this.btnRibT = new System.Windows.Forms.Button();
			this.edtRibD = new System.Windows.Forms.TextBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.upDownRibC = new System.Windows.Forms.NumericUpDown();
			this.chBoxRib = new System.Windows.Forms.CheckBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.gridEditR = new DataGridValueDouble();
			this.gridEditDrawer = new DataGridValueDouble();
			this.gridEditShelf = new DataGridValueDouble();
			this.grBoxS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownShelf)).BeginInit();
			this.grBoxD.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownDrawer)).BeginInit();
			this.grBoxR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRibC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// grBoxS
			// 
			this.grBoxS.AccessibleDescription = null;
			this.grBoxS.AccessibleName = null;
			resources.ApplyResources(this.grBoxS, "grBoxS");
			this.grBoxS.BackgroundImage = null;
			this.grBoxS.Controls.Add(this.btnShelfT);
			this.grBoxS.Controls.Add(this.rButBetween);
			this.grBoxS.Controls.Add(this.rButGround);
			this.grBoxS.Controls.Add(this.pictureBox1);
			this.grBoxS.Controls.Add(this.gridEditShelf);
			this.grBoxS.Controls.Add(this.upDownShelf);
			this.grBoxS.Controls.Add(this.label10);
			this.errorProvider.SetError(this.grBoxS, resources.GetString("grBoxS.Error"));
			this.grBoxS.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxS.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxS, ((int)(resources.GetObject("grBoxS.IconPadding"))));
			this.grBoxS.Name = "grBoxS";
			this.grBoxS.TabStop = false;
			// 
			// btnShelfT
			// 
			this.btnShelfT.AccessibleDescription = null;
			this.btnShelfT.AccessibleName = null;
			resources.ApplyResources(this.btnShelfT, "btnShelfT");
			this.btnShelfT.BackgroundImage = null;
			this.errorProvider.SetError(this.btnShelfT, resources.GetString("btnShelfT.Error"));
			this.btnShelfT.Font = null;
			this.errorProvider.SetIconAlignment(this.btnShelfT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnShelfT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnShelfT, ((int)(resources.GetObject("btnShelfT.IconPadding"))));
			this.btnShelfT.Name = "btnShelfT";
			this.btnShelfT.UseVisualStyleBackColor = true;
			this.btnShelfT.Click += new System.EventHandler(this.OnbtnShelfT);
			// 
			// rButBetween
			// 
			this.rButBetween.AccessibleDescription = null;
			this.rButBetween.AccessibleName = null;
			resources.ApplyResources(this.rButBetween, "rButBetween");
			this.rButBetween.BackgroundImage = null;
			this.errorProvider.SetError(this.rButBetween, resources.GetString("rButBetween.Error"));
			this.rButBetween.Font = null;
			this.errorProvider.SetIconAlignment(this.rButBetween, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButBetween.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButBetween, ((int)(resources.GetObject("rButBetween.IconPadding"))));
			this.rButBetween.Image = global::wardrobe_cupe.Properties.Resources.shelf_dist1;
			this.rButBetween.Name = "rButBetween";
			this.rButBetween.TabStop = true;
			this.rButBetween.CheckedChanged += new System.EventHandler(this.rButBetween_checkedChanged);
			// 
			// rButGround
			// 
			this.rButGround.AccessibleDescription = null;
			this.rButGround.AccessibleName = null;
			resources.ApplyResources(this.rButGround, "rButGround");
			this.rButGround.BackgroundImage = null;
			this.rButGround.Checked = true;
			this.errorProvider.SetError(this.rButGround, resources.GetString("rButGround.Error"));
			this.rButGround.Font = null;
			this.errorProvider.SetIconAlignment(this.rButGround, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButGround.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rButGround, ((int)(resources.GetObject("rButGround.IconPadding"))));
			this.rButGround.Image = global::wardrobe_cupe.Properties.Resources.shelf_dist0;
			this.rButGround.Name = "rButGround";
			this.rButGround.TabStop = true;
			this.rButGround.CheckedChanged += new System.EventHandler(this.rButGround_checkedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
			this.pictureBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
			this.pictureBox1.Image = global::wardrobe_cupe.Properties.Resources.shelf_dist2;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// upDownShelf
			// 
			this.upDownShelf.AccessibleDescription = null;
			this.upDownShelf.AccessibleName = null;
			resources.ApplyResources(this.upDownShelf, "upDownShelf");
			this.errorProvider.SetError(this.upDownShelf, resources.GetString("upDownShelf.Error"));
			this.upDownShelf.Font = null;
			this.errorProvider.SetIconAlignment(this.upDownShelf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownShelf.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.upDownShelf, ((int)(resources.GetObject("upDownShelf.IconPadding"))));
			this.upDownShelf.Maximum = new decimal(new int[] { 20, 0, 0, 0});
			this.upDownShelf.Minimum = new decimal(new int[] { 1, 0, 0, 0});
			this.upDownShelf.Name = "upDownShelf";
			this.upDownShelf.TabStop = false;
			this.upDownShelf.Value = new decimal(new int[] { 1, 0, 0, 0});
			this.upDownShelf.ValueChanged += new System.EventHandler(this.upDownShelf_valueChanged);
			this.upDownShelf.Leave += new System.EventHandler(this.edtShelfC_leave);
			this.upDownShelf.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.errorProvider.SetError(this.label10, resources.GetString("label10.Error"));
			this.label10.Font = null;
			this.errorProvider.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
			this.label10.Name = "label10";
			// 
			// chBoxShelf
			// 
			this.chBoxShelf.AccessibleDescription = null;
			this.chBoxShelf.AccessibleName = null;
			resources.ApplyResources(this.chBoxShelf, "chBoxShelf");
			this.chBoxShelf.BackgroundImage = null;
			this.chBoxShelf.Checked = true;
			this.chBoxShelf.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chBoxShelf, resources.GetString("chBoxShelf.Error"));
			this.chBoxShelf.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxShelf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxShelf.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxShelf, ((int)(resources.GetObject("chBoxShelf.IconPadding"))));
			this.chBoxShelf.Name = "chBoxShelf";
			this.chBoxShelf.CheckedChanged += new System.EventHandler(this.chBoxShelf_checkedChanged);
			// 
			// grBoxD
			// 
			this.grBoxD.AccessibleDescription = null;
			this.grBoxD.AccessibleName = null;
			resources.ApplyResources(this.grBoxD, "grBoxD");
			this.grBoxD.BackgroundImage = null;
			this.grBoxD.Controls.Add(this.butParam);
			this.grBoxD.Controls.Add(this.gridEditDrawer);
			this.grBoxD.Controls.Add(this.upDownDrawer);
			this.grBoxD.Controls.Add(this.label3);
			this.errorProvider.SetError(this.grBoxD, resources.GetString("grBoxD.Error"));
			this.grBoxD.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxD.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxD, ((int)(resources.GetObject("grBoxD.IconPadding"))));
			this.grBoxD.Name = "grBoxD";
			this.grBoxD.TabStop = false;
			// 
			// butParam
			// 
			this.butParam.AccessibleDescription = null;
			this.butParam.AccessibleName = null;
			resources.ApplyResources(this.butParam, "butParam");
			this.butParam.BackgroundImage = null;
			this.errorProvider.SetError(this.butParam, resources.GetString("butParam.Error"));
			this.butParam.Font = null;
			this.errorProvider.SetIconAlignment(this.butParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butParam.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butParam, ((int)(resources.GetObject("butParam.IconPadding"))));
			this.butParam.Name = "butParam";
			this.butParam.Click += new System.EventHandler(this.butParam_click);
			// 
			// upDownDrawer
			// 
			this.upDownDrawer.AccessibleDescription = null;
			this.upDownDrawer.AccessibleName = null;
			resources.ApplyResources(this.upDownDrawer, "upDownDrawer");
			this.errorProvider.SetError(this.upDownDrawer, resources.GetString("upDownDrawer.Error"));
			this.upDownDrawer.Font = null;
			this.errorProvider.SetIconAlignment(this.upDownDrawer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownDrawer.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.upDownDrawer, ((int)(resources.GetObject("upDownDrawer.IconPadding"))));
			this.upDownDrawer.Maximum = new decimal(new int[] { 15, 0, 0, 0});
			this.upDownDrawer.Minimum = new decimal(new int[] { 1, 0, 0, 0});
			this.upDownDrawer.Name = "upDownDrawer";
			this.upDownDrawer.TabStop = false;
			this.upDownDrawer.Value = new decimal(new int[] { 1, 0, 0, 0});
			this.upDownDrawer.ValueChanged += new System.EventHandler(this.upDownDrawerC_valueChanged);
			this.upDownDrawer.Leave += new System.EventHandler(this.edtDrawerC_leave);
			this.upDownDrawer.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			// 
			// chBoxDrawer
			// 
			this.chBoxDrawer.AccessibleDescription = null;
			this.chBoxDrawer.AccessibleName = null;
			resources.ApplyResources(this.chBoxDrawer, "chBoxDrawer");
			this.chBoxDrawer.BackgroundImage = null;
			this.chBoxDrawer.Checked = true;
			this.chBoxDrawer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chBoxDrawer, resources.GetString("chBoxDrawer.Error"));
			this.chBoxDrawer.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxDrawer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxDrawer.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxDrawer, ((int)(resources.GetObject("chBoxDrawer.IconPadding"))));
			this.chBoxDrawer.Name = "chBoxDrawer";
			this.chBoxDrawer.CheckedChanged += new System.EventHandler(this.chBoxDrawer_checkedChanged);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = null;
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			// 
			// lblSecNum
			// 
			this.lblSecNum.AccessibleDescription = null;
			this.lblSecNum.AccessibleName = null;
			resources.ApplyResources(this.lblSecNum, "lblSecNum");
			this.lblSecNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errorProvider.SetError(this.lblSecNum, resources.GetString("lblSecNum.Error"));
			this.lblSecNum.Font = null;
			this.errorProvider.SetIconAlignment(this.lblSecNum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSecNum.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSecNum, ((int)(resources.GetObject("lblSecNum.IconPadding"))));
			this.lblSecNum.Name = "lblSecNum";
			// 
			// lblSecWidth
			// 
			this.lblSecWidth.AccessibleDescription = null;
			this.lblSecWidth.AccessibleName = null;
			resources.ApplyResources(this.lblSecWidth, "lblSecWidth");
			this.lblSecWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errorProvider.SetError(this.lblSecWidth, resources.GetString("lblSecWidth.Error"));
			this.lblSecWidth.Font = null;
			this.errorProvider.SetIconAlignment(this.lblSecWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSecWidth.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSecWidth, ((int)(resources.GetObject("lblSecWidth.IconPadding"))));
			this.lblSecWidth.Name = "lblSecWidth";
			// 
			// grBoxR
			// 
			this.grBoxR.AccessibleDescription = null;
			this.grBoxR.AccessibleName = null;
			resources.ApplyResources(this.grBoxR, "grBoxR");
			this.grBoxR.BackgroundImage = null;
			this.grBoxR.Controls.Add(this.btnRibT);
			this.grBoxR.Controls.Add(this.edtRibD);
			this.grBoxR.Controls.Add(this.pictureBox5);
			this.grBoxR.Controls.Add(this.pictureBox2);
			this.grBoxR.Controls.Add(this.label5);
			this.grBoxR.Controls.Add(this.upDownRibC);
			this.grBoxR.Controls.Add(this.gridEditR);
			this.errorProvider.SetError(this.grBoxR, resources.GetString("grBoxR.Error"));
			this.grBoxR.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxR.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxR, ((int)(resources.GetObject("grBoxR.IconPadding"))));
			this.grBoxR.Name = "grBoxR";
			this.grBoxR.TabStop = false;
			// 
			// btnRibT
			// 
			this.btnRibT.AccessibleDescription = null;
			this.btnRibT.AccessibleName = null;
			resources.ApplyResources(this.btnRibT, "btnRibT");
			this.btnRibT.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRibT, resources.GetString("btnRibT.Error"));
			this.btnRibT.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRibT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRibT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnRibT, ((int)(resources.GetObject("btnRibT.IconPadding"))));
			this.btnRibT.Name = "btnRibT";
			this.btnRibT.UseVisualStyleBackColor = true;
			this.btnRibT.Click += new System.EventHandler(this.OnbtnRibT);
			// 
			// edtRibD
			// 
			this.edtRibD.AcceptsReturn = true;
			this.edtRibD.AccessibleDescription = null;
			this.edtRibD.AccessibleName = null;
			resources.ApplyResources(this.edtRibD, "edtRibD");
			this.edtRibD.BackgroundImage = null;
			this.errorProvider.SetError(this.edtRibD, resources.GetString("edtRibD.Error"));
			this.edtRibD.Font = null;
			this.errorProvider.SetIconAlignment(this.edtRibD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRibD.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtRibD, ((int)(resources.GetObject("edtRibD.IconPadding"))));
			this.edtRibD.Name = "edtRibD";
			this.edtRibD.Leave += new System.EventHandler(this.edtRibD_leave);
			this.edtRibD.Enter += new System.EventHandler(this.edit_enter);
			// 
			// pictureBox5
			// 
			this.pictureBox5.AccessibleDescription = null;
			this.pictureBox5.AccessibleName = null;
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox5, resources.GetString("pictureBox5.Error"));
			this.pictureBox5.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox5, ((int)(resources.GetObject("pictureBox5.IconPadding"))));
			this.pictureBox5.Image = global::wardrobe_cupe.Properties.Resources.dist3;
			this.pictureBox5.ImageLocation = null;
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.AccessibleDescription = null;
			this.pictureBox2.AccessibleName = null;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox2, resources.GetString("pictureBox2.Error"));
			this.pictureBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox2, ((int)(resources.GetObject("pictureBox2.IconPadding"))));
			this.pictureBox2.Image = global::wardrobe_cupe.Properties.Resources.shelf_dist2;
			this.pictureBox2.ImageLocation = null;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
			this.label5.Font = null;
			this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
			this.label5.Name = "label5";
			// 
			// upDownRibC
			// 
			this.upDownRibC.AccessibleDescription = null;
			this.upDownRibC.AccessibleName = null;
			resources.ApplyResources(this.upDownRibC, "upDownRibC");
			this.errorProvider.SetError(this.upDownRibC, resources.GetString("upDownRibC.Error"));
			this.upDownRibC.Font = null;
			this.errorProvider.SetIconAlignment(this.upDownRibC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownRibC.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.upDownRibC, ((int)(resources.GetObject("upDownRibC.IconPadding"))));
			this.upDownRibC.Maximum = new decimal(new int[] { 5, 0, 0, 0});
			this.upDownRibC.Minimum = new decimal(new int[] { 1, 0, 0, 0});
			this.upDownRibC.Name = "upDownRibC";
			this.upDownRibC.TabStop = false;
			this.upDownRibC.Value = new decimal(new int[] { 1, 0, 0, 0});
			this.upDownRibC.ValueChanged += new System.EventHandler(this.upDownRibC_valueChanged);
			this.upDownRibC.Leave += new System.EventHandler(this.edtRibC_leave);
			this.upDownRibC.Enter += new System.EventHandler(this.edit_enter);
			// 
			// chBoxRib
			// 
			this.chBoxRib.AccessibleDescription = null;
			this.chBoxRib.AccessibleName = null;
			resources.ApplyResources(this.chBoxRib, "chBoxRib");
			this.chBoxRib.BackgroundImage = null;
			this.chBoxRib.Checked = true;
			this.chBoxRib.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chBoxRib, resources.GetString("chBoxRib.Error"));
			this.chBoxRib.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxRib, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxRib.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxRib, ((int)(resources.GetObject("chBoxRib.IconPadding"))));
			this.chBoxRib.Name = "chBoxRib";
			this.chBoxRib.CheckedChanged += new System.EventHandler(this.chBoxRib_checkedChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// gridEditR
			// 
			this.gridEditR.AccessibleDescription = null;
			this.gridEditR.AccessibleName = null;
			resources.ApplyResources(this.gridEditR, "gridEditR");
			this.gridEditR.BackgroundImage = null;
			this.errorProvider.SetError(this.gridEditR, resources.GetString("gridEditR.Error"));
			this.errorProvider.SetIconAlignment(this.gridEditR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridEditR.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.gridEditR, ((int)(resources.GetObject("gridEditR.IconPadding"))));
			this.gridEditR.Name = "gridEditR";
			this.gridEditR.NumberSign = "#";
			this.gridEditR.RowsViewCount = 0;
			this.gridEditR.ValueHeader = "ValueDouble";
			// 
			// gridEditDrawer
			// 
			this.gridEditDrawer.AccessibleDescription = null;
			this.gridEditDrawer.AccessibleName = null;
			resources.ApplyResources(this.gridEditDrawer, "gridEditDrawer");
			this.gridEditDrawer.BackgroundImage = null;
			this.errorProvider.SetError(this.gridEditDrawer, resources.GetString("gridEditDrawer.Error"));
			this.errorProvider.SetIconAlignment(this.gridEditDrawer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridEditDrawer.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.gridEditDrawer, ((int)(resources.GetObject("gridEditDrawer.IconPadding"))));
			this.gridEditDrawer.Name = "gridEditDrawer";
			this.gridEditDrawer.NumberSign = "#";
			this.gridEditDrawer.RowsViewCount = 0;
			this.gridEditDrawer.ValueHeader = "ValueDouble";
			// 
			// gridEditShelf
			// 
			this.gridEditShelf.AccessibleDescription = null;
			this.gridEditShelf.AccessibleName = null;
			resources.ApplyResources(this.gridEditShelf, "gridEditShelf");
			this.gridEditShelf.BackgroundImage = null;
			this.errorProvider.SetError(this.gridEditShelf, resources.GetString("gridEditShelf.Error"));
			this.errorProvider.SetIconAlignment(this.gridEditShelf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridEditShelf.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.gridEditShelf, ((int)(resources.GetObject("gridEditShelf.IconPadding"))));
			this.gridEditShelf.Name = "gridEditShelf";
			this.gridEditShelf.NumberSign = "#";
			this.gridEditShelf.RowsViewCount = 0;
			this.gridEditShelf.ValueHeader = "ValueDouble";
			this.gridEditShelf.ValChanged += new ValChangedEventHandler(this.gridEditShelf_valChangedEvent);
			// 
			// SectionControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.lblSecWidth);
			this.Controls.Add(this.lblSecNum);
			this.Controls.Add(this.chBoxRib);
			this.Controls.Add(this.grBoxR);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chBoxDrawer);
			this.Controls.Add(this.grBoxD);
			this.Controls.Add(this.chBoxShelf);
			this.Controls.Add(this.grBoxS);
			this.errorProvider.SetError(this, resources.GetString("$this.Error"));
			this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
			this.Name = "SectionControl";
			this.grBoxS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownShelf)).EndInit();
			this.grBoxD.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.upDownDrawer)).EndInit();
			this.grBoxR.ResumeLayout(false);
			this.grBoxR.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRibC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

	}// end class SectionControl
}// end namespace
