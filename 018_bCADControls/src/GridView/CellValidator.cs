/*
 * Base for cell validators: subclasses give the value to show and turn typed text into an error or
 * warning through ref strings, while every key is accepted unless overridden.
 */
using System.Windows.Forms;

namespace bCAD_Controls.GridView
{
    public abstract class CellValidator : IValidator
    {
        public abstract object DisplayValue { get; }

        public abstract void UpdateValue(string valueText, ref string error, ref string warning);

        private ValidatedTextBoxCell _cell;

        public virtual ValidatedTextBoxCell Cell
        {
            get { return _cell; }
            set { _cell = value; }
        }

        public virtual bool IsSuitableKey(KeyEventArgs keyEvent)
        {
            return true;
        }
    }
}
