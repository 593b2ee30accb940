/*
 * Flattens bCAD groups, recursively, into the ids of their non-group members, optionally keeping
 * only objects whose type is pickXpline or pickElarc. The list overloads run splitGroup on each id
 * and concatenate the results in input order, dropping any id for which splitGroup returns null.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace drarebex.util.editor
{
    public class SelObjsUtils
    {
        private static bool isWire(int id)
        {
            int type = bCAD.getObjectType(id);
            return type == bCAD.pickXpline || type == bCAD.pickElarc;
        }

        public static int[] splitGroups(int[] obj, bool onlyWire)
        {
            // Returns null for null or empty input; otherwise returns an array, which is empty
            // when nothing passes the filter.
            if (obj == null || obj.Length == 0)
                return null;

            List<int> _objs = new List<int>();
            for (int i = 0; i < obj.Length; i++)
            {
                int[] tmp = splitGroup(obj[i], onlyWire);
                if (tmp != null)
                    _objs.AddRange(tmp);
            }
            return _objs.ToArray();
        }


        public static int[] splitGroups(List<int> obj, bool onlyWire)
        {
            if (obj == null || obj.Count == 0)
                return null;

            List<int> _objs = new List<int>();
            for (int i = 0; i < obj.Count; i++)
            {
                int[] tmp = splitGroup(obj[i], onlyWire);
                if (tmp != null)
                    _objs.AddRange(tmp);
            }
            return _objs.ToArray();
        }


        public static int[] splitGroups(int[] obj)
        {
            return splitGroups(obj, false);
        }

        public static int[] splitGroup(int id, bool onlyWire)
        {
            int[] ids = null;
            // A non-group id comes back as itself, or as null when onlyWire is set and the object
            // is not a wire.
            if (bCAD.getObjectType(id) != bCAD.typeGroup)
            {
                if (onlyWire)
                {
                    if (isWire(id))
                        return new int[] { id };
                    return null;
                }
                else
                    return new int[] { id };
            }
            else
            {
                int[] objs = bCAD.analyseGroup(id);
                // A group that analyseGroup reports as empty is returned as its own id, even when
                // onlyWire is set.
                if (objs == null || objs.Length == 0)
                {
                    return new int[] { id };
                }

                List<int> _objs = new List<int>();

                for (int i = 0; i < objs.Length; i++)
                {
                    if (bCAD.getObjectType(objs[i]) != bCAD.typeGroup)
                    {
                        if (onlyWire)
                        {
                            if (isWire(objs[i]))
                                _objs.Add(objs[i]);
                        }
                        else
                            _objs.Add(objs[i]);
                    }
                    else
                    {
                        // For a group id, splitGroup never returns null (it returns either the
                        // group id or the collected array), so a nested result can be added
                        // directly.
                        _objs.AddRange(splitGroup(objs[i], onlyWire));
                    }
                }

                ids = _objs.ToArray();
            }
            return ids;
        }

        public static int[] splitGroup(int id)
        {
            return splitGroup(id, false);
        }
    }
}
