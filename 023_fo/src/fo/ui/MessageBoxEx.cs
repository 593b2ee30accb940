/*
 * Builds a modal question box on the fly: one label and four buttons whose DialogResult values end
 * the dialog, and returns the answer picked.
 */
using System.Drawing;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture;

namespace fo.ui
{
    /// <summary>
    /// Question box with four answers for a run over many items: Yes gives OK, Yes to all gives
    /// Yes, No gives No and No to all gives Ignore.
    /// </summary>
    public class MessageBoxEx
    {
        public virtual DialogResult show(string text, string caption)
        {
            // The using block disposes the form after ShowDialog returns, because a form shown
            // modally is only hidden when it closes.
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(400, 110);
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Name = "lblText";
                label.Text = text;
                label.SetBounds(10, 10, 380, 50);
                form.Controls.Add(label);
                string[] names = { "btnYes", "btnYesAll", "btnNo", "btnNoAll" };
                string[] texts = { foStrings.ID_YES, foStrings.ID_YESALL, foStrings.ID_NO, foStrings.ID_NOALL };
                // These three arrays pair up by index, so they must keep the same length and
                // order.
                DialogResult[] results = { DialogResult.OK, DialogResult.Yes, DialogResult.No, DialogResult.Ignore };
                for (int i = 0; i < names.Length; i++)
                {
                    Button b = new Button();
                    b.Name = names[i];
                    b.Text = texts[i];
                    b.DialogResult = results[i];
                    // Buttons are 90 wide on a 96 step, so they start at x = 10, 106, 202 and 298,
                    // and the last one ends at 388, inside the 400 width.
                    b.SetBounds(10 + i * 96, 72, 90, 26);
                    form.Controls.Add(b);
                }
                // Enter answers Yes and Escape answers No. The lookups find the buttons by the
                // names set above.
                form.AcceptButton = (Button)form.Controls["btnYes"];
                form.CancelButton = (Button)form.Controls["btnNo"];
                return form.ShowDialog();
            }
        }
    }
}
