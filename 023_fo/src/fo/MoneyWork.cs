/*
 * Spells a money amount in Russian words with kopecks, as in the class summary. The integer part
 * is split into three-digit groups, from rubles up to the highest NUM_ORDER entry.
 * getThousandString writes each group, with the plural form from getDigitsOrderString and the
 * gender from NUM_GENDER. The word tables are static and shared, and the set methods overwrite
 * them in place for all later calls.
 */
using System;

namespace fo
{
	/// <summary>
	/// Формат суммы прописью
	///  29 008 001,02
	/// двадцать девять миллионов восемь тысяч один рубль две копейки
	/// </summary>
	public class MoneyWork
	{	
		private const int DIVISOR_THOUSAND = 1000;
		private const int DIVISOR_HUNDRED = 100;
		private const int DIVISOR_TEN = 10;

		/// <summary>
		/// Пол числа. 
		/// Значения согласуются с соответствующими элементами массива NUM_ORDER
		///</summary>
		private static bool[]	NUM_GENDER = new bool[] {true, false, true, true, true};

		/// <summary>
		/// [1ToN][0]=1,21,31..
		/// [1ToN][1]=2,3,4,22,33..
		/// [1ToN][2]=11-19,5-0,20,25-30..</summary>
		private static string HUNDREDTH_SHORT = "коп.";
		private static string[][] NUM_ORDER = new string[][] { 
			new string[] { "рубль ", "рубля ", "рублей "},
			new string[] { "тысяча ", "тысячи ", "тысяч "},
			new string[] { "миллион ", "миллиона ", "миллионов "},
			new string[] { "миллиард ", "миллиарда ", "миллиардов " },
			new string[] { "трилион ", "трилиона ", "трилионов " }
		};
		
		/// <summary>
		/// Set by each getThousandString call to the table for the current gender.
		/// </summary>
		private static string[] DIGITS;
		private static string[] DIGITS_FEMININE = new string[] { "ноль ", "одна ", "две ", "три ", "четыре ", "пять ", "шесть ", "семь ", "восемь ", "девять ", "десять ", "одиннадцать ", "двенадцать ", "тринадцать ", "четырнадцать ", "пятнадцать ", "шестнадцать ", "семнадцать ", "восемнадцать ", "девятнадцать " };
		private static string[] DIGITS_MASCULINE = new string[] { "ноль ", "один ", "два ", "три ", "четыре ", "пять ", "шесть ", "семь ", "восемь ", "девять ", "десять ", "одиннадцать ", "двенадцать ", "тринадцать ", "четырнадцать ", "пятнадцать ", "шестнадцать ", "семнадцать ", "восемнадцать ", "девятнадцать " };
		private static string[] TENS = new string[] { 
			"десять ", "двадцать ", "тридцать ", "сорок ",	"пятьдесят ", "шестьдесят ",	"семьдесят ", "восемьдесят ", "девяносто "	};
		private static string[] HUNDREDS = new string[] { 
			"сто ", "двести ", "триста ", "четыреста ", "пятьсот ", "шестьсот ", "семьсот ", "восемьсот ", "девятьсот "	};
		
		private static string getDigitsOrderString(int idx, string[] order)
		{	
			// idx is the last part of a group below 20: 1 takes the singular, 2 to 4 the second
			// form, and 0, 5 to 19 the third, so 21 gives "рубль" and 12 gives "рублей".
			if (idx == 1)
				return order[0];
			else if (idx>1 && idx<5)
				return order[1];
			else //0.>=5
				return order[2];
		}
		
		// значения 0-999
		private static string getThousandString(int val, string[] order, bool masculine)
		{
			DIGITS = masculine ? DIGITS_MASCULINE : DIGITS_FEMININE;

			string ret = "";
			
			// Groups ending in a round ten or hundred, such as 20 or 500, keep this third form.
			string ord = order[2];

			if (val >= DIVISOR_HUNDRED)
			{
				ret += HUNDREDS[val/DIVISOR_HUNDRED-1];
				val %= DIVISOR_HUNDRED;
			}

			// Values 10 to 19 stay below 20 and come whole from DIGITS.
			if (val >= 20)
			{
				ret += TENS[val/DIVISOR_TEN-1];
				val %= DIVISOR_TEN;
			}
			
			if (val > 0) //below 20
			{
				int idx = val;
				ret += DIGITS[idx];
				ord = getDigitsOrderString(idx, order);
			}
			
			return ret + ord;
		}
		
		private static string getHundredthString(int hundredth)
		{
			hundredth %= DIVISOR_HUNDRED;
			// For 2 this builds "0" + "2" + ' ' + suffix, i.e. "02 коп."; the modulo keeps only
			// two digits.
			return hundredth/10 + "" + hundredth%10 + ' ' + HUNDREDTH_SHORT; 
		}

		public static string getPriceString(int integral, int hundredth)
		{
			string ret = "";

			int val = integral;
			// Groups are prepended, so higher orders end up on the left; for 29 008 001 the groups
			// 1, 8 and 29 are written in that order.
			for (int id = 0; id < NUM_ORDER.Length; id++)
			{
				int thousand = val % DIVISOR_THOUSAND;
				if (thousand > 0)
				{												
					ret = getThousandString(thousand, NUM_ORDER[id], NUM_GENDER[id]) + ret;
				}
				else
				{
					// A zero ruble group still needs the ruble word: 1000 gives "рублей " and then
					// "одна тысяча " is prepended, while 0 gives "ноль рублей ".
					if (id == 0)
					{
						if (val==0)
							ret = (NUM_GENDER[id] ? DIGITS_MASCULINE[0] : DIGITS_FEMININE[0]);
						ret += NUM_ORDER[id][2];
					}
				}

				val /= DIVISOR_THOUSAND;
				if (val == 0)
					break;
			}
			ret += getHundredthString(hundredth);
			char[] ch = ret.ToCharArray();
			// ret is never empty here because the kopeck text was appended.
			ch[0] = Char.ToUpper(ch[0]);
			return new String(ch);
		}
		
		public static string getPriceString(double val)
		{
			int integral = (int)val;
            // Kopecks are rounded half up; 12.996 gives 100, which carries into 13 rubles and 0
            // kopecks.
            int hundred = (int)((val - integral) * 100 + 0.5);
            if (hundred >= 100)
            {
                integral++;
                hundred -= 100;
            }
            // With the RoundSumm setting the whole amount is rounded to rubles and kopecks become
            // zero.
            if (CyteRel.Plugins.Furniture.FurnitureSettings.Default.RoundSumm)
            {
                integral = (int)drarebex.util.Round.roundDouble(val, 0);
                hundred = 0;
            }
			return getPriceString(integral, hundred);
		}

		public static void setDigitsStrings(string[] digits_masculine, string[] digits_feminine)
		{
			// The loops run over the internal table lengths, so each input array must be at least
			// as long.
			for (int i = 0; i < DIGITS_MASCULINE.Length; i++)
			{
				DIGITS_MASCULINE[i] = digits_masculine[i];
			}

			for (int i = 0; i < DIGITS_FEMININE.Length; i++)
			{
				DIGITS_FEMININE[i] = digits_feminine[i];
			}
		}

		public static void setTensStrings(string[] tens)
		{
			for (int i = 0; i < TENS.Length; i++)
			{
				TENS[i] = tens[i];
			}
		}

		public static void setHundredsStrings(string[] hundreds)
		{
			for (int i = 0; i < HUNDREDS.Length; i++)
			{
				HUNDREDS[i] = hundreds[i];
			}
		}

		public static bool[] getNumGender()
        {
			// Returns a copy so callers cannot change the shared table.
			bool[] ng = new bool[NUM_GENDER.Length];
			for (int i=0; i<ng.Length; i++)
				ng[i] = NUM_GENDER[i];
			return ng;
        }

		public static string[][] getNumOrder()
  
           {

               string[][]  no_copy = new string[NUM_ORDER.Length][];

               for (int i = 0; i < no_copy.Length; i++)
               {
                   no_copy[i] = new string[NUM_ORDER[i].Length];
                   for (int j = 0; j < no_copy[i].Length; j++)
                   {
                       no_copy[i][j] = NUM_ORDER[i][j];
                   }
               }

               return no_copy;

        }
		
		public static void setNumOrder(string[][] num_order, bool[] num_gender)
		{
			// Gender and word forms are overwritten together, one order at a time, for every
			// NUM_ORDER entry.
			for (int x=0; x<NUM_ORDER.Length; x++)
			{
				NUM_GENDER[x] = num_gender[x];
				for (int y=0; y<NUM_ORDER[x].Length; y++)
					NUM_ORDER[x][y] = num_order[x][y];
			}
		}

		public static void setHundredthShortString(string hundredth_short)
        {
			HUNDREDTH_SHORT = hundredth_short;
        }
	}
}
