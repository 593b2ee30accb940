/*
 * Runs an interactive placement of one profile object. The object follows the mouse as a preview,
 * and Space turns it in 45° steps about its Z axis, or about X with Ctrl or Y with Shift. Each
 * accepted left click places it. A RotateProfileTform holds the pivot, the angles and the cursor
 * offset, and each handler rebuilds the preview transform `m_gtf` from it. After the first click
 * the object stays in the model, and later clicks go through the same transform call with its flag
 * flipped.
 */
using System;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.util.editor;

public class InsertProfileEditor : drarebex.util.editor.CurEditor {
    private RotateProfileTform m_rotTF;
    private Tform m_gtf;
    private int[] m_id;
    private double m_angleZ;
    private double m_angleX;
    private double m_angleY;
    private Tform m_tf;
    /// <summary>
    /// True until the first accepted click; onCancel uses it to decide whether the inserted object
    /// is deleted.
    /// </summary>
    private bool m_moveObject;
    private readonly double ang_step = Math.PI/4.0;
    private string m_insStr;
    public InsertProfileEditor(bCADEditor ctxt, int id, Tform insTF, String insStr)
        : base(ctxt) {
        m_tf = insTF;
        m_rotTF = new RotateProfileTform();
        m_rotTF.setWorkTform(m_tf);
        m_insStr = insStr;
        m_angleZ = m_angleX = m_angleY = 0;
        bCAD.objectMark(id);
        setObjectID(id);
    }

    public virtual void setObjectID(int id) {
        m_id = new int[] { id };
        bCAD.objectMark(m_id);
    }

    public override void onInit() {
        m_moveObject = true;
        setStatusString(m_insStr);
        setOnKeyboardAction(Editor.onKeybVertex);
        m_gtf = new Tform();
        m_rotTF.enableUpdate(true);
        m_rotTF.getGeneralizedTform(m_gtf);
        setEditObjects(m_id);
        setEditTransf(m_gtf);
    }

    public override void onMouseMove(int nFlags, double[] world) {
        m_rotTF.setNewBase(world);
        m_rotTF.getGeneralizedTform(m_gtf);
        setEditTransf(m_gtf);
    }

    public override void onLButtonDw(int nFlags, double[] world) {
        // A click that does not resolve to a snap point is ignored and changes nothing.
        bool res = applyObjectSnap(nFlags, world) != 0;
        if (!res) {
            return;
        }
        // Freezing updates keeps the preview from drifting while the object is transformed and the
        // pivot is rebuilt.
        m_rotTF.enableUpdate(false);
        Tform tf = m_rotTF.getTformFromOrig(world);
        // The third argument is false on the first placement and true on every later click.
        bCAD.transform(m_id, m_id, !m_moveObject, tf);
        if (m_moveObject) {
            bCAD.objectUnMark(m_id);
            m_moveObject = false;
        }
        bCAD.fixState(0);
        // Only Z is reset for the new pivot; the X and Y angles carry over in both this editor and
        // `m_rotTF`.
        m_angleZ = 0;
        // The frame derived from the click becomes the work transform, so later rotations turn
        // about the placed position.
        tf = m_rotTF.getFullTform(world);
        m_rotTF.setWorkTform(tf);
        m_rotTF.setRotateAngleZ(m_angleZ);
        m_rotTF.enableUpdate(true);
        m_rotTF.getGeneralizedTform(m_gtf);
        setEditObjects(m_id);
        setEditTransf(m_gtf);
    }

    public override void onRButtonDw(int nFlags, double[] world) {
        onCancel();
    }

    public override void onChar(char nChar) {
        if (nChar == 27)  //escape
            onCancel();
        if (nChar == 32)	//space
        {
            // Ctrl takes priority over Shift, so Ctrl+Shift+Space rotates about X.
            if (win32.getKbdCtrlPressed()) {
                m_angleX += ang_step;
                m_rotTF.setRotateAngleX(m_angleX);
            }
            else if (win32.getKbdShiftPressed()) {
                m_angleY += ang_step;
                m_rotTF.setRotateAngleY(m_angleY);
            }
            else {
                m_angleZ += ang_step;
                m_rotTF.setRotateAngleZ(m_angleZ);
            }
            // `m_gtf` is refreshed in place; setEditTransf is not called again here.
            m_rotTF.getGeneralizedTform(m_gtf);
        }
        base.onChar(nChar);
    }

    public override void drawCursor(int x, int y) {
        base.drawCursor(x, y);
        drawCross(x, y, 1);
    }

    public override void onOk() {
        bCAD.objectUnMark(m_id);
        base.onOk();
    }

    public override void onCancel() {
        bCAD.objectUnMark(m_id);
        // An object that was never placed is removed, so cancelling before the first click leaves
        // nothing behind.
        if (m_moveObject) {
            bCAD.deleteObject(m_id[0]);
        }
        base.onCancel();
    }
}
