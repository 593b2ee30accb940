/*
 * Draws nut outlines into a bCAD drawing as front, side and top views, built from polylines,
 * lines, arcs, circles, regular polygons and one hatch made through bCAD calls. Each public draw
 * method takes a base point, the nut's sizes and a view code, and hands off to a private routine
 * for that view. Several routines reuse others: types C and F and both blind nuts draw a hexagon
 * body first and add their own shapes after it. Each drawing clears idObject first and appends
 * every id bCAD returns, so afterwards the list holds only that drawing. The hidden-line flag and
 * hatch angle are set beforehand and read by later draw calls.
 */
using System ;
using CyteRel.bCAD4 ;

namespace CyteRel.Plugins.ESKD.smp
{
    /// <summary>
    /// Keeps no geometry between calls. The only state it keeps is the hidden-line flag and the
    /// hatch angle. Every drawing works from a base point bP given as an x, y, z array. In the
    /// front and side views the bottom of the shape usually sits at bP[1] and the top at bP[1] plus
    /// the height. Several routines shift bP[0] or bP[1] in place before calling a helper and shift
    /// them back afterwards. The caller's array is therefore modified during the call and must be
    /// writable with at least three entries.
    /// </summary>
    public class Nuts : DrawObject
    {
        /// <summary>
        /// View codes matched by every public draw method. Any other value matches no case in their
        /// switch statements, so nothing is drawn and idObject keeps the ids of the previous
        /// drawing.
        /// </summary>
        public const int FRONT_VIEW = 1 ;
        public const int SIDE_VIEW = 2 ;
        public const int TOP_VIEW = 3 ;
        /// <summary>
        /// Angle passed to bCAD.createHatch in the front view of drawRoundRadiallyHoleNut. It is
        /// read only there and stays 0 until setAngle is called.
        /// </summary>
        private double _hatchAngle ;

        /// <summary>
        /// Both constructors only forward to DrawObject. lineWidth and thinLineWidth, which this
        /// class switches between for thin arcs and hatches, come from that base class.
        /// </summary>
        public Nuts() : base()
        {
        }

        public Nuts( double lineWidth, double thinLineWidth, int color ) : base(lineWidth,thinLineWidth,color)
        {
        }

        /// <summary>
        /// Hidden-line switch, true by default. When it is false, every dashed edge is skipped:
        /// slot depth, axial holes, radial holes, arm holes and round-slot bottoms. Only the solid
        /// outlines are drawn.
        /// </summary>
        private bool hL = true ;
        /// <summary>
        /// Takes effect on the next draw call. Entities that already exist are not changed.
        /// </summary>
        public virtual void setDrawHiddenLine( bool drawHiddenLine )
        {
            hL = drawHiddenLine ;
        }

        /// <summary>
        /// Stores the angle unconverted for the next hatch. The value goes to createHatch as it is.
        /// </summary>
        public virtual void setAngle( double hatchAngle )
        {
            _hatchAngle = hatchAngle ;
        }

        /// <summary>
        /// Draws an open U-shaped polyline. It runs from the top of the left wall at bP[0]-w/2 down
        /// to bP[1], across the bottom, and up the right wall to bP[1]+h. It has no top edge, so
        /// the outline around it supplies the opening. Example: bP=(0,5,0), w=4, h=3 gives (-2,8),
        /// (-2,5), (2,5), (2,8). A zero width or height draws nothing and adds no id.
        /// </summary>
        private void drawSlot( double[] bP, double w, double h )
        {
            if (w != 0 && h != 0) {
                double[] arrP = { bP[0]-w/2, bP[1]+h, bP[2],
                                  bP[0]-w/2, bP[1], bP[2],
                                  bP[0]+w/2, bP[1], bP[2],
                                  bP[0]+w/2, bP[1]+h, bP[2] } ;

                id = bCAD.createPLine( arrP ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Returns arcCenter[1] plus the hypotenuse of width/2 and r, so the result is at least r
        /// above the center. Example: width 6 and r 4 give arcCenter[1]+5. drawSlotArc passes this
        /// height to getArcAngle, and getArcAngle reads only its sign.
        /// </summary>
        private double getYCoor( double[] arcCenter, double r, double width )
        {
            double y = Math.Sqrt( width*width/4 + r*r ) + arcCenter[1] ;
            return y ;
        }

        /// <summary>
        /// Returns the sagitta of a chord of width w on a circle of radius r: r minus the distance
        /// from the center to the chord. Example: w=8 and r=5 give 5-√(25-16)=2. When r is below
        /// w/2 the chord cannot fit and 0 is returned, so no negative number reaches Math.Sqrt.
        /// </summary>
        private double arcHeight( double w, double r )
        {
            double h ;
            if( r >= w/2 )
                h = r - Math.Sqrt( r*r - w*w/4 ) ;
            else
                h = 0 ;
            return h ;
        }

        /// <summary>
        /// Computes a circle center from three points in the x-y plane; z of the result stays 0.
        /// The y comes from equating the perpendicular bisectors of p1p2 and p1p3. Every caller in
        /// this class passes p1 and p2 at equal height, so the term holding p2[1]-p1[1] drops out
        /// and the x is the midpoint of p1 and p2. Example: p1=(1,0), p2=(-1,0), p3=(0,1) gives k=1
        /// and b=0, so the center is (0,0). If p1 shares its x with p2 or p3, the branch is skipped
        /// and the array comes back all zero.
        /// </summary>
        private double[] getArcCenter( double[] p1, double[] p2, double[] p3 )
        {
            double[] arcCenter = new double[ 3 ] ;
            if (p1[0] != p2[0] && p1[0] != p3[0]) {
                // k is the difference of the slopes of p1p2 and p1p3. When the three points lie on
                // one line it is 0, and b/k gives an infinite or NaN coordinate rather than an
                // exception.
                double k = (p2[1]-p1[1])/(p2[0]-p1[0]) - (p3[1]-p1[1])/(p3[0]-p1[0]) ;
                // b gathers the constant parts of the two bisector equations once their y terms
                // are moved into k, so the center's y is b/k. With p1=(1,0), p2=(-1,0), p3=(0,3)
                // this gives k=3, b=4 and y=4/3.
                double b = 0.5*(p2[0]-p3[0] + (p2[1]*p2[1]-p1[1]*p1[1])/(p2[0]-p1[0]) - (p3[1]*p3[1]-p1[1]*p1[1])/(p3[0]-p1[0]) ) ;
                arcCenter[1] = b/k ;
                arcCenter[0] = 0.5*( p2[0]+p1[0] + (p2[1]*p2[1]-p1[1]*p1[1])/(p2[0]-p1[0]) - arcCenter[1]*(p2[1]-p1[1])/(p2[0]-p1[0]) ) ;
            }
            return arcCenter ;
        }

        /// <summary>
        /// Turns a point on a circle into its angle about arcCenter, from 0 to 2π. The signs of the
        /// x and y offsets pick a quadrant base of 0, π or 2π, and acos of |x offset|/radius is
        /// added to it or taken from it. Examples with center at the origin and radius 1: (0,1)
        /// passes the second test and gives π-acos(0)=π/2; (-1,0) passes the third and gives
        /// π+acos(1)=π; (1,0) gives 0. Only the sign of the y offset is used. radius must be at
        /// least the x offset or Math.Acos returns NaN.
        /// </summary>
        private double getArcAngle( double[] arcPoint, double[] arcCenter, double radius )
        {
            double[] unitV = new double[ 3 ] {arcPoint[0]-arcCenter[0], arcPoint[1]-arcCenter[1], 0} ;
            double cosV = unitV[1] / radius, cosH = unitV[0] / radius ;
            double angle = 0 ;
            // When the point sits on the center, none of the four tests matches. Base 0 and sign 1
            // then remain, and the result is acos(0)=π/2.
            sbyte sign = 1 ;
            if( cosV >= 0 && cosH > 0 ) {angle = 0 ; sign = 1 ;}
            if( cosV > 0 && cosH <= 0 ) {angle = Math.PI ; sign = -1 ;}
            if( cosV <= 0 && cosH < 0 ) {angle = Math.PI ; sign = 1 ;}
            if( cosV < 0 && cosH >= 0 ) {angle = Math.PI*2 ; sign = -1 ;}
            double newAngle = angle + sign * Math.Acos(Math.Abs(cosH)) ;
            return newAngle ;
        }

        /// <summary>
        /// Draws a rectangle w wide and h tall standing on bP as a left and a right bracket-shaped
        /// polyline. Together they leave a gap of sW in the middle of both the bottom and top
        /// edges. Example: bP x=0, w=20, sW=4: the left piece runs from x=-2 out to -10, up h, and
        /// back to -2, and the right piece runs from 2 out to 10 and back. With sW=0 the two pieces
        /// meet at bP[0]. With sW equal to w their horizontal runs shrink to nothing, leaving only
        /// the two side walls.
        /// </summary>
        private void drawSlotRec( double[] bP, double w, double h, double sW ) 
        {
            double[] arrP = { bP[0]-sW/2, bP[1], bP[2],
                              bP[0]-w/2, bP[1], bP[2],
                              bP[0]-w/2, bP[1]+h, bP[2],
                              bP[0]-sW/2, bP[1]+h, bP[2] } ;
            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            // arrP[9] and arrP[6] are updated first and then copied into arrP[0] and arrP[3]. This
            // moves the inner ends from bP[0]-sW/2 to bP[0]+sW/2 and the outer corners from
            // bP[0]-w/2 to bP[0]+w/2, mirroring the first piece about bP[0].
            arrP[0] = arrP[9] += sW ;
            arrP[3] = arrP[6] += w ;
            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Draws three sides of a trapezium as an open polyline. It runs from the top-left corner
        /// down to a bottom edge bW wide centered on bP, then up to the top-right corner; the top
        /// width is tW at bP[1]+h. The top edge is left out: callers close it with the body drawn
        /// above, or with a separate line. With tW equal to bW the shape is an open rectangle.
        /// </summary>
        private void drawTrapezium( double[] bP, double tW, double bW, double h )
        {
            double[] arrP = { bP[0]-tW/2, bP[1]+h, bP[2],
                              bP[0]-bW/2, bP[1], bP[2],
                              bP[0]+bW/2, bP[1], bP[2],
                              bP[0]+tW/2, bP[1]+h, bP[2] } ;
            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Draws an arc of the given radius over a chord width wide whose ends sit at basePoint's
        /// height, cut by a centered gap of slotWidth, as two arcs. arcHeight raises the apex,
        /// getArcCenter places the center, and getArcAngle gives the angles of the chord ends and
        /// the gap edges. Example: width 10, radius 13, slotWidth 4: apex 1 above the chord, center
        /// 12 below it, chord ends near 1.176 and 1.966 rad, gap edges near 1.416 and 1.726 rad.
        /// With slotWidth 0 both gap angles are π/2 and the two arcs meet at the apex.
        /// </summary>
        private void drawSlotArc( double[] basePoint, double radius, double width, double slotWidth )
        {
            // Nothing is drawn when the radius is too small for the chord or the gap is at least
            // as wide as the chord. No id is added in that case, so a slot as wide as a face
            // leaves that face with no upper arc.
            if( radius >= width/2 && width > slotWidth ) {
                double[] p1 = new double[ 3 ] {basePoint[0]+width/2, basePoint[1], basePoint[2]} ;
                double[] p2 = new double[ 3 ] {basePoint[0]-width/2, basePoint[1], basePoint[2]} ;
                double[] p3 = new double[ 3 ] {basePoint[0], basePoint[1]+arcHeight(width,radius), basePoint[2]} ;
                double[] center = getArcCenter( p1, p2, p3 ) ;
                // getArcAngle reads only the sign of these points' y offset. The angles returned
                // are therefore where the upper half of the circle reaches x = basePoint[0] ±
                // slotWidth/2.
                double[] p4 = new double[ 3 ] {basePoint[0]+slotWidth/2, getYCoor( center, radius, slotWidth ), basePoint[2]} ;
                double[] p5 = new double[ 3 ] {basePoint[0]-slotWidth/2, getYCoor( center, radius, slotWidth ), basePoint[2]} ;
                double startAngle = getArcAngle( p1,center,radius ), endAngle = getArcAngle( p2,center,radius ) ;
                double slotStart = getArcAngle( p4,center,radius ), slotEnd = getArcAngle( p5,center,radius ) ;
                id = bCAD.createArcA( center , radius , startAngle, slotStart ) ;
                idObject.Add(id) ;
                id = bCAD.createArcA( center , radius , slotEnd, endAngle ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Routes a type A hexagon nut to its front or side routine. The top view reuses
        /// drawHexagonNutBTop, so types A, B and C share one top view. The d and p arguments are
        /// read only by that top view; the front and side routines ignore them.
        /// </summary>
        public virtual void drawHexagonNutA( double[] bP, double d, double e, double h, double s, double d1, double p, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawHexagonNutA( bP, d, e, h, s, d1, p ) ;
                break ;

                case SIDE_VIEW:
                    this.drawHexagonNutASide( bP, d, e, h, s, d1, p ) ;
                break ;

                case TOP_VIEW:
                    this.drawHexagonNutBTop( bP, d, e, h, s, d1, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view with width e, chamfered top and bottom. It draws the outline polyline, face
        /// edges at ±e/4 and an upper and lower arc on each of the three faces between them. colE
        /// is the horizontal run of a chamfer from e in to d1, and heiColE is its rise at a 30°
        /// slope. Example: e=20 and d1=16 give colE=2 and heiColE≈1.155, so the side walls run from
        /// 1.155 to h-1.155 above bP.
        /// </summary>
        private void drawHexagonNutA( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            // Clearing here means idObject holds only this drawing. Callers that build on it, such
            // as drawHexagonNutF and drawBlindNutA, add their own ids after this call returns.
            idObject.Clear() ;
            this.setSolidLine() ;
            double colE = (e-d1)/2 ;
            double heiColE = colE*Math.Tan(Math.PI/6) ;

            // The outline starts and ends at bP itself, so it closes at the middle of the bottom
            // edge. bP[2] is not read; every vertex gets z=0.
            double[] arrP = { bP[0]    , bP[1]    , 0,
                              bP[0]-e/2+colE, bP[1]    , 0,
                              bP[0]-e/2, bP[1]+heiColE, 0,
                              bP[0]-e/2, bP[1]+h-heiColE, 0,
                              bP[0]-e/2+colE, bP[1]+h, 0,
                              bP[0]+e/2-colE, bP[1]+h, 0,
                              bP[0]+e/2, bP[1]+h-heiColE, 0,
                              bP[0]+e/2, bP[1]+heiColE, 0,
                              bP[0]+e/2-colE, bP[1]    , 0,
                              bP[0]    , bP[1]    , 0 } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            // A regular hexagon with corners at ±e/2 on the x axis has its other corners at ±e/4.
            // These edges run between the two chamfer heights.
            double[] p1 = new double[ 3 ] { bP[0]+e/4, bP[1]+heiColE, 0} ;
            double[] p2 = new double[ 3 ] { bP[0]+e/4, bP[1]+h-heiColE, 0} ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // p1 and p2 are reused from here on with only their coordinates changed. p2 keeps its
            // height h-heiColE, which the arcs below need.
            p1[0] = p2[0] = bP[0]-e/4 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // 画圆弧
            double x = (s-d1)*Math.Tan(Math.PI/6)/2 ;
            // x is the drop from the top to the middle face's arc apex, and it is taken from s
            // rather than e. p1 is raised to p2's height so the arc ends where the face edges meet
            // the upper chamfer.
            p1[0] = bP[0]+e/4 ;
            p1[1] = p2[1] ;

            // p1 and p2 are level and p3 sits midway between them in x, so getArcCenter puts the
            // center straight below p3. The radius is then p3's height above the center.
            double[] p3 = new double[ 3 ] { bP[0], bP[1]+h-x, 0} ;
            double[] center = getArcCenter( p1,p2,p3 ) ;
            double radius = p3[1]-center[1] ;
            double startAngle = getArcAngle( p1,center,radius ), endAngle = getArcAngle( p2,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;
            // Shifting the center up by 2(radius+x)-h and adding π to both angles turns the arc
            // upside down about mid-height. Example: h=10, x=0.5, radius 20: the upper apex is 9.5
            // above bP and the center is at -10.5. The shift of 31 moves the center to 20.5, so
            // the lower arc's lowest point is 0.5 above bP and its ends land at heiColE.
            center[1] += (radius+x)*2-h ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // Left face: p1 and p2 move to its edges at -e/4 and -e/2 and keep their height. p3
            // moves to the face middle at -3e/8 and stays at h-x, so all three upper arcs share
            // one apex height.
            p1[0] = bP[0]-e/4 ;
            p2[0] = bP[0]-e/2 ;
            p3[0] = bP[0]-e/2+e/8 ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ;
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;
            center[1] += (radius+x)*2-h ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // Right face mirrors the left, with edges at +e/2 and +e/4 and apex at +3e/8. The same
            // half-height shift gives its lower arc.
            p1[0] = bP[0]+e/2 ;
            p2[0] = bP[0]+e/4 ;
            p3[0] = bP[0]+e/2-e/8 ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ;
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;

            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;
            center[1] += (radius+x)*2-h ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Side view s wide: a chamfered outline, the center edge where two faces meet, and an
        /// upper and lower arc on each of the two faces. The sizes swap roles compared with the
        /// front view. sideH and colS size the chamfer from s and set the apex drop. arcH is taken
        /// from e and sets how far below the top the arc ends sit.
        /// </summary>
        private void drawHexagonNutASide( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;

            double sideH = (s-d1)/2 ;
            double colS = sideH*Math.Tan(Math.PI/6) ;
            double arcH = (e-d1)*Math.Tan(Math.PI/6)/2 ;

            double radius ;
            double[] p1 = new double[ 3 ], arcCenter ;
              
            double[] arrP = { bP[0]       , bP[1]       , 0,
                              bP[0]-s/2+sideH, bP[1]       , 0,
                              bP[0]-s/2, bP[1]+colS   , 0,
                              bP[0]-s/2, bP[1]+h-colS     , 0,
                              bP[0]-s/2+sideH, bP[1]+h     , 0,
                              bP[0]+s/2-sideH, bP[1]+h     , 0,
                              bP[0]+s/2, bP[1]+h-colS  , 0,
                              bP[0]+s/2, bP[1]+colS      , 0,
                              bP[0]+s/2-sideH, bP[1]       , 0,
                              bP[0]       , bP[1]       , 0 } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            p1[0] = bP[0] ;
            p1[1] = bP[1]+h-arcH ;
            double[] p2 = new double[ 3 ] ;
            // bP[1] is raised by arcH only for the createLine call, so the center edge starts at
            // arcH instead of 0. It is lowered again straight after, and the caller's array ends
            // as it came in.
            bP[1] += arcH ;
            id = bCAD.createLine( bP,p1 ) ;
            bP[1] -= arcH ;
            idObject.Add(id) ;

            // Right face arc: ends at x+s/2 and at x, both at h-arcH, with apex at the face middle
            // x+s/4 at h-colS. p1 still holds the center edge's top end and serves as the arc's
            // left end.
            p2[0] = bP[0]+s/2 ;
            p2[1] = bP[1]+h-arcH ;
            p2[2] = bP[2] ;
            double[] p3 = new double[ 3 ] { bP[0]+s/4, bP[1]+h-colS, 0 } ;
            arcCenter = getArcCenter( p2,p1,p3) ;
            radius = p3[1] - arcCenter[1] ;
            double startAngle = getArcAngle( p2,arcCenter,radius ), endAngle = getArcAngle( p1,arcCenter,radius ) ;
            id = bCAD.createArcA( arcCenter , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;
            // Same half-height mirror as the front view, with colS as the apex drop. The lower
            // arc's lowest point lands colS above bP[1].
            arcCenter[1] += (radius+colS)*2-h ;
            id = bCAD.createArcA( arcCenter , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // Undo the mirror shift, then move the center left by s/2 to draw the same pair over
            // the left face. The angles are reused because only the center moves.
            arcCenter[1] -= (radius+colS)*2-h ;
            arcCenter[0] -= s/2 ;
            id = bCAD.createArcA( arcCenter , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;
            arcCenter[1] += (radius+colS)*2-h ;
            id = bCAD.createArcA( arcCenter , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Type B routes like type A. Its front and side views chamfer only the top face, and its
        /// top view is shared with types A and C.
        /// </summary>
        public virtual void drawHexagonNutB( double[] bP, double d, double e, double h, double s, double d1, double p, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawHexagonNutB( bP, d, e, h, s, d1, p ) ;
                break ;

                case SIDE_VIEW:
                    this.drawHexagonNutBSide( bP, d, e, h, s, d1, p ) ;
                break ;

                case TOP_VIEW:
                    this.drawHexagonNutBTop( bP, d, e, h, s, d1, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view chamfered only at the top. The outline has square bottom corners, the face
        /// edges at ±e/4 run up from the bottom face to the chamfer, and each face gets only its
        /// upper arc. The arc steps match drawHexagonNutA without the mirrored lower copies.
        /// </summary>
        private void drawHexagonNutB( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            idObject.Clear();
            this.setSolidLine() ;
            double colE = (e-d1)/2 ;
            double heiColE = colE*Math.Tan(Math.PI/6) ;

            double radius ;

            double[] arrP = { bP[0]    , bP[1]    , 0,
                              bP[0]-e/2, bP[1]    , 0,
                              bP[0]-e/2, bP[1]+h-heiColE, 0,
                              bP[0]-e/2+colE, bP[1]+h, 0,
                              bP[0]+e/2-colE, bP[1]+h, 0,
                              bP[0]+e/2, bP[1]+h-heiColE, 0,
                              bP[0]+e/2, bP[1]    , 0,
                              bP[0]    , bP[1]    , 0 } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            double[] p1 = new double[ 3 ] { bP[0]+e/4, bP[1], 0} ;
            double[] p2 = new double[ 3 ] { bP[0]+e/4, bP[1]+h-heiColE, 0 } ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] = bP[0]-e/4 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // 画圆弧
            double x = (s-d1)*Math.Tan(Math.PI/6)/2 ;
            // p1 is raised to the face edge's top, so the middle arc spans ±e/4 at h-heiColE with
            // its apex at h-x, where x again comes from s.
            p1[0] = bP[0]+e/4 ;
            p1[1] = p2[1] ;

            double[] p3 = new double[ 3 ] { bP[0], bP[1]+h-x, 0} ;
            double[] center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ;
            double startAngle = getArcAngle( p1,center,radius ), endAngle = getArcAngle( p2,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]-e/4 ;
            p2[0] = bP[0]-e/2 ;
            p3[0] = bP[0]-e/2+e/8 ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ; 
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]+e/2 ;
            p2[0] = bP[0]+e/4 ;
            p3[0] = bP[0]+e/2-e/8 ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ; 
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Side view chamfered only on top. Here colE and heiColE are computed from s, though they
        /// share names with the front view's values from e, and x is computed from e. The center
        /// edge runs from bP up to h-x. The right face's arc is copied to the left face by shifting
        /// its center s/2 with the same angles.
        /// </summary>
        private void drawHexagonNutBSide( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            double colE = (s-d1)/2 ;
            double heiColE = colE*Math.Tan(Math.PI/6) ;

            double radius ;

            double[] arrP = { bP[0]    , bP[1]    , 0,
                              bP[0]-s/2, bP[1]    , 0,
                              bP[0]-s/2, bP[1]+h-heiColE, 0,
                              bP[0]-s/2+colE, bP[1]+h, 0,
                              bP[0]+s/2-colE, bP[1]+h, 0,
                              bP[0]+s/2, bP[1]+h-heiColE, 0,
                              bP[0]+s/2, bP[1]    , 0,
                              bP[0]    , bP[1]    , 0 } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            double x = (e-d1)*Math.Tan(Math.PI/6)/2 ;
            double[] p1 = new double[ 3 ] { bP[0], bP[1]+h-x, 0} ;
            // The center edge starts at bP itself, on the bottom face, since this view has no
            // lower chamfer.
            id = bCAD.createLine( bP, p1 ) ;
            idObject.Add(id) ;

            // p2 and p1 are the face ends at x+s/2 and x, and p3 is the apex at the face middle.
            // getArcCenter gets p2 first, so its first point differs in x from both others.
            double[] p2 = new double[ 3 ] { bP[0]+s/2, bP[1]+h-x, bP[2]} ;
            // 画圆弧
            double[] p3 = new double[ 3 ] { bP[0]+s/4, bP[1]+h-heiColE, 0} ;
            double[] center = getArcCenter( p2,p1,p3) ;
            radius = p3[1]-center[1] ;
            double startAngle = getArcAngle( p2,center,radius ), endAngle = getArcAngle( p1,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            center[0] -= s/2 ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Top view shared by types A, B and C, and by type F through drawHexagonNutFTop. It draws
        /// a six-sided regular polygon of radius e/2 at angle π/6, circles of diameter d1 and d-2p,
        /// and a thin arc of radius d/2 from π/2 to π/4. Example: d=10 and p=1.5 give an inner
        /// circle of radius 3.5.
        /// </summary>
        private void drawHexagonNutBTop( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            id = bCAD.createRegularP( bP, e/2, Math.PI/6, 6 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , d1/2 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , (d-2*p)/2 ) ;
            idObject.Add(id) ;

            double startAngle = Math.PI/2, slotAngle=Math.PI/4 ;
            // The thin width applies from here and is not switched back in this method.
            // drawHexagonNutFTop, which draws more after this, calls setSolidLine before its
            // lines.
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Type C adds a base of height hw under a type B body, with hw counted inside the total
        /// height h. The top view reuses type B's and does not read hw.
        /// </summary>
        public virtual void drawHexagonNutC( double[] bP, double d, double e, double h, double s, double d1, double p, double hw, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawHexagonNutC( bP, d, e, h, s, d1, p, hw ) ;
                break ;

                case SIDE_VIEW:
                    this.drawHexagonNutCSide( bP, d, e, h, s, d1, p, hw ) ;
                break ;

                case TOP_VIEW:
                    this.drawHexagonNutBTop( bP, d, e, h, s, d1, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Raises bP by hw, draws a type B front view of height h-hw there, and lowers bP back. It
        /// then adds an open rectangle d1 wide and hw tall underneath. Order matters:
        /// drawHexagonNutB clears idObject, so the base is added afterwards and its id is kept.
        /// Example: h=12 and hw=2 put the body from 2 to 12 and the base from 0 to 2.
        /// </summary>
        private void drawHexagonNutC( double[] bP, double d, double e, double h, double s, double d1, double p, double hw )
        {
            bP[1] += hw ;
            this.drawHexagonNutB( bP, d, e, h-hw, s, d1, p ) ;
            bP[1] -= hw ;
            this.drawTrapezium( bP, d1, d1, hw ) ;
        }

        /// <summary>
        /// Same stacking as the front view, using the type B side view for the body. The base keeps
        /// width d1.
        /// </summary>
        private void drawHexagonNutCSide( double[] bP, double d, double e, double h, double s, double d1, double p, double hw )
        {
            bP[1] += hw ;
            this.drawHexagonNutBSide( bP, d, e, h-hw, s, d1, p ) ;
            bP[1] -= hw ;
            this.drawTrapezium( bP, d1, d1, hw ) ;
        }

        /// <summary>
        /// Type D; only the top view reads d and p.
        /// </summary>
        public virtual void drawHexagonNutD( double[] bP, double d, double e, double h, double s, double d1, double p, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawHexagonNutD( bP, d, e, h, s, d1, p ) ;
                break ;

                case SIDE_VIEW:
                    this.drawHexagonNutDSide( bP, d, e, h, s, d1, p ) ;
                break ;

                case TOP_VIEW:
                    this.drawHexagonNutDTop( bP, d, e, h, s, d1, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Draws a rectangle e wide and 0.9h tall standing 0.1h above bP, split at the center by
        /// drawSlotRec with no gap, plus face edges at ±e/4. Under it goes a trapezium narrowing
        /// from d1 at the top to d1-0.2h at bP. Example: h=10 and d1=16 put the body from 1 to 10,
        /// and the base goes from 16 wide at y=1 to 14 wide at y=0.
        /// </summary>
        private void drawHexagonNutD( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            // bP[1] is lifted for the body and its edges and lowered before the base is drawn, so
            // the array is restored before returning.
            bP[1] += 0.1*h ;
            this.drawSlotRec( bP, e, 0.9*h, 0 ) ;

            double[] p1 = new double[ 3 ] { bP[0]-e/4, bP[1], bP[2]} ;
            double[] p2 = new double[ 3 ] { bP[0]-e/4, bP[1]+0.9*h, bP[2]} ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]+e/4 ;
            p2[0] = bP[0]+e/4 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            bP[1] -= 0.1*h ;
            this.drawTrapezium( bP, d1, d1-0.2*h, 0.1*h ) ;
        }

        /// <summary>
        /// Same as the front view but with a single center edge instead of edges at ±e/4; the body
        /// keeps width e.
        /// </summary>
        private void drawHexagonNutDSide( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            idObject.Clear() ;

            this.setSolidLine() ;
            bP[1] += 0.1*h ;
            this.drawSlotRec( bP, e, 0.9*h, 0 ) ;

            double[] p1 = new double[ 3 ] { bP[0], bP[1], bP[2]} ;
            double[] p2 = new double[ 3 ] { bP[0], bP[1]+0.9*h, bP[2]} ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            bP[1] -= 0.1*h ;
            this.drawTrapezium( bP, d1, d1-0.2*h, 0.1*h ) ;
        }

        /// <summary>
        /// Like drawHexagonNutBTop but without the d1 circle: the polygon of radius e/2, the inner
        /// circle d-2p and the thin arc at d/2. The thin width is still set when it returns.
        /// </summary>
        private void drawHexagonNutDTop( double[] bP, double d, double e, double h, double s, double d1, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            id = bCAD.createRegularP( bP, e/2, Math.PI/6, 6 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , (d-2*p)/2 ) ;
            idObject.Add(id) ;


            double startAngle = Math.PI/2, slotAngle=Math.PI/4 ;
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Type E: a hexagon with radial slots b wide cut down from the top face to height h1. The
        /// front view shows three slots, the side view two and the top view six.
        /// </summary>
        public virtual void drawHexagonNutE( double[] bP, double d, double e, double h, double s, double p, double h1, double b, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawHexagonNutE( bP, d, e, h, s, p, h1, b ) ;
                break ;

                case SIDE_VIEW:
                    this.drawHexagonNutESide( bP, d, e, h, s, p, h1, b ) ;
                break ;

                case TOP_VIEW:
                    this.drawHexagonNutETop( bP, d, e, h, s, p, h1, b ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view with width e and the slots cut from the top. The outline ends at ±b/2 on the
        /// top edge, leaving the middle slot open, and face edges stand at ±e/4. Each face's upper
        /// arc goes through drawSlotArc with a gap for its slot, and the lower arcs are mirrored
        /// whole copies. The chamfer sizes use sideH = 0.9·s where the other types use d1.
        /// </summary>
        private void drawHexagonNutE( double[] bP, double d, double e, double h, double s, double p, double h1, double b )
        {
            idObject.Clear() ;
            this.setSolidLine() ;

            double sideH = 0.9*s ;
            double colE = (e-sideH)/2 ;
            double heiColE = colE*Math.Tan(Math.PI/6) ;
            double arcH = (s-sideH)*Math.Tan(Math.PI/6)/2 ;

            double radius ;
            double[] p1, p2, p3 ;

            // The polyline is open on the top edge between -b/2 and +b/2. The middle slot's
            // drawSlot call supplies the walls down to h1.
            double[] arrP = { bP[0]-b/2     , bP[1]+h     , 0,
                              bP[0]-e/2+colE, bP[1]+h     , 0,
                              bP[0]-e/2, bP[1]+h-heiColE  , 0,
                              bP[0]-e/2, bP[1]+heiColE   , 0,
                              bP[0]-e/2+colE, bP[1]       , 0,
                              bP[0]+e/2-colE, bP[1]       , 0,
                              bP[0]+e/2, bP[1]+heiColE      , 0,
                              bP[0]+e/2, bP[1]+h-heiColE  , 0,
                              bP[0]+e/2-colE, bP[1]+h     , 0,
                              bP[0]+b/2     , bP[1]+h     , 0 } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            p1 = new double[ 3 ] { bP[0]+e/4, bP[1]+heiColE, 0} ;
            p2 = new double[ 3 ] { bP[0]+e/4, bP[1]+h-heiColE, 0} ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] = bP[0]-e/4 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // 画圆弧
            double[] center ;
            p1[0] = bP[0]+e/4 ;
            p1[1] = p2[1] ;

            // Only this arc's angles are used, for the mirrored lower arc. The upper arc is drawn
            // by drawSlotArc with its chord at h-heiColE, e/2 wide between the face edges, and a
            // gap of b.
            p3 = new double[ 3 ] { bP[0]    , bP[1]+h-arcH  , 0} ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ;
            double startAngle = getArcAngle( p1,center,radius ), endAngle = getArcAngle( p2,center,radius ) ;
            // bP is moved to the chord's middle for drawSlotArc and back right after, so later
            // offsets from bP stay correct.
            bP[1] += (h-heiColE) ;
            drawSlotArc( bP, radius, e/2, b ) ;
            bP[1] -= (h-heiColE) ;

            // Mirror about mid-height as in drawHexagonNutA, with arcH as the apex drop. The lower
            // arc is whole while the upper one is split by the slot.
            center[1] += (radius+arcH)*2-h ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]-e/4  ;
            p2[0] = bP[0]-e/2  ;
            p3[0] = bP[0]-e/2+e/8   ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ;
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;
            // Side face: bP moves to the face middle at -3e/8 and up to the chord. The chord is
            // e/4 wide and the slot on this face is b/2 wide. If b/2 is not narrower than e/4,
            // drawSlotArc draws nothing for this face.
            bP[1] += (h-heiColE) ;
            bP[0] -= (e/2-e/8) ;
            drawSlotArc( bP, radius, e/4, b/2) ;
            bP[1] -= (h-heiColE) ;
            bP[0] += (e/2-e/8) ;
            center[1] += (radius+arcH)*2-h ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]+e/2 ;
            p2[0] = bP[0]+e/4 ;
            p3[0] = bP[0]+e/2-e/8 ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ; 
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;
            bP[1] += (h-heiColE) ;
            bP[0] += (e/2-e/8) ;
            drawSlotArc( bP, radius, e/4, b/2) ;
            bP[1] -= (h-heiColE) ;
            bP[0] -= (e/2-e/8) ;
            center[1] += (radius+arcH)*2-h ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // Slot walls run from h1 up to the top face. One is b wide at the center and two are
            // b/2 wide at the side-face middles, ±3e/8.
            p1[0] = bP[0]    ;
            p1[1] = bP[1]+h1 ;
            drawSlot( p1, b, h-h1 ) ;
            p1[0] = bP[0]-e/2+e/8 ;
            drawSlot( p1, b/2, h-h1 ) ;

            p1[0] = bP[0]+e/2-e/8 ;
            drawSlot( p1, b/2, h-h1 ) ;
        }

        /// <summary>
        /// Side view with two slots, one in the middle of each visible face at ±s/4. colE is the
        /// slot's drawn width, b·cos(π/6); b=4 gives about 3.464. The upper face arcs go through
        /// drawSlotArc and the lower ones are mirrored copies. Unlike the front view, this outline
        /// is closed.
        /// </summary>
        private void drawHexagonNutESide( double[] bP, double d, double e, double h, double s, double p, double h1, double b )
        {
            idObject.Clear();
            this.setSolidLine() ;

            double sideH = 0.9*s ;
            double colS = (s-sideH)/2 ;
            double heiColS = colS*Math.Tan(Math.PI/6) ;
            double arcH = (e-sideH)*Math.Tan(Math.PI/6)/2 ;
            
            double colE = b*Math.Cos(Math.PI/6) ;

            double radius ;
            
            double[] arrP = { bP[0]    , bP[1]    , 0,
                              bP[0]-s/2+colS, bP[1]    , 0,
                              bP[0]-s/2, bP[1]+heiColS, 0,
                              bP[0]-s/2, bP[1]+h-heiColS, 0,
                              bP[0]-s/2+colS, bP[1]+h, 0,
                              bP[0]+s/2-colS, bP[1]+h, 0,
                              bP[0]+s/2, bP[1]+h-heiColS, 0,
                              bP[0]+s/2, bP[1]+heiColS, 0,
                              bP[0]+s/2-colS, bP[1]    , 0,
                              bP[0]    , bP[1]    , 0 } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            double[] arcCenter ;
            double[] p1 = new double[ 3 ] { bP[0], bP[1]+h-arcH, 0} ;
            bP[1] += arcH ;
            id = bCAD.createLine( bP, p1 ) ;
            bP[1] -= arcH ;
            idObject.Add(id) ;
            
            double[] p2 = new double[ 3 ] { bP[0]+s/2, bP[1]+h-arcH, bP[2]} ;
            double[] p3 = new double[ 3 ] { bP[0]+s/4, bP[1]+h-heiColS, 0} ;
            arcCenter = getArcCenter( p2,p1,p3) ;
            radius = p3[1]-arcCenter[1] ;
            double startAngle = getArcAngle( p2,arcCenter,radius ), endAngle = getArcAngle( p1,arcCenter,radius ) ;
            // p3 is moved down from the apex to the chord's height so it can serve as
            // drawSlotArc's base point at the right face's middle.
            p3[1] = bP[1]+h-arcH ;
            drawSlotArc( p3, radius, s/2, colE ) ;
            arcCenter[1] += (radius+heiColS)*2-h ;
            id = bCAD.createArcA( arcCenter , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // Undo the mirror shift, then move the center and the base point left by s/2 for the
            // left face.
            arcCenter[1] -= (radius+heiColS)*2-h ;
            arcCenter[0] -= s/2 ;
            p3[0] -= s/2 ;
            drawSlotArc( p3, radius, s/2, colE ) ;
            
            arcCenter[1] += (radius+heiColS)*2-h ;
            id = bCAD.createArcA( arcCenter , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // p3 now sits at x-s/4. Its height is set to h1 for the first slot, then it moves
            // right by s/2 for the second.
            p3[1] = bP[1]+h1 ;
            drawSlot( p3, colE, h-h1 ) ;
            p3[0] += s/2 ;
            drawSlot( p3, colE, h-h1 ) ;
        }

        /// <summary>
        /// Top view of type E: the polygon, inner circle and thin arc, then six slots as pairs of
        /// edge lines, and six arcs at radius 0.45·s joining the slots. c is where a line b/2 off a
        /// slot's axis meets the circle of radius (d-2p)/2. de is e/2·cos(π/6), the apothem of a
        /// regular hexagon of radius e/2. f is the half-angle a slot takes from the 0.45·s circle.
        /// Example: d=10, p=1.5 and b=2 give c=√11.25≈3.354.
        /// </summary>
        private void drawHexagonNutETop( double[] bP, double d, double e, double h, double s, double p, double h1, double b )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            double inscribeS = s * 0.9 ;

            id = bCAD.createRegularP( bP, e/2, Math.PI/6, 6 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , (d-2*p)/2 ) ;
            idObject.Add(id) ;

            double startAngle = Math.PI/2, slotAngle=Math.PI/4 ;
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;

            double eSh=0, eLon=0, c=Math.Sqrt((d-2*p)*(d-2*p)/4-b*b/4), de = e/2*Math.Cos(Math.PI/6), f=Math.Atan(b/2/(inscribeS/2)) ;
            double[] p1, p2 ;
            p1 = new double[3] { bP[0], bP[1], bP[2] } ;
            p2 = new double[3] { bP[0], bP[1], bP[2] } ;
            setSolidLine() ;
            // Slot axis i points at angle -i·π/3. (eSh, -eLon) runs along it and (eLon, eSh) is
            // perpendicular to it, so p1 and p2 lie b/2 to one side at distances c and de along
            // the axis. The second loop does the same b/2 to the other side.
            for (int i=0; i<6; i++) {
                eSh = Math.Cos(i*(Math.PI/3)) ; eLon = Math.Sin(i*(Math.PI/3)) ;
                p1[0] = bP[0]+c*eSh+b/2*eLon ; p1[1] =bP[1]-c*eLon+(b/2)*eSh ;
                p2[0] = bP[0]+de*eSh+b/2*eLon ; p2[1] =bP[1]-de*eLon+(b/2)*eSh ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
            for (int i=0; i<6; i++) {
                eSh = Math.Cos(i*(Math.PI/3)) ; eLon = Math.Sin(i*(Math.PI/3)) ;
                p1[0] = bP[0]+c*eSh-b/2*eLon ; p1[1] =bP[1]-c*eLon-(b/2)*eSh ;
                p2[0] = bP[0]+de*eSh-b/2*eLon ; p2[1] =bP[1]-de*eLon-(b/2)*eSh ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
            // Arc i runs from i·π/3+f to (i+1)·π/3-f. The slot directions -i·π/3 are the same six
            // directions as i·π/3, so each 2f gap is centered on a slot.
            for (int i=0; i<6; i++) {
                 id = bCAD.createArcA( bP , inscribeS/2 , i*(Math.PI/3)+f, (i+1)*(Math.PI/3)-f ) ;
                 idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Type F: a hexagon body of height h1, with an upper part d2 wide above it up to h, cut by
        /// slots b wide.
        /// </summary>
        public virtual void drawHexagonNutF( double[] bP, double d, double e, double h, double s, double d2, double p, double h1, double b, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawHexagonNutF( bP, d, e, h, s, d2, p, h1, b ) ;
                break ;

                case SIDE_VIEW:
                    this.drawHexagonNutFSide( bP, d, e, h, s, d2, p, h1, b ) ;
                break ;

                case TOP_VIEW:
                    this.drawHexagonNutFTop( bP, d, e, h, s, d2, p, h1, b ) ;
                break ;
            }
        }

        /// <summary>
        /// Draws a type A front view of height h1 with d2 as its chamfer size. Above it comes a
        /// rectangle d2 wide from h1 to h with a gap of b in its edges, then the middle slot's
        /// walls and two slot outlines b/2 wide centered at ±(d2/2)·sin 60°. Example: d2=16 and b=4
        /// center those slots near ±6.93, with lines near ±5.93 and ±7.93. drawHexagonNutA clears
        /// idObject, so it stays the first call.
        /// </summary>
        private void drawHexagonNutF( double[] bP, double d, double e, double h, double s, double d2, double p, double h1, double b )
        {
            this.drawHexagonNutA( bP,d, e, h1, s, d2, p ) ;
            bP[1] += h1 ;
            this.drawSlotRec( bP, d2, h-h1, b ) ;
            bP[1] -= h1 ;
            
            // Middle slot walls at ±b/2 from h1 to h. In each chained assignment p2[0] is advanced
            // first and then copied into p1[0].
            double[] p1 = new double[ 3 ] { bP[0]-b/2,bP[1]+h1, bP[2]} ;
            double[] p2 = new double[ 3 ] { bP[0]-b/2,bP[1]+h, bP[2]} ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] += b ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] = bP[0]+d2/2*Math.Sin(60*Math.PI/180)-b/4 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] += b/2 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] = bP[0]-d2/2*Math.Sin(60*Math.PI/180)-b/4 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] += b/2 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Side view: a type A side body of height h1, an upper part d2 wide split at the center,
        /// and two slots centered at ±(d2/2)·sin 30° = ±d2/4. Each slot is drawn 2·colE =
        /// b·cos(π/6) wide. Example: d2=16 and b=4 give centers at ±4 with edges about 1.732 either
        /// side.
        /// </summary>
        private void drawHexagonNutFSide( double[] bP, double d, double e, double h, double s, double d2, double p, double h1, double b )
        {
            this.drawHexagonNutASide( bP,d, e, h1, s, d2, p ) ;
            bP[1] += h1 ;
            this.drawSlotRec( bP, d2, h-h1, 0 ) ;
            bP[1] -= h1 ;

            double colE = b*Math.Cos(Math.PI/6)/2 ;

            double[] p1 = new double[ 3 ] { bP[0]-d2/2*Math.Sin(Math.PI/6)-colE,bP[1]+h1, bP[2]} ;
            double[] p2 = new double[ 3 ] { bP[0]-d2/2*Math.Sin(Math.PI/6)-colE,bP[1]+h, bP[2]} ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] += 2*colE ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] = bP[0]+d2/2*Math.Sin(Math.PI/6)-colE ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] += 2*colE ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Type B top view built with d2 where d1 would go, so that circle marks the upper part.
        /// Six slots follow as pairs of edge lines, using the same rotation as drawHexagonNutETop.
        /// h1 is passed as the height, which the top view does not read.
        /// </summary>
        private void drawHexagonNutFTop( double[] bP, double d, double e, double h, double s, double d2, double p, double h1, double b )
        {
            this.drawHexagonNutBTop( bP,d, e, h1, s, d2, p ) ;

            int i = 0 ;
            // sc and sm are how far along a slot's axis its edges, b/2 off the axis, meet the
            // circles of radius (d-2p)/2 and d2/2. Example: d2=16 and b=4 give sm=√60≈7.746.
            double cEta, cEps, sc = Math.Sqrt((d-2*p)*(d-2*p)/4-b*b/4), sm = Math.Sqrt(d2*d2/4-b*b/4) ;
            double[] p1, p2 ;
            p1 = new double[3] { bP[0], bP[1], bP[2] } ;
            p2 = new double[3] { bP[0], bP[1], bP[2] } ;

            setSolidLine() ;
            for (i=0; i<6; i++) {
                cEta = Math.Cos(i*(Math.PI/3)) ; cEps = Math.Sin(i*(Math.PI/3)) ;
                p1[0] = bP[0]+sc*cEta+b/2*cEps ; p1[1] =bP[1]-sc*cEps+(b/2)*cEta ;
                p2[0] = bP[0]+sm*cEta+b/2*cEps ; p2[1] =bP[1]-sm*cEps+(b/2)*cEta ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
            for (i=0; i<6; i++) {
                cEta = Math.Cos(i*(Math.PI/3)) ; cEps = Math.Sin(i*(Math.PI/3)) ;
                p1[0] = bP[0]+sc*cEta-b/2*cEps ; p1[1] =bP[1]-sc*cEps-(b/2)*cEta ;
                p2[0] = bP[0]+sm*cEta-b/2*cEps ; p2[1] =bP[1]-sm*cEps-(b/2)*cEta ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }

        }

        /// <summary>
        /// Round nut with one straight notch across its top face. d sets the outline width and
        /// outer circle, m the height, n and t the notch width and depth. d1 and p size the inner
        /// circle and thin arc of the top view.
        /// </summary>
        public virtual void drawSlottedFaceNut( double[] bP, double d1, double d, double m, double n, double t, double p, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawSlottedFaceNut( bP, d1, d, m, n, t, p ) ;
                break ;

                case SIDE_VIEW:
                    this.drawSlottedFaceNutSide( bP, d1, d, m, n, t, p ) ;
                break ;

                case TOP_VIEW:
                    this.drawSlottedFaceNutTop( bP, d1, d, m, n, t, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view: an outline d wide and m high with 45° chamfers of 0.1m at all four corners
        /// and a notch n wide and t deep in the top edge. Chamfer lines run at 0.1m and at m-0.1m,
        /// the upper one broken by the notch. Example: m=10, d=20, n=4: chamfers of 1, a bottom
        /// line from -10 to 10 at y=1, and top lines from ±2 to ±10 at y=9.
        /// </summary>
        private void drawSlottedFaceNut( double[] bP, double d1, double d, double m, double n, double t, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            double x = 0.1*m ;

            double[] arrP = { bP[0]    , bP[1]    , bP[2],
                              bP[0]-d/2+x, bP[1]    , bP[2],
                              bP[0]-d/2, bP[1]+x, bP[2],
                              bP[0]-d/2, bP[1]+m-x, bP[2],
                              bP[0]-d/2+x, bP[1]+m, bP[2],
                              bP[0]-n/2, bP[1]+m, bP[2],
                              bP[0]-n/2, bP[1]+m-t, bP[2],
                              bP[0]+n/2, bP[1]+m-t, bP[2],
                              bP[0]+n/2, bP[1]+m, bP[2],
                              bP[0]+d/2-x, bP[1]+m, bP[2],
                              bP[0]+d/2, bP[1]+m-x, bP[2],
                              bP[0]+d/2, bP[1]+x, bP[2],
                              bP[0]+d/2-x, bP[1]    , bP[2],
                              bP[0]    , bP[1]    , bP[2] } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            double[] p1 = new double[ 3 ] { bP[0]-d/2, bP[1]+x, bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]+d/2, bP[1]+x, bP[2] } ;

            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // p2 keeps x+d/2 from the line above. Only p1 moves to the notch's right wall, and
            // both rise to m-x. With n=0 the two top pieces meet at bP[0] and form one full line.
            p1[0] = bP[0]+n/2 ;
            p1[1] = p2[1] = bP[1]+m-x ;

            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]-n/2;
            p2[0] = bP[0]-d/2 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Draws the front outline with n and t set to 0, which makes the top edge unbroken and
        /// joins the two top chamfer lines. With hidden lines on, it then adds a dashed line across
        /// the full width at the notch depth m-t. The front routine clears idObject first, so the
        /// dashed line's id is kept.
        /// </summary>
        private void drawSlottedFaceNutSide( double[] bP, double d1, double d, double m, double n, double t, double p )
        {
            this.drawSlottedFaceNut( bP, d1, d, m, 0, 0, p ) ;

            double[] p1 = new double[ 3 ] { bP[0]-d/2, bP[1]+m-t, bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]+d/2, bP[1]+m-t, bP[2] } ;
            if ( hL ) { 
                this.setDashedLine() ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Top view: outer circle d/2, inner circle (d1-2p)/2 and the thin arc. Next comes the
        /// chamfer edge as two arcs broken where the notch crosses it. When the notch has width and
        /// depth, four lines mark its edges from the inner circle out to the outer one.
        /// </summary>
        private void drawSlottedFaceNutTop( double[] bP, double d1, double d, double m, double n, double t, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            id = bCAD.createCircleA( bP , d/2 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , (d1-2*p)/2 ) ;
            idObject.Add(id) ;

            double startAngle = Math.PI/2, slotAngle=Math.PI/4 ;
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d1/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;

            bCAD.setLineWidth(lineWidth) ;
            // 过渡线圆半径 =d/2-0.1*m
            double arctanSlot = Math.Atan(n/2/(d/2-0.1*m)) ;
            // Half-angle of the notch on the chamfer circle. Example: n=4, d=20, m=10 give radius
            // 9 and atan(2/9)≈0.219 rad, so the arcs run from 0.219 to π-0.219 and from π+0.219 to
            // -0.219. With n=0 the angle is 0 and the arcs are two half circles.
            id = bCAD.createArcA( bP, d/2-0.1*m, arctanSlot, Math.PI-arctanSlot ) ;
            idObject.Add(id) ;
            id = bCAD.createArcA( bP, d/2-0.1*m, Math.PI+arctanSlot, -arctanSlot ) ;
            idObject.Add(id) ;

            // eta and cEta are where the lines y=±n/2 meet the inner and outer circles. p1 and p2
            // then step through upper right, lower right, lower left and upper left by moving n
            // down, 2·eta and 2·cEta left, and n up.
            if( n  != 0 && t != 0 ) {
                double eta = Math.Sqrt( (d1-2*p)*(d1-2*p)/4-n*n/4 ), cEta = Math.Sqrt( d*d/4-n*n/4 ) ;

                double[] p1 = new double[ 3 ] { bP[0]+eta, bP[1]+n/2, bP[2] } ;
                double[] p2 = new double[ 3 ] { bP[0]+cEta, bP[1]+n/2, bP[2] } ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;

                p1[1] -= n ;
                p2[1] -= n ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;

                p1[0] -= 2*eta ;
                p2[0] -= 2*cEta ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;

                p1[1] += n ;
                p2[1] += n ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Round nut with axial holes in its top face; the side view draws exactly what the front
        /// view does. bD sets the outline width and c its chamfer. Holes d1 wide and h deep with a
        /// c1 chamfer sit at ±bD1/2. d and p size the top view's inner circle and thin arc.
        /// </summary>
        public virtual void drawRoundSetPinHoleNut( double[] bP, double d, double bD, double bD1, double m, double d1, double h, double c, double c1, double p, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawRoundSetPinHoleNut( bP, d, bD, bD1, m, d1, h, c, c1, p ) ;
                break ;

                case SIDE_VIEW:
                    this.drawRoundSetPinHoleNut( bP, d, bD, bD1, m, d1, h, c, c1, p ) ;
                break ;

                case TOP_VIEW:
                    this.drawRoundSetPinHoleNutTop( bP, d, bD, bD1, m, d1, h, c, c1, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view: a chamfered outline with lines at c and m-c. With hidden lines on, it adds
        /// two dashed holes at x=±bD1/2, each with a c1 chamfer at the mouth, walls down to m-h, a
        /// point at m-h-d1/2, and cross lines at m-h and m-c1. Example: bD1=20, d1=4, c1=1, m=10,
        /// h=6: the right hole opens from 7 to 13 at y=10, its walls at 8 and 12 reach y=4, and its
        /// point is at (10, 2).
        /// </summary>
        private void drawRoundSetPinHoleNut( double[] bP, double d, double bD, double bD1, double m, double d1, double h, double c, double c1, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            double[] arrP = { bP[0]    , bP[1]    , bP[2],
                              bP[0]-bD/2+c, bP[1]    , bP[2],
                              bP[0]-bD/2, bP[1]+c, bP[2],
                              bP[0]-bD/2, bP[1]+m-c, bP[2],
                              bP[0]-bD/2+c, bP[1]+m, bP[2],
                              bP[0]+bD/2-c, bP[1]+m, bP[2],
                              bP[0]+bD/2, bP[1]+m-c, bP[2],
                              bP[0]+bD/2, bP[1]+c, bP[2],
                              bP[0]+bD/2-c, bP[1]    , bP[2],
                              bP[0]    , bP[1]    , bP[2] } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;
            arrP = null ;
            double[] p1 = new double[ 3 ] { bP[0]-bD/2, bP[1]+c, bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]+bD/2, bP[1]+c, bP[2] } ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[1] = p2[1] = bP[1]+m-c ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // 画线图圆孔
            if( hL ) {
                this.setDashedLine() ;
                double[] arrP1 = { bP[0]+bD1/2-d1/2-c1, bP[1]+m     , bP[2],
                                  bP[0]+bD1/2-d1/2,  bP[1]+m-c1, bP[2],
                                  bP[0]+bD1/2-d1/2, bP[1]+m-h  , bP[2],
                                  bP[0]+bD1/2, bP[1]+m-h-d1/2, bP[2],
                                  bP[0]+bD1/2+d1/2, bP[1]+m-h  , bP[2],
                                  bP[0]+bD1/2+d1/2, bP[1]+m-c1 , bP[2],
                                  bP[0]+bD1/2+d1/2+c1,bP[1]+m, bP[2] } ;
                id = bCAD.createPLine( arrP1 ) ;
                idObject.Add(id) ;
                // Only every third entry, the x values, is shifted by -bD1, which moves the hole
                // from +bD1/2 to -bD1/2 while y and z stay.
                for (int i=0; i<arrP1.Length; i+=3) {
                    arrP1[i] -= bD1 ;
                }
                id = bCAD.createPLine( arrP1 ) ;
                idObject.Add(id) ;
                p1[0] = bP[0]+bD1/2-d1/2 ;
                p2[0] = bP[0]+bD1/2+d1/2 ;
                p1[1] = p2[1] = bP[1]+m-h ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
                p1[1] = p2[1] = bP[1]+m-c1 ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
                // p1 and p2 still hold the right hole's line at m-c1. Shifting both by -bD1 gives
                // the left hole's line, and the last pair drops to m-h for that hole's bottom
                // line.
                p1[0] -= bD1 ;
                p2[0] -= bD1 ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
                p1[1] = p2[1] = bP[1]+m-h ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
                arrP1 = null ;
            }
        }

        /// <summary>
        /// Adds two concentric circles about bP in the order given. It neither clears idObject nor
        /// changes line style, so the caller's current settings apply.
        /// </summary>
        private void drawTwoCir( double[] bP, double r1, double r2 )
        {
            id = bCAD.createCircleA( bP , r1 ) ;
            idObject.Add(id) ;
            id = bCAD.createCircleA( bP , r2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Top view: outer circle bD/2, chamfer circle bD/2-c, inner circle and thin arc. The width
        /// then goes back to lineWidth for four holes, each a hole circle and a chamfer circle, at
        /// ±bD1/2 on the x and y axes. The front view shows only the pair on the x axis.
        /// </summary>
        private void drawRoundSetPinHoleNutTop( double[] bP, double d, double bD, double bD1, double m, double d1, double h, double c, double c1, double p )
        {
            idObject.Clear();
            this.setSolidLine() ;
            id = bCAD.createCircleA( bP , bD/2 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , bD/2-c ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , (d-2*p)/2 ) ;
            idObject.Add(id) ;

            double startAngle = Math.PI/2, slotAngle=Math.PI/4 ;
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;

            bCAD.setLineWidth(lineWidth) ;
            // p1 is moved through the four hole positions in turn: (+bD1/2, 0), (-bD1/2, 0), (0,
            // +bD1/2) and (0, -bD1/2).
            double[] p1 = new double[ 3 ] { bP[0]+bD1/2, bP[1], bP[2] } ;
            this.drawTwoCir( p1, d1/2, d1/2+c1 ) ;
            p1[0] -= bD1 ;
            this.drawTwoCir( p1, d1/2, d1/2+c1 ) ;

            p1[0] = bP[0] ;
            p1[1] = bP[1]+bD1/2 ;
            this.drawTwoCir( p1, d1/2, d1/2+c1 ) ;
            p1[1] -= bD1 ;
            this.drawTwoCir( p1, d1/2, d1/2+c1 ) ;
        }

        /// <summary>
        /// Round nut with radial holes. The front view shows one end-on and the top view four
        /// side-on, and the side view draws exactly what the front view does. p1 is a number here,
        /// used to scale the hatch.
        /// </summary>
        public virtual void drawRoundRadiallyHoleNut( double[] bP, double d, double bD, double m, double d1, double h, double c, double c1, double p, double p1, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawRoundRadiallyHoleNut( bP, d, bD, m, d1, h, c, c1, p,p1 ) ;
                break ;

                case SIDE_VIEW:
                    this.drawRoundRadiallyHoleNut( bP, d, bD, m, d1, h, c, c1, p, p1 ) ;
                break ;

                case TOP_VIEW:
                    this.drawRoundRadiallyHoleNutTop( bP, d, bD, m, d1, h, c, c1, p, p1 ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view as a section: the chamfered outline and chamfer lines, and a hatch over the
        /// band between c and m-c with a hole cut around the end-on radial hole. That hole's two
        /// circles sit at mid-height. With hidden lines on, the two radial holes seen from the side
        /// are drawn dashed on the left and right walls.
        /// </summary>
        private void drawRoundRadiallyHoleNut( double[] bP, double d, double bD, double m, double d1, double h, double c, double c1, double p, double p1 )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            
            double[] arrP = { bP[0]    , bP[1]    , bP[2],
                              bP[0]-bD/2+c, bP[1]    , bP[2],
                              bP[0]-bD/2, bP[1]+c, bP[2],
                              bP[0]-bD/2, bP[1]+m-c, bP[2],
                              bP[0]-bD/2+c, bP[1]+m, bP[2],
                              bP[0]+bD/2-c, bP[1]+m, bP[2],
                              bP[0]+bD/2, bP[1]+m-c, bP[2],
                              bP[0]+bD/2, bP[1]+c, bP[2],
                              bP[0]+bD/2-c, bP[1]    , bP[2],
                              bP[0]    , bP[1]    , bP[2] } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;
            arrP = null ;
            double[] pt1 = new double[ 3 ] { bP[0]-bD/2, bP[1]+c, bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]+bD/2, bP[1]+c, bP[2] } ;
            id = bCAD.createLine( pt1, p2 ) ;
            idObject.Add(id) ;

            pt1[1] = p2[1] = bP[1]+m-c ;
            id = bCAD.createLine( pt1, p2 ) ;
            idObject.Add(id) ;
            double[] arrP1 = { bP[0]-bD/2, bP[1]+c     , bP[2],
                               bP[0]-bD/2, bP[1]+m-c , bP[2],
                               bP[0]+bD/2, bP[1]+m-c     , bP[2],
                               bP[0]+bD/2, bP[1]+c   , bP[2] } ;
            bCAD.setLineWidth(thinLineWidth) ;
            // The hatch uses scale p1/6 and the angle stored by setAngle, and the pattern name is
            // passed straight to bCAD. The thin width set just before stays active until after the
            // hole is cut.
            id = bCAD.createHatch( arrP1,"ansi37", p1/6, _hatchAngle ) ;
            idObject.Add(id) ;
            arrP1 = null ;
            // 画内孔
            arrP1 = new double[ 36*3 ] ;
            // Thirty-six points, one every π/18 (10°), on a circle of radius d1/2+c1 around
            // (bP[0], bP[1]+m/2) form the hole's boundary. The id passed with them is the hatch's,
            // assigned two statements earlier.
            for (int i=0; i<arrP1.Length/3; i++) {
                arrP1[i*3] = bP[0]+(d1/2+c1)*Math.Cos(Math.PI/18*i) ;
                arrP1[i*3+1] = bP[1]+m/2+(d1/2+c1)*Math.Sin(Math.PI/18*i) ;
                arrP1[i*3+2] = bP[2] ;
            }
            id = bCAD.createHatchHole( arrP1, id ) ;
            idObject.Add(id) ;
            bCAD.setLineWidth(lineWidth) ;
            pt1[0] = bP[0];
            pt1[1] = bP[1]+m/2 ;
            // The end-on hole: an outer circle d1/2+c1 for the chamfer and an inner one d1/2, both
            // at mid-height, with pt1 reused as the center.
            this.drawTwoCir( pt1, d1/2+c1, d1/2 ) ;
            arrP1 = null;

            // 画线图圆孔
            if( hL ) {
                this.setDashedLine() ;
                // Right radial hole: a chamfered mouth on the wall x=bD/2, walls at y=m/2±d1/2
                // running in to bD/2-h, and a point at bD/2-h-d1/2. Example: bD=30, m=10, d1=4,
                // c1=1, h=8: the mouth spans y 2 to 8 at x=15, the walls at y 3 and 7 reach x=7,
                // and the point is at (5, 5).
                double[] arrP2 = { bP[0]+bD/2, bP[1]+m/2+d1/2+c1, bP[2],
                                  bP[0]+bD/2-c1,  bP[1]+m/2+d1/2, bP[2],
                                  bP[0]+bD/2-h, bP[1]+m/2+d1/2  , bP[2],
                                  bP[0]+bD/2-h-d1/2, bP[1]+m/2, bP[2],
                                  bP[0]+bD/2-h, bP[1]+m/2-d1/2  , bP[2],
                                  bP[0]+bD/2-c1, bP[1]+m/2-d1/2 , bP[2],
                                  bP[0]+bD/2,bP[1]+m/2-d1/2-c1, bP[2] } ;
                
                id = bCAD.createPLine( arrP2 ) ;
                idObject.Add(id) ;
                pt1[0] = p2[0] = bP[0]+bD/2-c1 ;
                pt1[1] = bP[1]+m/2+d1/2 ;
                p2[1] = bP[1]+m/2-d1/2 ;
                id = bCAD.createLine( pt1, p2 ) ;
                idObject.Add(id) ;
                pt1[0] = p2[0] = bP[0]+bD/2-h ;
                id = bCAD.createLine( pt1, p2 ) ;
                idObject.Add(id) ;

                // Reflecting each x about bP[0] (x → 2·bP[0]-x) turns the right hole into the left
                // one. The cross lines are then placed directly at -bD/2+c1 and -bD/2+h.
                for (int i=0; i<arrP2.Length; i+=3) {
                    arrP2[i] = 2*bP[0]-arrP2[i] ;
                }
                id = bCAD.createPLine( arrP2 ) ;
                idObject.Add(id) ;
                pt1[0] = p2[0] = bP[0]-bD/2+c1 ;
                pt1[1] = bP[1]+m/2+d1/2 ;
                p2[1] = bP[1]+m/2-d1/2 ;
                id = bCAD.createLine( pt1, p2 ) ;
                idObject.Add(id) ;
                pt1[0] = p2[0] = bP[0]-bD/2+h ;
                id = bCAD.createLine( pt1, p2 ) ;
                idObject.Add(id) ;
                arrP2 = null ;
            }
        }
        
        /// <summary>
        /// Top view: outer, chamfer and inner circles with the thin arc. With hidden lines on, four
        /// dashed radial holes follow at 90° steps, with no setLineWidth call after the thin arc.
        /// Each hole is defined once relative to bP along +x: arrP2 is its outline and arrP3 to
        /// arrP6 are the ends of its two cross lines. Each loop pass rotates them by -i·π/2 and
        /// adds bP.
        /// </summary>
        private void drawRoundRadiallyHoleNutTop(  double[] bP, double d, double bD, double m, double d1, double h, double c, double c1, double p, double p1)
        {
            idObject.Clear();
            this.setSolidLine() ;
            id = bCAD.createCircleA( bP , bD/2 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , bD/2-c ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , (d-2*p)/2 ) ;
            idObject.Add(id) ;

            double startAngle = Math.PI/2, slotAngle=Math.PI/4 ;
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;

            //设置好虚线的画法
            if( hL ) {
                this.setDashedLine() ;
                // eta is where a line d1/2+c off the axis meets the outer circle bD/2. It is the x
                // of the outline's first and last points, whose y is ±(d1/2+c1). Example: bD=30,
                // d1=4, c=1 give √(225-9)≈14.70.
                double eta = Math.Sqrt(bD*bD/4-(d1/2+c)*(d1/2+c)) ;
                double[] arrP2 = { eta, d1/2+c1, bP[2],
                                  bD/2-c1,  d1/2, bP[2],
                                  bD/2-h, d1/2  , bP[2],
                                  bD/2-h-d1/2, 0, bP[2],
                                  bD/2-h, -d1/2  , bP[2],
                                  bD/2-c1, -d1/2 , bP[2],
                                  eta,-d1/2-c1, bP[2] } ;
                double[] arrP3 = {bD/2-c1,d1/2,bP[2]}, arrP4 = {bD/2-h,d1/2,bP[2]},
                         arrP5 = {bD/2-c1,-d1/2,bP[2]}, arrP6 = {bD/2-h,-d1/2,bP[2]} ;
                // Only x and y of these rotated arrays are written, so their z entries stay 0 from
                // allocation whatever bP[2] is.
                double[]  arrPx = new double[ arrP2.Length ], arrP7 = new double[ arrP3.Length ],
                             arrP8 = new double[ arrP4.Length ], arrP9 = new double[ arrP5.Length ], arrP10 = new double[ arrP6.Length] ;

                double eSh, eLon ;
                // (u, v) maps to (bP[0]+u·cos+v·sin, bP[1]-u·sin+v·cos), a rotation by -i·π/2. For
                // i=1 the hole along +x moves to the -y axis.
                for (int i=0; i<4; i++) {
                    eSh = Math.Cos((Math.PI/2)*i) ;
                    eLon = Math.Sin((Math.PI/2)*i) ;
                    // 计算作辅助线的端点
                    arrP7[0] = bP[0]+arrP3[0]*eSh+arrP3[1]*eLon ;
                    arrP7[1] = bP[1]-arrP3[0]*eLon+arrP3[1]*eSh ;
                    arrP8[0] = bP[0]+arrP4[0]*eSh+arrP4[1]*eLon ;
                    arrP8[1] = bP[1]-arrP4[0]*eLon+arrP4[1]*eSh ;
                    arrP9[0] = bP[0]+arrP5[0]*eSh+arrP5[1]*eLon ;
                    arrP9[1] = bP[1]-arrP5[0]*eLon+arrP5[1]*eSh ;
                    arrP10[0] = bP[0]+arrP6[0]*eSh+arrP6[1]*eLon ;
                    arrP10[1] = bP[1]-arrP6[0]*eLon+arrP6[1]*eSh ;
                    id = bCAD.createLine( arrP7, arrP9 ) ;
                    idObject.Add(id) ;
                    id = bCAD.createLine( arrP8, arrP10 ) ;
                    idObject.Add(id) ;
                    // 计算作虚线的端点
                    for (int j=0; j<arrP2.Length/3; j++) {
                        arrPx[j*3] = bP[0]+arrP2[j*3]*eSh+arrP2[j*3+1]*eLon ;
                        arrPx[j*3+1] = bP[1]-arrP2[j*3]*eLon+arrP2[j*3+1]*eSh ;
                    }
                    id = bCAD.createPLine( arrPx ) ;
                    idObject.Add(id) ;
                }
                arrP10 = null ;
                arrP9 = null ;
                arrP8 = null ;
                arrP7 = null ;
                arrPx = null ;
                arrP2 = null ;
                arrP6 = null ;
                arrP5 = null ;
                arrP4 = null ;
                arrP3 = null ;
            }
           

        }

        /// <summary>
        /// A hexagon e wide and m high with a half circle of diameter d on top whose highest point
        /// is at h.
        /// </summary>
        public virtual void drawBlindNutA( double[] bP, double e, double s, double d, double h, double m, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawBlindNutA( bP, e, s, d, h, m ) ;
                break ;

                case SIDE_VIEW:
                    this.drawBlindNutASide( bP, e, s, d, h, m ) ;
                break ;

                case TOP_VIEW:
                    this.drawBlindNutATop( bP, e, s, d, h, m ) ;
                break ;
            }
        }

        /// <summary>
        /// Draws a type A front view of height m, with d as its chamfer size and 0 for the two
        /// sizes it does not read. It then adds a half circle of diameter d centered at h-d/2 and
        /// two lines at ±d/2 joining the hexagon's top at m to the half circle's ends.
        /// drawHexagonNutA clears idObject, so it comes first.
        /// </summary>
        private void drawBlindNutA( double[] bP, double e, double s, double d, double h, double m )
        {
            this.drawHexagonNutA( bP,0,e, m, s, d, 0 ) ;

            double[] p1 = new double[ 3 ] { bP[0], bP[1]+h-d/2, bP[2]} ;
            id = bCAD.createArcA( p1, d/2, 0, Math.PI ) ;
            idObject.Add(id) ;

            double[] p2 = new double[ 3 ] { bP[0]-d/2, bP[1]+m, bP[2]} ;
            p1[0] = p2[0] ;
            p1[1] = bP[1]+h-d/2 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] += d ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Same half circle and walls, over the type A side view.
        /// </summary>
        private void drawBlindNutASide( double[] bP, double e, double s, double d, double h, double m )
        {
            this.drawHexagonNutASide( bP,0,e, m, s, d, 0 ) ;

            double[] p1 = new double[ 3 ] { bP[0], bP[1]+h-d/2, bP[2]} ;
            id = bCAD.createArcA( p1, d/2, 0, Math.PI ) ;
            idObject.Add(id) ;

            double[] p2 = new double[ 3 ] { bP[0]-d/2, bP[1]+m, bP[2]} ;
            p1[0] = p2[0] ;
            p1[1] = bP[1]+h-d/2 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = p2[0] += d ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Top view: the polygon of radius e/2 and a circle of diameter d.
        /// </summary>
        private void drawBlindNutATop( double[] bP, double e, double s, double d, double h, double m )
        {
            idObject.Clear() ;
            this.setSolidLine() ;

            id = bCAD.createRegularP( bP, e/2, Math.PI/6, 6 ) ;
            idObject.Add(id) ;

            id = bCAD.createCircleA( bP , d/2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// A hexagon whose top is rounded by arcs of radius r, with h the total height.
        /// </summary>
        public virtual void drawBlindNutB( double[] bP, double e, double s, double r, double h, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawBlindNutB( bP, e, s, r, h ) ;
                break ;

                case SIDE_VIEW:
                    this.drawBlindNutBSide( bP, e, s, r, h ) ;
                break ;

                case TOP_VIEW:
                    this.drawBlindNutBTop( bP, e, s, r, h ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view: the rounded top as one arc of radius r spanning e, with its chord eta below
        /// h. Each of the three faces gets an arc where it meets the rounded top, plus a mirrored
        /// copy at the bottom. A bottom edge runs from -3e/8 to 3e/8, with walls at ±e/4 and ±e/2.
        /// eta and cEta are the sagittas of chords e and s on radius r. Example: r=20 and e=24 give
        /// eta=20-16=4.
        /// </summary>
        private void drawBlindNutB( double[] bP, double e, double s, double r, double h )
        {
            idObject.Clear() ;

            this.setSolidLine() ;
            double eta = r-Math.Sqrt( r*r-e*e/4 ), cEta = r-Math.Sqrt( r*r-s*s/4 ) ;
            double[] p1 = new double[ 3 ] { bP[0], bP[1]+h-eta, bP[2]} ;
            // With slotWidth 0, drawSlotArc draws the whole top arc as two pieces meeting at the
            // apex. The apex lands at h because arcHeight(e, r) equals eta.
            this.drawSlotArc( p1, r, e, 0 ) ;
            p1[0] = bP[0]+e/4 ;
            p1[1] = bP[1]+h-eta ;
            double[] p2 = new double[ 3 ]{ p1[0]-e/2,p1[1],bP[2] } ;
            double[] p3 = new double[ 3 ] { bP[0], bP[1]+h-cEta, bP[2]} ;
            double[] center = getArcCenter( p1,p2,p3) ;
            double radius = p3[1]-center[1] ;
            double startAngle = getArcAngle( p1,center,radius ), endAngle = getArcAngle( p2,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            p1[1] = p2[1] = bP[1] ;
            p1[0] = bP[0]-3*e/8 ;
            p2[0] = bP[0]+3*e/8 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // Moving the center by 2·radius-(h-cEta) puts the rotated arc's lowest point exactly
            // on bP[1], the bottom edge.
            center[1] += 2*radius-(h-cEta) ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            p1[0]  = bP[0]-e/4 ;
            p2[0]  = bP[0]-e/2 ;
            p3[0]  = bP[0]-e/2+e/8 ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ;
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;
            // The start and end angles are taken in the same order as the middle face, so the arc
            // runs the short way between the face edges.
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            center[1] += 2*radius-(h-cEta) ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]+e/2 ;
            p2[0] = bP[0]+e/4 ;
            p3[0] = bP[0]+e/2-e/8 ;
            center = getArcCenter( p1,p2,p3 ) ;
            radius = p3[1]-center[1] ; 
            startAngle = getArcAngle( p1,center,radius ) ;
            endAngle = getArcAngle( p2,center,radius ) ;
            id = bCAD.createArcA( center , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            center[1] += 2*radius-(h-cEta) ;
            id = bCAD.createArcA( center , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // The face walls come from drawSlotRec with slot width equal to its width, which
            // leaves only its two side walls. This call gives x=3e/8±e/8 and the next -3e/8±e/8,
            // that is ±e/4 and ±e/2. Each wall starts where the lower arc is e/8 from its center
            // and rises to h-eta. radius is the right face's, equal to the left face's by
            // symmetry.
            p1[0] = bP[0]+e/2-e/8 ;
            p1[1] = bP[1]+radius-Math.Sqrt(radius*radius-e/8*e/8) ;
            drawSlotRec( p1,e/4,h-eta-radius+ Math.Sqrt(radius*radius-e/8*e/8),e/4 ) ;
            p1[0] = bP[0]-e/2+e/8 ;
            drawSlotRec( p1,e/4,h-eta-radius+ Math.Sqrt(radius*radius-e/8*e/8),e/4 ) ;
        }

        /// <summary>
        /// Side view: the rounded top spanning s with its chord cEta below h, and a bottom edge
        /// from -s/4 to s/4. Two face arcs end at h-eta with apex at h-cEta, each with a mirrored
        /// lower copy. Then come the outer walls at ±s/2 and the center edge.
        /// </summary>
        private void drawBlindNutBSide( double[] bP, double e, double s, double r, double h )
        {
            idObject.Clear() ;
            this.setSolidLine() ;

            // 计算弧的中心点、半径、起点角度和终点角度
            double eta = r-Math.Sqrt( r*r-e*e/4 ), cEta = r-Math.Sqrt( r*r-s*s/4 ) ;
            double[] p1 = new double[ 3 ] { bP[0], bP[1]+h-cEta, bP[2]} ;
            double[] arcCenter ;
            double radius,startAngle,endAngle ;
            this.drawSlotArc( p1, r, s, 0 ) ;

            double[] p2 = new double[ 3 ] { bP[0]-s/4, bP[1], bP[2]} ;
            p1[1] = p2[1] ;
            p1[0]=p2[0]+s/2 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]+s/2 ;
            p1[1] = bP[1]+h-eta ;
            p2[0] = bP[0] ;
            p2[1] = bP[1]+h-eta ;
            double[] p3 = new double[ 3 ] { bP[0]+s/4, bP[1]+h-cEta, bP[2]} ;
            arcCenter = getArcCenter( p1,p2,p3) ;
            radius = p3[1]-arcCenter[1] ;
            startAngle = getArcAngle( p1,arcCenter,radius ) ;
            endAngle = getArcAngle( p2,arcCenter,radius ) ;
            id = bCAD.createArcA( arcCenter , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            arcCenter[1] += 2*radius-(h-cEta) ;
            id = bCAD.createArcA( arcCenter , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            arcCenter[1] -= 2*radius-(h-cEta) ;
            arcCenter[0] -= s/2 ;
            id = bCAD.createArcA( arcCenter , radius , startAngle, endAngle ) ;
            idObject.Add(id) ;

            arcCenter[1] += 2*radius-(h-cEta) ;
            id = bCAD.createArcA( arcCenter , radius , startAngle+Math.PI, endAngle+Math.PI ) ;
            idObject.Add(id) ;

            // drawSlotRec with width and slot width both s leaves walls at ±s/2. They run from
            // where the lower arcs are s/4 off their centers up to h-cEta. The center edge runs
            // from that same height at x up to h-eta.
            p2[0] = p3[0] = bP[0] ;
            p2[1] = bP[1]+radius-Math.Sqrt(radius*radius-s/4*s/4) ;
            this.drawSlotRec( p2,s, h-cEta-radius+ Math.Sqrt(radius*radius-s/4*s/4),s ) ;
            p3[1] = bP[1]+h-eta ;
            id = bCAD.createLine( p2, p3 ) ;
            idObject.Add(id) ;
       }
        
        /// <summary>
        /// Top view is the polygon of radius e/2 alone.
        /// </summary>
        private void drawBlindNutBTop( double[] bP, double e, double s, double r, double h )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            
            id = bCAD.createRegularP( bP, e/2, Math.PI/6, 6 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Nut with a tapered round body and two arms. bD and bD1 are the body's bottom and top
        /// widths and h its height. l is the span across the arm tips, bH the arm height and r the
        /// tip radius. b and b1 are the arm's bottom and top thickness in the side view, and d and
        /// p size the top view's inner circle and thin arc.
        /// </summary>
        public virtual void drawFlyNutA( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawFlyNutA( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;
                break ;

                case SIDE_VIEW:
                    this.drawFlyNutASide( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;
                break ;

                case TOP_VIEW:
                    this.drawFlyNutATop( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view: the body as a trapezium closed by a top line. Each arm has two straight
        /// edges tangent to a tip arc of radius r centered at (±(l/2-r), bH-r). The lower edge
        /// starts at the body's bottom corner and the upper one at its top corner. Each edge's
        /// angle to the tip center is shifted by asin(r/distance), and the tangent length
        /// √(distance²-r²) gives where it meets the arc. Each distance must exceed r, or the roots
        /// and asin give NaN.
        /// </summary>
        private void drawFlyNutA( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            this.drawTrapezium( bP, bD1, bD, h ) ;

            double[] p1 = new double[ 3 ] { bP[0]-bD1/2, bP[1]+h, bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]+bD1/2, bP[1]+h, bP[2] } ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // 计算齿条与底边形成的夹角
            double dBig = Math.Sqrt((l/2-r-bD/2)*(l/2-r-bD/2)+(bH-r)*(bH-r)),
                   dSmll = Math.Sqrt((l/2-r-bD1/2)*(l/2-r-bD1/2)+(bH-r-h)*(bH-r-h)) ;
            // Example: bD=10, l=40, r=3, bH=15. The bottom corner is 12 across and 12 below the
            // tip center, so dBig≈16.97 and cdBig=√279≈16.70.
            double cdBig = Math.Sqrt(dBig*dBig-r*r), cdSmll = Math.Sqrt( dSmll*dSmll-r*r ) ;

            double angleT, angleS, sinT, cosT ;
            // angleT turns the lower edge below the line to the tip center so it touches the arc
            // from underneath; with the example above it is π/4-asin(3/16.97)≈0.607 rad. angleS
            // turns the upper edge above its line so it touches from above.
            angleT = Math.Atan((bH-r)/(l/2-r-bD/2))-Math.Asin(r/dBig) ;
            angleS = Math.Atan((bH-r-h)/(l/2-r-bD1/2))+Math.Asin(r/dSmll) ;
            cosT = Math.Cos( angleT ) ;
            sinT = Math.Sin( angleT ) ;
            p1[0] = bP[0]+bD/2+cdBig*cosT ;
            p1[1] = bP[1]+cdBig*sinT ;
            p2[0] = bP[0]+bD/2 ;
            p2[1] = bP[1] ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
            // Left arm: the same lengths and angles with x mirrored about bP[0].
            p1[0] = bP[0]-bD/2-cdBig*cosT ;
            p1[1] = bP[1]+cdBig*sinT ;
            p2[0] = bP[0]-bD/2 ;
            p2[1] = bP[1] ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            cosT = Math.Cos( angleS ) ;
            sinT = Math.Sin( angleS ) ;
            p1[0] = bP[0]+bD1/2+cdSmll*cosT ;
            p1[1] = bP[1]+h+cdSmll*sinT ;
            p2[0] = bP[0]+bD1/2 ;
            p2[1] = bP[1]+h ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
            p1[0] = bP[0]-bD1/2-cdSmll*cosT ;
            p1[1] = bP[1]+h+cdSmll*sinT ;
            p2[0] = bP[0]-bD1/2 ;
            p2[1] = bP[1]+h ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // 画齿条端面的圆弧线
            p1[0] = bP[0]+l/2-r ;
            p1[1] = bP[1]+bH-r ;
            // A tangent at direction θ touches the circle at θ-π/2 below the line or θ+π/2 above
            // it. The right tip arc therefore runs from angleT-π/2 to π/2+angleS. The left arc
            // uses the mirrored angles π-(π/2+angleS) and π-(angleT-π/2).
            id = bCAD.createArcA( p1, r, angleT-Math.PI/2, Math.PI/2+angleS ) ;
            idObject.Add(id) ;

            p1[0] = bP[0]-l/2+r ;
            id = bCAD.createArcA( p1, r, Math.PI/2-angleS, 3*Math.PI/2-angleT ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Side view: the body as two polylines from bP out to the bottom corners at ±bD/2, up to
        /// the top corners at ±bD1/2 and in to ±(b/2-(b-b1)/4). The arm's sides taper from ±b/2 at
        /// the bottom to ±b1/2 at bH-b1/2. A half circle of radius b1/2 on top reaches bH.
        /// </summary>
        private void drawFlyNutASide( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p )
        {
            idObject.Clear();
            this.setSolidLine() ;
            double[] arrP = { bP[0]    , bP[1]    , bP[2],
                              bP[0]-bD/2, bP[1]     , bP[2],
                              bP[0]-bD1/2, bP[1]+h   , bP[2],
                              bP[0]-b/2+(b-b1)/4, bP[1]+h, bP[2] } ;
            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            // The second polyline reuses arrP. Adding bD and bD1 moves the two corners to the
            // right side, and the last point is set to the right arm edge; arrP[0] still starts at
            // bP[0].
            arrP[3]+=bD ;
            arrP[6]+=bD1 ;
            arrP[9] = bP[0]+b/2-(b-b1)/4 ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;
            arrP = null ;

            double[] p1 = new double[ 3 ] { bP[0]-b/2, bP[1], bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]-b1/2, bP[1]+bH-b1/2, bP[2] } ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0]+=b ;
            p2[0]+=b1 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p2[0] = bP[0] ;
            id = bCAD.createArcA( p2, b1/2, 0, Math.PI ) ;
            idObject.Add(id) ;            
        }

        /// <summary>
        /// Top view: the inner circle and thin arc, then the body's two circles broken around
        /// angles 0 and π where the arm of width b crosses them. The arm's straight sides run from
        /// the bD1 circle to the tip centers at ±(l/2-b/2), with a half circle of radius b/2 at
        /// each tip. gmma and theta are the break half-angles. Example: b=6 and bD1=20 give
        /// gmma=asin(0.3)≈0.305 rad and eta=√91≈9.54.
        /// </summary>
        private void drawFlyNutATop( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p )
        {
            idObject.Clear();
            this.setSolidLine() ;
            id = bCAD.createCircleA( bP , (d-2*p)/2 ) ;
            idObject.Add(id) ;

            double startAngle = Math.PI/2, slotAngle=Math.PI/4 ;
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;

            bCAD.setLineWidth(lineWidth) ;
            double eta = Math.Sqrt(bD1*bD1/4-b*b/4), gmma = Math.Asin(b/bD1), theta = Math.Asin(b/bD);
            id = bCAD.createArcA( bP, bD1/2, gmma, Math.PI-gmma ) ;
            idObject.Add(id) ;
            id = bCAD.createArcA( bP, bD1/2, Math.PI+gmma, -gmma ) ;
            idObject.Add(id) ;
            id = bCAD.createArcA( bP, bD/2, theta, Math.PI-theta ) ;
            idObject.Add(id) ;
            id = bCAD.createArcA( bP, bD/2, Math.PI+theta, -theta ) ;
            idObject.Add(id) ;

            double[] p1 = new double[ 3 ] { bP[0]+eta, bP[1]+b/2, bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]+l/2-b/2, bP[1]+b/2, bP[2] } ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // p2[1] drops by b and is copied into p1[1], giving the lower right side. The next
            // steps move 2·eta and l-b left for the lower left side, then b up for the upper left.
            p1[1] = p2[1] -= b ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[0]-=2*eta ;
            p2[0]-=(l-b) ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            p1[1] = p2[1] += b ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // p2 is now at the left tip center, -(l/2-b/2), so the first half circle closes the
            // left tip. After moving right by l-b, the second closes the right tip.
            p2[1] = bP[1] ;
            id = bCAD.createArcA( p2, b/2, Math.PI/2, -Math.PI/2 ) ;
            idObject.Add(id) ;
            p2[0]+=(l-b) ;
            id = bCAD.createArcA( p2, b/2, -Math.PI/2, Math.PI/2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// Type B arm nut: type A with a hole of diameter r at each arm tip.
        /// </summary>
        public virtual void drawFlyNutB( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawFlyNutB( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;
                break ;

                case SIDE_VIEW:
                    this.drawFlyNutBSide( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;
                break ;

                case TOP_VIEW:
                    this.drawFlyNutBTop( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;
                break ;
            }
        }

        /// <summary>
        /// Draws type A first, since that clears idObject, then adds the two hole circles at the
        /// tip arcs' centers.
        /// </summary>
        private void drawFlyNutB( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p )
        {
            // 画A型飞螺母
            this.drawFlyNutA( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;

            // 螺母上的两个孔
            double[] p1 = new double[ 3 ] { bP[0]+l/2-r, bP[1]+bH-r, bP[2] } ;
            id = bCAD.createCircleA( p1, r/2 ) ;
            idObject.Add(id) ;

            // 齿条的另一端孔
            p1[0] = bP[0]-l/2+r ;
            id = bCAD.createCircleA( p1, r/2 ) ;
            idObject.Add(id) ;
        }

        /// <summary>
        /// With hidden lines on, adds the arm hole seen edge-on as two dashed lines at bH-r±r/2,
        /// spanning the arm's top thickness from -b1/2 to b1/2.
        /// </summary>
        private void drawFlyNutBSide( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p )
        {
            this.drawFlyNutASide( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;

            // 左边的齿孔
            if( hL ) {
                this.setDashedLine() ;
                double[] p1 = new double[ 3 ] { bP[0]-b/2+(b-b1)/2, bP[1]+bH-r+r/2, bP[2] } ;
                double[] p2 = new double[ 3 ] { bP[0]+b/2-(b-b1)/2, bP[1]+bH-r+r/2, bP[2] } ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;

                p1[1] = p2[1] = bP[1]+bH-r-r/2 ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// With hidden lines on, adds each arm hole as two dashed lines across the arm width b. The
        /// left pair sits at -l/2+r∓r/2 and the right pair at l/2-r±r/2.
        /// </summary>
        private void drawFlyNutBTop( double[] bP, double d, double bD, double bD1, double l, double bH, double h, double b, double b1, double r, double p )
        {
            this.drawFlyNutATop( bP, d, bD, bD1, l, bH, h, b, b1, r, p ) ;

            if( hL ) {
                this.setDashedLine() ;
                double[] p1 = new double[ 3 ] { bP[0]-l/2+r-r/2, bP[1]+b/2, bP[2] } ;
                double[] p2 = new double[ 3 ] { bP[0]-l/2+r-r/2, bP[1]-b/2, bP[2] } ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;

                p1[0] = p2[0] += r ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;

                p1[0] = p2[0] = bP[0]+l/2-r+r/2 ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;

                p1[0] = p2[0] -= r ;
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Round nut with n slots in its rim. bD sets the outline width, bD2 the bottom edge width,
        /// m the height, b and h the slot width and depth, and c the top chamfer. d and p size the
        /// top view's inner circle and thin arc.
        /// </summary>
        public virtual void drawRoundSlottedNut( double[] bP, double d, double bD, double bD2, double m, double b, double h, double p, double c,int n, int view )
        {
            switch (view) {
                case FRONT_VIEW:
                    this.drawRoundSlottedNut( bP, d, bD, bD2, m, b,h,p, c, n ) ;
                break ;

                case SIDE_VIEW:
                    this.drawRoundSlottedNutSide( bP, d, bD, bD2, m, b,h,p, c, n ) ;
                break ;

                case TOP_VIEW:
                    this.drawRoundSlottedNutTop( bP, d, bD, bD2, m, b,h,p, c,n ) ;
                break ;
            }
        }

        /// <summary>
        /// Front view: a 30° chamfer from bD2 up to bD at the bottom and a 45° chamfer c at the
        /// top. For n of 4 or 8, a slot at the center is drawn as an open rectangle b wide down to
        /// sHeight. Slots either side sit at x offsets of radius·cos(2π/n), and the lines at m-c
        /// and colA are split around them.
        /// </summary>
        private void drawRoundSlottedNut( double[] bP, double d, double bD, double bD2, double m, double b, double h, double p, double c,int n )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            double colA = (bD-bD2)/2*Math.Tan(Math.PI/6) ;
            double[] arrP = { bP[0]    , bP[1]    , bP[2],
                              bP[0]-bD2/2, bP[1]    , bP[2],
                              bP[0]-bD/2, bP[1]+colA, bP[2],
                              bP[0]-bD/2, bP[1]+m-c, bP[2],
                              bP[0]-bD/2+c, bP[1]+m, bP[2],
                              bP[0]+bD/2-c, bP[1]+m, bP[2],
                              bP[0]+bD/2, bP[1]+m-c, bP[2],
                              bP[0]+bD/2, bP[1]+colA, bP[2],
                              bP[0]+bD2/2, bP[1]    , bP[2],
                              bP[0]    , bP[1]    , bP[2] } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;

            arrP = null ;

            bool bg = false ;
            // sHeight is the height of the bottom chamfer line at h in from the outer wall.
            // Example: bD=40, bD2=36, h=1 give (2-1)·tan 30°≈0.577.
            double sHeight = ((bD-bD2)/2-h)*Math.Tan(Math.PI/6) ;
            if( n==4 || n==8 ) {
                bg = true ;
                double[] arrP1 = { bP[0]-b/2, bP[1]+m, bP[2],
                                   bP[0]-b/2, bP[1]+sHeight, bP[2],
                                   bP[0]+b/2, bP[1]+sHeight, bP[2],
                                   bP[0]+b/2, bP[1]+m, bP[2] } ;
                id = bCAD.createPLine( arrP1 ) ;
                idObject.Add(id) ;
                arrP1 = null ;
            }

            // eps=cos(2π/n) scales radii into the x offsets of the side slots. corB is their drawn
            // width: b for n=4 and b·cos(π/n) otherwise. Example: n=6, bD=40, b=4 give eps=0.5,
            // corD=10 and corB≈3.464, so those slots show between about ±8.27 and ±11.73.
            double eps = Math.Cos(Math.PI/n*2) ;
            double corB ;
            if ( n==4 ) {
                corB = b ;
            }
            else {
                corB = b*Math.Cos(Math.PI/n);
            }

            double corC = (bD/2-c)*eps ;
            double corD = bD/2*eps ;
            double corH = (bD/2-h)*eps ;

            // 画正视图中的左边的半圆槽下面的线
            double[] p1 = new double[ 3 ] { bP[0]-bD/2,bP[1]+m-c,bP[2] } ;
            double[] p2 = new double[ 3 ] { bP[0]-corB/2-corD,bP[1]+m-c,bP[2] } ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
            // The inner pieces start at the central slot's walls, ±b/2, when that slot is drawn,
            // and at bP[0] otherwise. For n=4 they are skipped: eps is then about zero and the
            // outer pieces already reach ±b/2.
            if( bg )
                p1[0]=bP[0]-b/2 ;
            else
                p1[0]=bP[0] ;
            p2[0]+=corB ;
            if( n!=4) {
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
            // 画正视图中的右边的半圆槽下面的线
            if( bg )
                p1[0]=bP[0]+b/2 ;
            else
                p1[0]=bP[0] ;
            p2[0]=bP[0]-corB/2+corD ;
            if( n!=4) {
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
            p2[0]+=corB ;
            p1[0]=bP[0]+bD/2 ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            // 画正视图中的左边的半圆槽上面的线
            p1[0]=bP[0]-bD/2;p1[1]=p2[1]=bP[1]+colA ;
            p2[0]=bP[0]-corB/2-corD ;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;
            if( bg )
                p1[0]=bP[0]-b/2 ;
            else
                p1[0]=bP[0] ;
            p2[0]+=corB ;
            if( n!=4) {
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
            // 画正视图中的右边的半圆槽上面的线
            if( bg )
                p1[0]=bP[0]+b/2 ;
            else
                p1[0]=bP[0] ;
            p2[0]=bP[0]-corB/2+corD ;
            if( n!=4) {
                id = bCAD.createLine( p1, p2 ) ;
                idObject.Add(id) ;
            }
            p2[0]+=corB ;
            p1[0]=bP[0]+bD/2;
            id = bCAD.createLine( p1, p2 ) ;
            idObject.Add(id) ;

            if( n!= 4) {
                // 画过渡线
                double[] arrP1 = { bP[0]-corB/2-corC, bP[1]+m, bP[2],
                                   bP[0]-corB/2-corD, bP[1]+m-c, bP[2],
                                   bP[0]-corB/2-corD, bP[1]+colA, bP[2],
                                   bP[0]-corB/2-corH, bP[1]+sHeight, bP[2],
                                   bP[0]+corB/2-corH, bP[1]+sHeight, bP[2],
                                   bP[0]+corB/2-corD, bP[1]+colA, bP[2],
                                   bP[0]+corB/2-corD, bP[1]+m-c, bP[2],
                                   bP[0]+corB/2-corC, bP[1]+m, bP[2] } ;
                id = bCAD.createPLine( arrP1 ) ;
                idObject.Add(id) ;

                // Each x gains twice its own radius offset, so a point at ±corB/2-cor moves to
                // ±corB/2+cor. The left slot's outline becomes the right one's with the same
                // heights.
                arrP1[0] += 2*corC ;
                arrP1[3] += 2*corD ;
                arrP1[6] += 2*corD ;
                arrP1[9] += 2*corH ;
                arrP1[12] += 2*corH ;
                arrP1[15] += 2*corD ;
                arrP1[18] += 2*corD ;
                arrP1[21] += 2*corC ;
                id = bCAD.createPLine( arrP1 ) ;
                idObject.Add(id) ;
                arrP1 = null ;
            }

            // 画圆柱孔的  孔口
            if ( hL ) {
                // Hidden slot bottoms: dashed verticals at ±(bD/2-h) from the top down to sHeight.
                this.setDashedLine() ;
                double[] p3 = new double[ 3 ] { bP[0]-bD/2+h, bP[1]+m, bP[2] } ;
                double[] p4 = new double[ 3 ] { bP[0]-bD/2+h, bP[1]+sHeight, bP[2] } ;
                id = bCAD.createLine( p3, p4 ) ;
                idObject.Add(id) ;

                p3[0] = p4[0] = bP[0]+bD/2-h ;
                id = bCAD.createLine( p3, p4 ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Same drawing as the front view except that the central slot is always drawn, as the
        /// front view does only for n of 4 or 8. The dashed slot-bottom lines are left out when n
        /// is 6.
        /// </summary>
        private void drawRoundSlottedNutSide( double[] bP, double d, double bD, double bD2, double m, double b, double h, double p, double c,int n )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            double colA = (bD-bD2)/2*Math.Tan(Math.PI/6) ;
            double[] arrP = { bP[0]    , bP[1]    , bP[2],
                              bP[0]-bD2/2, bP[1]    , bP[2],
                              bP[0]-bD/2, bP[1]+colA, bP[2],
                              bP[0]-bD/2, bP[1]+m-c, bP[2],
                              bP[0]-bD/2+c, bP[1]+m, bP[2],
                              bP[0]+bD/2-c, bP[1]+m, bP[2],
                              bP[0]+bD/2, bP[1]+m-c, bP[2],
                              bP[0]+bD/2, bP[1]+colA, bP[2],
                              bP[0]+bD2/2, bP[1]    , bP[2],
                              bP[0]    , bP[1]    , bP[2] } ;

            id = bCAD.createPLine( arrP ) ;
            idObject.Add(id) ;
            arrP = null ;
            // bg is fixed to true, so the inner line pieces always start at ±b/2, the central
            // slot's walls.
            bool bg = true ;
            double sHeight = ((bD-bD2)/2-h)*Math.Tan(Math.PI/6) ;
            double[] p1 = new double[12] { bP[0]-b/2, bP[1]+m, bP[2],
                                   bP[0]-b/2, bP[1]+sHeight, bP[2],
                                   bP[0]+b/2, bP[1]+sHeight, bP[2],
                                   bP[0]+b/2, bP[1]+m, bP[2] };
                id = bCAD.createPLine( p1 ) ;
                idObject.Add(id) ;
                p1 = null ;

            double eps = Math.Cos(Math.PI/n*2) ;
            double corB ;
            if ( n==4 ) {
                corB = b ;
            }
            else {
                corB = b*Math.Cos(Math.PI/n);
            }

            double corC = (bD/2-c)*eps ;
            double corD = bD/2*eps ;
            double corH = (bD/2-h)*eps ;

            // 画正视图中的左边的半圆槽下面的线
            double[] p2 = new double[ 3 ] { bP[0]-bD/2,bP[1]+m-c,bP[2] } ;
            double[] p3 = new double[ 3 ] { bP[0]-corB/2-corD,bP[1]+m-c,bP[2] } ;
            id = bCAD.createLine( p2, p3 ) ;
            idObject.Add(id) ;
            if( bg )
                p2[0]=bP[0]-b/2 ;
            else
                p2[0]=bP[0] ;
            p3[0]+=corB ;
            if( n!=4) {
                id = bCAD.createLine( p2, p3 ) ;
                idObject.Add(id) ;
            }
            // 画正视图中的右边的半圆槽下面的线
            if( bg )
                p2[0]=bP[0]+b/2 ;
            else
                p2[0]=bP[0] ;
            p3[0]=bP[0]-corB/2+corD ;
            if( n!=4) {
                id = bCAD.createLine( p2, p3 ) ;
                idObject.Add(id) ;
            }
            p3[0]+=corB ;
            p2[0]=bP[0]+bD/2 ;
            id = bCAD.createLine( p2, p3 ) ;
            idObject.Add(id) ;

            // 画正视图中的左边的半圆槽上面的线
            p2[0]=bP[0]-bD/2;p2[1]=p3[1]=bP[1]+colA ;
            p3[0]=bP[0]-corB/2-corD ;
            id = bCAD.createLine( p2, p3 ) ;
            idObject.Add(id) ;
            if( bg )
                p2[0]=bP[0]-b/2 ;
            else
                p2[0]=bP[0] ;
            p3[0]+=corB ;
            if( n!=4) {
                id = bCAD.createLine( p2, p3 ) ;
                idObject.Add(id) ;
            }
            // 画正视图中的右边的半圆槽上面的线
            if( bg )
                p2[0]=bP[0]+b/2 ;
            else
                p2[0]=bP[0] ;
            p3[0]=bP[0]-corB/2+corD ;
            if( n!=4) {
                id = bCAD.createLine( p2, p3 ) ;
                idObject.Add(id) ;
            }
            p3[0]+=corB ;
            p2[0]=bP[0]+bD/2;
            id = bCAD.createLine( p2, p3 ) ;
            idObject.Add(id) ;

            if( n!= 4) {
                // 画过渡线
                double[] p4 = new double[ 24 ] { bP[0]-corB/2-corC, bP[1]+m, bP[2],
                                   bP[0]-corB/2-corD, bP[1]+m-c, bP[2],
                                   bP[0]-corB/2-corD, bP[1]+colA, bP[2],
                                   bP[0]-corB/2-corH, bP[1]+sHeight, bP[2],
                                   bP[0]+corB/2-corH, bP[1]+sHeight, bP[2],
                                   bP[0]+corB/2-corD, bP[1]+colA, bP[2],
                                   bP[0]+corB/2-corD, bP[1]+m-c, bP[2],
                                   bP[0]+corB/2-corC, bP[1]+m, bP[2] } ;
                id = bCAD.createPLine( p4 ) ;
                idObject.Add(id) ;

                p4[0] += 2*corC ;
                p4[3] += 2*corD ;
                p4[6] += 2*corD ;
                p4[9] += 2*corH ;
                p4[12] += 2*corH ;
                p4[15] += 2*corD ;
                p4[18] += 2*corD ;
                p4[21] += 2*corC ;
                id = bCAD.createPLine( p4 ) ;
                idObject.Add(id) ;
                p4 = null ;
            }

            // 画圆柱孔的  孔口
            if ( hL && n!=6 ) {
                this.setDashedLine() ;
                double[] p5 = new double[ 3 ] { bP[0]-bD/2+h, bP[1]+m, bP[2] } ;
                double[] p6 = new double[ 3 ] { bP[0]-bD/2+h, bP[1]+sHeight, bP[2] } ;
                id = bCAD.createLine( p5, p6 ) ;
                idObject.Add(id) ;

                p5[0] = p6[0] = bP[0]+bD/2-h ;
                id = bCAD.createLine( p5, p6 ) ;
                idObject.Add(id) ;
            }
        }

        /// <summary>
        /// Top view: for each of the n slots, one arc on the chamfer circle (bD-2c)/2 and one on
        /// the rim bD/2, each running to the next slot with gaps etaTop or etaBtm either side. Each
        /// slot's U outline is b wide and h deep. The inner circle and thin arc come last, and the
        /// two gap angles go to bCAD.traceMessage. Example: n=6, bD=40, c=1, b=4 give alpha=π/3,
        /// etaBtm=asin(0.1)≈0.100 and etaTop=asin(4/38)≈0.105.
        /// </summary>
        private void drawRoundSlottedNutTop( double[] bP, double d, double bD, double bD2, double m, double b, double h, double p, double c,int n )
        {
            idObject.Clear() ;
            this.setSolidLine() ;
            double alpha = 2*Math.PI/n, eta ;
            double etaTop = Math.Asin( b/(bD-2*c) ), etaBtm = Math.Asin( b/bD ) ;
            bCAD.traceMessage(" "+etaTop+" "+etaBtm) ;
            double[] center = { bP[0], bP[1], bP[2] } ;
            // Slot outline relative to bP along +x: from the rim at y=b/2 in to bD/2-h, across,
            // and back out at y=-b/2. The rotated copy pts only gets x and y written, so its z
            // stays 0.
            double[] p1 = { bD/2, b/2, bP[2],
                            bD/2-h, b/2, bP[2],
                            bD/2-h, -b/2, bP[2],
                            bD/2, -b/2, bP[2] } ;
            double[] pts = new double[p1.Length] ;
            for (int i=0; i<n; i++) {
                eta = alpha*i ;
                double eSh = Math.Cos(eta), eLon=Math.Sin(eta);
                id = bCAD.createArcA( center, (bD-2*c)/2, eta+etaTop, alpha+eta-etaTop ) ;
                idObject.Add(id) ;
                id = bCAD.createArcA( center, bD/2, eta+etaBtm, alpha+eta-etaBtm ) ;
                idObject.Add(id) ;
                // Rotation by -eta: (u, v) → (bP[0]+u·cos+v·sin, bP[1]-u·sin+v·cos). Slots land at
                // -i·alpha while the arc gaps sit at +i·alpha. For n even steps these are the same
                // directions, so each gap holds a slot.
                pts[0] = bP[0]+p1[0]*eSh+p1[1]*eLon ;
                pts[1] = bP[1]-p1[0]*eLon+p1[1]*eSh ;
                pts[3] = bP[0]+p1[3]*eSh+p1[4]*eLon ;
                pts[4] = bP[1]-p1[3]*eLon+p1[4]*eSh ;
                pts[6] = bP[0]+p1[6]*eSh+p1[7]*eLon ;
                pts[7] = bP[1]-p1[6]*eLon+p1[7]*eSh ;
                pts[9] = bP[0]+p1[9]*eSh+p1[10]*eLon ;
                pts[10] = bP[1]-p1[9]*eLon+p1[10]*eSh ;
                id = bCAD.createPLine( pts ) ;
                idObject.Add(id) ;
            }

            id = bCAD.createCircleA( bP , (d-2*p)/2 ) ;
            idObject.Add(id) ;
            // The thin arc here ends at π/3, where the other top views use π/4, and the thin width
            // is still set when the method returns.
            double startAngle = Math.PI/2, slotAngle=Math.PI/3 ;
            bCAD.setLineWidth(thinLineWidth) ;
            id = bCAD.createArcA( bP, d/2, startAngle, slotAngle ) ;
            idObject.Add(id) ;
        }
    }
}
