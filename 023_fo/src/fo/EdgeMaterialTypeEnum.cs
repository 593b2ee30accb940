using drarebex.util;

namespace fo
{
	#region fo.EdgeMaterialTypeEnum --------------------------------------------
	public class EdgeMaterialTypeEnum
	{
		
		// ! враппер для значения типа материала под кромкой
		public const int EDGE_MATERIAL		= 0;
		
		// !враппер для значения типа материала лицеовой стороны детали
		public const int FACE_MATERIAL		= 1;
		
		// !враппер для значения типа материала обратной стороны детали
		public const int BACK_MATERIAL		= 2;
		
		// !враппер для обозначения "материал кромки такой же, что и у детали (материал и толщина)".
		public const int NO_MATERIAL			= 4;

		// The names the holes editor gives its own material and no material chosen yet.
		public const int MATERIAL = EDGE_MATERIAL, MATERIAL_INDETISIARI = NO_MATERIAL;
		
		/// <summary>
		/// Accepts 0 through 4, so 3 passes although no constant names it.
		/// </summary>
		public static bool valid(int val) 
		{
			return val >= 0L && val <= 4L;
		}
	}
	#endregion
}
