/*
 * Interactive editor that draws tangent lines from a picked point to an elliptical arc, then lets
 * the user choose which of them to keep. onInit brings the arc into a local frame through _tf and
 * models it as an ellipse centred at the origin. While in rqPoint, tangent recomputes the touching
 * points on every mouse move, and a click creates lines to them and switches to rqLine. In rqLine,
 * clicks move lines between tangobj and resObjs, restyling and marking them. The editor ends with
 * onOk once tangobj is empty.
 */
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using drarebex.util.editor;
using drarebex.util;

namespace CyteRel.Plugins.Standard.Tangent
{
    public class LinesTangElArc : TEditor
    {
        int[] _obj;
        double[] bp = new double[3];
        double[] ep;
        ELARC m_editObj;
        internal PVector pntA = new PVector();
        /// <summary>
        /// Tangent points in the ellipse's local frame; tangent keeps the ones lying on the arc at
        /// the front of this array.
        /// </summary>
        internal PVector[] pnt = new PVector[2];
        internal PEllipse ell;
        /// <summary>
        /// Starts as undef, the enum default, and onInit moves it to rqPoint only when an object id
        /// is present. drawCursor and onLButtonDw act only in rqPoint and rqLine.
        /// </summary>
        State _state;

        enum State
        {
            undef,
            rqPoint,
            rqLine
        }

        public LinesTangElArc(bCADEditor api, int obj)
            : base(api)
        {
            ExitOnPointed = false;
            pnt[0] = new PVector();
            pnt[1] = new PVector();
            _obj = new int[] { obj };
        }

        public override void onInit()
        {
            base.onInit();
            tangobj.Clear();
            if (_obj != null && _obj.Length > 0)
            {
                m_editObj = (ELARC)WIRE.attach(ctxt, _obj[0], ELARC.ela_complete);
                initTform(m_editObj);
                bCAD.setTform(_tf);
                // Both axis vectors are moved into the local frame, and only X_axis[0] and
                // Y_axis[1] feed the ellipse. It is therefore built with its axes on the local x
                // and y axes and no rotation.
                _tf.tformVector(m_editObj.X_axis, m_editObj.X_axis, false);
                _tf.tformVector(m_editObj.Y_axis, m_editObj.Y_axis, false);
                ell = new PEllipse(0, 0, m_editObj.X_axis[0], m_editObj.Y_axis[1], 0.0);
                bCAD.objectMark(_obj);
                canWork = true;
                _state = State.rqPoint;
                setStatusString(Strings.ID_SET_BASE_P);
            }
        }
        bool isELARCpoint(double x, double y)
        {
            return isPointOnArc(m_editObj, new double[] { x, y, 0 });
        }
        /// <summary>
        /// Converts world in place into the local frame, so callers get their array back changed.
        /// On-arc tangent points are packed to the front of pnt and counted. If pnt[0] is off the
        /// arc, pnt[1] moves into its place and the count becomes 1, or 0 if that one is off too.
        /// If only pnt[1] is off, the count becomes 1.
        /// </summary>
        int tangent(double[] world)
        {
            _tf.tformVector(world, world, false);
            pntA.ReInit(world[0], world[1]);
            int l = PGeometry.TangentLine(pntA, ell, pnt);
            if (l > 0)
            {
                if (!isELARCpoint(pnt[0].xarg, pnt[0].yarg))
                {
                    pnt[0].ReInit(pnt[1]);
                    l = 1;
                    if (!isELARCpoint(pnt[0].xarg, pnt[0].yarg)) l = 0;
                }
                else if (!isELARCpoint(pnt[1].xarg, pnt[1].yarg)) l = 1;
            }
            return l;
        }

        public override void onMouseMove(int nFlags, double[] world)
        {
            base.onMouseMove(nFlags, world);
            if (_state == State.rqPoint)
                tangent(base.PointSnapped.ToTriplet());
        }


        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);
            switch (_state)
            {
                case State.rqPoint:
                    {
                        // The current colour, line scale, pattern and width are saved so they can be
                        // restored after the lines are created.
                        int cc = bCAD.setColor(markerObj.color);
                        double tt = bCAD.setLineScale(markerObj.lpatt_scale);
                        string lp = bCAD.getLinePattern();
                        bCAD.setLinePattern(markerObj.linepatt);
                        double w1 = bCAD.setLineWidth(markerObj.line_width);
                        ep = base.PointSnapped.ToTriplet();
                        int rr = tangent(ep);
                        if (rr == 0)
                        {
                            onCancel();
                            return;
                        }
                        // tangent left ep in the local frame, so its z is zeroed to lie in the
                        // arc's plane. ep then goes back through _tf and through the view
                        // transform, the same chain each tangent point follows before createLine.
                        ep[2] = 0;
                        _tf.tformVector(ep, ep, true);
                        Tform vt = bCAD.getViewTform();
                        vt.tformVector(ep, ep, false);
                        for (int rrr = 0; rrr < rr; rrr++)
                        {
                            bp[0] = pnt[rrr].xarg;
                            bp[1] = pnt[rrr].yarg;
                            bp[2] = 0;
                            _tf.tformVector(bp, bp, true);
                            vt.tformVector(bp, bp, false);
                            int l1 = bCAD.createLine(ep, bp);
                            // Only positive ids from createLine are kept as candidates in tangobj.
                            if (l1 > 0) tangobj.Add(l1);
                        }
                        bCAD.setColor((int)cc);
                        bCAD.setLineScale(tt);
                        bCAD.setLinePattern(lp);
                        bCAD.setLineWidth(w1);
                        setStatusString(Strings.ID_SEL_T_OBJ);
                        _state = State.rqLine;
                        break;
                    }
                case State.rqLine:
                    {
                        int[] _io = bCAD.getObject(world, bCAD.pickXpline, false);
                        if (_io == null) return;
                        // With Ctrl held, a picked line already in resObjs gets the marker style
                        // back, is unmarked and returns to tangobj. Without Ctrl, a picked
                        // candidate from tangobj takes the stored style, is marked and moves to
                        // resObjs.
                        if ((nFlags & (int)option.CNTRL_KEY) > 0)
                        {
                            for (int i = 0; i < _io.Length; i++)
                            {
                                for (int j = 0; j < resObjs.Count; j++)
                                {
                                    if (resObjs[j] == _io[i])
                                    {
                                        WIRE m_editObjItem = (WIRE)WIRE.attach(ctxt, resObjs[j], WIRE.attach_info);
                                        m_editObjItem.line_width = markerObj.line_width;
                                        m_editObjItem.linepatt = markerObj.linepatt;
                                        m_editObjItem.color = markerObj.color;
                                        m_editObjItem.lpatt_scale = markerObj.lpatt_scale;
                                        m_editObjItem.apply(ctxt);
                                        bCAD.objectUnMark(resObjs[j]);
                                        tangobj.Add(resObjs[j]);
                                        // Breaking right after RemoveAt keeps the loop from
                                        // stepping over the entry that shifted into slot j; each
                                        // picked id matches at most one entry.
                                        resObjs.RemoveAt(j);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < _io.Length; i++)
                            {
                                for (int j = 0; j < tangobj.Count; j++)
                                {
                                    if (tangobj[j] == _io[i])
                                    {
                                        WIRE m_editObjItem = (WIRE)WIRE.attach(ctxt, tangobj[j], WIRE.attach_info);
                                        m_editObjItem.line_width = storeObj.line_width;
                                        m_editObjItem.linepatt = storeObj.linepatt;
                                        m_editObjItem.color = storeObj.color;
                                        m_editObjItem.lpatt_scale = storeObj.lpatt_scale;
                                        m_editObjItem.apply(ctxt);
                                        bCAD.objectMark(tangobj[j]);
                                        resObjs.Add(tangobj[j]);
                                        tangobj.RemoveAt(j);
                                        // Once every candidate has been moved to resObjs, the
                                        // editor finishes by itself.
                                        if (tangobj.Count == 0)
                                        {
                                            onOk();
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
        }
        public override void drawCursor(int x, int y)
        {
            switch (_state)
            {
                case State.rqLine:
                    base.drawMarker(x, y);
                    drawCross(x, y, SearchArea + SearchArea);
                    break;
                case State.rqPoint:
                    base.drawCursor(x, y);
                    int xs = PointSnappedScrX;
                    int ys = PointSnappedScrY;
                    Tform vt = bCAD.getViewTform();
                    Tform st = bCAD.getScreenTform();
                    // The cursor is carried back through screen and view into the local frame,
                    // flattened to z 0 and sent forward again. xs and ys thus mark its projection
                    // onto the arc's plane, replacing the snapped screen coordinates read above.
                    bp[0] = x;
                    bp[1] = y;
                    bp[2] = 0;
                    st.tformVector(bp, bp, true);
                    vt.tformVector(bp, bp, true);
                    _tf.tformVector(bp, bp, false);
                    bp[2] = 0;
                    _tf.tformVector(bp, bp, true);
                    vt.tformVector(bp, bp, false);
                    st.tformVector(bp, bp, false);
                    xs = (int)bp[0];
                    ys = (int)bp[1];
                    base.drawLine(xs, ys, x, y);
                    // Lines join that projection to both entries of pnt, as tangent last left them
                    // during onMouseMove.
                    for (int i = 0; i < pnt.Length; i++)
                    {
                        bp[0] = pnt[i].xarg;
                        bp[1] = pnt[i].yarg;
                        bp[2] = 0;
                        _tf.tformVector(bp, bp, true);
                        vt.tformVector(bp, bp, false);
                        st.tformVector(bp, bp, false);
                        base.drawLine((int)bp[0], (int)bp[1], xs, ys);
                    }
                    break;
            }
        }
    }
}
