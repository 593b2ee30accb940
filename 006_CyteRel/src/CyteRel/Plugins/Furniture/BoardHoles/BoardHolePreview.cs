using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
    public class BoardHolePreview : Form
    {
    }
}
