namespace drarebex {
    /// <summary>
    ///   Класс ресурса со строгим табличным обозначением для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class drarebexStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal drarebexStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("drarebex.drarebexStrings", typeof(drarebexStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим табличным обозначением.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка ввода числа! Введите число больше, чем {0}.
        /// </summary>
        public static string Err_Digit_Input {
            get {
                return ResourceManager.GetString("Err_Digit_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка: Контур вырожден или пересекается с другими контурамu.
        /// </summary>
        public static string Err_Intersection {
            get {
                return ResourceManager.GetString("Err_Intersection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка: Недостаточно контуров!.
        /// </summary>
        public static string Err_NotEnoughContours {
            get {
                return ResourceManager.GetString("Err_NotEnoughContours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Произошли ошибки при преобразовании данных объекта..
        /// </summary>
        public static string ERR_OBJECT_DATA {
            get {
                return ResourceManager.GetString("ERR_OBJECT_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при разделении плоскости проекцией контура..
        /// </summary>
        public static string Err_Split_Surface {
            get {
                return ResourceManager.GetString("Err_Split_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание объектов завершилась неудачно.
        /// </summary>
        public static string ErrCreateObjectsFailed {
            get {
                return ResourceManager.GetString("ErrCreateObjectsFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка программы. Функция не определена..
        /// </summary>
        public static string ErrNotDefined {
            get {
                return ResourceManager.GetString("ErrNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не получилось выделить ни одного объекта. До свиданья!.
        /// </summary>
        public static string ErrObjSelectionEmpty {
            get {
                return ResourceManager.GetString("ErrObjSelectionEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Массив объектов Null или пустой.
        /// </summary>
        public static string ExpObjsArrayNullOrEmpty {
            get {
                return ResourceManager.GetString("ExpObjsArrayNullOrEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Входной параметр pointBase = Null или имеет неверный тип (координаты не заполнены или координаты не отвечают системе координат)..
        /// </summary>
        public static string ExpPointBaseNullOrIvalidType {
            get {
                return ResourceManager.GetString("ExpPointBaseNullOrIvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Произошла ошибка..
        /// </summary>
        public static string Hdr_Error {
            get {
                return ResourceManager.GetString("Hdr_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставка объектов.
        /// </summary>
        public static string HdrInsertObjects {
            get {
                return ResourceManager.GetString("HdrInsertObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доразъемка контуров.
        /// </summary>
        public static string HdrOTC {
            get {
                return ResourceManager.GetString("HdrOTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Для работы команды должно быть выделено два контура.
        /// </summary>
        public static string IDS_ERR_CONTOUR {
            get {
                return ResourceManager.GetString("IDS_ERR_CONTOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Модуль для работы с ContoursLib 3.950.
        /// </summary>
        public static string IDS_WELCOME {
            get {
                return ResourceManager.GetString("IDS_WELCOME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбранный объект не является контуром или у него неверный тип.
        /// </summary>
        public static string MSG_CNTR_ADD_ERR_BAD_OBJ {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_ERR_BAD_OBJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление прервано! Вы попытались добавить последний контур (контур превышает заявленное количество).
        /// </summary>
        public static string MSG_CNTR_ADD_ERR_COMPLETE {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_ERR_COMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пересечение. Следует проверить - там одна точка пересечения!.
        /// </summary>
        public static string MSG_CNTR_ADD_ERR_CROSS {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_ERR_CROSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пересечение. Не найден контур для данной ступени!.
        /// </summary>
        public static string MSG_CNTR_ADD_ERR_NO_CONT {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_ERR_NO_CONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект не лежит в плоскости!.
        /// </summary>
        public static string MSG_CNTR_ADD_ERR_NOT_IN_PLANE {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_ERR_NOT_IN_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление прервано! Нельзя дважды добавить идентичный контур на ступени.
        /// </summary>
        public static string MSG_CNTR_ADD_ERR_TWO_EQ {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_ERR_TWO_EQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект контура успешно загружен.
        /// </summary>
        public static string MSG_CNTR_ADD_OK {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление объекта завершено! Построение контура закончено!.
        /// </summary>
        public static string MSG_CNTR_ADD_OK_END {
            get {
                return ResourceManager.GetString("MSG_CNTR_ADD_OK_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Контур уже является построенным! Следует открыть контур!.
        /// </summary>
        public static string MSG_CNTR_ERR_CLOSED {
            get {
                return ResourceManager.GetString("MSG_CNTR_ERR_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление прервано! Вы попытались добавить в контур две вершины в незамкнутой области.
        /// </summary>
        public static string MSG_CNTR_ERR_MORE_OUTSIDE {
            get {
                return ResourceManager.GetString("MSG_CNTR_ERR_MORE_OUTSIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление прервано! Вы попытались добавить две вершины в одном наборе.
        /// </summary>
        public static string MSG_CNTR_ERR_MORE_TWO {
            get {
                return ResourceManager.GetString("MSG_CNTR_ERR_MORE_TWO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Контур не построен! Следует построить контур!.
        /// </summary>
        public static string MSG_CNTR_ERR_NO_CLOSED {
            get {
                return ResourceManager.GetString("MSG_CNTR_ERR_NO_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление объекта завершено! Надо было сначала указать объект!.
        /// </summary>
        public static string MSG_CNTR_ERR_NO_OBJECT {
            get {
                return ResourceManager.GetString("MSG_CNTR_ERR_NO_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление объекта прервано! Указатель на объект пустой!.
        /// </summary>
        public static string MSG_CNTR_ERR_NULL_OBJECT {
            get {
                return ResourceManager.GetString("MSG_CNTR_ERR_NULL_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект не лежит в плоскости!.
        /// </summary>
        public static string MSG_CNTR_ERR_PATH_INTER {
            get {
                return ResourceManager.GetString("MSG_CNTR_ERR_PATH_INTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка! Контур не является плоским.
        /// </summary>
        public static string MsgAddProblem {
            get {
                return ResourceManager.GetString("MsgAddProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите первую точку.
        /// </summary>
        public static string MsgGetFirstPoint {
            get {
                return ResourceManager.GetString("MsgGetFirstPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите следующую точку.
        /// </summary>
        public static string MsgGetNextPoint {
            get {
                return ResourceManager.GetString("MsgGetNextPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите точку.
        /// </summary>
        public static string MsgGetPoint {
            get {
                return ResourceManager.GetString("MsgGetPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите контур или плоскость на которые проецируются объекты;
        ///Для подтверждения команды нажмите ВВОД.
        /// </summary>
        public static string MsgGetPointInsert {
            get {
                return ResourceManager.GetString("MsgGetPointInsert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите вторую точку.
        /// </summary>
        public static string MsgGetSecondPoint {
            get {
                return ResourceManager.GetString("MsgGetSecondPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Блокировка Базы Данных для записи.
        /// </summary>
        public static string MsgLockDB_Write {
            get {
                return ResourceManager.GetString("MsgLockDB_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция не определена..
        /// </summary>
        public static string MsgNotDefined {
            get {
                return ResourceManager.GetString("MsgNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите точку в трехмерном пространстве:.
        /// </summary>
        public static string MsgPoint3D {
            get {
                return ResourceManager.GetString("MsgPoint3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите объекты (или рамку с двух углов) или нажмите Enter чтобы выбрать все объекты..
        /// </summary>
        public static string MsgSelectObjects {
            get {
                return ResourceManager.GetString("MsgSelectObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите объект.
        /// </summary>
        public static string MsgSelectObjectSingle {
            get {
                return ResourceManager.GetString("MsgSelectObjectSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите вторую точку.
        /// </summary>
        public static string MsgSelectRectangleSecondPoint {
            get {
                return ResourceManager.GetString("MsgSelectRectangleSecondPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка! Отсутствует текущее положение плоскости.
        /// </summary>
        public static string MsgАddProblemNotDefined {
            get {
                return ResourceManager.GetString("MsgАddProblemNotDefined", resourceCulture);
            }
        }
    }
}
