using fo.material;
using fo;
using drarebex;
using baseDir = drarebex.sys.baseDir;
using MaterialsList = fo.MaterialsList;

namespace CyteRel.Plugins.Furniture
{
	/// <summary> Updates material tree to add old format material to a separate MaterialType tree.  </summary>
	public class ImportOldMaterial
	{
		
		#region CLASS_MEMBERS

		private ListMat m_visualPropList;
		private ListMat m_producerList;
		private ListMat m_currencyList;
		private MatTreeNode m_materialTree;
        private MatTreeNode m_oldCoreMaterial;  
		private MatTreeNode m_oldFaceMaterial;
		private MatTreeNode m_oldEdgeMaterial;

		internal string m_caption;
		internal string m_grey;

		#endregion //CLASS_MEMBERS





		#region CLASS_METHODS

		private ImportOldMaterial()
		{
 			m_caption = foStrings.ID_MAT_MEB_1;
			m_grey = foStrings.ID_LIGHTGREY;
		}


		public static ImportOldMaterial init(ListMat visualPropList, 
            ListMat producerList, ListMat currencyList, 
            MatTreeNode materialTree)
		{
			if(visualPropList == null || 
				producerList == null || 
				currencyList == null ||
				materialTree == null)
			{
				return null;
			}

			ImportOldMaterial temp = new ImportOldMaterial();
			temp.m_visualPropList = visualPropList;
			temp.m_producerList = producerList;
			temp.m_currencyList = currencyList;
			temp.m_materialTree = materialTree;

			//don't do any update if there is already a old type material in
			//the material tree.
			if(temp.isContainsOldMat())
			{
				return null;
			}

			return temp;
		}


		/// <summary>
		/// Children 0, 1 and 2 of the tree are the core, face and edge groups, the same indices
		/// addOldToMainTree uses. A child whose usedCount is -1000 is a group created by update, so
		/// finding one means the import was already done.
		/// </summary>
		public virtual bool isContainsOldMat()
		{
			for(int i = 0; i < 3;++i)
			{
				MatTreeNode type = m_materialTree.getNode(i);
				int count = type.getNodeCount();

				for(int j = 0; j < count; ++j)
				{
					if(type.getNode(j).Data.usedCount == -1000)
					{
						return true;
					}
				}
			}

			return false;
		}





		/// <summary>
		/// Each old material becomes one core entry with a 2000 x 1000 x 16 size. The old entry
		/// must be a FurObjectMat, or the cast throws.
		/// </summary>
		private void addBaseMaterial(Material[] mat, VisualProp vis_prop,
			CurrencyProp cur, ListObject prod)
		{
			for(int i = 0; i < mat.Length;++i)
			{
				MaterialProp temp = new MaterialProp();
				temp._type = 0;  //core type
				temp.measure = 2;
				//using old material names...
				temp.Name = mat[i].m_name;
				//using old material price...
				temp.price = ((FurObjectMat)(mat[i])).m_price;
				temp._a = 2000;
				temp._b = 1000;
				temp._t = 16;
				
				temp.face = vis_prop;
				temp.back = vis_prop;
				temp.edge = vis_prop;
				// The one visual prop is referenced three times here, so its count goes up by
				// three to match.
				vis_prop.usedCount += 3; //will be used by face, back & edge thickness

				
				temp.currency = cur;
				cur.usedCount += 1;

				temp.producer = prod;
				prod.usedCount += 1;

				//add the imported material to base node...
				m_oldCoreMaterial.addNode(new MatTreeNode(temp));
			}
		}


		/// <summary>
		/// Face and edge entries share this code. The type and measure values come from update:
		/// face uses type 1 and measure 2, edge uses type 2 and measure 1.
		/// </summary>
		private void addFEMaterial(Material[] mat, VisualProp vis_prop,
			CurrencyProp cur, ListObject prod, int mu, int type, 
			MatTreeNode tree_type)
		{
			for(int i = 0; i < mat.Length;++i)
			{
				MaterialProp temp = new MaterialProp();
				temp._type = type;  
				temp.measure = mu;  

				//using old material names...
				temp.Name = mat[i].m_name;
				//using old material price...
				temp.price = ((FurObjectMat)(mat[i])).m_price;
				temp._a = 2000;
				temp._b = 1000;
				temp._t = 16;
				
				//for face & edge material, all visual property will be 
				//the same color material...
				temp.face = vis_prop;
				// Only the face slot is filled, so the visual prop's count grows by one per entry.
				temp.back = null;
				temp.edge = null;
				vis_prop.usedCount += 1; //will be used by face...

				//use the common currency...
				temp.currency = cur;
				cur.usedCount += 1;

				//use old producer...
				temp.producer = prod;
				prod.usedCount += 1;

				//add the imported material to base node...
				tree_type.addNode(new MatTreeNode(temp));
			}
		}


		private void addOldToMainTree()
		{
			//add core type material...
			MatTreeNode core_type = m_materialTree.getNode(0);

			// An underscore is added until no sibling has the name. If the name and the name plus
			// one underscore are both taken, the result is the name with two underscores.
			while(core_type.find(m_caption) != null)
			{
				m_caption += '_';
			}
			m_oldCoreMaterial.Data.Name = m_caption.Clone() as string;
			core_type.addNode(m_oldCoreMaterial);


			//add face type material...
			m_caption = m_oldFaceMaterial.Data.Name;
			MatTreeNode face_type = m_materialTree.getNode(1);
			while(face_type.find(m_caption) != null)
			{
				m_caption += '_';
			}
			m_oldFaceMaterial.Data.Name = m_caption.Clone() as string;
			face_type.addNode(m_oldFaceMaterial);


			//add edge type material...
			m_caption = m_oldEdgeMaterial.Data.Name;
			MatTreeNode edge_type = m_materialTree.getNode(2);
			while(edge_type.find(m_caption) != null)
			{
				m_caption += '_';
			}
			m_oldEdgeMaterial.Data.Name = m_caption.Clone() as string;
			edge_type.addNode(m_oldEdgeMaterial);
		}



		public virtual void update()
		{
			//return if there is no material to import...
			string dataBankDir = baseDir.getDataBankDir();
			MaterialsList my_mats = new MaterialsList(dataBankDir);
			
			// With nothing to import, the group fields are cleared and the tree is left unchanged.
			if(my_mats.isEmpty())
			{
				m_oldCoreMaterial = null;
				m_oldFaceMaterial = null;
				m_oldEdgeMaterial = null;

				return;
			}


			//create new three material type with default name...
			m_oldCoreMaterial = new MatTreeNode(m_caption);
			//make sure it doesn't get deleted...
			m_oldCoreMaterial.Data.usedCount = -1000;

			m_oldFaceMaterial = new MatTreeNode(m_caption);
			//make sure it doesn't get deleted...
			m_oldFaceMaterial.Data.usedCount = -1000;

			m_oldEdgeMaterial = new MatTreeNode(m_caption);
			//make sure it doesn't get deleted...
			m_oldEdgeMaterial.Data.usedCount = -1000;



			//try to use grey color as default color from the user material...
			VisualProp grey_color = (VisualProp)(m_visualPropList.findObject(m_grey));
			if(grey_color == null)
			{
				grey_color = new VisualProp();
				grey_color.Name = m_grey;
				// If the user has no grey material, a light grey one is created with 192 on every
				// channel.
				grey_color.red = grey_color.blue = grey_color.green = 192;
				m_visualPropList.addItem(grey_color);
			}


			CurrencyProp main_currency = MaterialUtil.getMainCurrency(m_currencyList);
			if(main_currency == null)
			{
				//we don't have enough data to work with, just create
				//something... 
				if(m_currencyList.isEmpty)
				{
					main_currency = new CurrencyProp("Dollar", "$", "c");
					m_currencyList.addItem(main_currency);
				}
				else
				{
					main_currency = (CurrencyProp)m_currencyList.getItem(0);
				}
			}


			ListObject producer;
			// Every imported entry shares one producer: the first in the list, or a new default
			// one if the list is empty.
			if(m_producerList.isEmpty)
			{
				producer = new ListObject("DEFAULT");
				m_producerList.addItem(producer);
			}
			else
			{
				producer = m_producerList.getItem(0);
			}


			//let's begin...
			Material[] old_mat = my_mats.getArray();

			//convert core material...
			addBaseMaterial(old_mat, grey_color, main_currency, producer);

			//convert face material...
			addFEMaterial(old_mat, grey_color, main_currency, producer,
				2, 1, m_oldFaceMaterial);

			//convert edge material...
			addFEMaterial(old_mat, grey_color, main_currency, producer,
				1, 2, m_oldEdgeMaterial);


			//add all the created material from above...
			addOldToMainTree();
		}


		#endregion //CLASS_METHODS

	}
}
