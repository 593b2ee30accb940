/*
 * Shows a dialog listing edge object ids so the user can pick one, and marks the picked object in
 * the editor while it is selected. setEdgesId fills the list and selects the first entry, which
 * runs the selection handler and marks that id. Each button click unmarks the current object, and
 * getSelectedEdgeId returns the last picked id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    public partial class SelObjForm : Form
    {
        private static string STR_EDGE = foStrings.ID_EDGE_NUM;

        private bCADEditor _ctxt;
        private List<int> m_id;
        private int[] m_curSelected;

        [Obfuscation]
        internal System.Windows.Forms.GroupBox groupBox;
        [Obfuscation]
        internal System.Windows.Forms.Button butOK;
        [Obfuscation]
        internal System.Windows.Forms.Button butCancel;

        [Obfuscation]
        internal ListBox listBox;

        public SelObjForm(bCADEditor ctxt)
        {
            InitializeComponent();
            _ctxt = ctxt;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Funcs
        public virtual void setEdgesId(List<int> id)
        {
            m_id = id;

            // Clearing the selection here makes the handler allocate a fresh array instead of
            // unmarking ids from an earlier list.
            m_curSelected = null;

            listBox.BeginUpdate();
            listBox.Items.Clear();
            for (int i = 0; i < m_id.Count; i++)
            {
                // Labels are 1-based, so index 2 becomes STR_EDGE followed by "3", plus the
                // parent's kind in parentheses when the parent id is positive and its kind is not
                // empty.
                string item = STR_EDGE + (i + 1);
                int parent = bCAD.getObjectParent(m_id[i]);
                if (parent > 0)
                {
                    OBJECT parentObj = OBJECT.attach((bCAD)_ctxt, parent);
                    if (parentObj != null)
                    {
                        if (!String.IsNullOrEmpty(parentObj.kind))
                        {
                            item += " (" + parentObj.kind + ")";
                        }
                    }
                }

                listBox.Items.Add(item);
            }
            listBox.EndUpdate();
            listBox.SelectedIndex = 0;
        }

        public virtual int getSelectedEdgeId()
        {
            return m_curSelected[0];
        }

        /// <summary>
        /// Unmarking the previous id before marking the new one keeps a single object marked,
        /// reusing the same one-element array.
        /// </summary>
        void listBox_selectedIndexChanged(object source, EventArgs e)
        {
            if (m_curSelected == null)
            {
                m_curSelected = new int[1];
            }
            else
            {
                bCAD.objectUnMark(m_curSelected);
            }

            m_curSelected[0] = m_id[listBox.SelectedIndex];
            bCAD.objectMark(m_curSelected);
        }

        void but_click(object source, EventArgs e)
        {
            bCAD.objectUnMark(m_curSelected);
        }

        /// <summary>
        /// Escape yields Abort rather than the Cancel button's Cancel, so callers can tell the two
        /// apart.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return false;
            }

            return base.ProcessDialogKey(keyData);
        }
        #endregion
    }
}
