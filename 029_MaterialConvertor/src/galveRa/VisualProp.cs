namespace galveRa
{
    /// <summary>
    /// Appearance of a material side: colour, texture with its size, reflection map and the
    /// surface lighting values.
    /// </summary>
    public class VisualProp : SurfaceProp
    {
        public ListObject texture = null;
        public ListObject refl_map = null;

        public double texture_amount = 1.0;
        public double size_x = 100.0;
        public double size_y = 100.0;

        public int red = 0;
        public int green = 0;
        public int blue = 0;

        public VisualProp()
        {
        }

        public override void copyFrom(ListObject other)
        {
            base.copyFrom(other);
            VisualProp v = other as VisualProp;
            if (v != null)
            {
                texture = v.texture;
                refl_map = v.refl_map;
                texture_amount = v.texture_amount;
                size_x = v.size_x;
                size_y = v.size_y;
                red = v.red;
                green = v.green;
                blue = v.blue;
            }
        }

        public override ListObject Copy()
        {
            VisualProp v = new VisualProp();
            v.copyFrom(this);
            return v;
        }

        /// <summary>
        /// True when a texture with a name is set.
        /// </summary>
        public bool HaveTexture
        {
            get { return texture != null && !string.IsNullOrEmpty(texture.Name); }
        }
    }
}
