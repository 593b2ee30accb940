/*
 * Draws bearing cross-sections into bCAD for two bearing kinds: the ShS_K family with a spherical
 * contour, and the 178800 family. Each full view starts by clearing idObject. It then builds
 * contour lines and arcs from the base point bP, with x running across the width and y running up
 * from bP's y, and stores every returned id in idObject. Last, it switches to the thin line width
 * and adds ansi31 hatches whose boundaries are flat x,y,z arrays; mirrored copies of a boundary
 * are hatched at an angle of π/2. The working point arrays are reused and overwritten from step to
 * step, so each step depends on the values the previous one left behind.
 */
#pragma warning disable CA1303, CA1305, CA1707, CA1716, IDE0059, IDE0060, IDE0063
using CyteRel.bCAD4;
using System;

namespace CyteRel.Plugins.ESKD.smp {
    public partial class Bearings : DrawObject {
        /// <summary>
        /// Draws the contour of a part of width b and bore d/2 whose top is a sphere of radius e
        /// centred at (bP.x + b/2, bP.y), with a second part of width c between the sphere and
        /// bD/2. Small arcs of radius a bridge the gaps left at mid-width. bP is the caller's
        /// array: its x is shifted by b/2 twice during the method and shifted back each time.
        /// </summary>
        private void drawShS_KBearingsFull(double[] bP, double d, double d1, double bD, double b, double c, double r) {
            // bP Базовая точка
            // d внутренний диаметр подшипника
            // d1 внешний диаметр подшипника
            // b ширина подшипника
            // c внутреннее кольцо
            // bD внутреннее кольцо
            // r радиус заруглений
            idObject.Clear();
            setSolidLine();

            // e is half the diagonal of a b × d1 rectangle, so the sphere passes through (0, d1/2)
            // and (b, d1/2). For example, d1 = 30 and b = 8 give e = √964 / 2 ≈ 15.52, f = asin(4
            // / 15.52) ≈ 14.9° and a = 0.4.
            double a = 0.05 * b;
            double e = Math.Sqrt(d1 * d1 + b * b) / 2;
            double f = Math.Asin(b / 2 / e);
            // Since h = a·√0.96, cos k = 0.2 and k ≈ 78.5°. A chord of half-width h then lies
            // 0.2·a from the centre of a radius-a circle, and the arc bulges 0.8·a past the chord.
            // That is why m is placed 0.8·a away from it.
            double h = Math.Sqrt(a * a * 0.96);
            double i = Math.Asin(h / e);
            double k = Math.Asin(h / a);
            // l and n lie on the sphere at ±h from mid-width, and m lies 0.8·a below them.
            // Together they define the dip arc.
            double[] l = new double[] { bP[0] + b / 2 - e * Math.Sin(i), bP[1] + e * Math.Cos(i), bP[2] };
            double[] m = new double[] { bP[0] + b / 2, bP[1] + e * Math.Cos(i) - 0.8 * a, bP[2] };
            double[] n = new double[] { bP[0] + b / 2 + e * Math.Sin(i), bP[1] + e * Math.Cos(i), bP[2] };
            double[] p = getArcCenter(l, m, n);
            // Only the y of the computed centre is kept; the x is forced onto mid-width.
            p[0] = bP[0] + b / 2;
            id = bCAD.createArcA(p, a, -Math.PI / 2 - k, -Math.PI / 2 + k);
            idObject.Add(id);

            // Moves bP to the sphere centre for the two arcs below. The shift is undone right
            // after them.
            bP[0] += b / 2;
            // The two sphere arcs run from each corner (angle f) to l or n (angle i). This leaves
            // a gap of 2·i for the dip arc.
            id = bCAD.createArcA(bP, e, Math.PI / 2 - f, Math.PI / 2 - i);
            idObject.Add(id);
            id = bCAD.createArcA(bP, e, Math.PI / 2 + i, Math.PI / 2 + f);
            idObject.Add(id);
            bP[0] -= b / 2;

            // Draws the vertical sides at x = 0 and x = b, from d1/2 down to d/2.
            double[] s = new double[] { bP[0], bP[1] + d1 / 2, bP[2] };
            double[] t = new double[] { bP[0], bP[1] + d / 2, bP[2] };
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            s[0] = t[0] += b;
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            // The bore line at d/2 is split by a gap of 2·h around mid-width. It stops r short of
            // each side, where the fillet arcs join.
            s[0] = bP[0] + r;
            t[0] = bP[0] + b / 2 - h;
            t[1] = s[1] = bP[1] + d / 2;
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            t[0] += 2 * h;
            s[0] += b - 2 * r;
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            // The fillet centres are (r, d/2 + r) and (b − r, d/2 + r), which round the two lower
            // corners.
            t[0] = s[0];
            s[0] -= (b - 2 * r);
            s[1] += r;
            t[1] += r;
            id = bCAD.createArcA(s, r, Math.PI, 1.5 * Math.PI);
            idObject.Add(id);
            id = bCAD.createArcA(t, r, 1.5 * Math.PI, 0);
            idObject.Add(id);

            // Reuses l, m and n for a bump arc that rises 0.8·a above the bore line across its
            // gap.
            l[0] = bP[0] + b / 2 - h;
            m[0] = bP[0] + b / 2;
            n[0] = bP[0] + b / 2 + h;
            l[1] = n[1] = bP[1] + d / 2;
            m[1] = l[1] + 0.8 * a;
            double[] v = getArcCenter(l, m, n);
            v[0] = bP[0] + b / 2;
            id = bCAD.createArcA(v, a, Math.PI / 2 - k, Math.PI / 2 + k);
            idObject.Add(id);

            // w is the height of the sphere at horizontal offset c/2 from mid-width. For example,
            // e ≈ 15.52 and c = 6 give w ≈ bP.y + 15.23.
            double w = bP[1] + Math.Sqrt(e * e - c * c / 4);
            s[1] = w;
            t[1] = bP[1] + bD / 2 - r;
            // The edges of the width-c part run from the sphere at w up to bD/2 − r.
            s[0] = t[0] = bP[0] + (b - c) / 2;
            id = bCAD.createLine(s, t);
            idObject.Add(id);

            s[0] = t[0] += c;
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            // The line at bD/2 is split around mid-width by the same gap of 2·h and stops r short
            // of each edge of the width-c part.
            s[1] = t[1] = bP[1] + bD / 2;
            t[0] = bP[0] + (b - c) / 2 + r;
            s[0] = bP[0] + b / 2 - h;
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            t[0] += c - 2 * r;
            s[0] += 2 * h;
            id = bCAD.createLine(s, t);
            idObject.Add(id);

            // l[1] is set midway between d/2 and bD/2. Mirroring v across it moves the bump centre
            // to the bD level, so the arc below dips under bD/2. The second call mirrors v back.
            l[1] = bP[1] + 0.25 * (d + bD);
            v = mirrorX(l, v);
            id = bCAD.createArcA(v, a, -Math.PI / 2 - k, -Math.PI / 2 + k);
            idObject.Add(id);
            v = mirrorX(l, v);

            // Fillet centres at ((b − c)/2 + r, bD/2 − r) and ((b + c)/2 − r, bD/2 − r) round the
            // top corners of the width-c part.
            s[0] = t[0] - c + 2 * r;
            s[1] -= r;
            t[1] -= r;
            id = bCAD.createArcA(s, r, Math.PI / 2, Math.PI);
            idObject.Add(id);
            id = bCAD.createArcA(t, r, 0, Math.PI / 2);
            idObject.Add(id);

            mirrorX(bP);
            // y and z are the angles on the enlarged sphere x that reach offsets c/2 and c/4. The
            // arc spans from +c/2 on the right to −c/4 on the left.
            double x = 1.03 * e;  // увеличим размер сферы фасок
            double y = Math.Asin(c / 2 / x);
            double z = Math.Asin(c / 4 / x);
            bP[0] += b / 2;
            id = bCAD.createArcA(bP, x, Math.PI / 2 - y, Math.PI / 2 + z);
            idObject.Add(id);
            bP[0] -= b / 2;
            // an is the height of sphere x at offset c/4. The horizontal line at an spans offsets
            // −c/2 to −c/4, and the vertical line drops from it to sphere e at angle z.
            double an = bP[1] + Math.Sqrt(x * x - c * c / 16);
            s[1] = t[1] = an;
            t[0] = bP[0] + b / 2 - 0.25 * c;
            s[0] = t[0] - 0.25 * c;
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            s[0] = t[0];
            s[1] = bP[1] + e * Math.Cos(z);
            id = bCAD.createLine(s, t);
            idObject.Add(id);
            // A radius-e arc below the centre spanning ±f, which is the full width b.
            s[0] = bP[0] + b / 2;
            s[1] = bP[1];
            id = bCAD.createArcA(s, e, -Math.PI / 2 - f, -Math.PI / 2 + f);
            idObject.Add(id);

            s[1] = bP[1] + d / 2;
            s[0] = bP[0];
            // With @as = cos(π/4), r·(1 − @as) is the offset of a fillet's 45° midpoint from its
            // tangent points. This gives each rounded corner one extra boundary vertex.
            double @as = drarebex.geom.Const.cosM_Pi_4;
            // The boundary of the part between the bore and the sphere: lower-left fillet, left
            // side, sphere at 3f/4, 2f/4 and f/4, the dip around p in seven steps, the right half
            // of the sphere, the right side and fillet, and then back along the bump around v.
            double[] bg = new double[] {
                    s[0] + r, s[1], s[2],  // f
                    s[0] + r * (1 - @as), s[1] + r * (1 - @as), s[2],  // v
                    s[0], s[1] + r, s[2],  // v
                    s[0], s[1] + (d1 - d) / 2, s[2],  // f

                    s[0] + b / 2 - e * Math.Sin(3 * f / 4), bP[1] + e * Math.Cos(3 * f / 4), s[2],  // sph
                    s[0] + b / 2 - e * Math.Sin(2 * f / 4), bP[1] + e * Math.Cos(2 * f / 4), s[2],
                    s[0] + b / 2 - e * Math.Sin(1 * f / 4), bP[1] + e * Math.Cos(1 * f / 4), s[2],

                    s[0] + b / 2 - a * Math.Sin(3 * k / 3), p[1] - a * Math.Cos(3 * k / 3), s[2],  // Sph++
                    s[0] + b / 2 - a * Math.Sin(2 * k / 3), p[1] - a * Math.Cos(2 * k / 3), s[2],
                    s[0] + b / 2 - a * Math.Sin(1 * k / 3), p[1] - a * Math.Cos(1 * k / 3), s[2],
                    s[0] + b / 2 - a * Math.Sin(0 * k / 3), p[1] - a * Math.Cos(0 * k / 3), s[2],
                    s[0] + b / 2 + a * Math.Sin(1 * k / 3), p[1] - a * Math.Cos(1 * k / 3), s[2],
                    s[0] + b / 2 + a * Math.Sin(2 * k / 3), p[1] - a * Math.Cos(2 * k / 3), s[2],
                    s[0] + b / 2 + a * Math.Sin(3 * k / 3), p[1] - a * Math.Cos(3 * k / 3), s[2],

                    s[0] + b / 2 + e * Math.Sin(1 * f / 4), bP[1] + e * Math.Cos(1 * f / 4), s[2],  // sph
                    s[0] + b / 2 + e * Math.Sin(2 * f / 4), bP[1] + e * Math.Cos(2 * f / 4), s[2],
                    s[0] + b / 2 + e * Math.Sin(3 * f / 4), bP[1] + e * Math.Cos(3 * f / 4), s[2],

                    s[0] + b, s[1] + (d1 - d) / 2, s[2],  // f
                    s[0] + b, s[1] + r, s[2],  // v
                    s[0] + b - r * (1 - @as), s[1] + r * (1 - @as), s[2],  // v
                    s[0] + b - r, s[1], s[2],  // f

                    s[0] + b / 2 + a * Math.Sin(3 * k / 3), v[1] + a * Math.Cos(3 * k / 3), s[2],  // Sph++
                    s[0] + b / 2 + a * Math.Sin(2 * k / 3), v[1] + a * Math.Cos(2 * k / 3), s[2],
                    s[0] + b / 2 + a * Math.Sin(1 * k / 3), v[1] + a * Math.Cos(1 * k / 3), s[2],
                    s[0] + b / 2 + a * Math.Sin(0 * k / 3), v[1] + a * Math.Cos(0 * k / 3), s[2],
                    s[0] + b / 2 - a * Math.Sin(1 * k / 3), v[1] + a * Math.Cos(1 * k / 3), s[2],
                    s[0] + b / 2 - a * Math.Sin(2 * k / 3), v[1] + a * Math.Cos(2 * k / 3), s[2],
                    s[0] + b / 2 - a * Math.Sin(3 * k / 3), v[1] + a * Math.Cos(3 * k / 3), s[2]
            };

            // Moves v to the bD level again so that the dips in bp and by follow the arc drawn at
            // bD/2.
            v = mirrorX(l, v);
            s[1] = bP[1] + bD / 2;
            s[0] = bP[0] + (b - c) / 2;
            // The boundary of the width-c part on the plain sphere e. It goes from the top-left
            // fillet down to w, across the sphere at steps of y/4, up the right edge, and back
            // along the dip.
            double[] bp = new double[] {
                    s[0] + r, s[1], s[2],  // f
                    s[0] + r * (1 - @as), s[1] - r * (1 - @as), s[2],  // v
                    s[0], s[1] - r, s[2],  // v
                    s[0], w, s[2],  // f

                    bP[0] + b / 2 - e * Math.Sin(3 * y / 4), bP[1] + e * Math.Cos(3 * y / 4), s[2],  // sph
                    bP[0] + b / 2 - e * Math.Sin(2 * y / 4), bP[1] + e * Math.Cos(2 * y / 4), s[2],
                    bP[0] + b / 2 - e * Math.Sin(1 * y / 4), bP[1] + e * Math.Cos(1 * y / 4), s[2],
                    bP[0] + b / 2 - e * Math.Sin(0 * y / 4), bP[1] + e * Math.Cos(0 * y / 4), s[2],
                    bP[0] + b / 2 + e * Math.Sin(1 * y / 4), bP[1] + e * Math.Cos(1 * y / 4), s[2],
                    bP[0] + b / 2 + e * Math.Sin(2 * y / 4), bP[1] + e * Math.Cos(2 * y / 4), s[2],
                    bP[0] + b / 2 + e * Math.Sin(3 * y / 4), bP[1] + e * Math.Cos(3 * y / 4), s[2],

                    s[0] + c, w, s[2],  // f
                    s[0] + c, s[1] - r, s[2],  // v
                    s[0] + c - r * (1 - @as), s[1] - r * (1 - @as), s[2],  // v
                    s[0] + c - r, s[1], s[2],  // f

                    bP[0] + b / 2 + a * Math.Sin(3 * k / 3), v[1] - a * Math.Cos(3 * k / 3), s[2],  // Sph++
                    bP[0] + b / 2 + a * Math.Sin(2 * k / 3), v[1] - a * Math.Cos(2 * k / 3), s[2],
                    bP[0] + b / 2 + a * Math.Sin(1 * k / 3), v[1] - a * Math.Cos(1 * k / 3), s[2],
                    bP[0] + b / 2 + a * Math.Sin(0 * k / 3), v[1] - a * Math.Cos(0 * k / 3), s[2],
                    bP[0] + b / 2 - a * Math.Sin(1 * k / 3), v[1] - a * Math.Cos(1 * k / 3), s[2],
                    bP[0] + b / 2 - a * Math.Sin(2 * k / 3), v[1] - a * Math.Cos(2 * k / 3), s[2],
                    bP[0] + b / 2 - a * Math.Sin(3 * k / 3), v[1] - a * Math.Cos(3 * k / 3), s[2]
            };
            // The same width-c region, but bounded by sphere x with the step at an. It has no w
            // vertex on the right; it goes straight from the sphere at angle y to the right
            // fillet.
            double[] by = new double[] {
                    s[0] + r, s[1], s[2],  // f
                    s[0] + r * (1 - @as), s[1] - r * (1 - @as), s[2],  // v
                    s[0], s[1] - r, s[2],  // v
                    s[0], an, s[2],  // f

                    bP[0] + b / 2 - x * Math.Sin(3 * z / 3), bP[1] + x * Math.Cos(3 * z / 3), s[2],  // sph
                    bP[0] + b / 2 - x * Math.Sin(2 * z / 3), bP[1] + x * Math.Cos(2 * z / 3), s[2],
                    bP[0] + b / 2 - x * Math.Sin(1 * z / 3), bP[1] + x * Math.Cos(1 * z / 3), s[2],
                    bP[0] + b / 2 - x * Math.Sin(0 * y / 4), bP[1] + x * Math.Cos(0 * y / 4), s[2],
                    bP[0] + b / 2 + x * Math.Sin(1 * y / 4), bP[1] + x * Math.Cos(1 * y / 4), s[2],
                    bP[0] + b / 2 + x * Math.Sin(2 * y / 4), bP[1] + x * Math.Cos(2 * y / 4), s[2],
                    bP[0] + b / 2 + x * Math.Sin(3 * y / 4), bP[1] + x * Math.Cos(3 * y / 4), s[2],
                    bP[0] + b / 2 + x * Math.Sin(4 * y / 4), bP[1] + x * Math.Cos(4 * y / 4), s[2],

                    s[0] + c, s[1] - r, s[2],  // f
                    s[0] + c - r * (1 - @as), s[1] - r * (1 - @as), s[2],  // v
                    s[0] + c - r, s[1], s[2],  // f

                    bP[0] + b / 2 + a * Math.Sin(3 * k / 3), v[1] - a * Math.Cos(3 * k / 3), s[2],  // Sph++
                    bP[0] + b / 2 + a * Math.Sin(2 * k / 3), v[1] - a * Math.Cos(2 * k / 3), s[2],
                    bP[0] + b / 2 + a * Math.Sin(1 * k / 3), v[1] - a * Math.Cos(1 * k / 3), s[2],
                    bP[0] + b / 2 + a * Math.Sin(0 * k / 3), v[1] - a * Math.Cos(0 * k / 3), s[2],
                    bP[0] + b / 2 - a * Math.Sin(1 * k / 3), v[1] - a * Math.Cos(1 * k / 3), s[2],
                    bP[0] + b / 2 - a * Math.Sin(2 * k / 3), v[1] - a * Math.Cos(2 * k / 3), s[2],
                    bP[0] + b / 2 - a * Math.Sin(3 * k / 3), v[1] - a * Math.Cos(3 * k / 3), s[2]
            };

            // The width is changed only after every contour entity exists, so only the hatches get
            // the thin width.
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(bg, "ansi31", hatchScale, 0);
            idObject.Add(id);
            id = bCAD.createHatch(by, "ansi31", hatchScale, 0);
            idObject.Add(id);
            // Mirrored copies of bg and bp are hatched at π/2. bg is hatched both as is and
            // mirrored, by only as is, and bp only mirrored.
            bg = mirrorX(bP, bg);
            id = bCAD.createHatch(bg, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            bp = mirrorX(bP, bp);
            id = bCAD.createHatch(bp, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
        }
        /// <summary>
        /// Passes view code 2 to the shared drawShBearings routine.
        /// </summary>
        private void drawShS_KBearingsSimp(double[] bP, double d, double d1, double bD, double b, double c, double r) {
            drawShBearings(bP, d, d1, bD, b, c, r, 2);
        }
        /// <summary>
        /// Passes view code 3 to the shared drawShBearings routine.
        /// </summary>
        private void drawShS_KBearingsSymb(double[] bP, double d, double d1, double bD, double b, double c, double r) {
            drawShBearings(bP, d, d1, bD, b, c, r, 3);
        }
        /// <summary>
        /// Selects the view: 1 gives the full section, 2 the simplified view and 3 the symbolic
        /// view. Any other value draws nothing and leaves idObject untouched.
        /// </summary>
        public virtual void draw178800Bearings(double[] bP, double d, double d1, double bD, double h, double c, double c1, double r, int view) {
            // Подшипники шариковые радиальные упорные однорядные. Основные размеры. Обозначения
            // Параметры для подшипника 178800.ТУ37.006.162-89
            // bP Базовая точка
            // d внутренний диаметр подшипника
            // d1 внешний диаметр подшипника
            // h высота/ширина подшипника
            // c размер Г
            // bD размер Б
            // c1 размер В
            // r радиус заруглений
            switch (view) {
                case 1:
                    draw178800BearingsFull(bP, d, d1, bD, h, c, c1, r);
                    break;
                case 2:
                    draw178800BearingsSimp(bP, d, d1, bD, h, c, c1, r);
                    break;
                case 3:
                    draw178800BearingsSymb(bP, d, d1, bD, h, c, c1, r);
                    break;
            }
        }
        /// <summary>
        /// Draws the upper-left quarter of the section outline: the width-c part at bD/2 with a
        /// notch, the width-c1 part between d/2 and d1/2, the sloped faces between them, a circle
        /// between those faces, and a rectangle above the bore. The hatches are then copied into
        /// four quadrants around (h/2, bP.y).
        /// </summary>
        private void draw178800BearingsFull(double[] bP, double d, double d1, double bD, double h, double c, double c1, double r) {
            // Подшипники шариковые радиальные упорные однорядные. Основные размеры. Обозначения
            // Параметры для подшипника 178800.ТУ37.006.162-89
            // bP Базовая точка
            // d внутренний диаметр подшипника
            // d1 внешний диаметр подшипника
            // h высота/ширина подшипника
            // c размер Г
            // bD размер Б
            // c1 размер В
            // r радиус заруглений
            idObject.Clear();
            setSolidLine();
            // dE is the mean of d and d1, and dB sets the notch size. For example, c = 30 gives dB
            // = 2.
            double dE = 0.5 * (d + d1);
            double dB = c / 15;

            // The arc turns from the top tangent at π/2 to 7π/6. Its end, at (h − c)/2 + r·(1 −
            // cos 30°) and bD/2 − r·(1 + sin 30°), is stored as w1.
            double[] p1 = new double[] {
                    bP[0] + (h - c) / 2 + r, bP[1] + bD / 2 - r, bP[2] };
            id = bCAD.createArcA(p1, r, Math.PI / 2, Math.PI + Math.PI / 6);
            idObject.Add(id);

            double[] p2 = new double[] { bP[0] + (h - c) / 2 + r, bP[1] + bD / 2, bP[2] };
            double[] p3 = new double[] { bP[0] + h / 2, bP[1] + bD / 2, bP[2] };
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            // The initializer also writes the same values into p2, so the sloped line starts at
            // w1.
            double[] w1 = new double[] {
                    p2[0] = bP[0] + (h - c) / 2 + r * (1 - Math.Cos(Math.PI / 6)),
                    p2[1] = bP[1] + bD / 2 - r * (1 + Math.Sin(Math.PI / 6)), bP[2] };
            double[] w2 = new double[] { bP[0] + h / 2, bP[1] + dE / 2, bP[2] };
            p3[1] = w2[1];
            // The sloped face runs down to dE/2 with a horizontal run of half its drop, since
            // sin(π/6) = 0.5: a drop of 10 moves 5 along x. Its foot is stored in w2.
            p3[0] = (p2[1] - p3[1]) * Math.Sin(Math.PI / 6) + p2[0];
            w2[0] = p3[0];
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            p2[0] = bP[0] + h / 2;
            p2[1] = p3[1];
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            // The notch: a 45° chamfer from (h/2 − 2dB, bD/2) to (h/2 − dB, bD/2 − dB), then lines
            // down to dE/2 and across to mid-width.
            p2[0] = bP[0] + h / 2 - 2 * dB;
            p2[1] = bP[1] + bD / 2;
            p3[0] = bP[0] + h / 2 - dB;
            p3[1] = bP[1] + bD / 2 - dB;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            p2[0] = p3[0];
            p2[1] = bP[1] + dE / 2;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            p2[1] = p3[1];
            p2[0] = bP[0] + h / 2;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            // This lower-right fillet ends at 30° above horizontal, at (c1 − r·(1 − cos 30°), d/2
            // + r·(1 + sin 30°)), which is where the second sloped face starts.
            p1[0] = bP[0] + c1 - r;
            p1[1] = bP[1] + d / 2 + r;
            id = bCAD.createArcA(p1, r, -Math.PI / 2, Math.PI / 6);
            idObject.Add(id);

            p2[0] = bP[0] + r;
            p3[0] = bP[0] + c1 - r;
            p2[1] = p3[1] = bP[1] + d / 2;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            // The left side runs from d/2 to d1/2 − r. The two arcs after it round its ends with
            // centres r in from the side.
            p2[0] = p3[0] = bP[0];
            p2[1] = bP[1] + d / 2;
            p3[1] = bP[1] + d1 / 2 - r;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            p2[0] = p3[0] = p3[0] + r;
            p2[1] = p2[1] + r;
            id = bCAD.createArcA(p2, r, Math.PI, -Math.PI / 2);  // 90 град
            idObject.Add(id);
            id = bCAD.createArcA(p3, r, Math.PI / 2, Math.PI);  // 90 град
            idObject.Add(id);

            // p1 is overwritten with the arc's end point. The line from it rises to d1/2 with a
            // run of half the rise to the left, and its top end is kept in w3.
            p2[0] = p1[0] = p2[0] = bP[0] + c1 - r * (1 - Math.Cos(Math.PI / 6));
            p2[1] = p1[1] = bP[1] + d / 2 + r * (1 + Math.Sin(Math.PI / 6));
            p3[1] = bP[1] + d1 / 2;
            p3[0] = (p2[1] - p3[1]) * Math.Sin(Math.PI / 6) + p2[0];
            double[] w3 = new double[] { p3[0], p3[1], bP[2] };
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            p2[0] = bP[0] + r;
            p2[1] = p3[1];
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            p3[0] = p2[0] = bP[0] + c1;
            p2[1] = bP[1] + d / 2;
            p3[1] = p2[1] + r;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            // A closed band from x = c1 to h/2, between d/2 + 0.3r and d/2 + 1.2r.
            double[] w = new double[] {
                    bP[0] + h / 2, bP[1] + d / 2 + 1.2 * r, bP[2],
                    bP[0] + c1, bP[1] + d / 2 + 1.2 * r, bP[2],
                    bP[0] + c1, bP[1] + d / 2 + 0.3 * r, bP[2],
                    bP[0] + h / 2, bP[1] + d / 2 + 0.3 * r, bP[2]
            };
            id = bCAD.createPLine(w);
            idObject.Add(id);

            // кол-во перехватов (между внутренним и внешним кольцом)
            double[] param = getStraightLineParam(p1[0], p1[1], w3[0], w3[1]);
            double y = (w2[1] - param[1]) / param[0];
            // ww is the horizontal gap between the two sloped faces at dE/2, times cos 30°. For
            // example, a gap of 4 gives ww ≈ 3.46 and a circle radius of about 1.73.
            double ww = Math.Abs(w2[0] - y) * Math.Cos(Math.PI / 6);
            p3[1] = w1[1] - ww;
            // The circle centre sits ww below w1, half the gap to the right of the lower face.
            p3[0] = (p3[1] - param[1]) / param[0] + Math.Abs(w2[0] - y) / 2;
            id = bCAD.createCircleA(p3, ww / 2);
            idObject.Add(id);

            mirrorX(bP);
            p3[0] = bP[0] + h / 2;
            mirrorY(p3);

            // The hatch boundary of the upper width-c part: notch chamfer, top line, fillet, the
            // sloped face from w1 to w2, and the notch sides.
            p3[0] = bP[0] + h / 2;
            p3[1] = bP[1] + bD / 2;
            double @as = drarebex.geom.Const.cosM_Pi_4;
            double[] bg = new double[] {
                    p3[0] - 2 * dB, p3[1], p3[2],
                    p3[0] - c / 2 + r, p3[1], p3[2],  // f
                    p3[0] - c / 2 + r * (1 - @as), p3[1] - r * (1 - @as), p3[2],  // v
                    p3[0] - c / 2, p3[1] - r, p3[2],  // v
                    w1[0], w1[1], p3[2],
                    w2[0], w2[1], p3[2],
                    p3[0] - dB, bP[1] + dE / 2, p3[2],
                    p3[0] - dB, p3[1] - dB, p3[2]
            };

            p3[0] = bP[0];
            p3[1] = bP[1] + d / 2;
            // The boundary of the width-c1 part: bore, three rounded corners, the top line to w3,
            // the sloped face down to p1, and the chord back to the lower-right fillet.
            double[] by = new double[] {
                    p3[0] + r, p3[1], p3[2],  // f
                    p3[0] + r * (1 - @as), p3[1] + r * (1 - @as), p3[2],  // v
                    p3[0], p3[1] + r, p3[2],  // v
                    p3[0], bP[1] + d1 / 2 - r, p3[2],  // f
                    p3[0] + r * (1 - @as), bP[1] + d1 / 2 - r * (1 - @as), p3[2],  // v
                    p3[0] + r, bP[1] + d1 / 2, p3[2],  // v
                    w3[0], w3[1], p3[2],  // f
                    p1[0], p1[1], p3[2],
                    p3[0] + c1, p3[1] + r, p3[2],
                    p3[0] + c1 - r * (1 - @as), p3[1] + r * (1 - @as), p3[2],  // v
                    p3[0] + c1 - r, p3[1], p3[2]  // f
            };

            // p3 = (h/2, bP.y) is the centre for every mirror below.
            p3[0] = bP[0] + h / 2;
            p3[1] = bP[1];
            bCAD.setLineWidth(thinLineWidth);
            // Each boundary is hatched four times: as is, as its mirrorX image, as the mirrorY
            // image of that, and as its mirrorX image again. The angle alternates between 0 and
            // π/2 with each mirrorX.
            id = bCAD.createHatch(bg, "ansi31", hatchScale, 0);
            idObject.Add(id);
            bg = mirrorX(p3, bg);
            id = bCAD.createHatch(bg, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            bg = mirrorY(p3, bg);
            id = bCAD.createHatch(bg, "ansi31", hatchScale, 0);
            idObject.Add(id);
            bg = mirrorX(p3, bg);
            id = bCAD.createHatch(bg, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            id = bCAD.createHatch(by, "ansi31", hatchScale, 0);
            idObject.Add(id);
            by = mirrorX(p3, by);
            id = bCAD.createHatch(by, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            by = mirrorY(p3, by);
            id = bCAD.createHatch(by, "ansi31", hatchScale, 0);
            idObject.Add(id);
            by = mirrorX(p3, by);
            id = bCAD.createHatch(by, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            // w[0] and w[9] are the x values of the band's two mid-width corners. Moving them by
            // h/2 − c1 makes the band span from c1 to h − c1; for example, h = 20 and c1 = 6 give
            // a span of 6 to 14.
            w[0] += h / 2 - c1;
            w[9] += h / 2 - c1;
            id = bCAD.createHatch(w, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            w = mirrorX(p3, w);
            id = bCAD.createHatch(w, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
        }
    }
}
#pragma warning restore CA1303, CA1305, CA1707, CA1716, IDE0059, IDE0060, IDE0063
