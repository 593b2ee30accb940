using fo.ui;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	// Before a material picked from the favourites list is taken: the forms let every change go
	// ahead (cancel stays as raised); each checks the material it got in its change handler.
	public partial class EdgePlacerForm
	{
		private void selEdgeMat_matBeforeChangeEvent(object sender, MatBeforeChangeEvent e) { }
	}

	public partial class EdgeMaterialForm
	{
		private void selEdgeMat_matBeforeChangeEvent(object sender, MatBeforeChangeEvent e) { }
	}

	public partial class BoardCoveringForm
	{
		private void selMat_matBeforeChangeEvent(object sender, MatBeforeChangeEvent e) { }
	}

	public partial class ProfileCoveringForm
	{
		private void selMat_matBeforeChangeEvent(object sender, MatBeforeChangeEvent e) { }
	}
}
