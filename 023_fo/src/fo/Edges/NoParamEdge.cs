/*
 * Defines a group edge that has no parameters of its own. init fills the inherited child list with
 * the simple, 90-degree and 180-degree rounded edges. The geometry, parameter and copy members
 * return null, false or NaN, so callers must handle those results rather than draw or edit this
 * edge itself.
 */
using System;
using System.Drawing;
using ContBase ;
using dim;
using drarebex.util;
using drarebex.xml;
using CyteRel.Plugins.Furniture;

namespace fo.Edges
{
    public class NoParamEdge : EdgeBase
    {
        /// <summary>
        /// Fixed identifier that the constructor assigns to EdgeID, so every instance reports the
        /// same identity.
        /// </summary>
        public static readonly Guid NoParamEdgeGuid = new Guid("4A91E37D-2015-4BC4-9717-5818C875BE9A");

        public NoParamEdge():base()
        {
            ParametersCount = 0;
            EdgeID = NoParamEdgeGuid;
        }
        public override string Name { get { return foStrings.ID_NO_PARAM; } }
        public override void init()
        {
            // Each call appends three more children, so calling init twice leaves duplicates.
            m_childEdges.Add(new EdgeSimple());
            m_childEdges.Add(new EdgeRound90());
            m_childEdges.Add(new EdgeRound180());
        }
        public override  bool Editable { get { return false; } }
        public override bool GroupEdge { get { return true; } }
        public override bool setParameters( double[] val) { return false; }
        public override double[] getParameters()  { return null; }
        public override String[] ParametersName() { return null; }
        public override Image EdgePicture { get { return EdgeImages.IMG_NO; } }
        public override double MinimumBoardThickness { get{ return double.NaN; } }
        /// <summary>
        /// Rejects every thickness, matching MinimumBoardThickness being NaN.
        /// </summary>
        public override bool isSuitableForThickness(double val) { return false; }
        public override IEdge Copy() { return null; }
        public override IEdge getEdgeForParameters() { return null; }
        public override int OldINdex{get { return -1; }}
        /// <summary>
        /// Reports success without using the stream, so nothing is stored for this edge and nothing
        /// is consumed when reading.
        /// </summary>
        public override bool read(IDataStream stream) { return true; }
        public override bool write(IDataStream stream) { return true; }
        protected internal override ContPath createPath( double[] bp, double scale, bool mirrorX, bool mirrorY) { return null; }
        protected internal override int[] createDimension( double[] bp, double scale, bool mirrorX, bool mirrorY,DimensionDraw dimD) { return null; }
        protected internal override double[] getDrawingGabarit(double scale) { return null; }
        public override EdgeDimOut getEdgeDimensionOut( bool mirrorX, bool mirrorY, double scale ,DimensionParam dimP) { return null; }
    }
}
