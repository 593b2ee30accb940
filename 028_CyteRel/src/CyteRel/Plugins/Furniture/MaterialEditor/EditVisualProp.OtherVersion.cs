/*
 * Part of the visual-property dialog. It keeps its own copies of the material tree, the
 * visual-property list and the texture list, which bMaterialEdit fills from the material dialog
 * before each showing. Each setter creates its copy on the first call and reassigns it on later
 * calls, so the same instances persist between showings. udpLabels copies reflection, transparency
 * and the diffuse RGB values into the track bars.
 */
using CyteRel.Forms.OpenGL;
using System.Windows.Forms;
using fo;
using CyteRel.GLRender;
using CyteRel.bCAD4;
using bCAD.Foundation;
using bCAD.Properties;
using drarebex;
using System.Windows.Forms.Interop;
using fo.material;
using System.ComponentModel.Design;
using drarebex.gui.wndc;
using CyteRel.UIUtils;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	public partial class EditVisualProp
	{
		public EditVisualProp (bMaterialEdit cmd)
		{
			_cmd = cmd;
			_defProp.preloadTexture ();
		}

		public void setMaterialTree (MatTreeNode materialTree)
		{
			if (_materialTree == null)
				_materialTree = new MatTreeNodeFO ();
			_materialTree.assign (materialTree);
		}

		public void setVisualPropList (ListMat visualPropList)
		{
			if (_visPropList == null)
				_visPropList = new ListMat ();
			_visPropList.assign (visualPropList);

		}

		public void setTextureList (ListMat textureList)
		{
			if (_textureList == null)
				_textureList = new ListMat ();
			_textureList.assign (textureList);

		}
		//=============================================
		private void udpLabels ()
		{
			// Without drawing parameters nothing changes. Each value must lie within its track
			// bar's Minimum..Maximum, because TrackBar.Value throws otherwise.
			if (_drawParams != null) {
				trackBarReflec.Value = _drawParams._reflec;

				trackBarTransp.Value = _drawParams._transp;

				trackBarColorR.Value = _drawParams._diffuseColor.R;

				trackBarColorG.Value = _drawParams._diffuseColor.G;

				trackBarColorB.Value = _drawParams._diffuseColor.B;
			}
		}
		//=============================================
		public int SelectedIndex
		{
			set
			{
				// This property is write-only. bMaterialEdit reads _selectedIndex directly, and
				// when it is not -1 selects that row instead of matching by name.
				_selectedIndex = value;
			}
		}
	}
}
