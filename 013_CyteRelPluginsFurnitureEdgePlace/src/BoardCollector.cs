/*
 * Groups board objects into three public lists that callers fill and read directly.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using drarebex;
using CyteRel.Plugins.Furniture;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	public class BoardCollector
    {
        public List<fo.BoardObject> smpboard;
        public List<fo.BoardObject> figboard;
        public List<fo.BoardObject> bentboard;

        /// <summary>
        /// Starts each list empty, so no field is null after construction.
        /// </summary>
        public BoardCollector()
        {
            smpboard = new List<fo.BoardObject>();
            figboard = new List<fo.BoardObject>();
            bentboard = new List<fo.BoardObject>();
        }
    }
}
