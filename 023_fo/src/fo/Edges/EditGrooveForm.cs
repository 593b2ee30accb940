using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ContBase;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;

namespace fo.Edges
{
    /// <summary>
    /// Editor of the contour edges of one group of the edge bank (free board edges, slots, form
    /// milling), written from its callers: the group's edges are listed, renamed and removed here;
    /// "Add" closes the form with InsertState 6 so the tool picks lines and arcs in the drawing, then
    /// hands them to OnNewEdge (and, for a slot or form milling, a base point to SetBasePoint) and
    /// shows the form again after returnFromEdit; OK closes it with the EDIT_BASE state of what was
    /// edited. renameItems holds [old, new] pairs of renamed edges, the new one attached to its tree
    /// node.
    /// </summary>
    public class EditGrooveForm : Form
    {
        public const int INSERT_NONE = -1;
        public const int INSERT_SELECT_SOLID = 6;
        /// <summary>
        /// OK ends the edit of the bank: of a board hole's edges (free board edges), of a straight saw
        /// cut's slots, of a form milling's edges. The holes editor reads which one to take back.
        /// </summary>
        public const int EDIT_BASE = 10, EDIT_BASE_SS = 11, EDIT_BASE_FM = 12;

        public int InsertState = INSERT_NONE;
        public List<List<IEdge>> renameItems = new List<List<IEdge>>();
        public Button butOK;
        internal Button butCancel, butAdd, butDelete;
        internal TreeView tVItems;
        internal TextBox edtName;

        private bCAD _ctxt;
        private EdgeSlot _group;
        private bool _sawcut;
        private IEdge _selected;
        private Tform _newTform;
        private readonly List<IEdge> _added = new List<IEdge>();

        public EditGrooveForm(bCAD ctxt)
        {
            _ctxt = ctxt;
            Name = "EditGrooveForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 330);
            tVItems = new TreeView();
            tVItems.Name = "tVItems";
            tVItems.HideSelection = false;
            tVItems.SetBounds(10, 10, 280, 220);
            tVItems.AfterSelect += tVItems_AfterSelect;
            edtName = new TextBox();
            edtName.Name = "edtName";
            edtName.SetBounds(10, 240, 280, 22);
            edtName.Leave += edtName_Leave;
            butAdd = addButton("butAdd", foStrings.ID_ADD, 10, 270);
            butAdd.Click += butAdd_Click;
            butDelete = addButton("butDelete", foStrings.ID_DELETE, 100, 270);
            butDelete.Click += butDelete_Click;
            butOK = addButton("butOK", foStrings.ID_OK, 110, 300);
            butOK.DialogResult = DialogResult.OK;
            butOK.Click += butOK_Click;
            butCancel = addButton("butCancel", foStrings.ID_CANCEL, 200, 300);
            butCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(tVItems);
            Controls.Add(edtName);
            AcceptButton = butOK;
            CancelButton = butCancel;
        }

        private Button addButton(string name, string text, int x, int y)
        {
            Button b = new Button();
            b.Name = name;
            b.Text = text;
            b.SetBounds(x, y, 85, 24);
            Controls.Add(b);
            return b;
        }

        /// <summary>
        /// The group whose edges are edited; the renames of an earlier group are dropped.
        /// </summary>
        public void setEdges(EdgeSlot edges)
        {
            _group = edges;
            _selected = null;
            _added.Clear();
            renameItems = new List<List<IEdge>>();
            fillTree();
        }

        /// <summary>
        /// In the straight sawcut mode the form edits the slots of a saw cut.
        /// </summary>
        public void setStraightSawcutMode(bool mode)
        {
            _sawcut = mode;
            fillTree();
        }

        /// <summary>
        /// A free board edge takes its contour as it is; slots and form milling ask for a base point.
        /// </summary>
        public bool FreeBoardEdge
        {
            get { return _group is EdgeFreeBoard; }
        }

        /// <summary>
        /// The edge chosen in the list, null when a group is chosen.
        /// </summary>
        public IEdge SelectedItem
        {
            get { return _selected; }
        }

        /// <summary>
        /// Makes a new edge of the group from the picked lines and arcs (one open path in one
        /// plane). False, with nothing added, when they make no contour or the group refuses it.
        /// </summary>
        public bool OnNewEdge(int[] ids)
        {
            if (_group == null || ids == null || ids.Length == 0)
                return false;
            ContourCreator creator = new ContourCreator();
            Tform tf = creator.getContourTform(ContourCreator.getObjects(_ctxt, ids), null);
            Contour cont = new Contour();
            if (tf == null || creator.createContours(_ctxt, ids, true, cont, tf) != ContResult.RES_OK)
                return false;
            EdgeSlot edge = (EdgeSlot)_group.getEdgeForParameters();
            if (!edge.setContour(cont))
                return false;
            edge.Name = newName();
            _group.addEdge(edge);
            _added.Add(edge);
            _selected = edge;
            _newTform = tf;
            return true;
        }

        private string newName()
        {
            string name;
            for (int i = _group.AllEdges.Count + 1; ; i++)
            {
                name = _group.Name + " " + i;
                if (_group.find(name, null) == null)
                    return name;
            }
        }

        /// <summary>
        /// Moves the contour of the edge added last so that the picked point becomes its origin.
        /// </summary>
        public void SetBasePoint(double[] point)
        {
            if (_added.Count == 0)
                return;
            EdgeSlot edge = (EdgeSlot)_added[_added.Count - 1];
            double[] local = new double[3];
            _newTform.tformVector(local, point, false);
            Contour cont = edge.getContour();
            cont.setBasePoint(local);
            edge.setContour(cont, false);
        }

        /// <summary>
        /// Takes the edge added last out of the group again.
        /// </summary>
        public void RemoveFromSelected()
        {
            if (_added.Count == 0)
                return;
            IEdge edge = _added[_added.Count - 1];
            _added.RemoveAt(_added.Count - 1);
            _group.removeEdge(_group.AllEdges.IndexOf(edge));
            if (_selected == edge)
                _selected = null;
        }

        /// <summary>
        /// Called when the tool comes back from picking: the list shows the group as it is now.
        /// </summary>
        public void returnFromEdit()
        {
            fillTree();
        }

        private void fillTree()
        {
            Text = _group == null ? string.Empty : (_sawcut ? foStrings.ID_SLOT + ": " : string.Empty) + _group.Name;
            tVItems.BeginUpdate();
            tVItems.Nodes.Clear();
            if (_group != null)
            {
                TreeNodeEdge root = _group.getEdgeTree(true);
                tVItems.Nodes.Add(root);
                root.Expand();
                TreeNodeEdge sel = _selected == null ? null : (TreeNodeEdge)_selected.AttachedObj;
                tVItems.SelectedNode = sel ?? root;
            }
            tVItems.EndUpdate();
        }

        private void tVItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            IEdge edge = ((TreeNodeEdge)e.Node).EdgeObject;
            _selected = edge.GroupEdge ? null : edge;
            edtName.Text = _selected == null ? string.Empty : _selected.Name;
            edtName.Enabled = butDelete.Enabled = _selected != null;
        }

        /// <summary>
        /// A new name, not empty and not used by another edge of the group, renames the chosen edge.
        /// </summary>
        private void edtName_Leave(object sender, EventArgs e)
        {
            string name = edtName.Text.Trim();
            if (_selected == null || name.Length == 0 || name == _selected.Name || _group.find(name, null) != null)
            {
                edtName.Text = _selected == null ? string.Empty : _selected.Name;
                return;
            }
            List<IEdge> pair = renameItems.Find(p => p[1] == _selected);
            if (pair == null && !_added.Contains(_selected))
                renameItems.Add(new List<IEdge> { _selected.Copy(), _selected });
            _selected.Name = name;
            ((TreeNode)_selected.AttachedObj).Text = name;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            InsertState = _sawcut ? EDIT_BASE_SS : _group is EdgeFormMilling ? EDIT_BASE_FM : EDIT_BASE;
        }

        private void butAdd_Click(object sender, EventArgs e)
        {
            InsertState = INSERT_SELECT_SOLID;
            DialogResult = DialogResult.OK;
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            if (_selected == null)
                return;
            _added.Remove(_selected);
            renameItems.RemoveAll(p => p[1] == _selected);
            _group.removeEdge(_group.AllEdges.IndexOf(_selected));
            _selected = null;
            fillTree();
        }
    }
}
