// Stand-in for the native Polygons.dll that 034's ContBase.Polygons calls through [DllImport]:
// the same exported functions, over Debian's polyclipping (Clipper) for union and difference,
// and a plain ear-clipping triangulation for Triangulate.
//
// State is kept between calls: SetMainContour starts anew with one contour, SetHole adds
// contours, Union or Substruct make the result contours, Triangulate turns the current region
// (the result, or the main contour less its holes) into vertices, edges and faces, and the
// Get... functions read the last result. The bool results of the C# declarations are
// returned as 4-byte ints (1 or 0), the form the default marshalling reads. Contours are x,y,z triplets; only x and y take part,
// every result vertex gets the z of the main contour's first point.
//
// After Union/Substruct, GetCounts gives (vertices, contours, holes) and GetVertices all result
// contours one after the other (outer contours anticlockwise, holes clockwise). After
// Triangulate, GetCounts gives (vertices, edges, faces): an edge is three ints (first vertex,
// second vertex, 0 on the outline or 1 inside), a face three edge indices.

#include <polyclipping/clipper.hpp>
#include <vector>
#include <cmath>
#include <algorithm>

using namespace ClipperLib;

namespace {

const double SCALE = 1000000.0;

struct Region {
    Path outer;
    std::vector<Path> holes;
};

Paths g_input;            // [0] main contour, then the holes
double g_z = 0.0;
std::vector<Region> g_regions;
bool g_haveResult = false; // g_regions holds a Union/Substruct result
std::vector<double> g_vertices;
std::vector<int> g_edges, g_faces;
std::vector<int> g_contourStart, g_contourSize;
int g_count2 = 0, g_count3 = 0;

Path toPath(int size, const double *v) {
    Path p;
    for (int i = 0; i + 2 < size; i += 3) {
        IntPoint pt((cInt)llround(v[i] * SCALE), (cInt)llround(v[i + 1] * SCALE));
        if (p.empty() || !(p.back() == pt))
            p.push_back(pt);
    }
    if (p.size() > 1 && p.front() == p.back())
        p.pop_back();
    return p;
}

void clearOutput() {
    g_vertices.clear();
    g_edges.clear();
    g_faces.clear();
    g_contourStart.clear();
    g_contourSize.clear();
    g_count2 = g_count3 = 0;
}

void addContour(const Path &p) {
    g_contourStart.push_back((int)(g_vertices.size() / 3));
    g_contourSize.push_back((int)p.size());
    for (const IntPoint &pt : p) {
        g_vertices.push_back(pt.X / SCALE);
        g_vertices.push_back(pt.Y / SCALE);
        g_vertices.push_back(g_z);
    }
}

void collect(const PolyNode *node) {
    for (const PolyNode *outer : node->Childs) {
        Region r;
        r.outer = outer->Contour;
        if (!Orientation(r.outer))
            ReversePath(r.outer);
        for (const PolyNode *hole : outer->Childs) {
            Path h = hole->Contour;
            if (Orientation(h))
                ReversePath(h);
            r.holes.push_back(h);
            collect(hole);
        }
        g_regions.push_back(r);
    }
}

bool boolean(ClipType type) {
    clearOutput();
    g_regions.clear();
    g_haveResult = false;
    if (g_input.empty() || g_input[0].size() < 3)
        return false;
    Clipper c;
    c.AddPath(g_input[0], ptSubject, true);
    for (size_t i = 1; i < g_input.size(); i++)
        if (g_input[i].size() >= 3)
            c.AddPath(g_input[i], ptClip, true);
    PolyTree tree;
    if (!c.Execute(type, tree, pftNonZero, pftNonZero))
        return false;
    collect(&tree);
    g_haveResult = true;
    int holes = 0;
    for (const Region &r : g_regions) {
        addContour(r.outer);
        for (const Path &h : r.holes) {
            addContour(h);
            holes++;
        }
    }
    g_count2 = (int)g_regions.size();
    g_count3 = holes;
    return !g_regions.empty();
}

// --- triangulation ---------------------------------------------------------------------------

typedef std::vector<IntPoint> Pts;

double cross(const IntPoint &o, const IntPoint &a, const IntPoint &b) {
    return (double)(a.X - o.X) * (double)(b.Y - o.Y) - (double)(a.Y - o.Y) * (double)(b.X - o.X);
}

bool segmentsCross(const IntPoint &a, const IntPoint &b, const IntPoint &c, const IntPoint &d) {
    if (a == c || a == d || b == c || b == d)
        return false;
    double d1 = cross(a, b, c), d2 = cross(a, b, d), d3 = cross(c, d, a), d4 = cross(c, d, b);
    return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
}

// p lies on the open segment a-b.
bool onSegment(const IntPoint &p, const IntPoint &a, const IntPoint &b) {
    if (p == a || p == b || cross(a, b, p) != 0)
        return false;
    return std::min(a.X, b.X) <= p.X && p.X <= std::max(a.X, b.X) && std::min(a.Y, b.Y) <= p.Y && p.Y <= std::max(a.Y, b.Y);
}

// Joins each hole to the outline by a bridge (there and back), giving one polygon of vertex
// indices into pts; the bridge vertices appear twice.
std::vector<int> mergeHoles(const Region &r, Pts &pts) {
    std::vector<int> poly;
    for (const IntPoint &p : r.outer) {
        poly.push_back((int)pts.size());
        pts.push_back(p);
    }
    std::vector<std::vector<int>> holes;
    for (const Path &h : r.holes) {
        std::vector<int> idx;
        for (const IntPoint &p : h) {
            idx.push_back((int)pts.size());
            pts.push_back(p);
        }
        holes.push_back(idx);
    }
    // Holes with the rightmost points are joined first.
    std::sort(holes.begin(), holes.end(), [&](const std::vector<int> &a, const std::vector<int> &b) {
        cInt ma = pts[a[0]].X, mb = pts[b[0]].X;
        for (int i : a) ma = std::max(ma, pts[i].X);
        for (int i : b) mb = std::max(mb, pts[i].X);
        return ma > mb;
    });
    for (size_t k = 0; k < holes.size(); k++) {
        const std::vector<int> &h = holes[k];
        size_t hm = 0;
        for (size_t i = 1; i < h.size(); i++)
            if (pts[h[i]].X > pts[h[hm]].X)
                hm = i;
        const IntPoint &m = pts[h[hm]];
        // The nearest polygon vertex whose bridge crosses no edge of the polygon or of the holes
        // still to be joined.
        int best = -1;
        double bestDist = 0;
        for (size_t i = 0; i < poly.size(); i++) {
            const IntPoint &v = pts[poly[i]];
            // m is the hole's rightmost point, so a bridge that goes no further left leaves the
            // hole at once.
            if (v.X < m.X)
                continue;
            double dx = (double)(v.X - m.X), dy = (double)(v.Y - m.Y);
            double dist = dx * dx + dy * dy;
            if (best >= 0 && dist >= bestDist)
                continue;
            bool ok = true;
            for (size_t j = 0; ok && j < poly.size(); j++)
                ok = !segmentsCross(m, v, pts[poly[j]], pts[poly[(j + 1) % poly.size()]]);
            for (size_t q = k; ok && q < holes.size(); q++)
                for (size_t j = 0; ok && j < holes[q].size(); j++)
                    ok = !segmentsCross(m, v, pts[holes[q][j]], pts[holes[q][(j + 1) % holes[q].size()]]);
            for (size_t j = 0; ok && j < pts.size(); j++)
                ok = !onSegment(pts[j], m, v);
            if (ok) {
                best = (int)i;
                bestDist = dist;
            }
        }
        if (best < 0)
            continue;
        std::vector<int> ins;
        for (size_t i = 0; i <= h.size(); i++)
            ins.push_back(h[(hm + i) % h.size()]);
        ins.push_back(poly[best]);
        poly.insert(poly.begin() + best + 1, ins.begin(), ins.end());
    }
    return poly;
}

bool inTriangle(const IntPoint &p, const IntPoint &a, const IntPoint &b, const IntPoint &c) {
    return cross(a, b, p) >= 0 && cross(b, c, p) >= 0 && cross(c, a, p) >= 0;
}

// Ear clipping of an anticlockwise polygon; each triangle is three indices into pts.
void earClip(std::vector<int> poly, const Pts &pts, std::vector<int> &tris) {
    size_t guard = 0;
    while (poly.size() > 3 && guard < poly.size() * poly.size() + 10) {
        bool cut = false;
        for (size_t i = 0; i < poly.size(); i++) {
            int ia = poly[(i + poly.size() - 1) % poly.size()], ib = poly[i], ic = poly[(i + 1) % poly.size()];
            const IntPoint &a = pts[ia], &b = pts[ib], &c = pts[ic];
            if (cross(a, b, c) <= 0)
                continue;
            bool ear = true;
            for (size_t j = 0; ear && j < poly.size(); j++) {
                int ip = poly[j];
                if (ip == ia || ip == ib || ip == ic)
                    continue;
                const IntPoint &p = pts[ip];
                if (p == a || p == b || p == c)
                    continue;
                ear = !inTriangle(p, a, b, c);
            }
            if (!ear)
                continue;
            tris.push_back(ia);
            tris.push_back(ib);
            tris.push_back(ic);
            poly.erase(poly.begin() + i);
            cut = true;
            break;
        }
        if (!cut) {
            // Degenerate rest (collinear points): drop a flat vertex and go on.
            poly.erase(poly.begin());
        }
        guard++;
    }
    if (poly.size() == 3 && cross(pts[poly[0]], pts[poly[1]], pts[poly[2]]) > 0) {
        tris.push_back(poly[0]);
        tris.push_back(poly[1]);
        tris.push_back(poly[2]);
    }
}

} // namespace

extern "C" {

int SetMainContour(int size, double *vert) {
    g_input.clear();
    g_regions.clear();
    g_haveResult = false;
    clearOutput();
    g_z = size >= 3 ? vert[2] : 0.0;
    g_input.push_back(toPath(size, vert));
    return g_input[0].size() >= 3;
}

int SetHole(int size, double *vert) {
    if (g_input.empty())
        return false;
    g_input.push_back(toPath(size, vert));
    return g_input.back().size() >= 3;
}

int Substruct() {
    return boolean(ctDifference);
}

int Union() {
    return boolean(ctUnion);
}

int Triangulate() {
    if (!g_haveResult) {
        if (!boolean(ctDifference))
            return false;
    }
    clearOutput();
    Pts pts;
    std::vector<int> tris;
    for (const Region &r : g_regions) {
        std::vector<int> poly = mergeHoles(r, pts);
        earClip(poly, pts, tris);
    }
    // Vertices: each point once.
    std::vector<int> vid(pts.size(), -1);
    std::vector<IntPoint> uniq;
    for (size_t i = 0; i < pts.size(); i++) {
        for (size_t j = 0; j < uniq.size(); j++)
            if (uniq[j] == pts[i]) { vid[i] = (int)j; break; }
        if (vid[i] < 0) {
            vid[i] = (int)uniq.size();
            uniq.push_back(pts[i]);
        }
    }
    for (const IntPoint &p : uniq) {
        g_vertices.push_back(p.X / SCALE);
        g_vertices.push_back(p.Y / SCALE);
        g_vertices.push_back(g_z);
    }
    // Edges: shared by two triangles means inside.
    std::vector<std::pair<int, int>> edges;
    std::vector<int> uses;
    for (size_t t = 0; t < tris.size(); t += 3) {
        for (int k = 0; k < 3; k++) {
            int a = vid[tris[t + k]], b = vid[tris[t + (k + 1) % 3]];
            int found = -1;
            for (size_t e = 0; e < edges.size(); e++)
                if ((edges[e].first == a && edges[e].second == b) || (edges[e].first == b && edges[e].second == a)) {
                    found = (int)e;
                    break;
                }
            if (found < 0) {
                found = (int)edges.size();
                edges.push_back(std::make_pair(a, b));
                uses.push_back(0);
            }
            uses[found]++;
            g_faces.push_back(found);
        }
    }
    for (size_t e = 0; e < edges.size(); e++) {
        g_edges.push_back(edges[e].first);
        g_edges.push_back(edges[e].second);
        g_edges.push_back(uses[e] > 1 ? 1 : 0);
    }
    g_count2 = (int)edges.size();
    g_count3 = (int)(g_faces.size() / 3);
    return g_count3 > 0;
}

int GetCounts(int *vertCount, int *count2, int *count3) {
    vertCount[0] = (int)(g_vertices.size() / 3);
    count2[0] = g_count2;
    count3[0] = g_count3;
    return true;
}

int GetVertices(double *vert) {
    std::copy(g_vertices.begin(), g_vertices.end(), vert);
    return true;
}

int GetEdges(int *edge) {
    std::copy(g_edges.begin(), g_edges.end(), edge);
    return true;
}

int GetFaces(int *faces) {
    std::copy(g_faces.begin(), g_faces.end(), faces);
    return true;
}

int GetContourCount() {
    return (int)g_contourStart.size();
}

int GetContourIndex(int contourNumber) {
    return contourNumber >= 0 && contourNumber < (int)g_contourStart.size() ? g_contourStart[contourNumber] : -1;
}

int GetContourSize(int contourNumber) {
    return contourNumber >= 0 && contourNumber < (int)g_contourSize.size() ? g_contourSize[contourNumber] : 0;
}

}
