/*
 * Maps integer measure-unit codes 1 to 51 to display texts and splits compound codes into two
 * simple units. The codes are plain int constants, and valid, FirstUnitIndex and LastUnitIndex
 * bound them to 1..51. getMeasureUnitsText fills a shared 51-slot text array from foMetrStrings on
 * its first call and then answers from slot code - 1. getMainMeasure and getSubsidiaryMeasure call
 * it when that array is still null, then return the text of a simple unit from slots 0 to 6 or
 * slot 38. All members are static and no instance can be created.
 */
using CyteRel.Plugins.Furniture;

namespace fo.material
{
    /// <summary>
    /// MeasureUnits class
    /// </summary>
    public class MeasureUnits
    {
        #region Constants
        /// <summary>
        /// Highest code and length of the text array. Codes run without gaps from RUNNING_METER (1)
        /// to this value, so a code's slot is always code minus 1. By constant name, codes 1..7 are
        /// simple units, 8..13 and 45 are per-minute units, 14..38 are five blocks of five ratios,
        /// 39..44 are litre and its ratios, and 46..51 are perimeter-meter ratios. The arithmetic
        /// in getMainMeasure and getSubsidiaryMeasure depends on this layout.
        /// </summary>
        private const int ITEMS_COUNT = 51;
        /// <summary>
        /// m
        /// </summary>
        public const int RUNNING_METER = 1;
        /// <summary>
        /// m2
        /// </summary>
        public const int SQUARE_METER = 2;
        /// <summary>
        /// m3
        /// </summary>
        public const int CUBICAL_METER = 3;
        /// <summary>
        /// шт.
        /// </summary>
        public const int PIECE = 4;
        /// <summary>
        /// г
        /// </summary>
        public const int GRAMME = 5;
        /// <summary>
        /// кг
        /// </summary>
        public const int KILOGRAM = 6;
        /// <summary>
        /// мин
        /// </summary>
        public const int MINUTE = 7;
        /// <summary>
        /// м мин
        /// </summary>
        public const int RUNNING_METER_PER_MINUTE = 8;
        /// <summary>
        /// м2мин
        /// </summary>
        public const int SQUARE_METER_PER_MINUTE = 9;
        /// <summary>
        /// м3 мин
        /// </summary>
        public const int CUBICAL_METER_PER_MINUTE = 10;
        /// <summary>
        /// шт. мин
        /// </summary>
        public const int PIECE_PER_MINUTE = 11;
        /// <summary>
        /// г мин
        /// </summary>
        public const int GRAMME_PER_MINUTE = 12;
        /// <summary>
        /// кг мин
        /// </summary>
        public const int KILOGRAM_PER_MINUTE = 13;
        /// <summary>
        /// м/м
        /// </summary>
        public const int RUNNING_METER_PER_RUNNING_METER = 14;
        /// <summary>
        /// м/м2
        /// </summary>
        public const int RUNNING_METER_PER_SQUARE_METER = 15;
        /// <summary>
        /// м/м3
        /// </summary>
        public const int RUNNING_METER_PER_CUBICAL_METER = 16;
        /// <summary>
        /// м/шт.
        /// </summary>
        public const int RUNNING_METER_PER_PIECE = 17;
        /// <summary>
        /// м/кг
        /// </summary>
        public const int RUNNING_METER_PER_KILOGRAM = 18;
        /// <summary>
        /// м2/м
        /// </summary>
        public const int SQUARE_METER_PER_RUNNING_METER = 19;
        /// <summary>
        /// м2/м2
        /// </summary>
        public const int SQUARE_METER_PER_SQUARE_METER = 20;
        /// <summary>
        /// м2/м3
        /// </summary>
        public const int SQUARE_METER_PER_CUBICAL_METER = 21;
        /// <summary>
        /// м2/шт.
        /// </summary>
        public const int SQUARE_METER_PER_PIECE = 22;
        /// <summary>
        /// м2/кг
        /// </summary>
        public const int SQUARE_METER_PER_KILOGRAM = 23;
        /// <summary>
        /// м3/м
        /// </summary>
        public const int CUBICAL_METER_PER_RUNNING_METER = 24;
        /// <summary>
        /// м3/м2
        /// </summary>
        public const int CUBICAL_METER_PER_SQUARE_METER = 25;
        /// <summary>
        /// м3/м3
        /// </summary>
        public const int CUBICAL_METER_PER_CUBICAL_METER = 26;
        /// <summary>
        /// м3/шт.
        /// </summary>
        public const int CUBICAL_METER_PER_PIECE = 27;
        /// <summary>
        /// м3/кг
        /// </summary>
        public const int CUBICAL_METER_PER_KILOGRAM = 28;
        /// <summary>
        /// шт./м.
        /// </summary>
        public const int PIECE_PER_RUNNING_METER = 29;
        /// <summary>
        /// шт./м2
        /// </summary>
        public const int PIECE_PER_SQUARE_METER = 30;
        /// <summary>
        /// шт./м3
        /// </summary>
        public const int PIECE_PER_CUBICAL_METER = 31;
        /// <summary>
        /// шт./шт.
        /// </summary>
        public const int PIECE_PER_PIECE = 32;
        /// <summary>
        /// шт./кг
        /// </summary>
        public const int PIECE_PER_KILOGRAM = 33;
        /// <summary>
        /// кг/м
        /// </summary>
        public const int KILOGRAM_PER_RUNNING_METER = 34;
        /// <summary>
        /// кг/м2
        /// </summary>
        public const int KILOGRAM_PER_SQUARE_METER = 35;
        /// <summary>
        /// кг/м3
        /// </summary>
        public const int KILOGRAM_PER_CUBICAL_METER = 36;
        /// <summary>
        /// кг/шт.
        /// </summary>
        public const int KILOGRAM_PER_PIECE = 37;
        /// <summary>
        /// кг/кг
        /// </summary>
        public const int KILOGRAM_PER_KILOGRAM = 38;
        /// <summary>
        /// л
        /// </summary>
        public const int LITRE = 39;
        /// <summary>
        /// л/м
        /// </summary>
        public const int LITRE_PER_RUNNING_METER = 40;
        /// <summary>
        /// л/м2
        /// </summary>
        public const int LITRE_PER_SQUARE_METER = 41;
        /// <summary>
        /// л/м3
        /// </summary>
        public const int LITRE_PER_CUBICAL_METER = 42;
        /// <summary>
        /// л/шт.
        /// </summary>
        public const int LITRE_PER_PIECE = 43;
        /// <summary>
        /// л/кг
        /// </summary>
        public const int LITRE_PER_KILOGRAM = 44;
        /// <summary>
        /// м.п. мин
        /// </summary>
        public const int PERIMETER_METER_PER_MINUTE = 45;
        /// <summary>
        /// м.п./м
        /// </summary>
        public const int PERIMETER_METER_PER_RUNNING_METER = 46;
        /// <summary>
        /// м.п./м2
        /// </summary>
        public const int PERIMETER_METER_PER_SQUARE_METER = 47;
        /// <summary>
        /// м.п./м3
        /// </summary>
        public const int PERIMETER_METER_PER_CUBICAL_METER = 48;
        /// <summary>
        /// м.п./шт.
        /// </summary>
        public const int PERIMETER_METER_PER_PIECE = 49;
        /// <summary>
        /// м.п./л
        /// </summary>
        public const int PERIMETER_METER_PER_LITRE = 50;
        /// <summary>
        /// м.п./кг
        /// </summary>
        public const int PERIMETER_METER_PER_KILOGRAM = 51;
        #endregion

        /// <summary>
        /// Texts indexed by code minus 1. The field is null until the first getMeasureUnitsText
        /// call fills all 51 slots, and every later lookup then shares it.
        /// </summary>
        private static string[] m_measureUnitsText;

        /// <summary>
        /// Private, so no instances are made.
        /// </summary>
        private MeasureUnits()
        {
        }
        /// <summary>
        /// Range check used by every lookup below, which returns null for a code it rejects.
        /// </summary>
        public static bool valid(int index)
        {
            // Accepts 1 through 51 inclusive, and rejects 0, negatives and 52 or more.
            return index >= RUNNING_METER && index <= ITEMS_COUNT;
        }
        /// <summary>
        /// First valid code (1). Together with LastUnitIndex it bounds a loop over all units, with
        /// both ends inclusive.
        /// </summary>
        public static int FirstUnitIndex
        {
            get
            {
                return RUNNING_METER;
            }
        }
        /// <summary>
        /// Last valid code, equal to ITEMS_COUNT, so iterate with &lt;= rather than &lt;.
        /// </summary>
        public static int LastUnitIndex
        {
            get
            {
                return ITEMS_COUNT;
            }
        }
        /// <summary>
        /// Returns the display text of a code, or null for a code outside 1..51.
        /// </summary>
        public static string getMeasureUnitsText(int unit)
        {
            if (!valid(unit))
                return null;
            // The array is filled only once. Each slot is keyed as constant minus 1, so its order
            // matches the codes: LITRE (39) goes to slot 38.
            if (m_measureUnitsText == null)
            {
                m_measureUnitsText = new string[ITEMS_COUNT];
                m_measureUnitsText[RUNNING_METER - 1] = foMetrStrings.ID_RUNNING_METER;
                m_measureUnitsText[SQUARE_METER - 1] = foMetrStrings.ID_SQUARE_METER;
                m_measureUnitsText[CUBICAL_METER - 1] = foMetrStrings.ID_CUBICAL_METER;
                m_measureUnitsText[PIECE - 1] = foMetrStrings.ID_PIECE;
                m_measureUnitsText[GRAMME - 1] = foMetrStrings.ID_GRAMME;
                m_measureUnitsText[KILOGRAM - 1] = foMetrStrings.ID_KILOGRAM;
                m_measureUnitsText[MINUTE - 1] = foMetrStrings.ID_MINUTE;
                m_measureUnitsText[RUNNING_METER_PER_MINUTE - 1] = foMetrStrings.ID_RUNNING_METER_PER_MINUTE;
                m_measureUnitsText[SQUARE_METER_PER_MINUTE - 1] = foMetrStrings.ID_SQUARE_METER_PER_MINUTE;
                m_measureUnitsText[CUBICAL_METER_PER_MINUTE - 1] = foMetrStrings.ID_CUBICAL_METER_PER_MINUTE;
                m_measureUnitsText[PIECE_PER_MINUTE - 1] = foMetrStrings.ID_PIECE_PER_MINUTE;
                m_measureUnitsText[GRAMME_PER_MINUTE - 1] = foMetrStrings.ID_GRAMME_PER_MINUTE;
                m_measureUnitsText[KILOGRAM_PER_MINUTE - 1] = foMetrStrings.ID_KILOGRAM_PER_MINUTE;
                m_measureUnitsText[RUNNING_METER_PER_RUNNING_METER - 1] = foMetrStrings.ID_RUNNING_METER_PER_RUNNING_METER;
                m_measureUnitsText[RUNNING_METER_PER_SQUARE_METER - 1] = foMetrStrings.ID_RUNNING_METER_PER_SQUARE_METER;
                m_measureUnitsText[RUNNING_METER_PER_CUBICAL_METER - 1] = foMetrStrings.ID_RUNNING_METER_PER_CUBICAL_METER;
                m_measureUnitsText[RUNNING_METER_PER_PIECE - 1] = foMetrStrings.ID_RUNNING_METER_PER_PIECE;
                m_measureUnitsText[RUNNING_METER_PER_KILOGRAM - 1] = foMetrStrings.ID_RUNNING_METER_PER_KILOGRAM;
                m_measureUnitsText[SQUARE_METER_PER_RUNNING_METER - 1] = foMetrStrings.ID_SQUARE_METER_PER_RUNNING_METER;
                m_measureUnitsText[SQUARE_METER_PER_SQUARE_METER - 1] = foMetrStrings.ID_SQUARE_METER_PER_SQUARE_METER;
                m_measureUnitsText[SQUARE_METER_PER_CUBICAL_METER - 1] = foMetrStrings.ID_SQUARE_METER_PER_CUBICAL_METER;
                m_measureUnitsText[SQUARE_METER_PER_PIECE - 1] = foMetrStrings.ID_SQUARE_METER_PER_PIECE;
                m_measureUnitsText[SQUARE_METER_PER_KILOGRAM - 1] = foMetrStrings.ID_SQUARE_METER_PER_KILOGRAM;
                m_measureUnitsText[CUBICAL_METER_PER_RUNNING_METER - 1] = foMetrStrings.ID_CUBICAL_METER_PER_RUNNING_METER;
                m_measureUnitsText[CUBICAL_METER_PER_SQUARE_METER - 1] = foMetrStrings.ID_CUBICAL_METER_PER_SQUARE_METER;
                m_measureUnitsText[CUBICAL_METER_PER_CUBICAL_METER - 1] = foMetrStrings.ID_CUBICAL_METER_PER_CUBICAL_METER;
                m_measureUnitsText[CUBICAL_METER_PER_PIECE - 1] = foMetrStrings.ID_CUBICAL_METER_PER_PIECE;
                m_measureUnitsText[CUBICAL_METER_PER_KILOGRAM - 1] = foMetrStrings.ID_CUBICAL_METER_PER_KILOGRAM;
                m_measureUnitsText[PIECE_PER_RUNNING_METER - 1] = foMetrStrings.ID_PIECE_PER_RUNNING_METER;
                m_measureUnitsText[PIECE_PER_SQUARE_METER - 1] = foMetrStrings.ID_PIECE_PER_SQUARE_METER;
                m_measureUnitsText[PIECE_PER_CUBICAL_METER - 1] = foMetrStrings.ID_PIECE_PER_CUBICAL_METER;
                m_measureUnitsText[PIECE_PER_PIECE - 1] = foMetrStrings.ID_PIECE_PER_PIECE;
                m_measureUnitsText[PIECE_PER_KILOGRAM - 1] = foMetrStrings.ID_PIECE_PER_KILOGRAM;
                m_measureUnitsText[KILOGRAM_PER_RUNNING_METER - 1] = foMetrStrings.ID_KILOGRAM_PER_RUNNING_METER;
                m_measureUnitsText[KILOGRAM_PER_SQUARE_METER - 1] = foMetrStrings.ID_KILOGRAM_PER_SQUARE_METER;
                m_measureUnitsText[KILOGRAM_PER_CUBICAL_METER - 1] = foMetrStrings.ID_KILOGRAM_PER_CUBICAL_METER;
                m_measureUnitsText[KILOGRAM_PER_PIECE - 1] = foMetrStrings.ID_KILOGRAM_PER_PIECE;
                m_measureUnitsText[KILOGRAM_PER_KILOGRAM - 1] = foMetrStrings.ID_KILOGRAM_PER_KILOGRAM;
                m_measureUnitsText[LITRE - 1] = foMetrStrings.ID_LITRE;
                m_measureUnitsText[LITRE_PER_RUNNING_METER - 1] = foMetrStrings.ID_LITRE_PER_RUNNING_METER;
                m_measureUnitsText[LITRE_PER_SQUARE_METER - 1] = foMetrStrings.ID_LITRE_PER_SQUARE_METER;
                m_measureUnitsText[LITRE_PER_CUBICAL_METER - 1] = foMetrStrings.ID_LITRE_PER_CUBICAL_METER;
                m_measureUnitsText[LITRE_PER_PIECE - 1] = foMetrStrings.ID_LITRE_PER_PIECE;
                m_measureUnitsText[LITRE_PER_KILOGRAM - 1] = foMetrStrings.ID_LITRE_PER_KILOGRAM;
                m_measureUnitsText[PERIMETER_METER_PER_MINUTE - 1] = foMetrStrings.ID_PERIMETER_METER_PER_MINUTE;
                m_measureUnitsText[PERIMETER_METER_PER_RUNNING_METER - 1] = foMetrStrings.ID_PERIMETER_METER_PER_RUNNING_METER;
                m_measureUnitsText[PERIMETER_METER_PER_SQUARE_METER - 1] = foMetrStrings.ID_PERIMETER_METER_PER_SQUARE_METER;
                m_measureUnitsText[PERIMETER_METER_PER_CUBICAL_METER - 1] = foMetrStrings.ID_PERIMETER_METER_PER_CUBICAL_METER;
                m_measureUnitsText[PERIMETER_METER_PER_PIECE - 1] = foMetrStrings.ID_PERIMETER_METER_PER_PIECE;
                m_measureUnitsText[PERIMETER_METER_PER_LITRE - 1] = foMetrStrings.ID_PERIMETER_METER_PER_LITRE;
                m_measureUnitsText[PERIMETER_METER_PER_KILOGRAM - 1] = foMetrStrings.ID_PERIMETER_METER_PER_KILOGRAM;
            }
            // Code 1 reads slot 0 and code 51 reads slot 50.
            return m_measureUnitsText[unit - 1];
        }

        /// <summary>
        /// Returns the text of the simple unit this code counts as its main measure, or null for a
        /// code outside 1..51. For the 14..38 blocks that is the unit before the slash in the
        /// constant name, and for per-minute codes it is minute.
        /// </summary>
        public static string getMainMeasure(int unit)
        {
            if (!valid(unit))
                return null;
            // Called only to fill the shared array, and its return value is discarded. Without it,
            // the slot reads below would index a null array.
            if (m_measureUnitsText == null)
                MeasureUnits.getMeasureUnitsText(unit);
            // Codes 1..7 are simple units and are their own main measure.
            if (unit > 0 && unit < RUNNING_METER_PER_MINUTE)
                return m_measureUnitsText[unit - 1];
            // Codes 8..13 and 45 are per-minute units, and slot 6 holds the MINUTE text (7 - 1).
            if (unit <= KILOGRAM_PER_MINUTE || unit == PERIMETER_METER_PER_MINUTE)
                return m_measureUnitsText[6];
            // Codes 14..38 form five blocks of five, and the block number picks the first unit.
            if (unit < LITRE)
            {
                // Integer division gives the block: 14..18 give 0, 19..23 give 1, 24..28 give 2,
                // 29..33 give 3 and 34..38 give 4. For code 26, (26 - 14) / 5 = 2, which is the
                // cubic-meter slot.
                int x = (unit - RUNNING_METER_PER_RUNNING_METER) / 5;
                // Block 4 is the kilogram block, but slot 4 holds GRAMME, so it moves to slot 5
                // (KILOGRAM - 1). For code 36, (36 - 14) / 5 = 4, which becomes 5.
                if (x >= 4)
                    x++;
                return m_measureUnitsText[x];
            }
            // Codes 46..51 return the unit after the slash in their constant names. Running meter,
            // square meter, cubic meter and piece sit in slots 0..3.
            if (unit == PERIMETER_METER_PER_RUNNING_METER)
                return m_measureUnitsText[0];
            if (unit == PERIMETER_METER_PER_SQUARE_METER)
                return m_measureUnitsText[1];
            if (unit == PERIMETER_METER_PER_CUBICAL_METER)
                return m_measureUnitsText[2];
            if (unit == PERIMETER_METER_PER_PIECE)
                return m_measureUnitsText[3];
            // KILOGRAM_PER_KILOGRAM (38) serves here as a slot index, and slot 38 holds the LITRE
            // text.
            if (unit == PERIMETER_METER_PER_LITRE)
                return m_measureUnitsText[KILOGRAM_PER_KILOGRAM];
            // Slot 5 holds the KILOGRAM text.
            if (unit == PERIMETER_METER_PER_KILOGRAM)
                return m_measureUnitsText[5];
            // Only codes 39..44 reach this line, so litre and every litre ratio get litre as main
            // measure.
            return m_measureUnitsText[KILOGRAM_PER_KILOGRAM];
        }

        /// <summary>
        /// Returns the text of the second unit of a compound code, or null for a code outside
        /// 1..51. For the 14..38 blocks that is the unit after the slash, and simple codes return
        /// their own text.
        /// </summary>
        public static string getSubsidiaryMeasure(int unit)
        {
            if (!valid(unit))
                return null;
            // Fills the shared array if needed, as in getMainMeasure.
            if (m_measureUnitsText == null)
                MeasureUnits.getMeasureUnitsText(unit);
            // Codes 1..7 are their own subsidiary measure.
            if (unit > 0 && unit < RUNNING_METER_PER_MINUTE)
                return m_measureUnitsText[unit - 1];
            // Codes 8..12 step back by 8 to slots 0..4. Code 9 (SQUARE_METER_PER_MINUTE) gives
            // slot 1, square meter, and code 12 gives slot 4, gramme.
            if (unit < KILOGRAM_PER_MINUTE)
                return m_measureUnitsText[unit - 8];
            // Code 13 returns slot 5, the kilogram text, which is also the slot that 13 - 8 gives.
            if (unit == KILOGRAM_PER_MINUTE)
                return m_measureUnitsText[KILOGRAM - 1];
            // Codes 14..38: the position inside a block of five picks the second unit.
            if (unit < LITRE)
            {
                // The remainder gives the position: 0 is running meter, 1 square meter, 2 cubic
                // meter, 3 piece and 4 kilogram. For code 22, (22 - 14) % 5 = 3, which is piece.
                int x = (unit - RUNNING_METER_PER_RUNNING_METER) % 5;
                // Position 4 is moved past the GRAMME slot to slot 5. For code 38, 24 % 5 = 4,
                // which becomes 5.
                if (x >= 4)
                    x++;
                return m_measureUnitsText[x];
            }
            // LITRE alone is a simple unit, and slot 38 holds its text.
            if (unit == LITRE)
                return m_measureUnitsText[KILOGRAM_PER_KILOGRAM];
            // For PERIMETER_METER_PER_MINUTE this returns the running-meter text, while
            // getMainMeasure returns minute for the same code.
            if (unit == PERIMETER_METER_PER_MINUTE)
                return m_measureUnitsText[RUNNING_METER - 1];
            // For codes 40..44 this offset gives 0..4, like a block position. Code 42 gives 2,
            // cubic meter.
            int i = unit - LITRE_PER_RUNNING_METER;
            // Codes 46..49 map to indexes 0..3, code 50 to LITRE, and code 51 to kilogram.
            if (unit == PERIMETER_METER_PER_LITRE)
                return m_measureUnitsText[LITRE - 1];
            // For 46..51 the offset is counted from 46 instead. Code 51 is set to 4 so that the
            // step below moves it to slot 5, kilogram.
            if (unit > PERIMETER_METER_PER_MINUTE)
                i = unit == PERIMETER_METER_PER_KILOGRAM ? 4 : unit - PERIMETER_METER_PER_RUNNING_METER;
            // Position 4 skips the gramme slot, as in the blocks above. Code 44 gives 4, which
            // becomes 5, kilogram.
            if (i >= 4)
                i++;
            // The slot here is always one of 0..3 or 5.
            return m_measureUnitsText[i];

        }
    }
}
