using CyteRel.Works.Manufacturing;
using bCutter.DongleSupport;

namespace bCutter.View
{
	/// <summary>The size texts of parts and offcuts on a map, as the licence lets them be shown.</summary>
	internal static class DimentionFormatter
	{
		public static void GetDetailDimension(DetailBlock.DetailPlacement placement, ref string length, ref string width)
		{
			new Formatter().GetLength(placement.Length, placement.Width, ref length, ref width);
		}

		/// <summary>An offcut shows its size less the wane.</summary>
		public static void GetScrapDimension(Scrap scrap, ref string length, ref string width)
		{
			new Formatter().GetLength(scrap.EffectiveDimension.Length, scrap.EffectiveDimension.Width, ref length, ref width);
		}
	}
}
