// Stand-in for the native Offset.dll that fo.offset.Offset calls: the inner offsets of a plane
// contour, computed with Debian's polyclipping (Clipper) library.
// Built by 023_fo.csproj. SetInitialContour takes the contour (size vertices as x, y, z triples). The contours are the
// pieces the contour falls into just inside its outline; GetTime gives how far a piece can be
// offset inward before it vanishes, and GetVertices the piece offset inward by time.
#include <polyclipping/clipper.hpp>
#include <vector>
#include <cmath>

using namespace ClipperLib;

static const double SCALE = 1e6;
static Paths g_contours;
static double g_z = 0;

static Paths offsetPaths(const Paths &src, double delta)
{
    ClipperOffset co(1e9, 0.25);
    co.AddPaths(src, jtMiter, etClosedPolygon);
    Paths res;
    co.Execute(res, delta * SCALE);
    return res;
}

extern "C" {

void SetInitialContour(int size, const double *vert, double time)
{
    g_contours.clear();
    if (size < 3 || vert == 0) return;
    Path p;
    for (int i = 0; i < size; i++)
        p.push_back(IntPoint((cInt)llround(vert[3 * i] * SCALE), (cInt)llround(vert[3 * i + 1] * SCALE)));
    g_z = vert[2];
    if (!Orientation(p)) ReversePath(p);
    Paths in(1, p);
    SimplifyPolygons(in, pftNonZero);
    // Pieces that stay after an offset of time (a practical bound taken when time is unbounded).
    double t = time < 1e6 ? time : 0;
    g_contours = t > 0 ? offsetPaths(in, -t) : in;
}

int GetContourCount()
{
    return (int)g_contours.size();
}

double GetTime(int idx)
{
    if (idx < 0 || idx >= (int)g_contours.size()) return 0;
    Paths one(1, g_contours[idx]);
    double lo = 0, hi = 1;
    while (!offsetPaths(one, -hi).empty() && hi < 1e7) hi *= 2;
    for (int i = 0; i < 60; i++) {
        double mid = (lo + hi) / 2;
        if (offsetPaths(one, -mid).empty()) hi = mid; else lo = mid;
    }
    return lo;
}

int GetVertCount(int idx)
{
    if (idx < 0 || idx >= (int)g_contours.size()) return 0;
    return (int)g_contours[idx].size();
}

// Fills vert with GetVertCount(idx) vertices of the piece offset inward by time; 0 (false) when the
// piece has vanished or split by then.
int GetVertices(int idx, double time, double *vert)
{
    if (idx < 0 || idx >= (int)g_contours.size() || vert == 0) return 0;
    Paths one(1, g_contours[idx]);
    Paths res = time > 0 ? offsetPaths(one, -time) : one;
    if (res.size() != 1) return 0;
    size_t n = g_contours[idx].size();
    const Path &p = res[0];
    for (size_t i = 0; i < n; i++) {
        const IntPoint &q = p[i < p.size() ? i : p.size() - 1];
        vert[3 * i] = q.X / SCALE;
        vert[3 * i + 1] = q.Y / SCALE;
        vert[3 * i + 2] = g_z;
    }
    return p.size() == n ? 1 : 0;
}

}
