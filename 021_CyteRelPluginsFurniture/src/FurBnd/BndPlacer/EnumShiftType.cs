namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    /// <summary>
    /// Тип сдвига от реперной точки
    /// </summary>
    public class EnumShiftType
    {
        /// <summary>
        /// сдвиг отрицательный (внутрь)
        /// </summary>
        public const int SHIFT_TYPE_IN = 1;
        /// <summary>
        /// Сдвиг положительный (наружу)
        /// </summary>
        public const int SHIFT_TYPE_OUT = 2;

        /// <summary>
        /// Проверка на корректное значение
        /// </summary>
        /// <param name="value_Renamed"></param>
        /// <returns></returns>
        public static bool valid(int value_Renamed)
        {
            // Valid values are 1 and 2 only. Zero or anything outside that range means no shift
            // type was chosen.
            return value_Renamed >= SHIFT_TYPE_IN && value_Renamed <= SHIFT_TYPE_OUT;
        }
    }
}
