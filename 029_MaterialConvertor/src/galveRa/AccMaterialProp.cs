namespace galveRa
{
    /// <summary>
    /// Accessory material of a material or assortment: the material, its folder path in the
    /// accessory tree and the amount used.
    /// </summary>
    public class AccMaterialProp
    {
        public string[] path;
        public MaterialProp material;
        public double value_Renamed = 1.0;

        public virtual void setPath(string[] new_path)
        {
            path = new_path == null ? null : (string[])new_path.Clone();
        }
    }
}
