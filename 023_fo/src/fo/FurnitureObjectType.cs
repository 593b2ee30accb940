namespace fo
{
	/// <summary>
	/// Типы объектов для методов, которые могут работать как с одиночными объектами, так и с группой объектов
	/// </summary>
	public class FurnitureObjectType
	{
		/// <summary>
		/// Обычная доска
		/// </summary>
		public const int SIMPLE_BOARD = 0;
		/// <summary>
		/// Профильная доска
		/// </summary>
		public const int FIGURED_BOARD = 1;
		/// <summary>
		/// брус
		/// </summary>
		public const int BINDING = 2;
		/// <summary>
		/// Группа объектов
		/// </summary>
		public const int FURNITURE = 3;
		/// <summary>
		/// Гнутая профильная доска
		/// </summary>
		public const int BENT_BOARD = 4;
		/// <summary>
		/// Профиль
		/// </summary>
		public const int PROFILE = 5;
		/// <summary>
		/// Проверка правильности значения. Если значение шибочное, метод возвращает false, иначе true
		/// </summary>
		/// <param name="value"></param>
		public static bool valid(int value)
		{
			// Valid codes are the contiguous range SIMPLE_BOARD (0) through PROFILE (5); a new
			// code after PROFILE needs this upper bound raised.
			if ( value<0 || value>5 ) return false;
			return true;
		}
	}
}
