/*
 * Event handlers for the material editing form: they reorder and delete favourite nodes, manage
 * the favourite schemas listed in cboSchemaFav, and drive the face, back and edge preview views.
 * Each change to a tree node is repeated on the fo.material.MatTreeNode held in its Tag, so the
 * visible tree and the data tree stay in the same order. The schema handlers keep cboSchemaFav and
 * m_favouriteList in step, and a selection change reloads the tree through setDefaultContainer and
 * then setCurrentFavouriteList. The texture preview toggle is shared with the button on m_aCtrl,
 * and each copies the other's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TreeView = System.Windows.Forms.TreeView;

namespace Material
{
    public partial class EditMaterial : Form
    {
        //--
        private void butUpFav_click(System.Object source, System.EventArgs e)
        {
            // Needs a selected node that has a parent and a previous sibling, because index - 1
            // must be a valid position.
            TreeNode currentNode = treeViewFav.SelectedNode;
            int index = currentNode.Index;
            currentNode = currentNode.Parent;
            
            // Swaps by moving the previous sibling below the selected node. With the selection at
            // 2, the node at 1 is removed, the selection slides to 1, and the removed node is
            // reinserted at 2.
            TreeNode change = currentNode.Nodes[index - 1];
            currentNode.Nodes[index - 1].Remove();
            currentNode.Nodes.Insert(index, change);
            expandNodeByImage(change);
            
            // The same swap is applied to the parent's data node so that the saved favourites keep
            // the new order.
            fo.material.MatTreeNode m = (fo.material.MatTreeNode)currentNode.Tag;
            m.changeNodes(index, index - 1);
            // The selected node's position has changed, so the move buttons are re-evaluated.
            setFavouriteButState(treeViewFav.SelectedNode);
        }

        //--
        private void butDwFav_click(System.Object source, System.EventArgs e)
        {
            TreeNode currentNode = treeViewFav.SelectedNode;
            int index = currentNode.Index;
            currentNode = currentNode.Parent;

            // This mirrors the Up handler. The next sibling is removed and reinserted at index, so
            // a selection at 1 ends up at 2.
            TreeNode change = currentNode.Nodes[index + 1];
            currentNode.Nodes[index + 1].Remove();
            currentNode.Nodes.Insert(index, change);
            expandNodeByImage(change);

            fo.material.MatTreeNode m = (fo.material.MatTreeNode)currentNode.Tag;
            m.changeNodes(index, index + 1);
            setFavouriteButState(treeViewFav.SelectedNode);
        }

        //--
        private void butFromDrawFav_click(System.Object source, System.EventArgs e)
        {
            addMaterialsFromDraw();
        }

        //--
        private void butDelFav_click(System.Object source, System.EventArgs e)
        {
            // Returns without doing anything when the button is disabled, even if the handler is
            // called some other way.
            if (butDelFav.Enabled == false)
                return;

            TreeNode currentNode = treeViewFav.SelectedNode;
            if (MessageBox.Show(this, msg[8] + currentNode.Text, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            
            TreeNode parentNode = currentNode.Parent;
            // The data node is removed first, while the tree node's Tag can still reach it.
            fo.material.MatTreeNode m = (fo.material.MatTreeNode)currentNode.Tag;
            m.remove();
            currentNode.Remove();
            // When the last child has been deleted, the parent is collapsed so that it does not
            // stay open and empty.
            if (parentNode.FirstNode == null)
                parentNode.Collapse();
        }

        //--
        private void butAddSchemaFav_click(System.Object source, System.EventArgs e)
        {
            // Both a null and an empty name cancel adding a schema.
            string s = getSchemaName(msg[19], m_favTree.Name);
            if (string.IsNullOrEmpty(s))
                return;

            // Schema names must be unique, so a duplicate is rejected with a warning.
            if (isSchemaExist(s))
            {
                MessageBox.Show(this, msg[20], CyteRel.Plugins.Furniture.foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The new container is added to m_favouriteList and then to the combo box. Selecting
            // it changes the index, which runs cboSchemaFav_selectedIndexChanged to load it.
            fo.material.FavTreeContainer favTree = new fo.material.FavTreeContainer(s);
            m_favouriteList.addItem(favTree, false, true);

            cboSchemaFav.Items.Add(favTree);
            cboSchemaFav.SelectedItem = favTree;
        }

        //--
        private void butDelSchemaFav_click(System.Object source, System.EventArgs e)
        {
            // At least one schema must always remain, so the last one cannot be deleted.
            if (cboSchemaFav.Items.Count == 1)
            {
                MessageBox.Show(this, msg[21], CyteRel.Plugins.Furniture.foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(this, msg[22] + cboSchemaFav.Text, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            int index = cboSchemaFav.SelectedIndex;
            object item = cboSchemaFav.SelectedItem;
            fo.material.ListObject curList = (fo.material.ListObject)cboSchemaFav.SelectedItem;
            m_favouriteList.removeItem(curList);
            cboSchemaFav.Items.Remove(curList);
            // Keeps the selection at the same position where possible. With three items, deleting
            // index 0 selects the new item at 0, while deleting index 2 selects index 1.
            if (cboSchemaFav.Items.Count > index)
                cboSchemaFav.SelectedIndex = index;
            else
                cboSchemaFav.SelectedIndex = index - 1;
        }

        //--
        private void butRenameSchemaFav_click(System.Object source, System.EventArgs e)
        {
            // Unlike adding, only null cancels here, so an empty name still reaches the duplicate
            // check.
            string s = getSchemaName(null, m_favTree.Name);
            if (s == null)
                return;

            if (isSchemaExist(s))
            {
                MessageBox.Show(this, msg[20], CyteRel.Plugins.Furniture.foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_favTree.Name = s;

            int index = cboSchemaFav.SelectedIndex;
            // The renamed object is inserted at the same position and selected, and the old entry,
            // now at index + 1, is removed, so the combo box shows the new name.
            cboSchemaFav.Items.Insert(index, m_favTree);
            cboSchemaFav.SelectedItem = m_favTree;
            cboSchemaFav.Items.RemoveAt(index + 1);
        }

        //--
        private void cboSchemaFav_selectedIndexChanged(System.Object source, System.EventArgs e)
        {
            // Reselecting the current schema while its tree already has nodes skips the reload.
            if (cboSchemaFav.SelectedItem == m_favTree && treeViewFav.GetNodeCount(false) > 0)
                return;
            setDefaultContainer(cboSchemaFav.Text);
            setCurrentFavouriteList();
        }

        //--
        private void treeViewFav_beforeSelect(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // The buttons are set for the node that is about to become selected, before the
            // selection actually changes.
            setFavouriteButState(e.Node);

            fo.material.MatTreeNode n = e.Node.Tag as fo.material.MatTreeNode;
            if (n == null || n.Data == null)
                return;

            fo.material.FavouriteProp fp = n.Data as fo.material.FavouriteProp;
            if (fp == null)
                return;

            // A material fills the face, back and edge views separately and marks any missing side
            // as unused. An assortment only has its visualProp, so back and edge are always marked
            // unused.
            fo.material.ListObject m = fp.getMaterialObjectProp();
            fo.material.MaterialProp mp = m as fo.material.MaterialProp;
            if (mp != null)
            {
                if (mp.face != null)
                    faceView.setImageVP(mp.face);
                else
                    faceView.setUsed(false);
                if (mp.back != null)
                    backView.setImageVP(mp.back);
                else
                    backView.setUsed(false);
                if (mp.edge != null)
                    edgeView.setImageVP(mp.edge);
                else
                    edgeView.setUsed(false);
            }
            else
            {
                fo.material.Assortment a = m as fo.material.Assortment;
                fo.material.VisualProp v = null;
                if (a != null)
                    v = a.visualProp;
                if (v != null)
                    faceView.setImageVP(v);
                else
                    faceView.setUsed(false);
                backView.setUsed(false);
                edgeView.setUsed(false);
            }
        }

        //--
        private void treeViewMatToFav_beforeSelect(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Child nodes and the m_materialView[2] node enable butSetFav, and only child nodes
            // update the node index.
            bool b = e.Node.Parent != null;
            butSetFav.Enabled = b || e.Node == m_materialView[2];
            if (b)
                setNodeIndex(e.Node);
            changeTreeMaterial(e.Node);
        }

        //--
        private void edit_enter(System.Object source, System.EventArgs e) => ((TextBox)source).SelectAll();

        //--
        private void treeViewMat_keyDown(System.Object source, System.Windows.Forms.KeyEventArgs e)
        {
            // Shift+Up and Shift+Down move the material and mark the key handled, so the tree does
            // not also move its selection.
            if (e.KeyData == (Keys.Up | Keys.Shift))
            {
                moveUp();
                e.Handled = true;
                return;
            }
            if (e.KeyData == (Keys.Down | Keys.Shift))
            {
                moveDown();
                e.Handled = true;
            }
        }
        public virtual void updatePrewiewMaterial()
        {
            // Unlike the favourites preview, a missing face leaves the face view as it was instead
            // of marking it unused. The section preview is hidden for materials.
            if (m_data is fo.material.MaterialProp)
            {
                fo.material.MaterialProp m = (fo.material.MaterialProp)m_data;
                if (m.face != null)
                    faceView.setImageVP(m.face);
                if (m.back != null)
                    backView.setImageVP(m.back);
                else
                    backView.setUsed(false);
                if (m.edge != null)
                    edgeView.setImageVP(m.edge);
                else
                    edgeView.setUsed(false);
                if (previewSec.Visible)
                    previewSec.Visible = false;
            }
            else
            {
                // Assortments show the face and the section preview built from m_aCont and hide
                // the back view. Any other type of m_data changes nothing.
                if (m_data is fo.material.Assortment)
                {
                    fo.material.VisualProp v = ((fo.material.Assortment)m_data).visualProp;
                    if (v != null)
                        faceView.setImageVP(v);
                    previewSec.setContour(m_aCont);
                    backView.Visible = false;
                    previewSec.Visible = true;
                }
            }
        }

        //--
        private void btTexturePreview_checkedChanged(System.Object source, System.EventArgs e)
        {
            bool f;
            // Whichever toggle raised the event is the source, and its state is copied to the
            // other one. Setting the same value again does not raise CheckedChanged, so the
            // mirroring stops after one round.
            if (source == btTexturePreview)
            {
                f = btTexturePreview.Checked;
                m_aCtrl.btTexturePreview.Checked = f;
            }
            else
            {
                f = m_aCtrl.btTexturePreview.Checked;
                btTexturePreview.Checked = f;
            }
            // Turning the preview on positions the views, shows them and loads the material.
            // Turning it off hides all four views.
            if (f)
            {
                setPreviewLocation();
                PreviewShow();
                setMaterial();
            }
            else
            {
                faceView.Visible = false;
                backView.Visible = false;
                edgeView.Visible = false;
                previewSec.Visible = false;
            }
        }

        //--
        private void previewMaterial_closing(System.Object source, System.ComponentModel.CancelEventArgs e) => btTexturePreview.Checked = false;

        //--
        private void AppiranceFromFace(System.Object sender, System.EventArgs e)
        {
            Button b = sender as Button;
            if (b == null)
                return;
            // btnFaceEdge copies the face appearance to btEdge, and any other sender copies it to
            // btBack. The bool tells faceToButton which target was chosen.
            Button but = b == btnFaceEdge ? btEdge : btBack;
            faceToButton(but == btBack);
            but.Text = btFace.Text;
        }

        //--
        private void OnAppirance(System.Object source, System.EventArgs e)
        {
            if (!(source is Button))
                return;
            Button b = (Button)source;

            // The editor is created once and reused, and its texture and visual property lists are
            // set only when it is created.
            if (m_editVisualProp == null)
            {
                m_editVisualProp = new CyteRel.Plugins.Furniture.EditVisualProp(ctxt);
                m_editVisualProp.setTextureList(m_textureList);
                m_editVisualProp.setVisualPropList(m_visualPropList);
            }
            setModalFormLocation(m_editVisualProp);
            m_editVisualProp.setCurrentItem(b.Text);
            m_editVisualProp.ShowDialog(this);
            // The button takes the name of the item chosen in the dialog, then getMaterial(false)
            // runs and the preview is refreshed from m_data.
            b.Text = m_editVisualProp.getCurrentItem().Name;
            getMaterial(false);
            updatePrewiewMaterial();
        }

        //--
        private void EditMaterial_move(System.Object source, System.EventArgs e) => setPreviewLocation();
    }
}
