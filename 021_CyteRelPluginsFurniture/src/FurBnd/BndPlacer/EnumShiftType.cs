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
        /// The same types under the names the rules use.
        /// </summary>
        public const int IN = SHIFT_TYPE_IN, IN_OFFSET = SHIFT_TYPE_IN;
        public const int OUT = SHIFT_TYPE_OUT, OUT_OFFSET = SHIFT_TYPE_OUT;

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
