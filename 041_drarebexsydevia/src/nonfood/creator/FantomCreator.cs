/*
 * Builds FantomData from the mesh objects on a named layer. getFantomDataFromObj lists the layer's
 * objects, passes each mesh id to createFantomData, and merges each result into the first one
 * through combineWith. createFantomData attaches the mesh's vertices and edges. For each extent it
 * gathers the vertex index pairs of edges whose third entry is 0, and it creates one FantomData
 * for each extent that has any.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.creator
{

   public class FantomCreator
   {

      private bCADEditor m_ctxt;

      public FantomCreator(bCADEditor ctxt)
      {
         m_ctxt = ctxt;
      }

      private FantomData createFantomData(int id)
      {
         // Null when the id cannot be attached as a mesh.
         MESH3 mesh = MESH3.attach((bCAD)m_ctxt, id, MESH3.attach_verts | MESH3.attach_edges);
         if (mesh == null)
         {
            return null;
         }

         List<int> list = new List<int>();

         FantomData ret, all = null;

         for (int i = 0; i < mesh.Exts.Length; ++i)
         {
            list.Clear();
            // Edges are stored as triples of two vertex indices and a third value; only triples
            // whose third value is 0 are kept.
            for (int j = 0; j < mesh.Exts[i].edges.Length; j += 3)
            {
               if (mesh.Exts[i].edges[j + 2] == 0)
               {
                  list.Add(mesh.Exts[i].edges[j]);
                  list.Add(mesh.Exts[i].edges[j + 1]);
               }
            }
            // Extents with no kept edges add nothing; if no extent has any, the result is null.
            if (list.Count > 0)
            {
               ret = new FantomData(mesh.Exts[i].vertices, list.ToArray());
               if (all == null)
               {
                  all = ret;
               }
               else
               {
                  all.combineWith(ret);
               }
            }
         }
         return all;
      }

      public virtual FantomData getFantomDataFromObj(System.String layerName)
      {
         int[] objs = bCAD.getLayerObjects(layerName);
         // A missing or empty layer returns null before any mesh is attached.
         if (objs == null || objs.Length == 0)
         {
            return null;
         }
         FantomData ret, all = null;
         for (int i = 0; i < objs.Length; ++i)
         {
            if (bCAD.getObjectType(objs[i]) == bCAD.pickMesh)
            {
               ret = createFantomData(objs[i]);
               if (all == null)
               {
                  all = ret;
               }
               else
               {
                  all.combineWith(ret);
               }
            }
         }
         return all;
      }
   }
}
