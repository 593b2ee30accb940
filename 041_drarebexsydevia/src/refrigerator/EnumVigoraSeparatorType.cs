namespace drarebex.sydevia.refrigerator {
    public class EnumVigoraSeparatorType {
        //Тип разделителя полок (1,2)
        public const int SIMPLE = 1;  //Обычный разделитель
        public const int GLASS = 2;  //Стеклянный разделитель

        /// <summary>
        /// Accepts only 1 or 2, so 0 or any other value is rejected.
        /// </summary>
        public static bool valid(int val) {
            return val >= SIMPLE && val <= GLASS;
        }
    }
}
