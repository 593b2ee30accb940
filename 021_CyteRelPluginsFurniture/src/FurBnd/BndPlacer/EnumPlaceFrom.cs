namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    /// <summary>
    /// Valid anchor modes for placing fittings along an edge.
    /// </summary>
    public class EnumPlaceFrom
    {
        /// <summary>
        /// Расстановка с обоих сторон от начального угла
        /// </summary>
        public const int PLACE_FROM_SIDES = 1;
        /// <summary>
        /// Расстановка от середины в оба стороны
        /// </summary>
        public const int PLACE_FROM_CENTER = 2;
        /// <summary>
        /// Расстановка с одной стороны от  навальной вершины
        /// </summary>
        public const int PLACE_FROM_ONE_SIDE = 3;
        /// <summary>
        /// The same modes under the names the placer uses.
        /// </summary>
        public const int PlaceFrom_Border_Sides = PLACE_FROM_SIDES;
        public const int PlaceFrom_Center = PLACE_FROM_CENTER;
        public const int PlaceFrom_Border_Side = PLACE_FROM_ONE_SIDE;

        /// <summary>
        /// Проверка на корректное значение
        /// </summary>
        /// <param name="value_Renamed"></param>
        /// <returns></returns>
        public static bool valid(int value_Renamed)
        {
            // The bounds are 1 and 3, the first and last constants above, and must be updated if a
            // mode is added.
            return value_Renamed >= 1 && value_Renamed <= 3;
        }
    }
}
