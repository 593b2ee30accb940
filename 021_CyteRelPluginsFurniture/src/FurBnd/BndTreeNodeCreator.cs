using System;
using SimpleBnd;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	/// <summary>
	/// Create TreeNode from SimpleBinding or ArbitraryBinding structures
	/// </summary>
	/// 
	public class BndTreeNodeCreator
	{
		private SimpleBnd.Binding 			  m_sBnd 		 = null;
		/// <summary>
		/// May be null; the related getters then return null.
		/// </summary>
		private fo.bnd.BindingTreeNode         m_arbitraryBnd = null;
		private fo.bnd.BindingTreeNode     m_componentryBnd  = null;

		//---------------------------------------------------------------------
		/**
		 * \brief BndTreeNodeCreator constructor.
		 * 
		 * For user binding input param cab be NULL.
		 * 
		 * \param[in] sBnd - standard binding
		 * \param[in] aBnd - user binding
		 * \param[in] cBnd - componentry binding
		 */
		public BndTreeNodeCreator( SimpleBnd.Binding sBnd, fo.bnd.BindingTreeNode aBnd, fo.bnd.BindingTreeNode cBnd)
		{
			m_sBnd = sBnd;
			m_arbitraryBnd = aBnd;
			m_componentryBnd  = cBnd;
		}

		//---------------------------------------------------------------------
		/**
		 * \brief Adds a child node for each binding item.
		 * 
		 * \param[in] bnd    - binding list
		 * \param[in] type   - binding type
		 * \param[in] parent - parent BndTreeNode node
		 * 
		 */
		private void setCommonBindingChildNode( fo.CommonBinding[] bnd,
				int type, BndTreeNode parent )
		{
			// Null or empty lists add no children, leaving the parent as an empty group.
			if ( bnd == null )
				return;

			if ( bnd.Length == 0 )
				return;

			for ( int i = 0; i < bnd.Length; i++ )
			{
				// Every leaf uses icon 8 regardless of catalogue.
				BndTreeNode child = new BndTreeNode( bnd[i].Name, 8, 8 );

				child.NodeType = type;
				child.NodeData = bnd[i];
				child.Tag = bnd[i];

				parent.Nodes.Add( child );
			}
		}

		//---------------------------------------------------------------------
		/**
		 * 
		 * \brief Create BndTreeNode for leaf node.
		 * 
		 * \param[in] bnd  - binding list
		 * \param[in] type - binding type
		 * \param[in] name - items names
		 * \param[in] imgIdx - TreeNode icon index in image list
		 * 
		 */
		public virtual BndTreeNode getCommonBindingNode( fo.CommonBinding[] bnd,
				int type, String  name, int imgIdx )
		{
			BndTreeNode cBnd = new BndTreeNode( name, imgIdx, imgIdx );

			// Bit 2 marks a group node; children keep the plain type without it.
			cBnd.NodeType = type | 2;
			setCommonBindingChildNode( bnd, type, cBnd );

			return cBnd;
		}

		//---------------------------------------------------------------------
		/**
		 * 
		 * \brief Getting standart bindings.
		 * 
		 *  Creating BndTreeNode from Binding structure. Getting standart bindings.
		 */
		public virtual BndTreeNode getStandartBindingNode()
		{
			String strBnd = BndConst.STR_STANDART_BND;

			BndTreeNode stBnd = new BndTreeNode( strBnd, 9, 9 );

			// Bit 4 tags every standard node; bit 1 and bit 2 are added only on the root.
			int type = 4;
			stBnd.NodeType = type | 1 | 2;

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.fAngleA, type | 64,
				BndConst.STR_FAST_ANG, 0 ) );

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.fAngleB, type | 128,
				BndConst.STR_BUCKLE, 1 ) );

			// From here on, bit 16384 is also set, so the screw, cork, shelf holder and dowel
			// groups carry it but the first two do not.
			type |= 16384;

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.cSunkScrew, type | 256,
				BndConst.STR_CS_SCREW, 2 ) );

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.cylScrew, type | 512,
				BndConst.STR_CYL_SCREW, 3 ) );

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.woodScrew, type | 1024,
				BndConst.STR_WOOD_SCREW, 4 ) );

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.cork, type | 2048,
				BndConst.STR_CORK, 5 ) );

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.sHoldA, type | 4096,
				BndConst.STR_SHELF_HOLDER, 6 ) );

			stBnd.Nodes.Add( getCommonBindingNode( m_sBnd.dowel, type | 8192,
				BndConst.STR_DOWEL, 7 ) );

			return stBnd;
		}

		//---------------------------------------------------------------------
		/**
		 * 
		 * \brief Getting holes arrays.
		 * 
		 * Creating BndTreeNode from holes array. Getting holes array.
		 * 
		 */
		public virtual BndTreeNode getHoleNode()
		{
			// Built from bits 16384 | 8 | 4, so hole nodes share the 4 and 16384 bits of the
			// standard group.
			int type = 16396;

			return getCommonBindingNode( m_sBnd.hole, type, BndConst.STR_HOLE, 9 );
		}

		/// <summary>
		/// Copies src's children recursively into dst; folders get bit 2 and the folder icon,
		/// elements get the plain type and the element icon.
		/// </summary>
		private void createUserBndTree( BndTreeNode dst, fo.bnd.BindingTreeNode src, int type, int idx_folder, int idx_elem )
		{
			if ( src == null )
				return;

			BndTreeNode dst_next;

			fo.bnd.BindingTreeNode src_child = src.FirstNode;

			while ( src_child != null )
			{
				if ( src_child.isFolder )
				{
					dst_next = new BndTreeNode( src_child.Name, idx_folder, idx_folder );
					dst_next.NodeType = type | 2;

					createUserBndTree( dst_next, src_child, type, idx_folder, idx_elem );
				}
				else
				{
					dst_next = new BndTreeNode( src_child.Name, idx_elem, idx_elem );
					dst_next.NodeType = type;
				}

				// Both NodeData and Tag carry the same source data, for folders as well as
				// elements.
				dst_next.NodeData = src_child.Data;
				dst_next.Tag = src_child.Data;

				dst.Nodes.Add( dst_next );

				src_child = src_child.NextNode;
			}

		}

		//---------------------------------------------------------------------
		/**
		 * 
		 * \brief Getting arbitrary binding.
		 * 
		 * Creating BndTreeNode from ArbitraryBinding structure. 
		 * Getting arbitrary binding.
		 * 
		 * \param[in] cap      - binding list caption
		 * \param[in] folderIdx    - TreeNode icon index in image list (folder)
		 * \param[in] elemIdx      - TreeNode icon index in image list (element)
		 * 
		 */
		public virtual BndTreeNode getArbitraryBindingNode( String cap, int folderIdx, int elemIdx )
		{ 
			// Returns null when no user catalogue was given, so callers must check before adding
			// the node.
			if ( m_arbitraryBnd == null )
				return null;

			BndTreeNode aBnd = new BndTreeNode( cap, folderIdx, folderIdx );

			// Bit 16 marks user-catalogue nodes, as opposed to 32 for component nodes.
			int type =  16;
			aBnd.NodeType = type | 2;
			aBnd.NodeData = m_arbitraryBnd.Data;
			
			if ( m_arbitraryBnd != null )
				createUserBndTree( aBnd, m_arbitraryBnd, type, folderIdx, elemIdx );

			return aBnd;
		}

		//---------------------------------------------------------------------
		/**
		 * \brief Getting arbitrary binding.
		 * 
		 * Create  BndTreeNode widh default caption, icons, and binding type.
		 * 
		 */
		public virtual BndTreeNode getArbitraryBindingNode()
		{
			return getArbitraryBindingNode( BndConst.STR_ARBITRARY, 9, 8 );
		}

		//---------------------------------------------------------------------
		/**
		 * 
		 * \brief Getting componentry binding.
		 * 
		 * Creating BndTreeNode from ComponentryBinding structure.
		 * Getting componentry binding.
		 * 
		 * \param[in] cap        - binding list caption
		 * \param[in] folderIdx  - TreeNode icon index in image list (folder)
		 * \param[in] elemIdx    - TreeNode icon index in image list (element)
		 * 
		 */
		public virtual BndTreeNode getComponentryBindingNode( String cap, int folderIdx, int elemIdx )
		{
			if ( m_componentryBnd == null )
				return null;

			BndTreeNode cBnd = new BndTreeNode( cap, folderIdx, folderIdx);

			// Bit 32 marks component-catalogue nodes.
			int type = 32;
			cBnd.NodeType = type | 2;
			cBnd.NodeData = m_componentryBnd.Data;

			if ( m_componentryBnd != null )
				createUserBndTree( cBnd, m_componentryBnd, type, folderIdx, elemIdx );

			return cBnd;
		}
		/**
		 * \brief Getting componentry binding.
		 * 
		 * Creating BndTreeNode from ComponentryBinding structure.
		 * Getting componentry binding.
		 * 
		 */
		public virtual BndTreeNode getComponentryBindingNode()
		{
			return getComponentryBindingNode( BndConst.STR_COMPONENTRY, 9, 8 );
		}

	}
}
