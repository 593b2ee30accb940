namespace CyteRel.Plugins.Furniture {
    //板件状态：中线状态，显示中线，不显中线
	public class PanelMarkState
	{
        /// <summary>
        /// Center-line states: 0 draw, 1 do not draw, 2 not used.
        /// </summary>
        public const int MarkCenter = 0;
        public const int UnMarkCenter = 1;
        public const int NotUse = 2;
		/// <summary>Initializes a new instance of the PanelMarkState class</summary>
		public PanelMarkState()
		{
		}
	}
}
