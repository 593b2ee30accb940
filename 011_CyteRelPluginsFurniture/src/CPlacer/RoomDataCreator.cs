/*
 * Builds a snapshot of the room. run fetches the model room and, when one exists, wraps in a
 * PlacerObject each drawing object whose 3D box overlaps the room's internal bounds. run must be
 * called before getRoom and getPlacerObjectsList, which otherwise give null and an empty list.
 */
using System.Collections.Generic;
using fo;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class RoomDataCreator
    {
        private Room m_room;
        private PlacerObject[] m_obj;

        public RoomDataCreator()
        {
 
        }

        public virtual void run()
        {           
            m_room = Room.getModelRoom();

            // Without a room, m_obj stays null and getPlacerObjectsList returns an empty list.
            if (m_room == null)
            {
                return;
            }

            m_obj = createPlacerObjects();
        }

        public virtual Room getRoom()
        {
            return m_room;
        }
            
        public virtual PlacerObjectsList getPlacerObjectsList()
        {
            // A null m_obj, whether from no room or no matching objects, becomes an empty list, so
            // callers never get null here.
            if(m_obj != null)
            {
                return new PlacerObjectsList(m_obj);
            }
            else
            {
                return new PlacerObjectsList(new PlacerObject[0]);
            }
        }

        private PlacerObject[] createPlacerObjects()
        {            
            double[] roomMin = new double[3];
            double[] roomMax = new double[3];

            m_room.getInternalBounds(roomMin, roomMax);

            int[] allObj = bCAD.getAllObjects(true);

            if (allObj == null || allObj.Length == 0)
            {
                // Null rather than an empty array; getPlacerObjectsList turns both nulls into an
                // empty list.
                return null;
            }

            double[] tmpOut = new double[3];
            double[] tmpOut2 = new double[3];
            int[] tmpIn = new int[1];            

            List<PlacerObject> resObjList = new List<PlacerObject>();

            for (int i = 0; i < allObj.Length; i++)
            {
                // The room's own object is skipped, so the room is never listed among its own
                // contents.
                if (allObj[i] != m_room.getbCAD_ID())
                {
                    tmpIn[0] = allObj[i];                    
                    // The 2D fallback is off, so an object with only a 2D bound comes back
                    // inverted and is dropped below.
                    PlacerObject.get3DObjectsBound(tmpIn, tmpOut, tmpOut2, false);
                    
                    if (tmpOut[0] > tmpOut2[0] || tmpOut[1] > tmpOut2[1])
                    {
                        continue;
                    }
                   
                    PlacerObject po = new PlacerObject(allObj[i]);

                    // The object is kept only if ContUtil's section test finds overlap with the
                    // room's internal bounds on all three axes.
                    if (po.isAllAxesIntersectsWith_RoomEd(roomMin, roomMax))
                    {
                        resObjList.Add(po);
                    }
                }
            }

            if (resObjList.Count != 0)
            {
                return resObjList.ToArray();
            }
            else
            {
                return null;
            }
        }
    }
}
