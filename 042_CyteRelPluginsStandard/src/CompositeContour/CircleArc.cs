using System;
using CyteRel.bCAD4;
using CyteRel.Core.Parallelism;

namespace CyteRel.Plugins.Standard.CompositeContour
{
    #region CircleArc

    /* Responsabilities: CS, Selectable
     */
    internal class CircleArc : CSection
    {
        #region Methods class

        public class Methods
        {
            public const int THREE_POINTS = 0;
            public const int CENTER = 1;

            public static bool valid(int value_Renamed)
            {
                if (value_Renamed < Methods.THREE_POINTS || value_Renamed > Methods.CENTER)
                    return false;
                return true;
            }
        }

        #endregion

        #region Members

        private int _methodID;
        private static double[] backupOnArcPoint = new double[3];
        private static double[] backupCenter = new double[3];

        // THREE_POINTS handled by the following
        private double[] bezierInner = new double[5];

        private double[] onArcPoint = new double[3];

        private const double min_dist = 10.0; // in pix

        // special members

        // Center of the arc
        private double[] center = new double[3];

        private int onArcPointObjID = - 1;
        #endregion

        #region CircleArc methods
        /// <summary>
        /// An invalid method value leaves _methodID at 0, which is THREE_POINTS.
        /// </summary>
        public CircleArc(Knot bwdKnot, Knot fwdKnot, int method)
            : base(bwdKnot, fwdKnot)
        {

            typeID = CSectionType.CIRCLE_ARC;
            if (Methods.valid(method))
                _methodID = method;
        }

        /// <summary>
        /// The default control point is the midpoint of the two knots, so it lies on the chord
        /// between them.
        /// </summary>
        public virtual void setDefaultCtrlPoint()
        {
            double[] bwdCoords = bwdKnot.getCoords(), fwdCoords = fwdKnot.getCoords();
            for (int i = 0; i < 3; i++)
                onArcPoint[i] = (fwdCoords[i] - bwdCoords[i]) / (2.0) +
                    bwdCoords[i];
            resetInternalData();
        }
        #endregion

        #region CS

        //! Recallculates the arc to be build from the Knots and the control point (onArcPoint or center)
        // Ploblem here: THREE_POINTS method may result in an invalid circle arc, so that CSection is disfunctional after that 
        public override void Build()
        {
            // The shape comes from Representation, keyed by the backward knot number. effShapeSize
            // is the number of valid values it wrote.
            effShapeSize = Representation.evaluateConicShape(bwdKnot.number, shape);
        }
        public override void resetInternalData()
        {
            if (_methodID == Methods.THREE_POINTS)
            {
                Representation.evaluateArcBezierInner_3P(bwdKnot.getCoords(), fwdKnot.getCoords(), onArcPoint,
                    bezierInner, center);
            }

            if (_methodID == Methods.CENTER)
            {
                Representation.evaluateArcBezierInner_CENTER(bwdKnot.getCoords(), fwdKnot.getCoords(), center,
                    bezierInner, onArcPoint);

            }

            // Writes the degree-2 inner Bezier points into the representation on the backward side
            // of the forward knot.
            Representation.placeInnerBwdForKnot(fwdKnot.number, bezierInner, Degree());

        }

        /// <summary>
        /// Always recomputes the arc from three points, whatever the method, so center is derived
        /// from onArcPoint here.
        /// </summary>
        public override void resetExternalData()
        {
            double[] tmp = Representation.getOnConicPoint(bwdKnot.number);

            for (int i = 0; i < 3; i++)
                onArcPoint[i] = tmp[i];

            // Recompute circle arc
            Representation.evaluateArcBezierInner_3P(bwdKnot.getCoords(), fwdKnot.getCoords(), onArcPoint, bezierInner,
                center);

        }

        public override double[] getFwdHandleCoords()
        {
            return null;
        }

        public override double[] getBwdHandleCoords()
        {
            return null;
        }

        public override void placeFwdHandle(double[] coords) // Side effect
        {
            // Do nothing
        }

        public override void placeBwdHandle(double[] coords) // Side effect
        {
            // Do nothing
        }

        /// <summary>
        /// The new arc takes over the old forward knot, and this arc ends at newKnot. List and knot
        /// order are set before Representation.insertKnot, since that call uses newKnot.number. The
        /// dividing ratio is taken from this arc's current shape before either arc is rebuilt.
        /// </summary>
        public override Knot InsertKnot(double[] world)
        {
            Knot newKnot = new Knot();
            CircleArc newArc = new CircleArc(newKnot, fwdKnot, this._methodID);

            setFwdKnot(newKnot);

            newArc.placeInListAfter(this);
            newKnot.placeAfter(bwdKnot);
            Representation.insertKnot(newKnot.number, 2, evaluateDividingRatio(world));

            newKnot.resetExternalCoords();
            newArc.resetExternalData();
            this.resetExternalData();

            newArc.Build();
            Build();

            return newKnot;
        }

        public virtual bool isValid()
        {
            return Representation.isValidCircleArc(bwdKnot.number); // Actual only if 3P and new!
        }

        public override int Degree()
        {
            return 2;
        }

        public override bool isHandled()
        {
            return false;
        }
        #endregion

        #region Selectable

        /// <summary>
        /// Only the three-point method rejects a control point within min_dist pixels of either
        /// knot.
        /// </summary>
        public virtual bool canCtrlPointBePlaced(double[] coords)
        {
            if (_methodID == Methods.THREE_POINTS)
            {
                if (samePoints(coords, bwdKnot.getCoords()) || samePoints(coords, fwdKnot.getCoords()))
                    return false;
            }
            return true;
        }

        public virtual void placeCtrlPoint(double[] ctrlPoint)
        {
            if (_methodID == Methods.THREE_POINTS)
            {
                for (int i = 0; i < 3; i++)
                    onArcPoint[i] = ctrlPoint[i];
            }
            if (_methodID == Methods.CENTER)
            {
                // Project on a bisector:
                ctrlPoint = projectPointOnNorm(ctrlPoint, bwdKnot.getCoords(), fwdKnot.getCoords());
                for (int i = 0; i < 3; i++)
                    center[i] = ctrlPoint[i];
            }
            resetInternalData();
        }

        static double[] projRet = new double[3];

        //! Projets P on the normal to the AB midddle.
        private static double[] projectPointOnNorm(double[] P, double[] A, double[] B)
        {
            double AB = Math.Sqrt((B[0] - P[0]) * (B[0] - P[0]) + (B[1] - P[1]) * (B[1] - P[1]) +
                (B[2] - P[2]) * (B[2] - P[2]));
            double BA = Math.Sqrt((A[0] - B[0]) * (A[0] - B[0]) + (A[1] - B[1]) * (A[1] - B[1]) + (A[2] - B[2]) * (A[2] - B[2]));
            //! Here, if A=B => No Arc
            if (AB == 0.0 || BA == 0.0)
                return P;
            double cosA = ((B[0] - A[0]) * (P[0] - B[0]) + (B[1] - A[1]) * (P[1] - B[1]) + (B[2] - A[2]) * (P[2] - B[2])) /
                (BA * AB);
            double AQAB = AB * cosA + BA / 2;

            for (int i = 0; i < 3; i++)
                projRet[i] = (A[i] - B[i]) * AQAB / BA + P[i];
            return projRet;
        }

        // can fwd knot of this section be moved to the specified location?
        public override bool canFwdKnotBeReplaced(double[] coords)
        {
            if (samePoints(coords, bwdKnot.getCoords()) || samePoints(coords, onArcPoint))
                return false;

            return true;
        }

        // can bwd knot of this section be moved to the specified location?
        public override bool canBwdKnotBeReplaced(double[] coords)
        {
            if (samePoints(coords, fwdKnot.getCoords()) || samePoints(coords, onArcPoint))
                return false;
            return true;
        }

        private static bool samePoints(double[] one, double[] two)
        {
            double distance = (double)Math.Sqrt((one[0] - two[0]) * (one[0] - two[0]) + (one[1] - two[1]) * (one[1] - two[1]) +
                (one[2] - two[2]) * (one[2] - two[2])); //Distance
            // min_dist is in pixels. Example: at scale 2 the threshold is 5 world units.
            return distance < (min_dist / scale);
        }

        /// <summary>
        /// Recomputes with the three-point method whatever the arc's method, and updates only the
        /// inner points on the forward knot's backward side.
        /// </summary>
        public override void fwdKnotRePlaced(double[] coords)
        {
            Representation.evaluateArcBezierInner_3P(bwdKnot.getCoords(),
                coords, onArcPoint, bezierInner, center);
            Representation.placeInnerBwdForKnot(fwdKnot.number, bezierInner, Degree());
        }

        /// <summary>
        /// Mirrors fwdKnotRePlaced for the backward knot, writing on its forward side.
        /// </summary>
        public override void bwdKnotRePlaced(double[] coords)
        {
            Representation.evaluateArcBezierInner_3P(coords, fwdKnot.getCoords(), onArcPoint
                , bezierInner, center);
            Representation.placeInnerFwdForKnot(bwdKnot.number, bezierInner, Degree());
        }

        public virtual double[] getFwdHandle()
        {
            // In case CIRCLE_ARC, the method will return knots from the backup bezier points assigned to the knot
            // The knot must be a fwd bezier for an section to which we want to get it
            return Representation.getBezierKnot(fwdKnot.number);
        }

        public virtual double[] getBwdHandle()
        {
            // In case CIRCLE_ARC, the method will return knots from the backup bezier points assigned to the knot
            // The knot must be a fwd bezier for an section to which we want to get it
            return Representation.getBezierKnot(bwdKnot.number);
        }

        public virtual double[] getCtrlPointCoords()
        {
            if (_methodID == Methods.THREE_POINTS)
                return onArcPoint;
            return center;
        }

        /// <summary>
        /// For a circle the radius is the same at both ends: the distance from center to
        /// onArcPoint.
        /// </summary>
        public override double getBwdCurvatureR()
        {
            return
                (double)
                System.Math.Sqrt((center[0] - onArcPoint[0]) * (center[0] - onArcPoint[0]) + (center[1] - onArcPoint[1]) *
                    (center[1] - onArcPoint[1]) + (center[2] - onArcPoint[2]) * (center[2] - onArcPoint[2]));
        }

        public override double getFwdCurvatureR()
        {
            return
                (double)
                Math.Sqrt((center[0] - onArcPoint[0]) * (center[0] - onArcPoint[0]) + (center[1] - onArcPoint[1]) *
                    (center[1] - onArcPoint[1]) + (center[2] - onArcPoint[2]) * (center[2] - onArcPoint[2]));
        }

        // Cannot do what is it supposed to do without additional data structures
        public override void resetInternalFwdHandle()
        {
        }

        // Cannot do what is it supposed to do without additional data structures
        public override void resetInternalBwdHandle()
        {
        }

        // Cannot do what is it supposed to do without additional data structures
        public override void resetExternalFwdHandle()
        {
        }

        // Cannot do what is it supposed to do without additional data structures
        public override void resetExternalBwdHandle()
        {
        }

        // CircleArc::draw() must additionally draw points on arc to for chosing them
        public override void Draw()
        {
            base.Draw();
            // The on-arc point is drawn as its own object. isOwnImage matches it, so clicking the
            // point selects this arc.
            onArcPointObjID = bCAD4.bCAD.createPoint(onArcPoint, true);
        }
        // CircleArc::erase() must erase points on arc for chosing them
        public override void Erase()
        {
            base.Erase();
            if (onArcPointObjID != - 1)
                bCAD4.bCAD.deleteObject(onArcPointObjID);
        }

        // CircleArc::isOwnImage() must test for onArcPoint()
        public override bool isOwnImage(int obj)
        {
            return base.isOwnImage(obj) || onArcPointObjID == obj;
        }

        public virtual double[] getCenter()
        {
            return this.center;
        }

        #endregion

        #region Properties

        public int Method
        {
            get { return _methodID; }
            set { _methodID = value; }
        }
        #endregion

        #region Backup static methods
        // For undo in Splint::handleSelection
        public static void backUpCircleArc(CircleArc toSave)
        {
            for (int i = 0; i < 3; i++)
            {
                backupOnArcPoint[i] = toSave.onArcPoint[i];
                backupCenter[i] = toSave.center[i];
            }
        }
        public static void undoCircleArc(CircleArc toLoad)
        {
            for (int i = 0; i < 3; i++)
            {
                toLoad.onArcPoint[i] = backupOnArcPoint[i];
                toLoad.center[i] = backupCenter[i];
            }
            // After the points are restored, the inner Bezier data is recomputed from them.
            toLoad.resetInternalData();
        }
        #endregion
    }
}
#endregion
