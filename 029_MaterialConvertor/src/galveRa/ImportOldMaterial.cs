/*
 * Imports a legacy material list into the material tree as three group nodes for core, face and
 * edge materials. Each group is marked with usedCount -1000. init checks the four inputs and
 * returns null if the tree already holds such a marked group. update reads the legacy list and
 * ensures a grey visual, a currency and a producer exist. It turns every old material into one
 * core, one face and one edge entry. It then hangs the groups under the matching tree bins with
 * names that do not collide.
 */
using System.Text;

namespace galveRa
{
	public class ImportOldMaterial
	{
		/// <summary>
		/// The caption and the grey visual's name come from resource strings.
		/// </summary>
		private ImportOldMaterial() { m_caption = MaterialConvertor.Properties.Strings.ID_MAT_MEB_1; m_grey = MaterialConvertor.Properties.Strings.ID_LIGHTGREY; }
		/// <summary>
		/// A null result means either an input list was missing or an import is already present.
		/// Only a non-null instance should be given update.
		/// </summary>
		public static ImportOldMaterial init(ListMat visualPropList, ListMat producerList, ListMat currencyList, MatTreeNode materialTree)
		{
			if (visualPropList == null || producerList == null || currencyList == null || materialTree == null)
				return null;
			ImportOldMaterial self = new ImportOldMaterial();
			self.m_visualPropList = visualPropList;
			self.m_producerList = producerList;
			self.m_currencyList = currencyList;
			self.m_materialTree = materialTree;
			if (self.isContainsOldMat())
				return null;
			return self;
		}
		/// <summary>
		/// Checks the children of the first three top-level nodes for the -1000 marker that update
		/// puts on its group nodes.
		/// </summary>
		public virtual bool isContainsOldMat()
		{
			for (int i = 0; i < 3; ++i)
			{
				MatTreeNode marker = m_materialTree.getNode(i);
				int iSize = marker.getNodeCount(); 
				for (int j = 0; j < iSize; ++j)
				{
					MatTreeNode m = marker.getNode(j);
					if (m.Data.usedCount == -1000) // old materials
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Each old material becomes a 2000 × 1000 × 16 core entry that keeps its name and price.
		/// The shared visual is used for face, back and edge. For N materials, vis_prop.usedCount
		/// grows by 3N, and the currency and producer counts grow by N each.
		/// </summary>
		private void addBaseMaterial(Material[] mat, VisualProp vis_prop, CurrencyProp cur , ListObject prod)
		{
			for(int i=0; i < mat.Length;i++) 
			{
				MaterialProp mp = new MaterialProp();
				mp.type = (int)MaterialProp.MaterialTypes.MP_CORE;
				mp.measure = (int)MaterialProp.MatMeasureTypes.MMT_FEET;
				mp.Name = mat[i].m_name;
				mp.price = mat[i].m_price;
				mp._a = 2000;
				mp._b = 1000;
				mp._t = 16.0;
				mp.face = vis_prop;
				mp.back = vis_prop;
				mp.edge = vis_prop;
				vis_prop.usedCount += 3;
				mp.currency = cur;
				cur.usedCount++;
				mp.producer = prod;
				prod.usedCount++;
				m_oldCoreMaterial.addNode(new MatTreeNode(mp));
			}
		}
		/// <summary>
		/// Creates face-only entries, with back and edge left null, under baseNode. The type and
		/// measure come from the caller. Each entry raises all three use counts by one.
		/// </summary>
		private void addFEMaterial(Material[] mat, VisualProp vis_prop, CurrencyProp cur , ListObject prod, int mu, int type, MatTreeNode baseNode)
		{
			for(int i = 0; i < mat.Length;i++)
			{
				MaterialProp mp = new MaterialProp();
				mp.type = type;
				mp.measure = mu;
				mp.Name = mat[i].m_name;
				mp.price = mat[i].m_price;
				mp._a = 2000;
				mp._b = 1000;
				mp._t = 16.0;
				mp.face = vis_prop;
				mp.back = null;
				mp.edge = null;
				vis_prop.usedCount++;;
				mp.currency = cur;
				cur.usedCount++;
				mp.producer = prod;
				prod.usedCount++;
				baseNode.addNode(new MatTreeNode(mp));
			}
		}
		/// <summary>
		/// Appends underscores until the name is free in the target bin. For example, if "X" and
		/// "X_" exist, the group becomes "X__". m_caption is reused, so after this call it holds
		/// the edge group's name.
		/// </summary>
		private void addOldToMainTree()
		{
			MatTreeNode marker = m_materialTree.getNode((int)MaterialBins.IND_CORE_MAT);

			while (marker.find(m_caption) != null) 
				m_caption += '_';
			m_oldCoreMaterial.Data.Name = new StringBuilder(m_caption).ToString();
			marker.addNode(m_oldCoreMaterial);

			// The face and edge groups start from their own names, which were set from the
			// unsuffixed caption in update. The core suffix therefore does not carry over to them.
			m_caption = m_oldFaceMaterial.Data.Name;
			marker = m_materialTree.getNode((int)MaterialBins.IND_FE_MAT);
			while (marker.find(m_caption) != null)
				m_caption += '_';
			m_oldFaceMaterial.Data.Name = new StringBuilder(m_caption).ToString();
			marker.addNode(m_oldFaceMaterial);

			m_caption = m_oldEdgeMaterial.Data.Name;
			marker = m_materialTree.getNode((int)MaterialBins.IND_EDGE_MAT);
			while (marker.find(m_caption) != null)
				m_caption += '_';
			m_oldEdgeMaterial.Data.Name = new StringBuilder(m_caption).ToString();
			marker.addNode(m_oldEdgeMaterial);
		}
		/// <summary>
		/// Returns the first non-null currency flagged main. It returns null for a null or empty
		/// list or when no currency is main.
		/// </summary>
		public static CurrencyProp getMainCurrency(ListMat currencyList)
		{
			if (currencyList == null)
				return null;
			int iSize = currencyList.ItemsNumber;
			if(iSize == 0)
				return null;

			currencyList.flush();
			for(int i = 0; i < iSize; ++i) 
			{
				ListObject lf = currencyList.getItem(i);
				if (lf == null)
					continue;
				CurrencyProp cp = (CurrencyProp)lf;
				if (cp.main)
					return cp;
			}
			return null;
		}
		public virtual void update(bool old)
		{
			// The old flag only selects the data bank directory. The materials are read from its
			// material subfolder.
			string matPath = drarebex.sys.baseDir.getDataBankDir(old) + @"material\"; 
			MaterialsList list = new MaterialsList(matPath);
			// With no legacy materials, the group fields are cleared and the tree is left
			// untouched.
			if(list.isEmpty()) 
			{
				m_oldCoreMaterial = null;
				m_oldFaceMaterial = null;
				m_oldEdgeMaterial = null;
				return;
			}

			m_oldCoreMaterial = new MatTreeNode (m_caption);
			m_oldCoreMaterial.Data.usedCount = -1000;
			m_oldFaceMaterial = new MatTreeNode (m_caption);
			m_oldFaceMaterial.Data.usedCount = -1000;
			m_oldEdgeMaterial = new MatTreeNode (m_caption);
			m_oldEdgeMaterial.Data.usedCount = -1000;

			Material[] mat = list.getArray();

			// The grey visual is looked up by name. If it is missing, one is created with 0xC0 in
			// each colour channel and added to the list.
			VisualProp vis_prop = (VisualProp)m_visualPropList.findObject(m_grey);
			if(vis_prop == null) 
			{
				vis_prop = new VisualProp();
				vis_prop.Name = m_grey; vis_prop.red = 0xC0; vis_prop.blue = 0xC0; vis_prop.green = 0xC0;
				m_visualPropList.addItem(vis_prop);
			}

			// Currency fallback order: the main currency, then the first item in the list, then a
			// newly added currency.
			CurrencyProp cur = getMainCurrency(m_currencyList);
			if(cur == null) 
			{
				if (m_currencyList.isEmpty())
				{
					cur = new CurrencyProp("Dollar", "$", "c");
					m_currencyList.addItem(cur);
				}
				else
					cur = (CurrencyProp)m_currencyList.getItem(0);
			}

			ListObject prod;
			// The producer is the first in the list, or a new "DEFAULT" producer when the list is
			// empty.
			if(m_producerList.isEmpty()) 
			{
				prod = new ListObject("DEFAULT");
				m_producerList.addItem(prod) ;
			}
			else 
				prod = m_producerList.getItem(0);

			// The groups are filled before being attached to the tree. Face entries use feet and
			// edge entries use inches.
			addBaseMaterial(mat, vis_prop, cur, prod);
			addFEMaterial(mat, vis_prop, cur, prod, (int)MaterialProp.MatMeasureTypes.MMT_FEET, (int)MaterialProp.MaterialTypes.MP_FACE, m_oldFaceMaterial);
			addFEMaterial(mat, vis_prop, cur, prod, (int)MaterialProp.MatMeasureTypes.MMT_INCH, (int)MaterialProp.MaterialTypes.MP_EDGE, m_oldEdgeMaterial);
			addOldToMainTree();
		}
		private ListMat m_visualPropList;
		private ListMat m_producerList;
		private ListMat m_currencyList;
		private MatTreeNode m_materialTree;

		internal string m_caption;
		internal string m_grey;

		private MatTreeNode m_oldCoreMaterial;
		private MatTreeNode m_oldFaceMaterial;
		private MatTreeNode m_oldEdgeMaterial;
	}
}
