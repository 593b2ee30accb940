namespace CyteRel.Plugins.Standard
{
    /// <summary>
    /// Kinds of spiral offered by the spiral dialog.
    /// </summary>
    public enum SpiralConst
    {
        Flat,
        Flat2Circs,
        Cylinder,
        Cone,
        TrunkCone
    }
}
