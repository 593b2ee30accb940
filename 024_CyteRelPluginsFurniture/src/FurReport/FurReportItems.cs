/*
 * ReportItem is the base for one row of a furniture report. Each item keeps a list of distinct
 * object IDs, and getSortItems rebuilds its per-column sort keys, then keeps only the columns
 * flagged visible. BoardItem wraps one board object. Its constructor copies names, sizes, layer
 * thicknesses and densities, material names and the texture direction from the board.
 * createReportRow formats a 20-column text row once and caches it in _reportRow. getReportString
 * and createSortItem both call it first, so the sort keys reuse its strings. setName and setCode
 * patch both the fields and the cached row, and updateBoards writes them back to the board under
 * each collected ID.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;


namespace CyteRel.Plugins.Furniture.FurReport
{
	//---Report items-----------------------------------------------------------
	public abstract class ReportItem
	{
		#region Fields
		/// <summary>
		/// Rebuilt on every createSortItem call and indexed by column position, so a visibility
		/// array passed to getSortItems must not be longer than this array.
		/// </summary>
		protected internal fo.util.SortItem[]     _sortItem               = null;
	   /// <summary>
	   /// Formatted report row, null until createReportRow first fills it; after that it is reused
	   /// rather than rebuilt.
	   /// </summary>
	   protected internal string[]               _reportRow              = null;
			/// <summary>
			/// IDs of all objects merged into this row; their count is the quantity shown in the
			/// report.
			/// </summary>
			protected internal List<int>              _objectID               = new List<int>();

	   public ReportItem[]                       list_ptr                = null;

	   public bool                               correct                 = true;
		#endregion

		/// <summary>
		/// Implementations fill _sortItem so that slot i holds the key for report column i, which
		/// getSortItems relies on.
		/// </summary>
		protected internal abstract void        createSortItem  (ParamFormData data);
		protected internal abstract int[]       getSortOrder    (ParamFormData data);
		public    abstract string[]             getReportString (ParamFormData data);
	   public    abstract string               getNameString   ();
	   public virtual  string                  Name
	   {
		   get
		   {
			   return getNameString();
		   }
	   }
	   /// <summary>
	   /// Duplicates are ignored, so the quantity counts distinct IDs; the list is recreated if it
	   /// was set to null.
	   /// </summary>
	   public virtual void addObjectID(int id)
	   {
			if(_objectID == null)
				_objectID = new List<int>();

			if(_objectID.Contains(id))
				return;

			_objectID.Add(id);
	   }
		public virtual List<int> ObjectsID
		{
			get { return _objectID; }
		}

	   /// <summary>
	   /// Keys are rebuilt on each call and then filtered in column order. For example, vis =
	   /// {true, false, true} keeps slots 0 and 2. If no flag is set, the result is null, not an
	   /// empty array.
	   /// </summary>
	   public virtual fo.util.SortItem[] getSortItems(bool[] vis, ParamFormData data)
	   {
		   createSortItem(data);
		   List<fo.util.SortItem> _items = new List<fo.util.SortItem>();
		   for(int i=0; i<vis.Length; i++)
		   {
			   if( vis[i])
			   {
				   _items.Add(_sortItem[i]);
			   }
		   }
		   return (_items.Count > 0 ? _items.ToArray() : null);
	   }
	}//end ReportItem

	//--------------------------------------------------------------------------
	public abstract class BoardItem : ReportItem
	{
		public  paneldrawing.DrillingListXml driling;

		#region Fields
		protected internal string          m_name                  = string.Empty;
		protected internal string          m_code                  = string.Empty;
		protected internal string          _comment                = string.Empty;
	   /// <summary>
	   /// The "with edge" sizes come from data.a and data.b, and the "without edge" sizes from
	   /// data.a_core and data.b_core.
	   /// </summary>
	   protected internal double          m_a_withEdge            = 0f;
	   protected internal double          m_b_withEdge            = 0f;
	   protected internal double          m_a_withoutEdge         = 0f;
	   protected internal double          m_b_withoutEdge         = 0f;
	   protected internal double          common_thickness        = 0f;

		/// <summary>
		/// Densities and thicknesses stay 0 for a layer that has no material or no material
		/// properties, so that layer adds nothing to the weight.
		/// </summary>
		protected internal double			_coreDensity = 0;
		protected internal double			_faceDensity = 0;
		protected internal double			_backDensity = 0;
		protected internal double			m_square = 0;

		protected internal double			_coreThickness = 0;
		protected internal double			_faceThickness = 0;
		protected internal double			_backThickness = 0;

		protected internal string          m_coreMaterialName      = string.Empty;
	   protected internal string          m_backMaterialName      = string.Empty;
	   protected internal string          m_faceMaterialName      = string.Empty;

		protected internal string[]        m_coreMaterialPath      = null;
	   protected internal string[]        m_backMaterialPath      = null;
	   protected internal string[]        m_faceMaterialPath      = null;
							
	   protected internal string          m_textureDir            = string.Empty;

	   protected internal fo.BoardObject  m_board                 = null;
		#endregion

		/// <summary>
		/// The board must not be null, because init reads m_board.ObjID and m_board.getData()
		/// straight away. The board's own ID becomes the first entry of the ID list.
		/// </summary>
		protected internal BoardItem(fo.BoardObject board)
		{
			m_board = board;
			_reportRow = null;
			_objectID = new List<int>();
			this.init();
		}

		#region Methods
		private void init()
		{
			this.addObjectID(m_board.ObjID);
			fo.FurnitureObjectData data = m_board.getData();

			this.m_name          = fo.FurUtil.getString(data.name);
			this.m_code          = fo.FurUtil.getString(data.code);
			this._comment        = fo.FurUtil.getString(data.comment);
			this.m_a_withEdge    = data.a;
			this.m_b_withEdge    = data.b;
			this.m_a_withoutEdge = data.a_core;
			this.m_b_withoutEdge = data.b_core;
			this.common_thickness= data.t;
			this.m_square		= data.square;

			// Each layer is read only when present, and density only when the layer has material
			// properties; otherwise the zero defaults remain.
			if (m_board != null)
			{
				if (m_board.CoreMaterial != null)
				{
					_coreThickness = m_board.CoreMaterial.m_thickness;
					if (m_board.CoreMaterial.m_matProp != null)
					{
						_coreDensity = m_board.CoreMaterial.m_matProp.density;
					}
				}
				if (m_board.BackMaterial != null)
				{
					_backThickness = m_board.BackMaterial.m_thickness;
					if (m_board.BackMaterial.m_matProp != null)
					{
						_backDensity = m_board.BackMaterial.m_matProp.density;
					}
				}
				if (m_board.FaceMaterial != null)
				{
					_faceThickness = m_board.FaceMaterial.m_thickness;
					if (m_board.FaceMaterial.m_matProp != null)
					{
						_faceDensity = m_board.FaceMaterial.m_matProp.density;
					}
				}
			}

				// createMaterialData must run after m_board is set. getTextureDir depends on
				// m_a_withEdge and m_b_withEdge, which are assigned above.
				this.createMaterialData();
			this.m_textureDir = this.getTextureDir(data.textureAngle);
		}

		//---------------------------------------------------------
		public override string Name
		{
			get
			{
				return m_name;
			}
		}

		//---------------------------------------------------------
		private void createMaterialData()
		{
			// A missing material leaves both name and path null; ItemsUtils.getMaterialFullName
			// receives those nulls when the row is built.
			if (m_board.materialCore == null)
			{
				m_coreMaterialName = null;
				m_coreMaterialPath = null;
			}
			else
			{
				m_coreMaterialName = fo.FurUtil.getString(m_board.materialCore.m_name);
				m_coreMaterialPath = fo.FurUtil.getStrings(m_board.materialCore.m_path);
			}

			if (m_board.materialBack == null)
			{
				m_backMaterialName = null;
				m_backMaterialPath = null;
			}
			else
			{
				m_backMaterialName = fo.FurUtil.getString(m_board.materialBack.m_name);
				m_backMaterialPath = fo.FurUtil.getStrings(m_board.materialBack.m_path);
			}

			if (m_board.materialFace == null)
			{
				m_faceMaterialName = null;
				m_faceMaterialPath = null;
			}
			else
			{
				m_faceMaterialName = fo.FurUtil.getString(m_board.materialFace.m_name);
				m_faceMaterialPath = fo.FurUtil.getStrings(m_board.materialFace.m_path);
			}
		}

		//---------------------------------------------------------
		private string getTextureDir(double value)
		{
			string res;

			if(double.IsNaN(value) )
				res = ItemsUtils.NO_TEXTURE;
			else
				if( Math.Abs(value - 0d) < fo.FurnitureObject.tolerance )
			{
				if(m_a_withEdge > m_b_withEdge)
					res = ItemsUtils.ALONG;
				else
					res = ItemsUtils.ACROSS;
			}
			else
				if( Math.Abs(value - fo.BoardObject.TEXTURECROSS) < fo.FurnitureObject.tolerance )
			{
				if(m_a_withEdge > m_b_withEdge)
					res = ItemsUtils.ACROSS;
				else
					res = ItemsUtils.ALONG;
			}
			else
				res = drarebex.util.Round.round((value * 180) / Math.PI, 0) + "°";
			return res;
		}

		//---------------------------------------------------------
		private bool isMaterialPresent(fo.Edge edge)
		{
		   if(edge != null)
			{
				if(edge._material != null)
					return true;
				else
					return false;
			}
			return false;
		}

		//---------------------------------------------------------
		private bool[] createEdgeData()
		{
			bool[]        edgePresence = null;
			fo.Edge[]     edges        = null;
			List<fo.Edge> edgeCol      = null;

		   if(m_board is fo.FigBoard)
			{
				fo.FigBoard figBrd = (fo.FigBoard)m_board;
				edges = figBrd.BoardEdges;
				edgeCol = new List<fo.Edge>();
				for(int n=0; n<edges.Length; n++)
				{
					fo.Edge edge = edges[n];
					if(edge._material != null)
					{
						if(edgeCol.Contains(edge) == false)
							edgeCol.Add(edge);
					}
				}
				// A FigBoard with no edged edges keeps edgePresence null; otherwise getEdgeAbbr
				// uses only this array's length.
				if(edgeCol.Count > 0)
					edgePresence = new bool[edgeCol.Count];
			}
			else
				if(m_board is fo.SmpBoard)
			{
				fo.SmpBoard smpBrd = (fo.SmpBoard)m_board;
				edgePresence = new bool[8];
				edgePresence[0] = isMaterialPresent(smpBrd.BottomEdge);
				edgePresence[2] = isMaterialPresent(smpBrd.TopEdge);
				if(smpBrd.botNorm)
				{
					edgePresence[1] = isMaterialPresent(smpBrd.LeftEdge );
					edgePresence[3] = isMaterialPresent(smpBrd.RightEdge);
				}
				else
				{
					edgePresence[1] = isMaterialPresent(smpBrd.RightEdge );
					edgePresence[3] = isMaterialPresent(smpBrd.LeftEdge);
				}
				if (smpBrd.botNorm)
				{ 
					edgePresence[4] = isMaterialPresent(smpBrd.getLeftBottomEdge());
					edgePresence[5] = isMaterialPresent(smpBrd.getLeftTopEdge());
					edgePresence[6] = isMaterialPresent(smpBrd.getRightTopEdge());
					edgePresence[7] = isMaterialPresent(smpBrd.getRightBottomEdge());
				}
				else
				{
					edgePresence[4] = isMaterialPresent(smpBrd.getRightBottomEdge());
					edgePresence[5] = isMaterialPresent(smpBrd.getRightTopEdge());
					edgePresence[6] = isMaterialPresent(smpBrd.getLeftTopEdge());
					edgePresence[7] = isMaterialPresent(smpBrd.getLeftBottomEdge());
				}

				if(this.needRotateGabaritValue())
				{
					bool save = edgePresence[0];
					edgePresence[0] = edgePresence[3];
					edgePresence[3] = edgePresence[2];
					edgePresence[2] = edgePresence[1];
					edgePresence[1] = save;

					save = edgePresence[4];
					edgePresence[4] = edgePresence[7];
					edgePresence[7] = edgePresence[6];
					edgePresence[6] = edgePresence[5];
					edgePresence[5] = save;
				}
			}
			else
				if(m_board is fo.BentBoard)
			{
				edgePresence = new bool[4];
				edgePresence[0] = isMaterialPresent(m_board.BottomEdge);
				edgePresence[2] = isMaterialPresent(m_board.TopEdge);
				if(m_board.botNorm)
				{
					edgePresence[1] = isMaterialPresent(m_board.LeftEdge);
					edgePresence[3] = isMaterialPresent(m_board.RightEdge);
				}
				else
				{
					edgePresence[1] = isMaterialPresent(m_board.RightEdge);
					edgePresence[3] = isMaterialPresent(m_board.LeftEdge);
				}

				if(this.needRotateGabaritValue())
				{
					bool save = edgePresence[0];
					edgePresence[0] = edgePresence[3];
					edgePresence[3] = edgePresence[2];
					edgePresence[2] = edgePresence[1];
					edgePresence[1] = save;
				}
			}
			return edgePresence;
		}

		//---------------------------------------------------------
		protected internal virtual string getEdgeAbbr()
		{
			bool[] ep = this.createEdgeData();
			if(ep == null)
				return string.Empty;

			string res = string.Empty;

		   if(m_board is fo.FigBoard)
		   {
			   if(ep.Length > 0)
				   res = ep.Length.ToString();
		   }
		   else
			{
				if(ep.Length == 1)
				{
					if(ep[0] == true)
						return ItemsUtils.EDGE_ABBREVIATION[9];
					else
						return ItemsUtils.EDGE_ABBREVIATION[8];
				}

				int count = 0;
				for(int i=0; i<ep.Length; i++)
					if(ep[i] == true)
						count ++;

				if(count == 0)
					return ItemsUtils.EDGE_ABBREVIATION[8];
				else
					if(count == ep.Length)
						return ItemsUtils.EDGE_ABBREVIATION[9];
				else
					{
						for(int i=0; i<ep.Length; i++)
							if(ep[i] == true)
								res += ItemsUtils.EDGE_ABBREVIATION[i] + " ";
					}
			}
			return res;
		}

		//---------------------------------------------------------
		private string edgeTickness(fo.Edge edge, char delim)
		{
			if(edge == null) return string.Empty;
			if(edge._material == null) return string.Empty;

			return drarebex.util.Round.round(edge._material.m_thickness, 1, delim, true);
		}

		//---------------------------------------------------------
		protected internal virtual void createReportRow(ParamFormData data)
		{
			if(this._reportRow == null)
		   {
			   // When rotated, the A sizes are written to the B columns and the B sizes to the A
			   // columns.
			   bool needRotateGabaritValue = this.needRotateGabaritValue();

			   int  dimIndexA       = needRotateGabaritValue ? data.korpDimIndexB : data.korpDimIndexA;
			   int  dimIndexB       = needRotateGabaritValue ? data.korpDimIndexA : data.korpDimIndexB;

			   int  dimCoreIndexA   = needRotateGabaritValue ? data.korpDimCoreIndexB : data.korpDimCoreIndexA;
			   int  dimCoreIndexB   = needRotateGabaritValue ? data.korpDimCoreIndexA : data.korpDimCoreIndexB;

			   char   delimeter     = drarebex.util.Round.delimeter();

				// Unrotated, the LET, RET, TET and BET columns get the left, right, top and bottom
				// edges. Rotated, they get the bottom, top, left and right edges.
				fo.Edge BottomEdge = needRotateGabaritValue ? this.Item.BottomEdge : this.Item.LeftEdge;
				fo.Edge TopEdge    = needRotateGabaritValue ? this.Item.TopEdge    : this.Item.RightEdge;
				fo.Edge LeftEdge   = needRotateGabaritValue ? this.Item.LeftEdge   : this.Item.TopEdge;
				fo.Edge RightEdge  = needRotateGabaritValue ? this.Item.RightEdge  : this.Item.BottomEdge;

				int quantity = this.getCount();

				// Every column index in data must be below 20.
				this._reportRow          = new string[20];
				this._reportRow[data.korpNameIndex]           = this.m_name;
				this._reportRow[data.korpCodeIndex]           = this.m_code;
				this._reportRow[dimIndexA]          = drarebex.util.Round.round(this.m_a_withEdge   , 1, delimeter, true);
				this._reportRow[dimIndexB]          = drarebex.util.Round.round(this.m_b_withEdge   , 1, delimeter, true);
				this._reportRow[dimCoreIndexA]      = drarebex.util.Round.round(this.m_a_withoutEdge, 1, delimeter, true);
				this._reportRow[dimCoreIndexB]      = drarebex.util.Round.round(this.m_b_withoutEdge, 1, delimeter, true);
				this._reportRow[data.korpCountIndex]          = quantity.ToString();
				this._reportRow[data.korpDimTIndex]           = drarebex.util.Round.round(this.common_thickness, 1, delimeter, true);

				// culcSquare is used when non-zero; otherwise the core A×B is used. The result is
				// scaled by 0.000001, so 600×400 = 240000 becomes 0.24, shown to three decimals.
				double square = this.m_board.culcSquare();
				if (square == 0)
					square = m_a_withoutEdge * m_b_withoutEdge;
				square *= 0.000001;
				this._reportRow[data.korpSquareIndex]         = drarebex.util.Round.round(square,3, delimeter, true);
				this._reportRow[data.korpEdgeIndex]           = this.getEdgeAbbr();
				this._reportRow[data.korpMaterialCoreIndex]   = ItemsUtils.getMaterialFullName(m_coreMaterialName, m_coreMaterialPath, ItemsUtils.SHOW_MAT_PATH);
				this._reportRow[data.korpMaterialFaceIndex]   = ItemsUtils.getMaterialFullName(m_faceMaterialName, m_faceMaterialPath, ItemsUtils.SHOW_MAT_PATH);
				this._reportRow[data.korpMaterialBackIndex]   = ItemsUtils.getMaterialFullName(m_backMaterialName, m_backMaterialPath, ItemsUtils.SHOW_MAT_PATH);
				this._reportRow[data.korpTextureIndex]        = this.m_textureDir;

				// Each layer adds square × thickness × quantity × 0.001 × density. For example,
				// 0.24 × 16 × 2 × 0.001 × 700 = 5.376 for the core, and the total is shown rounded
				// to two decimals.
				double v1 = square * _coreThickness * quantity * 0.001 * _coreDensity;
				double v2 = square * _faceThickness * quantity * 0.001 * _faceDensity;
				double v3 = square * _backThickness * quantity * 0.001 * _backDensity;
				double weight = v1 + v2 + v3;
               

				this._reportRow[data.korpWeightIndex]         = drarebex.util.Round.round(weight,2, delimeter, true);
                this._reportRow[data.korpCommentIndex]        = _comment;

				this._reportRow[data.korpLETIndex]            = this.edgeTickness(BottomEdge, delimeter);
				this._reportRow[data.korpRETIndex]            = this.edgeTickness(TopEdge   , delimeter);
				this._reportRow[data.korpTETIndex]            = this.edgeTickness(LeftEdge  , delimeter);
				this._reportRow[data.korpBETIndex]            = this.edgeTickness(RightEdge , delimeter);
			}
		}

		//-------------------------------------------------------------------
		private bool needRotateGabaritValue()
		{
			bool res = false;

			switch(ItemsUtils.SIZEPOS)
			{
				case 1:
					res = false;
					break;

				case 2:
					if(m_a_withEdge > m_b_withEdge)
						res = false;
					else
						res = true;
					break;

				case 3:
					double textureAngle = this.m_board.TextureAngle;
					if(Double.IsNaN( textureAngle ) ||  Math.Abs(textureAngle - 0d) < fo.FurnitureObject.tolerance)
						res = false;
					else
						res = true;
					break;
			}
			return res;
		}

		//-------------------------------------------------------------------
		public virtual fo.BoardObject Item
		{
			get{ return this.m_board; }
		}

		/// <summary>
		/// The cached row is patched in place, so no rebuild is needed. Sort keys pick up the new
		/// name only on the next createSortItem call.
		/// </summary>
		public virtual void setName(string name, ParamFormData data)
		{
		   this.m_name = fo.FurUtil.getString(name);
			if(this._reportRow != null)
				this._reportRow[data.korpNameIndex] = this.m_name;
		}

		public virtual void setCode(string code, ParamFormData data)
		{
		   this.m_code = fo.FurUtil.getString(code);
			if(this._reportRow != null)
				this._reportRow[data.korpCodeIndex] = this.m_code;
		}

		/// <summary>
		/// One board object is reused: its ObjID is set to each collected ID in turn before
		/// updateBoardData. Afterwards it is set back to the first ID, which needs a non-empty
		/// list; the constructor adds one ID.
		/// </summary>
		public virtual void updateBoards()
		{
		   m_board.setName(m_name);
		   m_board.Code = m_code;
			for(int i=0; i<_objectID.Count; i++)
			{
			   m_board.ObjID = _objectID[i];
			   m_board.updateBoardData();
			}
			m_board.ObjID = _objectID[0];
		}

       /// <summary>
       /// Boards that are Equal merge into this row by adding their ID; the return value tells the
       /// caller whether the merge happened.
       /// </summary>
       public virtual bool addObject(fo.BoardObject board)
		{
			if(m_board.Equals(board))
			{
				addObjectID(board.ObjID);
				return true;
			}
			return false;
		}

		public virtual int getCount()
		{
			if(this._objectID == null)
				return 0;
			return this._objectID.Count;
		}

		//---------------------------------------------------------
		public override string[] getReportString(ParamFormData data)
		{
			this.createReportRow(data);
			string[] res = new string[ItemsUtils.BOARD_VISIBLE_COLUMNS_COUNT];
			int j = 0;
			for(int i=0; i<this._reportRow.Length; i++)
			{
				if(ItemsUtils.BOARD_VISIBLE_COLUMNS[i]==true)
					res[j++] = this._reportRow[i];
			}
			return res;
		}

		//---------------------------------------------------------
		protected internal override void createSortItem(ParamFormData data)
		{
		   this.createReportRow(data);

		   bool needRotateGabaritValue = this.needRotateGabaritValue();

		   double dimValueA  = needRotateGabaritValue ? this.m_b_withEdge : this.m_a_withEdge;
		   double dimValueB  = needRotateGabaritValue ? this.m_a_withEdge : this.m_b_withEdge;

		   double dimCValueA = needRotateGabaritValue ? this.m_b_withoutEdge : this.m_a_withoutEdge;
		   double dimCValueB = needRotateGabaritValue ? this.m_a_withoutEdge : this.m_b_withoutEdge;

		   int quantity = this.getCount();

		   this._sortItem = new fo.util.SortItem[22];

		   this._sortItem[data.korpNameIndex     ] = new fo.util.StringItem(this._reportRow[data.korpNameIndex     ]);
		   this._sortItem[data.korpCodeIndex     ] = new fo.util.StringItem(this._reportRow[data.korpCodeIndex     ]);
		   this._sortItem[data.korpDimIndexA     ] = new fo.util.DoubleItem(dimValueA,1);
		   this._sortItem[data.korpDimIndexB     ] = new fo.util.DoubleItem(dimValueB,1);
		   this._sortItem[data.korpDimCoreIndexA ] = new fo.util.DoubleItem(dimCValueA,1);
		   this._sortItem[data.korpDimCoreIndexB ] = new fo.util.DoubleItem(dimCValueB,1);
		   this._sortItem[data.korpCountIndex    ] = new fo.util.IntItem(quantity);
		   this._sortItem[data.korpDimTIndex     ] = new fo.util.DoubleItem(this.common_thickness,1);

		   double square = this.m_board.culcSquare();
			if(square == 0 )
				square = m_a_withoutEdge*m_b_withoutEdge;

		   square = square*0.000001;

		   this._sortItem[data.korpSquareIndex   ] = new fo.util.DoubleItem(square, 3);
		   this._sortItem[data.korpEdgeIndex     ] = new fo.util.StringItem(this._reportRow[data.korpEdgeIndex]);
		   this._sortItem[data.korpMaterialCoreIndex ] = new fo.util.StringItem(this._reportRow[data.korpMaterialCoreIndex]);
		   this._sortItem[data.korpMaterialFaceIndex ] = new fo.util.StringItem(this._reportRow[data.korpMaterialFaceIndex]);
		   this._sortItem[data.korpMaterialBackIndex ] = new fo.util.StringItem(this._reportRow[data.korpMaterialBackIndex]);
		   this._sortItem[data.korpTextureIndex  ] = new fo.util.StringItem(this._reportRow[data.korpTextureIndex]);

			double v1 = square * _coreThickness * quantity * 0.001 * _coreDensity;
			double v2 = square * _faceThickness * quantity * 0.001 * _faceDensity;
			double v3 = square * _backThickness * quantity * 0.001 * _backDensity;
			double weight = v1 + v2 + v3;

		   this._sortItem[data.korpWeightIndex   ] = new fo.util.DoubleItem(weight, 2);
		   this._sortItem[data.korpCommentIndex  ] = new fo.util.StringItem(this._reportRow[data.korpCommentIndex]);
		   this._sortItem[data.korpLETIndex      ] = new fo.util.StringItem(this._reportRow[data.korpLETIndex]);
		   this._sortItem[data.korpRETIndex      ] = new fo.util.StringItem(this._reportRow[data.korpRETIndex]);
		   this._sortItem[data.korpTETIndex      ] = new fo.util.StringItem(this._reportRow[data.korpTETIndex]);
		   this._sortItem[data.korpBETIndex      ] = new fo.util.StringItem(this._reportRow[data.korpBETIndex]);
		   // Slots 20 and 21 have no row text and get fixed zero keys.
		   this._sortItem[20] = new fo.util.DoubleItem(0,1);
		   this._sortItem[21] = new fo.util.DoubleItem(0,1);
		}

		//-------------------------------------------------------------------
		protected internal override int[] getSortOrder(ParamFormData data)
		{
			int[] res = new int[19];
			res[0]  = data.korpNameIndex;             
			res[1]  = data.korpCodeIndex;             
			res[2]  = data.korpDimIndexA;             
			res[3]  = data.korpDimIndexB;             
			res[4]  = data.korpDimCoreIndexA;         
			res[5]  = data.korpDimCoreIndexB;         
			res[6]  = data.korpCountIndex;            
			res[7]  = data.korpMaterialCoreIndex;     
			res[8]  = data.korpMaterialFaceIndex;     
			res[9]  = data.korpDimTIndex;             
			res[10] = data.korpSquareIndex;            
			res[11] = data.korpEdgeIndex;             
			res[12] = data.korpMaterialBackIndex;     
			res[13] = data.korpTextureIndex;          
			res[14] = data.korpCommentIndex;          
			res[15] = 15;              
			res[16] = 16;              
			res[17] = 17;
			res[18] = 18;              
			return res;
		}

		#endregion
	}//end BoardItem

}//end CyteRel.Plugins.Furniture
