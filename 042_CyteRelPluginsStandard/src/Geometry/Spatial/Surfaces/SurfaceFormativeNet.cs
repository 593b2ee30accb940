/*
 * Builds a grid of crossings between two families of curves, master lines and enveloping lines,
 * and then cuts each curve into the pieces that run between consecutive crossings. The calls go in
 * order: constructor, PrepareNet, CreateRagRepresentation, then GetRag for each cell. PrepareNet
 * orients and sorts the whole lines, records every crossing in two mirrored tables and pins each
 * row's ends to the line's own end vertices. CreateRagRepresentation then replaces the one-row
 * line arrays with per-piece arrays, and GetRag reads the four edges of one cell from them.
 */
using System.Collections.Generic;
using drarebex.geom.g3D;
using CyteRel.Plugins.Standard.Surfaces;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using CVector = Geometry.CVector;


namespace CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces
{
    internal class SurfaceFormativeNet
    {
        private readonly int _mLinesCount;
        private readonly int _eLinesCount;
        /// <summary>
        /// Before CreateRagRepresentation only row 0 exists, holding the whole lines. Afterwards
        /// the first index is the line and the second is the piece between crossings.
        /// </summary>
        private MLine[][] _masterLines;
        private MLine[][] _envelopingLines;

        /// <summary>
        /// ml_xpoints[i][j] is where master line i meets enveloping line j, seen along the master
        /// line. el_xpoints[j][i] holds the same crossing seen along enveloping line j.
        /// </summary>
        private readonly Xpoint[][] ml_xpoints;
        private readonly Xpoint[][] el_xpoints;
        
        public SurfaceFormativeNet(List<MLine> masterLines, List<MLine> envelopingLines)
        {
            _mLinesCount = masterLines.Count;
            _masterLines = new MLine[1][];
            _masterLines[0] = new MLine[_mLinesCount];
            for (int i = 0; i < masterLines.Count; ++i)
                _masterLines[0][i] = masterLines[i];

            _eLinesCount = envelopingLines.Count;
            _envelopingLines = new MLine[1][];
            _envelopingLines[0] = new MLine[_eLinesCount];
            for (int i= 0; i < envelopingLines.Count; i++)
                _envelopingLines[0][i] = envelopingLines[i];

            ml_xpoints = new Xpoint[_mLinesCount][];
            for (int i= 0; i < _mLinesCount; i++)
                ml_xpoints[i] = new Xpoint[_eLinesCount];

            el_xpoints = new Xpoint[_eLinesCount][];
            for (int i = 0; i < _eLinesCount; i++)
                el_xpoints[i] = new Xpoint[_mLinesCount];
        }

        /// <summary>
        /// This is the count of spans between master lines, so 3 lines give 2. A single line still
        /// counts as one span.
        /// </summary>
        public int MasterDim
        {
            get { return _mLinesCount != 1 ? _mLinesCount - 1 : 1; }
        }

        public int EnvelopDim
        {
            get { return _eLinesCount != 1 ? _eLinesCount - 1 : 1; }
        }
        
        #region public
        public void PrepareNet(IGenerationInfo info, IToolUI ui)
        {
            for (int i = 0; i < _mLinesCount; ++i)
            {
                // CreateControlPoints puts pnts[0] on the calling line and pnts[1] on the argument
                // line. Here pnts[0], the position along the first enveloping line, is stored as a
                // temporary sort key. pnts[1].seg, the position along master line i, decides
                // whether that line is rebuilt.
                var pnts = _envelopingLines[0][0].Intersect(_masterLines[0][i], info.IntersectionTolerance, info.FuzzArea);
                ml_xpoints[i][0] = pnts[0];

                // A master line must cross the reference enveloping line on both sides, or the
                // whole build is aborted.
                if (!pnts[0].IsValid() || !pnts[1].IsValid())
                    throw new CalculationException(CalculationException.ExceptionReason.IntersectionError);
                RecreateLine(_masterLines[0][i], pnts[1].seg);                
            }

            // Master lines are put in order of where they cross the first enveloping line, so
            // array order follows position along it.
            SortMasterLines();

            // The same pass runs for the enveloping lines against the first master line, which is
            // the first one after sorting.
            for (int i = 0; i < _eLinesCount; i++)
            {
                var pnts = _masterLines[0][0].Intersect(_envelopingLines[0][i], info.IntersectionTolerance, info.FuzzArea);
                el_xpoints[i][0] = pnts[0];

                if (!pnts[0].IsValid() || !pnts[1].IsValid())
                    throw new CalculationException(CalculationException.ExceptionReason.IntersectionError);
                RecreateLine(_envelopingLines[0][i], pnts[1].seg);                
            }

            SortEnvelopingLines();
            
            // This overwrites every slot of both tables, including the [..][0] sort keys written
            // above.
            CreateControlPoints(info);                            
        }

        /// <summary>
        /// Cuts each master line into EnvelopDim pieces and each enveloping line into MasterDim
        /// pieces, with each piece fitted by GetCurveAp at the given dimension. Example: with 3
        /// master and 4 enveloping lines, each master line yields 3 pieces (crossings 0–1, 1–2,
        /// 2–3) and each enveloping line yields 2. When a row has fewer than two crossings, the
        /// whole line becomes its only piece.
        /// </summary>
        public void CreateRagRepresentation(int objectDimension, int sliderDimension)
        { 
            int _mDim = MasterDim;
            int _eDim = EnvelopDim;

            var lines = new MLine[_mLinesCount][];
            for (int i = 0; i < _mLinesCount; i++)
            {
                lines[i] = new MLine[_eDim];
                for (int j = 0; j < _eDim; j++)
                    if (ml_xpoints[i].Length >= 2)
                        lines[i][j] = MLine.GetCurveAp(_masterLines[0][i].CloneVertices(ml_xpoints[i][j].seg, ml_xpoints[i][j + 1].seg), objectDimension, false);
                    else
                        lines[i][j] = MLine.GetCurveAp(_masterLines[0][i].CloneVertices(), objectDimension, false);
            }

            // From here row 0 no longer holds whole lines. PrepareNet and CreateControlPoints
            // index the old one-row layout.
            _masterLines = lines;

            lines = new MLine[_eLinesCount][];
            for (int i = 0; i < _eLinesCount; i++)
            {
                lines[i] = new MLine[_mDim];
                for (int j = 0; j < _mDim; j++)
                    if (el_xpoints[i].Length >= 2)
                        lines[i][j] = MLine.GetCurveAp(_envelopingLines[0][i].CloneVertices(el_xpoints[i][j].seg, el_xpoints[i][j + 1].seg), sliderDimension, false);
		    else
		        lines[i][j] = MLine.GetCurveAp(_envelopingLines[0][i].CloneVertices(), sliderDimension, false);
            }

            _envelopingLines = lines;
        }

        /// <summary>
        /// Adds the edges of cell (flPos, slPos): piece slPos of master lines flPos and flPos+1,
        /// and piece flPos of enveloping lines slPos and slPos+1. The second edge of a pair is left
        /// out when there is no next line.
        /// </summary>
        public void GetRag(int flPos, int slPos, List<MLine> ms, List<MLine> el)
        {
            ms.Add(_masterLines[flPos][slPos]);
            if (_masterLines.Length > (flPos + 1)) 
                ms.Add(_masterLines[flPos + 1][slPos]);

            el.Add(_envelopingLines[slPos][flPos]);
            if (_envelopingLines.Length > (slPos + 1))
                el.Add(_envelopingLines[slPos + 1][flPos]);
        }
        #endregion

        #region private
        private void CreateControlPoints(IGenerationInfo info)
        {
            for (int i = 0; i < _mLinesCount; i++)
            {
                for (int j = 0; j < _eLinesCount; j++)
                {
                    // Each crossing is written into both tables, transposed in el_xpoints.
                    var pnts = _masterLines[0][i].Intersect(_envelopingLines[0][j], info.IntersectionTolerance, info.FuzzArea);
                    ml_xpoints[i][j] = pnts[0];
                    el_xpoints[j][i] = pnts[1];

                    if (!pnts[0].IsValid() && !pnts[1].IsValid())
                        throw new CalculationException(CalculationException.ExceptionReason.IntersectionError);

                }
            }
            AdjustEnds();
        }

        /// <summary>
        /// The first and last entry of every row are set to the line's start vertex (seg 0) and
        /// last vertex. This way the first and last pieces cut later reach the line's true ends.
        /// </summary>
        private void AdjustEnds()
        {
            int ly;
            
            for (int i = 0; i < ml_xpoints.Length; i++)
            {
                ly = ml_xpoints[i].Length - 1;
                ml_xpoints[i][0].seg = 0;
                ml_xpoints[i][0].point = new CVector(_masterLines[0][i].GetVertexCoords(0)); 
                ml_xpoints[i][ly].seg = _masterLines[0][i].last;
                ml_xpoints[i][ly].point = new CVector(_masterLines[0][i].GetVertexCoords(ml_xpoints[i][ly].seg));
            }

            for (int i = 0; i < el_xpoints.Length; i++)
            {
                ly = el_xpoints[i].Length - 1;
                el_xpoints[i][0].seg = 0;
                el_xpoints[i][0].point = new CVector(_envelopingLines[0][i].GetVertexCoords(0));
                el_xpoints[i][ly].seg = _envelopingLines[0][i].last;
                el_xpoints[i][ly].point = new CVector(_envelopingLines[0][i].GetVertexCoords(el_xpoints[i][ly].seg));
            }
        }

        /// <summary>
        /// This exchange sort works on the [..][0] crossing positions. Each line is swapped
        /// together with its key, so the two arrays stay aligned.
        /// </summary>
        private void SortEnvelopingLines()
        {
            MLine t;
            Xpoint p;

            for (int i = 0; i < _eLinesCount - 1; ++i)
            for (int j = i + 1; j < _eLinesCount; j++)
            {
                if (el_xpoints[i][0].seg > el_xpoints[j][0].seg)
                {
                    p = el_xpoints[i][0];
                    el_xpoints[i][0] = el_xpoints[j][0];
                    el_xpoints[j][0] = p;

                    t = _envelopingLines[0][i];
                    _envelopingLines[0][i] = _envelopingLines[0][j];
                    _envelopingLines[0][j] = t;
                }
            }
        }

        /// <summary>
        /// Same exchange sort as SortEnvelopingLines, keyed on ml_xpoints[i][0].seg.
        /// </summary>
        private void SortMasterLines()
        {
            Xpoint t;
            MLine m;
        
            for (int i = 0; i < _mLinesCount - 1; ++i)
            for (int j = i + 1; j < _mLinesCount; j++)
            {
                if (ml_xpoints[i][0].seg > ml_xpoints[j][0].seg)
                {
                    t = ml_xpoints[i][0];
                    ml_xpoints[i][0] = ml_xpoints[j][0];
                    ml_xpoints[j][0] = t;

                    m = _masterLines[0][i];
                    _masterLines[0][i] = _masterLines[0][j];
                    _masterLines[0][j] = m;
                }
            }                        
        }

        /// <summary>
        /// When crossing segment s lies past half of the last vertex index, the line is rebuilt
        /// with ReCreate(lastIndex, -1). Example: last index 10 gives a threshold of 5.0. s = 7
        /// rebuilds the line, while s = 5 leaves it as it is.
        /// </summary>
        private void RecreateLine(MLine l, int s)
        {
            if (s > ((l.GetLastIndex() / 2d)))
                l.ReCreate(l.GetLastIndex(), -1); 
        }
        #endregion

    }
}
