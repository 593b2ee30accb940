/*
 * Part of the material dialog driven by bMaterialEdit. It keeps the command that created it,
 * exposes the material tree, the visual-property list and the texture list as read-only
 * properties, and holds the edited visual property and a create flag. The command reads the three
 * lists after the dialog closes so it can fill the visual-property dialog.
 */
using System.Windows.Forms;
using fo;
using drarebex;
using bCAD.Foundation;
using CyteRel.bCAD4;
using bCAD.Properties;
using fo.material;
using CyteRel.Properties;
using CyteRel.UIUtils;



namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	public partial class EditMaterial
	{
		//===============================================
		public EditMaterial (bMaterialEdit cmd)
		{
			// bMaterialEdit creates this dialog once per session in OnEditorStarted and passes
			// itself in.
			_cmd = cmd;
		}

		public void addControl (Panel panel_p, Control button_p)
		{
		}

		public void setMaterialTree (MatTreeNode materialTree_p)
		{
		}

		public void setVisualPropList (ListMat visualPropList_p)
		{
		}

		public void setTextureList (ListMat textureList_p)
		{
		}
		//==============================
		public MatTreeNode MaterialTree
		{
			get
			{
				return _matTreeN;
			}
		}
		//================================
		public ListMat VisualPropList
		{
			get
			{
				return _visPropList;
			}
		}
		//===============================
		public ListMat TextureList
		{
			get
			{
				return _textureList;
			}
		}
		//===============================
		public VisualProp EditProp
		{
			get
			{
				return _editProp;
			}

			set
			{
				// bMaterialEdit also writes the backing field directly, after the visual-property
				// dialog closes, when EditButton is set.
				_editProp = value; 
			}
		}
		//===============================
		public bool CreateMaterial
		{
			get
			{
				return _createMaterial;
			}
			set
			{
				_createMaterial = value;
			}
		}
		//====================================
	}
}
