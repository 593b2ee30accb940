/*
 * Gives names to integer identifiers as protected internal constants, usable by code in the same
 * assembly or in derived classes; the class keeps no state, so the values are read straight from
 * the type rather than from an instance.
 */
namespace fo.Edges
{
	public class EdgeNameID
	{
		/// <summary>
		/// Values 1 through 27 form one contiguous run with no gaps or repeats, so a further entry
		/// in this run would take 28.
		/// </summary>
		protected internal const int ID_ROOT		= 1;
		protected internal const int ID_NO_PARAM	= 2;
		protected internal const int ID_ROUND		= 3;
		protected internal const int ID_AFACET		= 4;
		protected internal const int ID_SIMPLE		= 5;
		protected internal const int ID_ROUND90		= 6;
		protected internal const int ID_ROUND180	= 7;
		protected internal const int ID_ANGLE		= 8;
		protected internal const int ID_GROOVE		= 9;
		protected internal const int ID_GROOVEFACET	= 10;
		protected internal const int ID_GROOVEFACET2= 11;
		protected internal const int ID_LSLANT		= 12;
		protected internal const int ID_RABBET		= 13;
		protected internal const int ID_RLFACET		= 14;
		protected internal const int ID_TENON		= 15;
		protected internal const int ID_LFACET		= 16;
		protected internal const int ID_SIMPLEHOLLOW= 17;
		protected internal const int ID_GROOVEOFFSET= 18;
		protected internal const int ID_TENONOFFSET = 19;
		protected internal const int ID_RABBETROUND = 20;
		protected internal const int ID_ANGLEARC    = 21;
		protected internal const int ID_PROMINENT	= 22;
		protected internal const int ID_COMPLETEGROOVE	= 23;
		protected internal const int ID_COMPLETEROUND	= 24;
		protected internal const int ID_SLOT			= 25;
		protected internal const int ID_FORMMILLING		= 26;
		protected internal const int ID_FREEBOARD		= 27;
		/// <summary>
		/// A second run starts at 1000 and continues without gaps to 1015; it cannot clash with the
		/// first run while that run stays below 1000.
		/// </summary>
		protected internal const int ID_APP_CAP		= 1000;
		protected internal const int ID_NAME_ERR	= 1001;
		protected internal const int ID_CONT_ERR	= 1002;
		protected internal const int ID_DEL_CONF	= 1003;
		protected internal const int ID_NAME_EXIST	= 1004;
		protected internal const int ID_SEL_ERR		= 1005;
		protected internal const int ID_SEL_OBJ		= 1006;
		protected internal const int ID_GET_POINT		= 1007;
		protected internal const int ID_ANOTHER_C		= 1008;
		protected internal const int ID_RENAME			= 1009;
		protected internal const int ID_SEL_EDGE_BCAD	= 1010;
		protected internal const int ID_OK				= 1011;
		protected internal const int ID_CANCEL			= 1012;
		protected internal const int ID_NAME			= 1013;
		protected internal const int ID_HIGH_ZERO		= 1014;
		protected internal const int ID_S2_LESS_S1		= 1015;

		/// <summary>
		/// Public and empty, so an instance can be created but holds nothing beyond the constants.
		/// </summary>
		public EdgeNameID()
		{
		}
	}
}
