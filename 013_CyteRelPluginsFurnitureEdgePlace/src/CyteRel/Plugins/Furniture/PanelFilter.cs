/*
 * Holds public switches that choose which board kinds and which machining operations a panel
 * filter covers.
 */
namespace CyteRel.Plugins.Furniture
{
   public class PanelFilter
   {
      public bool _useSimpleBoards = true;
      public bool _useFigureBoards = true;
      public bool _useBentBoards = true;

      public bool _useDrilling;
      public bool _useSawCut;
      public bool _useMilling;
      public bool _useHoles;
   }
}
