namespace CyteRel.Plugins.Furniture.ArrangeObjects {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ArrangeObjectsStr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ArrangeObjectsStr() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.ArrangeObjects.ArrangeObjectsStr", typeof(ArrangeObjectsStr).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите группу, в которую нужно вставить профиль..
        /// </summary>
        internal static string Ask {
            get {
                return ResourceManager.GetString("Ask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создавать внутренние перегородки.
        /// </summary>
        internal static string BuildIn {
            get {
                return ResourceManager.GetString("BuildIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Папка не существует.  Нажмите кнопку «Да», чтобы создать его..
        /// </summary>
        internal static string CreateDirectory {
            get {
                return ResourceManager.GetString("CreateDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Больше не спрашивать.
        /// </summary>
        internal static string DontAsk {
            get {
                return ResourceManager.GetString("DontAsk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Повреждены данные в файле «{0}».
        /// </summary>
        internal static string FileCorrupted {
            get {
                return ResourceManager.GetString("FileCorrupted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка чтения файла «{0}».
        /// </summary>
        internal static string FileReadError {
            get {
                return ResourceManager.GetString("FileReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка записи в файл «{0}».
        /// </summary>
        internal static string FileWriteError {
            get {
                return ResourceManager.GetString("FileWriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расставить объекты .
        /// </summary>
        internal static string GRP_NM_PARTS_ARRANGE {
            get {
                return ResourceManager.GetString("GRP_NM_PARTS_ARRANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Opции.
        /// </summary>
        internal static string ID_BOARD_OPTIONS {
            get {
                return ResourceManager.GetString("ID_BOARD_OPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не определено.
        /// </summary>
        internal static string ID_DIR_UNDEFINED {
            get {
                return ResourceManager.GetString("ID_DIR_UNDEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Первая стенка не определена.
        /// </summary>
        internal static string ID_ERR_FIRST_WALL_EMPTY {
            get {
                return ResourceManager.GetString("ID_ERR_FIRST_WALL_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректное значение.
        /// </summary>
        internal static string ID_ERR_IMPOSIBLE_VALUE {
            get {
                return ResourceManager.GetString("ID_ERR_IMPOSIBLE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вторая стенка не определена.
        /// </summary>
        internal static string ID_ERR_SECOND_WALL_EMPTY {
            get {
                return ResourceManager.GetString("ID_ERR_SECOND_WALL_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота меньше минимальной..
        /// </summary>
        internal static string ID_ERR_SECTION_HEIGTH_SMALL {
            get {
                return ResourceManager.GetString("ID_ERR_SECTION_HEIGTH_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ширина меньше минимальной..
        /// </summary>
        internal static string ID_ERR_SECTION_WIDTH_SMALL {
            get {
                return ResourceManager.GetString("ID_ERR_SECTION_WIDTH_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не определено.
        /// </summary>
        internal static string ID_ERR_UNDEFINED {
            get {
                return ResourceManager.GetString("ID_ERR_UNDEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректное значение.
        /// </summary>
        internal static string ID_ERR_UNDEFINED_VALUE {
            get {
                return ResourceManager.GetString("ID_ERR_UNDEFINED_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спереди.
        /// </summary>
        internal static string ID_FRONT {
            get {
                return ResourceManager.GetString("ID_FRONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Зазор.
        /// </summary>
        internal static string ID_GAP {
            get {
                return ResourceManager.GetString("ID_GAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По глубине.
        /// </summary>
        internal static string ID_HDR_ALONG_DEEPS {
            get {
                return ResourceManager.GetString("ID_HDR_ALONG_DEEPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По вертикали.
        /// </summary>
        internal static string ID_HDR_ALONG_VERTICAL {
            get {
                return ResourceManager.GetString("ID_HDR_ALONG_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По ширине.
        /// </summary>
        internal static string ID_HDR_ALONG_WIDTH {
            get {
                return ResourceManager.GetString("ID_HDR_ALONG_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Корпус.
        /// </summary>
        internal static string ID_HDR_CASE {
            get {
                return ResourceManager.GetString("ID_HDR_CASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояния.
        /// </summary>
        internal static string ID_HDR_DISTANCE {
            get {
                return ResourceManager.GetString("ID_HDR_DISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По горизонтали.
        /// </summary>
        internal static string ID_HDR_FACADE_HORIZONTAL {
            get {
                return ResourceManager.GetString("ID_HDR_FACADE_HORIZONTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По вертикали.
        /// </summary>
        internal static string ID_HDR_FACADE_VERTICAL {
            get {
                return ResourceManager.GetString("ID_HDR_FACADE_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От тыльной стороны.
        /// </summary>
        internal static string ID_HDR_FROM_BACK {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От низа.
        /// </summary>
        internal static string ID_HDR_FROM_BOTTOM {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От краев.
        /// </summary>
        internal static string ID_HDR_FROM_ENDS {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_ENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От фасадной стороны.
        /// </summary>
        internal static string ID_HDR_FROM_FRONT {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_FRONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От левого торца.
        /// </summary>
        internal static string ID_HDR_FROM_LEFT {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От середины.
        /// </summary>
        internal static string ID_HDR_FROM_MIDDLE {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_MIDDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От правого торца.
        /// </summary>
        internal static string ID_HDR_FROM_RIGHT {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От сторон.
        /// </summary>
        internal static string ID_HDR_FROM_SIDES {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_SIDES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От верха.
        /// </summary>
        internal static string ID_HDR_FROM_TOP {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От верха и низа.
        /// </summary>
        internal static string ID_HDR_FROM_TOP_AND_BOTTOM {
            get {
                return ResourceManager.GetString("ID_HDR_FROM_TOP_AND_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота.
        /// </summary>
        internal static string ID_HDR_HEIGHT {
            get {
                return ResourceManager.GetString("ID_HDR_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота первой полки.
        /// </summary>
        internal static string ID_HDR_HEIGHT_FIRST {
            get {
                return ResourceManager.GetString("ID_HDR_HEIGHT_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить.
        /// </summary>
        internal static string ID_HDR_INSERT {
            get {
                return ResourceManager.GetString("ID_HDR_INSERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внутренние.
        /// </summary>
        internal static string ID_HDR_INTERNAL {
            get {
                return ResourceManager.GetString("ID_HDR_INTERNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Материал.
        /// </summary>
        internal static string ID_HDR_MATERIAL {
            get {
                return ResourceManager.GetString("ID_HDR_MATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Материал облицовки.
        /// </summary>
        internal static string ID_HDR_MATERIAL_COVER {
            get {
                return ResourceManager.GetString("ID_HDR_MATERIAL_COVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальное расстояние.
        /// </summary>
        internal static string ID_HDR_MIN_DIST {
            get {
                return ResourceManager.GetString("ID_HDR_MIN_DIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальная длина.
        /// </summary>
        internal static string ID_HDR_MIN_LENGTH {
            get {
                return ResourceManager.GetString("ID_HDR_MIN_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Число зазоров.
        /// </summary>
        internal static string ID_HDR_MULT_FACTOR {
            get {
                return ResourceManager.GetString("ID_HDR_MULT_FACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перегородки.
        /// </summary>
        internal static string ID_HDR_PARTITIONS {
            get {
                return ResourceManager.GetString("ID_HDR_PARTITIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество.
        /// </summary>
        internal static string ID_HDR_PIECES {
            get {
                return ResourceManager.GetString("ID_HDR_PIECES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Горизонтальная штанга.
        /// </summary>
        internal static string ID_HDR_ROD_HORIZ {
            get {
                return ResourceManager.GetString("ID_HDR_ROD_HORIZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертикальная штанга.
        /// </summary>
        internal static string ID_HDR_ROD_VERT {
            get {
                return ResourceManager.GetString("ID_HDR_ROD_VERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Секция.
        /// </summary>
        internal static string ID_HDR_SECTION {
            get {
                return ResourceManager.GetString("ID_HDR_SECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полки.
        /// </summary>
        internal static string ID_HDR_SHELVES {
            get {
                return ResourceManager.GetString("ID_HDR_SHELVES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Зазор.
        /// </summary>
        internal static string ID_HDR_SPACE_GAP {
            get {
                return ResourceManager.GetString("ID_HDR_SPACE_GAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаг секции.
        /// </summary>
        internal static string ID_HDR_STEP {
            get {
                return ResourceManager.GetString("ID_HDR_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ширина.
        /// </summary>
        internal static string ID_HDR_WIDTH {
            get {
                return ResourceManager.GetString("ID_HDR_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальная ширина.
        /// </summary>
        internal static string ID_HDR_WIDTH_MIN {
            get {
                return ResourceManager.GetString("ID_HDR_WIDTH_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отступ.
        /// </summary>
        internal static string ID_INDENT {
            get {
                return ResourceManager.GetString("ID_INDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальная высота (мм).
        /// </summary>
        internal static string ID_MIN_HEIGHT {
            get {
                return ResourceManager.GetString("ID_MIN_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не возможно преобразовать "{0}" в целое число..
        /// </summary>
        internal static string ID_MSG_CANNT_CONVERT_INT_VALUE {
            get {
                return ResourceManager.GetString("ID_MSG_CANNT_CONVERT_INT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не возможно преобразовать "{0}" в действительное число..
        /// </summary>
        internal static string ID_MSG_CANNT_CONVERT_VALUE {
            get {
                return ResourceManager.GetString("ID_MSG_CANNT_CONVERT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите панель , являющуюся нижней для расставляемых элементов.
        /// </summary>
        internal static string ID_MSG_GET_BOTTOM {
            get {
                return ResourceManager.GetString("ID_MSG_GET_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите первую панель.
        /// </summary>
        internal static string ID_MSG_GET_FIRST {
            get {
                return ResourceManager.GetString("ID_MSG_GET_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите вторую панель.
        /// </summary>
        internal static string ID_MSG_GET_SECOND {
            get {
                return ResourceManager.GetString("ID_MSG_GET_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите панель, являющуюся верхней для расставляемых элементов.
        /// </summary>
        internal static string ID_MSG_GET_TOP {
            get {
                return ResourceManager.GetString("ID_MSG_GET_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота секций больше высоты без этой полки.
        /// </summary>
        internal static string ID_MSG_HEIGHT_FIRST_VALUE {
            get {
                return ResourceManager.GetString("ID_MSG_HEIGHT_FIRST_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальное расстояние не на меньше чем высота плиты..
        /// </summary>
        internal static string ID_MSG_MIN_BOARD_HEIGHT_MAST {
            get {
                return ResourceManager.GetString("ID_MSG_MIN_BOARD_HEIGHT_MAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальная длина не на меньше чем высота профиля..
        /// </summary>
        internal static string ID_MSG_MIN_PROFILE_LENGTH_MAST {
            get {
                return ResourceManager.GetString("ID_MSG_MIN_PROFILE_LENGTH_MAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальное расстояние не на меньше чем половина расстояния..
        /// </summary>
        internal static string ID_MSG_MIN_SHELF_DISTANCE_MAST_LESS {
            get {
                return ResourceManager.GetString("ID_MSG_MIN_SHELF_DISTANCE_MAST_LESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальное расстояние не на меньше чем сумма количества полок, расстояния и толщины двух плит..
        /// </summary>
        internal static string ID_MSG_MIN_SHELF_DISTANCE_MAST_MORE {
            get {
                return ResourceManager.GetString("ID_MSG_MIN_SHELF_DISTANCE_MAST_MORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние между полками больше разницы высот боковин..
        /// </summary>
        internal static string ID_MSG_SHELF_DISTANCE_MAST_MORE {
            get {
                return ResourceManager.GetString("ID_MSG_SHELF_DISTANCE_MAST_MORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние между полками не на меньше чем величина минимального расстояния..
        /// </summary>
        internal static string ID_MSG_SHELF_DISTANCE_MAST_NOT_MORE {
            get {
                return ResourceManager.GetString("ID_MSG_SHELF_DISTANCE_MAST_NOT_MORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество полок больше количества боковин..
        /// </summary>
        internal static string ID_MSG_SHELF_QTTY_MAST_MORE {
            get {
                return ResourceManager.GetString("ID_MSG_SHELF_QTTY_MAST_MORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаг между полками не на меньше чем толщина боковин..
        /// </summary>
        internal static string ID_MSG_SHELF_STEP_MAST_MORE {
            get {
                return ResourceManager.GetString("ID_MSG_SHELF_STEP_MAST_MORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер пространства больше размера корпуса..
        /// </summary>
        internal static string ID_MSG_SPACE_MAST_MORE {
            get {
                return ResourceManager.GetString("ID_MSG_SPACE_MAST_MORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние между полками не на меньше чем сумма количества полок и толщины двух плит..
        /// </summary>
        internal static string ID_MSG_STEP_SHELF_DISTANCE_MAST {
            get {
                return ResourceManager.GetString("ID_MSG_STEP_SHELF_DISTANCE_MAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Задний план.
        /// </summary>
        internal static string ID_REAR {
            get {
                return ResourceManager.GetString("ID_REAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Толщина.
        /// </summary>
        internal static string ID_THICKNESS {
            get {
                return ResourceManager.GetString("ID_THICKNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отодвинуть назад.
        /// </summary>
        internal static string ID_TO_BACK {
            get {
                return ResourceManager.GetString("ID_TO_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отодвинуть вперед.
        /// </summary>
        internal static string ID_TO_FORVARD {
            get {
                return ResourceManager.GetString("ID_TO_FORVARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить по глубине.
        /// </summary>
        internal static string ID_TT_ALONG_DEEPS {
            get {
                return ResourceManager.GetString("ID_TT_ALONG_DEEPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить по вертикали.
        /// </summary>
        internal static string ID_TT_ALONG_VERTICAL {
            get {
                return ResourceManager.GetString("ID_TT_ALONG_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить по ширине.
        /// </summary>
        internal static string ID_TT_ALONG_WIDTH {
            get {
                return ResourceManager.GetString("ID_TT_ALONG_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметры ассортимента фасадов для расчёта количества.
        /// </summary>
        internal static string ID_TT_ASSORTMENT {
            get {
                return ResourceManager.GetString("ID_TT_ASSORTMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить по горизонтали.
        /// </summary>
        internal static string ID_TT_FACADE_HORIZONTAL {
            get {
                return ResourceManager.GetString("ID_TT_FACADE_HORIZONTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить по вертикали.
        /// </summary>
        internal static string ID_TT_FACADE_VERTICAL {
            get {
                return ResourceManager.GetString("ID_TT_FACADE_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние до задней стенки корпуса.
        /// </summary>
        internal static string ID_TT_FACE_BACK {
            get {
                return ResourceManager.GetString("ID_TT_FACE_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние до нижней грани корпуса.
        /// </summary>
        internal static string ID_TT_FACE_BOTTOM {
            get {
                return ResourceManager.GetString("ID_TT_FACE_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние до передней грани корпуса.
        /// </summary>
        internal static string ID_TT_FACE_FRONT {
            get {
                return ResourceManager.GetString("ID_TT_FACE_FRONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние до левого торца корпуса.
        /// </summary>
        internal static string ID_TT_FACE_LEFT {
            get {
                return ResourceManager.GetString("ID_TT_FACE_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние до правого торца корпуса.
        /// </summary>
        internal static string ID_TT_FACE_RIGHT {
            get {
                return ResourceManager.GetString("ID_TT_FACE_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние до верхней грани корпуса.
        /// </summary>
        internal static string ID_TT_FACE_TOP {
            get {
                return ResourceManager.GetString("ID_TT_FACE_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить между элементами.
        /// </summary>
        internal static string ID_TT_GAP {
            get {
                return ResourceManager.GetString("ID_TT_GAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отступ спереди.
        /// </summary>
        internal static string ID_TT_GAP_FRONT {
            get {
                return ResourceManager.GetString("ID_TT_GAP_FRONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертикальное расстояние между элементами.
        /// </summary>
        internal static string ID_TT_HEIGHT {
            get {
                return ResourceManager.GetString("ID_TT_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота первой полки.
        /// </summary>
        internal static string ID_TT_HEIGHT_FIRST_RB {
            get {
                return ResourceManager.GetString("ID_TT_HEIGHT_FIRST_RB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота первой полки.
        /// </summary>
        internal static string ID_TT_HEIGHT_FIRST_TXT {
            get {
                return ResourceManager.GetString("ID_TT_HEIGHT_FIRST_TXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальная высота секции.
        /// </summary>
        internal static string ID_TT_HEIGHT_MIN {
            get {
                return ResourceManager.GetString("ID_TT_HEIGHT_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота.
        /// </summary>
        internal static string ID_TT_HEIGHT_RB {
            get {
                return ResourceManager.GetString("ID_TT_HEIGHT_RB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить внутренние детали.
        /// </summary>
        internal static string ID_TT_INTERNAL {
            get {
                return ResourceManager.GetString("ID_TT_INTERNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внутренние плиты материала.
        /// </summary>
        internal static string ID_TT_MATERIAL {
            get {
                return ResourceManager.GetString("ID_TT_MATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внешние плиты материала.
        /// </summary>
        internal static string ID_TT_MATERIAL_COVER {
            get {
                return ResourceManager.GetString("ID_TT_MATERIAL_COVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальная длина штанги.
        /// </summary>
        internal static string ID_TT_MIN_LENGTH {
            get {
                return ResourceManager.GetString("ID_TT_MIN_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить зеркальное изображение по горизонтали.
        /// </summary>
        internal static string ID_TT_MIRROR_HORIZ {
            get {
                return ResourceManager.GetString("ID_TT_MIRROR_HORIZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить зеркальное изображение по вертикали.
        /// </summary>
        internal static string ID_TT_MIRROR_VERT {
            get {
                return ResourceManager.GetString("ID_TT_MIRROR_VERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить перегородки по ширине.
        /// </summary>
        internal static string ID_TT_PARTITIONS {
            get {
                return ResourceManager.GetString("ID_TT_PARTITIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Контроль над количеством вставляемых штанг.
        /// </summary>
        internal static string ID_TT_QTTY {
            get {
                return ResourceManager.GetString("ID_TT_QTTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Контроль над количеством вставляемых штанг.
        /// </summary>
        internal static string ID_TT_QTTY_RB {
            get {
                return ResourceManager.GetString("ID_TT_QTTY_RB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить штангу горизонтально.
        /// </summary>
        internal static string ID_TT_ROD_HORIZ {
            get {
                return ResourceManager.GetString("ID_TT_ROD_HORIZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить штангу вертикально.
        /// </summary>
        internal static string ID_TT_ROD_VERT {
            get {
                return ResourceManager.GetString("ID_TT_ROD_VERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить группы.
        /// </summary>
        internal static string ID_TT_SECTION {
            get {
                return ResourceManager.GetString("ID_TT_SECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить полки.
        /// </summary>
        internal static string ID_TT_SHELVES {
            get {
                return ResourceManager.GetString("ID_TT_SHELVES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить на расстоянии от внутренней стороны корпуса.
        /// </summary>
        internal static string ID_TT_TO_BACK {
            get {
                return ResourceManager.GetString("ID_TT_TO_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить на расстоянии от внешней стороны корпуса.
        /// </summary>
        internal static string ID_TT_TO_FORVARD {
            get {
                return ResourceManager.GetString("ID_TT_TO_FORVARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ширина элемента.
        /// </summary>
        internal static string ID_TT_WIDTH {
            get {
                return ResourceManager.GetString("ID_TT_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ширина первой секции.
        /// </summary>
        internal static string ID_TT_WIDTH_FIRST {
            get {
                return ResourceManager.GetString("ID_TT_WIDTH_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ширина первой секции.
        /// </summary>
        internal static string ID_TT_WIDTH_FIRST_RB {
            get {
                return ResourceManager.GetString("ID_TT_WIDTH_FIRST_RB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальная ширина секции.
        /// </summary>
        internal static string ID_TT_WIDTH_MIN {
            get {
                return ResourceManager.GetString("ID_TT_WIDTH_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ширина.
        /// </summary>
        internal static string ID_TT_WIDTH_RB {
            get {
                return ResourceManager.GetString("ID_TT_WIDTH_RB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фасад.
        /// </summary>
        internal static string IDS_FASADE {
            get {
                return ResourceManager.GetString("IDS_FASADE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внутренняя деталь.
        /// </summary>
        internal static string IDS_InternalBoard {
            get {
                return ResourceManager.GetString("IDS_InternalBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перегородка.
        /// </summary>
        internal static string IDS_Partition {
            get {
                return ResourceManager.GetString("IDS_Partition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полка.
        /// </summary>
        internal static string IDS_SHELF {
            get {
                return ResourceManager.GetString("IDS_SHELF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ok.
        /// </summary>
        internal static string MSG_Betweeng2WallsResultDone {
            get {
                return ResourceManager.GetString("MSG_Betweeng2WallsResultDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертикальные границы перекрытия инверсированы.
        /// </summary>
        internal static string MSG_Betweeng2WallsResultInverseVerticalBoundaries {
            get {
                return ResourceManager.GetString("MSG_Betweeng2WallsResultInverseVerticalBoundaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неопределено.
        /// </summary>
        internal static string MSG_Betweeng2WallsResultUndefined {
            get {
                return ResourceManager.GetString("MSG_Betweeng2WallsResultUndefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Панели полностью перекрываются.
        /// </summary>
        internal static string MSG_Betweeng2WallsResultWallsOverlap {
            get {
                return ResourceManager.GetString("MSG_Betweeng2WallsResultWallsOverlap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка! Панели не перекрываются.
        /// </summary>
        internal static string MSG_WallsOverlapVerticalNot {
            get {
                return ResourceManager.GetString("MSG_WallsOverlapVerticalNot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Повторить и продолжить вставку.
        /// </summary>
        internal static string NextStep {
            get {
                return ResourceManager.GetString("NextStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не спрашивать больше.
        /// </summary>
        internal static string NoNextStep {
            get {
                return ResourceManager.GetString("NoNextStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оставить как есть.
        /// </summary>
        internal static string NotRecalc {
            get {
                return ResourceManager.GetString("NotRecalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рассчитать деление ширины на равные части.
        /// </summary>
        internal static string Recalc {
            get {
                return ResourceManager.GetString("Recalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вернуться к выбору объектов.
        /// </summary>
        internal static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста, выберите группу, с внутренними группами..
        /// </summary>
        internal static string SelectGroup {
            get {
                return ResourceManager.GetString("SelectGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста, выберите внутреннюю группу, в которую необходимо вставить объекты..
        /// </summary>
        internal static string SelectInsideGroup {
            get {
                return ResourceManager.GetString("SelectInsideGroup", resourceCulture);
            }
        }
    }
}
