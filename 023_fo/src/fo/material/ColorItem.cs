/*
 * Holds a named RGB color and returns its components as integers, as fractions of 255, or as a
 * System.Drawing.Color. The constructor sets all values and nothing changes them afterwards.
 */
namespace fo.material {
    using System.Drawing;

    public class ColorItem {
        private int m_r;
        private int m_g;
        private int m_b;
        /// <summary>
        /// The parameterless constructor leaves the name empty and all three components at zero,
        /// which is black.
        /// </summary>
        private string m_name = string.Empty;

        public ColorItem() {
        }

        public ColorItem(string name, int r, int g, int b) {
            this.m_name = name;
            this.m_r = r;
            this.m_g = g;
            this.m_b = b;
        }

        public string Name {
            get { return this.m_name; }
        }

        public int RedComponent {
            get { return this.m_r; }
        }

        public int GreenComponent {
            get { return this.m_g; }
        }

        public int BlueComponent {
            get { return this.m_b; }
        }

        /// <summary>
        /// Divides by 255.0 to scale the stored value into 0 to 1, so 255 gives 1.0 and 128 about
        /// 0.502. Inputs outside 0 to 255 give results outside that range.
        /// </summary>
        public double bCAD_RedComponent {
            get { return this.m_r / 255.0; }
        }

        public double bCAD_GreenComponent {
            get { return this.m_g / 255.0; }
        }

        public double bCAD_BlueComponent {
            get { return this.m_b / 255.0; }
        }

        public virtual Color getColor() {
            // Color.FromArgb with three arguments gives a fully opaque color and throws
            // ArgumentException when a component is outside 0 to 255.
            var ret = Color.FromArgb(this.m_r, this.m_g, this.m_b);
            return ret;
        }

        public override string ToString() {
            return this.m_name;
        }
    }
}
