using System.Windows.Forms;

namespace bCAD_Controls.GridView
{
    /// <summary>
    /// Turns the text typed into a grid cell into its value, reporting problems as error or warning text.
    /// </summary>
    public interface IValidator
    {
        object DisplayValue { get; }

        void UpdateValue(string valueText, ref string error, ref string warning);

        ValidatedTextBoxCell Cell { get; set; }

        bool IsSuitableKey(KeyEventArgs keyEvent);
    }
}
