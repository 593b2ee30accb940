/*
 * Chooses and creates drawing layers in the bCAD project using three name lists. m_curLayer holds
 * the layers that existed at construction, m_newLayer the names taken as new, and m_namesList the
 * names handed out or created in this session. generateLayerName finds a free name by appending
 * delim and a counter, and it sets LastNewName. createLayer then replaces any existing layer with
 * that name and makes it current. furObjectLayerName builds the base name from a furniture object
 * according to PanelDrConst.LAYER.
 */
using System;
using CyteRel.bCAD4;
using PanelDrawing;
namespace CyteRel.Plugins.Furniture.paneldrawing
{
	
	//===============================================================
	public class LayerCreator
	{
		/// <summary>
		/// Set by getLayerName and by generateLayerName in mode 5. It is true when the chosen name
		/// is not among the layers in m_curLayer.
		/// </summary>
		private bool m_lastNameNew;
		
		/// <summary>
		/// Becomes true on the first createLayer call, so the older layers are switched off only
		/// once.
		/// </summary>
		private bool m_layerCreated;
		
		private System.Collections.Generic.List<string> m_curLayer = new System.Collections.Generic.List<string>();
		
		private System.Collections.Generic.List<string> m_newLayer = new System.Collections.Generic.List<string>();
		
		private System.Collections.Generic.List<string> m_namesList = new System.Collections.Generic.List<string>();
		
		public LayerCreator()
		{
			fillCurLayer();
		} // end constructor
		
		//-----------------------------------------------------------
		private void  fillCurLayer()
		{
			// Takes a snapshot of the project's layers and skips duplicates. Layers created later
			// are never added to m_curLayer.
			string[] layers = bCAD.getLayers();
			for (int i = 0; i < layers.Length; i++)
			{
				if (!m_curLayer.Contains(layers[i]))
				{
					m_curLayer.Add(layers[i]);
				}
			} // all layers from project
		} // end method fillCurLayer
		
		//-----------------------------------------------------------
		public virtual string getLayerName(string baseName, bool removeOld)
		{
			string layerName = baseName;
			int i = 2;
			
			// With removeOld, only names already used in this session are avoided, so an existing
			// project layer name can come back and be replaced later by createLayer. Otherwise
			// existing layers are avoided too. For example, with "Door" and "Door#2" already
			// taken, the base "Door" gives "Door#3".
			if (removeOld)
			{
				while (m_namesList.Contains(layerName))
				{
					layerName = baseName + delim + i;
					i++;
				} // while temporary name is exist
			}
			else
			{
				while (m_namesList.Contains(layerName) || m_curLayer.Contains(layerName))
				{
					layerName = baseName + delim + i;
					i++;
				} // while temporary name is exist
			}
			
			m_lastNameNew = !(m_curLayer.Contains(layerName));
			return layerName;
		} // end method getLayerName
		
		//-----------------------------------------------------------
		public virtual string generateLayerName(string baseName, bool removeOld)
		{
			string rv = System.String.Empty;
			
			// In mode 5 the base name is not trimmed, and the result is added to neither
			// m_namesList nor m_newLayer. So with removeOld, every call returns the base name
			// unchanged.
			if (PanelDrConst.LAYER == 5)
			{
				rv = baseName;
				if (!removeOld)
				{
					int i = 2;
					while (m_namesList.Contains(rv) || m_curLayer.Contains(rv))
					{
						rv = baseName + delim + i;
						i++;
					} // while temporary name is exist
				}
				
				m_lastNameNew = !(m_curLayer.Contains(rv));
			}
			else
			{
				rv = getLayerName(baseName.Trim(), removeOld);
				if (m_lastNameNew && !m_newLayer.Contains(rv))
				{
					m_newLayer.Add(rv);
				}
				// Recording the name here means the next call with the same base name gets the
				// next suffix.
				m_namesList.Add(rv);
			}
			
			return rv;
		} // end method generateLayerName
		
		//-----------------------------------------------------------
		
		public bool LastNewName
		{
			get
			{
				return m_lastNameNew;
			}
			
		}

		//-----------------------------------------------------------
		public virtual void  createLayer(string name, string comment)
		{
			string layerName = name.Trim();
			
			// Marks the first layer created in this session; generateLayerName may already have
			// put the name into the new-layer list.
			bool first = !m_layerCreated;
			m_layerCreated = true;
			
			if (!m_newLayer.Contains(layerName))
			{
				m_newLayer.Add(layerName);
			}
			
			// An existing layer with this name is deleted before it is created again. It is also
			// removed from m_curLayer, so it escapes the switching-off loop below.
			if (m_curLayer.Contains(layerName))
			{
				m_curLayer.Remove(layerName);
				bCAD.deleteLayer(layerName);
			}
			// remove old layer
			
			bCAD.createLayer(layerName);
			bCAD.setLayerComment(layerName, comment);
			bCAD.setLayer(layerName, true, true);
			
			// in new view return true
			if (PanelDrConst.IN_NEW_VIEW)
			{
				if (first)
				{
					// Calls setLayer with both flags false for every remaining layer from the
					// construction snapshot. The new layers created through this class are left as
					// they are.
					for (int i2 = 0; i2 < m_curLayer.Count; i2++)
					{
						string lname = (string) m_curLayer[i2];
						bCAD.setLayer(lname, false, false);
					}
				}
			}
			
			m_namesList.Add(layerName);
		} // end method createLayer
		
		
		//-----------------------------------------------------------
		public static string furObjectLayerName(fo.FurnitureObject fo)
		{
			string rv = null;
			// Mode 1 uses the name, 2 the code, 4 the name and code joined by a space, and 5 a
			// fixed single-layer default. Any other value, including 3, throws.
			switch (PanelDrConst.LAYER)
			{
				case 1:  rv = fo.Name;
					break;
				case 2:  rv = fo.Code;
					break;
				case 4: 
					rv = fo.Name + code_name_separator + fo.Code;
					break;
				case 5: 
					rv = PanelDrawing.PanelDrawing.ID_L_NAME_SINGLE_DEFAULT;
					break;
				default: 
					throw new System.SystemException("Bad PanelDrConst.LAYER const");
			}
			return rv;
		} // end method furObjectLayerName
		
		//===========================================================
		/// <summary> The default names are separated by.  </summary>
		private static readonly System.String delim = "#";
		
		/// <summary> Code name default separator.  </summary>
		private static readonly System.String code_name_separator = " ";
	} // end class LayerCreator
}
