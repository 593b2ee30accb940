/*
 * Builds bearing drawings through bCAD calls. The public draw807000Bearings and draw160000Bearings
 * pick a full, simplified or symbolic drawing from view 1, 2 or 3. The 640000 and 807000 full
 * drawings lay out one half of the section in coordinates offset from base point bP. Each full
 * method clears idObject, draws outlines with the solid line and stores every created id there,
 * and calls mirrorX(bP) once all outlines exist. It then switches to thinLineWidth and hatches
 * contours, passing each contour through the two-argument mirrorX so it is hatched in both halves.
 * Simplified and symbolic 640000 and 807000 drawings are handed to the 840000 and 980000 methods.
 * Most derived sizes are fixed fractions of R = (bD - d)/2.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.smp {

  public partial class Bearings : DrawObject {


    /// <summary>
    /// Full 640000 view: bore d, outer diameter bD, width b, a step of width b2 on the left face up
    /// to diameter bD1, a band of width d1 centred on diameter bD2 across that step, and a b1-wide
    /// inner ring. Here hr = 0.3R is a ring thickness, the circle radius is r1/2 = 0.26R, and lr =
    /// (b - b1)/2 centres the inner ring, so lr + b1/2 equals b/2, the circle's x.
    /// </summary>
    private void draw640000BearingsFull(double[] bP, double d, double bD, double bD1,
      double bD2, double d1, double b, double b1, double b2, double r) {
      // Starts idObject empty so the ids added below belong to this drawing.
      idObject.Clear();
      setSolidLine();
      double[] p, sp;
      double R, r1, hr, lr, hl;
      double[] pr, pa, pb, pw;
      double ml, yB, hatchR;
      p = new double[] {bP[0], bP[1] + d / 2, bP[2]};
      R = (bD - d) / 2;
      r1 = 0.52 * R;
      hr = 0.30 * R;
      lr = (b - b1) / 2;
      // hl is the half-width of the circle's chord at 0.13R from its centre, since 0.0169 = 0.13²;
      // for R = 10, r1/2 = 2.6 and hl = sqrt(6.76 - 1.69) ≈ 2.25. The inner ring's top edge stops
      // at b/2 ± hl.
      hl = Math.Sqrt(r1 * r1 / 4 - 0.0169 * R * R);
      // Left face from the bore radius up to bD1/2, across b2, up to bD/2, then along bD/2 to
      // where the top-right corner arc of radius r begins.
      pr = new double[] {p[0], p[1], p[2],
      p[0], p[1] + (bD1 - d) / 2, bP[2],
      p[0] + b2, p[1] + (bD1 - d) / 2, bP[2],
      p[0] + b2, p[1] + (bD - d) / 2, bP[2],
      p[0] + b - r, p[1] + (bD - d) / 2, bP[2]
      };
      id = bCAD4.bCAD.createPLine(pr);
      idObject.Add(id);
      // Right face from the bore radius up to the top-right corner arc; moving sp left by r then
      // makes the same point that arc's centre.
      sp = new double[] {bP[0] + b, bP[1] + bD / 2 - r, bP[2]};
      p[0] += b;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      sp[0] -= r;
      id = bCAD4.bCAD.createArcA(sp, r, 0, Math.PI / 2);
      idObject.Add(id);
      p[0] = bP[0];
      sp[0] = bP[0] + b2;
      // Lines across the b2 step at bD2/2 + d1/2 and bD2/2 - d1/2; the hatch contours pa and pb
      // stop at these radii, so the band between them stays unhatched.
      p[1] = sp[1] = bP[1] + bD2 / 2 + d1 / 2;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[1] = sp[1] -= d1;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[0] = bP[0] + r;
      sp[0] = bP[0] + b - r;
      // Lower edge of the outer ring at bD/2 - hr; shifting both ends up by r turns them into the
      // centres of its two corner arcs.
      p[1] = sp[1] = bP[1] + bD / 2 - hr;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[1] = sp[1] += r;
      id = bCAD4.bCAD.createArcA(sp, r, 1.5 * Math.PI, 0);
      idObject.Add(id);
      id = bCAD4.bCAD.createArcA(p, r, Math.PI, 1.5 * Math.PI);
      idObject.Add(id);
      // p[1] is bD/2 - hr + r here, so subtracting r + r1/2 puts the circle's centre at bD/2 - hr
      // - r1/2, touching the outer ring's lower edge; for R = 10 that is d/2 + 4.4.
      p[0] = bP[0] + b / 2;
      p[1] -= r + r1 / 2;
      id = bCAD4.bCAD.createCircleA(p, r1 / 2);
      idObject.Add(id);
      // Bore edge of the inner ring from lr + r to lr + b1 - r, with its corner arc centres one r
      // above the ends.
      p[1] = sp[1] = bP[1] + d / 2;
      p[0] = bP[0] + lr + r;
      sp[0] = bP[0] + lr + b1 - r;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[1] = sp[1] += r;
      id = bCAD4.bCAD.createArcA(sp, r, 1.5 * Math.PI, 0);
      idObject.Add(id);
      id = bCAD4.bCAD.createArcA(p, r, Math.PI, 1.5 * Math.PI);
      idObject.Add(id);
      // Top edge of the inner ring at d/2 + hr, drawn in two pieces that meet the corner arcs and
      // stop at b/2 ± hl; p drops by r to serve as each arc's centre.
      p[1] = sp[1] += hr - r;
      sp[0] = bP[0] + b / 2 - hl;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[1] -= r;
      id = bCAD4.bCAD.createArcA(p, r, Math.PI / 2, Math.PI);
      idObject.Add(id);
      p[1] += r;
      p[0] += b1 - 2 * r;
      sp[0] += 2 * hl;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[1] -= r;
      id = bCAD4.bCAD.createArcA(p, r, 0, Math.PI / 2);
      idObject.Add(id);
      // p is still at the right arc's centre height d/2 + hr - r, so after stepping right by r
      // this is the inner ring's right face between its corner arcs; shifting by -b1 gives the
      // left face.
      sp[0] = p[0] += r;
      sp[1] = bP[1] + d / 2 + r;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[0] = sp[0] -= b1;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      // Vertical lines at the tangent points of the outer ring's lower corner arcs, from its lower
      // edge down to the bore radius.
      p[0] = sp[0] = bP[0] + r;
      p[1] = bP[1] + bD / 2 - hr;
      sp[1] = bP[1] + d / 2;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[0] = sp[0] += b - 2 * r;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      // Short lines on both inner ring faces from the bore up to r, the height of its lower corner
      // arcs.
      p[0] = sp[0] = bP[0] + lr;
      p[1] = bP[1] + d / 2;
      sp[1] = bP[1] + d / 2 + r;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      p[0] = sp[0] += b1;
      id = bCAD4.bCAD.createLine(p, sp);
      idObject.Add(id);
      // Runs after every outline id is in idObject and before any hatch exists; the hatch contours
      // are handed to the two-argument mirrorX one by one instead.
      mirrorX(bP);
      p[0] = bP[0];
      p[1] = bP[1] + bD1 / 2;
      // pa is the part of the b2 step between the upper d1 line and bD1/2.
      pa = new double[] {p[0], p[1], p[2],
      p[0], bP[1] + bD2 / 2 + d1 / 2, p[2],
      p[0] + b2, bP[1] + bD2 / 2 + d1 / 2, p[2],
      p[0] + b2, p[1], p[2]
      };
      p[1] = bP[1] + bD / 2 - hr;
      // ml = cos(π/4) places one 45° point on each rounded corner, r(1 - ml) ≈ 0.293r in from both
      // edges, so each corner arc becomes two straight segments in the hatch contours.
      ml = Const.cosM_Pi_4;
      // yB = 0.14R is the distance from the circle's centre to the inner ring's top edge, and
      // hatchR splits the remaining depth to the circle's bottom into three steps; for R = 10, yB
      // = 1.4 and hatchR = (2.6 - 1.4)/3 = 0.4.
      yB = 0.5 * R - hr - 0.06 * R;
      hatchR = (r1 / 2 - yB) / 3;
      // pb runs from the lower d1 line down the left face, along the outer ring's lower edge, up
      // the right face, back along bD/2 to b2 and down to the lower d1 line; with pa it covers the
      // outer part except the d1 band.
      pb = new double[] {p[0], bP[1] + bD2 / 2 - d1 / 2, p[2],
      p[0], p[1] + r, p[2],
      p[0] + r * (1 - ml), p[1] + r * (1 - ml), p[2],
      p[0] + r, p[1], p[2],
      p[0] + b - r, p[1], p[2],
      p[0] + b - r * (1 - ml), p[1] + r * (1 - ml), p[2],
      p[0] + b, p[1] + r, p[2],
      p[0] + b, p[1] + hr - r, p[2],
      p[0] + b - r * (1 - ml), p[1] + hr - r * (1 - ml), p[2],
      p[0] + b - r, p[1] + hr, p[2],
      p[0] + b2, p[1] + hr, p[2],
      p[0] + b2, bP[1] + bD2 / 2 - d1 / 2, p[2]
      };
      p[1] = bP[1] + d / 2;
      p[0] = bP[0] + lr;
      // pw outlines the inner ring with 45° corner points and replaces the top edge between b/2 ±
      // hl with points on the circle at depths k·hatchR, half-widths sqrt((r1/2)² - (yB +
      // k·hatchR)²). At k = 3, yB + 3hatchR equals r1/2, so the last point is the circle's bottom.
      pw = new double[] {p[0] + r, p[1] + hr, p[2],
      p[0] + r * (1 - ml), p[1] + hr - r * (1 - ml), p[2],
      p[0], p[1] + hr - r, p[2],
      p[0], p[1] + r, p[2],
      p[0] + r * (1 - ml), p[1] + r * (1 - ml), p[2],
      p[0] + r, p[1], p[2],
      p[0] + b1 - r, p[1], p[2],
      p[0] + b1 - r * (1 - ml), p[1] + r * (1 - ml), p[2],
      p[0] + b1, p[1] + r, p[2],
      p[0] + b1, p[1] + hr - r, p[2],
      p[0] + b1 - r * (1 - ml), p[1] + hr - r * (1 - ml), p[2],
      p[0] + b1 - r, p[1] + hr, p[2],
      p[0] + b1 / 2 + hl, p[1] + hr, p[2],
      p[0] + b1 / 2 + Math.Sqrt(r1 * r1 / 4 - (yB + hatchR) * (yB + hatchR)), p[1] + hr - hatchR, p[2],
      p[0] + b1 / 2 + Math.Sqrt(r1 * r1 / 4 - (yB + 2 * hatchR) * (yB + 2 * hatchR)), p[1] + hr - 2 * hatchR, p[2],
      p[0] + b1 / 2, p[1] + hr - hatchR * 3, p[2],
      p[0] + b1 / 2 - Math.Sqrt(r1 * r1 / 4 - (yB + 2 * hatchR) * (yB + 2 * hatchR)), p[1] + hr - 2 * hatchR, p[2],
      p[0] + b1 / 2 - Math.Sqrt(r1 * r1 / 4 - (yB + hatchR) * (yB + hatchR)), p[1] + hr - hatchR, p[2],
      p[0] + b1 / 2 - hl, p[1] + hr, p[2]
      };
      // Switching width only now keeps the outlines at the width set by setSolidLine.
      bCAD4.bCAD.setLineWidth(thinLineWidth);
      // Each contour is hatched as built and again after mirrorX, the copy with the other angle of
      // 0 and π/2, which turns the ansi31 diagonals the other way.
      id = bCAD4.bCAD.createHatch(pa, "ansi31", hatchScale, 0);
      idObject.Add(id);
      pa = mirrorX(bP, pa);
      id = bCAD4.bCAD.createHatch(pa, "ansi31", hatchScale, Math.PI / 2);
      idObject.Add(id);
      id = bCAD4.bCAD.createHatch(pb, "ansi31", hatchScale, Math.PI / 2);
      idObject.Add(id);
      pb = mirrorX(bP, pb);
      id = bCAD4.bCAD.createHatch(pb, "ansi31", hatchScale, 0);
      idObject.Add(id);
      id = bCAD4.bCAD.createHatch(pw, "ansi31", hatchScale, 0);
      idObject.Add(id);
      pw = mirrorX(bP, pw);
      id = bCAD4.bCAD.createHatch(pw, "ansi31", hatchScale, Math.PI / 2);
      idObject.Add(id);
    }


    /// <summary>
    /// Only bD1, b and b2 of the series sizes are passed on; bD2, d1 and b1 play no part in this
    /// view.
    /// </summary>
    private void draw640000BearingsSimp(double[] bP, double d, double bD, double bD1,
      double bD2, double d1, double b, double b1, double b2, double r) {
      draw840000BearingsSimp(bP, d, bD, bD1, b, b2, r);
    }


    private void draw640000BearingsSymb(double[] bP, double d, double bD, double bD1,
      double bD2, double d1, double b, double b1, double b2, double r) {
      draw840000BearingsSymb(bP, d, bD, bD1, b, b2, r);
    }


    /// <summary>
    /// Any view other than 1, 2 or 3 matches no case and the method returns without drawing.
    /// </summary>
    public virtual void draw807000Bearings(
      double[] bP, double d, double bD,
      double b, double b1,
      double r, int view) {
      switch (view) {
      case 1:
        draw807000BearingsFull(bP, d, bD, b, b1, r);
        break;
      case 2:
        draw807000BearingsSimp(bP, d, bD, b, b1, r);
        break;
      case 3:
        draw807000BearingsSymb(bP, d, bD, b, b1, r);
        break;
      }
    }


    /// <summary>
    /// Full 807000 view: width b at the bore and b1 at the outer diameter, centred; here hr = (b -
    /// b1)/2 is that offset, not a thickness. The circle radius is r1/2 = 0.23R and H = 0.35R sets
    /// where the ring edges meet the circle.
    /// </summary>
    private void draw807000BearingsFull(double[] bP, double d, double bD, double b,
      double b1, double r) {
      idObject.Clear();
      setSolidLine();
      double R = (bD - d) / 2, r1 = 0.46 * R, H = 0.35 * R;
      // hl2 is the half-chord at (R - 2H)/2 = 0.15R from the circle's centre, which lies midway
      // between d/2 and bD/2, where the edges at d/2 + H and bD/2 - H cross it; for R = 10, hl2 =
      // sqrt(5.29 - 2.25) ≈ 1.74.
      double hl2 = Math.Sqrt((r1 * r1) / 4 - ((R - 2 * H) * (R - 2 * H)) / 4);
      double hr = (b - b1) / 2;
      double[] pc, sp;
      double ml;
      double[] ps, ra, p1r;
      double yB, hatchR;
      double[] p2r, p3r;
      pc = new double[] {bP[0] + r, bP[1] + d / 2, bP[2]};
      sp = new double[] {bP[0] + b - r, bP[1] + d / 2, bP[2]};
      ml = Const.cosM_Pi_4;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      // ps steps the left face: from the top of the lower corner arc up to 0.75H at x = 0, across
      // to hr, then up to bD/2 - r.
      ps = new double[] {bP[0], bP[1] + d / 2 + r, bP[2],
      bP[0], bP[1] + d / 2 + H * 0.75, bP[2],
      bP[0] + hr, bP[1] + d / 2 + H * 0.75, bP[2],
      bP[0] + hr, bP[1] + d / 2 + R - r, bP[2]
      };
      id = bCAD4.bCAD.createPLine(ps);
      idObject.Add(id);
      // mirrorY through pc, at the middle of b, gives the matching right-face polyline.
      pc[0] = bP[0] + b / 2;
      pc[1] = 0.25 * (bD + d);
      ps = mirrorY(pc, ps);
      id = bCAD4.bCAD.createPLine(ps);
      idObject.Add(id);
      // Outer diameter edge of the b1-wide part with its two upper corner arcs, then the two lower
      // corner arcs at the bore.
      pc[0] = bP[0] + hr + r;
      pc[1] = sp[1] = bP[1] + bD / 2;
      sp[0] = bP[0] + hr + b1 - r;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      sp[1] -= r;
      id = bCAD4.bCAD.createArcA(sp, r, 0, Math.PI / 2);
      idObject.Add(id);
      pc[1] -= r;
      id = bCAD4.bCAD.createArcA(pc, r, Math.PI / 2, Math.PI);
      idObject.Add(id);
      sp[1] = pc[1] = bP[1] + d / 2 + r;
      sp[0] = bP[0] + b - r;
      pc[0] = bP[0] + r;
      id = bCAD4.bCAD.createArcA(sp, r, 1.5 * Math.PI, 0);
      idObject.Add(id);
      id = bCAD4.bCAD.createArcA(pc, r, Math.PI, 1.5 * Math.PI);
      idObject.Add(id);
      sp[0] = bP[0] + hr;
      sp[1] = bP[1] + (bD - H) / 2;
      pc[0] = bP[0] + b / 2;
      pc[1] = 0.25 * (bD + d);
      // ra is the profile from getSaveWasherVert started at (hr, (bD - H)/2); the two lines after
      // it use its fourth point (ra[9], ra[10]) and sixth point (ra[15], ra[16]): vertical at the
      // fourth point's x to the sixth point's y, then across to the sixth point's x.
      ra = getSaveWasherVert(sp, R - 1.25 * H, 0.5 * H, 0.08 * b);
      id = bCAD4.bCAD.createPLine(ra);
      idObject.Add(id);
      pc[0] = sp[0] = ra[9];
      pc[1] = ra[10];
      sp[1] = ra[16];
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      pc[1] = sp[1];
      sp[0] = ra[15];
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      pc[0] = bP[0] + b / 2;
      pc[1] = 0.25 * (bD + d);
      // The same profile and lines are drawn for the mirrored copy; ra keeps this copy, which p3r
      // and the hatches below rely on.
      ra = mirrorY(pc, ra);
      id = bCAD4.bCAD.createPLine(ra);
      idObject.Add(id);
      pc[0] = sp[0] = ra[9];
      pc[1] = ra[10];
      sp[1] = ra[16];
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      pc[1] = sp[1];
      sp[0] = ra[15];
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      pc[0] = bP[0] + b / 2;
      pc[1] = bP[1] + 0.25 * (bD + d);
      // Math.Asin(0.08b / r1) is the angle at which a radius of r1/2 rises 0.04b, the height of
      // p1r's top edge; 0.08b must not exceed r1 or Asin yields NaN.
      id = bCAD4.bCAD.createArcA(pc, r1 / 2, Math.PI, Math.PI - Math.Asin(0.08 * b / r1));
      idObject.Add(id);
      // p1r is a bar 0.04b thick from 0.03b left of the circle to 0.25r1 right of its centre, with
      // a leg 0.04b wide down to d/2 + H; its eighth point is the 45° point of a radius 0.04b
      // corner centred at the bar's inner corner.
      p1r = new double[] {pc[0] - 0.5 * r1 - 0.03 * b, pc[1] + 0.04 * b, pc[2],
      pc[0] + 0.25 * r1, pc[1] + 0.04 * b, pc[2],
      pc[0] + 0.25 * r1, pc[1], pc[2],
      pc[0] - 0.5 * r1 - 0.03 * b, pc[1], pc[2],
      pc[0] - 0.5 * r1 - 0.03 * b, bP[1] + d / 2 + H, pc[2],
      pc[0] - 0.5 * r1 - 0.07 * b, bP[1] + d / 2 + H, pc[2],
      pc[0] - 0.5 * r1 - 0.07 * b, pc[1], pc[2],
      pc[0] - 0.5 * r1 - 0.07 * b + 0.04 * b * (1 - ml), pc[1] + 0.04 * b * ml, pc[2],
      pc[0] - 0.5 * r1 - 0.03 * b, pc[1] + 0.04 * b, pc[2]
      };
      id = bCAD4.bCAD.createPLine(p1r);
      idObject.Add(id);
      pc[0] = p1r[12];
      // The += also changes p1r itself, so this line and the later p1r hatch both end 0.05R above
      // d/2 + H, 0.5 for R = 10.
      pc[1] = p1r[13] += 0.05 * R;
      sp[0] = p1r[15];
      sp[1] = p1r[16] += 0.05 * R;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      // Edges at d/2 + H and bD/2 - H, each from 0.08b inside hr to the circle's chord at b/2 ±
      // hl2.
      pc[0] = bP[0] + hr + 0.08 * b;
      pc[1] = sp[1] = bP[1] + d / 2 + H;
      sp[0] = bP[0] + b / 2 - hl2;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      sp[0] += 2 * hl2;
      pc[0] = bP[0] + b - hr - 0.08 * b;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      pc[0] = bP[0] + hr + 0.08 * b;
      pc[1] = sp[1] = bP[1] + bD / 2 - H;
      sp[0] = bP[0] + b / 2 - hl2;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      sp[0] += 2 * hl2;
      pc[0] = bP[0] + b - hr - 0.08 * b;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      // Short lines on both faces from the bore to the top of the lower corner arcs.
      pc[0] = sp[0] = bP[0];
      pc[1] = bP[1] + d / 2;
      sp[1] = bP[1] + d / 2 + r;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      pc[0] = sp[0] += b;
      id = bCAD4.bCAD.createLine(pc, sp);
      idObject.Add(id);
      mirrorX(bP);
      pc[0] = bP[0];
      pc[1] = bP[1] + d / 2;
      sp[0] = bP[0] + b / 2;
      // yB = 0.5R - H = 0.15R matches hl2's chord, and hatchR is a third of what remains to the
      // circle; for R = 10, yB = 1.5 and hatchR ≈ 0.267, so the third step reaches the circle's
      // lowest point.
      yB = 0.5 * R - H;
      hatchR = (r1 / 2 - 0.5 * R + H) / 3;
      // p2r outlines the b-wide lower part: the 0.75H step on each face, 45° corner points at the
      // bore, and three circle points between b/2 ± hl2 on top.
      p2r = new double[] {pc[0] + hr + 0.08 * b, pc[1] + H, pc[2],
      pc[0] + hr + 0.08 * b, pc[1] + H * 0.75, pc[2],
      pc[0], pc[1] + H * 0.75, pc[2],
      pc[0], pc[1] + r, pc[2],
      pc[0] + r * (1 - ml), pc[1] + r * (1 - ml), pc[2],
      pc[0] + r, pc[1], pc[2],
      pc[0] + b - r, pc[1], pc[2],
      pc[0] + b + r * (ml - 1), pc[1] + r * (1 - ml), pc[2],
      pc[0] + b, pc[1] + r, pc[2],
      pc[0] + b, pc[1] + H * 0.75, pc[2],
      pc[0] + b - hr - 0.08 * b, pc[1] + H * 0.75, pc[2],
      pc[0] + b - hr - 0.08 * b, pc[1] + H, pc[2],
      pc[0] + b / 2 + hl2, pc[1] + H, pc[2],
      pc[0] + b / 2 + Math.Sqrt(r1 * r1 / 4 - (yB + hatchR) * (yB + hatchR)), pc[1] + H - hatchR, pc[2],
      pc[0] + b / 2 + Math.Sqrt(r1 * r1 / 4 - (yB + 2 * hatchR) * (yB + 2 * hatchR)), pc[1] + H - 2 * hatchR, pc[2],
      pc[0] + b / 2, pc[1] + H - hatchR * 3, pc[2],
      pc[0] + b / 2 - Math.Sqrt(r1 * r1 / 4 - (yB + 2 * hatchR) * (yB + 2 * hatchR)), pc[1] + H - 2 * hatchR, pc[2],
      pc[0] + b / 2 - Math.Sqrt(r1 * r1 / 4 - (yB + hatchR) * (yB + hatchR)), pc[1] + H - hatchR, pc[2],
      pc[0] + b / 2 - hl2, pc[1] + H, pc[2]
      };
      pc[0] = bP[0] + hr;
      pc[1] = bP[1] + bD / 2;
      // sp[0] is bP.x + b/2 here, so 2*sp[0] - ra[x] reflects the first three points of the stored
      // right-side profile back to the left, while ra[6], ra[3] and ra[0] are used as stored; the
      // circle points rise from bD/2 - H around hr + b1/2 = b/2.
      p3r = new double[] {pc[0], pc[1] - r, pc[2],
      2 * sp[0] - ra[0], ra[1], ra[2],
      2 * sp[0] - ra[3], ra[4], ra[5],
      2 * sp[0] - ra[6], ra[7], ra[8],
      pc[0] + 0.08 * b, pc[1] - H, pc[2],
      pc[0] + b1 / 2 - hl2, pc[1] - H, pc[2],
      pc[0] + b1 / 2 - Math.Sqrt(r1 * r1 / 4 - (yB + hatchR) * (yB + hatchR)), pc[1] - H + hatchR, pc[2],
      pc[0] + b1 / 2 - Math.Sqrt(r1 * r1 / 4 - (yB + 2 * hatchR) * (yB + 2 * hatchR)), pc[1] - H + 2 * hatchR, pc[2],
      pc[0] + b1 / 2, pc[1] - H + hatchR * 3, pc[2],
      pc[0] + b1 / 2 + Math.Sqrt(r1 * r1 / 4 - (yB + 2 * hatchR) * (yB + 2 * hatchR)), pc[1] - H + 2 * hatchR, pc[2],
      pc[0] + b1 / 2 + Math.Sqrt(r1 * r1 / 4 - (yB + hatchR) * (yB + hatchR)), pc[1] - H + hatchR, pc[2],
      pc[0] + b1 / 2 + hl2, pc[1] - H, pc[2],
      pc[0] + b1 - b * 0.08, pc[1] - H, pc[2],
      pc[0] + b1 - b * 0.08, pc[1] - H * 0.75, pc[2],
      ra[6], ra[7], ra[8],
      ra[3], ra[4], ra[5],
      ra[0], ra[1], ra[2],
      pc[0] + b1, pc[1] - r, pc[2],
      pc[0] + b1 + r * (ml - 1), pc[1] - r * (1 - ml), pc[2],
      pc[0] + b1 - r, pc[1], pc[2],
      pc[0] + r, pc[1], pc[2],
      pc[0] + r * (1 - ml), pc[1] - r * (1 - ml), pc[2],
      pc[0], pc[1] - r, pc[2]
      };
      bCAD4.bCAD.setLineWidth(thinLineWidth);
      id = bCAD4.bCAD.createHatch(p2r, "ansi31", hatchScale, 0);
      idObject.Add(id);
      p2r = mirrorX(bP, p2r);
      id = bCAD4.bCAD.createHatch(p2r, "ansi31", hatchScale, Math.PI / 2);
      idObject.Add(id);
      // The four ra hatches alternate mirrorY about sp and mirrorX about bP, so one stored profile
      // is hatched in four placements, the two after mirrorX at π/2; these and p1r use half of
      // hatchScale.
      id = bCAD4.bCAD.createHatch(ra, "ansi31", hatchScale / 2, 0);
      idObject.Add(id);
      ra = mirrorY(sp, ra);
      id = bCAD4.bCAD.createHatch(ra, "ansi31", hatchScale / 2, 0);
      idObject.Add(id);
      ra = mirrorX(bP, ra);
      id = bCAD4.bCAD.createHatch(ra, "ansi31", hatchScale / 2, Math.PI / 2);
      idObject.Add(id);
      ra = mirrorY(sp, ra);
      id = bCAD4.bCAD.createHatch(ra, "ansi31", hatchScale / 2, Math.PI / 2);
      idObject.Add(id);
      id = bCAD4.bCAD.createHatch(p3r, "ansi31", hatchScale, 0);
      idObject.Add(id);
      p3r = mirrorX(bP, p3r);
      id = bCAD4.bCAD.createHatch(p3r, "ansi31", hatchScale, Math.PI / 2);
      idObject.Add(id);
      id = bCAD4.bCAD.createHatch(p1r, "ansi31", hatchScale / 2, 0);
      idObject.Add(id);
      p1r = mirrorX(bP, p1r);
      id = bCAD4.bCAD.createHatch(p1r, "ansi31", hatchScale / 2, Math.PI / 2);
      idObject.Add(id);
    }

    /// <summary>
    /// Simplified and symbolic 807000 views reuse the 980000 drawings with the same arguments.
    /// </summary>
    private void draw807000BearingsSimp(double[] bP, double d, double bD, double b,
      double b1, double r) {
      draw980000BearingsSimp(bP, d, bD, b, b1, r);
    }


    private void draw807000BearingsSymb(double[] bP, double d, double bD, double b,
      double b1, double r) {
      draw980000BearingsSymb(bP, d, bD, b, b1, r);
    }


    /// <summary>
    /// Same view dispatch for the 160000 series, which takes a single width b.
    /// </summary>
    public virtual void draw160000Bearings(
      double[] bP, double d, double bD,
      double b, double r, int view) {
      switch (view) {
      case 1:
        draw160000BearingsFull(bP, d, bD, b, r);
        break;
      case 2:
        draw160000BearingsSimp(bP, d, bD, b, r);
        break;
      case 3:
        draw160000BearingsSymb(bP, d, bD, b, r);
        break;
      }
    }
  }
}
