/*
 * Rounding helpers in which midpoints go away from zero and NaN becomes 0. round converts a value
 * to text digit by digit with a chosen decimal separator and optional trailing-zero suppression.
 * roundStep snaps values to multiples of a step. The named wrappers fix the precision for
 * drafting, construction, geometry and drilling values.
 */
using System;
using System.Globalization;
namespace drarebex.util
{
	
	public static class Round
	{
        public static double roundDouble(double val)
        {
            if (Double.IsNaN(val))
                return 0.0;
            return Math.Round(val, 0, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// precission is the number of decimal places passed to Math.Round.
        /// </summary>
        public static double roundDouble(double val, int precission)
        {
            if (Double.IsNaN(val))
                return 0.0;
            return Math.Round(val, precission, MidpointRounding.AwayFromZero);
        }
		public static void  roundVector(double[] val, int precission)
		{
			for (int i = 0; i < val.Length; i++)
			{
				val[i] = roundDouble(val[i], precission);
			}
		}

        /// <summary>
        /// Adds half a unit of the last kept digit, then truncates. For example, 7.6 at precision 0
        /// becomes 8.1 and prints as "8".
        /// </summary>
        public static string round(double valueRounded, int precission, char delim, bool suppressZero)
        {
            if (Double.IsNaN(valueRounded))
                valueRounded = 0.0;
            double round = 0.5 * Math.Pow(0.1, precission);
            valueRounded = valueRounded >= 0 ? valueRounded + round : valueRounded - round;
            long value = 0;
            try
            {
                // Clamps to the long range before the cast.
                if (valueRounded > 9223372036854775808.0)
                    valueRounded = 9223372036854775808.0;
                if (valueRounded < -9223372036854775808.0)
                    valueRounded = -9223372036854775808.0;
                value = (long)valueRounded;
            }
            catch (Exception e)
            {
                // If the cast throws, values at or above the limit print as the double's own
                // string plus precission zeros. Other values continue with value 0.
                sys.baseDir.traceErrorMessage("round",e);
                if (valueRounded >= 9223372036854775808.0)
                {
                    string result = Convert.ToString(valueRounded);
                    if (precission != 0)
                    {
                        result = result + delim;
                        for (int i = 0; i < precission; i++)
                            result = result + "0";
                    }
                    return result;
                }
            }
            
            double r;
            string res = Convert.ToString(value);
            if (precission != 0)
            {
                string temp = "";
                r = Math.Abs(valueRounded - value);
                for (int i = 0; i < precission; i++)
                {
                    // Each pass extracts one decimal digit by multiplying the fraction by 10 and
                    // truncating. Truncating is correct because the half unit was already added.
                    int j = (int)(r *= 10);
                    temp = temp + j;
                    r -= j;
                }
                // Trailing zeros are dropped. If every digit is zero, neither digits nor separator
                // are printed.
                if (suppressZero)
                {
                    int len = temp.Length;
                    for (int i = temp.Length - 1; i > -1; i--)
                    {
                        if (temp[i] != '0')
                            break;
                        len--;
                    }
                    if (len != 0)
                        res = res + delim + temp.Substring(0, len);
                }
                else
                {
                    res = res + delim + temp;
                }
            }
            // Adds the minus sign that Convert.ToString(0) cannot carry for negative results whose
            // integer part is zero.
            if ((valueRounded < 0) && (value == 0) && Math.Abs(valueRounded) > round)
                res = "-" + res;
            return res;
        }

        public static double roundDoubleDraft(double value)
        {
            return roundDouble(value, dim.DimensionConst.DimensionPrec);
        }

        public static double roundDoubleConstruct(double val)
        {
            return roundDouble(val, 1);
        }

        public static double roundDoubleGeom(double value)
        {
            return roundDouble(value, geom.Tolerances.ToleranceDistanceDigit);
        }

        public static double roundDoubleDrilling(double value)
        {
            return roundStep(value, geom.Tolerances.getDrillingPrecission(), TypeRound.RoundNearest);
        }

        public static string round(double value_Renamed, int precission, char delim)
        {
            return round(value_Renamed, precission, delim, false);
        }

        /// <summary>
        /// Uses the first character of the current culture's decimal separator, or '.' when that
        /// separator is empty.
        /// </summary>
        public static char delimeter()
        {
            char res = '.';
            string decDelim = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!String.IsNullOrEmpty(decDelim))
                res = decDelim[0];
            return res;
        }

        public static string round(double value_Renamed, int precission)
        {
            return round(value_Renamed, precission, delimeter());
        }

        public static string round1(double value_Renamed)
        {
            return round(value_Renamed, 1, delimeter());

        }

        /// <summary>
        /// Snaps to a multiple of round. For step 7 and round 2: RoundMin gives 6, RoundNearest
        /// gives trunc(8 / 2) × 2 = 8, and RoundMax gives 6, raised to 8 because 6 is less than 7.
        /// An exact multiple such as 6 stays 6 in RoundMax. An unknown mode returns step unchanged.
        /// </summary>
        public static double roundStep(double step, double round, TypeRound rt)
        {
            double res;
            if (rt == TypeRound.RoundMin)
                res = step - step % round;
            else if (rt == TypeRound.RoundNearest)
                res = Math.Truncate((step + round / 2) / round) * round;
            else if (rt == TypeRound.RoundMax)
            {
                res = Math.Truncate(step / round) * round;
                res = Math.Abs(res) < Math.Abs(step) ? res + round : res;
            }
            else
                res = step;
            return res;
        }

    }
}
