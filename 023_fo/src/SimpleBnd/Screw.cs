namespace SimpleBnd
{
    /// <summary>
    /// Screw of the fastener catalogue (countersunk, cylindrical head or wood screw): thread
    /// diameter d, head diameter bD, head height k, length bL and thread length l.
    /// </summary>
    public class Screw : fo.CommonBinding
    {
        public int screwType;
        public double bD;
        public double k;
        public double l;

        public Screw()
        {
        }

        public Screw(Screw screw) : base(screw)
        {
            screwType = screw.screwType;
            bD = screw.bD;
            k = screw.k;
            l = screw.l;
        }

        public override void copyFrom(fo.CommonBinding cb)
        {
            base.copyFrom(cb);
            Screw s = cb as Screw;
            if (s != null)
            {
                screwType = s.screwType;
                bD = s.bD;
                k = s.k;
                l = s.l;
            }
        }
    }
}
