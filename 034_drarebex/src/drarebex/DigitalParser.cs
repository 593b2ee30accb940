/*
 * Converts text to double or int by trying the Russian culture first and the US culture second, so
 * both comma and dot decimal separators are accepted. The static constructor builds the two shared
 * cultures once. Each parse method then runs the same two-step fallback and differs in what it
 * returns on empty or unparsable input: NaN, an exception, or -1.
 */
using System;
using System.Globalization;

namespace drarebex
{
    /// <summary>
    /// Парсер всех возможных записей
    /// </summary>

    public static class DigitalParser
    {
        static DigitalParser()
        {
            // New CultureInfo instances are writable, which lets the decimal separators below be
            // set explicitly rather than left to the culture's defaults.
            _ruLocale = new CultureInfo("ru-RU");
            _enLocale = new CultureInfo("en-US");
            _ruLocale.NumberFormat.NumberDecimalSeparator = ",";
            _enLocale.NumberFormat.NumberDecimalSeparator = ".";
        }

        static CultureInfo _ruLocale;
        static CultureInfo _enLocale;
        /// <summary>
        /// Разбор числа любой записи или выброс исключения
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static double ParseDouble(string s)
        {
            //пустая строка ==> ошибка записи
            if (s == null || s.Length == 0) return double.NaN;
            //результат разбора попытка на локале RU
            double result = 0;
            //разрешенные элементы записи
            NumberStyles st = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands
                | NumberStyles.AllowExponent;
            // Russian is tried first, so "1,5" becomes 1.5, while "1.5" fails there and is read by
            // the US culture. The second call runs only if the first one failed.
            if (!(double.TryParse(s, st, _ruLocale, out result) ||
                double.TryParse(s, st, _enLocale, out result)))
                throw new FormatException("Некорректная запись числа.");
            return result;
        }

        public static double TryParseDouble(string s)
        {
            //пустая строка ==> ошибка записи
            if (String.IsNullOrEmpty(s)) return double.NaN;
            //результат разбора попытка на локале RU
            double result = 0;
            //разрешенные элементы записи
            NumberStyles st = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands
                | NumberStyles.AllowExponent;
            // The order is the same as in ParseDouble, but failure yields NaN instead of an
            // exception.
            if (!(Double.TryParse(s, st, _ruLocale, out result) ||
                Double.TryParse(s, st, _enLocale, out result)))
                return double.NaN;
            return result;
        }

        public static int ParseInt(string s)
        {
            if (String.IsNullOrEmpty(s)) return -1;
            //результат разбора попытка на локале RU
            double result = 0;
            // NumberStyles.Number allows no exponent, so "1e3" throws here even though ParseDouble
            // accepts it.
            if (!(double.TryParse(s, NumberStyles.Number, _ruLocale, out result) ||
                double.TryParse(s, NumberStyles.Number, _enLocale, out result)))
                throw new FormatException("Некорректная запись числа.");
            // The cast truncates toward zero, so "2,7" gives 2 and "-2,7" gives -2.
            return (int)result;
        }
    }
}
