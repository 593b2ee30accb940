/*
 * Models a composite contour as a chain of sections, each running from a backward Knot to a
 * forward Knot and kept in one static doubly linked list (lstHead, lstTail) counted by
 * sectionsNum. Subclasses compute points through the shared static Representation into shape[0] as
 * flat x,y,z triples. This base turns those points into editor objects through the static bCAD API
 * and records the returned ids for erasing and pick matching. staticInit must run first: it sets
 * scale, which divides every on-screen size, and empties the list. Serialization stores the count
 * and type ids and rebuilds sections by appending knots.
 */
using System;
using CyteRel.Core;
using CyteRel.bCAD4;
using CyteRel.Core.Parallelism;

namespace CyteRel.Plugins.Standard.CompositeContour
{
    #region CSections

    /* Responsabilites: CS
     */
    internal abstract class CSection : EditorElement
    {
        #region CSectionTypes class

        /// <summary>
        /// Integer type codes stored in typeID; they are also the values written by
        /// getSerializableData and switched on in resurrectWithData.
        /// </summary>
        public class CSectionType
        {
            public const int CUBIC = 0;
            public const int STRAIGHT_LINE = 1;
            public const int CIRCLE_ARC = 2;
            public const int CONIC = 3;

            public static int getDefault()
            {
                return CUBIC;
            }

            /// <summary>
            /// Accepts only the contiguous range CUBIC..CONIC, that is 0 to 3; any other value is
            /// rejected.
            /// </summary>
            public static bool valid(int value_Renamed)
            {
                if (value_Renamed < CSectionType.CUBIC || value_Renamed > CSectionType.CONIC)
                    return false;
                return true;
            }
        }

        #endregion

        #region Members

        private static CyteRel.bCAD4.bCAD _editor;

        // program independent

        protected internal static double scale = - 1;
        /// <summary>
        /// Shared by every section; staticInit sets it and calls its Init with the current scale,
        /// so it must have run before any section is built.
        /// </summary>
        protected internal static Internal Representation = null;

        /// <summary>
        /// Head and tail of the single list shared by all sections; both are null when it is empty,
        /// and every list method here keeps prev/next and these two in step.
        /// </summary>
        public static CSection lstHead = null;// static list of sections, Head and Tail
        public static CSection lstTail = null;
        /// <summary>
        /// Raised by the constructor and lowered by delete and replaceWith, so it counts
        /// constructed sections not yet taken out, whether or not they were placed in the list.
        /// </summary>
        protected internal static int sectionsNum = 0;  // real number of sections in contour

        private const int handleColor = 12;

        // program independent
        protected internal int typeID = - 1;

        /// <summary>
        /// Only level 0 is read here: shape[0][3k], [3k+1] and [3k+2] hold point k of the section's
        /// polyline.
        /// </summary>
        internal double[][] shape = new double[1][]; //shape[i][3*k+0] is x-coordinate of the point#k on the i level of Bezier algorithm (i=0...)

        /// <summary>
        /// Number of used doubles in shape[0], three per point; Draw, DrawFullContour and
        /// evaluateDividingRatio read only this many.
        /// </summary>
        public int effShapeSize; //effisiant size of the shape[i] arrays, because shapa[i] can be longer! 

        /// <summary>
        /// Editor object ids of the drawn handle line and its marker box; -1 means not currently
        /// drawn.
        /// </summary>
        protected internal int fwdHandleObj = - 1;
        protected internal int bwdHandleObj = - 1;
        protected internal int fwdHandlePointObj = - 1;
        protected internal int bwdHandlePointObj = - 1;

        /// <summary>
        /// Id of the polyline created by Draw, or -1 when the section is not on screen.
        /// </summary>
        private int idObj = - 1;

        private static int handleFwdPointColor = 0;
        private static int handlePointBwdColor = 13;
        /// <summary>
        /// Static scratch for the handle marker corners, shared by all sections and overwritten on
        /// each draw.
        /// </summary>
        private static double[] tmpFwdTVector = new double[3];
        private static double[] tmpBwdTVector = new double[3];

        /// <summary>
        /// Static scratch points used by evaluateDividingRatio; every call overwrites them.
        /// </summary>
        private static double[] A = new double[3];
        private static double[] C = new double[3];

        private const int anotherHandleColor = 0;

        protected internal const int activeSectionColor = 60;
        protected internal const int anotherSectionColor = 0;

        public CSection prev = null;
        public CSection next = null;

        protected internal Knot fwdKnot;//forward, to the next CS section 
        protected internal Knot bwdKnot;//backward, to the previous section

        /// <summary>
        /// Far ends of the handle lines drawn from fwdKnot and bwdKnot; the handle drawing methods
        /// read three coordinates from each.
        /// </summary>
        protected internal double[] fwdHandle;//end point of fwd Besier handle 
        protected internal double[] bwdHandle;//end point of backward Bezier handle

        #endregion

        #region Abstract members

        /// <summary>
        /// Subclasses fill shape and effShapeSize here; Draw and the contour methods rely on both.
        /// </summary>
        public abstract void Build();

        public abstract Knot InsertKnot(double[] world);

        public abstract int Degree();

        /// <summary>
        /// When false, every handle draw and erase method returns at once and replaceWith does not
        /// pass handle ids on.
        /// </summary>
        public abstract bool isHandled();

        public abstract void resetInternalData();

        public abstract void resetExternalData();

        public abstract void resetInternalFwdHandle();

        public abstract void resetInternalBwdHandle();

        public abstract void resetExternalFwdHandle();
        public abstract void resetExternalBwdHandle();

        // side effect: places handle
        public abstract bool canBwdKnotBeReplaced(double[] coords);
        // side effect: places handle
        public abstract bool canFwdKnotBeReplaced(double[] coords);
        public abstract void bwdKnotRePlaced(double[] coords); // side effect: Rebuilds the section
        public abstract void fwdKnotRePlaced(double[] coords); // side effect: Rebuilds the section

        public abstract void placeFwdHandle(double[] coords); // side effect: Rebuilds the section
        public abstract void placeBwdHandle(double[] coords); // side effect: Rebuilds the section

        public abstract double[] getFwdHandleCoords();
        public abstract double[] getBwdHandleCoords();

        public abstract double getFwdCurvatureR(); //Curvature radius (for arcs and conics)
        public abstract double getBwdCurvatureR(); //Curvature radius (for arcs and conics)

        #endregion

        #region Initialization

        /// <summary>
        /// Gives each shape level an empty array, so shape[0].Length can be read before the first
        /// Build.
        /// </summary>
        private void InitBlock()
        {
            for (int i = 0; i < this.shape.Length; i++)
            {
                this.shape[i] = new double[0];
            }
        }

        public static Internal GetRepr()
        {
            return Representation;
        }

        private static CyteRel.bCAD4.bCAD bCAD
        {
            get { return _editor; }
            set { _editor = value; }
        }

        /// <summary>
        /// Reads dir[0] of the screen transform as scale, hands it to the Representation, and
        /// forgets any previous list without deleting its sections.
        /// </summary>
        public static void staticInit(Internal intern_repr)
        {
            CyteRel.bCAD4.Tform tform = bCAD4.bCAD.getScreenTform();
            scale = tform.dir[0];

            Representation = intern_repr;
            Representation.Init(scale);

            sectionsNum = 0;
            lstHead = null;
            lstTail = null;
        }

        /// <summary>
        /// Links both knots back to this section and counts it, but does not put it in the list;
        /// the list position is set separately through defaultInit, placeInListLast or
        /// placeInListAfter.
        /// </summary>
        protected internal CSection(Knot bwdKnot, Knot fwdKnot)
        {
            InitBlock();

            this.bwdKnot = bwdKnot;
            this.fwdKnot = fwdKnot;

            fwdKnot.sectionBwd = this;
            bwdKnot.sectionFwd = this;

            sectionsNum++;
        }

        /// <summary>
        /// Appends this section after lstTail, or makes it the only element when the list is empty;
        /// the same steps as placeInListLast.
        /// </summary>
        public virtual void defaultInit()
        {
            // Put in the end

            if (lstHead == null)
            {
                // first one
                lstHead = this;
                lstHead.next = null; // redundant
                lstHead.prev = null; // redundant
                lstTail = this;
            }
            else
            {
                prev = lstTail;
                next = null;
                lstTail.next = this;
                lstTail = this;
            }
        }

        #endregion

        #region Getters/Setters

        public virtual int getTypeID()
        {
            return typeID;
        }

        public virtual Knot getBwdKnot()
        {
            return bwdKnot;
        }
        /// <summary>
        /// Also points the new knot back at this section; the knot it replaces keeps its own link
        /// to this section.
        /// </summary>
        public virtual void setBwdKnot(Knot bwdKnot)
        {
            this.bwdKnot = bwdKnot;
            bwdKnot.sectionFwd = this;
        }

        public virtual Knot getFwdKnot()
        {
            return fwdKnot;
        }
        public virtual void setFwdKnot(Knot fwdKnot)
        {
            this.fwdKnot = fwdKnot;
            fwdKnot.sectionBwd = this;
        }

        #endregion

        #region Drawing, erasing

        public virtual void DrawHandles()
        {
            DrawFwdHandle();
            DrawBwdHandle();
        }

        public virtual void EraseHandles()
        {
            EraseFwdHandle();
            EraseBwdHandle();
        }

        /// <summary>
        /// Draws a dashed line from fwdKnot to fwdHandle, then its marker box. Line scale and width
        /// are divided by scale so they look the same at any zoom, and every editor setting changed
        /// is restored afterwards so later drawing is unaffected.
        /// </summary>
        public virtual void DrawFwdHandle()
        {
            if (!isHandled())
                return;
            int PrevColor_LOC = bCAD4.bCAD.setColor(handleColor);
            double prevScale = bCAD4.bCAD.setLineScale((3.0 / scale));
            double prevWidth = bCAD4.bCAD.setLineWidth(0.25 / scale);
            // If the current colour already equals handleColor the handle would not stand out, so
            // anotherHandleColor is used instead.
            if (PrevColor_LOC == handleColor)
                bCAD4.bCAD.setColor(anotherHandleColor);
            bCAD4.bCAD.setLinePattern("Dashed");
            fwdHandleObj = bCAD4.bCAD.createLine(fwdKnot.getCoords(), fwdHandle);
            bCAD4.bCAD.setColor(PrevColor_LOC);
            bCAD4.bCAD.setLineScale(prevScale);
            bCAD4.bCAD.setLineWidth(prevWidth);
            bCAD4.bCAD.setLinePattern("Solid");
            DrawFwdHandlePoint();
        }

        /// <summary>
        /// Mirror of DrawFwdHandle for bwdKnot and bwdHandle.
        /// </summary>
        public virtual void DrawBwdHandle()
        {
            if (!isHandled())
                return;
            int PrevColor_LOC = bCAD4.bCAD.setColor(handleColor);
            double prevScale = bCAD4.bCAD.setLineScale((3.0 / scale));
            double prevWidth = bCAD4.bCAD.setLineWidth(0.25 / scale);
            if (PrevColor_LOC == handleColor)
                bCAD4.bCAD.setColor(anotherHandleColor);
            bCAD4.bCAD.setLinePattern("Dashed");
            bwdHandleObj = bCAD4.bCAD.createLine(bwdKnot.getCoords(), bwdHandle);
            bCAD4.bCAD.setColor(PrevColor_LOC);
            bCAD4.bCAD.setLineWidth(prevWidth);
            bCAD4.bCAD.setLineScale(prevScale);
            bCAD4.bCAD.setLinePattern("Solid");
            DrawBwdHandlePoint();
        }

        /// <summary>
        /// Marks the handle end with a box of side 3/scale whose corner is moved 2/scale back along
        /// each axis from fwdHandle; the box id is what tryToSelectFwdHandle matches against picks.
        /// </summary>
        private void DrawFwdHandlePoint()
        {
            int PrevColor_LOC = bCAD4.bCAD.setColor(handleFwdPointColor);
            for (int i = 0; i < 3; i++)
            {
                tmpFwdTVector[i] = fwdHandle[i] - 2.0 / scale; // tmpFwdTVector value are used as temporary values here, 
                                                               // but we do not use them anymore
            }
            fwdHandlePointObj = bCAD4.bCAD.createBox(tmpFwdTVector, 3.0 / scale, 3.0 / scale, 3.0 / scale, 2, 2, 2);
            bCAD4.bCAD.setColor(PrevColor_LOC);
        }

        /// <summary>
        /// Backward counterpart of DrawFwdHandlePoint, matched by tryToSelectBwdHandle.
        /// </summary>
        private void DrawBwdHandlePoint()
        {
            int PrevColor_LOC = bCAD4.bCAD.setColor(handlePointBwdColor);
            for (int i = 0; i < 3; i++)
            {
                tmpBwdTVector[i] = bwdHandle[i] - 2.0 / scale; // tmpBwdTVector value are used as temporary values here, 
                                                               // but we do not use them anymore
            }
            bwdHandlePointObj = bCAD4.bCAD.createBox(tmpBwdTVector, 3.0 / scale, 3.0 / scale, 3.0 / scale, 2, 2, 2);
            bCAD4.bCAD.setColor(PrevColor_LOC);
        }

        /// <summary>
        /// Deletes the handle line and box only if the line was drawn, then marks both as not
        /// drawn, so a second call deletes nothing.
        /// </summary>
        public virtual void EraseFwdHandle()
        {
            if (!isHandled())
                return;
            if (fwdHandleObj != - 1)
            {
                bCAD4.bCAD.deleteObject(fwdHandleObj);
                bCAD4.bCAD.deleteObject(fwdHandlePointObj);
            }
            fwdHandleObj = - 1;
            fwdHandlePointObj = - 1;
        }

        public virtual void EraseBwdHandle()
        {
            if (!isHandled())
                return;
            if (bwdHandleObj != - 1)
            {
                bCAD4.bCAD.deleteObject(bwdHandleObj);
                bCAD4.bCAD.deleteObject(bwdHandlePointObj);
            }
            bwdHandleObj = - 1;
            bwdHandlePointObj = - 1;
        }

        /// <summary>
        /// Unhooks the section from both knots and from the list, lowers sectionsNum and sets shape
        /// to null; drawn objects are not erased here.
        /// </summary>
        public virtual void delete()
        {
            shape = null;
            bwdKnot.sectionFwd = null;
            fwdKnot.sectionBwd = null;
            CSection.sectionsNum--;

            // Remove from the list
            if (this == lstHead)
            {
                // Removing the head promotes next; otherwise prev exists and is relinked past this
                // section. The tail case below mirrors this.
                lstHead = next;
            }
            else
            {
                prev.next = next;
            }

            if (this == lstTail)
            {
                lstTail = prev;
            }
            else
            {
                next.prev = prev;
            }
        }

        /// <summary>
        /// Puts newSection in this section's list slot, leaving the knots untouched. The new
        /// section's constructor already raised sectionsNum, so lowering it here leaves the count
        /// unchanged overall.
        /// </summary>
        public virtual void replaceWith(CSection newSection)
        {
            // Modify list structure
            newSection.prev = prev;
            newSection.next = next;

            if (prev != null)
            {
                prev.next = newSection;
            }
            else
            {
                lstHead = newSection;
            }

            if (next != null)
            {
                next.prev = newSection;
            }
            else
            {
                lstTail = newSection;
            }

            sectionsNum--; // We take one out of the list

            // Passing the drawn handle ids on lets a later erase on newSection remove the handles
            // that this section drew.
            if (this.isHandled() && newSection.isHandled())
            {
                // Just swap the ids
                newSection.fwdHandleObj = fwdHandleObj;
                newSection.bwdHandleObj = bwdHandleObj;
                newSection.fwdHandlePointObj = fwdHandlePointObj;
                newSection.bwdHandlePointObj = bwdHandlePointObj;
            }
        }

        protected internal virtual void placeInListLast()
        {
            if (lstHead == null)
            {
                // first one
                lstHead = this;
                lstHead.next = null; // redundant
                lstHead.prev = null; // redundant
                lstTail = this;
            }
            else
            {
                prev = lstTail;
                next = null;
                lstTail.next = this;
                lstTail = this;
            }
        }

        /// <summary> Places this after section </summary>
        public virtual void placeInListAfter(CSection section)
        {
            // A null section means insert at the front. Example: list A,B with null gives
            // this,A,B; with section B it gives A,B,this and this becomes the tail.
            if (section == null)
            {
                this.next = lstHead;
                if (lstHead != null)
                    lstHead.prev = this;
                lstHead = this;
                this.prev = null;
            }
            else
            {
                // add after
                if (section.next != null)
                {
                    section.next.prev = this;
                }
                this.next = section.next;
                section.next = this;
                this.prev = section;
            }

            // Also covers an empty list: a null section equals the null lstTail, so this becomes
            // both head and tail.
            if (section == lstTail)
            {
                lstTail = this;
            }
        }

        /// <summary>
        /// Draws in activeSectionColor, falling back to anotherSectionColor when that colour is
        /// already current so the active section differs from the rest, then restores the colour.
        /// </summary>
        public virtual void DrawActive()
        {
            int prevColor = bCAD4.bCAD.setColor(activeSectionColor);
            if (prevColor == activeSectionColor)
                bCAD4.bCAD.setColor(anotherSectionColor);
            Draw();
            bCAD4.bCAD.setColor(prevColor);
        }

        /// <summary>
        /// Builds the polyline from only the first effShapeSize doubles: shape[0] is used directly
        /// when its length matches, otherwise those values are copied into a new array. The
        /// returned id replaces idObj without deleting any polyline drawn earlier.
        /// </summary>
        public virtual void Draw()
        {
            double[] points;

            if (shape[0].Length != effShapeSize)
            {
                points = new double[effShapeSize];

                for (int i = 0; i < effShapeSize; i++)
                {
                    points[i] = shape[0][i];
                }
            }
            else
            {
                points = shape[0];
            }

            idObj = bCAD4.bCAD.createPLine(points);
        }

        public virtual void Erase()
        {
            if (idObj != - 1)
                bCAD4.bCAD.deleteObject(idObj);
            idObj = - 1;
        }

        public virtual bool isOwnImage(int obj)
        {
            return idObj == obj;
        }

        public virtual int type()
        {
            return typeID;
        }

        /// <summary>
        /// Distance from B to the line through A and C, as |AB| times the sine of angle A derived
        /// from its cosine. If B or C coincides with A, cosA stays 0 and the result is just |AB|.
        /// Example: A=(0,0,0), C=(1,0,0), B=(1,1,0) gives cosA=1/√2 and distance 1.
        /// </summary>
        private double evaluateDistBtoAC(double[] A, double[] B, double[] C)
        {
            double ret;
            double abs_AB = Math.Sqrt((B[0] - A[0]) * (B[0] - A[0]) + (B[1] - A[1]) * (B[1] - A[1]) + (B[2] - A[2]) * (B[2] - A[2]));
            double abs_AC = Math.Sqrt((A[0] - C[0]) * (A[0] - C[0]) + (A[1] - C[1]) * (A[1] - C[1]) + (A[2] - C[2]) * (A[2] - C[2]));
            double cosA = 0.0;
            if (abs_AB != 0.0 && abs_AC != 0.0)
                cosA = ((B[0] - A[0]) * (C[0] - A[0]) + (B[1] - A[1]) * (C[1] - A[1]) + (B[2] - A[2]) * (C[2] - A[2])) / (abs_AC * abs_AB);

            ret = Math.Sqrt(1.0 - cosA * cosA) * abs_AB;
            return ret;
        }

        // Evaluates a division ration for the given point!
        // Assumes that the knots of the section are the first and the last!
        // Gets World coordinates as the parameter
        protected internal virtual double evaluateDividingRatio(double[] world)
        {
            // First find the polyline point nearest to world, skipping the last point, and keep
            // its offset in shape[0].
            double minDist = 1e100;
            int minPointIndex = - 1;
            double dist;

            for (int j = 0; j < effShapeSize - 3; j += 3)
            {
                dist = Math.Sqrt((shape[0][j] - world[0]) * (shape[0][j] - world[0]) + (shape[0][j + 1] - world[1]) * (shape[0][j + 1] - world[1]) + (shape[0][j + 2] - world[2]) * (shape[0][j + 2] - world[2]));
                if (dist < minDist)
                {
                    minDist = dist;
                    minPointIndex = j;
                }
            }

            int followingIndex = - 1;
            double distFollowing = 1e100;
            // Perpendicular distance to the segment ending at the nearest point; skipped for the
            // first point, which leaves 1e100 so the segment after it wins.
            if (minPointIndex != 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    A[i] = shape[0][minPointIndex - 3 + i];
                    C[i] = shape[0][minPointIndex + i];
                }

                distFollowing = evaluateDistBtoAC(A, world, C);
            }

            double distPrevious = 1e100;
            // Perpendicular distance to the segment starting at the nearest point.
            if (minPointIndex != effShapeSize)
            {
                for (int i = 0; i < 3; i++)
                {
                    C[i] = shape[0][minPointIndex + 3 + i];
                    A[i] = shape[0][minPointIndex + i];
                }
                distPrevious = evaluateDistBtoAC(A, world, C);
            }

            // Whichever segment is closer decides which neighbour pairs with the nearest point.
            if (distFollowing < distPrevious)
            {
                followingIndex = minPointIndex - 3;
            }
            else
            {
                followingIndex = minPointIndex + 3;
            }

            // Each segment stands for an equal share of the range: dElement is one over the number
            // of segments.
            double dElement = 3.0 / (effShapeSize - 3);

            // Counts whole segments before the chosen one; the projection of world onto that
            // segment is added below as a fraction of its length. Example: effShapeSize 15 gives 4
            // segments and dElement 0.25; offset 6 paired with 9 gives 0.5, and a projection 40%
            // along adds 0.1, giving 0.6.
            double retRatio = dElement * (Math.Min(minPointIndex, followingIndex) / 3.0);

            for (int i = 0; i < 3; i++)
            {
                A[i] = shape[0][Math.Min(minPointIndex, followingIndex) + i];
                C[i] = shape[0][Math.Max(minPointIndex, followingIndex) + i];
            }

            double AB = Math.Sqrt((world[0] - A[0]) * (world[0] - A[0]) + (world[1] - A[1]) * (world[1] - A[1]) + (world[2] - A[2]) * (world[2] - A[2]));
            double AC = Math.Sqrt((A[0] - C[0]) * (A[0] - C[0]) + (A[1] - C[1]) * (A[1] - C[1]) + (A[2] - C[2]) * (A[2] - C[2]));
            double cosA = 0.0;
            if (AB != 0.0 && AC != 0.0)
                cosA = ((world[0] - A[0]) * (C[0] - A[0]) + (world[1] - A[1]) * (C[1] - A[1]) + (world[2] - A[2]) * (C[2] - A[2])) / (AC * AB);

            // A zero-length segment adds nothing, leaving the ratio at the segment's start.
            if (AC != 0)
            {
                retRatio = retRatio + AB * cosA / AC * dElement; //Proportion
            }

            return retRatio;
        }

        /// <summary>
        /// Asks the editor which mesh objects lie at world, then returns the forward knot of the
        /// first section, in pick order, whose forward marker box is among them; null when nothing
        /// matches.
        /// </summary>
        public static Knot tryToSelectFwdHandle(double[] world) // Static function for global identification that Handle was selected
        {
            int[] obj;
            obj = bCAD4.bCAD.getObject(world, bCAD4.bCAD.pickMesh, true);

            if (obj == null)
                return null;
            for (int i = 0; i < obj.Length; i++)
            {
                CSection tmpLstHead;
                for (tmpLstHead = lstHead; tmpLstHead != null; tmpLstHead = tmpLstHead.next)
                {
                    if (obj[i] == tmpLstHead.fwdHandlePointObj)
                        return tmpLstHead.fwdKnot;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as tryToSelectFwdHandle for backward marker boxes, returning that section's
        /// bwdKnot.
        /// </summary>
        public static Knot tryToSelectBwdHandle(double[] world) // Static function for global identification that Handle was selected
        {
            int[] obj;
            obj = bCAD4.bCAD.getObject(world, bCAD4.bCAD.pickMesh, true);

            if (obj == null)
                return null;
            for (int i = 0; i < obj.Length; i++)
            {
                CSection tmpLstHead;
                for (tmpLstHead = lstHead; tmpLstHead != null; tmpLstHead = tmpLstHead.next)
                {
                    if (obj[i] == tmpLstHead.bwdHandlePointObj)
                        return tmpLstHead.bwdKnot;
                }
            }
            return null;
        }

        /// <summary>
        /// Rotates the list so newHead comes first: the ends are joined into a ring and cut just
        /// before newHead. Example: A,B,C,D with newHead C becomes C,D,A,B. newHead must already be
        /// in a non-empty list.
        /// </summary>
        public static void reOrderSectionsSequence(CSection newHead)
        {
            lstHead.prev = lstTail;
            lstTail.next = lstHead;
            lstHead = newHead;
            lstTail = newHead.prev;
            lstHead.prev = null;
            lstTail.next = null;
        }

        public static void EraseFullContourInParts()
        {
            for (CSection cs = lstHead; cs != null; cs = cs.next)
                cs.Erase();
        }

        /// <summary>
        /// Draws the whole contour as one polyline and returns its id, or -1 when the list is
        /// empty. Each section contributes all points but its last, and the tail's last point
        /// closes the array. Example: sections of 12 and 9 doubles yield 9+6+3 = 18 doubles, six
        /// points.
        /// </summary>
        public static int DrawFullContour()
        {
            int fullLength = 0;
            int i = 0;

            if (lstHead == null)
                return - 1;

            for (CSection cs = lstHead; cs != null; cs = cs.next)
                fullLength += (cs.effShapeSize - 3);

            // Add last point
            double[] fullContour = new double[fullLength + 3];

            // Allocate in single step

            for (CSection cs = lstHead; cs != null; cs = cs.next)
            {
                // exclude last point from each, but the last one
                for (int j = 0; j < cs.effShapeSize - 3; j += 3)
                {
                    fullContour[i] = cs.shape[0][j]; fullContour[i + 1] = cs.shape[0][j + 1]; fullContour[i + 2] = cs.shape[0][j + 2];
                    i += 3;
                } // cs
            }

            fullContour[i] = lstTail.shape[0][lstTail.effShapeSize - 3];
            fullContour[i + 1] = lstTail.shape[0][lstTail.effShapeSize - 2];
            fullContour[i + 2] = lstTail.shape[0][lstTail.effShapeSize - 1];

            return bCAD4.bCAD.createPLine(fullContour);
        }

        public static void DrawFullContourInParts()
        {
            for (CSection cs = lstHead; cs != null; cs = cs.next)
                cs.Draw();
        }

        /// <summary>
        /// Picks every object at world and returns the first section, in pick order, that claims
        /// one through isOwnImage, so subclass overrides that add their own objects are honoured.
        /// </summary>
        public static CSection tryToSelectCSection(double[] world) // Static function for global identification that Section was selected
        {
            int[] obj;
            obj = bCAD4.bCAD.getObject(world, bCAD4.bCAD.pickAll, true);

            if (obj == null)
                return null;
            for (int i = 0; i < obj.Length; i++)
            {
                CSection tmpLstHead;

                for (tmpLstHead = lstHead; tmpLstHead != null; tmpLstHead = tmpLstHead.next)
                {
                    if (tmpLstHead.isOwnImage(obj[i]))
                    {
                        return tmpLstHead;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Serialization Support

        /// <summary>
        /// Layout: a 4-byte section count, then one 4-byte typeID per section in list order, each
        /// produced by Serializer.DecomposeIntoBytes.
        /// </summary>
        public static byte[] getSerializableData()
        {
            int data_length = 4 + 4 * sectionsNum; // number of sections + type of each section, 4 bytes each
            byte[] data = new byte[data_length];

            int pos = 0;

            byte[] tmp = Serializer.DecomposeIntoBytes(sectionsNum);
            for (pos = 0; pos < 4; pos++)
            {
                data[pos] = tmp[pos];
            }

            for (CSection tmpLstHead = lstHead; tmpLstHead != null; tmpLstHead = tmpLstHead.next)
            {
                tmp = Serializer.DecomposeIntoBytes(tmpLstHead.typeID);

                for (int i = 0; i < 4; i++)
                {
                    data[pos] = tmp[i];
                    pos++;
                }
            }

            // Done!
            return data;
        }

        /// <summary>
        /// Appends sections rebuilt from getSerializableData output to the current list. Each new
        /// section takes Knot.lstTail as its backward knot, creating one only when no knot exists,
        /// plus a fresh forward knot, so consecutive sections share knots.
        /// </summary>
        public static void resurrectWithData(byte[] data)
        {
            int pos = 0;
            byte[] tmp1 = new byte[4];
            for (pos = 0; pos < 4; pos++)
            {
                tmp1[pos] = data[pos];
            }
            int num = Serializer.ComposeBytesToInt(tmp1);
            for (int i = 0; i < num; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    tmp1[j] = data[pos];
                    pos++;
                }
                int type = Serializer.ComposeBytesToInt(tmp1);

                // When the data is longer than the count plus the type ids, eight more bytes
                // follow each type and are skipped here unused.
                if (data.Length > 4 * num + 4)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        tmp1[j] = data[pos++];
                        tmp1[j] = data[pos++];
                    }
                }

                Knot bwdK = Knot.lstTail; // last knot
                if (bwdK == null)
                {
                    bwdK = new Knot();
                    bwdK.placeAtTheEnd();
                    bwdK.resetExternalCoords();
                }

                Knot fwdK = new Knot();
                fwdK.placeAtTheEnd();
                fwdK.resetExternalCoords();
                CSection cs = null;
                switch (type)
                {
                    case CSectionType.CUBIC:
                        cs = new Cubic(bwdK, fwdK);
                        break;
                    case CSectionType.STRAIGHT_LINE:
                        cs = new StraightLine(bwdK, fwdK);
                        break;
                    case CSectionType.CIRCLE_ARC:
                        cs = new CircleArc(bwdK, fwdK, CircleArc.Methods.THREE_POINTS);
                        // A three-point arc the Representation rejects is replaced by a Conic over
                        // the same knots; both constructors counted a section, so sectionsNum is
                        // lowered once.
                        if (!((CircleArc)cs).isValid())
                        {
                            Conic tmpConic = new Conic(cs.bwdKnot, cs.fwdKnot);
                            cs.bwdKnot.bDisFwdHandle = false;
                            cs.fwdKnot.bDisFwdHandle = false;

                            cs = tmpConic;
                            sectionsNum--;
                        }
                        break;
                    case CSectionType.CONIC:
                        cs = new Conic(bwdK, fwdK);
                        break;
                    default:
                        break;
                }

                // Only after the section is appended is its external data read and its shape
                // built.
                cs.defaultInit(); // Put in the end
                cs.resetExternalData();
                cs.Build();
            } // End of resurrection
        }
        #endregion

        #region Auxiliary Methods

        /// <summary>
        /// Rebuilds 1*number of sections from the end 
        /// </summary>
        public static void rebuildLastSections(int number, CSection borderCubic)
        {
            // Rebuilds up to number sections walking back from the tail, stopping once borderCubic
            // itself has been rebuilt; borderCubic must not be null.
            if (lstTail == null || number == 0)
                return;
            for (CSection tmp = lstTail; number > 0 && tmp != borderCubic.prev; number--, tmp = tmp.prev)
            {
                tmp.Build();
            }
        }

        /// <summary>
        /// Walks back from the tail while the previous section has section_type and returns the
        /// first section of that trailing run; the tail's own type is not checked. Example: Line,
        /// Cubic, Cubic, Cubic with CUBIC returns the second section. An empty list gives null,
        /// since head and tail are both null.
        /// </summary>
        public static CSection getStartOfArrayOf(int section_type)
        {
            CSection cs;
            for (cs = lstTail; cs != lstHead && cs.prev.typeID == section_type; cs = cs.prev)
            {
            }
            return cs;
        }

        /// <summary>
        /// Erases the section number steps before the tail, so 0 means the tail itself. It returns
        /// early on an empty list or when number is at least the tail's backward knot number plus
        /// one.
        /// </summary>
        public static void eraseSingleBeforeLastSections(int number)
        {
            if (lstTail == null)
                return;
            if (lstTail.bwdKnot.number + 1 <= number)
                return;

            CSection tmp = lstTail;

            while (number > 0)
            {
                number--;
                tmp = tmp.prev;
            }

            tmp.Erase();
        }

        /// <summary>
        /// Counts from the tail starting at 1, so number 1 draws the tail and 2 the one before it,
        /// unlike eraseSingleBeforeLastSections where 0 means the tail.
        /// </summary>
        public static void drawSingleBeforeLastSections(int number)
        {
            if (lstTail.bwdKnot.number + 1 < number)
                return;
            CSection tmp = lstTail;
            for (; number > 1; number--)
            {
                tmp = tmp.prev;
            }
            tmp.Draw();
        }

        #endregion
    }
    #endregion
}
