namespace FormatINI
{
	// Класс для хранения параметров формы рамки чертежа
	public class DataFormatINI
	{
		// Формат
		public int format = 2;
		// Тип формата
		public int formatType = 1;
		// 1 - вертикальная ориентация
		public int formatOrientation = 1;
		// Коэффициент формата
		public int formatFactor = 0;
		// Масштаб формата
		public double formatScale = 1;
		/// <summary>
		/// Copied to and from the ScaleFormatLines setting, not a setting of the same name.
		/// </summary>
		public bool ScaleLines = false;
		public string develop = string.Empty;
		public string check = string.Empty;
		public string tControl = string.Empty;
		public string nControl = string.Empty;
		public string confirme = string.Empty;
		public string product = string.Empty;
		public string material1 = string.Empty;
		public string material2 = string.Empty;
		public string material3 = string.Empty;
		public string document = string.Empty;
		public string factory = string.Empty;
		public string mass = string.Empty;
		/// <summary>
		/// The leading spaces are part of the default text and are kept as they are.
		/// </summary>
		public string scale = "    1:1";
		public string currentPage = string.Empty;
		public string numberPages = string.Empty;
		public bool secondVert = false;
		public bool inscriptionUp = false, inscriptionAdd = false;
		/// <summary>
		/// Only the main frame is on by default.
		/// </summary>
		public bool topFrame = false, mainFrame = true;
		// Толщина основной и тонкой линий
		public double mainLW = 0.5, thinLW = 0.2;
		// Толщина линии шрифта
		public double fontLW = 1;
		// Конструктор
		public DataFormatINI() { }
	}
}
