/*
 * Holds the caption of each specification table column, each one read once from the specification
 * resource strings, and DrawSpecification draws them in the table header.
 */
namespace CyteRel.Plugins.ESKD
{
	public class SpecColumnName
	{
		public SpecColumnName() { }

		/// <summary>
		/// Format, zone, position and quantity captions are drawn rotated in narrow columns, while
		/// the two comment parts are stacked on two lines.
		/// </summary>
		public static readonly string FORMATCOLUMN = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_FORMAT;
		public static readonly string ZONECOLUMN = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_ZONE;
		public static readonly string POSITIONCOLUMN = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_POS;
		public static readonly string DESIGNATIONCOLUMN = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_DESIGNATION;
		public static readonly string NAMECOLUMN = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_NAME;
		public static readonly string QUANTITYCOLUMN = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_QTY;
		public static readonly string COMMENTCOLUMN1 = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_NOTICE_P1;
		public static readonly string COMMENTCOLUMN2 = CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_NOTICE_P2;
	}
}
