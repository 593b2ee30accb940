/*
 * Searches bCAD drawing objects for those tagged with a given data Guid or vertex-set Guid,
 * descending into groups recursively. Each helper adds an object whose tag matches and stops
 * there, so the members of a matching group are not searched. Otherwise, when the object is a
 * group, it recurses into the members analyseGroup returns. The integer overloads pick a Guid from
 * the guids or vertGuid tables by index, and chkGUID answers only whether any match exists.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sys;

namespace fo
{
	public class FindObject
	{
        /// <summary>
        /// Data Guids addressed by position in getGUIDObj and chkGUID; an index outside 0 to 4
        /// throws IndexOutOfRangeException.
        /// </summary>
        System.Guid[] guids = {StdGuids.SimpleBoardGuid,
                               StdGuids.ScrewGuid,
                               StdGuids.FiguredBoardGuid,
                               StdGuids.FasteningAngleGuid,
                               StdGuids.BentBoardGuid};
        /// <summary>
        /// Vertex-set Guids by position; getAllBoardByVert uses index 0, the board base points.
        /// </summary>
        System.Guid[] vertGuid = {StdGuids.BoardBasepointsGuid,
                                 StdGuids.ScrewBasepointsGuid,
                                 StdGuids.FasteningAngleAxisGuid};
		public FindObject()
		{
		}

	    /// <summary>
	    /// Matches are appended in depth-first order of the group tree.
	    /// </summary>
	    void getGUIDObj(int obj, List<int> list, int guid)
	        {
	            if (bCAD.chkObjectData(obj, guids[guid]) == 1)
	            {
	                list.Add(obj);
	                return;
	            }

	            if (bCAD.getObjectType(obj) == bCAD.typeGroup)
	            {
	                int[] objs = bCAD.analyseGroup(obj);
	                if (objs != null && objs.Length > 0)
	                {
	                    for (int i = 0; i < objs.Length; i++)
	                    {
	                        getGUIDObj(objs[i], list, guid);
	                    }
	                }
	            }
	        }

	    void getGUIDObj(int obj, List<int> list, System.Guid dataGUID)
	    {
	        if (bCAD.chkObjectData(obj, dataGUID) == 1)
	        {
	            list.Add(obj);
	            return;
	        }

	        if (bCAD.getObjectType(obj) == bCAD.typeGroup)
	        {
	            int[] objs = bCAD.analyseGroup(obj);
	            if (objs != null && objs.Length > 0)
	            {
	                for (int i = 0; i < objs.Length; i++)
	                {
	                    getGUIDObj(objs[i], list, dataGUID);
	                }
	            }
	        }
	    }

	    void getVERTObj(int obj, List<int> list, int vert)
	    {
	        if (bCAD.chkObjectVertices(obj, vertGuid[vert]) == 1)
	        {
	            list.Add(obj);
	            return;
	        }

	        if (bCAD.getObjectType(obj) == bCAD.typeGroup)
	        {
	            int[] objs = bCAD.analyseGroup(obj);
	            if (objs != null && objs.Length > 0)
	            {
	                for (int i = 0; i < objs.Length; i++)
	                {
	                    getVERTObj(objs[i], list, vert);
	                }
	            }
	        }
	    }

	    void getVERTObj(int obj, List<int> list, System.Guid vertGUID)
	    {
	        if (bCAD.chkObjectVertices(obj, vertGUID) == 1)
	        {
	            list.Add(obj);
	            return;
	        }

	        if (bCAD.getObjectType(obj) == bCAD.typeGroup)
	        {
	            int[] objs = bCAD.analyseGroup(obj);
	            if (objs != null && objs.Length > 0)
	            {
	                for (int i = 0; i < objs.Length; i++)
	                {
	                    getVERTObj(objs[i],list,vertGUID);
	                }
	            }
	        }
	    }

        /// <summary>
        /// Collects every object or nested group member that carries board base-point vertices.
        /// Null or empty input gives an empty list, and an id that appears twice in the input is
        /// added twice.
        /// </summary>
        public virtual List<int> getAllBoardByVert(List<int> objects)
        {
            List<int> allBoards = new List<int>();
            if (objects == null || objects.Count == 0)
                return allBoards;
            for (int i = 0; i < objects.Count; i++)
            {
                getVERTObj(objects[i], allBoards, 0);
            }
            return allBoards;
        }

	    /// <summary>
	    /// Stops at the first match, searching groups recursively; a null member array from
	    /// analyseGroup counts as no match.
	    /// </summary>
	    bool chkGUID(int[] objects, int guid)
	    {
	        if (objects == null) 
	            return false;

	        for (int i = 0; i < objects.Length; i++)
	        {
	            if (bCAD.chkObjectData(objects[i], guids[guid]) == 1)
	                return true;
	            if (bCAD.getObjectType(objects[i]) == bCAD.typeGroup && chkGUID(bCAD.analyseGroup(objects[i]), guid))
	                return true;
	        }

	        return false;
	    }
	}
}
