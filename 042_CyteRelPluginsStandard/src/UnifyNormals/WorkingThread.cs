/*
 * Runs normal unification for a mesh on a worker thread, reporting progress into the dialog's bar
 * and label. If mesh initialisation fails, it sets Cancel and stops. Otherwise it unifies normals
 * and orders edges. If the surface is still not linked, it can draw the borders and can try to
 * connect the surfaces, then shows a message for the outcome. It finishes by setting OK and
 * posting the callback to the dialog.
 */
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.UnifyNormals
{
    /// <summary>
    /// Work in thread
    /// </summary>
    public class WorkingThread : SupportClass.ThreadClass
    {
        /// <summary>
        /// Border geometry goes onto this layer, and CreateBorders calls createLayer with it on
        /// every run.
        /// </summary>
        private const string layerName = "Surface borders";

        private UnifyProgressDlg m_dialog;
        private MethodInvoker m_callback;

        Mesh m_mesh;

        bool m_tryConnect;
        bool m_showBorders;

        public WorkingThread(Mesh mesh, UnifyProgressDlg dialog, MethodInvoker func, bool tryConnect, bool showBorders)
        {
            m_mesh = mesh;
            m_callback = func;
            m_dialog = dialog;

            m_tryConnect = tryConnect;
            m_showBorders = showBorders;
        }

        public override void Run()
        {
            // When Init returns false, the mesh is left without unification and only the Cancel
            // result and callback follow.
            bool meshOk = m_mesh.Init(m_dialog.progressBar, m_dialog.progressLabel);
            if (!meshOk)
            {
                m_dialog.m_dialogResult = DialogResult.Cancel;
                // The callback runs on the dialog's UI thread through BeginInvoke, because this code
                // runs on a worker thread that the callback waits for.
                m_dialog.BeginInvoke(m_callback);
                return;
            }
            m_mesh.UnifyNormals();
            m_mesh.OrderEdges();


            if (m_mesh.IsLinkedSurface())
            {
                drarebex.ui.MsgBox.show(UnifyRes.IDS_UNIFIED);
            }
            else
            {
                if (m_showBorders)
                {
                    CreateBorders();
                }

                if (!m_tryConnect)
                {
                    drarebex.ui.MsgBox.show(UnifyRes.IDS_NOT_CONNECTED);
                }
                else
                {
                    m_mesh.ConnectSurfaces();

                    // Normals are unified again after connecting, and linkage is tested a second
                    // time to choose between the connected and unable-to-connect messages.
                    m_mesh.UnifyNormals();

                    if (m_mesh.IsLinkedSurface())
                    {
                        drarebex.ui.MsgBox.show(UnifyRes.IDS_CONNECTED);
                    }
                    else
                    {
                        drarebex.ui.MsgBox.show(UnifyRes.IDS_UNABLE_CONNECT);
                    }
                }
            }
            // OK is set even when connecting was skipped or failed, since the message box has
            // already reported that outcome.
            m_dialog.m_dialogResult = DialogResult.OK;
            m_dialog.BeginInvoke(m_callback);
        }

        private void CreateBorders()
        {
            if (m_mesh.IsLinkedSurface())
            {
                return;
            }
            // Borders are drawn with an identity transform, in red, on their own layer. The
            // previous color and layer are restored afterwards, so later drawing is unaffected.
            bCAD.setTformIdentity();

            bCAD.createLayer(layerName);

            string currentLayer = bCAD.getCurrentLayer();
            bCAD.setLayer(layerName, true, true);

            int old_color = bCAD.setColor((int)Mesh.Color.RED);

            m_mesh.bCADCreateBorders();

            bCAD.setColor(old_color);

            bCAD.setLayer(currentLayer, true, true);
        }
    }
}
