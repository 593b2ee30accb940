/*
 * Evaluates typed text by recursive descent. Parse resets the shared cursor m_pos and the error.
 * parseSum reads terms joined by + or -, parseProduct reads factors joined by * or /, and
 * parseFactor reads a signed factor, a bracketed sum or a number, so * and / bind tighter than +
 * and -. A NaN from any level stops the loops above it and is passed up unchanged.
 */
using System;

namespace drarebex.ui
{
	/// <summary>
	/// Reads a number typed in a dialog field, which may be an arithmetic expression: numbers
	/// (decimal comma or point, as DigitalParser reads them), + - * /, unary minus and brackets,
	/// for example "600/7" or "(2,5+1)*2". Text it cannot read gives NaN, and Error says why.
	/// </summary>
	public class ArithmeticParser
	{
		private string m_text;
		private int m_pos;
		private string m_error = string.Empty;

		/// <summary>
		/// Why the last Parse gave NaN; empty after a successful one.
		/// </summary>
		public string Error
		{
			get { return m_error; }
		}

		public double Parse(string text)
		{
			m_error = string.Empty;
			// Null reads as empty text, so it fails with the empty-expression message.
			m_text = text == null ? string.Empty : text.Trim();
			m_pos = 0;
			if (m_text.Length == 0)
				return fail("Empty expression.");
			double result = parseSum();
			if (double.IsNaN(result))
				return result;
			skipSpaces();
			// Text left after a whole sum is refused: "2 3" reads 2, stops at '3' and fails on it.
			if (m_pos < m_text.Length)
				return fail("Unexpected character '" + m_text[m_pos] + "'.");
			// Division by zero gives infinity rather than NaN, so it is caught only here, after
			// the whole expression has been read: "1/0" fails.
			if (double.IsInfinity(result))
				return fail("Division by zero.");
			return result;
		}

		private double fail(string message)
		{
			// Keeps the first message, so later failures on the way up do not overwrite it.
			if (m_error.Length == 0)
				m_error = message;
			return double.NaN;
		}

		private void skipSpaces()
		{
			while (m_pos < m_text.Length && char.IsWhiteSpace(m_text[m_pos]))
				m_pos++;
		}

		private double parseSum()
		{
			double value = parseProduct();
			while (!double.IsNaN(value))
			{
				skipSpaces();
				if (m_pos >= m_text.Length || (m_text[m_pos] != '+' && m_text[m_pos] != '-'))
					break;
				char op = m_text[m_pos++];
				double right = parseProduct();
				// Operators apply left to right: "8-2-1" gives (8-2)-1 = 5.
				value = op == '+' ? value + right : value - right;
			}
			return value;
		}

		private double parseProduct()
		{
			double value = parseFactor();
			while (!double.IsNaN(value))
			{
				skipSpaces();
				if (m_pos >= m_text.Length || (m_text[m_pos] != '*' && m_text[m_pos] != '/'))
					break;
				char op = m_text[m_pos++];
				double right = parseFactor();
				value = op == '*' ? value * right : value / right;
			}
			return value;
		}

		private double parseFactor()
		{
			skipSpaces();
			if (m_pos >= m_text.Length)
				return fail("Unexpected end of expression.");
			char c = m_text[m_pos];
			if (c == '-' || c == '+')
			{
				m_pos++;
				double value = parseFactor();
				return c == '-' ? -value : value;
			}
			if (c == '(')
			{
				m_pos++;
				double value = parseSum();
				if (double.IsNaN(value))
					return value;
				skipSpaces();
				if (m_pos >= m_text.Length || m_text[m_pos] != ')')
					return fail("Missing ')'.");
				m_pos++;
				return value;
			}
			int start = m_pos;
			// A number runs over digits, '.' and ',', an e or E after its first character, and a
			// sign right after that e. So "2,5e-1" is one token, while the '-' of "1-2" ends the
			// number 1.
			while (m_pos < m_text.Length && (char.IsDigit(m_text[m_pos]) || m_text[m_pos] == '.' || m_text[m_pos] == ','
				|| ((m_text[m_pos] == 'e' || m_text[m_pos] == 'E') && m_pos > start)
				|| ((m_text[m_pos] == '-' || m_text[m_pos] == '+') && m_pos > start && (m_text[m_pos - 1] == 'e' || m_text[m_pos - 1] == 'E'))))
				m_pos++;
			if (m_pos == start)
				return fail("Unexpected character '" + c + "'.");
			double number = DigitalParser.TryParseDouble(m_text.Substring(start, m_pos - start));
			if (double.IsNaN(number))
				return fail("Wrong number '" + m_text.Substring(start, m_pos - start) + "'.");
			return number;
		}
	}
}
