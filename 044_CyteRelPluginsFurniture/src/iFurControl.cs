namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Данный интерфейс необходим для того что бы в коде проверять правильность ввода
	/// пользовательских параметров перед завершением ввода
	/// </summary>
	public interface IFurControl
	{
		/// <summary>
		/// Returns false while the entered values are not acceptable for finishing input.
		/// </summary>
		bool canLeave();
		string getErrorMessage();
	}
}
