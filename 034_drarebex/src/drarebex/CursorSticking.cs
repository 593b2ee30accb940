/*
 * Pulls the cursor crosshair into line with a 3D point. The point goes through the view transform
 * and then the screen transform to rounded pixels. When the cursor is outside the search area on
 * one axis but inside it on the other, that closer coordinate is replaced by the point's, so the
 * crosshair lines up with it.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex
{
 namespace util
 {
  namespace editor
  {
   /// <summary>
   /// обеспечивает привязку перекрестия курсора к указанной точке пространства 3d
   /// </summary>
   public class CursorSticking
   {
    public static void Sticking(ref int x, ref int y, double[] basePoint)
    {
     Tform screen = bCAD.getScreenTform();
     Tform view = bCAD.getViewTform();
     double[] res = new double[3];
     view.tformVector(res, basePoint);
     screen.tformVector(res, res);
     int bx = (int) (res[0] + 0.5);
     int by = (int) (res[1] + 0.5);
     if (bx == x && by == y)
     {
      return;
     }
     int lenX = Math.Abs(x - bx);
     int lenY = Math.Abs(y - by);
     int search = bCAD.searchArea();
     if (lenX > search || lenY > search)
     {
      if (lenX < lenY && lenX < search)
      {
       x = bx;
       return;
      }
      if (lenY < search)
      {
       y = by;
      }
     }
    }
   }
  }
 }
}
