/*
 * Wraps a TextBox that holds a number. The type bit flags choose integer or decimal handling and a
 * positive or non-negative limit. valid parses the text as an arithmetic expression, rounds it,
 * checks the limit and writes the normalized value back. getErrorString gives the matching
 * message.
 */
using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class EdtCtrlType
	{
		public const int TYPE_INTEGER = 1;
		public const int TYPE_DOUBLE = 2;
		public const int TYPE_HIGH_ZERO = 4;
		public const int TYPE_HIGH_EQ_ZERO = 8;

		public static string STR_HIGH_ZERO_INT = foStrings.ID_ENT_INT_HIGH;
		public static string STR_HIGH_EQ_ZERO_INT = foStrings.ID_ENT_INT_HIGH_EQ;
		public static string STR_HIGH_ZERO_DBL = foStrings.ID_ENT_HIGH;
		public static string STR_HIGH_EQ_ZERO_DBL = foStrings.ID_ENT_HIGH_EQ;

		private TextBox m_edt;
		private int m_type;
		private int m_prec;

		public EdtCtrlType(TextBox edt, int type, int prec)
		{
			m_edt = edt;
			m_type = type;
			m_prec = prec;
		}

		public virtual int getInteger()
		{
			// Rounds half up, e.g. 2.5 gives 3 and -2.5 gives -2.
			return (int)Math.Floor(getDouble() + 0.5);
		}

		public virtual double getDouble()
		{
			drarebex.ui.ArithmeticParser ArPrsr = new drarebex.ui.ArithmeticParser();
			return ArPrsr.Parse(m_edt.Text.Trim());
		}

		public virtual bool valid()
		{
			string str = m_edt.Text.Trim();
			drarebex.ui.ArithmeticParser ArPrsr = new drarebex.ui.ArithmeticParser();

			double val = ArPrsr.Parse(str);

			if (!Double.IsNaN(val))
			{
				// Rounds half away from zero by adding ±0.5 and truncating, e.g. -2.5 becomes -3,
				// unlike getInteger.
				double doRound = val < 0 ? -0.5 : 0.5;

				if ((m_type & TYPE_INTEGER) == TYPE_INTEGER)
				{ //это целое число
					int val_int = (int)(val + doRound);
					// TYPE_HIGH_ZERO rejects zero and below, and TYPE_HIGH_EQ_ZERO rejects only
					// negatives. A type without TYPE_INTEGER takes the decimal branch.
					if (val_int <= 0 && (m_type & TYPE_HIGH_ZERO) == TYPE_HIGH_ZERO) 
						return false;
					if (val_int < 0 && (m_type & TYPE_HIGH_EQ_ZERO) == TYPE_HIGH_EQ_ZERO)
						return false;

					// On success the box text is replaced by the rounded value.
					setData(val_int);
				}
				else
				{
					double num_pow = Math.Pow(10, m_prec);
					// With m_prec 2, 1.236 becomes (int)(123.6+0.5)=124, so 1.24.
					double tval = (int)(val * num_pow + doRound) / num_pow;
					// A value that rounds to zero or below is rejected when a positive value is required.
					if (tval <= 0 && (m_type & TYPE_HIGH_ZERO) == TYPE_HIGH_ZERO)
						return false;
					if (tval < 0 && (m_type & TYPE_HIGH_EQ_ZERO) == TYPE_HIGH_EQ_ZERO)
						return false;

					setData(tval);
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		public virtual string getErrorString()
		{
			string res = "";

			// A message is built only when m_prec is above 0. A decimal type gets its limit text
			// plus a dot and m_prec zeros, e.g. ".00" for 2, and an integer type gets only its
			// limit text.
			if ((m_type & TYPE_DOUBLE) == TYPE_DOUBLE && m_prec > 0)
			{
				if ((m_type & TYPE_HIGH_ZERO) == TYPE_HIGH_ZERO)
					res = STR_HIGH_ZERO_DBL;
				else if ((m_type & TYPE_HIGH_EQ_ZERO) == TYPE_HIGH_EQ_ZERO)
					res = STR_HIGH_EQ_ZERO_DBL;

				if ((m_type & TYPE_DOUBLE) == TYPE_DOUBLE && m_prec > 0)
				{
					res += '.';
					for (int i = 0; i < m_prec; i++)
						res += '0';
				}
			}
			else if ((m_type & TYPE_INTEGER) == TYPE_INTEGER && m_prec > 0)
			{
				if ((m_type & TYPE_HIGH_ZERO) == TYPE_HIGH_ZERO)
					res = STR_HIGH_ZERO_INT;
				else if ((m_type & TYPE_HIGH_EQ_ZERO) == TYPE_HIGH_EQ_ZERO)
					res = STR_HIGH_EQ_ZERO_INT;
			}

			return res;
		}

		public virtual bool isThisEdit(TextBox edt)
		{
			return m_edt == edt;
		}

		public virtual void setData(int val)
		{
			m_edt.Text = "" + val;
		}

		public virtual void setData(double val)
		{
			m_edt.Text = drarebex.util.Round.round(val, m_prec, drarebex.util.Round.delimeter(), false);
		}
	}
}
