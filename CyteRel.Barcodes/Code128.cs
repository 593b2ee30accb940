using System;
using System.Drawing;
using System.Text;

namespace CyteRel.Barcodes
{
	/// <summary>
	/// Code 128 (set B) for a barcode font: a font of the common layout draws symbol value v as
	/// the character v + 32 (values 0 to 94) or v + 100 (95 to 106), so a barcode is a string.
	/// </summary>
	public static class Code128
	{
		/// <summary>The font family of the common Code 128 layout.</summary>
		public const string FontFamilyName = "Code 128";

		private const int StartB = 104;
		private const int Stop = 106;

		/// <summary>
		/// The font string of the text: start B, the text, the check symbol and stop. The check is
		/// the start value plus each symbol's value times its position, modulo 103. Only the
		/// printable ASCII characters (space to '~') can be coded.
		/// </summary>
		public static string MakeBarcodeString(string text)
		{
			StringBuilder sb = new StringBuilder(text.Length + 3);
			sb.Append(Symbol(StartB));
			int check = StartB;
			for (int i = 0; i < text.Length; i++)
			{
				int value = text[i] - 32;
				if (value < 0 || value > 94)
					throw new ArgumentException("Code 128 cannot code the character '" + text[i] + "'.", "text");
				check += value * (i + 1);
				sb.Append(Symbol(value));
			}
			sb.Append(Symbol(check % 103));
			sb.Append(Symbol(Stop));
			return sb.ToString();
		}

		private static char Symbol(int value)
		{
			return (char)(value < 95 ? value + 32 : value + 100);
		}

		/// <summary>The barcode font at the size; where it is not installed, the system picks a stand-in font.</summary>
		public static Font CreateFont(float size, GraphicsUnit unit)
		{
			return new Font(FontFamilyName, size, FontStyle.Regular, unit);
		}
	}
}
