/*
 * Draws bearing sections in bCAD for two bearing types. Each drawing method works from the base
 * point bP, with x along the axis and y offset by half of each diameter. It builds point arrays,
 * creates lines, arcs, circles, polylines or hatches through bCAD4.bCAD, and adds each returned id
 * to idObject. It then calls mirrorX(bP). Every method clears idObject first, so the list holds
 * only the entities of the current drawing. draw39000Bearings picks the full, simplified or
 * symbolic variant from its view argument.
 */
using System;
namespace CyteRel.Plugins.ESKD.smp {
    /// <summary>
    /// Подшипники
    /// </summary>
    public partial class Bearings :DrawObject {
        void draw178800BearingsSimp(double[] bP,double d,double d1,double bD,double h,double c,double c1,double r) {
            // Clearing first keeps entities from an earlier drawing out of the list that
            // mirrorX(bP) later receives.
            idObject.Clear();
            setSolidLine();
            // Closed outline of the upper half: nine points whose last repeats the first. It rises
            // from d/2 to d1/2 and runs to (h-c)/2. A block of width c then rises to bD/2 and
            // drops back, before the outline returns along d/2.
            double[] p= {bP[0],bP[1]+d/2,bP[2],
                bP[0],bP[1]+d1/2,bP[2],
                bP[0]+(h-c)/2,bP[1]+d1/2,bP[2],
                bP[0]+(h-c)/2,bP[1]+bD/2,bP[2],
                bP[0]+(h-c)/2+c,bP[1]+bD/2,bP[2],
                bP[0]+(h-c)/2+c,bP[1]+d1/2,bP[2],
                bP[0]+h,bP[1]+d1/2,bP[2],
                bP[0]+h,bP[1]+d/2,bP[2],
                bP[0],bP[1]+d/2,bP[2]};
            id=bCAD4.bCAD.createPLine(p);idObject.Add(id);

            // The symbol size scales with the radial depth: for d=20 and bD=52, l=0.35*32=11.2.
            double l=0.35*(bD-d);
            double[] p1={bP[0]+h/2,bP[1]+0.23*(d+d1),bP[2]},p2=new double[3];

            // The two strokes leave p1 at 30° either side of the vertical (sin π/6=0.5, cos
            // π/6≈0.866). With l=11.2 they end at p1 ± (5.6, 9.7).
            p2[0]=p1[0]-l*Math.Sin(Math.PI/6);
            p2[1]=p1[1]+l*Math.Cos(Math.PI/6);p2[2]=bP[2];
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p2[0]=p1[0]+l*Math.Sin(Math.PI/6);p2[1]=p1[1]+l*Math.Cos(Math.PI/6);
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            // The first circle centre is shifted by (-2l/3, +l/3). Adding 4l/3 then puts the
            // second at (+2l/3, +l/3), both with radius l/4, so l=11.2 gives radius 2.8.
            p1[0]-=2*l/3;p1[1]+=l/3;
            id=bCAD4.bCAD.createCircleA(p1,l/4);idObject.Add(id);
            p1[0]+=4*l/3;
            id=bCAD4.bCAD.createCircleA(p1,l/4);idObject.Add(id);
            mirrorX(bP);
        }
        /// <summary>
        /// Delegates to drawShBearings, passing c, r and the constant 3.
        /// </summary>
        void draw178800BearingsSymb(double[] bP,double d,double d1,double bD,double h,double c,double c1,double r) {
            drawShBearings(bP,d,d1,bD,h,c,r,3);
        }
        /// <summary>
        /// Scale passed to every createHatch call in the full view.
        /// </summary>
        protected internal double hatchScale=0.15;

        /// <summary>
        /// базовая точка,посадочный диаметр,заплечики,наружный диаметр,толщина
        /// </summary>
        /// <param name="bP">базовая точка</param>
        /// <param name="d">посадочный диаметр вала</param>
        /// <param name="d1">диаметр заплечиков</param>
        /// <param name="bD">наружный диаметр</param>
        /// <param name="t">ширина подшипника</param>
        /// <param name="h">ширина наружного кольца</param>
        /// <param name="b1">ширина кольца и выборки</param>
        /// <param name="b2">ширина кольца</param>
        /// <param name="r">радиус закругления</param>
        /// <param name="a">расстояние между кольцами</param>
        /// <param name="view">вид: 1 - полный, 2 - упрощенный, 3 - условный</param>
        public virtual void draw39000Bearings(double[] bP,double d,double d1,double bD,double bD1,double t,double h,
            double b1,double b2,double r,double a,int view) {
            // A view value other than 1, 2 or 3 draws nothing, and idObject is not cleared.
            switch(view) {
                case 1: draw39000BearingsFull(bP,d,d1,bD,bD1,t,h,b1,b2,r,a); break;//полный
                case 2: draw39000BearingsSimp(bP,d,d1,bD,bD1,t,h,b1,b2,r,a); break;//упрощенный
                case 3: draw39000BearingsSymb(bP,d,d1,bD,bD1,t,h,b1,b2,r,a); break;//условный
            }
        }
        void draw39000BearingsFull(double[] bP,double d,double d1,double bD,double bD1,double t,double h,
            double b1,double b2,double r,double a) {
            idObject.Clear();
            setSolidLine();
            // d2 is the distance from p3=(t+a, 0) to the shoulder corner (h, d1/2). For a=2, t=20,
            // h=10 and d1=30, d2=√(12²+15²)≈19.21.
            double l=0.35*t;
            double d2=Math.Sqrt((a+t-h)*(a+t-h)+d1*d1/4); //длина отрезка ОГ
            double[] p={bP[0]+t+a,bP[1]+2*d2-l,bP[2]};//точка О
            // With those numbers alpha=asin(15/19.21)≈0.896 rad. The arc point at angle π-alpha is
            // then (22-12, 15), which is exactly (h, d1/2). beta needs bD1/2 ≤ d2, otherwise Asin
            // returns NaN.
            double alpha=Math.Asin(d1/d2/2); //угол ОГМ в радианах
            double beta=Math.Asin(bD1/d2/2); //угол ОЖК
            double phi=Math.PI/2-alpha;  //угол ГОВ
            double[] p1={bP[0],bP[1]+d/2,bP[2]},p2={bP[0],bP[1]+bD/2-r,bP[2]};
            // Left face from d/2 up to where the top fillet starts.
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            // This x equals p6's, the arc end at height bD1/2, since d2·sin(beta)=bD1/2.
            p2[0]=p1[0]=bP[0]+t+a-d2*Math.Cos(beta);p2[1]=bP[1]+bD1/2;
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p1[1]=p2[1];
            p1[0]=bP[0];
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p1[0]+=r;p2[0]=bP[0]+h;p1[1]=p2[1]=bP[1]+bD/2;
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p1[0]=p2[0];p1[1]=bP[1]+d1/2;
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p1[0]=bP[0]+r;p1[1]=bP[1]+bD/2-r;
            id=bCAD4.bCAD.createArcA(p1,r,Math.PI/2,Math.PI);idObject.Add(id);
            double[] p3={bP[0]+t+a,bP[1],bP[2]};
            // p is replaced by rotate(p3,p,phi), which gives the centre of the second arc. p7 and
            // p8 below are that arc's end points.
            p=rotate(p3,p,phi);
            // The first arc runs from p5 (angle π-alpha) to p6 (angle π-beta).
            id=bCAD4.bCAD.createArcA(p3,d2,Math.PI-alpha,Math.PI-beta);idObject.Add(id);
            id=bCAD4.bCAD.createArcA(p,d2,-(2*alpha-beta),-alpha);idObject.Add(id);

            double[] p5={p3[0]-d2*Math.Cos(alpha),p3[1]+d2*Math.Sin(alpha),p3[2]}; //первый кусочек линии заплечиков
            double[] p6={p3[0]-d2*Math.Cos(beta),p3[1]+d2*Math.Sin(beta),p3[2]};  //второй кусочек
            double[] p7={p[0]+d2*Math.Cos(alpha),p[1]-d2*Math.Sin(alpha),p3[2]};  //третий кусочек
            double[] p8={p[0]+d2*Math.Cos(2*alpha-beta),p[1]-d2*Math.Sin(2*alpha-beta),p3[2]};//четвертый кусочек
            id=bCAD4.bCAD.createLine(p5,p7);idObject.Add(id);id=bCAD4.bCAD.createLine(p6,p8);idObject.Add(id);
            p2[0]=p1[0]=p8[0];p1[1]=p8[1];p2[1]=bP[1]+d/2;id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            // The step at x=t-b1 sits one third of the way from d/2 up to p8.
            p2[1]+=(p8[1]-bP[1]-d/2)/3;
            p1[0]=bP[0]+t-b1;p1[1]=p2[1];
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p2[0]=p1[0];p2[1]=bP[1]+d/2;
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p1[1]=p2[1];p1[0]=p2[0]+b1-r;
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p1[1]+=r;
            // Quarter-arc fillets round the inner ring's corners at x=t. Each arc centre is inset
            // by r from both edges.
            id=bCAD4.bCAD.createArcA(p1,r,-Math.PI/2,0);idObject.Add(id);
            p2[0]=p1[0]+=r;p1[1]=bP[1]+d/2+r;p2[1]=bP[1]+d1/2-r;
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            p2[0]-=r;
            id=bCAD4.bCAD.createArcA(p2,r,0,Math.PI/2);idObject.Add(id);
            p1[1]=p2[1]+=r;p1[0]=bP[0]+1.1*h;
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            // p9 holds slope and intercept, used as y=p9[0]·x+p9[1]. The closing vertical at
            // x=1.1h is cut off where it meets the line p5–p7.
            double[] p9=getStraightLineParam(p5[0],p5[1],p7[0],p7[1]);
            p2[0]=p1[0];p2[1]=p9[0]*p2[0]+p9[1];
            id=bCAD4.bCAD.createLine(p1,p2);idObject.Add(id);
            // The hatches are created after this call, so their mirror copies are built below from
            // mirrored boundary arrays.
            mirrorX(bP);

//  Штриховка
            double cosPhi=drarebex.geom.Const.cosM_Pi_4;
            double h1=(bD-bD1)/2;
            p1[0]=bP[0];p1[1]=bP[1]+bD1/2;
            // Outer-ring hatch boundary. The top fillet is approximated by one point offset
            // r*(1-cosPhi) from both edges. The arc p5–p6 is approximated by two points splitting
            // its angle into thirds.
            double[] pA= {p1[0],p1[1],p1[2],
                p1[0],p1[1]+h1-r,p1[2],
                p1[0]+r*(1-cosPhi),p1[1]+h1-r*(1-cosPhi),p1[2],
                p1[0]+r,p1[1]+h1,p1[2],
                p1[0]+h,p1[1]+h1,p1[2],
                p5[0],p5[1],p1[2],
                p3[0]-d2*Math.Cos(beta+(alpha-beta)/3*2),p3[1]+d2*Math.Sin(beta+(alpha-beta)/3*2),p1[2],
                p3[0]-d2*Math.Cos(beta+(alpha-beta)/3),p3[1]+d2*Math.Sin(beta+(alpha-beta)/3),p1[2],
                p6[0],p6[1],p1[2]};
            h1=(d1-d)/2;
            p1[0]=bP[0]+t;p1[1]=bP[1]+d/2;
            // Inner-ring boundary, traced from p8 around the stepped bore, both fillets and the
            // shoulder. It returns along the line to p7, with the second arc again split into
            // thirds.
            double[] pB= {p8[0],p8[1],p1[2],
                p8[0],p1[1]+(p8[1]-bP[1]-d/2)/3,p1[2],
                p1[0]-b1,p1[1]+(p8[1]-bP[1]-d/2)/3,p1[2],
                p1[0]-b1,p1[1],p1[2],
                p1[0]-r,p1[1],p1[2],
                p1[0]-r*(1-cosPhi),p1[1]+r*(1-cosPhi),p1[2],
                p1[0],p1[1]+r,p1[2],
                p1[0],p1[1]+h1-r,p1[2],
                p1[0]-r*(1-cosPhi),p1[1]+h1-r*(1-cosPhi),p1[2],
                p1[0]-r,p1[1]+h1,p1[2],
                p2[0],p1[1]+h1,p1[2],
                p2[0],p2[1],p1[2],
                p7[0],p7[1],p1[2],
                p[0]+d2*Math.Cos(2*alpha-beta-(alpha-beta)/3*2),p[1]-d2*Math.Sin(2*alpha-beta-(alpha-beta)/3*2),p1[2],
                p[0]+d2*Math.Cos(2*alpha-beta-(alpha-beta)/3),p[1]-d2*Math.Sin(2*alpha-beta-(alpha-beta)/3),p1[2]};
//  тонкая линия
            bCAD4.bCAD.setLineWidth(thinLineWidth);
            id=bCAD4.bCAD.createHatch(pA,"ansi31",hatchScale,0);idObject.Add(id);
            // The mirrored copy of each region is hatched at π/2 instead of 0.
            pA=mirrorX(bP,pA);id=bCAD4.bCAD.createHatch(pA,"ansi31",hatchScale,Math.PI/2);idObject.Add(id);
            id=bCAD4.bCAD.createHatch(pB,"ansi31",hatchScale,0);idObject.Add(id);
            pB=mirrorX(bP,pB);id=bCAD4.bCAD.createHatch(pB,"ansi31",hatchScale,Math.PI/2);idObject.Add(id);
        }
        void draw39000BearingsSimp(double[] bP,double d,double d1,double bD,double bD1,double t,
            double h,double b1,double b2,double r,double a) {
            idObject.Clear();
            setSolidLine();
            // Closed outline of both rings, eleven points with the last repeating the first. The
            // small raised step at t-b1 has height 0.02d, so d=50 gives 1.
            double[] p1={bP[0],bP[1]+bD1/2,bP[2],
                bP[0],bP[1]+bD/2,bP[2],
                bP[0]+h,bP[1]+bD/2,bP[2],
                bP[0]+h,bP[1]+d1/2,bP[2],
                bP[0]+t,bP[1]+d1/2,bP[2],
                bP[0]+t,bP[1]+d/2,bP[2],
                bP[0]+t-b1,bP[1]+d/2,bP[2],
                bP[0]+t-b1,bP[1]+d/2+0.02*d,bP[2],
                bP[0]+t-b2,bP[1]+d/2+0.02*d,bP[2],
                bP[0]+t-b2,bP[1]+bD1/2,bP[2],
                bP[0],bP[1]+bD1/2,bP[2]};
            id=bCAD4.bCAD.createPLine(p1);idObject.Add(id);
            // h1 and h2 size the rolling-element rectangle, 0.2t by 0.3t (4 by 6 for t=20). l is
            // the distance from po=(t, d/2) to the shoulder corner (h, d1/2).
            double h1=0.2*t,h2=h1*1.5,l=Math.Sqrt((t-h)*(t-h)+(d1-d)*(d1-d)/4);  //длина радиуса
            double alpha=0.9*Math.Asin((d1-d)/l/2);  //угол ОАВ
            double beta=6*Math.Asin(0.02*d/l);
            double[] po= {bP[0]+t,bP[1]+d/2,bP[2]};
            id=bCAD4.bCAD.createArcA(po,l,Math.PI-alpha,Math.PI-beta);idObject.Add(id);//дуга
            double[] p2={bP[0]+t/2,bP[1]+0.25*(d+bD),bP[2]},p3;
            double[] p={p2[0]+h1/2,p2[1]+h2/2,p2[2],p2[0]-h1/2,p2[1]+h2/2,p2[2],p2[0]-h1/2,
                p2[1]-h2/2,p2[2],p2[0]+h1/2,p2[1]-h2/2,p2[2],p2[0]+h1/2,p2[1]+h2/2,p2[2]};
            // The rectangle, centred at mid-width and halfway between d/2 and bD/2, is rotated
            // about its centre by -(alpha+beta)/2.
            p3=rotate(p2,p,-(alpha+beta)/2);
            id=bCAD4.bCAD.createPLine(p3);idObject.Add(id);
            mirrorX(bP);
        }

        void draw39000BearingsSymb(double[] bP,double d,double d1,double bD,double bD1,double t,
            double h,double b1,double b2,double r,double a) {
            idObject.Clear();
            setSolidLine();
            double[] p1={bP[0],bP[1]+bD1/2,bP[2],
                bP[0],bP[1]+bD/2,bP[2],
                bP[0]+h,bP[1]+bD/2,bP[2],
                bP[0]+h,bP[1]+d1/2,bP[2],
                bP[0]+t,bP[1]+d1/2,bP[2],
                bP[0]+t,bP[1]+d/2,bP[2],
                bP[0]+t-b1,bP[1]+d/2,bP[2],
                bP[0]+t-b1,bP[1]+d/2+0.02*d,bP[2],
                bP[0]+t-b2,bP[1]+d/2+0.02*d,bP[2],
                bP[0]+t-b2,bP[1]+bD1/2,bP[2],
                bP[0],bP[1]+bD1/2,bP[2]};
            id=bCAD4.bCAD.createPLine(p1);idObject.Add(id);
            // Two diagonals, from the step to (t, d1/2) and from (t-b2, bD/2) to (t, d/2), form
            // the crossed symbol inside the outline.
            double[] p2={bP[0]+t-b2,bP[1]+d/2+0.02*d,bP[2]},p3={bP[0]+t,bP[1]+d1/2,bP[2]};
            id=bCAD4.bCAD.createLine(p2,p3);idObject.Add(id);p2[1]=bP[1]+bD/2;
            p3[1]=bP[1]+d/2;id=bCAD4.bCAD.createLine(p2,p3);idObject.Add(id);
            mirrorX(bP);
        }
    }
}
