/*
 * Builds a contour of Cubic sections from mouse clicks. The knots and sections live in static
 * lists on Knot and CSection, which are reset from repr in the constructor and again after each
 * contour. A mouse move drags a floating tail knot, a left click fixes it, and a click on the
 * first knot closes the contour. Right click, Esc or OK saves through keeper and resets the lists.
 * drawCursor draws the trailing toRedrawNum sections as line segments.
 */
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.CompositeContour
{
    public class ContourCreateEditor : Editor
    {
        public class ModeValue
        {
            public const int G2 = 0;
            public const int LIKE_COREL = 1;
            public const int COMPLEX_CONTOUR = 2;
            /// <summary>
            /// Accepts only 0, 1 and 2, the three constants above.
            /// </summary>
            public static bool valid(int value)
            {
                if (value < 0 || value > 2)
                    return false;
                return true;
            }
        };

        protected internal Serializer keeper = null;
        internal Internal repr = null;
        protected internal bool bToDrawKnots = false;
        /// <summary>
        /// This is the number of trailing sections that rebuildContour recomputes and the drawing
        /// helpers redraw.
        /// </summary>
        protected internal int redrawPortion = 5;
        protected internal bool bIsRunning = true;
        protected internal bool bReadyToClose = false;
        /// <summary>
        /// True when the tail knot was placed by a click. False when the tail is a floating knot
        /// that follows the mouse.
        /// </summary>
        protected internal bool bLastKnotFixed = true;
        /// <summary>
        /// This is the number of trailing sections that drawCursor draws. Zero means it draws only
        /// the cross.
        /// </summary>
        protected internal int toRedrawNum = 0;

        private ContourForm _form;
        protected internal int mode = ModeValue.G2;
        private double[] pointOne = new double[3];
        private double[] pointTwo = new double[3];

        internal ContourCreateEditor(bCAD api, ContourForm form, Internal represent,
                            int mode, bool bToDrawKnots)
            : base(api)
        {
            _form = form;
            this.mode = mode;
            this.bToDrawKnots = bToDrawKnots;
            repr = represent;

            CSection.staticInit(represent);
            Knot.staticInit(represent);
            keeper = new Serializer(represent);

            bCAD.setTformIdentity();
        }

        public override void onInit()
        {
            setOnKeyboardAction(Editor.onKeybVertex);
        }

        public override void onMouseMove(int nFlags, double[] world)
        {
            // Nothing happens until a first click has created a knot.
            if (Knot.knotsNum == 0)
                return;
            // The first move after a click appends a new floating knot. Later moves only
            // reposition it and re-smooth the contour.
            if (bLastKnotFixed)
            {
                bLastKnotFixed = false;
                increaseContour(world);
            }
            else
            {
                Knot.lstTail.setCoords(world);
                Cubic.reSmoothContour((mode == ModeValue.LIKE_COREL), (Cubic)CSection.lstHead);
            }
            toRedrawNum = redrawPortion;
            rebuildContour();

            // A closing snap is offered only after more than three knots and only while knots are
            // drawn. The head knot is matched by picking the mesh objects under the cursor.
            if (Knot.knotsNum > 3 && bToDrawKnots)
            {
                int[] objects = bCAD.getObject(world, bCAD.pickMesh, true);
                if (objects != null)
                    for (int i = 0; i < objects.Length; i++)
                        if (Knot.lstHead.hasSameImage(objects[i]))
                        {
                            bReadyToClose = true;
                            Knot.lstHead.Erase();
                            Knot.lstHead.DrawAlternate();
                            return;
                        }
                // The cursor has left the head knot, so the head's normal look is restored.
                if (bReadyToClose)
                {
                    bReadyToClose = false;
                    Knot.lstHead.Erase();
                    Knot.lstHead.Draw();
                }
            }
        }

        public virtual void onExit(int res)
        {
            bIsRunning = false;
            base.exit(res);
        }

        public override void  OnCancel()
        {
            // The pending contour is finished and saved the same way as OK before the editor exits
            // with EXIT_CANCEL.
            OnOK();
            onExit(EXIT_CANCEL);
        }

        public override void OnOK()
        {
            Knot.EraseAllKnots();
            // The contour is saved only when more than two knots exist. For example, two clicks
            // plus a floating knot give three knots. The floating one is dropped, and a two-knot
            // contour with one section is saved.
            if (Knot.knotsNum > 2 && (Knot.knotsNum != 2 || bLastKnotFixed))
            {
				if (!bLastKnotFixed)
					decreaseContour();
				rebuildContour();

				CSection.EraseFullContourInParts();
				keeper.setData(CSection.DrawFullContour());

				bCAD.fixState(bCADState.None);
			}
            // The static lists and flags are reset whether or not anything was saved, which
            // readies the editor for a new contour.
            repr.Init(repr.scale);
            CSection.staticInit(repr);
            Knot.staticInit(repr);
            bLastKnotFixed = true;
            bReadyToClose = false;
            toRedrawNum = 0;
        }

        protected internal void OnRestartEditor()
        {
            _form.OnRestartEditor();
        }

        public override void onRButtonDw(int nFlags, double[] world)
        {
            // The current contour is committed, and then the form is asked to restart the editor.
            OnOK();
            OnRestartEditor();
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.applyObjectSnap(nFlags, world);

            // While a closing snap is armed, the click lands exactly on the first knot's
            // coordinates instead of the snapped point.
            if (bReadyToClose)
                world = Knot.lstHead.getCoords();
            if (bLastKnotFixed)
                increaseContour(world);
            else
            {
                Knot.lstTail.setCoords(world);
                Cubic.reSmoothContour((mode == ModeValue.LIKE_COREL), (Cubic)CSection.lstHead);
            }
            if (bToDrawKnots)
            {
				Knot.lstTail.Draw();
			}
            if (Knot.knotsNum > 1)
            {
                rebuildContour();
                // The last section is left for drawCursor, and the ones before it are drawn here.
                toRedrawNum = redrawPortion - 1;
                CSection.drawSingleBeforeLastSections(redrawPortion);
            }
            bLastKnotFixed = true;
            // To close the contour, the duplicate tail knot is hidden and the end tangents are
            // aligned. The head section is rebuilt, the contour is flagged closed and then saved.
            if (bReadyToClose)
            {
                Knot.lstTail.Erase();
                Cubic.LineUpExtremalTVectors();
                CSection.lstHead.Build();
                Knot.bClosed = true;
                OnOK();
            }
        }

        public override void onChar(char nChar)
        {
            if (nChar == 27)
            {
                OnOK();
                return;
            }
            // Backspace with a floating tail removes that knot. Because bLastKnotFixed stays
            // false, the previous knot becomes the one that follows the mouse. When only one knot
            // would remain, it is deleted too.
            if (nChar == 8 && Knot.knotsNum != 0)
            {
                if (!bLastKnotFixed)
                {
                    CSection.eraseSingleBeforeLastSections(redrawPortion);
                    decreaseContour();
                    Knot.lstTail.Erase();
                    if (Knot.knotsNum == 1)
                    {
                        Knot.lstTail.delete();
                        bLastKnotFixed = true;
                    }
                }
                else
                {
                    // With a fixed tail, that knot, its drawing and its section are removed, and
                    // the new tail stays fixed.
                    Knot.lstTail.Erase();
                    CSection.eraseSingleBeforeLastSections(redrawPortion - 1);
                    decreaseContour();
                }
                if (Knot.knotsNum > 1)
                    rebuildContour();
                toRedrawNum = redrawPortion - 1;

                // Any armed closing snap is cancelled, because the knot count may have fallen
                // below the threshold.
                if (bReadyToClose)
                {
                    bReadyToClose = false;
                    Knot.lstHead.Erase();
                    Knot.lstHead.Draw();
                }
            }
        }

        //RECONSTRUCTION FUNCTIONS

        protected internal virtual void decreaseContour()
        {
            // The tail knot is removed first, and then its section if any exist. Re-smoothing runs
            // only while sections remain.
            Knot.deleteTail();
            if (CSection.lstTail == null)
                return;
            CSection.lstTail.delete();
            if (CSection.lstTail == null)
                return;
            Cubic.reSmoothContour((mode == ModeValue.LIKE_COREL), (Cubic)CSection.lstHead);
        }

        protected internal virtual void increaseContour(double[] world)
        {
            // last is taken before new Knot() because the new knot becomes the tail.
            Knot last = Knot.lstTail;
            Knot cur = new Knot();
            cur.defaultInit(world);

            if (Knot.knotsNum > 1)
            {
                CSection cs = null;
                // All three modes build the same Cubic section. The mode only affects the first
                // argument given to reSmoothContour elsewhere.
                switch (mode)
                {
                    case ModeValue.G2:
                        cs = new Cubic(last, cur);
                        break;
                    case ModeValue.LIKE_COREL:
                        cs = new Cubic(last, cur);
                        break;
                    case ModeValue.COMPLEX_CONTOUR:
                        cs = new Cubic(last, cur);
                        break;
                }
                
                cs.defaultInit();
                cs.resetInternalData();
                Cubic.reSmoothContour(false, (Cubic)CSection.lstHead);
            }
        }

        protected internal virtual void rebuildContour()
        {
            // Without any section there is nothing to rebuild.
            if (CSection.lstTail == null)
                return;
            CSection.rebuildLastSections(redrawPortion, (Cubic)CSection.lstHead);
        }

        //MODE CHANGING DURING CURVE CREATING
        protected internal virtual void EraseKnots()
        {
            Knot.EraseAllKnots();
        }

        protected internal virtual void DrawKnots()
        {
            Knot.DrawAllKnots(bLastKnotFixed);
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCross(x, y, true);

            if (toRedrawNum == 0)
                return;
                // Each pass reads two xyz points, at offsets i and i+3 in shape[0], and joins them
                // with a line, stepping by 6. With effShapeSize 12, it draws point 0 to point 1
                // and point 2 to point 3.
                for (CSection cs = Cubic.GetStartSectionOfLast(toRedrawNum); cs != null; cs = cs.next)
                    for (int i = 0; i < cs.effShapeSize - 3; i += 6)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            pointOne[k] = cs.shape[0][i + k];
                            pointTwo[k] = cs.shape[0][i + 3 + k];
                        }
                        drawLine(pointOne, pointTwo);
                    }
        }

        public virtual void setDrawKnots(bool toDrawKnots)
        {
            // The knots are shown or hidden at once, not on the next redraw.
            bToDrawKnots = toDrawKnots;
            if (bToDrawKnots)
                DrawKnots();
            else
                EraseKnots();
        }

        public virtual bool bRunning()
        {
            return bIsRunning;
        }
    }
}
