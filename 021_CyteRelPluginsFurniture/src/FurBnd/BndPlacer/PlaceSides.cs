/*
 * Spreads m_qty points along an item's perimeter, skipping m_sDelta at one end and m_eDelta at the
 * other. PlaceSidesQtyStep works inward from both ends, and PlaceCenterQtyStep works outward from
 * the middle of the usable span. In both, valid() checks that (m_qty - 1) steps fit in that span.
 * getPlacerData fills one 3-element position array and one 3-element direction array per point
 * through getPoint, then returns both jagged arrays through the ref object parameters. fromBeg
 * mirrors the start side.
 */
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer {
  #region PlaceSidesQtyStep
  public class PlaceSidesQtyStep : PlacerType {
    #region c_tor
    public PlaceSidesQtyStep() {
    }
    #endregion

    #region overrides
    protected internal override bool valid() {
      // The -0.001 tolerance accepts layouts that overrun the span only by floating-point error.
      double freeSpace = m_item.getPerimeter() - m_sDelta - m_eDelta - (m_qty - 1) * m_step;
      return freeSpace >= -0.001;
    }

    protected internal override void getPlacerData(bool fromBeg, bool clockWise, ref object pos, ref object dir) {
      double[][] sh_pos = new double[m_qty][];
      for (int i = 0; i < m_qty; ++i) {
        sh_pos[i] = new double[3];
      }
      double[][] sh_dir = new double[m_qty][];
      for (int i = 0; i < m_qty; ++i) {
        sh_dir[i] = new double[3];
      }
      // Even indices advance from the start side and odd indices retreat from the end side.
      // Example: perimeter 100, deltas 10, qty 4, step 20 gives 10, 90, 30, 70.
      double curS = fromBeg ? m_sDelta : m_item.getPerimeter() - m_sDelta;
      double curE = fromBeg ? m_item.getPerimeter() - m_eDelta : m_eDelta;
      double stepS = m_step * (fromBeg ? 1 : -1);
      double stepE = -stepS;
      for (int i = 0; i < m_qty; ++i) {
        if (i % 2 == 0) {
          getPoint(curS, clockWise, sh_pos[i], sh_dir[i]);
          curS += stepS;
        } else {
          getPoint(curE, clockWise, sh_pos[i], sh_dir[i]);
          curE += stepE;
        }
      }
      pos = sh_pos;
      dir = sh_dir;
    }
    #endregion
  }
  #endregion
  #region PlaceCenterQtyStep
  public class PlaceCenterQtyStep : PlacerType {
    #region c_tor
    public PlaceCenterQtyStep() {
    }
    #endregion

    #region overrides
    protected internal override bool valid() {
      return m_item.getPerimeter() - m_sDelta - m_eDelta >= (m_qty - 1) * m_step;
    }

    protected internal override void getPlacerData(bool fromBeg, bool clockWise, ref object pos, ref object dir) {
      double[][] sh_pos = new double[m_qty][];
      for (int i = 0; i < m_qty; ++i) {
        sh_pos[i] = new double[3];
      }
      double[][] sh_dir = new double[m_qty][];
      for (int i = 0; i < m_qty; ++i) {
        sh_dir[i] = new double[3];
      }
      double perimeter = m_item.getPerimeter();
      // sideLen is half the usable span, so m_sDelta + sideLen is its midpoint when measured from
      // the beginning.
      double sideLen = (perimeter - m_sDelta - m_eDelta) / 2;
      // For an even qty the two middle points sit at step/2 on each side of the midpoint. For an
      // odd qty the first point sits on the midpoint. Example: perimeter 100, deltas 10, step 20
      // gives 40, 60, 20, 80 for qty 4, and 50, 70, 30 for qty 3.
      double pos1 = m_qty % 2 == 0 ? fromBeg ? m_sDelta + sideLen - m_step / 2 : perimeter - m_sDelta - sideLen + m_step / 2 :
         fromBeg ? m_sDelta + sideLen : perimeter - m_sDelta - sideLen;
      double pos2 = fromBeg ? pos1 + m_step : pos1 - m_step;
      // pos1 and pos2 move in opposite directions, so points alternate outward around the centre.
      double step1 = m_step * (fromBeg ? -1 : 1);
      double step2 = -step1;
      for (int i = 0; i < m_qty; ++i) {
        if (i % 2 == 0) {
          getPoint(pos1, clockWise, sh_pos[i], sh_dir[i]);
          pos1 += step1;
        } else {
          getPoint(pos2, clockWise, sh_pos[i], sh_dir[i]);
          pos2 += step2;
        }
      }
      pos = sh_pos;
      dir = sh_dir;
    }
    #endregion
  }
  #endregion
}
