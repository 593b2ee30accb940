using drarebex.util;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// Контур и ему характерная метаинформация
	/// </summary>
	public class ExportContPath
	{
		/// <summary>
		/// Контур
		/// </summary>
		public ContBase.ContPath _path;
		/// <summary>
		/// Глубина контура
		/// </summary>
		public double _depth;
		/// <summary>
		/// Ширина контура
		/// </summary>
		public double _width;
		
		/// <summary>
		/// Класс, соединяющий контур детали и форму кармана
		/// </summary>
		/// <param name="path">Повторяющая форму детали траектория фрезы</param>
		/// <param name="depth">Глубина кармана</param>
		public ExportContPath(ContBase.ContPath path, double depth)
		{
			_path = path;
			_depth = depth;
		}
		
		/// <summary>
		/// Класс, соединяющий контур детали, форму и ширину кармана
		/// </summary>
		/// <param name="path">Повторяющая форму детали траектория фрезы</param>
		/// <param name="depth">Глубина кармана</param>
		/// <param name="width">Ширина кармана</param>
		public ExportContPath(ContBase.ContPath path, double depth, double width):
				this(path, depth)
		{
			_width = width;
		}
	}
}
