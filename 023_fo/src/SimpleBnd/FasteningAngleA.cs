namespace SimpleBnd
{
    /// <summary>
    /// Fastening angle of kind A: sides a, b, c, hole diameter d, height h, and the cork or the
    /// screw it is fixed with.
    /// </summary>
    public class FasteningAngleA : fo.CommonBinding
    {
        public double a;
        public double b;
        public double c;
        /// <summary>
        /// Hides CommonBinding.d, as FasteningAngleB does.
        /// </summary>
        public double d;
        public double h;
        public bool isCork;
        public bool isScrew;
        public CorkA cork;
        public Screw screw;

        public FasteningAngleA()
        {
        }

        public FasteningAngleA(FasteningAngleA faa) : base(faa)
        {
            copyOwn(faa);
        }

        public override void copyFrom(fo.CommonBinding cb)
        {
            base.copyFrom(cb);
            if (cb is FasteningAngleA)
                copyOwn((FasteningAngleA)cb);
        }

        private void copyOwn(FasteningAngleA faa)
        {
            a = faa.a;
            b = faa.b;
            c = faa.c;
            d = faa.d;
            h = faa.h;
            isCork = faa.isCork;
            isScrew = faa.isScrew;
            cork = faa.cork;
            screw = faa.screw;
        }
    }
}
