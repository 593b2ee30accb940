/*
 * Lets the user pick vertices to edit, either one at a time by clicking or by a rectangle set with
 * two clicks. The constructor splits the picked objects: arcs, texts and hatches give one
 * reference point each in _eltextv, with a -1 entry in _tcMarker until they are marked, and the
 * other objects become _objects, whose vertices fill _cverts in onInit. Every selected point owns
 * a marker object, so _cverts and _cobjs (counted by ncv) and _tcMarker (counted by ncc) must
 * change together. onExit tells the window handle whether anything is still selected, and
 * SelEditor just creates markers for given point lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using System.Collections.Generic;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    public class SelVerts : VEditor
    {
        //mode == 0 вершину указывают для удаления или для добавления 
        //mode == 1 - задается базовая точка рамки выделения
        //mode == 2 - определение второго угла рамки выделения 
        internal int ncv;			// число выделенных вершин
        /// <summary>
        /// Counts the _tcMarker entries that are not -1, that is, arc, text and hatch points that
        /// currently have a marker.
        /// </summary>
        internal int ncc;
        /// <summary>
        /// Chooses between click-to-toggle selection and two-click rectangle selection.
        /// </summary>
        private bool _single;
        /// <summary>
        /// Set at the end of the first onInit, so a later onInit does not gather vertices or create
        /// markers a second time.
        /// </summary>
        private bool inited;
        /// <summary>
        /// Cleared only for the length of one Shift rectangle pick in onLButtonDw. While it is
        /// false, selected points inside the rectangle keep their markers instead of losing them.
        /// </summary>
        private bool deleteVert = true;
        /// <summary>
        /// First and second rectangle corners in world coordinates, taken from the clicks in mode 0
        /// and mode 1.
        /// </summary>
        private double[] fPoint = new double[3];
        private double[] sPoint = new double[3];
        internal int mode;
        /// <summary>
        /// World-space corners of the rubber-band rectangle. drawCursor fills them while drawing
        /// the editor view and reuses them to draw the same rectangle in the other views.
        /// </summary>
        internal double[] p0 = new double[3];
        internal double[] p1 = new double[3];
        internal double[] p2 = new double[3];
        internal double[] p3 = new double[3];
        private int HWND;
        private bCADEditor _api;

        /// <summary>
        /// Each id is attached once to test its type: ELARC, TEXT2 and HATCH ids go to tc, and
        /// anything else goes to obj. For example, ids of a mesh, a text and a polyline give a
        /// _tcObj with one entry and an _objects with two.
        /// </summary>
        internal SelVerts(bCADEditor api, int[] objects, int hwnd)
        {
            _api = api;
            HWND = hwnd;
            List<int> obj = new List<int>();
            List<int> tc = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                OBJECT obj1 = OBJECT.attach(_api, objects[i]);
                if (obj1 is ELARC || obj1 is TEXT2 || obj1 is HATCH)
                    tc.Add(objects[i]);
                else obj.Add(objects[i]);
            }
            if (tc.Count != 0)
            {
                // _eltextv holds three coordinates for each tc object, and every _tcMarker starts
                // at -1, meaning no marker yet.
                _tcObj = tc.ToArray(); _eltextv = new double[_tcObj.Length * 3]; _tcMarker = new int[_tcObj.Length];
                for (int i = 0; i < _tcObj.Length; i++)
                {
                    _tcMarker[i] = -1; OBJECT obj1 = OBJECT.attach(_api, _tcObj[i]);
                    if (obj1 is ELARC)
                    {
                        // The reference point is the arc's center, the text's coord, or the first
                        // three values of the hatch's PContNodes, copied into slot i*3.
                        ELARC arc1 = (ELARC)WIRE.attach(_api, _tcObj[i], WIRE.attach_info);
                        Vectmatr.vectCopy(_eltextv, arc1.center, i * 3);
                    }
                    else if (obj1 is TEXT2)
                    {
                        TEXT2 text1 = (TEXT2)WIRE.attach(_api, _tcObj[i], WIRE.attach_info); Vectmatr.vectCopy(_eltextv, text1.coord, i * 3);
                    }
                    else if (obj1 is HATCH)
                    {
                        HATCH h1 = (HATCH)WIRE.attach(_api, _tcObj[i], HATCH.attachBoundaryContours);
                        Vectmatr.vectCopy(_eltextv, h1.PContNodes, i * 3);
                    }
                }
            }
            // When every object was an arc, text or hatch, _objects is not assigned here.
            if (obj.Count > 0)
            { _objects = obj.ToArray(); }
        }

        /// <summary>
        /// Switching mode always returns to mode 0, so a half-drawn rectangle is dropped.
        /// </summary>
        public virtual void setSingleVertexSelect(bool single)
        {
            mode = 0;
            _single = single;
            setStatusString(single ? EditorsResource.ID_SEL_SING_VERT : EditorsResource.ID_SEL_MUL_VERT_FC);
        }
        public virtual bool getSingleVertexSelect()
        {
            return _single;
        }
        /// <summary>
        /// After the base call, ncv is taken from the length of the marker array and ncc from its
        /// non -1 entries; for example, tcMarker {5, -1, 9} gives ncc 2.
        /// </summary>
        public override void setMarkerID(int[] cobjs, int[] tcMarker)
        {
            base.setMarkerID(cobjs, tcMarker);
            if (cobjs != null) ncv = cobjs.Length; else ncv = 0;
            ncc = 0;
            if (tcMarker != null)
                for (int i = 0; i < tcMarker.Length; i++)
                    if (tcMarker[i] != -1) ncc++;
        }
        public override void onInit()
        {
            initEditor();
            bCAD.setTformIdentity();
            bCAD.setColor(1);
            setOnKeyboardAction(onKeybVertex);
            if (_single)
                setStatusString(EditorsResource.ID_SEL_SING_VERT);
            else
                setStatusString(EditorsResource.ID_SEL_MUL_VERT_FC);
            mode = 0;
            // Vertices are gathered only from objects for which chkObjectVertices returns 1, and
            // only when _cverts was not already supplied. Each object's array is appended at the
            // end, so 12 doubles followed by 6 give an 18-double _cverts, which is six vertices.
            if (!inited)
            {
                if (_objects != null && _objects.Length > 0 && _cverts == null)
                {
                    double[] verts = null;
                    double[] dest = null;
                    for (int i = 0; i < _objects.Length; i++)
                    {
                        if (bCAD.chkObjectVertices(_objects[i], EditorGUID.GUID) == 1)
                        {
                            verts = bCAD.getObjectVertices(_objects[i], EditorGUID.GUID);
                            if (_cverts == null)
                                _cverts = verts;
                            else
                            {
                                dest = new double[_cverts.Length + verts.Length];
                                for (int j = 0; j < _cverts.Length; j++)
                                    dest[j] = _cverts[j];
                                for (int j = _cverts.Length; j < _cverts.Length + verts.Length; j++)
                                    dest[j] = verts[j - _cverts.Length];
                                _cverts = dest;
                            }

                        }
                    }
                    // Creates one marker per gathered vertex and sets ncv to their count.
                    setSelectedVert();
                }
                // Each arc, text or hatch that passes chkObjectVertices is marked at its stored
                // reference point and counted in ncc.
                if (_tcObj != null)
                {
                    bCAD.setTformIdentity();
                    for (int i = 0; i < _tcObj.Length; i++)
                        if (bCAD.chkObjectVertices(_tcObj[i], EditorGUID.GUID) == 1)
                        {
                            double[] p1 = new double[3];
                            Vectmatr.vectCopy(p1, _eltextv, 0, i * 3);
                            _tcMarker[i] = EditorGUID.createMarker(p1);
                            ncc++;
                        }
                }
                inited = true;
            }
        }
        /// <summary>
        /// Rebuilds _cobjs from scratch with one marker for each triple of _cverts, in the same
        /// order, so index i of _cobjs belongs to vertex i. Markers already held in _cobjs are not
        /// deleted here, and a null _cverts leaves everything unchanged.
        /// </summary>
        public virtual void setSelectedVert()
        {
            if (_cverts != null)
            {
                bCAD.setTformIdentity();
                _cobjs = new int[_cverts.Length / 3];
                ncv = 0;
                while (ncv < _cverts.Length / 3)
                {
                    double[] p1 = new double[3];
                    p1[0] = _cverts[ncv * 3];
                    p1[1] = _cverts[ncv * 3 + 1];
                    p1[2] = _cverts[ncv * 3 + 2];
                    _cobjs[ncv] = EditorGUID.createMarker(p1);
                    ncv++;
                }
            }
        }
        private void selectBlockVert()
        {
            int id;
            bool canAdd = false;
            // Both corners and every tested point go through the view transform, and only x and y
            // are compared, so the rectangle selects through depth. Min and max make the order of
            // the two corners irrelevant.
            Tform trform = bCAD.getViewTform();
            bCAD.setTform(trform);
            double[] p1 = new double[3];
            double[] p2 = new double[3];
            trform.tformVector(p1, fPoint, false);
            trform.tformVector(p2, sPoint, false);
            double minx = Math.Min(p1[0], p2[0]);
            double miny = Math.Min(p1[1], p2[1]);
            double maxx = Math.Max(p1[0], p2[0]);
            double maxy = Math.Max(p1[1], p2[1]);
            double[] p = new double[3];
            double[] p0 = new double[3];
            var verticesDest = new List<double>();
            var markersDest = new List<int>();
            var verticesToChg = new List<double>();
            // First pass over the current selection. Points outside the rectangle are kept as they
            // are. Points inside are gathered in verticesToChg and either lose their marker (plain
            // pick) or are kept (Shift pick).
            if (_cverts != null && _cverts.Length > 0)
            {
                for (int i = 0; i < _cverts.Length / 3; i++)
                {
                    Vectmatr.vectCopy(p0, _cverts, 0, i * 3);
                    trform.tformVector(p, p0, false);
                    if (p[0] >= minx && p[0] <= maxx && p[1] >= miny && p[1] <= maxy)
                    {
                        if (deleteVert)
                            bCAD.deleteObject(_cobjs[i]);
                        else
                        {
                            markersDest.Add(_cobjs[i]);
                            verticesDest.AddRange(p0);
                        }
                        verticesToChg.AddRange(p0);
                    }
                    else
                    {
                        verticesDest.AddRange(p0);
                        markersDest.Add(_cobjs[i]);
                    }
                }
                // _cverts briefly holds only the inside points, with ncv as their count, so the
                // object pass below can tell which inside vertices were already selected. If none
                // were inside, ncv is 0 and every inside object vertex counts as new.
                if (verticesToChg.Count != 0)
                {
                    _cverts = verticesToChg.ToArray();
                    ncv = _cverts.Length / 3;
                }
                else
                    ncv = 0;
            }
            else
                ncv = 0;
            // Second pass, over object vertices; only MESH3 extension vertices and XPLINE body
            // points are read. An inside vertex that matches one of the previously selected inside
            // points within inEpsilon is skipped, and any other inside vertex gets a new marker.
            // As a result, a plain rectangle toggles the points it covers, while a Shift rectangle
            // keeps already selected points once and adds the new ones.
            if (_objects != null && _objects.Length > 0)
            {
                for (int i = 0; i < _objects.Length; i++)
                {
                    OBJECT tO = OBJECT.attach(_api, _objects[i]);
                    if (tO is MESH3)
                    {
                        MESH3 sm = MESH3.attach(_api, _objects[i], MESH3.attach_verts);
                        for (int j = 0; j < sm.Exts.Length; j++)
                            for (int k = 0; k < sm.Exts[j].vertices.Length / 3; k++)
                            {
                                Vectmatr.vectCopy(p0, sm.Exts[j].vertices, 0, k * 3);
                                trform.tformVector(p, p0, false);
                                if (p[0] >= minx && p[0] <= maxx && p[1] >= miny && p[1] <= maxy)
                                    if (ncv > 0)
                                    {
                                        for (int jj = 0; jj < ncv; jj++)
                                            if (Vectmatr.inEpsilon(_cverts, p0, jj * 3))
                                            {
                                                // Setting canAdd to true here means a match was
                                                // found, so the vertex is not added again. It is
                                                // reset after each vertex.
                                                canAdd = true; break;
                                            }
                                        if (!canAdd)
                                        {
                                            verticesDest.AddRange(p0);
                                            id = EditorGUID.createMarker(p0);
                                            markersDest.Add(id);
                                        }
                                        canAdd = false;
                                    }
                                    else
                                    {
                                        verticesDest.AddRange(p0);
                                        id = EditorGUID.createMarker(p0);
                                        markersDest.Add(id);
                                    }
                            }
                    }
                    else if (tO is XPLINE)
                    {
                        XPLINE xp = (XPLINE)WIRE.attach(_api, _objects[i], XPLINE.attach_body);
                        for (int k = 0; k < xp.body.Length / 3; k++)
                        {
                            p0[0] = xp.body[k * 3];
                            p0[1] = xp.body[k * 3 + 1];
                            p0[2] = xp.body[k * 3 + 2];
                            trform.tformVector(p, p0, false);
                            if (p[0] >= minx && p[0] <= maxx && p[1] >= miny && p[1] <= maxy)
                                if (ncv > 0)
                                {
                                    for (int jj = 0; jj < ncv; jj++)
                                        if (Vectmatr.inEpsilon(_cverts, p0, jj * 3))
                                        {
                                            canAdd = true; break;
                                        }
                                    if (!canAdd)
                                    {
                                        verticesDest.AddRange(p0);
                                        id = EditorGUID.createMarker(p0);
                                        markersDest.Add(id);
                                    }
                                    canAdd = false;
                                }
                                else
                                {
                                    verticesDest.AddRange(p0);
                                    id = EditorGUID.createMarker(p0);
                                    markersDest.Add(id);
                                }
                        }
                    }
                }
                // The kept and newly added points replace the selection. If none are left, both
                // arrays become null and ncv becomes 0.
                if (verticesDest.Count > 0)
                {
                    _cverts = verticesDest.ToArray();
                    _cobjs = markersDest.ToArray();
                    ncv = _cverts.Length / 3;
                }
                else
                {
                    _cverts = null; _cobjs = null; ncv = 0;
                }
            }
            // Arc, text and hatch points inside the rectangle toggle. An unmarked one gets a
            // marker, and a marked one loses it, except during a Shift pick.
            if (_tcObj != null && _tcObj.Length > 0)
            {
                for (int i = 0; i < _tcObj.Length; i++)
                {
                    Vectmatr.vectCopy(p0, _eltextv, 0, i * 3);
                    trform.tformVector(p, p0, false);
                    if (p[0] >= minx && p[0] <= maxx && p[1] >= miny && p[1] <= maxy)
                        if (_tcMarker[i] != -1)
                        {
                            if (deleteVert)
                            {
                                bCAD.deleteObject(_tcMarker[i]); _tcMarker[i] = -1; ncc--;
                            }
                        }
                        else
                        {
                            _tcMarker[i] = EditorGUID.createMarker(p0); ncc++;
                        }
                }
            }
        }
        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            Tform trform = bCAD.getScreenTform();
            // aw is the search area divided by the first dir component of the screen transform. It
            // is passed as the tolerance when hitting a selected vertex, while the arc, text and
            // hatch test uses inEpsilon without it.
            double aw = bCAD.searchArea() / trform.dir[0];
            if (_single)
            {
                int j;
                bool vertAdded = false;
                // Arc, text and hatch points are tested first. A hit toggles that point's marker
                // and ends the click without touching the vertex list.
                for (j = 0; _eltextv != null && j < _eltextv.Length / 3; j++)
                {
                    if (Vectmatr.inEpsilon(_eltextv, world, j * 3))
                    {
                        if (_tcMarker[j] != -1)
                        {
                            bCAD.deleteObject(_tcMarker[j]); _tcMarker[j] = -1; ncc--;
                        }
                        else
                        {
                            _tcMarker[j] = EditorGUID.createMarker(world); ncc++;
                        }
                        return;
                    }
                }
                // Clicking an already selected vertex removes it: its marker is deleted and the
                // later entries move down one slot. The array lengths stay the same, so they may
                // exceed ncv afterwards. vertAdded only records that such a hit happened.
                for (j = 0; j < ncv; j++)
                {
                    if (Vectmatr.inEpsilon(_cverts, world, j * 3, aw))
                    {
                        bCAD.deleteObject(_cobjs[j]);
                        for (int i = j; i < ncv - 1; i++)
                        {
                            Vectmatr.vectCopy(_cverts, _cverts, i * 3, (i + 1) * 3);
                            _cobjs[i] = _cobjs[i + 1];
                        }
                        ncv--;
                        vertAdded = true;
                        break;
                    }
                }
                // Otherwise the clicked point is appended, and the arrays grow only when they are
                // too short. For example, ncv 3 with length 3 becomes 4: new arrays of 4 ids and
                // 12 doubles take the first 3 entries, and slot 3 gets the new marker and point.
                // With _cobjs null, ncv becomes 1 and the copy loop does not run.
                if (!vertAdded)
                {
                    ncv++;
                    if (_cobjs == null || _cobjs.Length < ncv)
                    {
                        int[] scobjs1 = new int[ncv];
                        double[] scverts1 = new double[ncv * 3];
                        for (int i = 0; i < ncv - 1; i++)
                        {
                            scobjs1[i] = _cobjs[i];
                            Vectmatr.vectCopy(scverts1, _cverts, i * 3, i * 3);
                        }
                        _cobjs = scobjs1;
                        _cverts = scverts1;
                    }
                    _cobjs[ncv - 1] = EditorGUID.createMarker(world);
                    Vectmatr.vectCopy(_cverts, world, (ncv - 1) * 3);
                }
            }
            else
                if (mode == 0)
                {
                    // The first click of a rectangle stores its corner and moves to mode 1.
                    applyObjectSnap(nFlags, world);
                    Vectmatr.vectCopy(fPoint, world);
                    setStatusString(EditorsResource.ID_SEL_MUL_VERT_AC);
                    mode = 1;
                }
                else if (mode == 1)
                {
                    // On the second click, Shift in nFlags switches to keep mode for this pick
                    // only. The selection is bracketed by posting 1026 to the window with 1 and
                    // then with 0, and afterwards deleteVert and mode are reset.
                    applyObjectSnap(nFlags, world);
                    Vectmatr.vectCopy(sPoint, world);
                    if ((SHIFT_FLAG & nFlags) > 0)
                        deleteVert = false;
                    postMessage(HWND, 1026, 1);
                    selectBlockVert();
                    postMessage(HWND, 1026, 0);
                    deleteVert = true;
                    setStatusString(EditorsResource.ID_SEL_MUL_VERT_FC);
                    mode = 0;
                }
        }
        public override void onRButtonDw(int nFlags, double[] world)
        {
            // A right click cancels with result 2, which onCancel forwards to the window.
            bCAD.fetchEditor();
            onCancel(2);
        }
        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            if (!_single)
                drawCross(x, y, false);
            // While the rectangle is open, the editor view draws it axis-aligned on screen between
            // the projected first corner and the cursor. It also stores the four corners back in
            // world space, mapping the cursor back through the screen and view transforms with the
            // flag set to true. Other views project those stored corners through their own
            // transforms and draw a quadrilateral, so the same rectangle appears there.
            if (mode == 1)
            {
                Tform trform = bCAD.getViewTform();
                Tform strform = bCAD.getScreenTform();
                if (isEditorView())
                {
                    trform.tformVector(p0, fPoint, false);
                    p2[0] = x; p2[1] = y; p2[2] = 0;
                    strform.tformVector(p2, p2, true);
                    p1[0] = p2[0];
                    p1[1] = p0[1];
                    p1[2] = p2[2];
                    p3[0] = p0[0];
                    p3[1] = p2[1];
                    p3[2] = p0[2];
                    trform.tformVector(p0, p0, true);
                    trform.tformVector(p1, p1, true);
                    trform.tformVector(p2, p2, true);
                    trform.tformVector(p3, p3, true);
                    double[] p = new double[3];
                    trform.tformVector(p, fPoint, false);
                    strform.tformVector(p, p, false);
                    drawLine((int)p[0], (int)p[1], x, (int)p[1]);
                    drawLine(x, (int)p[1], x, y);
                    drawLine(x, y, (int)p[0], y);
                    drawLine((int)p[0], y, (int)p[0], (int)p[1]);
                }
                else
                {
                    double[] pA = new double[3];
                    double[] pB = new double[3];
                    double[] pC = new double[3];
                    double[] pD = new double[3];
                    trform.tformVector(pA, p0, false);
                    trform.tformVector(pB, p1, false);
                    trform.tformVector(pC, p2, false);
                    trform.tformVector(pD, p3, false);
                    strform.tformVector(pA, pA, false);
                    strform.tformVector(pB, pB, false);
                    strform.tformVector(pC, pC, false);
                    strform.tformVector(pD, pD, false);
                    drawLine((int)pA[0], (int)pA[1], (int)pB[0], (int)pB[1]);
                    drawLine((int)pB[0], (int)pB[1], (int)pC[0], (int)pC[1]);
                    drawLine((int)pC[0], (int)pC[1], (int)pD[0], (int)pD[1]);
                    drawLine((int)pD[0], (int)pD[1], (int)pA[0], (int)pA[1]);
                }
            }
        }
        public override void onOk()
        {
            // onOk and onCancel both post 1025 to the window before the base call, with 0 for OK
            // and with the result code for cancel.
            postMessage(HWND, 1025, 0);
            base.onOk();
        }
        public override void onCancel(int res)
        {
            postMessage(HWND, 1025, res);
            base.onCancel(res);
        }
        public override void onExit(int res)
        {
            bCAD.fetchEditor();
            // b is true when any vertex or any arc, text or hatch point is still selected. The
            // window then gets 0, or 1 when the selection is empty, and mode 2 is set before the
            // base exit.
            bool b = !((ncv == 0) && (ncc == 0));
            postMessage(HWND, 1027, b ? 0 : 1);
            mode = 2;
            base.onExit(res);
        }
    }

    /// <summary>
    /// Shows given points as markers. onInit creates markers for _vert into c_vert and for _vert1
    /// paired with _obj into c_tc, and onExit leaves with exit(0).
    /// </summary>
    public class SelEditor : Editor
    {
        double[] _vert;
        double[] _vert1;
        int[] _obj;
        internal int[] c_vert;
        internal int[] c_tc;

        public SelEditor(double[] vert, double[] vert1, int[] obj)
        {
            _vert = vert;
            _vert1 = vert1;
            _obj = obj;
        }
        public override void onInit()
        {
            if (_vert != null)
                c_vert = EditorGUID.createMarkers(_vert);
            if (_vert1 != null)
                c_tc = EditorGUID.createMarkers(_vert1, _obj);
        }
        internal virtual void onExit()
        {
            exit(0);
        }
    }

}
