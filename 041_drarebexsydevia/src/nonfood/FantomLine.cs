/*
 * An integer 2D segment stored with xBeg <= xEnd (and with yBeg <= yEnd when vertical), with its
 * deltas cached for zero-length and collinearity tests and for drawing through an Editor.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood
{

   public class FantomLine
   {

      public int xBeg;
      public int xEnd;
      public int yBeg;
      public int yEnd;
      public int dx;
      public int dy;
      public bool m_deleted;

      public FantomLine(int x1, int y1, int x2, int y2)
      {
         init(x1, y1, x2, y2);
      }

      /// <summary>
      /// Example: (5,2)-(1,7) swaps both points to xBeg 1, yBeg 7, xEnd 5, yEnd 2, giving dx 4 and
      /// dy -5. So dx is never negative, while dy is non-negative only for vertical lines.
      /// </summary>
      public virtual void init(int x1, int y1, int x2, int y2)
      {
         if (x1 == x2)
         {
            xBeg = xEnd = x1;
            if (y1 > y2)
            {
               yBeg = y2;
               yEnd = y1;
            }
            else
            {
               yBeg = y1;
               yEnd = y2;
            }
         }
         else if (x1 > x2)
         {
            xBeg = x2;
            xEnd = x1;
            yBeg = y2;
            yEnd = y1;
         }
         else
         {
            xBeg = x1;
            xEnd = x2;
            yBeg = y1;
            yEnd = y2;
         }
         dx = xEnd - xBeg;
         dy = yEnd - yBeg;

         m_deleted = false;
      }

      public virtual bool isLenZero()
      {
         return xBeg == xEnd && yBeg == yEnd;
      }

      public virtual void draw(Editor edt)
      {
         edt.drawLine(xBeg, yBeg, xEnd, yEnd);
      }

      /// <summary>
      /// Two exact integer cross products: the first requires the directions to be parallel, the
      /// second requires the start-to-start offset to lie along this line. Example: (0,0)-(4,2) and
      /// (2,1)-(6,3) give 0 and 0, so the result is true.
      /// </summary>
      public virtual bool isOneLine(FantomLine line)
      {
         int dx0 = xBeg - line.xBeg;
         int dy0 = yBeg - line.yBeg;

         //vector multiplication
         int vm = line.dy * dx - line.dx * dy;
         if (vm != 0)
         {
            return false;
         }

         // vector multiplication
         int vm0 = dx * dy0 - dy * dx0;
         if (vm0 != 0)
         {
            return false;
         }
         return true;
      }
   }
}
