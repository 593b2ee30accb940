/*
 * Acts as a transform that turns points about a pivot `m_base` and then shifts them by the cursor
 * offset `m_shift`. The pivot is the origin of a work transform, and the turns run about that
 * frame's local Z, X and Y directions. setWorkTform must run before use, because it sets the base
 * and the first zero shift. While updates are disabled, setNewBase is ignored, points pass through
 * unchanged and the generalized transform is identity.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

public class RotateProfileTform : Tform {
    private Tform m_tf;
    /// <summary>
    /// Pure rotation about `m_base`, rebuilt by each angle setter; it stays as constructed until
    /// one of them runs.
    /// </summary>
    private Tform m_tfRot;
    private double[] m_base;
    private double[] m_shift;
    private readonly double[] ZERO = new double[3];
    private double m_angleZ;
    private double m_angleX;
    private double m_angleY;
    private bool m_enableUpdate;
    public RotateProfileTform() {
        m_tf = new Tform();
        m_tfRot = new Tform();
        m_enableUpdate = true;
        m_angleZ = m_angleX = m_angleY = 0;
        m_base = new double[3];
    }

    public virtual void enableUpdate(bool val) {
        m_enableUpdate = val;
    }

    public virtual void setRotateAngleZ(double val) {
        m_angleZ = val;
        // Only values above 2π are wrapped; negative angles are kept as given.
        while(m_angleZ>Math.PI*2)
            m_angleZ-= (Math.PI*2);
        // Passing `m_base` itself makes the shift zero, so `m_tfRot` is rotation only.
        m_tfRot = getTformFromOrig(m_base);
    }

    public virtual void setRotateAngleX(double val) {
        m_angleX = val;
        while(m_angleX>Math.PI*2)
            m_angleX-= (Math.PI*2);
        m_tfRot = getTformFromOrig(m_base);
    }

    public virtual void setRotateAngleY(double val) {
        m_angleY = val;
        while(m_angleY>Math.PI*2)
            m_angleY-= (Math.PI*2);
        m_tfRot = getTformFromOrig(m_base);
    }

    public virtual void setWorkTform(Tform val) {
        m_tf = val;
        m_base[0] = m_base[1] = m_base[2] = 0;
        // The local origin is mapped into model coordinates to give the pivot.
        m_tf.tformVector(m_base, m_base, true);
        // Passing `m_base` gives a zero shift when updates are enabled.
        setNewBase(m_base);
    }

    public virtual void setNewBase(double[] val) {
        if (!m_enableUpdate) {
            return;
        }
        // Offset from the pivot to the cursor, in model coordinates.
        m_shift = Vectmatr.Vsub(val, m_base); //в системе модели
    }

    
    public virtual Tform getTformFromOrig(double[] newBase) {   //newBase - в системе модели
        double[] shift = Vectmatr.Vsub(newBase, m_base); //сдвиг в системе модели
        // Points 10 units along local Z, X and Y are mapped to model space to give the three
        // rotation axes.
        double[] tmp = new double[3]; tmp[2] = 10; //вектор в запроцовской системе координат
        m_tf.tformVector(tmp, tmp, true); //вектор в глобальной системе координат
        Tform tf1 = new Tform();
        tf1.rotate(m_base, tmp, m_angleZ);
        double[] tmp1 = new double[3]; tmp1[0] = 10;
        m_tf.tformVector(tmp1, tmp1, true);
        Tform tf2 = new Tform();
        tf2.rotate(m_base, tmp1, m_angleX);
        // Z and X rotations are merged into `tf1`, then Y below.
        tf1.tformTform(tf1, tf2);

        double[] tmp2 = new double[3]; tmp2[1] = 10; //вектор в запроцовской системе координат
        m_tf.tformVector(tmp2, tmp2, true); //вектор в глобальной системе координат
        Tform tf3 = new Tform();
        tf3.rotate(m_base, tmp2, m_angleY);
        tf1.tformTform(tf1, tf3);

        Tform tfShift = new Tform();
        tfShift.shift(shift[0], shift[1], shift[2]);
        // The shift is appended to the forward matrix, and the inverse is composed in reverse
        // order so it stays the inverse of `dir`.
        Tform.matrMatrix(tf1.dir, tf1.dir, tfShift.dir);
        Tform.matrMatrix(tf1.inv, tfShift.inv, tf1.inv);
        return tf1;
    }


    public virtual Tform getFullTform(double[] newBase) {
        double[] shift = new double[3];
        // Without the flag, `newBase` is expressed in the work frame's local coordinates.
        m_tf.tformVector(shift, newBase);     //shift -> в запросовской sys координат
        Tform tf1 = new Tform();
        tf1.shift(-shift[0], -shift[1], -shift[2]);
        Tform tf2 = new Tform();
        // Work transform combined with a translation by the negated local coordinates of the new
        // base; the inverse is built in mirrored order.
        Tform.matrMatrix(tf2.dir, m_tf.dir, tf1.dir);
        Tform.matrMatrix(tf2.inv, tf1.inv, m_tf.inv);
        return tf2;
    }

    private void updateVert(double[] res, double[] src) {
        if (!m_enableUpdate) {
            fo.FurUtil.copy_vect(res, src, 0, 0);
            return;
        }
        // Rotation is applied first, then the cursor offset.
        m_tfRot.tformVector(res, src);

        res[0] += m_shift[0]; res[1] += m_shift[1]; res[2] += m_shift[2];
    }

    public virtual void getGeneralizedTform(Tform tf_res) {
        // Identity while updates are disabled, so the preview shows no extra motion then.
        tf_res.identity();
        if (m_enableUpdate) {
            tf_res.shift(m_shift[0], m_shift[1], m_shift[2]);
            Tform.matrMatrix(tf_res.dir, m_tfRot.dir, tf_res.dir);
            Tform.matrMatrix(tf_res.inv, tf_res.inv, m_tfRot.inv);
        }
    }

    /// <summary>
    /// Every point transform goes through the rotation and shift, not the base Tform's own
    /// matrices.
    /// </summary>
    public override void tformVector(double[] res, double[] V) {
        updateVert(res, V);
    }
}
