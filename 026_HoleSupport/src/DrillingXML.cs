/*
 * Holds a hole's base point and direction vector as two VertexXML elements named BASE and DIR. Two
 * instances are equal when both vertices are equal.
 */
using System;

namespace HoleSupport
{
    public class DrillingXML
    {
        private VertexXML basePoint;
        public VertexXML dir;

        public DrillingXML(Hole hole)
        {
            basePoint = new VertexXML(hole.BasePoint);
            basePoint.ElementName = "BASE";
            dir = new VertexXML(hole.getHoleDirVector());
            dir.ElementName = "DIR";
        }

        public override bool Equals(Object obj)
        {
            // Null or any object that is not a DrillingXML compares unequal.
            if (!(obj is DrillingXML))
                return false;
            DrillingXML o = (DrillingXML)obj;
            return basePoint.Equals(o.basePoint) && dir.Equals(o.dir);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
