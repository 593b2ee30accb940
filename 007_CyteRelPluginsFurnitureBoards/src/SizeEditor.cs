/*
 * Runs an interactive two-click editor that measures a rectangle in a local frame m_tf. The first
 * click fixes the base point m_pointO and the second fixes the opposite corner m_pointA; SizeA and
 * SizeB return their absolute differences along the frame's first and second axes. The field mode
 * drives all of this: it is 0 while picking the base point and 1 while picking the corner.
 * setCoord reads the cursor according to mode, onLButtonDw advances it and onExit resets it to 0.
 * In mode 1 the cursor is cast as a view ray onto the plane through the base point, and drawCursor
 * outlines the resulting rectangle.
 */
using System;
using System.Windows.Forms;
using System.Security.Policy;


using drarebex.util.editor;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Boards
{
    public partial class SizeEditor : CurEditor
    {
        /// <summary>
        /// Frame for the stored points: m_pointO and m_pointA are kept in its coordinates
        /// (tformVector with flag false), and flag true maps them back for drawing.
        /// </summary>
        private Tform m_tf;
        int mode;
        private double [] m_pointO;         
        private double [] m_pointA;         
        /// <summary>
        /// Plane coefficients for a*x+b*y+c*z+d=0 through m_pointO, rebuilt only when setCoord runs
        /// in mode 0 with calcPalne true.
        /// </summary>
        private double [] m_palne;

        private bool m_allOK;
        public SizeEditor(bCADEditor ctxt): base(ctxt)
        {
            m_tf = new Tform();
            mode = 0;
        }

        public virtual void setTform(Tform tf)
        {
           // Copies from tf into this editor's transform, so the caller's frame becomes the
           // local frame of the rectangle.
           Vectmatr.arrayCopy(m_tf.dir, tf.dir, tf.dir.Length);
           // Both the forward and inverse arrays are copied because this editor converts points in
           // both directions.
           Vectmatr.arrayCopy(m_tf.inv, tf.inv, tf.inv.Length);
        }

        public virtual void setFromPoint(double [] point)
        {
            // Converting with flag true here and with false inside setCoord round-trips the point,
            // so it is stored in the coordinates it was given in. The plane is rebuilt through it,
            // and mode 1 makes the next click set the corner, skipping the base-point click.
            m_pointO = new double[] { point[0], point[1], point[2] };
            mode = 0;
            m_tf.tformVector(m_pointO, m_pointO, true);
            setCoord(m_pointO, true);
            mode = 1;
        }

        public virtual bool isAllOK()
        {
            return m_allOK;
        }

        public virtual double SizeA
        {
            get
            {
                // Before the corner is picked m_pointA is the zero vector, so this returns
                // |m_pointO[0]|.
                return Math.Abs(m_pointO[0] - m_pointA[0]);
            }
        }

        public virtual double SizeB
        {
            get
            {
                return Math.Abs(m_pointO[1] - m_pointA[1]);
            }
        }

        /*****   сервисные функции, один вызов пересчитывает mode  ***/
        private void setCoord(double [] world, bool calcPalne)
        {
            double [] a, b;
            Tform vTf, sTf;
            double [] screen, csys, lnn;
            double T;
            switch (mode)
            {
                case 0:
                    // In mode 0 the base point follows the cursor, and the corner is reset to zero
                    // each time.
                    m_pointO = new double[] { world[0], world[1], world[2] };
                    m_pointA = new Double[3];
                    m_tf.tformVector(m_pointO, m_pointO, false);

                    if(calcPalne){
                        // Two helper points one unit along the frame's first and second axes give
                        // a plane through the base point parallel to those axes.
                        a = new double[] { m_pointO[0] + 1, m_pointO[1], m_pointO[2] };
                        b = new double[] { m_pointO[0], m_pointO[1] + 1, m_pointO[2] };
                        m_palne = new double[4];
                        Math3D.planeByPoints(m_pointO, a, b, m_palne);
                    }
                    break;         
                    
                case 1:
                    m_pointA = new double[] { world[0], world[1], world[2] };
                    vTf = bCAD.getViewTform();
                    sTf = bCAD.getScreenTform();
                    
                    /*****	screen = view * mTf * wcs  ***************/
                    screen = new double[3];
                    // Projects the cursor to the screen, drops depth and adds a second screen
                    // point 100 units away in z. Mapping both back through screen, view and m_tf
                    // gives two points on the view ray in frame coordinates.
                    vTf.tformVector(screen, m_pointA, false);
                    sTf.tformVector(screen, screen, false);
                    screen[2] = 0.0;
                    csys = new double[] { screen[0], screen[1], (screen[2] - 100.0) };
                    sTf.tformVector(screen, screen, true);
                    vTf.tformVector(screen, screen, true);
                    m_tf.tformVector(screen, screen, false);
                    sTf.tformVector(csys, csys, true);
                    vTf.tformVector(csys, csys, true);
                    m_tf.tformVector(csys, csys, false);

                    /*****	lnn = normal{( csys - screen)}  ***********/
                    lnn = new Double[]{ (csys[0] - screen[0]), (csys[1] - screen[1]), (csys[2] - screen[2])};
                    
                    /*****	T = ( plane[0] * X + plane[1] * Y + plane[2] * Z + plane[3])/(plane[0] * lnn[0] + plane[1] * lnn[1] + plane[2] * lnn[2])  ***/
                    T = ( m_palne[0] * screen[0] + m_palne[1] * screen[1] + m_palne[2] * screen[2] + m_palne[3]);
                    // The divisor is the plane normal dotted with the ray direction, which is zero
                    // when the view ray runs parallel to the plane.
                    T /= (m_palne[0] * lnn[0] + m_palne[1] * lnn[1] + m_palne[2] * lnn[2]);  
                    // A NaN, infinite or very large T means there is no usable intersection, so
                    // the corner falls back to the ray point's own x and y.
                    if(Double.IsNaN(T) || Double.IsInfinity(T) || Math.Abs(T) > 1e15){
                        m_pointA[0] = screen[0];
                        m_pointA[1] = screen[1];
                    }else{
                        // Moving back by T along lnn lands on the plane. With plane z=0, screen
                        // (2,3,5) and lnn (1,0,-1), T=5/-1=-5, which gives x=2-1*(-5)=7 and y=3.
                        m_pointA[0] = screen[0] - lnn[0] * T;
                        m_pointA[1] = screen[1] - lnn[1] * T;
                    }
                    // The corner always takes the base point's third coordinate, which keeps it in
                    // the base plane even when T was unusable.
                    m_pointA[2] = m_pointO[2];
                    break;
            }
        }
    
        public void onInit()
        {
            m_allOK = false;
            // Keyboard input is taken as vertex entry. The prompt depends on whether setFromPoint
            // has already moved mode to 1.
            setOnKeyboardAction(Editor.onKeybVertex);
            if (mode == 0)
                setStatusString(foStrings.IDS_BASE_POINT);
            else
                setStatusString(foStrings.ID_GABARITE);
        }

        public override void onMouseMove(int nFlags, double [] world)
        {
            // Passing false lets cursor motion in mode 0 move the base point without recomputing
            // the plane.
            setCoord(world, false);
        }

        public override void onLButtonDw(int nFlags, double [] world)
        {
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);

            // Object snap adjusts world before it is stored. A mode-0 click, with calcPalne true,
            // also fixes the plane that mode 1 uses.
            setCoord(world, true);
            mode++;
            setStatusString(foStrings.ID_GABARITE);
            // The second click raises mode to 2 and ends the editor with OK; onExit then resets
            // mode to 0.
            if (mode > 1)
                onExit(EditorResult.OK);  
        }

        public override void onRButtonDw(int nFlags, double [] world)
        {
            onExit(EditorResult.Cancel);
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            int oSize = SearchArea;
            base.drawMarker(x, y);
            
            // The mode glyph sits up and to the right of the marker, offset by multiples of
            // SearchArea.
            int off = 2 * oSize, line = 3 * oSize;

            if (mode == 0)
            {
                drawOne(x + off, y - line);
                return;
            }
            else
            {
                drawTwo(x + off, y - line);
            }
            
            if (mode < 1)
                return;
            
            double [] tmp, sp, fp, wp4, wp2;
            Tform vTf, sTf;
            int sx, sy, fx, fy, x4, y4, x2, y2;

            // Each corner goes from the frame to world (flag true), then to view and screen; tmp's
            // initial x and y are overwritten.
            tmp = new double[] { x, y, 0.0 };
            sp = new[] { m_pointO[0], m_pointO[1], m_pointO[2] };
            m_tf.tformVector(tmp, sp, true);
            vTf = bCAD.getViewTform();
            sTf = bCAD.getScreenTform();
            vTf.tformVector(tmp, tmp, false);
            sTf.tformVector(tmp, tmp, false);
            sx = (int)tmp[0];
            sy = (int)tmp[1];

            // The corners in frame coordinates are O, (A.x, O.y), A and (O.x, A.y), giving the
            // screen points s, f, 4 and 2 in drawing order.
            fp = new[] { m_pointA[0], m_pointO[1], m_pointO[2] };
            m_tf.tformVector(tmp, fp, true);
            vTf.tformVector(tmp, tmp, false);
            sTf.tformVector(tmp, tmp, false);
            fx = (int)tmp[0];
            fy = (int)tmp[1];

            wp4 = new[]{m_pointA[0], m_pointA[1], m_pointA[2]};
            m_tf.tformVector(tmp, wp4, true);
            vTf.tformVector(tmp, tmp, false);
            sTf.tformVector(tmp, tmp, false);
            x4 = (int)tmp[0];
            y4 = (int)tmp[1];

            wp2 = new[] { m_pointO[0], m_pointA[1], m_pointO[2] };
            m_tf.tformVector(tmp, wp2, true);
            vTf.tformVector(tmp, tmp, false);
            sTf.tformVector(tmp, tmp, false);
            x2 = (int)tmp[0];
            y2 = (int)tmp[1];

            // When the rectangle is seen edge-on its corners share a screen x or y, so one segment
            // covering their extent is drawn instead of four overlapping edges.
            if(sx == x4 && x4 == fx){
                drawLine(sx, Math.Min(Math.Min(sy, fy), Math.Min(y4, y2)), sx, Math.Max(Math.Max(sy, fy), Math.Max(y4, y2)));
            }else if(fy == y2 && y4 == sy){
                drawLine(Math.Min(Math.Min(sx, fx), Math.Min(x4, x2)), sy, Math.Max(Math.Max(sx, fx), Math.Max(x4, x2)), fy);
            }else{
                drawLine(sx, sy, fx, fy);
                drawLine(fx, fy, x4, y4);
                drawLine(x4, y4, x2, y2);
                drawLine(x2, y2, sx, sy);
            }        
        }

        public override void onExit(EditorResult res)
        {
            mode = 0;
            // m_allOK becomes true only for OK, so a right-click cancel leaves isAllOK false.
            m_allOK = res == EditorResult.OK;
            base.onExit(res);
        }

    
    }  /******  END class SizeEditor  *******/
}
