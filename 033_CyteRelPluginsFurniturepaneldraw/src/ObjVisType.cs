namespace CyteRel.Plugins.Furniture.paneldrawing
{
	// ==============================================================
	public class ObjVisType
	{
		/// <summary> the none parameter type</summary>
		public const int TYPE_NONE = 0;

        /// <summary> get all parameter type</summary>
		public const int TYPE_ALL = 1;

		/// <summary> get visible parameter type</summary>
		public const int TYPE_VISIBLE = 2;

	    /// <summary> get only selected parameter type </summary>
		public const int TYPE_SELECTED = 4;
		
		public ObjVisType()
		{
		} // end constructor
	} // end class ObjVisType
}
