/*
 * Plain set of public filter flags: the three board kinds are enabled by default, the other flags
 * start false and the drilling state at zero.
 */
namespace CyteRel.Plugins.Furniture {

    public class PanelFilter {

        public bool _useSimpleBoards = true;
        public bool _useFigureBoards = true;
        public bool _useBentBoards = true;
        public int _drillingState;
        public bool _useSawCut;
        public bool _useMilling;
        public bool _useHoles;
        public bool _useEdges;
    }
}
