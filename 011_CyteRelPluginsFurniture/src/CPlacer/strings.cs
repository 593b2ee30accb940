using System.Collections.Generic;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    /*  Класс для хранения констант, определяющих единицы, в которых заполняются поля.
      Константы созданы только для удобства чтения кода */
    public class PlacerMeasureUnitsEnum
    {
        public const int MILLIMETER = 0;
        public const int CENTIMETER = 1;
        public const int METRE = 2;

        /// <summary>
        /// Only 0 to 2 are valid.
        /// </summary>
        public static bool valid(int val)
        {
            return val >= MILLIMETER && val <= METRE;
        }
    }

    /*  Класс для хранения констант, определяющих тип вставки новых объектов
      Константы созданы только для удобства чтения кода */
    public class InsertTypeEnum
    {
        /// <summary>
        /// Undefined lies below ByRoom, so valid rejects it.
        /// </summary>
        public const int Undefined = -1;

        public const int ByRoom = 0;
        public const int ByWalls = 1;
        public const int ByFloor = 2;

        public static bool valid(int val)
        {
            return val >= ByRoom && val <= ByFloor;
        }
    }

    /*  Класс для хранения констант, определяющих уровень вставки новых объектов
      Константы созданы только для удобства чтения кода */
    public class InsertLevelEnum
    {
        /// <summary>
        /// Undefined lies below Floor, so valid rejects it.
        /// </summary>
        public const int Undefined = -1;

        /// <summary>
        /// Valid levels run from Floor (0) through Level1–Level4 up to Ceiling (5).
        /// </summary>
        public const int Floor = 0;
        public const int Level1 = 1;
        public const int Level2 = 2;
        public const int Level3 = 3;
        public const int Level4 = 4;
        public const int Ceiling = 5;

        public static bool valid(int val)
        {
            return val >= Floor && val <= Ceiling;
        }
    }

    /*  Класс для хранения констант, определяющих способ поворота объектов при установке
      Константы созданы только для удобства чтения кода */
    public class RotateIndexEnum
    {
        /// <summary>
        /// Wall order is far, left, near, right, numbered 0 to 3. valid accepts only this range.
        /// </summary>
        public const int FarWall = 0;
        public const int LeftWall = 1;
        public const int NearWall = 2;
        public const int RightWall = 3;

        public static bool valid(int val)
        {
            return val >= FarWall && val <= RightWall;
        }
    }
}
namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// Copy tool built on the move-in-room tool. Its only difference shown here is objCopy being
    /// set to true.
    /// </summary>
    [Plugin("Furniture.bComponentryCopyInRoom")]
    public class bComponentryCopyInRoom : bComponentryMoveInRoom
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            CyteRel.bCAD4.bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP, foStrings.COPY_IN_ROOM_CAP, foStrings.COPY_IN_ROOM_TT,
                foIMG.CopyObj, null);
        }

        internal override bool StartInitFunction()
        {
            _mainForm = null;
            objCopy = true;
            return true;
        }
    }
}
