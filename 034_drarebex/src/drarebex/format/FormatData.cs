/*
 * Stores the settings of a drawing sheet and works out the sheet size, the frame margins, the free
 * drawing area and the title-table size from them. format picks the base sheet. standart_type
 * picks between fixed GOST tables, keyed by formatType, and ISO margins taken from the delta
 * fields. formatFactor widens GOST sheets only, and formatOrientation swaps the two sides.
 * getFreeSpace joins getFormatSize with both margin methods, so their field rules hold together.
 * The other public fields (texts, line widths, colours, flags) are stored here but no method in
 * this class reads them.
 */
namespace drarebex.format
{
	using System;
	using System.Windows.Forms;
	using drarebex.util;
	
	/// <summary>
	/// Класс предназначен для:
	/// - хранения информации о формате чертежа
	/// - расчета и хранения размеров форматов
	/// - расчета и хранения областей плавающих граф
	/// - определения и хранения свободной области чертежа
	/// - проверки корректности установленных значений
	///</summary>
	public class FormatData
	{
		/// <summary> 
		/// возвращает размеры формата с учетом расширенных форматов и 
		/// ориентации формата
		/// * 
		/// примечание: перед использованием параметр format должен быть 
		/// установлен!
		/// </summary>
		public virtual double[] getFormatSize()
		{
			double formatWidth = 0;
			double formatLength = 0;
			// Values 1..6 map to A5..A0. Any other value throws IndexOutOfRangeException before
			// any scaling is done.
			switch (format)
			{
				case 1:  {
					formatWidth = drarebex.format.FormatSize.A5[0];
					formatLength = drarebex.format.FormatSize.A5[1];
					// This writes the object's field, so after one call with A5 the orientation
					// stays 2 for every later call and for any other reader.
					formatOrientation = 2;  // приводим к книжной ориентации
					break;
				}
				
				case 2:  {
					formatWidth = drarebex.format.FormatSize.A4[0];
					formatLength = drarebex.format.FormatSize.A4[1];
					break;
				}
				
				case 3:  {
					formatWidth = drarebex.format.FormatSize.A3[0];
					formatLength = drarebex.format.FormatSize.A3[1];
					break;
				}
				
				case 4:  {
					formatWidth = drarebex.format.FormatSize.A2[0];
					formatLength = drarebex.format.FormatSize.A2[1];
					break;
				}
				
				case 5:  {
					formatWidth = drarebex.format.FormatSize.A1[0];
					formatLength = drarebex.format.FormatSize.A1[1];
					break;
				}
				
				case 6:  {
					formatWidth = drarebex.format.FormatSize.A0[0];
					formatLength = drarebex.format.FormatSize.A0[1];
					break;
				}
				
				default:  {
					throw (new System.IndexOutOfRangeException());
				}
				
			}
			// расчет ширины расширенного формата
			if (standart_type == 0)
			{
				// formatFactor 0 keeps the base width and 2 triples it. If the widened side is
				// longer than the length, the two swap, so element 0 is the shorter side: width w,
				// length l with 3w > l gives [l, 3w].
				formatWidth *= (formatFactor + 1);
				// заменим стороны
				if (formatWidth > formatLength)
				{
					double a = formatWidth;
					formatWidth = formatLength;
					formatLength = a;
				}
			}
			// учет ориентации формата
			if (formatOrientation == 2)
			{
				// The swap comes after the extension step, so under GOST orientation 2 always puts
				// the longer side first.
				double swapper = formatLength;
				formatLength = formatWidth;
				formatWidth = swapper;
			}
			double[] retval = new double[2];
			retval[0] = formatWidth;
			retval[1] = formatLength;
			return retval;
		}
		
		// формат чертежа
		// 1 : A5
		// 2 : A4
		// 3 : A3
		// 4 : A2
		// 5 : A1
		// 6 : A0
		
		public int format = 2;
		
		/// <summary>
		/// Selects a row of the GOST margin and inscription tables and is valid for 1..6. Under
		/// GOST any other value makes those methods return null.
		/// </summary>
		public int formatType = 1;
		
		/// <summary>
		/// Only the value 2 swaps the returned sides. Every other value leaves them as they are.
		/// </summary>
		public int formatOrientation = 1;
		public double formatScale = 1.0;
		/// <summary>
		/// 0 selects GOST and 1 selects ISO, as in Standards. Any other value makes the margin and
		/// inscription methods throw ApplicationException, while getFormatSize treats it like ISO
		/// and skips the extension.
		/// </summary>
		public int standart_type;
		/// <summary>The values of standart_type: GOST's fixed tables, ISO's margins.</summary>
		public enum Standards { GOST = 0, ISO = 1 }
		/// <summary>
		/// Read only when standart_type is 0, as the multiplier formatFactor + 1.
		/// </summary>
		public int formatFactor;
		
		public bool mainFrame = true;
		/// <summary>
		/// Read only in the ISO branches of the two margin methods.
		/// </summary>
		public double deltaLeft;
		public double deltaRight;
		public double deltaTop;
		public double deltaBottom;
		
		
		
		/// <summary>
		/// Text values that all start empty, except scale, which starts as 1:1.
		/// </summary>
		public string develop = "";
		public string check = "";
		public string tControl = "";
		public string nControl = "";
		public string confirme = "";
		public string product = "";
		public string material1 = "";
		public string material2 = "";
		public string material3 = "";
		public string document = "";
		public string factory = "";
		
		public string mass = "";
		public string scale = "1:1";
		public string currentPage = "";
		public string numberPages = "";
		
		public bool secondVert = false;
		public bool inscriptionUp = false;
		public bool inscriptionAdd = false;
		public bool topFrame = false;
		
		public double m_zoneW = 0.25;
		public double m_mainW = 0.25;
		public double m_cornerW = 0.125;
		
		public double mainLW = 0.5;
		public double thinLW = 0.2;
		public double fontLW = 1.0;
		
		public int corner_color;
		public int table_font_color;
		public int zone_color;
		public int main_color;
		
		public FormatData()
		{
		}
		
		/// <summary>
		/// Returns [left, bottom]. Under GOST the left margin is 20 for every type, and the bottom
		/// is 60, 20, 45, 20, 55, 45 for types 1..6. Under ISO the bottom adds 30 to deltaBottom,
		/// the same 30 that getInscriptionSize returns as the ISO height.
		/// </summary>
		public virtual double[] getLeftBottomDelta()
		{
			if (standart_type == 0)
			{
				switch (formatType)
				{
					
					case 1:  {
						double[] retval = new double[2];
						retval[0] = 20.0;
						retval[1] = 60.0;
						return retval;
					}
					
					case 2:  {
						double[] retval = new double[2];
						retval[0] = 20.0;
						retval[1] = 20.0;
						return retval;
					}
					
					case 3:  {
						double[] retval = new double[2];
						retval[0] = 20.0;
						retval[1] = 45.0;
						return retval;
					}
					
					case 4:  {
						double[] retval = new double[2];
						retval[0] = 20.0;
						retval[1] = 20.0;
						return retval;
					}
					
					case 5:  {
						double[] retval = new double[2];
						retval[0] = 20.0;
						retval[1] = 55.0;
						return retval;
					}
					
					case 6:  {
						double[] retval = new double[2];
						retval[0] = 20.0;
						retval[1] = 45.0;
						return retval;
					}
					
					default:  {
						return null;
					}
					
				}
			}
			else if (standart_type == 1)
			{
				double[] retval = new double[2];
				retval[0] = deltaLeft;
				retval[1] = deltaBottom + 30.0; // главная надпись
				return retval;
			}
			else
			{
				throw (new System.ApplicationException());
			}
		}
		
		/// <summary>
		/// Returns [right, top]. Under GOST the right margin is always 5, and the top is 19 for
		/// types 1 and 2 and 5 for types 3..6. Under ISO both come straight from the delta fields.
		/// </summary>
		public virtual double[] getRightTopDelta()
		{
			if (standart_type == 0)
			{
				switch (formatType)
				{
					
					case 1:  {
						double[] retval = new double[2];
						retval[0] = 5.0;
						retval[1] = 19.0;
						return retval;
					}
					
					case 2:  {
						double[] retval = new double[2];
						retval[0] = 5.0;
						retval[1] = 19.0;
						return retval;
					}
					
					case 3:  {
						double[] retval = new double[2];
						retval[0] = 5.0;
						retval[1] = 5.0;
						return retval;
					}
					
					case 4:  {
						double[] retval = new double[2];
						retval[0] = 5.0;
						retval[1] = 5.0;
						return retval;
					}
					
					case 5:  {
						double[] retval = new double[2];
						retval[0] = 5.0;
						retval[1] = 5.0;
						return retval;
					}
					
					case 6:  {
						double[] retval = new double[2];
						retval[0] = 5.0;
						retval[1] = 5.0;
						return retval;
					}
					
					default:  {
						return null;
					}
					
				}
			}
			else if (standart_type == 1)
			{
				double[] retval = new double[2];
				retval[0] = deltaRight;
				retval[1] = deltaTop;
				return retval;
			}
			else
			{
				throw (new System.ApplicationException());
			}
		}
		
		/// <summary>
		/// возвращает размер свободной дл плавающих граф
		/// (использовать метод getLeftBottomDelta)
		/// *
		/// примечание: перед использованием должны быть установлены
		/// параметры format, formatType и formatOrientation
		///</summary>
		/// <return>
		/// возвращает размер свободной дл плавающих граф
		///</return>
		public virtual double[] getFreeSpace()
		{
			// Any exception from the three calls propagates. Under GOST, formatType must be 1..6,
			// because a null margin array is indexed below.
			double[] retval1 = getFormatSize();
			double[] retval2 = getLeftBottomDelta();
			double[] retval3 = getRightTopDelta();
			double[] retval = new double[2];
			// Each side is the sheet minus both margins. For example GOST, type 1 and sheet [w, l]
			// give [w - 20 - 5, l - 60 - 19] = [w - 25, l - 79].
			retval[0] = retval1[0] - retval2[0] - retval3[0];
			retval[1] = retval1[1] - retval2[1] - retval3[1];
			return retval;
		}
		
		/// <summary> метод возвращает размеры штамповочной таблицы
		/// *
		/// примечание: перед использованием должны быть установлены
		/// параметры format, formatType, formatScale
		/// </summary>
		/// <return>
		/// возвращает одномерный массив из двух размеров штамповочной 
		/// таблицы
		/// </return>
		public virtual double[] getInscriptionSize()
		{
			// Returns [width, height] and depends only on standart_type and formatType. Under GOST
			// the width is 185 for every type, and the height is 55, 15, 40, 15, 40, 15 for types
			// 1..6.
			if (standart_type == 0)
			{
				switch (formatType)
				{
					
					case 1:  {
						double[] retval = new double[2];
						retval[0] = 185.0;
						retval[1] = 55.0;
						return retval;
					}
					
					case 2:  {
						double[] retval = new double[2];
						retval[0] = 185.0;
						retval[1] = 15.0;
						return retval;
					}
					
					case 3:  {
						double[] retval = new double[2];
						retval[0] = 185.0;
						retval[1] = 40.0;
						return retval;
					}
					
					case 4:  {
						double[] retval = new double[2];
						retval[0] = 185.0;
						retval[1] = 15.0;
						return retval;
					}
					
					case 5:  {
						double[] retval = new double[2];
						retval[0] = 185.0;
						retval[1] = 40.0;
						return retval;
					}
					
					case 6:  {
						double[] retval = new double[2];
						retval[0] = 185.0;
						retval[1] = 15.0;
						return retval;
					}
					
					default:  {
						return null;
					}
					
				}
			}
			else if (standart_type == 1)
			{
				// ISO uses a fixed 170 by 30 whatever the delta fields hold.
				double[] retval = new double[2];
				retval[0] = 170.0;
				retval[1] = 30.0;
				return retval;
			}
			else
			{
				throw (new System.ApplicationException());
			}
		}
	}
}
