using System.Windows.Forms;

namespace bCAD_Controls.GridView
{
    /// <summary>
    /// A text cell whose typed text is checked by a <see cref="CellValidator"/>.
    /// </summary>
    public class ValidatedTextBoxCell : DataGridViewTextBoxCell
    {
    }
}
