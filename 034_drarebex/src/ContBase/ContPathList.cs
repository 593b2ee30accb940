/*
 * Groups drawing objects into connected paths. Objects are first turned into ContItem values by
 * ContItemListFromBCAD, which skips any that the conversion rejects. The finde and
 * findeLongestFirst methods then grow one ContPath at a time. Each sweep offers every remaining
 * item to ContPath.Add and removes the items it accepts, and a path is finished once a sweep adds
 * nothing. A new path is started after each such stall, and the run stops when the items run out
 * or a new path takes none. FindeClosedAll and FindeMaxCount filter or pick from the resulting
 * list by Complete and Count.
 */
using System;
using System.Collections.Generic;
using Geometry;
using CyteRel.bCAD4;

namespace ContBase
{
	internal class ContPathList : List<ContPath>
	{
        /// <summary>
        /// Converts each handle through ContPath.ContItemFromBCAD with the same ZeroZ flag. A null
        /// result drops that handle, so the list can be shorter than objs, and it is empty, not
        /// null, for null or empty input.
        /// </summary>
        public static List<ContItem> ContItemListFromBCAD(bCAD ctxt, int[] objs, bool ZeroZ)
        {
            List<ContItem> displayList = new List<ContItem>();

            if (objs != null && objs.Length > 0)
            {
                ContItem item;
                for (int n = 0; n < objs.Length; n++)
                {
                    item = ContPath.ContItemFromBCAD(ctxt, objs[n], ZeroZ);
                    if (item != null) displayList.Add(item);
                }
            }

            return displayList;
        }

        /// <summary>
        /// Grows a single path from the item at index start, working on a copy so that the caller's
        /// list is left as it is. An empty path is returned when the list is empty or start is past
        /// its end. The result is the path once it reports Complete; if it never does, the empty
        /// path comes back.
        /// </summary>
        public static ContPath findeContPath
                 (List<ContItem> objLst, int start, bool closedOnly)
        {
            ContPath contRes = new ContPath();
            if (objLst.Count == 0 || start > objLst.Count - 1)
            {
                return contRes;
            }

            ContPath cont = new ContPath();
            List<ContItem> objList = new List<ContItem>(objLst);

            cont.Add(objLst[start]);
            objList.RemoveAt(start);
            int L;
            do
            {
                do
                {
                    // The repeat test reads objList, which shrinks as items join, so each loop
                    // runs again only while its last pass removed an item.
                    L = objList.Count;
                    
                    for (int n = 0; n < objList.Count; n++)
                    {
                        // A non-negative result from Add is taken as the item joining the path, so
                        // only then is it taken out of the pool.
                        if (cont.Add(objList[n]) >= 0)
                        {
                            objList.RemoveAt(n);
                        }
                        // This break only leaves the for sweep; the surrounding do loops still
                        // test their own conditions.
                        if (cont.Complete)
                        {
                            contRes = cont;
                            break;
                        }
                    }
                } while (objList.Count > 0 && L > objList.Count);

                if (closedOnly && cont.Complete)
                {
                    if (cont.Count > contRes.Count)
                    {
                        contRes = cont;
                    }
                }

            } while (objList.Count > 0 && cont.Count > 0 && L > objList.Count);

            return contRes;
        }

        private static ContPath tryFindeLongest(List<ContItem> objLst, bool closedOnly)
        {
            ContPath contRes = null;

            ContPathList contList = new ContPathList();

            return contRes;

        }

       /// <summary>
       /// Converts the objects, then chains the items into paths the same way finde does. Each
       /// non-empty path is appended in the order it was built. Items are consumed from the local
       /// display list, and an empty result comes back when nothing converts.
       /// </summary>
       public static ContPathList findeLongestFirst
                 (bCAD ctxt, int[] objs, bool closedOnly, bool ZeroZ)
        {
            ContPathList contRes = new ContPathList();
            if (objs == null || objs.Length == 0) return contRes;

            List<ContItem> displayList = ContItemListFromBCAD(ctxt, objs, ZeroZ);
            if (displayList.Count == 0) return contRes;

            ContPath contTemp = tryFindeLongest(displayList, closedOnly);
            if (contTemp != null)
            {
                contRes.Add(contTemp);
            }

           if (displayList.Count > 0)
            {
                do
                {
                    contTemp = new ContPath();
                    int L;
                    do
                    {
                        L = displayList.Count;

                        for (int n = 0; n < displayList.Count; n++)
                        {
                            if (contTemp.Add(displayList[n]) >= 0)
                            {
                                displayList.RemoveAt(n);
                            }
                        }
                    } while (displayList.Count > 0 && L > displayList.Count);
                    // An empty path means no remaining item was accepted, and the same test ends
                    // the outer loop.
                    if (contTemp.Count > 0)
                    {
                        contRes.Add(contTemp);
                    }
                } while (displayList.Count >0 && contTemp.Count > 0);
            }

            return contRes;
        }

       /// <summary>
       /// Unlike findeContPath, this overload removes accepted items from objLst itself, so the
       /// caller's list ends up holding only the items that no path took.
       /// </summary>
       public static ContPathList finde
               (List<ContItem> objLst)
        {
            ContPathList contList = new ContPathList();
            if (objLst.Count == 0) return contList;


            ContPath cont;
            int L;

            do
            {
                cont = new ContPath();
                do
                {
                    L = objLst.Count;

                    for (int n = 0; n < objLst.Count; n++)
                    {
                        if (cont.Add(objLst[n]) >= 0)
                        {
                            objLst.RemoveAt(n);
                        }
                    }
                } while (objLst.Count > 0 && L > objLst.Count);
                if (cont.Count > 0)
                {
                    contList.Add(cont);
                }
            } while (objLst.Count > 0 && cont.Count > 0);

            return contList;
        }

        public static ContPathList finde
        (bCAD ctxt, int[] objs, bool ZeroZ)
        {
            ContPathList contList = new ContPathList();

            // Null or empty objs give an empty list without calling the converter.
            if (objs == null || objs.Length == 0) return contList;

            List<ContItem> displayList = ContItemListFromBCAD(ctxt, objs, ZeroZ);
            contList = finde(displayList);
            return contList;
        }

        public static ContPathList FindeClosedAll(ContPathList contList)
        {
            ContPathList cList = new ContPathList();
            // Keeps the Complete paths in their original order.
            foreach (ContPath path in contList) if (path.Complete) cList.Add(path);
            return cList;
        }

        /// <summary>
        /// Returns the path with the highest Count among those allowed by closedOnly. The strict
        /// comparison keeps the first of equal counts; for example, counts 3, 5, 5 give the first
        /// 5-item path. Null comes back when the list is empty or no allowed path has any items.
        /// </summary>
        public static ContPath FindeMaxCount(ContPathList contList, bool closedOnly)
        {
            ContPath contRes = null;
            int C = 0;
            foreach (ContPath path in contList) if (!closedOnly || path.Complete) if (path.Count > C) { contRes = path; C = path.Count; }
            return contRes;
        }        
			
	}
}
