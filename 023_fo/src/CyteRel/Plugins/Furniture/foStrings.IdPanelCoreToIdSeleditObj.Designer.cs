namespace CyteRel.Plugins.Furniture {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    public partial class foStrings {

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Корпус.
        /// </summary>
        public static string ID_PANEL_CORE {
            get {
                return ResourceManager.GetString("ID_PANEL_CORE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Материал корпуса.
        /// </summary>
        public static string ID_PANEL_CORE_MAT {
            get {
                return ResourceManager.GetString("ID_PANEL_CORE_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Кромка.
        /// </summary>
        public static string ID_PANEL_EDGE {
            get {
                return ResourceManager.GetString("ID_PANEL_EDGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Материал кромки.
        /// </summary>
        public static string ID_PANEL_EDGE_MAT {
            get {
                return ResourceManager.GetString("ID_PANEL_EDGE_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Облицовка.
        /// </summary>
        public static string ID_PANEL_FACE {
            get {
                return ResourceManager.GetString("ID_PANEL_FACE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Плитные детали.
        /// </summary>
        public static string ID_PANELS {
            get {
                return ResourceManager.GetString("ID_PANELS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Плиты.
        /// </summary>
        public static string ID_PANELS_TAB {
            get {
                return ResourceManager.GetString("ID_PANELS_TAB", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Параметр.
        /// </summary>
        public static string ID_PARAM {
            get {
                return ResourceManager.GetString("ID_PARAM", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Параметры.
        /// </summary>
        public static string ID_PARAMETERS {
            get {
                return ResourceManager.GetString("ID_PARAMETERS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Глубина мм.
        /// </summary>
        public static string ID_PARTI_DEEP {
            get {
                return ResourceManager.GetString("ID_PARTI_DEEP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Длина мм.
        /// </summary>
        public static string ID_PARTI_E {
            get {
                return ResourceManager.GetString("ID_PARTI_E", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Высота мм.
        /// </summary>
        public static string ID_PARTI_T {
            get {
                return ResourceManager.GetString("ID_PARTI_T", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Дно.
        /// </summary>
        public static string ID_PARTNAME_0 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_0", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Левая стенка.
        /// </summary>
        public static string ID_PARTNAME_1 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Передняя планка.
        /// </summary>
        public static string ID_PARTNAME_10 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_10", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Правая стенка.
        /// </summary>
        public static string ID_PARTNAME_2 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Верх.
        /// </summary>
        public static string ID_PARTNAME_3 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_3", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Задняя стенка.
        /// </summary>
        public static string ID_PARTNAME_4 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_4", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Полка.
        /// </summary>
        public static string ID_PARTNAME_5 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_5", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Дверь.
        /// </summary>
        public static string ID_PARTNAME_6 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_6", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Перегородка.
        /// </summary>
        public static string ID_PARTNAME_7 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_7", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Боковина ящика.
        /// </summary>
        public static string ID_PARTNAME_8 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_8", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Дно ящика.
        /// </summary>
        public static string ID_PARTNAME_9 {
            get {
                return ResourceManager.GetString("ID_PARTNAME_9", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Фурнитура.
        /// </summary>
        public static string ID_PARTNAME_FURN {
            get {
                return ResourceManager.GetString("ID_PARTNAME_FURN", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Плитные детали.
        /// </summary>
        public static string ID_PARTS_CAP {
            get {
                return ResourceManager.GetString("ID_PARTS_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Вставка.
        /// </summary>
        public static string ID_PAST {
            get {
                return ResourceManager.GetString("ID_PAST", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Профиль.
        /// </summary>
        public static string ID_PATH {
            get {
                return ResourceManager.GetString("ID_PATH", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Добавить путь.
        /// </summary>
        public static string ID_PATH_ADD {
            get {
                return ResourceManager.GetString("ID_PATH_ADD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Линии осей.
        /// </summary>
        public static string ID_PATH_AXIS_LINES {
            get {
                return ResourceManager.GetString("ID_PATH_AXIS_LINES", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Обработка плиток.
        /// </summary>
        public static string ID_PATH_CAP {
            get {
                return ResourceManager.GetString("ID_PATH_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Текущий.
        /// </summary>
        public static string ID_PATH_CUR {
            get {
                return ResourceManager.GetString("ID_PATH_CUR", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Существующие.
        /// </summary>
        public static string ID_PATH_EXIST {
            get {
                return ResourceManager.GetString("ID_PATH_EXIST", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Профиль.
        /// </summary>
        public static string ID_PATH_LBL {
            get {
                return ResourceManager.GetString("ID_PATH_LBL", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Добавить путь обработки для выбранного материала?.
        /// </summary>
        public static string ID_PATH_MSG {
            get {
                return ResourceManager.GetString("ID_PATH_MSG", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Пути обработки не определены!.
        /// </summary>
        public static string ID_PATH_MSG_SHT {
            get {
                return ResourceManager.GetString("ID_PATH_MSG_SHT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Новый.
        /// </summary>
        public static string ID_PATH_NEW {
            get {
                return ResourceManager.GetString("ID_PATH_NEW", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на От кого.
        /// </summary>
        public static string ID_PATRONYMIC {
            get {
                return ResourceManager.GetString("ID_PATRONYMIC", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Уплачено.
        /// </summary>
        public static string ID_PAYMENT {
            get {
                return ResourceManager.GetString("ID_PAYMENT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Толщ. возм. задней стенки.
        /// </summary>
        public static string ID_PCOV {
            get {
                return ResourceManager.GetString("ID_PCOV", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Размер для формирования.
        /// </summary>
        public static string ID_PEAK_REL {
            get {
                return ResourceManager.GetString("ID_PEAK_REL", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на %.
        /// </summary>
        public static string ID_PERCENT {
            get {
                return ResourceManager.GetString("ID_PERCENT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Телефон.
        /// </summary>
        public static string ID_PHONE {
            get {
                return ResourceManager.GetString("ID_PHONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Выделить объекты.
        /// </summary>
        public static string ID_PickObjectMark {
            get {
                return ResourceManager.GetString("ID_PickObjectMark", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Отменить выделение объекта.
        /// </summary>
        public static string ID_PickObjectUnmark {
            get {
                return ResourceManager.GetString("ID_PickObjectUnmark", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Куски.
        /// </summary>
        public static string ID_PIECE {
            get {
                return ResourceManager.GetString("ID_PIECE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Оклейка.
        /// </summary>
        public static string ID_PIECE_BND {
            get {
                return ResourceManager.GetString("ID_PIECE_BND", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Место.
        /// </summary>
        public static string ID_PLACE {
            get {
                return ResourceManager.GetString("ID_PLACE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Рядом с начала.
        /// </summary>
        public static string ID_PLACE_FROM {
            get {
                return ResourceManager.GetString("ID_PLACE_FROM", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Материал облицовки.
        /// </summary>
        public static string ID_PLANE_FACE_MAT {
            get {
                return ResourceManager.GetString("ID_PLANE_FACE_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Материал фрезерованных элементов.
        /// </summary>
        public static string ID_PLANE_MAT {
            get {
                return ResourceManager.GetString("ID_PLANE_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Материал фрезерованных элементов (1).
        /// </summary>
        public static string ID_PLANE_MAT_1 {
            get {
                return ResourceManager.GetString("ID_PLANE_MAT_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на 2. Материал фрезерованных элементов.
        /// </summary>
        public static string ID_PLANE_MAT1 {
            get {
                return ResourceManager.GetString("ID_PLANE_MAT1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Положение.
        /// </summary>
        public static string ID_PLANE_POS {
            get {
                return ResourceManager.GetString("ID_PLANE_POS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Разместить на чертеже.
        /// </summary>
        public static string ID_POINT_ON_DRAW {
            get {
                return ResourceManager.GetString("ID_POINT_ON_DRAW", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Положение.
        /// </summary>
        public static string ID_POS {
            get {
                return ResourceManager.GetString("ID_POS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Уставливается.
        /// </summary>
        public static string ID_POS_BY {
            get {
                return ResourceManager.GetString("ID_POS_BY", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Возможные размеры.
        /// </summary>
        public static string ID_POSSIBLE_SIZE {
            get {
                return ResourceManager.GetString("ID_POSSIBLE_SIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Символ дуги.
        /// </summary>
        public static string ID_PREC_SYMB {
            get {
                return ResourceManager.GetString("ID_PREC_SYMB", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Точность.
        /// </summary>
        public static string ID_PRECISION {
            get {
                return ResourceManager.GetString("ID_PRECISION", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Дополнительно.
        /// </summary>
        public static string ID_PRED {
            get {
                return ResourceManager.GetString("ID_PRED", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Префикс.
        /// </summary>
        public static string ID_PREFIX {
            get {
                return ResourceManager.GetString("ID_PREFIX", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Предварительный просмотр.
        /// </summary>
        public static string ID_PREVIEW {
            get {
                return ResourceManager.GetString("ID_PREVIEW", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Макет.
        /// </summary>
        public static string ID_PREVIEW_CAP {
            get {
                return ResourceManager.GetString("ID_PREVIEW_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Предварительный просмотр.
        /// </summary>
        public static string ID_PREVIEW_CAP_WARDROBE {
            get {
                return ResourceManager.GetString("ID_PREVIEW_CAP_WARDROBE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Предварительный просмотр.
        /// </summary>
        public static string ID_PREVIEW_WND {
            get {
                return ResourceManager.GetString("ID_PREVIEW_WND", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Цена.
        /// </summary>
        public static string ID_PRICE {
            get {
                return ResourceManager.GetString("ID_PRICE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Цена / 100.
        /// </summary>
        public static string ID_PRICE_100 {
            get {
                return ResourceManager.GetString("ID_PRICE_100", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Цена 2.
        /// </summary>
        public static string ID_PRICE_2 {
            get {
                return ResourceManager.GetString("ID_PRICE_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Таблица цен &apos;({0}-{1})&apos; - отсутствует в списке валют.
        /// </summary>
        public static string ID_PRICE_INIT_CURRENCY {
            get {
                return ResourceManager.GetString("ID_PRICE_INIT_CURRENCY", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Цена штуки.
        /// </summary>
        public static string ID_PRICE_ONE {
            get {
                return ResourceManager.GetString("ID_PRICE_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Основная часть.
        /// </summary>
        public static string ID_PRICEMAIN {
            get {
                return ResourceManager.GetString("ID_PRICEMAIN", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Процент от цены.
        /// </summary>
        public static string ID_PRICEPERCENT {
            get {
                return ResourceManager.GetString("ID_PRICEPERCENT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Печать.
        /// </summary>
        public static string ID_PRINT {
            get {
                return ResourceManager.GetString("ID_PRINT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Элемент уже существует в профилях.
        ///
        ///Заменить в меню?.
        /// </summary>
        public static string ID_PRO_MSG {
            get {
                return ResourceManager.GetString("ID_PRO_MSG", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Несогласованностей не обнаружены.
        /// </summary>
        public static string ID_ProblemsNotFound {
            get {
                return ResourceManager.GetString("ID_ProblemsNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Продолжить.
        /// </summary>
        public static string ID_PROCEED {
            get {
                return ResourceManager.GetString("ID_PROCEED", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Производитель.
        /// </summary>
        public static string ID_PRODUCER {
            get {
                return ResourceManager.GetString("ID_PRODUCER", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Производитель.
        /// </summary>
        public static string ID_PRODUCER_CAPTION {
            get {
                return ResourceManager.GetString("ID_PRODUCER_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Производитель.
        /// </summary>
        public static string ID_PRODUCER_DD {
            get {
                return ResourceManager.GetString("ID_PRODUCER_DD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to so kak u nas sushestvuet etot proizvoditel, mi ispol&apos;zuem ego...
        /// </summary>
        public static string ID_PRODUCER_EXIST {
            get {
                return ResourceManager.GetString("ID_PRODUCER_EXIST", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Таблица цен.
        /// </summary>
        public static string ID_PRODUCT_COSTING {
            get {
                return ResourceManager.GetString("ID_PRODUCT_COSTING", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to По плитам.
        /// </summary>
        public static string ID_PROF_BY_BOARD {
            get {
                return ResourceManager.GetString("ID_PROF_BY_BOARD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Обхватывают объект.
        /// </summary>
        public static string ID_PROF_BY_OBJ {
            get {
                return ResourceManager.GetString("ID_PROF_BY_OBJ", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сердцевина.
        /// </summary>
        public static string ID_PROF_CORE {
            get {
                return ResourceManager.GetString("ID_PROF_CORE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Облицовка.
        /// </summary>
        public static string ID_PROF_COVER {
            get {
                return ResourceManager.GetString("ID_PROF_COVER", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Элемент с таким именем ({0}) уже существует в профилях.
        ///
        ///Заменить в меню?.
        /// </summary>
        public static string ID_PROF_ITEM_SAME_NAME {
            get {
                return ResourceManager.GetString("ID_PROF_ITEM_SAME_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Путь профилей.
        /// </summary>
        public static string ID_PROF_PATH {
            get {
                return ResourceManager.GetString("ID_PROF_PATH", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to По сечению.
        /// </summary>
        public static string ID_PROF_SEC {
            get {
                return ResourceManager.GetString("ID_PROF_SEC", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Определяется по сечению профиля.
        /// </summary>
        public static string ID_PROF_TYPE {
            get {
                return ResourceManager.GetString("ID_PROF_TYPE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал.
        /// </summary>
        public static string ID_PROFILE {
            get {
                return ResourceManager.GetString("ID_PROFILE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал профиля принимает значение Облицовки.
        /// </summary>
        public static string ID_PROFILE__MAT_COVER {
            get {
                return ResourceManager.GetString("ID_PROFILE__MAT_COVER", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Лущеный шпон.
        /// </summary>
        public static string ID_PROFILE_BANK_CAP {
            get {
                return ResourceManager.GetString("ID_PROFILE_BANK_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал профиля принимает значение Сердцевины.
        /// </summary>
        public static string ID_PROFILE_CORE_MAT {
            get {
                return ResourceManager.GetString("ID_PROFILE_CORE_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал профиля принимает значение Облицовки.
        /// </summary>
        public static string ID_PROFILE_COV_MAT {
            get {
                return ResourceManager.GetString("ID_PROFILE_COV_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Отделка.
        /// </summary>
        public static string ID_PROFILE_COVER_MAT {
            get {
                return ResourceManager.GetString("ID_PROFILE_COVER_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал профиля.
        /// </summary>
        public static string ID_PROFILE_MAT {
            get {
                return ResourceManager.GetString("ID_PROFILE_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Профиль (1).
        /// </summary>
        public static string ID_PROFILE_MAT_1 {
            get {
                return ResourceManager.GetString("ID_PROFILE_MAT_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Ассортимент.
        /// </summary>
        public static string ID_PROFILE_MAT_ASSORTMENT {
            get {
                return ResourceManager.GetString("ID_PROFILE_MAT_ASSORTMENT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сердцевина.
        /// </summary>
        public static string ID_PROFILE_MAT_CORE {
            get {
                return ResourceManager.GetString("ID_PROFILE_MAT_CORE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Профильные детали.
        /// </summary>
        public static string ID_PROFILE_PARTS {
            get {
                return ResourceManager.GetString("ID_PROFILE_PARTS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Профильные детали.
        /// </summary>
        public static string ID_PROFILES {
            get {
                return ResourceManager.GetString("ID_PROFILES", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Профили.
        /// </summary>
        public static string ID_PROFILES_TAB {
            get {
                return ResourceManager.GetString("ID_PROFILES_TAB", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск по шаблону localized string similar to можно выделить свойства объектов, которые позволят связать зону пересечения объектов с компонентом.
        ///
        ///Эти свойства:
        ///1. ID = id[i] - идентификатор объекта. где i == 0,1,2...
        ///2. Предм_Меш_id[i] - в костылях это свойство в который установлен id[i](связь)
        ///3. Mesh_for[i].
        /// </summary>
        public static string ID_PROMINENT {
            get {
                return ResourceManager.GetString("ID_PROMINENT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to У объекта.
        /// </summary>
        public static string ID_PROP_OF {
            get {
                return ResourceManager.GetString("ID_PROP_OF", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to По которому ориентируется деталь.
        /// </summary>
        public static string ID_PROP_SEC {
            get {
                return ResourceManager.GetString("ID_PROP_SEC", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Свойства.
        /// </summary>
        public static string ID_PROPERTIES {
            get {
                return ResourceManager.GetString("ID_PROPERTIES", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Количество.
        /// </summary>
        public static string ID_QUANTITY {
            get {
                return ResourceManager.GetString("ID_QUANTITY", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выборка.
        /// </summary>
        public static string ID_RABBET {
            get {
                return ResourceManager.GetString("ID_RABBET", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Закругление выборки.
        /// </summary>
        public static string ID_RABBETROUND {
            get {
                return ResourceManager.GetString("ID_RABBETROUND", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Радиус.
        /// </summary>
        public static string ID_RAD {
            get {
                return ResourceManager.GetString("ID_RAD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Внешний.
        /// </summary>
        public static string ID_RAD_EXT {
            get {
                return ResourceManager.GetString("ID_RAD_EXT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Внутренний.
        /// </summary>
        public static string ID_RAD_INT {
            get {
                return ResourceManager.GetString("ID_RAD_INT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Путь обработки радиуса.
        /// </summary>
        public static string ID_RAD_PATH {
            get {
                return ResourceManager.GetString("ID_RAD_PATH", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Разбросанность.
        /// </summary>
        public static string ID_RANDOMNESS {
            get {
                return ResourceManager.GetString("ID_RANDOMNESS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сортность.
        /// </summary>
        public static string ID_RATE {
            get {
                return ResourceManager.GetString("ID_RATE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Рубанок по кромочной поверхности.
        /// </summary>
        public static string ID_RB_EDGE {
            get {
                return ResourceManager.GetString("ID_RB_EDGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Чтение/Запись.
        /// </summary>
        public static string ID_READ {
            get {
                return ResourceManager.GetString("ID_READ", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Чтение.
        /// </summary>
        public static string ID_READ_ONLY {
            get {
                return ResourceManager.GetString("ID_READ_ONLY", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выделить пути обработки.
        /// </summary>
        public static string ID_READY {
            get {
                return ResourceManager.GetString("ID_READY", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Задняя стенка.
        /// </summary>
        public static string ID_REARSIDE_M {
            get {
                return ResourceManager.GetString("ID_REARSIDE_M", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Имя клиента.
        /// </summary>
        public static string ID_RECIPIENT_NAME {
            get {
                return ResourceManager.GetString("ID_RECIPIENT_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Куб.
        /// </summary>
        public static string ID_REFL_MAP {
            get {
                return ResourceManager.GetString("ID_REFL_MAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Отражение.
        /// </summary>
        public static string ID_REFLECTION {
            get {
                return ResourceManager.GetString("ID_REFLECTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Прозрачность.
        /// </summary>
        public static string ID_REFRACTION {
            get {
                return ResourceManager.GetString("ID_REFRACTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Обновить геометрию.
        /// </summary>
        public static string ID_REFRESHGEOM {
            get {
                return ResourceManager.GetString("ID_REFRESHGEOM", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Сведения о клиенте.
        /// </summary>
        public static string ID_REGIONAL_CHARGES {
            get {
                return ResourceManager.GetString("ID_REGIONAL_CHARGES", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Удалить.
        /// </summary>
        public static string ID_REMOVE {
            get {
                return ResourceManager.GetString("ID_REMOVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Переименовать.
        /// </summary>
        public static string ID_RENAME {
            get {
                return ResourceManager.GetString("ID_RENAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Переименовать в боковых.
        /// </summary>
        public static string ID_RENAME_B_LIST {
            get {
                return ResourceManager.GetString("ID_RENAME_B_LIST", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Переименовать.
        /// </summary>
        public static string ID_RENAME_CAP {
            get {
                return ResourceManager.GetString("ID_RENAME_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Переименовать в торцевых.
        /// </summary>
        public static string ID_RENAME_E_LIST {
            get {
                return ResourceManager.GetString("ID_RENAME_E_LIST", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Переименовать элемент.
        /// </summary>
        public static string ID_RENAME_ITEM {
            get {
                return ResourceManager.GetString("ID_RENAME_ITEM", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Переименовать.
        /// </summary>
        public static string ID_RENAME_TO {
            get {
                return ResourceManager.GetString("ID_RENAME_TO", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Переименование.
        /// </summary>
        public static string ID_RENAMING {
            get {
                return ResourceManager.GetString("ID_RENAMING", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Корпусная мебель.
        /// </summary>
        public static string ID_REP_KORP_FUR {
            get {
                return ResourceManager.GetString("ID_REP_KORP_FUR", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Заменить.
        /// </summary>
        public static string ID_REPLACE {
            get {
                return ResourceManager.GetString("ID_REPLACE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Контур плиты.
        /// </summary>
        public static string ID_REPORT_CONTOUR {
            get {
                return ResourceManager.GetString("ID_REPORT_CONTOUR", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Возврат.
        /// </summary>
        public static string ID_REPORT_RET {
            get {
                return ResourceManager.GetString("ID_REPORT_RET", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Ребро.
        /// </summary>
        public static string ID_RIB {
            get {
                return ResourceManager.GetString("ID_RIB", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Ребро жесткости.
        /// </summary>
        public static string ID_RIB_BIG {
            get {
                return ResourceManager.GetString("ID_RIB_BIG", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Фаска.
        /// </summary>
        public static string ID_RIB_SMALL {
            get {
                return ResourceManager.GetString("ID_RIB_SMALL", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Правая торцевая поверхность.
        /// </summary>
        public static string ID_RIGHT_EDGE {
            get {
                return ResourceManager.GetString("ID_RIGHT_EDGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Жесткость.
        /// </summary>
        public static string ID_RIGID {
            get {
                return ResourceManager.GetString("ID_RIGID", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Путь обработки фаски.
        /// </summary>
        public static string ID_RLFACET {
            get {
                return ResourceManager.GetString("ID_RLFACET", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to В корне.
        /// </summary>
        public static string ID_ROOT {
            get {
                return ResourceManager.GetString("ID_ROOT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Для плитных деталей (Материал).
        /// </summary>
        public static string ID_ROOT_BOARD_MAT {
            get {
                return ResourceManager.GetString("ID_ROOT_BOARD_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Для плитных деталей (Слой).
        /// </summary>
        public static string ID_ROOT_CMP_LAYER {
            get {
                return ResourceManager.GetString("ID_ROOT_CMP_LAYER", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to В корне.
        /// </summary>
        public static string ID_ROOTNAME {
            get {
                return ResourceManager.GetString("ID_ROOTNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Корневой элемент.
        /// </summary>
        public static string ID_ROOTNODE {
            get {
                return ResourceManager.GetString("ID_ROOTNODE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Картотека.
        /// </summary>
        public static string ID_ROOTNODE_WARDROBE {
            get {
                return ResourceManager.GetString("ID_ROOTNODE_WARDROBE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Поворот.
        /// </summary>
        public static string ID_ROTATE {
            get {
                return ResourceManager.GetString("ID_ROTATE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Грубость.
        /// </summary>
        public static string ID_ROUGHNESS {
            get {
                return ResourceManager.GetString("ID_ROUGHNESS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Округлять.
        /// </summary>
        public static string ID_ROUND {
            get {
                return ResourceManager.GetString("ID_ROUND", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to На 180.
        /// </summary>
        public static string ID_ROUND180 {
            get {
                return ResourceManager.GetString("ID_ROUND180", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to На 90.
        /// </summary>
        public static string ID_ROUND90 {
            get {
                return ResourceManager.GetString("ID_ROUND90", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Рубанок.
        /// </summary>
        public static string ID_RP {
            get {
                return ResourceManager.GetString("ID_RP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Рубанок по торцевой поверхности.
        /// </summary>
        public static string ID_RT_EDGE {
            get {
                return ResourceManager.GetString("ID_RT_EDGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Угол скоса.
        /// </summary>
        public static string ID_S_ANG {
            get {
                return ResourceManager.GetString("ID_S_ANG", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to S2 должен быть меньше S1.
        /// </summary>
        public static string ID_S2_LESS_S1 {
            get {
                return ResourceManager.GetString("ID_S2_LESS_S1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Салон.
        /// </summary>
        public static string ID_SALON_CAP {
            get {
                return ResourceManager.GetString("ID_SALON_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Салон.
        /// </summary>
        public static string ID_SALON_CAPTION {
            get {
                return ResourceManager.GetString("ID_SALON_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал салона.
        /// </summary>
        public static string ID_SALON_MAT {
            get {
                return ResourceManager.GetString("ID_SALON_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал салона (1).
        /// </summary>
        public static string ID_SALON_MAT_1 {
            get {
                return ResourceManager.GetString("ID_SALON_MAT_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Материал салона.
        /// </summary>
        public static string ID_SALONMAT {
            get {
                return ResourceManager.GetString("ID_SALONMAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сохранить.
        /// </summary>
        public static string ID_SAVE {
            get {
                return ResourceManager.GetString("ID_SAVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сохранить как CSV.
        /// </summary>
        public static string ID_SAVE_AS_CSV {
            get {
                return ResourceManager.GetString("ID_SAVE_AS_CSV", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сохранить как текст.
        /// </summary>
        public static string ID_SAVE_AS_TEXT {
            get {
                return ResourceManager.GetString("ID_SAVE_AS_TEXT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сохранить как CSV.
        /// </summary>
        public static string ID_SAVE_CVS_CAP {
            get {
                return ResourceManager.GetString("ID_SAVE_CVS_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сохранить элемент?.
        /// </summary>
        public static string ID_SAVE_ITEM {
            get {
                return ResourceManager.GetString("ID_SAVE_ITEM", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сохранить проект в картотеку?.
        /// </summary>
        public static string ID_SAVE_WARD {
            get {
                return ResourceManager.GetString("ID_SAVE_WARD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Глухарь.
        /// </summary>
        public static string ID_SCREW {
            get {
                return ResourceManager.GetString("ID_SCREW", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to По указанной.
        /// </summary>
        public static string ID_SEC_BY_A {
            get {
                return ResourceManager.GetString("ID_SEC_BY_A", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to По сечению.
        /// </summary>
        public static string ID_SEC_BY_SEC {
            get {
                return ResourceManager.GetString("ID_SEC_BY_SEC", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Вывод на размер.
        /// </summary>
        public static string ID_SEC_DEV {
            get {
                return ResourceManager.GetString("ID_SEC_DEV", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Добавить файл .sec в папку?.
        /// </summary>
        public static string ID_SEC_FOLDER_ADD {
            get {
                return ResourceManager.GetString("ID_SEC_FOLDER_ADD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сечения.
        /// </summary>
        public static string ID_SEC_NUM {
            get {
                return ResourceManager.GetString("ID_SEC_NUM", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сечения (1).
        /// </summary>
        public static string ID_SEC_NUM_1 {
            get {
                return ResourceManager.GetString("ID_SEC_NUM_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сечения панелей.
        /// </summary>
        public static string ID_SEC_PART {
            get {
                return ResourceManager.GetString("ID_SEC_PART", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Толщ.возм задней стенки.
        /// </summary>
        public static string ID_SEC_WIDTH {
            get {
                return ResourceManager.GetString("ID_SEC_WIDTH", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Толщ.возм задней стенки (1).
        /// </summary>
        public static string ID_SEC_WIDTH_1 {
            get {
                return ResourceManager.GetString("ID_SEC_WIDTH_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сечения.
        /// </summary>
        public static string ID_SECTION {
            get {
                return ResourceManager.GetString("ID_SECTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Добавить сечение.
        /// </summary>
        public static string ID_SECTION_ADD {
            get {
                return ResourceManager.GetString("ID_SECTION_ADD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор сечения.
        /// </summary>
        public static string ID_SECTION_CAP {
            get {
                return ResourceManager.GetString("ID_SECTION_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сечение уже существует.
        /// </summary>
        public static string ID_SECTION_EXIST {
            get {
                return ResourceManager.GetString("ID_SECTION_EXIST", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сечения.
        /// </summary>
        public static string ID_SECTION_LBL {
            get {
                return ResourceManager.GetString("ID_SECTION_LBL", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Нет.
        /// </summary>
        public static string ID_SECTION_NO {
            get {
                return ResourceManager.GetString("ID_SECTION_NO", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Сечение корпуса.
        /// </summary>
        public static string ID_SECTION_WARDROBE {
            get {
                return ResourceManager.GetString("ID_SECTION_WARDROBE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Потолок.
        /// </summary>
        public static string ID_SEIL_FLOOR {
            get {
                return ResourceManager.GetString("ID_SEIL_FLOOR", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выберите объекты.
        /// </summary>
        public static string ID_SEL_2D_OBJ {
            get {
                return ResourceManager.GetString("ID_SEL_2D_OBJ", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор плиты.
        /// </summary>
        public static string ID_SEL_BOARD {
            get {
                return ResourceManager.GetString("ID_SEL_BOARD", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбрать плиту в окне.
        /// </summary>
        public static string ID_SEL_BOARD_BUT {
            get {
                return ResourceManager.GetString("ID_SEL_BOARD_BUT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор плиты.
        /// </summary>
        public static string ID_SEL_BOARDS {
            get {
                return ResourceManager.GetString("ID_SEL_BOARDS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор сердцевины.
        /// </summary>
        public static string ID_SEL_CORE {
            get {
                return ResourceManager.GetString("ID_SEL_CORE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор материала облицовки.
        /// </summary>
        public static string ID_SEL_COVER_MAT {
            get {
                return ResourceManager.GetString("ID_SEL_COVER_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбранная зона.
        /// </summary>
        public static string ID_SEL_CUR_CAP {
            get {
                return ResourceManager.GetString("ID_SEL_CUR_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выделить/Отменить выделение.
        /// </summary>
        public static string ID_SEL_DESEL {
            get {
                return ResourceManager.GetString("ID_SEL_DESEL", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Применить получение внешнего вида к выбранным элементам.
        ///Все части будут получены.
        ///
        ///Удалить выбранный элемент изображения?.
        /// </summary>
        public static string ID_SEL_DRAWER_ALL {
            get {
                return ResourceManager.GetString("ID_SEL_DRAWER_ALL", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор кромки.
        /// </summary>
        public static string ID_SEL_EDGE {
            get {
                return ResourceManager.GetString("ID_SEL_EDGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор кромки.
        /// </summary>
        public static string ID_SEL_EDGE_ARRANGE {
            get {
                return ResourceManager.GetString("ID_SEL_EDGE_ARRANGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор кромки.
        /// </summary>
        public static string ID_SEL_EDGE_CAP {
            get {
                return ResourceManager.GetString("ID_SEL_EDGE_CAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор редактируемого объекта.
        /// </summary>
        public static string ID_SEL_EDIT_OBJ {
            get {
                return ResourceManager.GetString("ID_SEL_EDIT_OBJ", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Ошибка при выборе.
        ///Для выбора объекта в сборке используйте: РАЗМЕЩЕНИЕ - ОБЪЕКТЫ - РЕДАКТИРОВАТЬ.
        /// </summary>
        public static string ID_SEL_ERR {
            get {
                return ResourceManager.GetString("ID_SEL_ERR", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор объекта.
        /// </summary>
        public static string ID_SEL_OBJ {
            get {
                return ResourceManager.GetString("ID_SEL_OBJ", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Указать оси для линии.
        /// </summary>
        public static string ID_SEL_OBJ_LINES {
            get {
                return ResourceManager.GetString("ID_SEL_OBJ_LINES", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск локализованной строки, похожей на Выбор путей обработки.
        /// </summary>
        public static string ID_SEL_PATH_BUT {
            get {
                return ResourceManager.GetString("ID_SEL_PATH_BUT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор профиля.
        /// </summary>
        public static string ID_SEL_PROF_A {
            get {
                return ResourceManager.GetString("ID_SEL_PROF_A", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор профиля.
        /// </summary>
        public static string ID_SEL_PROF_CODE {
            get {
                return ResourceManager.GetString("ID_SEL_PROF_CODE", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор профиля.
        /// </summary>
        public static string ID_SEL_PROF_MAT {
            get {
                return ResourceManager.GetString("ID_SEL_PROF_MAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор профиля.
        /// </summary>
        public static string ID_SEL_PROF_NAME {
            get {
                return ResourceManager.GetString("ID_SEL_PROF_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор профиля.
        /// </summary>
        public static string ID_SEL_PROF_PATH {
            get {
                return ResourceManager.GetString("ID_SEL_PROF_PATH", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбрать профиль в окне.
        /// </summary>
        public static string ID_SEL_PROF_SEC {
            get {
                return ResourceManager.GetString("ID_SEL_PROF_SEC", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор.
        /// </summary>
        public static string ID_SELECT {
            get {
                return ResourceManager.GetString("ID_SELECT", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выбор папки.
        /// </summary>
        public static string ID_SELECT_FOLDER {
            get {
                return ResourceManager.GetString("ID_SELECT_FOLDER", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Укажите объекты.
        /// </summary>
        public static string ID_SELECT_ITEMS {
            get {
                return ResourceManager.GetString("ID_SELECT_ITEMS", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Откроется окно с уже заполненной информацией о созданной фурнитуре. Вы можете её оттуда экспортировать. (скопировать).
        /// </summary>
        public static string ID_SELECT_PROJECT_DATA {
            get {
                return ResourceManager.GetString("ID_SELECT_PROJECT_DATA", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Выберите сечения.
        /// </summary>
        public static string ID_SELECT_SECTION {
            get {
                return ResourceManager.GetString("ID_SELECT_SECTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Выполняет поиск localized string similar to Укааажите объект для редактирования.
        /// </summary>
        public static string ID_SELEDIT_OBJ {
            get {
                return ResourceManager.GetString("ID_SELEDIT_OBJ", resourceCulture);
            }
        }
    }
}
