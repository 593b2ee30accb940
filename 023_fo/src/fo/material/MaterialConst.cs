namespace fo.material
{
	/// <summary>
	/// Класс, содержащий константы, которые в той или иной степени связаны с описанием материалов
	/// </summary>
	public class MaterialConst
	{
		/// <summary>
		/// Количество знаков после запятой для стоимости материа на 1 м.м
		/// </summary>
		public const int PRICE_ROUND = 2;
		/// <summary>
		/// Количество знаков после запятой для размеров
		/// </summary>
		public const int SIZE_ROUND = 1;
		/// <summary>
		/// Плотность материала
		/// </summary>
		public const int DENSITY_ROUND = 5;
		/// <summary>
		/// Коэффициент потерь материала плитного
		/// </summary>
		public const int KOEF_ROUND = 3;
		/// <summary>
		/// Норма выхода продукции из плитного материала
		/// </summary>
		public const int NORM_ROUND = 5;
		/// <summary>
		/// Показатель преломления
		/// </summary>
		public const int REFRACTION_ROUND = 2;
		/// <summary>
		/// Размеры визуальных характеристик в десятичной системе счисления
		/// </summary>
		public const int VISUAL_PROPERTIES_ROUND = 0;
		/// <summary>
		/// Размеры визуальных характеристик в дюймах
		/// </summary>
		public const int VISUAL_PROPERTIES_SIZE_ROUND = 1;

	}
}
