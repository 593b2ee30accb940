using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fo.material;

namespace CyteRel.Plugins.Furniture.Operation
{
    /// <summary>
    /// Dialog for replacing or removing operations (written from its callers, the material editor and the
    /// user binding editor, as the counterpart of ChangeMaterialForm): the grid of IOB_SelOperation lists each
    /// operation found; Apply hands back in _finalList the rows whose operation was changed.
    /// </summary>
    public class ChangeOperationForm : Form
    {
        internal IOB_SelOperation selOperationGrid;
        private Button butApply;
        private Button butExit;
        public ChangeOperationList _finalList;

        public ChangeOperationForm()
        {
            selOperationGrid = new IOB_SelOperation { Name = "selOperationGrid", Left = 8, Top = 8, Width = 560, Height = 240 };
            butApply = new Button { Name = "butApply", Text = "OK", Left = 8, Top = 256 };
            butExit = new Button { Name = "butExit", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 96, Top = 256 };
            butApply.Click += butApply_click;
            Controls.AddRange(new Control[] { selOperationGrid, butApply, butExit });
            CancelButton = butExit;
            ClientSize = new System.Drawing.Size(576, 290);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeOperationForm";
            Text = "ChangeOperationForm";
        }

        public void SetOperationList(List<AccOperationProp> operationList, ListMat allOperations)
        {
            selOperationGrid.SetOperationList(operationList, allOperations);
            ChangeOperationList list = new ChangeOperationList();
            // Each operation starts as its own replacement, so nothing counts as changed until the user acts.
            for (int i = 0; i < operationList.Count; i++)
                list.List.Add(new ChangeOperation(operationList[i].operation, operationList[i].operation));
            selOperationGrid.setList(list);
        }

        private void butApply_click(object source, EventArgs e)
        {
            _finalList = new ChangeOperationList();
            foreach (ChangeOperation item in selOperationGrid.List())
            {
                if (item._newOp == null || !item._oldOp.isEqual(item._newOp))
                    _finalList.List.Add(item);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
