/*
 * Holds Russian user-facing strings for the DXF export: input prompts, the no-selection notice,
 * side letters, the save-dialog filter, and contour and table-size errors. The fields are public
 * static and not readonly, so any code can replace them.
 */
using System;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    public class MessagesText
	{
		private MessagesText()
		{
		    // Предотвращает создание экземпляра
		}
        public static String STR_ENTER_VALUE = "Пожалуйста, введите число больше 0.0";
        public static String STR_ENTER_INT_VALUE = "Пожалуйста, введите целое число больше 0";
        /// <summary>
        /// These two strings end and start mid-phrase, so a lower bound goes after the first and an
        /// upper bound after the second.
        /// </summary>
        public static String STR_ENTER_HIGH_EQ = "Пожалуйста, введите число больше или равное ";
        public static String STR_ENTER_LESS_EQ = " и меньше или равное ";

        public static String STR_NO_FOR_EXPORT = "Нет выбранных панелей для экспорта.";

        /// <summary>
        /// These are one-letter labels for the left, right, bottom and top sides.
        /// </summary>
        public static String STR_CHAR_L = "Л";
        public static String STR_CHAR_R = "П";
        public static String STR_CHAR_B = "Н";
        public static String STR_CHAR_T = "В";

        public static String STR_BY_TEXTURE = " по текстуре";
        /// <summary>
        /// Follows the WinForms filter format: display text, a bar, then the file pattern.
        /// </summary>
        public static String STR_SAVE_FILTER = "DXF файл (*.dxf)|*.dxf";

        public static String STR_NO_OFFSET_BOARD = "Получение контуров панелей с учётом толщины кромки в этом проекте невозможно.";
        public static String STR_BAD_OFFSET = "Контур панели не может быть подвергнут оффсету.";
        public static String STR_BAD_TABLE_SIZE = "Панель не помещается на рабочем столе станка.";
    }
}
