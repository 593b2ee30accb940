/*
 * Lets the user pick textured meshes with a single click or with a two-click rectangle. Picked IDs
 * pile up in _objects. The editor exits with 0 once something is picked, or on a right-click while
 * a selection exists. It exits with 1 on Escape or on a right-click with nothing picked.
 */
using System.Collections.Generic;
using drarebex.geom;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.TextureStretch;

namespace CyteRel.Plugins.Standard
{
    public class SelTexturedObj : Editor
    {
        private enum PickPoint
        {
            _firstPoint,
            _secondPoint
        }

        /// <summary>
        /// _firstPoint waits for a click. _secondPoint means a rectangle corner is held in fPoint.
        /// </summary>
        private PickPoint _mode;
        private readonly bCADEditor _api;
        /// <summary>
        /// Selections from several picks are appended here, and nothing in this class clears the
        /// list.
        /// </summary>
        private List<int> _objects = new List<int>();
        /// <summary>
        /// These flags are overwritten for each accepted mesh, so they describe the last one that
        /// getMeshObjects added.
        /// </summary>
        public bool _pigm;
        public bool _bump;
        private double[] fPoint = new double[3] {0.0, 0.0, 0.0};
        private double[] sPoint = new double[3] {0.0, 0.0, 0.0};
        private bool _single = true;
        private string sel_obj = TextureStrings.ID_SELOBJ;
        private string rect_second = TextureStrings.ID_RECT_SECOND;

        public SelTexturedObj(bCADEditor apiEditor): base(apiEditor)
        {
            _api = apiEditor;
        }

        /// <summary>
        /// Setting this also drops any rectangle in progress.
        /// </summary>
        public bool SingleObjectSelect
        {
            set
            {
                _single = value;
                _mode = PickPoint._firstPoint;
            }
        }

        public List<int> SelectedObjects
        {
            get {return _objects;}
        }

        public override void onInit()
        {
            setOnKeyboardAction(onKeybNone);
            setStatusString(sel_obj);
        }

        /// <summary>
        /// Only MESH3 objects whose material carries a pigment or bump map are kept. Null or empty
        /// input gives an empty list.
        /// </summary>
        private List<int> getMeshObjects(int[] objects)
        {
            List<int> res = new List<int>();
            if (objects == null || objects.Length == 0)
                return res;
            for (int i = 0; i < objects.Length; i++)
            {
                int aid = objects[i];
                OBJECT obj = OBJECT.attach(_api, aid);
                if (obj is MESH3)
                {
                    var msh = MESH3.attach(_api, aid, MESH3.attach_texture);
                    if (msh == null || msh.Material == null)
                        continue;
                    if (msh.Material.Pigm != null || msh.Material.Bump != null)
                    {
                        _pigm = (msh.Material.Pigm != null);
                        _bump = (msh.Material.Bump != null);
                        res.Add(aid);
                    }
                }
            }

            return res;
        }

        private bool selectObjects(double[] corner_one, double[] corner_two)
        {
            Tform tf = bCAD.getViewTform();
            double[] c_one = new double[3];
            double[] c_two = new double[3];
            // Both corners are projected into view coordinates only so their x values can be
            // compared.
            tf.tformVector(c_one, corner_one, false);
            tf.tformVector(c_two, corner_two, false);
            // b_mode is true when the first corner lies right of the second in view x, for example
            // on a right-to-left drag. It is also true for the single-click pick made in the
            // first-point state.
            bool b_mode = (c_one[0] > c_two[0]) | _mode == PickPoint._firstPoint;
            int[] objs = bCAD.getObjectsInArea(corner_one, corner_two, b_mode, bCAD.pickMesh, _single, false, null, false, false);
            // Null from the area query and an empty mesh list both report no selection. In that
            // case _objects is left untouched.
            if (objs == null) return false;
            var objs_list = getMeshObjects(objs);
            if (objs_list.Count == 0)
                return false;
            _objects.AddRange(objs_list);

            return true;
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);
            switch (_mode)
            {
                case PickPoint._firstPoint:
                {
                    // A click first tries a pick at the point itself. Only when nothing is found
                    // does that point become the rectangle's first corner.
                    if (selectObjects(world, world))
                    {
                        onOk();
                        return;
                    }
                    Vectmatr.Vcopy(fPoint, world);
                    setStatusString(rect_second);
                    _mode = PickPoint._secondPoint;
                    break;
                }
                case PickPoint._secondPoint:
                {
                    // A second click within epsilon of the first is ignored, so no zero-size
                    // rectangle is queried.
                    if (Vectmatr.inEpsilon(fPoint, world))
                        return;
                    Vectmatr.Vcopy(sPoint, world);
                    if (selectObjects(fPoint, sPoint))
                    {
                        onOk();
                        return;
                    }
                    // An empty rectangle goes back to the first-point state and keeps earlier
                    // selections.
                    _mode = PickPoint._firstPoint;
                    setStatusString(sel_obj);
                    break;
                }
            }          
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            switch (_mode)
            {
                case PickPoint._firstPoint:
                {
                    base.drawMarker(x, y);
                    break;
                }
                case PickPoint._secondPoint:
                {
                    // Draws a rubber-band rectangle from the stored corner to the cursor.
                    base.drawRect(fPoint, x, y, false, true);
                    break;
                }
            }             
        }

        /// <summary>
        /// A right-click first abandons a rectangle in progress. Only in the first-point state does
        /// it finish or cancel.
        /// </summary>
        public override void onRButtonDw(int nFlags, double[] world)
        {
            if (_mode == PickPoint._secondPoint)
            {
                _mode = PickPoint._firstPoint;
                setStatusString(sel_obj);
            }
            else if (_objects.Count > 0)
            {
                onOk();
            }
            else
                onCancel();
        }
        
        public override void onChar(char nChar)
        {
            // Character 27 is Escape, and it cancels at once.
            if (nChar == 27)
            {
                onCancel();
                return;
            }
            base.onChar(nChar);
        }

        /// <summary>
        /// Exit code 0 is the success value that onRestore handlers in this plugin test with res ==
        /// 0.
        /// </summary>
        private void onOk()
        {
            exit(0);
        }

        private void onCancel()
        {
            exit(1);
        }

    }
}
