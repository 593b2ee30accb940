/*
 * Pairs an Edge with the Board holding it. EdgeSelector has only an empty constructor.
 */
using fo;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
   public class EdgeSelector
   {
      public EdgeSelector()
      {
      }
   }

   public class BoardEdge
   {
      public Edge _edge;
      public Board _board;
      public BoardEdge(Edge edge, Board board)
      {
         _edge = edge;
         _board = board;
      }
   }
}
