namespace SimpleBnd
{
    /// <summary>
    /// Plain hole of the fastener catalogue: diameter diam and depth len (d and bL are the
    /// common binding sizes).
    /// </summary>
    public class Hole : fo.CommonBinding
    {
        public double diam;
        public double len;

        public Hole()
        {
        }

        public Hole(Hole hole) : base(hole)
        {
            diam = hole.diam;
            len = hole.len;
        }

        public override void copyFrom(fo.CommonBinding cb)
        {
            base.copyFrom(cb);
            Hole h = cb as Hole;
            if (h != null)
            {
                diam = h.diam;
                len = h.len;
            }
        }
    }
}
