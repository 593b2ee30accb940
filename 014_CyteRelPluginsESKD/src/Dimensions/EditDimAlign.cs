using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.Dimensions {
	/// <summary>
	/// Implementation of Align dimension tool
	/// </summary>
	internal class EditDimAlign : EditDimByViewBase{

		public EditDimAlign(bCADEditor apiEditor) : base(apiEditor) {
			initAlign();
			// Assigned after initAlign, so this value overrides whatever initAlign set.
			this.DirAuto = false;
		}

	}
}
