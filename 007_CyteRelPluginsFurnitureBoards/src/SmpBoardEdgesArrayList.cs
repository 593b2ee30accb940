/*
 * A bindable list of EdgeRow items for a board's edges. It is built either as eight rows for a
 * plain rectangular board or as one row per given edge.
 */
using System.ComponentModel;
using fo;
using fo.Edges;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Boards
{
    class SmpBoardEdgesArrayList : BindingList<EdgeRow>
    {
        public SmpBoardEdgesArrayList(): base()
        {
        }

        public static SmpBoardEdgesArrayList SimpleRectangleBoardEdges(RootEdge root)
        {
            SmpBoardEdgesArrayList ans = new SmpBoardEdgesArrayList();

            EdgeSimple edg = new EdgeSimple();
            // The edge with EdgeSimple's id is looked up once, and each row gets the result of its
            // own Copy call rather than the found edge.
            IEdge data = root.find(edg.EdgeID);

            // Labels 1 to 4 are corners and labels like 1-2 are the sides between them, going
            // round from side 1-2 to corner 1.
            ans.Add(new EdgeRow(data.Copy(), "1-2"));
            ans.Add(new EdgeRow(data.Copy(), "2"));
            ans.Add(new EdgeRow(data.Copy(), "2-3"));
            ans.Add(new EdgeRow(data.Copy(), "3"));
            ans.Add(new EdgeRow(data.Copy(), "3-4"));
            ans.Add(new EdgeRow(data.Copy(), "4"));
            ans.Add(new EdgeRow(data.Copy(), "4-1"));
            ans.Add(new EdgeRow(data.Copy(), "1"));


            return ans;
        }


        public SmpBoardEdgesArrayList(IEdge[] edges) : this()
        {
            // Rows wrap the given edges as they are, labelled by zero-based index; an empty array
            // yields an empty list.
            for (int i = 0; i < edges.Length; i++)
            {
                EdgeRow node = new EdgeRow(edges[i], i.ToString());
                this.Add(node);
            }

            return;            
        }
    }  /******  END class SmpBoardEdgesArrayList  *******/
}
