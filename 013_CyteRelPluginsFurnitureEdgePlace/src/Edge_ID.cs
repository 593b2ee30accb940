/*
 * Bundles three ints (an id, a type and an array index) into one object whose fields stay public
 * and writable after construction.
 */
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Resources;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    public class Edge_ID
    {
        public int _id;

        public int _type;

        public int _arrayIdx;

        public Edge_ID(int id, int type, int arrayIdx)
        {
            _id = id;
            _type = type;
            _arrayIdx = arrayIdx;
        }
    }
}
