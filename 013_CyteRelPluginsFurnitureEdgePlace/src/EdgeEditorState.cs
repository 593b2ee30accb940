namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	/// <summary>
	/// Board editor appication states<br>
	/// Select -> board is selected<br>
	/// Edit -> editors mouse down and mouse move events are 
	/// read to modify the Board shape or size.<p>
	///	All the functions doesn't work in all states. For example
	/// if selector is not in edit state, then mouse draggs are
	/// used something else, for example selective copy.
	/// </summary>
    internal enum EdgeEditorState
    {
        /// <summary>
        /// Select is the zero value, so an unassigned state starts as Select.
        /// </summary>
        Select,
        Edit,
    }
}
