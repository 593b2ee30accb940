/*
 * Builds a fixed-size dialog in code that lists parts by name and code. The caller fills the list
 * through setBoards and reads the button that closed the dialog from its DialogResult.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using fo;

namespace CyteRel.Plugins.Furniture.ChangeMaterials
{
    /// <summary>
    /// The parts whose material change failed, by name and code. OK tries them again, Cancel leaves them.
    /// </summary>
    internal class ErrBoardForm : Form
    {
        internal ListBox lstBoards;
        internal Button butOK;
        internal Button butCancel;

        public ErrBoardForm()
        {
            // The list runs from x 8 to 344, and the two 80-wide buttons end at 256 and 344. With
            // a client size of 352 by 210, this leaves an 8-pixel margin on the right and below
            // the buttons, which end at y 202.
            lstBoards = new ListBox { Name = "lstBoards", Location = new Point(8, 8), Size = new Size(336, 160) };
            butOK = new Button { Name = "butOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(176, 176), Size = new Size(80, 26) };
            butCancel = new Button { Name = "butCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(264, 176), Size = new Size(80, 26) };
            Controls.AddRange(new Control[] { lstBoards, butOK, butCancel });
            // Enter presses OK and Esc presses Cancel; each button's DialogResult closes a modal
            // dialog with that result.
            AcceptButton = butOK;
            CancelButton = butCancel;
            ClientSize = new Size(352, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = ShowInTaskbar = false;
            Text = foStrings.ID_ERROR;
        }

        /// <summary>
        /// The list is cleared first, so repeated calls replace the entries rather than add to
        /// them. Each entry is the name, two spaces and the code, and a null name or code joins as
        /// empty text.
        /// </summary>
        public void setBoards(List<FurnitureObject> boards)
        {
            lstBoards.Items.Clear();
            foreach (FurnitureObject board in boards)
                lstBoards.Items.Add(board.Name + "  " + board.Code);
        }
    }
}
