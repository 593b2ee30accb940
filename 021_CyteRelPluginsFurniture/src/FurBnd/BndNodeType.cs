using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurBnd
{
    /// <summary>
    /// Класс определяет тип фурнитуры
    /// </summary>
    public class BndNodeType
    {
        /// <summary>
        /// Неопределенный тип
        /// </summary>
        public const int BND_UNKNOWN = 0;
        
        /// <summary>
        /// Корневой элемент дерева
        /// </summary>
        public const int BND_ROOT = 1;
        
        /// <summary>
        /// Подкаталог
        /// </summary>
        public const int BND_FOLDER = 2;
        
        /// <summary>
        /// The node types are bit flags, each a distinct power of two, so one value can combine
        /// several of them with OR.
        /// </summary>
        public const int BND_STANDART = 4;
        public const int BND_HOLE = 8;
        
        /// <summary>
        /// Допустимо применять к любой поверхности за исключением торцов
        /// </summary>
        public const int BND_ARBITRARY = 16;
        
        /// <summary>
        /// Работает только для компонентных заготовок (интегрированные в мебельный 3D-объект)
        /// </summary>
        public const int BND_COMPONENTRY = 32;
        /// <summary>
        /// Fitting kinds take bits 64 to 8192, above the structural flags.
        /// </summary>
        public const int BND_FAST_ANG = 64;
        public const int BND_BUCKLE = 128;
        public const int BND_CS_SCREW = 256;
        public const int BND_CYL_SCREW = 512;
        public const int BND_WOOD_SCREW = 1024;
        public const int BND_CORK = 2048;
        public const int BND_SHELF_HOLDER = 4096;
        public const int BND_DOWEL = 8192;
        
        /// <summary>
        /// Аксиссиметричное тело вращения (типа конфермата)
        /// </summary>
        public const int BND_AXISYMMETRIC = 16384;

        /// <summary>
        /// The same types under the names the dialogs use.
        /// </summary>
        public const int NONE = BND_UNKNOWN;
        public const int ROOT = BND_ROOT;
        /// <summary> The fastener dialog's root of one fitting kind: its group node (it edits the kind's first item and rebuilds its own children). </summary>
        public const int TYPE_ROOT = BND_FOLDER;
        public const int FOLDER = BND_FOLDER;
        public const int COMPONENTRY = BND_COMPONENTRY;
        /// <summary> A node that is shown but cannot be inserted (011's componentry dialogs test it; nothing in the bank sets it yet). </summary>
        public const int NOT_AVAILABLE = 32768;
        public const int TYPE_HOLE = BND_HOLE;
        public const int TYPE_FAST_ANG = BND_FAST_ANG;
        public const int TYPE_BUCKLE = BND_BUCKLE;
        public const int TYPE_CS_SCREW = BND_CS_SCREW;
        public const int TYPE_CYL_SCREW = BND_CYL_SCREW;
        public const int TYPE_WOOD_SCREW = BND_WOOD_SCREW;
        public const int TYPE_CORK = BND_CORK;
        public const int TYPE_SHELF_HOLDER = BND_SHELF_HOLDER;
        public const int TYPE_DOWEL = BND_DOWEL;


        /// <summary>
        /// Проверка в случае наложения типов
        /// </summary>
        /// <param name="val">значение</param>
        /// <param name="testType">тип</param>
        /// <returns>принадлежит ли значение типу</returns>
        public static bool containThisType(int val, int testType)
        {
           // Returns true only when every bit of testType is set in val. A testType of 0 always
           // matches, and a combined mask needs all of its bits to be present.
           return (val & testType) == testType;
        }
        /// <summary>
        /// Является ли заданное значение типа значением привязки
        /// </summary>
        /// <param name="type">заданное значение типа</param>
        /// <returns>является ли заданное значение типа значением привязки</returns>
        public static bool isStandartBindingType(int type) {
            // True for any value that has the BND_STANDART bit, whatever other bits are set.
            return containThisType(type, BND_STANDART);
        }
        /// <summary>
        /// Является ли заданное значение типа значением произвольной привязки
        /// </summary>
        /// <param name="type">заданное значение типа</param>
        /// <returns>является ли заданное значение типа значением произвольной привязки</returns>
        public static bool isArbitraryType(int type)
        {
            return containThisType(type, BND_ARBITRARY);
        }
        /// <summary>
        /// Является ли заданное значение типа значением компонентной привязки
        /// </summary>
        /// <param name="type">заданное значение типа</param>
        /// <returns>является ли заданное значение типа значением компонентной привязки</returns>
        public static bool isComponentryType(int type)
        {
            return containThisType(type, BND_COMPONENTRY);
        }
        /// <summary>
        /// Является ли заданное значение типа значением привязки осесимметричного тела
        /// </summary>
        /// <param name="type">заданное значение типа</param>
        /// <returns>является ли заданное значение типа значением привязки осесимметричного тела</returns>
        public static bool isAxisymmetricType(int type)
        {
            return containThisType(type, BND_AXISYMMETRIC);
        }
    }
}
