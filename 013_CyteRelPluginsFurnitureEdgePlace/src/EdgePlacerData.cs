using System;
using System.Collections.Generic;

using drarebex.sys;



namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	/// <summary>
	/// Material tree, favourites and edge root are static, so every instance shares one bank that
	/// is loaded once.
	/// </summary>
	public class EdgePlacerData
	{
		
		private static readonly Type BOARD_CLASS = typeof(Board);
		private static readonly Type[] METHOD_PARAM_PROT = new Type[] { typeof(bool) };
		private static readonly bool[] METHOD_PARAM_VAL = new bool[0];
		

		private static string MATERIALDIR = "";
		
		private static fo.material.MatTreeNode m_matTree = null;
		private static fo.material.ListMat m_favList = null;
		private static fo.Edges.RootEdge m_rootEdge = null;
		
		private BoardStorage m_allBoards;
		private BoardComparer m_bc;
		

		public EdgePlacerData( BoardStorage bs )
		{
			m_allBoards = bs;
			m_bc = new BoardComparer(m_allBoards);
		}

		/// <summary>
		/// Calling this again reloads the bank, replacing the shared tree and favourites for all
		/// instances.
		/// </summary>
		public static void InitBankData()
		{	// init data bank data
			initMaterialData();
			initEdgeData();
		}
		
		
		/**
		 * Sets material data and edge data to loaded boards.
		 **/
		public virtual void setBoardsBankData()
		{
			
			// Loading happens lazily and only when the tree is missing, so an edge read that
			// failed earlier is not retried here.
			if (m_matTree == null)
			{// read bank data
				InitBankData();
			}
			if (m_allBoards == null)
			{
				return;
			}
			// create callback handler to update
			fo.BoardUpdateMaterial updateHandler = fo.BoardUpdateMaterial.getInstanceForEdgePlacerApp();
			for (int i = 0; i < m_allBoards.Count; i++)
			{
				Board board = m_allBoards.getBoardAt(i);
				// set the material data
				if (board.setBankBoardMaterials(m_matTree, updateHandler))
				{	// search and update missing edge data
					// Edge variants are added only for boards whose bank materials were set.
					setMissingEdge(board);
				}
			}
		}
		
		public virtual void saveData()
		{
			// save favourites
			fo.material.ReadWriteMaterial.writeFavouriteData( m_favList );
		}
		
		public virtual BoardStorage AllBoards
		{
			get
			{
				return m_allBoards;
			}
		}
		
		public virtual fo.material.MatTreeNode MaterialTree
		{
			get
			{
				return m_matTree;
			}
		}
		
		public virtual fo.material.ListMat FavouriteList
		{
			get
			{
				return m_favList;
			}
		}
		
		public virtual fo.Edges.RootEdge EdgeData
		{
			// Replaces the shared root for every instance, not just this one.
			set
			{
				m_rootEdge = value;
			}
			get
			{
				return m_rootEdge;
			}
		}

		public virtual bool isHaveEdgeGeomPart()
		{
			return m_bc.isHaveEdgeGeomPart();
		}
		
		/**
		 * Update selected boards with given material, or
		 * material from given edge. 
		 * @see foEdges
		 * @see IEdge
		 * @param fo.Material or fo.Edges.Edge
		 * @param matType, material type as foStrings.MATERIAL etc
		 * @param rotateType, material rotation as foStrings.ROTATE_XY etc
		 * @return storage of not modified boards
		 **/
        public virtual BoardStorage updateBoards(fo.Edges.IEdge edge, fo.Material mat, int matType, int rotateType)
		{
			BoardStorage notModified = new BoardStorage();

			// All three values must match. The empty result means no board is reported as
			// unchanged.
			if (edge == null && matType == 4 && rotateType == 3)
			{	// selected to "<none>", do nothing!
				return notModified;
			}

			List<Board> boards = m_allBoards.AllBoards;
			for (int i = 0; i < boards.Count; i++)
			{
				Board board = boards[i];
				// try to set material to edge or board position
				if (!board.updateBoard(edge, mat, matType, rotateType))
				{	// NOTE! in current routine, if error occurs material is not
					// changed, so I do not have to decide which error it was
					notModified.addBoard( board, false ); // return to not selected state
				}
			}
			return notModified;
		}
		
		// only for edit to work
		public virtual List<Edge_ID> getAllSelectedEdge()
		{	// only one board for new edge placer
			// Reads only the first board, so selections on any other board are ignored.
			return m_allBoards.getBoardAt(0).getSelectedEdgeID();
		}

		/**
		 * Gets all selected edge ids
		 * @return selected Edge IDs
		 **/
		public virtual List<Edge_ID> getSelectedEdge()
		{
			// only one board for new edge placer
			return m_allBoards.getBoardAt(0).getSelectedEdgeID();
		}
		
		

		/// <summary>
		/// Order matters: the tree is built and filled from MATERIALDIR, and only then are
		/// favourites read and matched against it.
		/// </summary>
		private static void  initMaterialData()
		{
            MATERIALDIR = baseDir.getDataBankDir() + "material\\";
			fo.FurnitureObject.PATH = MATERIALDIR;
			
			fo.material.ListMat dummyList = new fo.material.ListMat();
			fo.material.ListMat textureList = new fo.material.ListMat();
			fo.material.ListMat surfaceList = new fo.material.ListMat();
			fo.material.ListMat edgeList = new fo.material.ListMat();
			fo.material.ListMat jbarList = new fo.material.ListMat();
			
			m_favList = new fo.material.ListMat();
			
			// init material tree
			m_matTree = fo.material.MaterialUtil.initMaterialTreeNode();
			
			// edges to their place in the tree
			fo.material.MatTreeNode edgeNode = m_matTree.getNode(2);
			// The rename is skipped when the node or its data is absent. It runs before the read
			// fills the tree.
			if (edgeNode != null && edgeNode.Data != null)
			{
				edgeNode.Data.Name = foStrings.IDS_EDGEMAT;
			}
			
			// read material data
			fo.material.ReadWriteMaterial.readMaterialData(MATERIALDIR, dummyList, textureList, surfaceList, edgeList, jbarList, m_matTree);
			// read favourites
			fo.material.ReadWriteMaterial.readFavouriteData(m_favList);
			// assign favourites
			fo.material.MaterialUtil.findAllFavouritesData(m_favList, m_matTree);
		}
		
		private static void  initEdgeData()
		{
			
			fo.Edges.RootEdge root = new fo.Edges.RootEdge();
			
			root.init();
			// The shared root changes only on a successful read. On failure the previous root,
			// possibly null, is kept.
			if (root.read() == true)
			{
				m_rootEdge = root;
			}
		}
		
		private void setMissingEdge(fo.Edge param)
		{
			fo.Edges.IEdge group = fo.FurUtil.findEdgeGroup(m_rootEdge, param);
			if (group == null)
			{
				return ;
			}
			// Only group edges get new variants. With no group, or with a matching edge already
			// present, nothing changes.
			if (group.GroupEdge)
			{
				// search for the specific edge
				fo.Edges.IEdge edge = fo.FurUtil.findEdge(group, param);
				
				// if it was not found then add
				if (edge == null)
				{	// create new edge and
					// set defaults
					fo.Edges.IEdge newEdge = group.getEdgeForParameters();
					// set board values to new edge
					newEdge.fromEdge(param);
					// ad the new one to the group
					group.addEdge(newEdge);
				}
			}
		}
		/// <summary>
		/// Each edge of the board is checked, so one board can add several variants.
		/// </summary>
		private void setMissingEdge(Board board)
		{
			fo.Edge[] edges = board.getBoardEdges();
			for (int i = 0; i < edges.Length; i++)
			{
				setMissingEdge( edges[i] );
			}
		}
		
	}
}
