namespace drarebex.format
{
    public class SpecOption
    {
        public bool withoutMainInsc = false;
        public bool squeezeText = false;
        public double thickLineWidth = 1;
        public double thinLineWidth = 0.5;
        /// <summary>
        /// Initial values for laying out a specification sheet.
        /// </summary>
        public int rows = 5;
        public bool transferText = true;
        public bool drawFrame = true;
    }
}
