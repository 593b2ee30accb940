namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// NoExportReason specifies which type of board not exported
	/// </summary>
	public enum NoExportReason
	{

		/// <summary>
		/// Every member must have a message case in IllegalExportBoard.getReason.
		/// </summary>
		BAD_OFFSET     = 1,
		
		BAD_TABLE_SIZE        = 2,
	}

}
