using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    /// <summary>
    /// Asks the user for objects one pick after another and keeps, for each, the point where it
    /// was picked.
    /// </summary>
    public class ObjectSelector
    {
        /// <summary> A picked object and the pick point. </summary>
        public class Selection
        {
            public int _id;
            public double[] _coords;
        }

        private readonly bool _single;

        /// <param name="single">Each request picks one object (with its pick point).</param>
        public ObjectSelector(bool single)
        {
            _single = single;
        }

        /// <summary>
        /// Picks objects of the given type until the user cancels or count objects are taken (no
        /// limit when count is 0 or less). mark marks each picked object; unique skips an object
        /// picked before.
        /// </summary>
        public List<Selection> SelectObjects(string message, int type, bool mark, bool unique, int count)
        {
            List<Selection> list = new List<Selection>();
            while (count <= 0 || list.Count < count)
            {
                double[] coord = new double[3];
                int[] ids = bCAD.pickObject(message, _single, type, coord, false, 0, 0);
                if (ids == null)
                    break;
                foreach (int id in ids)
                {
                    if (unique && list.Exists(s => s._id == id))
                        continue;
                    if (mark)
                        bCAD.objectMark(id);
                    list.Add(new Selection { _id = id, _coords = _single ? coord : null });
                }
            }
            return list;
        }
    }
}
