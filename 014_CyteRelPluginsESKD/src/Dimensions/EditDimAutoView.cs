using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.Dimensions
{
	/// <summary>
	/// Класс отвечает за режим Автоматического выравнивания по вида, в котором выбираются объекты, по которым надо
	/// сращивать выравнивание
	/// </summary>
	internal class EditDimAutoView : EditDimByViewBase
	{
		/// <summary>
		/// Turns on automatic direction, so the base by-view editor picks the dimension direction
		/// itself for this mode.
		/// </summary>
		public EditDimAutoView(bCADEditor apiEditor) : base(apiEditor) 
		{
			DirAuto = true;
		}

		public override void onInit()
		{
			base.onInit();
			// Created after base.onInit so that the drawer is built from the dimension parameters
			// set up there.
			_dimDraw = new dim.DimensionDraw(_dimParam);
		}

	}
}
