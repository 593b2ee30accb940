/*
 * Turns the 2D objects on a named layer into one insert rule whose GUID is parsed from the layer
 * name. getInsertRule collects the layer's point and polyline ids with get2DObj and attaches them
 * as WIRE objects. It then counts each kind to choose the rule: a single point, a set of points,
 * or the segments of every polyline. The editor context given to the constructor is used only to
 * attach those objects.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.creator
{
	public class RuleCreator
	{
		private bCADEditor m_ctxt;
		
		public RuleCreator(bCADEditor ctxt)
		{
            m_ctxt = ctxt;
		}
		
        /// <summary>
        /// Keeps, in layer order, the ids whose type code is the polyline pick type, the point pick
        /// type or 0, and drops every other object.
        /// </summary>
        private List<int> get2DObj(System.String layerName)
        {
            List<int> ret = new List<int>();

            int[] objs = bCAD.getLayerObjects(layerName);
            for (int i = 0; i < objs.Length; i++)
            {
                int o = bCAD.getObjectType(objs[i]);
                if (o == bCAD.pickXpline || o == bCAD.pickPoint || o == 0)
                {
                    ret.Add(objs[i]);
                }
            }

            return ret;
		}
		
        private WIRE[] getRuleTmpObjects(List<int> id)
		{
			WIRE[] ret = new WIRE[id.Count];
			for (int i = 0; i < ret.Length; i++)
			{
				// Attaches each id with its picture, shape and body, so createPointLine can read
				// the XPLINE body loaded here.
				ret[i] = WIRE.attach(m_ctxt, id[i], WIRE.attach_pict | WIRE.attach_shape | XPLINE.attach_body);
			}
			return ret;
		}
		
		private int getPointsQty(WIRE[] obj)
		{
			int ret = 0;
			for (int i = 0; i < obj.Length; i++)
			{
				if (obj[i] is POINT2)
				{
					ret++;
				}
			}
			return ret;
		}
		
		private int getXPlineQty(WIRE[] obj)
		{
			int ret = 0;
			for (int i = 0; i < obj.Length; i++)
			{
				if (obj[i] is XPLINE)
				{
					ret++;
				}
			}
			return ret;
		}
		
		private InsertRule createPointPoint(WIRE[] obj, ulong[] id)
		{
            // there should be only one POINT
			for (int i = 0; i < obj.Length; i++)
			{
				if (obj[i] is POINT2)
				{
					InsPointPoint ret = new InsPointPoint(new Tform());
					ret.setPoint(((POINT2) obj[i]).coord);
					return new InsertRule(id, ret);
				}
			}
			return null;
		}
		
		private InsertRule createPointPoints(WIRE[] obj, ulong[] id)
		{
			InsPointPoints ret = new InsPointPoints(new Tform());
			for (int i = 0; i < obj.Length; i++)
			{
				if (obj[i] is POINT2)
				{
					ret.addPoint(((POINT2) obj[i]).coord);
				}
			}
			return new InsertRule(id, ret);
		}
		
		private InsertRule createPointLine(WIRE[] obj, ulong[] id)
		{
			InsPointLines ret = new InsPointLines(new Tform());
			double[] body;
			double[] a = new double[3];
			double[] b = new double[3];
			
			for (int i = 0; i < obj.Length; i++)
			{
				if (obj[i] is XPLINE)
				{
					body = ((XPLINE) obj[i]).body;
					// first 3 points in body - starting point
					for (int j = 3; j < body.Length; j += 3)
					{
						a[0] = body[j - 3];
						a[1] = body[j - 2];
						a[2] = body[j - 1];
						b[0] = body[j];
						b[1] = body[j + 1];
						b[2] = body[j + 2];
						// wraps insert line
						ret.addLine(a, b);
					}
				}
			}
			
			return new InsertRule(id, ret);
		}

        public virtual InsertRule getInsertRule(System.String layerName)
        {
			// get layer id's
            List<int> obj = get2DObj(layerName);
            if (obj.Count == 0)
            {
                return null;
            }

			// rule's GUID = layer's name
			ulong[] id = new ulong[2];
			Utils.parseGUID(layerName, id);
			
			WIRE[] wires = getRuleTmpObjects(obj);
			int pointsQty = getPointsQty(wires);
			// Only more points than polylines selects a point rule, and a tie goes to the line
			// rule. For example, 1 point and 1 polyline build lines only and ignore the point,
			// while 2 points and 1 polyline build a two-point rule.
			if (pointsQty > getXPlineQty(wires))
			{
				if (pointsQty == 1)
					return createPointPoint(wires, id);
				return createPointPoints(wires, id);
			}
			else
				return createPointLine(wires, id);
		}
	}
}
