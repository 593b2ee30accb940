/*
 * Modal dialog for editing one comment string: the constructor builds the controls, and callers
 * set or read the text through Comment. The OK and Cancel buttons close it with the matching
 * DialogResult.
 */
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.TablePrice;
using System.Resources;

namespace CyteRel.Plugins.Furniture.TablePrice
{
    public partial class TPCommentForm:Form
    {
        public TPCommentForm()
        {
            initForm();
            edtComment.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The container holds the tooltip, so it is released only on explicit disposal, not
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads and writes the text box directly.
        /// </summary>
        public string Comment
        {
            get
            {
                return edtComment.Text;
            }
            set
            {
                edtComment.Text=value;
            }
        }

        private void initForm()
        {
            InitializeComponent();
        }
    }
}
