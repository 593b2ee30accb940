/*
 * Turns the two-radius edge into a fixed full half-round: setBoardThickness sets both radii to
 * half the thickness, so it has no parameters, can't be edited and fits any thickness. Copy
 * rebuilds the radii by repeating setBoardThickness.
 */
#region

using System;
using CyteRel.Plugins.Furniture;

#endregion

namespace fo.Edges
{
    public class EdgeRound180 : EdgeAFacet
    {
        public static readonly Guid EdgeRound180Guid = new Guid("736DDCAC-C2A1-4D8C-B954-DBE41717D51D");
        public override string Name
        {
            get
            {
                return m_name = foStrings.ID_ROUND180;
            }
        }
        public EdgeRound180()
        {
            ParametersCount = 0;
            // Created as a concrete edge, not a group entry.
            m_group = false;
            m_name = null;
            EdgeID = EdgeRound180Guid;
        }

        public override bool setParameters(double[] val)
        {
            // Accepts only an array valid for zero parameters and stores nothing.
            return isValidParamQty(val);
        }
        public override bool Editable
        {
            get
            {
                return false;
            }
        }
        public override double[] getParameters()
        {
            return null;
        }
        public override string[] ParametersName()
        {
            return null;
        }
        public override System.Drawing.Image EdgePicture
        {
            get
            {
                return EdgeImages.IMG_ROUND180;
            }
        }
        public override void setBoardThickness(double val)
        {
            base.setBoardThickness(val);
            // T=18 gives R1=R2=9, so the inherited drawing has no flat and shows one radius
            // dimension.
            m_r1 = m_r2 = val * 0.5;
        }
        public override double MinimumBoardThickness
        {
            get
            {
                // Replaces the inherited R1+R2 limit, which equals the thickness here.
                return 0;
            }

        }
        public override bool isSuitableForThickness(double val)
        {
            return (val >= MinimumBoardThickness);
        }
        public override IEdge Copy()
        {
            EdgeRound180 edgeR = new EdgeRound180();
            edgeR.setBoardThickness(m_boardT);
            return edgeR;
        }

        public override IEdge getEdgeForParameters()
        {
            // With no parameters there is no parameter instance.
            return null;
        }
        public override int OldINdex
        {
            get
            {
                return 3;
            }
        }
    }
}
