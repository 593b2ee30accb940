/*
 * Holds the header texts of specification columns as string constants.
 */
namespace drarebex.format
{
	/// <summary>
	/// Названия колонок в спецификациях функционалом DRAREBEX
	/// </summary>
	public class  SpecColumnName
	{
        public const string FORMATCOLUMN = "Формат";
		public const string ZONECOLUMN = "Зона";
		public const string POSITIONCOLUMN = "Поз.";
		public const string DESIGNATIONCOLUMN = "Обозначение";
		public const string NAMECOLUMN = "Наименование";
		public const string QUANTITYCOLUMN = "Кол.";
        /// <summary>
        /// The comment header is split into two constants, "Приме-" and "чание", so that one
        /// hyphenated word spans two header lines.
        /// </summary>
        public const string COMMENTCOLUMN1 = "Приме-";
        public const string COMMENTCOLUMN2 = "чание";
	}
}
