namespace drarebex.editor
{
	/// <summary>
	/// Результат действия функции GetCoords
	/// </summary>
	public class GetCoordsResult
	{
		/// <summary>
		/// Действие отменено
		/// </summary>
		public const int	Esc			= -1;
		/// <summary>
		/// Вернуть результат
		/// </summary>
		public const int	Done		= 0;
		/// <summary>
		/// Нажатие ПКМ
		/// </summary>
		public const int	RightClick	= 1;
	}	
}
