/*
 * Helpers for the profile tool: one maps tree-node type flags to image indices, one builds a
 * Contour from selected drawing objects, and two check and fix the winding of vertex arrays.
 * createContour expands each selected object into contour wires. It then either derives a plane
 * transform from those wires (main mode) or requires that they lie in one plane of the given
 * transform, and finally passes their serial numbers to ContourCreator. clockWise and
 * getCounterClockWiseVert work on flat x,y,z triplet arrays and use only x and y.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ContBase;

using CyteRel.bCAD4;

using drarebex.geom;

namespace CyteRel.Plugins.Furniture.Prof
{
    public class ProfileUtil : global::IProfileConst
    {
        public static int getImageIndex(int type)
        {
            // The checks run in order and the first match wins, so type 0x11 gets the collapse
            // image, not the path image.
            if ((type & 0x10) > 0 || (type & IContConst_Fields.MAINFOLDER) > 0) return IProfileConst_Fields.COLLAPSE_IMAGE;
            if ((type & 0x01) > 0) return IProfileConst_Fields.PATH_IMAGE;
            if ((type & 0x02) > 0) return IProfileConst_Fields.SECTION_IMAGE;
            if ((type & 0x40) > 0) return IProfileConst_Fields.SECTION_IMAGE;

            // A type with none of the tested bits, such as 0 or 0x04, throws.
            throw new SystemException();
        }

        public static void setImageIndex(System.Windows.Forms.TreeNode node, int imageIndex)
        {
            // Both indices are set so the icon does not change when the node is selected.
            node.SelectedImageIndex = imageIndex;
            node.ImageIndex = imageIndex;
        }

        public static Contour createContour(bCADEditor ctxt, int[] obj, int mainType, Tform tf) {
            // Empty input returns null silently; a selection that yields no wires shows a warning
            // before returning null.
            if (obj == null || obj.Length == 0) return null;

            List<WIRE>		wires  = new List<WIRE>();
            List<int>	serials = new List<int>();

            for(var i=0; i<obj.Length; i++) {
                // One selected object can expand into several contour objects; only those that
                // attach as WIRE are kept, and wires and serials stay index-aligned.
                int[] objs = bCAD.filterContourObects(obj[i]);
                if (objs != null) {
                    for(var k=0; k<objs.Length; k++) {
                        WIRE wire = WIRE.attach((bCAD)ctxt, objs[k], XPLINE.attach_body);
                        if (wire != null) {
                            wires.Add(wire);
                            serials.Add(wire.serialNumber);
                        }
                    }
                }
			}

            if (serials.Count == 0) {
                MessageBox.Show(foStrings.ERR_NoContourObjects, foStrings.ID_ERR_CAP,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            Contour   cont = new Contour();
            ContourCreator contCr = new ContourCreator();

            int[]	refs = serials.ToArray();
            // Bit 0 of mainType selects main mode.
            bool    mainF = (mainType & 1) > 0;

            if (mainF) {
                // In main mode the transform comes from the wires themselves; on success its dir
                // and inv are copied into the caller's tf, so the caller can map points with the
                // same transform.
                Tform   tfMat = contCr.getContourTform(wires, tf);
                if (tfMat == null) {
                    cont = null;
                }
                else if(contCr.createContours( (bCAD)ctxt, refs,
                    mainType, cont, tfMat) != 0) {
				    cont = null;
                }
                else {
                    tf.dir	= tfMat.dir;
                    tf.inv	= tfMat.inv;
                }
            }
            else if (!ContourCreator.isObjectInOnePlane(wires, tf)) {
                cont = null;
            }
            else if (contCr.createContours((bCAD)ctxt, refs, mainType, cont, tf) != 0) {
                cont = null;
            }

            return cont;
        }

        /// <summary>
        /// Sums the sign of the z cross product at each vertex turn (a majority vote of turns, not
        /// a signed area). For the square (0,0),(1,0),(1,1),(0,1), every turn gives +1, so cwCnt is
        /// 4 and the result is false. Fewer than three points counts as clockwise.
        /// </summary>
        public static bool clockWise(double[] vert) {
            int n = vert.Length / 3;
            if (n < 3) return true;

            int cwCnt = 0;

            for (int i = 0; i < n; i++) {
                int ip0 = i * 3;
                int ip1 = ((i + 1) % n) * 3;
                int ip2 = ((i + 2) % n) * 3;

                double xv = (vert[ip1 + 0] - vert[ip0 + 0]) * (vert[ip2 + 1] - vert[ip1 + 1]);
                xv = xv - (vert[ip1 + 1] - vert[ip0 + 1]) * (vert[ip2 + 0] - vert[ip1 + 0]);

                if (xv < 0) {
                    --cwCnt;
                }
                else if (xv > 0)
                    ++cwCnt;
            }

            // A tie, or all collinear turns, counts as counter-clockwise.
            if (cwCnt >= 0) return false;

            return true;
        }

        public static double[] getCounterClockWiseVert(double[] vert) {
            double[] v0 = new double[3], v1 = new double[3];
            Vectmatr.vectCopy(v0, vert, 0, 0);
            Vectmatr.vectCopy(v1, vert, 0, vert.Length - 3);

            int n = vert.Length;
            double[] newVert = new double[n];

            // Point order is reversed triplet by triplet: with three points (n = 9), destination
            // offsets 0, 3 and 6 take source offsets 6, 3 and 0.
            if (ProfileUtil.clockWise(vert)) {
                for (int i = 0; i < n; i += 3)
                    Vectmatr.vectCopy(newVert, vert, i, n - i - 3);
            }
            else {
                // A counter-clockwise input is copied as is, so the result is always a new array.
                Vectmatr.vectCopy(newVert, vert, 0, 0, n);
            }
            return newVert;
        }
    }
}
