/*
 * Represents a degree-one contour section between a backward and a forward knot, with no handles.
 * The constructor allocates a single six-value shape row. Build asks Representation to evaluate a
 * linear shape from the backward knot's number. InsertKnot splits the section in two. Handle,
 * reset and replacement hooks do nothing or accept every input.
 */
using CyteRel.Plugins.Standard;

namespace CyteRel.Plugins.Standard.CompositeContour
{
    class StraightLine : CSection
    {
        public StraightLine(Knot bwdKnot, Knot fwdKnot) : base(bwdKnot, fwdKnot)
        {
            typeID = 1;
            shape = new double[1][];

            for (int s = 0; s < 1; s++)
            {
                shape[s] = new double[6];
            }
        }

        public override void Build()
        {
            // The size returned by the linear evaluation is kept in effShapeSize, so each rebuild
            // replaces it.
            effShapeSize = Representation.evaluateLinearShape(bwdKnot.number, shape);
        }

        public override void resetInternalData() { }

        public override void resetExternalData() { }

        public override double[] getFwdHandleCoords()
        {
            return null;
        }

        public override double[] getBwdHandleCoords()
        {
            return null;
        }

        public override void placeFwdHandle(double[] coords) { }

        public override void placeBwdHandle(double[] coords) { }

        public override Knot InsertKnot(double[] world)
        {
            // Insert new knot in the shape representation
            Knot newKnot = new Knot();
            // The new section runs from newKnot to the old forward knot, and this section is
            // shortened to end at newKnot. Both the section list and the knot order are updated so
            // the new pieces follow this one.
            StraightLine newSection = new StraightLine(newKnot, fwdKnot);
            setFwdKnot(newKnot);
            newSection.placeInListAfter(this);
            newKnot.placeAfter(bwdKnot);
            // The dividing ratio is derived from the clicked world point before the representation
            // is updated.
            int dividingRatio = evaluateDividingRatio(world);
            Representation.insertKnot(newKnot.number, 1, dividingRatio);
            newKnot.resetExternalCoords();

            // Build all local geometry and exit
            newSection.Build();
            // Both sections are rebuilt because each now has a changed endpoint.
            Build();
            return newKnot;
        }

        public override int Degree()
        {
            return 1;
        }

        public override bool isHandled()
        {
            return false;
        }

        public override void resetInternalFwdHandle() { }

        public override void resetInternalBwdHandle() { }

        public override void resetExternalFwdHandle() { }

        public override void resetExternalBwdHandle() { }

        public override bool canFwdKnotBeReplaced(double[] coords)
        {
            // Returns true unconditionally, since a line has no handle geometry that a moved knot
            // could invalidate.
            return true;
        }

        public override bool canBwdKnotBeReplaced(double[] coords)
        {
            return true;
        }

        public override void bwdKnotRePlaced(double[] coords) { }

        public override void fwdKnotRePlaced(double[] coords) { }

        public override double getBwdCurvatureR()
        {
            // The huge radius stands in for the infinite curvature radius of a straight segment.
            return 1e100;
        }

        public override double getFwdCurvatureR()
        {
            return 1e100;
        }
    }
}
