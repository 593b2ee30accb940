namespace fo.material
{
    /// <summary>
    /// Material kinds (MaterialProp._type) of wood whose texture follows the grain: solid and
    /// veneered wood. They come after the kinds MaterialProp lists.
    /// </summary>
    public class ElementType
    {
        public const int naturalWood = 8;
        public const int featherWood = 9;
    }
}
