using CyteRel.Works.Manufacturing;

namespace bCutter.View
{
	/// <summary>
	/// Инифференциальная константа, характеризующая тип рассчитываемого реза.
	/// </summary>
	internal static class CuttingFlags
	{
		/// <summary>
		/// Bit flags, so both directions can be combined with bitwise OR into one uint.
		/// </summary>
		internal const uint alongClearCut = 0x00000001;
		/// <summary>
		/// Distinct bit from the along cut, so testing one flag never matches the other.
		/// </summary>
		internal const uint crossClearCut = 0x00000002;
	}


	/// <summary>
	/// Обработчик события: 'текущая деталь изменилась'.
	/// </summary>
	/// <param name="detailNumber">текущая деталь</param>
	public delegate void OnDetailSelected(uint detailNumber);

	/// <summary>
	/// Делегат получает текущую выбранную деталь.
	/// </summary>
	/// <param name="detail">Текущая выбранная деталь</param>
	/// <returns>true - выбор успешно завершен<para/>
	///          false - произошла ошибка</returns>
	public delegate bool OnGetSelectedDetail(ref CuttingDetail detail);

	/// <summary>
	/// Делегат запрашивает у компонента номер текущей детали.
	/// </summary>
	/// <returns>Номер выделенной детали</returns>
	public delegate int  OnGetSelectedDetailNumber();
}
