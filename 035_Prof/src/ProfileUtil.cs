/*
 * Helpers for the profile tool. They map node type bit flags to tree images and build a Contour
 * from selected objects. They also test and normalise the winding of flat xyz vertex arrays.
 * createContour may overwrite the caller's transform with the orientation it detects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;
using System.Windows.Forms;
using ContBase;
using drarebex.geom;

public class ProfileUtil : IProfileConst {
    public static int getImageIndex(int type) {
        // Bits are tested in priority order, so type 3 gives PATH_IMAGE and 17 gives
        // COLLAPSE_IMAGE; a type with none of the tested bits throws.
        if ((type & 16) > 0 || (type & ContBase.IContConst_Fields.MAINFOLDER) > 0) {
            return IProfileConst_Fields.COLLAPSE_IMAGE;
        }
        else if ((type & 1) > 0) {
            return IProfileConst_Fields.PATH_IMAGE;
        }
        else if ((type & 2) > 0) {
            return IProfileConst_Fields.SECTION_IMAGE;
        }
        else if ((type & 64) > 0) {
            return IProfileConst_Fields.SECTION_IMAGE;
        }
        throw new SystemException();
    }

    public static void setImageIndex(TreeNode node, int imageIndex) {
        node.SelectedImageIndex = imageIndex;
        node.ImageIndex = imageIndex;
    }

    /// <summary>
    /// Returns null for empty input, when the objects don't fit the plane, or when createContours
    /// reports a nonzero code.
    /// </summary>
    public static Contour createContour(bCADEditor ctxt, int[] obj, int mainType, Tform tf) {
        if (obj == null || obj.Length == 0) {
            return null;
        }
        List<OBJECT> lst = new List<OBJECT>();
        List<int> lstId = new List<int>();
        for (int i = 0; i < obj.Length; i++) {
            // Each selected id can expand into several serials; entries that don't attach as a
            // WIRE are skipped.
            int[] serial = bCAD.filterContourObects(obj[i]);
            for (int j = 0; j < serial.Length; j++) {
                WIRE wire = WIRE.attach((bCAD)ctxt, serial[j], XPLINE.attach_body);
                if (wire != null) {
                    lst.Add(wire);
                    lstId.Add(wire.serialNumber);
                }
            }
        }
        Contour cont = new Contour();
        ContourCreator cr = new ContourCreator();
        OBJECT[] objArr = lst.ToArray();
        int[] objId = lstId.ToArray();
        // Bit 1 of mainType asks for the plane to be found from the objects instead of taking it
        // from `tf`.
        bool autoOrient = (mainType & 1) > 0;
        if (autoOrient) {
            Tform tf1 = ContourCreator.getContourTform(objArr, tf);
            if (tf1 == null) {
                cont = null;
            }
            else if (cr.createContours((bCAD)ctxt, objId, mainType, cont, tf1) != 0) {
                cont = null;
            }
            else {
                // On success the detected orientation is written back into the caller's `tf`, so
                // the caller sees the plane that was used.
                tf.dir = tf1.dir;
                tf.inv = tf1.inv;
            }
        }
        else if (!ContourCreator.isObjectInOnePlane(objArr, tf)) {
            cont = null;
        }
        else {
            if (cr.createContours((bCAD)ctxt, objId, mainType, cont, tf) != 0) {
                cont = null;
            }
        }
        return cont;
    }

    //returns true if the vertices run clockwise
    public static bool clockWise(double[] vert) {
        // `vert` holds flat xyz triples; only x and y enter the test. Fewer than three vertices
        // count as clockwise.
        int cc = vert.Length / 3;
        if (cc < 3) {
            return true;
        }
        int res = 0;
        for (int i = 0; i < cc; i++) {
            int pos0 = i * 3;
            int pos1 = (i + 1) % cc * 3;
            int pos2 = (i + 2) % cc * 3;
            // Z component of the cross product of the edges at vertex i+1. For the square
            // (0,0),(1,0),(1,1),(0,1) every turn gives +1, so the result is false.
            double z = (vert[pos1] - vert[pos0]) * (vert[pos2 + 1] - vert[pos1 + 1]) - (vert[pos1 + 1] - vert[pos0 + 1]) * (vert[pos2] - vert[pos1]);
            if (z < 0) {
                res--;
            }
            else if (z > 0) {
                res++;
            }
        }
        // The majority of turn signs decides, and a tie counts as counterclockwise.
        if (res >= 0) {
            return false;
        }
        return true;
    }

    public static double[] getCounterClockWiseVert(double[] vert) {
        double[] first = new double[3];
        double[] last = new double[3];
        Vectmatr.vectCopy(first, vert, 0, 0);
        Vectmatr.vectCopy(last, vert, 0, vert.Length - 3);
        int cc = vert.Length;
        double[] vert1 = new double[cc];
        if (clockWise(vert)) {
            // Reverses the vertex order triple by triple; with 9 values, slot 0 takes source 6,
            // slot 3 takes 3, slot 6 takes 0.
            for (int i = 0; i < cc; i += 3) {
                Vectmatr.vectCopy(vert1, vert, i, cc - i - 3);
            }
        }
        else {
            // A fresh array is returned either way, so the caller can change the result without
            // touching the input.
            Vectmatr.vectCopy(vert1, vert, 0, 0, cc);
        }
        return vert1;
    }
}
