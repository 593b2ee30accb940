/*
 * Models an edge profile made of a circular arc of radius R whose segment of depth S runs across
 * part of the board thickness. A default-constructed instance is a group that only carries the
 * type name and holds parameterized children; getEdgeForParameters, Copy and EdgeBase.CreateByEdge
 * produce single instances. For a single edge, the quantities h = sqrt(2RS − S²) and t = thickness
 * − h drive the suitability test, the Edge record's arcs, the drawing box, the outline path and
 * the dimensions. Rotated flips the profile across the board.
 */
using System;
using System.Drawing;

using CyteRel.bCAD4;
using ContBase;

using dim;
using CyteRel.Plugins.Furniture;

namespace fo.Edges {
    public class EdgeProminent : EdgeBase {
        public static readonly Guid EdgeProminentGuid = new Guid( "81564B50-D53B-407E-B5A6-8C37AD72AAE2" );

        /// <summary>
        /// Groups show the localized type name; single edges show their own name, which starts out
        /// null.
        /// </summary>
        public override string Name {
            get {
                if( m_group ) {
                    return foStrings.ID_PROMINENT;
                } else {
                    return m_name;
                }
            }
        }

        /// <summary>
        /// Radius R, parameter 0.
        /// </summary>
        private double m_r;
        /// <summary>
        /// Depth S, parameter 1.
        /// </summary>
        private double m_s;

        /// <summary>
        /// Starts as a group with two parameters; callers that need a single instance clear m_group
        /// afterwards.
        /// </summary>
        public EdgeProminent() {
            m_group = true;
            m_name = null;
            ParametersCount = 2;
            EdgeID = EdgeProminentGuid;
        }

        public override void init() { }
        /// <summary>
        /// Groups take no parameters. A single edge needs exactly two values, R then S.
        /// </summary>
        public override bool setParameters( double[] val ) {
            if( m_group ) {
                return false;
            }
            if( isValidParamQty( val ) ) {
                m_r = val[0];
                m_s = val[1];
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Adds an extra type bit to S (index 1) on top of the base code 1.
        /// </summary>
        public override int[] ParametersType() {
            int[] res = base.ParametersType();
            res[1] |= 4;
            return res;
        }
        /// <summary>
        /// Rejects S greater than R and reports the edge name with the message; a valid edge clears
        /// errorStr.
        /// </summary>
        public override bool verifyEdge( ref String errorStr ) {
            String err = String.Empty;

            if( m_s > m_r ) {
                err += "S  > R";
            }
            if( err.Length > 0 ) {
                err = Name + ": " + err;
                errorStr = err;
                return false;
            }
            errorStr = String.Empty;
            return true;
        }

        /// <summary>
        /// Because this is true, EdgeBase.find(Guid) never descends into a group of these edges.
        /// </summary>
        public override Boolean Editable { get { return true; } }
        public override Boolean GroupEdge { get { return m_group; } }

        public override Double[] getParameters() {
            if( m_group ) {
                return null;
            } else {
                Double[] res = new Double[2];
                res[0] = m_r;
                res[1] = m_s;
                return res;
            }
        }

        public override string[] ParametersName() {
            return new string[] { "R", "S" };
        }

        public override Image EdgePicture {
            get { return EdgeImages.IMG_PROMINENT; }
        }

        public override Double MinimumBoardThickness {
            get {
                return Double.NaN;
            }
        }
        /// <summary>
        /// h = sqrt(2RS − S²) is half the chord of a segment of depth S in a circle of radius R.
        /// The board must hold that half-chord (h ≤ thickness), and the remainder must fit within R
        /// (thickness − h ≤ R). With R 10 and S 4, h = 8, so thicknesses from 8 to 18 pass while 7
        /// and 19 fail. S above 2R makes the square negative and fails.
        /// </summary>
        public override bool isSuitableForThickness( double val ) {
            double h, dd;

            dd = 2 * ( m_r * m_s ) - ( m_s * m_s );
            if( dd < 0 ) {
                return false;
            }
            h = Math.Sqrt( dd );
            if( h > val ) {
                return false;
            }
            if( val - h > m_r ) {
                return false;
            }
            return true;
        }

        /**
         * créer une copie de la moulure
         * @return moulure
         */
        public override IEdge Copy() {
            // Groups return null. A copy keeps the thickness, the name (null becomes empty) and
            // the parameters.
            if( m_group ) {
                return null;
            }
            EdgeProminent edge = new EdgeProminent();
            edge.m_boardT = this.m_boardT;
            edge.m_group = false;
            edge.m_name = string.IsNullOrEmpty( m_name ) ? string.Empty : string.Copy( m_name );
            edge.setParameters( getParameters() );
            return edge;
        }
        /**
         * crée une moulure pour accèder à ses paramètres
         * @return Moulure
         */
        public override IEdge getEdgeForParameters() {
            // Fresh single edge with R and S at 0, ready for setParameters or read.
            EdgeProminent edge = new EdgeProminent();
            edge.m_group = false;
            return edge;
        }

        public override int OldINdex {
            get { return -1; }
        }

        /**
         * retourne la moulure (flan) utilisant cette edge
         * @return edge
         */
        public override Edge getEdge() {
            // The base call has already checked suitability, so t lies between 0 and R and both
            // Asin arguments stay within [0, 1]. With R 10, S 4 and thickness 18: t = 10, startY =
            // −π/2, endv = asin(0.8) ≈ 0.927.
            Edge edge = base.getEdge();
            if( edge == null ) {
                return edge;
            }

            double centery, startY;
            double t;

            centery = -m_r;
            t = m_boardT - Math.Sqrt( 2 * m_r * m_s - ( m_s * m_s ) );

            startY = -Math.Asin( t / m_r );
            double endv = Math.Asin( ( m_boardT - t ) / m_r );

            // The arc is split at angle 0 into two pieces, and the second piece is dropped when
            // its span is under 0.001 rad. When rotated, the center height is thickness − t and
            // the angles are negated and swapped, which mirrors the profile across the board.
            if( Rotated ) {
                if( Math.Abs( endv ) > 0.001 ) {
                    edge.addArc( new Arc( centery, m_boardT - t, m_r, true, -endv, 0 ) );
                }
                edge.addArc( new Arc( centery, m_boardT - t, m_r, true, 0, -startY ) );
            } else {
                edge.addArc( new Arc( centery, t, m_r, true, startY, 0 ) );
                if( Math.Abs( endv ) > 0.001 ) {
                    edge.addArc( new Arc( centery, t, m_r, true, 0, endv ) );
                }
            }

            return edge;
        }

        /// <summary>
        /// The box height is the scaled thickness. The width is the largest of the arc's horizontal
        /// depth at its start angle, S and the thickness, plus half the thickness. With R 10, S 4,
        /// thickness 18 and scale 1: startX = 10, so width = 18 + 9 = 27.
        /// </summary>
        protected internal override double[] getDrawingGabarit( double scale ) {
            double t = m_boardT - Math.Sqrt( 2 * m_r * m_s - ( m_s * m_s ) );
            double startY = -Math.Asin( t / m_r );
            double startX = m_r * ( 1 - Math.Cos( startY ) );

            return new double[2] {
                ( Math.Max( Math.Max( startX, m_s ), m_boardT ) + ( m_boardT * 0.5 ) ) * scale,
                m_boardT * scale
			};
        }

        /**
         * retourne le contour de la moulure
         * @param bp le point de dessin
         * @param scale l'échelle de dessin
         * @param mirrorX si l'image doit être mirroir
         * @return path
         */
        protected internal override ContPath createPath( double[] bp, double scale, bool mirrorX, bool mirrorY ) {
            double[] pp0, pp1, pp2, pp3, d, center;
            double t, d_r, d_s, endx, startX, startY, endY;
            int i;
            ContPath output;
            ContItem item;
            // Rotation flips the drawing the same way a mirror in X does, and the two together
            // cancel.
            mirrorX ^= Rotated;

            output = new ContPath();
            output.ObjType = 1;

            try {
                d = getDrawingGabarit( scale );
                d_s = m_s * scale;
                d_r = m_r * scale;
                endx = d_r;

                // Trace with R 10, S 4, thickness 18 and scale 1: t = 10, the center sits at (bp.x
                // + 10, bp.y + 10), the bottom line runs from x 10 to 27 and the top line from x 4
                // to 27.
                t = d[1] - Math.Sqrt( 2 * d_r * d_s - ( d_s * d_s ) );
                startY = -Math.Asin( t / d_r );
                endY = Math.Asin( ( d[1] - t ) / d_r );

                startX = d_r * ( 1 - Math.Cos( startY ) );
                pp0 = new double[6] {
                    bp[0] + ( mirrorX ? d_s : startX ), bp[1], bp[2],
                    bp[0] + d[0], bp[1], bp[2]
				};
                pp1 = new double[6] {
                    bp[0] + ( mirrorX ? startX : d_s ), bp[1] + d[1], bp[2],
                    bp[0] + d[0], bp[1] + d[1], bp[2]
				};

                // Add must return 0 or 1 for each piece; any other result abandons the outline
                // with null.
                item = new PolyLine( pp0 );
                i = output.Add( item );
                if( i != 0 && i != 1 ) {
                    return null;
                }

                center = new double[3]
                { bp[0] + endx, bp[1] + ( mirrorX ? d[1] - t : t ), bp[2] } ;
                pp2 = new double[3] { center[0] + d_r, center[1], bp[2] };
                pp3 = new double[3] { center[0], center[1] + d_r, bp[2] };

                // Angles near π put the arc on the base-point side of the center. In the trace it
                // runs from π − 0.927, at point (4, 18) on the top line, to 3π/2, at point (10, 0)
                // on the bottom line. Mirrored in X, it runs from π/2 to π + 0.927 around a center
                // at height 8 and meets the swapped line ends.
                item = new ContBase.Arc( center, pp2, pp3, Math.PI - ( mirrorX ? -startY : endY ),
                    Math.PI - ( mirrorX ? -endY : startY ), Math.PI / 36.0 );

                i = output.Add( item );
                if( i != 0 && i != 1 ) {
                    return null;
                }

                item = new PolyLine( pp1 );
                i = output.Add( item );
                if( i != 0 && i != 1 ) {
                    return null;
                }

                // Mirroring in Y reflects the finished outline about the center of the box.
                if( mirrorY ) {
                    double[] array = new double[] { bp[0] + d[0] / 2.0, bp[1] + d[1] / 2.0, 0 };
                    output.mirrorX( array );
                }
            } catch( Exception ) {
                output = null;
            }

            return output;
        }

        #region DIMENSION

        /**
         * créer les cotes sur la moulure dessinée
         */
        protected internal override int[] createDimension( Double[] bp, Double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD ) {
            // Without a dimension drawer, no dimensions are made.
            if( dimD == null ) {
                return null;
            }

            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            mirrorX ^= Rotated;

            Double[] d = getDrawingGabarit( scale );
            double d_s = m_s * scale;
            double d_r = m_r * scale;
            double endx = d_r;
            double t = d[1] - Math.Sqrt( 2 * d_r * d_s - ( d_s * d_s ) );

            // angle0 is where the arc starts in the path, and angle1 is the middle of its span,
            // where the radius dimension points. In the trace, angle0 ≈ 2.214, the span ≈ 2.498
            // and angle1 ≈ 3.463.
            double angle0 = mirrorX ? ( Math.PI - Math.Asin( t / d_r ) ) :
                ( Math.PI - Math.Asin( ( d[1] - t ) / d_r ) );
            double angle1 = angle0 + ( Math.Asin( t / d_r ) + Math.Asin( ( d[1] - t ) / d_r ) ) / 2.0;

            // The S dimension runs from the start of the top line (the bottom line when flipped)
            // to the arc's outermost point at x = bp.x. Its text sits half a dim_h above the box,
            // or one dim_h below it when flipped.
            double[] p0 = new double[3] { bp[0] + d_s, bp[1] + ( mirrorX ? 0 : d[1] ), bp[2] };
            double[] p1 = new double[3] { bp[0], bp[1] + ( mirrorX ? ( d[1] - t ) : t ), bp[2] };
            double[] p11 = new double[3]
            { ( p0[0] + p1[0] ) / 2.0, bp[1] + ( mirrorX ? -dimP.dim_h : d[1] + 0.5 * dimP.dim_h ), bp[2] };
            double[] center = new double[3] { bp[0] + endx, bp[1] + ( mirrorX ? d[1] - t : t ), bp[2] };
            double[] center1 = new double[3] { center[0] + ((d_r) / 2.0) * Math.Cos( angle1 ),
                center[1] + ((d_r) / 2.0) * Math.Sin( angle1 ), bp[2] };

            // The points are reflected about the box's vertical center line, matching the
            // mirroring of the path.
            if( mirrorY ) {
                double x = bp[0] + d[0] / 2.0;
                BoardUtil.mirrorAxis( p0, 0, x, false );
                BoardUtil.mirrorAxis( p1, 0, x, false );
                BoardUtil.mirrorAxis( p11, 0, x, false );
                BoardUtil.mirrorAxis( center, 0, x, false );
                BoardUtil.mirrorAxis( center1, 0, x, false );
            }

            // The first slot stays -1 when S is not positive, since then no depth dimension is
            // drawn.
            int[] output = new int[] { -1, -1 };
            if( m_s > 0 ) {
                dimP.mainDim = DimensionDraw.getDimText( m_s, dimP.dimPrec );
                output[0] = dimD.newDim( p0, p1, p11, LineOrientation.VERT );
            }

            // Radius dimension labelled "R" plus the value, drawn from the center toward center1,
            // which lies at half the radius along angle1.
            dimP.mainDim = "R" + DimensionDraw.getDimText( m_r, dimP.dimPrec );
            output[1] = dimD.new_rad( center, center1, d_r, 3 );

            return output;
        }

        /// <summary>
        /// The values depend only on dim_h and the effective flip. With dim_h 5 they are (5, 0, 0,
        /// 5) when flipped and (5, 0, 7.5, 0) otherwise.
        /// </summary>
        public override EdgeDimOut getEdgeDimensionOut( Boolean mirrorX, Boolean mirrorY,
            Double scale, DimensionParam dimP ) {
            mirrorX ^= Rotated;
            EdgeDimOut edgeOut;

            if( mirrorX ) {
                return new EdgeDimOut( dimP.dim_h, 0, 0, dimP.dim_h );
            } else {
                edgeOut = new EdgeDimOut( dimP.dim_h, 0, 1.5 * dimP.dim_h, 0 );
            }
            return edgeOut;
        }
        #endregion
    }
}
