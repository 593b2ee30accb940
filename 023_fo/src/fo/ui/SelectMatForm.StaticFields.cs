/*
 * Holds state shared by every material selection form: registry value names, which get the
 * material type appended, the bank and favourites set through static setters, image extensions and
 * preview image locations.
 */
namespace fo.ui
{
	using System.Windows.Forms;
	using fo.material;

	public partial class SelectMatForm : Form
	{
		private static string APP_NAME = "MaterialSelect";

		private static string APP_ADD_TO_WRK = "AddToWrkSh";

		private static string APP_PAGE_NUM = "PageNum";

		private static string APP_WND_W = "WndWidth";

		private static string APP_WND_H = "WndHeight";

		private static MatTreeNode m_matData = null;

		private static ListMat m_favList = null;

		private static readonly string[] GRAPH_EXT = new string[] {".jpeg", ".jpg", ".png", ".bmp", ".gif", ".wmf", ".png"};

		private static string m_texturePath = null;

		private static string m_defImg = null;
	}
}
