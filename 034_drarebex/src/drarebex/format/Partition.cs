namespace drarebex.format
{
	/// <summary>Константы разделов спецификации</summary>
	public class PartitionType
	{
		/// <summary>Документация</summary>
		public const int DOCUMENTATION = 0;
		/// <summary>Комплексы</summary>
		public const int COMPLEX = 1;
		/// <summary>Сборочные единицы</summary>
		public const int ASSEMBLYUNIT = 2;
		/// <summary>Детали</summary>
		public const int COMPONENT = 3;
		/// <summary>Стандартное изделие</summary>
		public const int STANDARDPART = 4;
		/// <summary>Прочее изделие</summary>
		public const int OTHERSPART = 5;
		/// <summary>Материалы</summary>
		public const int MATERIAL = 6;
        /// <summary>Комплекты</summary>
        public const int COMPLETE = 7;	

		/// <summary>
		/// Проверка номера раздела спецификации
		/// </summary>
		/// <param name="value_Renamed">
		/// значение параметра 
		/// </param>
		/// <returns>
		/// возвращает false, если значение не верно
		/// </returns>
		public static bool valid(int value_Renamed)
		{
			// Accepts 0..7, the range of the constants.
			if (value_Renamed < DOCUMENTATION || value_Renamed > COMPLETE)
				return false;
			return true;
		}
  }
  /// <summary>Названия разделов спецификации</summary>
	public class PartitionName
	{
		
		/// <summary>Документация (название группы параметров)</summary>
		public const string DOCUMENTATION = "Документация";
		/// <summary>Комплексы (название группы параметров)</summary>
		public const string COMPLEX = "Комплексы";
		/// <summary>Сборочные единицы (название группы параметров)</summary>
		public const string ASSEMBLYUNIT = "Сборочные единицы";
		/// <summary>Детали (название группы параметров)</summary>
		public const string COMPONENT = "Детали";
		/// <summary>Стандартные изделия (название группы параметров)</summary>
		public const string STANDARDPART = "Стандартные изделия";
		/// <summary>Прочие изделия (название группы параметров)</summary>
		public const string OTHERSPART = "Прочие изделия";
		/// <summary>Материалы (название группы параметров)</summary>
		public const string MATERIAL = "Материалы";
		/// <summary>Комплекты (название группы параметров)</summary>
		public const string COMPLETE = "Комплекты";
	}
}
