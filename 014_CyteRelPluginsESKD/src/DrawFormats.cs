/*
 * Draws a sheet format into the bCAD document as lines, rectangles and text, then joins the
 * created objects into one group that carries the format parameters and the insertion point.
 * drawFormat is the entry point. It stores the FormatINI.DataFormatINI record, reads the rotation
 * of the current transform into angle, and then, by formatType, calls one frame builder and one
 * field-filling method. The frame builders clear the shared idObject list and each drawing helper
 * appends the ids it creates, so the list is cleared before the helpers run and grouped after the
 * filling method. Coordinates are in sheet units, with bP as the sheet's lower-left corner.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;
using drarebex.sys;
using CyteRel.Plugins.ESKD.Formats;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// One instance keeps state between calls (idObject, dataFormatINI, angle, fontID, id), and
	/// each drawFormat call overwrites that state.
	/// </summary>
	public class DrawFormats
	{
		#region Параметры
		/// <summary>
		/// Values 1 to 6 match the formatType cases that drawFormat switches on, in the same order.
		/// </summary>
		public const int FIRST_PAGE_DRAWING = 1;
		public const int SECOND_PAGE_DRAWING = 2;
		public const int FIRST_PAGE_TEXT = 3;
		public const int SECOND_PAGE_TEXT = 4;
		public const int FIRST_PAGE_SPECIFICATION = 5;
		public const int SECOND_PAGE_SPECIFICATION = 6;
		
		/// <summary>
		/// Pen width for main lines; the constructor makes it the current bCAD width, and
		/// setSolidLine restores it at the start of each block.
		/// </summary>
		private double mainLW;              //width линия
		/// <summary>
		/// Width for thin ruling lines; it is half of mainLW unless the three- or four-argument
		/// constructor sets it.
		/// </summary>
		private double thinLW;              //width линия
		/// <summary>
		/// Scale for text stroke: every block calls setTextLineWidth(fW * fontStandardLW / 14), so
		/// with the default 1 and fW 2.5 the stroke is about 0.179.
		/// </summary>
		private double fontStandardLW;      //width текст для формата А4
		
		/// <summary>
		/// Size pairs ordered small to large; findFontHeight and drawProductString use element 0 of
		/// a pair as text height and element 1 as text width, so index 2 gives height 7 and width
		/// 5.
		/// </summary>
		private double[][] fontMetr = new double[][]    //набор параметров для размещения текста по 2 измерениям
		                                                //в порядке увеличения
															{new double[]{3.5, 2.5}
														    ,new double[]{5  , 3.5}
														    ,new double[]{7  , 5  }
														    ,new double[]{10 , 7  }
                                                            };
		
		//наборы атрибутов текста для форматов
		public static string SHEET = FormatStrings.ID_SHEET;
		/// <summary>
		/// These captions are drawn as fixed labels in the blocks, and the lengths of SHEET and
		/// SHEETS also place the page numbers; they are static and not readonly, so an assignment
		/// to them affects every later drawing.
		/// </summary>
		public static string DOC_NUM = FormatStrings.ID_DOC_NUM;
		public static string SIGNATURE = FormatStrings.ID_SIGNATURE;
		public static string DATE = FormatStrings.ID_DATE;
		public static string CONFIRME = FormatStrings.ID_CONFIRME;
		public static string NCTRL = FormatStrings.ID_NCTRL;
		public static string TCTRL = FormatStrings.ID_TCTRL;
		public static string CHECK = FormatStrings.ID_CHECK;
		public static string DEVELOP = FormatStrings.ID_DEVELOP;
		public static string CHAR = FormatStrings.ID_CHAR;
		public static string MASS = FormatStrings.ID_MASS;
		public static string SCALE = FormatStrings.ID_SCALE;
		public static string SHEETS = FormatStrings.ID_SHEETS;
		public static string NUM_SIGN = FormatStrings.ID_NUM_SIGN;
		public static string SIGN_DATE = FormatStrings.ID_SIGN_DATE;
		public static string INSTEAD_OF_NUM = FormatStrings.ID_INSTEAD_OF_NUM;
		public static string NUM_DUPL = FormatStrings.ID_NUM_DUPL;
		public static string INQUIRY_NUM = FormatStrings.ID_INQUIRY_NUM;
		public static string FIRST_USE = FormatStrings.ID_FIRST_USE;
		public static string ZONE = FormatStrings.ID_ZONE;
		public static string FORMAT = FormatStrings.ID_FORMAT;
		public static string POS = FormatStrings.ID_POS;
		public static string QTY = FormatStrings.ID_QTY;
		public static string DESIGNATION = FormatStrings.ID_DESIGNATION;
		public static string NAME = FormatStrings.ID_NAME;
		public static string NOTICE_P1 = FormatStrings.ID_NOTICE_P1;
		public static string NOTICE_P2 = FormatStrings.ID_NOTICE_P2;
		public static string FORMAT_A = FormatStrings.ID_FORMAT_A;
		
		/// <summary>
		/// Color index applied by the constructor and by every setSolidLine call.
		/// </summary>
		private int color;           //color цвет линий	
		/// <summary>
		/// Set by drawFormat and added to every caption angle; upright text uses angle, strip
		/// captions Math.PI/2 + angle, and the designation cell Math.PI + angle.
		/// </summary>
		private double angle;        //угол поворота блока
		private string FONT_NAME = "DEFAULT";
		/// <summary>
		/// Index into fontMetr chosen by the latest findFontHeight call; each text method sets it
		/// before reading it.
		/// </summary>
		private int fontID;
		/// <summary>
		/// Scratch slot for the id of the object just created, before it is appended to idObject.
		/// </summary>
		private int id;
		/// <summary>
		/// Key under which drawFormat stores the insertion point bP on the finished group.
		/// </summary>
		public readonly Guid guidVert = StdGuids.EskdFormatVertexGuid;
		#endregion
		
		#region Конструкторы
		/// <summary>
		/// Besides storing the widths, makes bCAD's current pen solid, scale 1, width mainLW and
		/// the given color, so objects drawn right after construction use these settings; thinLW
		/// starts at mainLW / 2, e.g. 0.6 gives 0.3.
		/// </summary>
		public DrawFormats(double mainLW, int color)
		{
			this.mainLW = mainLW;	//основная ширина пера
			this.color = color;
			thinLW = mainLW / 2;
			fontStandardLW = 1;
			
			bCAD.setLinePattern("Solid");
			bCAD.setLineScale(1);
			bCAD.setLineWidth(mainLW);
			bCAD.setColor(color);	
		}
		/// <summary>
		/// Runs the two-argument constructor first, then replaces the derived half width with the
		/// given thin width.
		/// </summary>
		public DrawFormats(double mainLW, double thinLW, int color) : this(mainLW, color)
		{
			this.thinLW = thinLW;
		}
		/// <summary>
		/// Chains through both other constructors, so the pen setup happens once, then sets the
		/// text stroke scale.
		/// </summary>
		public DrawFormats(double mainLW, double thinLW, double fontLW, int color) : this(mainLW, thinLW, color)
		{
			fontStandardLW = fontLW;	
		}
		#endregion
		
		#region Создание разных элементов
		/// <summary>
		/// Returns -1 without calling bCAD when the list is empty; otherwise it groups the listed
		/// objects and tags the group with the given kind, which drawFormat passes as an empty
		/// string.
		/// </summary>
		private int makeNamedGroup(List<int> v1, string name)
		{
			if (v1.Count == 0)
				return -1;
			
			int id = bCAD.makeGroup(v1);
			bCAD.setObjectKind(id, name);
			return id;
		}
		/// <summary>
		/// Parameters of the format being drawn; only drawFormat assigns it, and the frame and text
		/// methods read it, so before any drawFormat call it holds its default value.
		/// </summary>
		private FormatINI.DataFormatINI dataFormatINI;
		/// <summary>
		/// Ids of all objects made for the current format, in creation order; the frame builders
		/// clear it and drawFormat turns it into one group.
		/// </summary>
		private List<int> idObject = new List<int>();
		
		/// <summary>Сериализует в список байтов класс для хранения параметров формата</summary>
		private byte[] getBytes()
		{
			// Layout: a fixed leading int, then for each field an int tag from 0 to 27 followed by
			// its value (ints, a double, strings, five booleans, three doubles), ended by the tag
			// -1. Any reader of this data has to follow the same tags and order.
			SupportClass.MemoryStream buf = new SupportClass.MemoryStream();
			
			buf.WriteInt(0x02022001);
			buf.WriteInt((int)0);
			buf.WriteInt(dataFormatINI.format);
			buf.WriteInt((int)1);
			buf.WriteInt(dataFormatINI.formatType);
			buf.WriteInt((int)2);
			buf.WriteInt(dataFormatINI.formatFactor);
			buf.WriteInt((int)3);
			buf.WriteInt(dataFormatINI.formatOrientation);
			buf.WriteInt((int)4);
			buf.WriteDouble(dataFormatINI.formatScale);
			buf.WriteInt((int)5);
			buf.WriteString(dataFormatINI.develop);
			buf.WriteInt((int)6);
			buf.WriteString(dataFormatINI.check);
			buf.WriteInt((int)7);
			buf.WriteString(dataFormatINI.tControl);
			buf.WriteInt((int)8);
			buf.WriteString(dataFormatINI.nControl);
			buf.WriteInt((int)9);
			buf.WriteString(dataFormatINI.confirme);
			buf.WriteInt((int)10);
			buf.WriteString(dataFormatINI.product);
			buf.WriteInt((int)11);
			buf.WriteString(dataFormatINI.material1);
			buf.WriteInt((int)12);
			buf.WriteString(dataFormatINI.material2);
			buf.WriteInt((int)13);
			buf.WriteString(dataFormatINI.material3);
			buf.WriteInt((int)14);
			buf.WriteString(dataFormatINI.document);
			buf.WriteInt((int)15);
			buf.WriteString(dataFormatINI.factory);
			buf.WriteInt((int)16);
			buf.WriteString(dataFormatINI.mass);
			buf.WriteInt((int)17);
			buf.WriteString(dataFormatINI.scale);
			buf.WriteInt((int)18);
			buf.WriteString(dataFormatINI.currentPage);
			buf.WriteInt((int)19);
			buf.WriteString(dataFormatINI.numberPages);
			
			buf.WriteInt((int)20);
			buf.WriteBoolean(dataFormatINI.secondVert);
			buf.WriteInt((int)21);
			buf.WriteBoolean(dataFormatINI.inscriptionUp);
			buf.WriteInt((int)22);
			buf.WriteBoolean(dataFormatINI.inscriptionAdd);
			buf.WriteInt((int)23);
			buf.WriteBoolean(dataFormatINI.topFrame);
			buf.WriteInt((int)24);
			buf.WriteBoolean(dataFormatINI.mainFrame);
			
			buf.WriteInt((int)25);
			buf.WriteDouble(dataFormatINI.mainLW);
			buf.WriteInt((int)26);
			buf.WriteDouble(dataFormatINI.thinLW);
			buf.WriteInt((int)27);
			buf.WriteDouble(dataFormatINI.fontLW);
			
			// Terminator tag that ends the tagged list.
			buf.WriteInt(-1);
			
			// Rewinds the stream so that ReadBytes returns the whole buffer from the start;
			// without this the read would begin at the end of the written data.
			buf.Position = 0;
			
			return buf.ReadBytes((int)buf.Length);
		}
		
		/// <summary>Устанавливает параметры линии</summary>
		private void setSolidLine()
		{
			// Restores the constructor's pen, because the builders switch to thinLW and back, and
			// each block has to start with main lines.
			bCAD.setLinePattern("Solid");
			bCAD.setLineScale(1);
			bCAD.setLineWidth(mainLW);
			bCAD.setColor(color);	
		}
		#endregion
		
		#region Выполняют работу по созлданию антуражей
	
		/// <summary>
		/// Horizontal allowance fH·tan(angel) that callers add to measured text length when the
		/// ital slant is used; for fH 3.5 it is about 3.5 × 0.268 ≈ 0.94. Because it is virtual, a
		/// subclass can change every width estimate at once.
		/// </summary>
		protected internal virtual double delta(double fH, double angel) 
		{
			return fH * Math.Tan(angel);
		}
		
		/// <summary>Текст основной надписи (изм, лист,   )</summary>
		private void drawIzm_Data_String(double[] bP, double fW, double fH)
		{
			// Captions sit 0.6 above the row's base. Columns start at 7, 17, 40 and 55 with widths
			// 10, 23, 15 and 10, and each caption is centered in its column: a caption 6 long in
			// the first one starts at bP[0] + 7 + (10 − 6)/2 = bP[0] + 9. The first caption is
			// only indented by 0.5.
			double[] basePoint = { bP[0], bP[1] + 0.6, bP[2]};
			basePoint[0] = bP[0] + 0.5;
			id = bCAD.createText2D(basePoint, FormatStrings.ID_MODIFY, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			basePoint[0] = bP[0] + 7 + (10 - bCAD.textLength(SHEET, FONT_NAME, fW))/ 2;
			id = bCAD.createText2D(basePoint, SHEET, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			basePoint[0] = bP[0] + 17 + (23 - bCAD.textLength(DOC_NUM, FONT_NAME, fW)) / 2;
			id = bCAD.createText2D(basePoint, DOC_NUM, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);			
			basePoint[0] = bP[0] + 40 + (15 - bCAD.textLength(SIGNATURE, FONT_NAME, fW)) / 2;
			id = bCAD.createText2D(basePoint, SIGNATURE, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			basePoint[0] = bP[0] + 55 + (10 - bCAD.textLength(DATE, FONT_NAME, fW)) / 2;
			id = bCAD.createText2D(basePoint, DATE, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);			
		}
		
		/// <summary>Строит основную надпись высотой = 55</summary>
		/// <param name="bP">точка независимой системы координат</param>
		public virtual void drawMainInscription55(double[] bP)
		{
			// Outer rectangle 185 × 55 from bP. first and second are reused as moving endpoints,
			// so a chained assignment such as first[0] = second[0] += 10 moves both ends to the
			// next column edge.
			setSolidLine();
			double[] first = {bP[0],    bP[1],    bP[2]};
			double[] second = {bP[0] + 7,  bP[1] + 30,  bP[2]};
					
			id = bCAD.createRect(first, 185, 55);
			idObject.Add(id);
			// The first vertical at x+7 runs only from the top (y+55) down to y+30; the ones at
			// x+17, 40, 55 and 65 run the full height because second[1] is reset to bP[1].
			first[0] += 7;
			first[1] += 55;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			first[0] = second[0] += 10;
			second[1] = bP[1];
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			first[0] = second[0] += 23;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
					
			first[0] = second[0] += 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
						
			first[0] = second[0] += 10;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			// Right-hand part: x+135 runs from y+40 to the bottom, x+150 and x+167 run from y+40
			// down to y+20, and a short piece at x+155 lies between y+15 and y+20.
			first[0] = bP[0] + 185 - 50;
			first[1] -= 15;
			second[0] = bP[0] + 185 - 50;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0] += 15;
			second[1] += 20;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0] += 17;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0] -= 12;
			first[1] = bP[1] + 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			// Main horizontals: y+40 and y+15 from x+65 to the right edge, y+30 and y+35 from x+65
			// to the left edge, then y+35 and y+20 across the right 50 units.
			first[0] = bP[0] + 65;
			second[0] = bP[0] + 185;
			first[1] = second[1] = bP[1] + 40;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[1] = second[1] -= 25;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			second[0] = bP[0];
			first[1] = second[1] += 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[1] = second[1] += 5;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = bP[0] + 185 - 50;
			second[0] = bP[0] + 185;
			first[1] = second[1] = bP[1] + 35;
			id = bCAD.createLine(first, second);
			idObject.Add(id);	
			first[1] = second[1] -= 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			// Thin rows left of x+65 at y+5 to y+25 in steps of 5; the pointer then jumps to y+35
			// without drawing and continues at y+40, y+45 and y+50. Two thin verticals at x+140
			// and x+145 between y+20 and y+35 follow.
			bCAD.setLineWidth(thinLW);
			first[0] = bP[0] + 0;
			second[0] = bP[0] + 65;
			first[1] = second[1] = bP[1]  + 0;
			for (int i = 1; i < 6; i++)
			{
				first[1] = second[1] += 5;
				id = bCAD.createLine(first, second);
				idObject.Add(id);
			}
			first[1] = second[1] += 10;
			for (int i = 1; i < 4; i++)
			{
				first[1] = second[1] += 5;
				id = bCAD.createLine(first, second);
				idObject.Add(id);
			}
			first[1] = bP[1] + 20;
			second[1] = bP[1] + 35;
			first[0] = second[0] = bP[0] + 185 - 45;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0] += 5;
			id = bCAD.createLine(first, second);
			idObject.Add(id);	

			//текст
			double fW = 2.5;
			double fH = 3.5;
			// The text stroke follows the text width: 2.5 × fontStandardLW / 14. The labels then
			// go up the left column from y+0.6 in steps of 5 and 10.
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			first[0] = bP[0] + 2;
			first[1] = bP[1] + 0.6;
			
			id = bCAD.createText2D(first, CONFIRME, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] += 5;
			id = bCAD.createText2D(first, NCTRL, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] += 10;
			id = bCAD.createText2D(first, TCTRL, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] += 5;
			id = bCAD.createText2D(first, CHECK, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] += 5;
			id = bCAD.createText2D(first, DEVELOP, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			
			// Caption row from drawIzm_Data_String at y+30. Then CHAR, MASS and SCALE are centered
			// in the columns that start at x+135 (15 wide), x+150 (17) and x+167 (18) at y+35.6,
			// and SHEET and SHEETS are placed at fixed x+137 and x+157.
			first[1] = bP[1] + 30;
			first[0] = bP[0];
			drawIzm_Data_String(first, fW, fH);
			first[1] = bP[1] + 35 + 0.6;

			first[0] = bP[0] + 135 + (15 - bCAD.textLength(CHAR, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, CHAR, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[0] = bP[0] + 150 + (17 - bCAD.textLength(MASS, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, MASS, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);	
			first[0] = bP[0] + 167 + (18 - bCAD.textLength(SCALE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, SCALE, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] = bP[1] + 15 + 0.6;
			first[0] = bP[0] + 137;
			id = bCAD.createText2D(first, SHEET, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[0] = bP[0] + 157;
			id = bCAD.createText2D(first, SHEETS, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);	
		}
		
		/// <summary>Строит основную надпись высоты = 15</summary>
		/// <param name="bP">точка относительно независимой системы координат</param>
		public virtual void drawMainInscription15(double[] bP)
		{
			// 185 × 15 block. The verticals at x+7, 17, 40, 55 and 65 run the full height from y
			// to y+15, and one more at x+175 cuts off a 10-wide column.
			setSolidLine();
			
			double[] first = {bP[0],    bP[1],    bP[2]};
			double[] second = {bP[0] + 7,  bP[1] + 15,  bP[2]};
			
			//рамочка и разлиновка
			id = bCAD.createRect(first, 185, 15);
			idObject.Add(id);
			first[0] += 7;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			first[0] = second[0] += 10;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			first[0] = second[0] += 23;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
					
			first[0] = second[0] += 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
						
			first[0] = second[0] += 10;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			first[0] = bP[0] + 185 - 10;
			second[0] = bP[0] + 185 - 10;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			// Main horizontals: y+5 across the left 65 units and y+10 across the last column. The
			// thin y+10 line over the left 65 comes after the width switch.
			first[0] = bP[0] + 0;
			second[0] = bP[0] + 65;
			first[1] = second[1] = bP[1] + 5;
			id = bCAD.createLine(first, second);
			idObject.Add(id);

			first[1] = second[1] = bP[1] + 10;
			first[0] = bP[0] + 185 - 10;
			second[0] = first[0] + 10;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			bCAD.setLineWidth(thinLW);
			first[0] = bP[0] + 0;
			second[0] = bP[0] + 65;
			first[1] = second[1] = bP[1] + 10;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			// first goes back to the block's corner, so the caption row is drawn along the bottom
			// at y+0.6.
			first[1] = bP[1] + 0;
			first[0] = bP[0] + 0;

			//текст
			double fW = 2.5;
			double fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW/14);
			drawIzm_Data_String(first, fW, fH);		

			first[1] = bP[1] + 10 + 0.6;
			// SHEET is centered on x+180, the middle of the 10-wide column: x = bP[0] + 180 −
			// length/2.
			first[0] = bP[0] + 185 - 5 - bCAD.textLength(SHEET, FONT_NAME, fW)/2;
			id = bCAD.createText2D(first, SHEET, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
		}
		
		/// <summary>Строит основную надпись высоты = 40</summary>
		/// <param name="bP">точка относительно независимой системы координат</param>
		public virtual void drawMainInscription40(double[] bP)
		{
			// 185 × 40 block. The first vertical at x+7 runs from y+40 down to y+25; the ones at
			// x+17, 40, 55 and 65 run the full height.
			setSolidLine();
			double[] first = {bP[0],    bP[1],    bP[2]};
			double[] second = {bP[0] + 7,  bP[1] + 25,  bP[2]};
			
			//рамочка и разлиновка
			id = bCAD.createRect(first, 185, 40);
			idObject.Add(id);
			first[1] += 40;
			first[0] = second[0];
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			first[0] = second[0] += 10;
			second[1] = bP[1];
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			first[0] = second[0] += 23;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
					
			first[0] = second[0] += 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
						
			first[0] = second[0] += 10;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			// Right part: x+135 runs from y+25 to the bottom, and x+150 and x+165 run from y+25 to
			// y+15. The short pieces at x+140 and x+145 lie between y+20 and y+15; first[0] =
			// second[0] -= 25 steps back from 165 to 140.
			first[0] = bP[0] + 185 - 50;
			first[1] = bP[1] + 25;
			second[0] = bP[0] + 185 - 50;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			second[1] = bP[1] + 15;
			first[0] = second[0] += 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0] += 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[1] -= 5;
			first[0] = second[0] -= 25;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0] += 5;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			// Horizontals: y+20 and y+15 across the right 50 units, y+25 across the whole width,
			// and y+30 over the left 65.
			first[0] = bP[0] + 185 - 50;
			second[0] = bP[0] + 185;
			second[1] = first[1];
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			second[1] = first[1] -= 5;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			second[1] = first[1] += 10;
			first[0] = bP[0] + 0;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			second[1] = first[1] += 5;
			second[0] = bP[0] + 65;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			// Thin rows over the left 65 units at y+5, 10, 15 and 20, then a jump of 15 to y+35.
			bCAD.setLineWidth(thinLW);
			second[1] = first[1] = bP[1] + 0;
			for (int i = 1; i < 5; i++)
			{
				second[1] = first[1] += 5;
				id = bCAD.createLine(first, second);
				idObject.Add(id);
			}
			second[1] = first[1] += 15;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			//текст
			double fW = 2.5;
			double fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			first[0] = bP[0] + 2;
			first[1] = bP[1] + 0.6;
			
			id = bCAD.createText2D(first, CONFIRME, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] += 5;
			id = bCAD.createText2D(first, NCTRL, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] += 10;
			id = bCAD.createText2D(first, CHECK, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] += 5;
			id = bCAD.createText2D(first, DEVELOP, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);	
			
			// Caption row at y+25. CHAR, SHEET and SHEETS are then centered in the columns from
			// x+135 (15 wide), x+150 (15) and x+165 (18) at y+20.6.
			first[0] = bP[0] + 0;
			first[1] = bP[1] + 25;
			drawIzm_Data_String(first, fW, fH);
			first[1] = bP[1] + 20 + 0.6;

			first[0] = bP[0] + 135 + (15 - bCAD.textLength(CHAR, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, CHAR, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			first[0] = bP[0] + 150 + (15 - bCAD.textLength(SHEET, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, SHEET, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);	
			first[0] = bP[0] + 165 + (18 - bCAD.textLength(SHEETS, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, SHEETS, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
		}
		
		/// <summary>Строит вертикальный блок из основной надписи</summary>
		/// <param name="bP">левая нижняя точка рамочки формата</param>
		public virtual void drawMainInscriptionVert(double[] bP)
		{
			// Narrow strip to the left of bP: createRect with width −12 spans x−12 to x and is 145
			// high, and a main vertical at x−7 splits it over the full height.
			setSolidLine();
			
			double[] first = { bP[0], bP[1], bP[2] };
			double[] second = { bP[0] - 7, bP[1], bP[2] };
			
			//рамка
			id = bCAD.createRect(first, -12, 145);
			idObject.Add(id);
			
			first[0] -= 7;
			first[1] += 145;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			//разлиновка
			first[0] -= 5;
			// first is now at x−12 and second at x, so each loop step draws a cross line over the
			// whole strip. The cumulative offsets 25, 60, 85 and 110 give five fields of 25, 35,
			// 25, 25 and 35.
			second[0] += 7;
			first[1] = second[1];
			double[] lines = new double[]{25, 35, 25, 25};
			
			for (int i = 0; i < lines.Length; i++)
			{				
				first[1] = second[1] += lines[i];
				id = bCAD.createLine(first, second);
				idObject.Add(id);
			}
			
			//текст
			first[0] = bP[0] - 7.6;
			first[1] = bP[1] + 0.6;
			double fW = 2.5;
			double fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			// Captions run upward at x−7.6 and are centered along their field: start = field start
			// + (field length − text length)/2, so text 15 long in the first field starts at y+5.
			first[1] = bP[1] + (25 - bCAD.textLength(NUM_SIGN, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, NUM_SIGN, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] = bP[1] + 25 + (35 - bCAD.textLength(SIGN_DATE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, SIGN_DATE, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] = bP[1] + 60 + (25 - bCAD.textLength(INSTEAD_OF_NUM, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, INSTEAD_OF_NUM, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] = bP[1] + 85 + (25 - bCAD.textLength(NUM_DUPL, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, NUM_DUPL, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] = bP[1] + 110 + (35 - bCAD.textLength(SIGN_DATE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, SIGN_DATE, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
		}
		
		/// <summary>Строит вертикальный блок №2 из основной надписи</summary>
		/// <param name="bP">левая нижняя точка рамочки формата</param>
		public virtual void drawMainInscriptionVert2(double[] bP)
		{
			// Same strip shape, 12 wide and 120 high, split at x−7 and crossed once at y+60; its
			// two captions are centered along the 60-long halves.
			setSolidLine();
			double[] first = { bP[0], bP[1], bP[2] };
			double[] second = {bP[0] - 7, bP[1], bP[2]};
			
			//рамка
			id = bCAD.createRect(first, -12, 120);
			idObject.Add(id);
			
			first[0] -= 7;
			first[1] += 120;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			//разлиновка
			first[0] -= 5;
			second[0] = bP[0];
			first[1] = second[1] = bP[1] + 60;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			//текст
			first[0] = bP[0] - 7.6;
			double fW = 2.5;
			double fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			first[1] = bP[1] + (60 - bCAD.textLength(INQUIRY_NUM, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, INQUIRY_NUM, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			first[1] = bP[1] + 60 + (60 - bCAD.textLength(FIRST_USE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(first, FIRST_USE, fW, fH, Math.PI/2 + angle, ital, FONT_NAME); idObject.Add(id);
		}
		
		/// <summary>Строит верхний блок</summary>
		/// <param name="bP">левая нижняя точка рамочки формата</param>
		/// <param name="text">рисовать дополнительную разлиновку над блоком</param>
		public virtual void drawTopInscription(double[] bP, bool text)
		{
			// Box 8 high and 120 wide at bP. When text is true, a 7-high row is added above it,
			// with verticals at x, x+14 and x+67 and a closing line at y+15.
			setSolidLine();
			//рамочка
			id = bCAD.createRect(bP, 120, 8);
			idObject.Add(id);

			if (text)
			{
				//разлиновка
				double[] first = { bP[0], bP[1] + 8, bP[2] };
				double[] second = { bP[0], bP[1] + 15, bP[2] };
				id = bCAD.createLine(first, second);
				idObject.Add(id);
				first[0] = second[0] += 14;
				id = bCAD.createLine(first, second);
				idObject.Add(id);
				first[0] = second[0] += 53;
				id = bCAD.createLine(first, second);
				idObject.Add(id);
				
				first[0] = bP[0];
				second[0] = bP[0] + 120;
				first[1] = second[1] = bP[1] + 15;
				id = bCAD.createLine(first, second);
				idObject.Add(id);
			}
		}
		
		/// <summary>Строит верхний блок с размерами для ограничителей перехода</summary>
		private void drawTopFrame(double[] bP)
		{
			// Here bP is a top point, and the outline steps down from it: y−24 from x to x+70, up
			// to y−14, across to x+137, then up to y. A vertical at x+84 from y to y−14 and a line
			// at y−7 from x+84 to x+137 divide the right part.
			setSolidLine();
			
			double[] first = { bP[0],      bP[1] - 24, bP[2] };
			double[] second = { bP[0] + 70, bP[1] - 24, bP[2] };

			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0];
			first[1] = bP[1] - 14;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			second[1] = first[1];
			second[0] += 67;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0];
			first[1] = bP[1];
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] = second[0] -= 53;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			second[1] = first[1] -= 7;
			second[0] += 53;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
		}
		
		/// <summary>Строит дополнительный блок основной надписи</summary>
		/// <param name="bP">левая нижняя точка рамочки формата</param>
		private void drawDrawingMainInscriptionAdd(double[] bP)
		{
			// A column 20 wide and 25 high that hangs left of bP[0] and below bP[1]. Its outline
			// at x−20 and y−25 is main, the rows at 5-unit steps are thin, and the closing line at
			// bP[1] is main again. ZONE is centered in the bottom row.
			bCAD.setLineWidth(mainLW);
			//рамочка
			double[] first = { bP[0] - 20, bP[1], bP[2] };
			double[] second = { bP[0] - 20, bP[1] - 25, bP[2] };
			
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			first[0] += 20;
			first[1] = second[1];
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			//разлиновка
			bCAD.setLineWidth(thinLW);
			for (int i = 1; i < 5; i++)
			{
				first[1] = second[1] += 5;
				id = bCAD.createLine(first, second);
				idObject.Add(id);
			}

			bCAD.setLineWidth(mainLW);
			first[1] = second[1] += 5;
			id = bCAD.createLine(first, second);
			idObject.Add(id);
			
			//текст
			double fW = 2.5;
			double fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			first[0] = bP[0] - 20 + (20 - bCAD.textLength(ZONE, FONT_NAME, fW))/2;
			first[1] = bP[1] - 25 + 0.6;
			id = bCAD.createText2D(first, ZONE, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
		}
		
		/// <summary>Строит рамку</summary>
		/// <param name="bP">левая нижняя точка рамочки формата</param>
		/// <param name="width">ширина формата</param>
		/// <param name="height">высота формата</param>
		private void drawMainFrame(double[] bP, double width, double height)
		{
			// The outer sheet edge is optional and drawn with line width 0. The inner frame is
			// always drawn, inset 20 on the left and 5 on the other sides; 210 × 297 gives a 185 ×
			// 287 frame from (20, 5).
			if (dataFormatINI.mainFrame)
			{
				bCAD.setLineWidth(0);
				id = bCAD.createRect(bP, width, height);
				idObject.Add(id);
			}
			
			double[] newBP = { bP[0] + 20, bP[1] + 5, bP[2] };
			bCAD.setLineWidth(mainLW);
			id = bCAD.createRect(newBP, width - 25, height - 10);
			idObject.Add(id);
		}

		#region Строит форматы
		private void drawForm1_Format(double[] bP, double width, double height)
		{
			// Clearing idObject starts a new format; everything drawn later by this call and by
			// the text method goes into the same group.
			idObject.Clear();
			setSolidLine();
			double[] newBP = {0, 0, bP[2]};
			//рамка
			drawMainFrame(bP, width, height);
			
			//ячейка для обозначения
			newBP[0] = bP[0] + 20;
			// Designation cell 70 × 14 at the top left of the inner frame; its top edge lands on
			// height − 5, the frame line.
			newBP[1] = bP[1] + height - 19;
			id = bCAD.createRect(newBP, 70, 14);
			idObject.Add(id);
			
			//основная надпись
			newBP[0] = bP[0] + width - 190;
			// The 185-wide inscription starts at width − 190, so its right edge meets the frame at
			// width − 5, and bP[1] + 5 puts it on the bottom frame line.
			newBP[1] = bP[1] + 5;
			drawMainInscription55(newBP);
			
			//левый вертикальный блок, который по длине = ширина рамки
			newBP[0] = bP[0] + 20;
			// newBP[1] still holds bP[1] + 5, so the 145-long strip spans bP[1]+5 to bP[1]+150,
			// which needs height ≥ 155. The second strip starts at bP[1]+172, is 120 long and ends
			// at 292, the frame top of a 297-high sheet.
			if (height >= 155)
			{
				drawMainInscriptionVert(newBP);
				if (dataFormatINI.secondVert && height >= 297)
				{
					newBP[1] = bP[1] + 172;
					drawMainInscriptionVert2(newBP);
				}
			}
			//блок перехода
			if (dataFormatINI.topFrame)
			{
				// The point for the top frame is the top edge of the inner frame.
				newBP[1] = bP[1] + height - 5;
				drawTopFrame(newBP);
			}
			//верхний блок
			if (dataFormatINI.inscriptionUp)
			{
				// The 120-wide top block sits on the 55-high inscription (5 + 55 = 60) and is
				// right-aligned to the frame: width − 125 + 120 = width − 5.
				newBP[1] = bP[1] + 60;
				newBP[0] = bP[0] + width - 125;
				drawTopInscription(newBP, false);
			}
			//доп. блок основной надписи
			if (dataFormatINI.inscriptionAdd && width >= 230)
			{
				// The extra block hangs left of the inscription's left edge, from 60 down to 35,
				// and is drawn only when width ≥ 230.
				newBP[1] = bP[1] + 60;
				newBP[0] = bP[0] + width - 190;
				drawDrawingMainInscriptionAdd(newBP);
			}
		}
		
		/// <summary>
		/// Frame for first text sheets. It has the same frame and strips as drawForm1_Format but
		/// uses the 40-high inscription. There is no designation cell or top frame, and the top
		/// block at 45 (5 + 40) gets its extra row.
		/// </summary>
		public virtual void drawForm2_Format(double[] bP, double width, double height)
		{		
			idObject.Clear();
			setSolidLine();
			double[] newBP = {0, 0, bP[2]};
			//рамка
			drawMainFrame(bP, width, height);
			
			//основная надпись
			newBP[0] = bP[0] + width - 190;
			newBP[1] = bP[1] + 5;
			drawMainInscription40(newBP);
				
			//левый вертикальный блок
			newBP[0] = bP[0] + 20;
			if (height >= 155)
			{
				drawMainInscriptionVert(newBP);
				if (dataFormatINI.secondVert && height >= 297)
				{
					newBP[1] = bP[1] + 172;
					drawMainInscriptionVert2(newBP);
				}
			}
			
			//верхний блок
			if(dataFormatINI.inscriptionUp)
			{
				newBP[1] = bP[1] + 45;
				newBP[0] = bP[0] + width - 125;
				drawTopInscription(newBP, true);
			}
		}
		
		/// <summary>
		/// Later drawing sheets: frame, designation cell, the 15-high inscription and only the
		/// first left strip.
		/// </summary>
		private void drawForm2a_Format(double[] bP, double width, double height)
		{
			idObject.Clear();
			setSolidLine();
			double[] newBP = {0, 0, bP[2]};
			//рамка
			drawMainFrame(bP, width, height);
			
			//ячейка для обозначения
			newBP[0] = bP[0] + 20;
			newBP[1] = bP[1] + height - 19;
			id = bCAD.createRect(newBP, 70, 14);
			idObject.Add(id);
			
			//основная надпись
			newBP[0] = bP[0] + width - 190;
			newBP[1] = bP[1] + 5;
			drawMainInscription15(newBP);
			
			//левый вертикальный блок
			newBP[0] = bP[0] + 20;
			if (height >= 155)
			{
				drawMainInscriptionVert(newBP);
			}
		}
		
		/// <summary>
		/// Same steps as drawForm2a_Format without the designation cell.
		/// </summary>
		private void drawForm2a_Text_Format(double[] bP, double width, double height)
		{
			idObject.Clear();
			setSolidLine();
			double[] newBP = {0, 0, bP[2]};
			//рамка
			drawMainFrame(bP, width, height);
			
			//основная надпись
			newBP[0] = bP[0] + width - 190;
			newBP[1] = bP[1] + 5;
			drawMainInscription15(newBP);
			
			//левый вертикальный блок
			newBP[0] = bP[0] + 20;
			if (height >= 155)
			{
				drawMainInscriptionVert(newBP);
			}
		}
		
		/// <summary>
		/// The sheet is fixed at 210 × 297 whatever size the caller passes; step is the row pitch
		/// of the table ruling.
		/// </summary>
		private void drawSpecification(double[] bP, double step)
		{
			idObject.Clear();
			setSolidLine();
			
			double width = 210;
			double height = 297;
			
			// point starts at the table's right edge (x+205) on the header line at y+277, and each
			// ruling step moves it down by step.
			double[] point = {bP[0] + width - 5,   bP[1] + height - 20,   bP[2]};
			double[] secondPoint = { 0, 0, bP[2] };
			
			drawMainFrame(bP, width, height);
			
			secondPoint[0] = bP[0] + width - 190;
			secondPoint[1] = bP[1] + 5;
			drawMainInscription40(secondPoint);
			
			//левый вертикальный блок
			secondPoint[0] = bP[0] + 20;
			drawMainInscriptionVert(secondPoint);
					
			//разлиновки
			bCAD.setLineWidth(thinLW);
			// 232 is the distance from the header line (277) to the top of the inscription (45).
			// With step 8, 232/8 = 29, so i runs from 1 to 28 and draws rows from y+269 down to
			// y+53. secondPoint[0] is still bP[0]+20 from the strip call, so the rows span the
			// whole table width.
			for (int i = 1; i < 232/step; i++)
			{
				secondPoint[1] = point[1] -= step;
				id = bCAD.createLine(secondPoint, point);
				idObject.Add(id);
			}

			bCAD.setLineWidth(mainLW);
			// Cumulative column edges at x+26, 32, 40, 110, 173 and 183, drawn as main lines from
			// the frame top (y+292) down to the top of the inscription (y+45).
			double[] x = { 6, 6, 8, 70, 63, 10 };
			secondPoint[0] = point[0] = bP[0] + 20;
			secondPoint[1] = bP[1] + height - 5;
			point[1] = bP[1] + 45;

			for (int i = 0; i < x.Length; i++)
			{
				secondPoint[0] = point[0] += x[i];
				id = bCAD.createLine(secondPoint, point);
				idObject.Add(id);
			}			
			
			// Bottom line of the header at y+277, across the table.
			secondPoint[0] = bP[0] + 20;
			point[0] = bP[0] + width - 5;
			secondPoint[1] = point[1] = bP[1] + height - 20;
			id = bCAD.createLine(secondPoint, point);
			idObject.Add(id);
			
			double fW = 3;
			double fH = 5;
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			// Vertical captions are centered on the 15-high header: start y = 276.8 + (15 −
			// length)/2. FORMAT uses width 3 and the other captions 3.5.
			point[1] = bP[1] + height - 20 - 0.2;
			
			secondPoint[0] = bP[0] + 25.5;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(FORMAT, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, FORMAT, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);

			fW = 3.5;
			secondPoint[0] += 6;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(ZONE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, ZONE, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[0] += 7;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(POS, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, POS, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[0] = bP[0] + width - 29;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(QTY, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, QTY, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			
			// DESIGNATION and NAME are centered in the 70- and 63-wide columns at y+282.
			secondPoint[1] = bP[1] + height - 15;
			secondPoint[0] = bP[0] + 40 + (70 - bCAD.textLength(DESIGNATION, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, DESIGNATION, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[0] = bP[0] + 110 + (63 - bCAD.textLength(NAME, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, NAME, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			
			secondPoint[1] = secondPoint[1] = bP[1] + height - 20 + 7.5;
			// The two-line note caption is centered in the last column, which starts at x+183 and
			// is 22 wide (29 − 7).
			secondPoint[0] = bP[0] + width - 20 - 7 + (29 - 7 - bCAD.textLength(NOTICE_P1, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, NOTICE_P1, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[1] = secondPoint[1] = bP[1] + height - 20 + 2.5;
			id = bCAD.createText2D(secondPoint, NOTICE_P2, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
		}
		
		/// <summary>
		/// Same layout as drawSpecification but with the 15-high inscription, so the rows and
		/// columns reach down to y+20.
		/// </summary>
		private void drawSpecification_Page2(double[] bP, double step)
		{
			idObject.Clear();
			setSolidLine();
			
			double width = 210;
			double height = 297;
			
			double[] point = {bP[0] + width - 5,   bP[1] + height - 20,   bP[2]};
			double[] secondPoint = { 0, 0, bP[2] };
			
			drawMainFrame(bP, width, height);
			
			secondPoint[0] = bP[0] + width - 190;
			secondPoint[1] = bP[1] + 5;
			drawMainInscription15(secondPoint);
			
			//левый вертикальный блок
			secondPoint[0] = bP[0] + 20;
			drawMainInscriptionVert(secondPoint);
					
			//разлиновки
			bCAD.setLineWidth(thinLW);
			// 257 = 277 − 20. With step 8, 257/8 = 32.125, so 32 rows are drawn from y+269 down to
			// y+21.
			for (int i = 1; i < 257/step; i++)
			{
				secondPoint[1] = point[1] -= step;
				id = bCAD.createLine(secondPoint, point);
				idObject.Add(id);
			}

			bCAD.setLineWidth(mainLW);
			double[] x = { 6, 6, 8, 70, 63, 10 };
			secondPoint[0] = point[0] = bP[0] + 20;
			secondPoint[1] = bP[1] + height - 5;
			// The columns now end at y+20, the top of the 15-high inscription.
			point[1] = bP[1] + 20;

			for (int i = 0; i < x.Length; i++)
			{
				secondPoint[0] = point[0] += x[i];
				id = bCAD.createLine(secondPoint, point);
				idObject.Add(id);
			}			
			
			secondPoint[0] = bP[0] + 20;
			point[0] = bP[0] + width - 5;
			secondPoint[1] = point[1] = bP[1] + height - 20;
			id = bCAD.createLine(secondPoint, point);
			idObject.Add(id);
			
			double fW = 3;
			double fH = 5;
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			point[1] = bP[1] + height - 20 - 0.2;
			
			secondPoint[0] = bP[0] + 25.5;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(FORMAT, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, FORMAT, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);

			fW = 3.5;
			secondPoint[0] += 6;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(ZONE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, ZONE, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[0] += 7;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(POS, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, POS, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[0] = bP[0] + width - 29;
			secondPoint[1] = point[1] + (15 - bCAD.textLength(QTY, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, QTY, fW, fH, Math.PI/2 + angle, ital, FONT_NAME);
			idObject.Add(id);
			
			secondPoint[1] = bP[1] + height - 15;
			secondPoint[0] = bP[0] + 40 + (70 - bCAD.textLength(DESIGNATION, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, DESIGNATION, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[0] = bP[0] + 110 + (63 - bCAD.textLength(NAME, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, NAME, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			
			secondPoint[1] = secondPoint[1] = bP[1] + height - 20 + 7.5;
			secondPoint[0] = bP[0] + width - 20 - 7 + (29 - 7 - bCAD.textLength(NOTICE_P1, FONT_NAME, fW))/2;
			id = bCAD.createText2D(secondPoint, NOTICE_P1, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
			secondPoint[1] = secondPoint[1] = bP[1] + height - 20 + 2.5;
			id = bCAD.createText2D(secondPoint, NOTICE_P2, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
		}
		#endregion
	
		/// <summary>Анализирует длину и возвращает индекс шрифта с необходимой высотой</summary>
		private int findFontHeight(string data, double maxLen, double maxHeight)
		{
			// Tries rows from the largest down and returns the first whose text, measured at the
			// row's width plus height·0.7·tan(ital), fits maxLen and whose height is at most
			// maxHeight; maxHeight 7.5 skips only row 3. It returns 0 when no row passes, so the
			// smallest size is then used.
			for (int i = fontMetr.Length - 1; i > -1 ; i--)
			{
				if ((bCAD.textLength(data, FONT_NAME, fontMetr[i][1]) + fontMetr[i][0] * 0.7 * Math.Tan(ital) <= maxLen)
				    && (maxHeight >= fontMetr[i][0])
				   )
				     return i;
			}
			
			return 0;
		}
		
		/// <summary>Строит в блоке указанный текст</summary>
		/// <param name="product">наименование</param>
		private void drawProductString(double[] bP, string product, double fW, double fH)
		{
			// Greedy word wrap with a shrinking font, starting at fontMetr row 3. Words split on
			// spaces fill a line while its measured length plus delta stays under 68, and a word
			// that would overflow starts the next line. The fW and fH arguments are overwritten by
			// the chosen row.
			SupportClass.Tokenizer product_tknz;
			List<string> product_data = new List<string>();

			string data = string.Empty;
			string word = string.Empty;
			
			int tknCount = 0;
			double dataLen = 0;
			double dataLenMax = 0;
			double maxWidth = 0;
			
			bool startCalculation = true;
			int fontIndexTmp = 3;
			
			while(startCalculation)
			{
				fW = fontMetr[fontIndexTmp][1];
				fH = fontMetr[fontIndexTmp][0];
				word = data = string.Empty;
				maxWidth = 68;
				
				product_tknz = new SupportClass.Tokenizer(product, " ");
				tknCount = product_tknz.Count;
				
				dataLenMax = dataLen = 0;
			
				product_data.Clear();
				
				for(int i = 0; i < tknCount; i++)
				{
					word = product_tknz.NextToken();
					// Each kept word carries a trailing space, so the measured lengths include it.
					if((bCAD.textLength(data + word, FONT_NAME, fW) + delta(fH, ital)) < maxWidth)
					{
						data += word + " ";
					}
					else
					{
					    dataLen = bCAD.textLength(data, FONT_NAME, fW) + delta(fH, ital);
						if(dataLen > dataLenMax)
						    dataLenMax = dataLen;
						
						// An empty pending line is not stored; this happens when the first word
						// alone is already too long.
						if(data.Length > 0)
							product_data.Add(data);
						data = word + " ";
					}
				}

				dataLen = bCAD.textLength(data, FONT_NAME, fW) + delta(fH, ital);
				// The last pending line is stored in every case, so a product with no tokens
				// yields one empty line.
				product_data.Add(data);
				
				if(dataLen > dataLenMax)
					dataLenMax = dataLen;
				
				// The widest of all lines is checked here, since a single word may exceed the
				// wrap limit on its own.
				if(((product_data.Count * fH) > 24) || (dataLenMax > maxWidth))
				{
					// Too many lines for the 24-high budget, or any line that is too wide, means a
					// retry one row smaller: 3 lines at height 10 give 30 > 24, while at height 7
					// they give 21 and pass. Row 0 ends the loop whatever the result, with its
					// sizes already in fW and fH.
					if(fontIndexTmp == 0)
						startCalculation = false;
					
					fontIndexTmp--;
				}
				else
				    startCalculation = false;
			}
			//вывод
			double[] newBP = {  bP[0] + 2 + (70 - dataLenMax) / 2,    
			                    bP[1] + 25 - (25 - fH * product_data.Count)/2 - fH,    
			                    bP[2]
			                 };
			
			// Lines are centered in a 70-wide, 25-high box above bP: x = bP[0] + 2 + (70 −
			// widest)/2, the first baseline is at bP[1] + 25 − (25 − n·fH)/2 − fH, and each
			// further line is fH lower. With n = 3 and fH = 7 the baselines are 16, 9 and 2 above
			// bP[1].
			int[] stringID = new int[product_data.Count];
			bCAD.setTextLineWidth(fW * fontStandardLW/14);

			for(int i = 0; i < product_data.Count; i++)
			{
				stringID[i] = bCAD.createText2D(newBP, product_data[i], fW, fH, angle, ital, FONT_NAME);
				idObject.Add(stringID[i]);
				newBP[1] -= fH;
			}

			// Each product line also gets object data under EskdFormatGuid: four leading bytes
			// left zero, then the line's bytes from SupportClass.ToByteArray.
			for(int i = 0; i < product_data.Count; i++)
			{
				byte[] Buf = new byte[product_data[i].Length];
				Buf = SupportClass.ToByteArray(product_data[i]);

				byte[] data1 = new byte[4 + product_data[i].Length];

				for (int j = 4; j < data1.Length; j++)
				    data1[j] = Buf[j - 4];
				
				bCAD.setObjectData(stringID[i], StdGuids.EskdFormatGuid, data1);
			}
		}
		
		/// <summary>
		/// Uses the shared angle and ital, so every field takes the sheet's rotation and slant.
		/// </summary>
		private void drawDataString(double[] bP, string dataString, double fW, double fH)
		{
			id = bCAD.createText2D(bP, dataString, fW, fH, angle, ital, FONT_NAME);
			idObject.Add(id);
		}
		#endregion
				
		/// <summary>
		/// Passed as the slant argument of every createText2D call and used through Math.Tan in
		/// delta and findFontHeight; tan(ital) ≈ 0.268.
		/// </summary>
		private double ital = 0.2617993877991494;
		
		#region Строит текст в блоках
		/// <summary>
		/// Fills the 55-high inscription of a first drawing sheet. Here fH holds 2.5 and fW holds
		/// 3.5, and they go into drawDataString's width and height slots. After each findFontHeight
		/// call, fH takes fontMetr[i][1] and fW takes fontMetr[i][0].
		/// </summary>
		public virtual void drawFirstPageDrawingString(double[] bP, int width, int height)
		{
			double[] newBP = {   
			    bP[0] + width - 190 + 18,
			    bP[1] + 30 + 0.6,    
			    bP[2]
			 };
			
			//1 страница основной надписи
			double fH = 2.5;
			double fW = 3.5;
			// The previous stroke width returned here is restored at the end, so the caller's
			// setting survives.
			double saveFontWidth = bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			// Names start 18 units right of the inscription's left edge, at y offsets 30.6, 25.6,
			// 20.6, 10.6 and 5.6 from bP.
			drawDataString(newBP, dataFormatINI.develop, fH, fW);
			newBP[1] -= 5;
			drawDataString(newBP, dataFormatINI.check, fH, fW);
			newBP[1] -= 5;
			drawDataString(newBP, dataFormatINI.tControl, fH, fW);
			newBP[1] -= 10;
			drawDataString(newBP, dataFormatINI.nControl, fH, fW);
			newBP[1] -= 5;
			drawDataString(newBP, dataFormatINI.confirme, fH, fW);
			
			// The product name goes into the 70 × 25 cell that starts at width − 125 and spans
			// bP[1]+20 to bP[1]+45.
			newBP[0] = bP[0] + width - 125;
			newBP[1] = bP[1] + 20;
			drawProductString(newBP, dataFormatINI.product, fH, fW);
			
			//определяем размер шрифта материала
			double sData;
			double data2L;
			double data3L;
			// dataMData is material1 plus whichever of material2 and material3 measures longer,
			// and it only drives the font choice. If the appended part is empty, the string equals
			// material1 and may use up to 15 of height; otherwise the limit is 7.5, so two stacked
			// lines fit.
			string dataMData = dataFormatINI.material1;
			
			fH = 2.5;
			fW = 3.5;
			data2L = bCAD.textLength(dataFormatINI.material2, FONT_NAME, fH) + delta(fW, ital);
			data3L = bCAD.textLength(dataFormatINI.material3, FONT_NAME, fH) + delta(fW, ital);
			
			if (data3L > data2L)
			{
				data2L = data3L;
				dataMData += dataFormatINI.material3;
			}
			else
				dataMData += dataFormatINI.material2;
			
			//выбор шрифта
			if (String.CompareOrdinal(dataMData, dataFormatINI.material1) == 0)
				fontID = findFontHeight(dataMData, 69, 15);    //5 марка
			else
				fontID = findFontHeight(dataMData, 69, 7.5);   //2.5 марка               
			
			// Lengths are measured again at the chosen size.
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			data2L = bCAD.textLength(dataFormatINI.material2, FONT_NAME, fH) + delta(fW, ital);
			data3L = bCAD.textLength(dataFormatINI.material3, FONT_NAME, fH) + delta(fW, ital);
			if (data3L > data2L)
			    data2L = data3L;
			
			// sData is the total width of material1 plus the wider stacked part, and the whole
			// group is centered in the 70-wide material cell.
			sData = bCAD.textLength(dataFormatINI.material1, FONT_NAME, fH) + delta(fW, ital);
			sData += data2L;

			newBP[0] = bP[0] + width - 125 + (70 - sData) / 2;
			// The material1 baseline is bP[1] + 12.5 − h/2, centered in the 15-high band from
			// bP[1]+5 to bP[1]+20. material2 starts 1 unit after material1 and h/2 higher, and
			// material3 sits one height lower than material2.
			newBP[1] = bP[1] + 5 + 7.5 - fW/2;
			drawDataString(newBP, dataFormatINI.material1, fH, fW);
			
			newBP[0] += sData - data2L + 1;
			newBP[1] += fW/2;
			drawDataString(newBP, dataFormatINI.material2, fH, fW);
			newBP[1] -= fW;
			drawDataString(newBP, dataFormatINI.material3, fH, fW);
			
			// Drawn only when the stacked part measures longer than the slant allowance alone. The
			// newBP[1] += fW inside the initializer also moves newBP, so both ends of the line sit
			// at bP[1] + 12.5, between material2 and material3.
			if (data2L > delta(fW, ital))
			{
				double[] newBP2 = {
				    newBP[0] + data2L, 
				    newBP[1] += fW, 
				    newBP[2]
				};
				id = bCAD.createLine(newBP, newBP2);
				idObject.Add(id);
			}
			//документ
			fontID = findFontHeight(dataFormatINI.document, 120, 15);
			// The document field is at most 120 long and 15 high and is centered in the band whose
			// middle is bP[1] + 52.5.
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);

			data2L = bCAD.textLength(dataFormatINI.document, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 125 + (120 - data2L) / 2;
			newBP[1] = bP[1] + 60 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.document, fH, fW);
			
			//документ в ячейке для обозначения
			fontID = findFontHeight(dataFormatINI.document, 70, 14);
			// The same text is repeated in the designation cell, turned by Math.PI so it reads
			// upside down. Its anchor x = bP[0] + 90 − (70 − length)/2 is at the right, and the
			// text runs left from there, ending the same distance from x+20.
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			data2L = bCAD.textLength(dataFormatINI.document, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + 90 - (70 - data2L) / 2;
			newBP[1] = bP[1] + height - 19+ 7 + fW/2;

			id = bCAD.createText2D(newBP, dataFormatINI.document, fH, fW, Math.PI + angle, ital, FONT_NAME);
			idObject.Add(id);
			
			//наименование предприятия
			fontID = findFontHeight(dataFormatINI.factory, 50, 15);
			// The factory name fits 50 × 15 and is centered in the cell from width − 55, whose
			// middle height is bP[1] + 12.5.
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			data2L = bCAD.textLength(dataFormatINI.factory, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 55 + (50 - data2L) / 2;
			newBP[1] = bP[1] + 20 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.factory, fH, fW);
	
			int fontIDTmp;
			
			//масса и масштаб
			fontID = findFontHeight(dataFormatINI.mass, 17, 15);
			// Mass and scale share the smaller of the two indices, so both use one size that fits
			// 17 wide; scale is trimmed before it is measured and drawn.
			fontIDTmp = findFontHeight(dataFormatINI.scale.Trim(), 17, 15);
			
			if(fontID >= fontIDTmp)
			{
				fH = fontMetr[fontIDTmp][1];
				fW = fontMetr[fontIDTmp][0];
			}
			else
			{
				fH = fontMetr[fontID][1];
				fW = fontMetr[fontID][0];
			}
			
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			//масса
			data2L = bCAD.textLength(dataFormatINI.mass, FONT_NAME, fH) + delta(fW, ital);
			
			// Mass is centered in the 17-wide column from width − 40 and scale in the 18-wide
			// column from width − 23, both around bP[1] + 32.5.
			newBP[0] = bP[0] + width - 40 + (17 - data2L) / 2;
			newBP[1] = bP[1] + 40 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.mass, fH, fW);
			//масштаб
			data2L = bCAD.textLength(dataFormatINI.scale.Trim(), FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 23 + (18 - data2L) / 2;
			newBP[1] = bP[1] + 40 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.scale.Trim(), fH, fW);
			//лист
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			data2L = bCAD.textLength(SHEET, FONT_NAME, fH) + delta(fW, ital);
			
			// The sheet number goes 4 units past the SHEET caption length, measured from width −
			// 55, on the row at bP[1] + 20.6. The sheet count does the same after SHEETS from
			// width − 35.
			newBP[0] = bP[0] + width - 55 + data2L + 4;
			newBP[1] = bP[1] + 20 + 0.6;
			
			drawDataString(newBP, dataFormatINI.currentPage, fH, fW);
			
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			//листов:
			data2L = bCAD.textLength(SHEETS, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 35 + data2L + 4;
			newBP[1] = bP[1] + 20 + 0.6;
			
			drawDataString(newBP, dataFormatINI.numberPages, fH, fW);
			
			//формат
			string format = FORMAT_A + (6 - dataFormatINI.format);
			
			// The label is FORMAT_A followed by 6 − format, so format 2 gives FORMAT_A + "4". A
			// nonzero formatFactor adds a separator and formatFactor + 1, so a factor of 2 appends
			// 3.
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			//кратность
			if (dataFormatINI.formatFactor != 0)
			    format +=  "х" + (dataFormatINI.formatFactor + 1);
			
			// The label is placed at width − 37, 0.6 above bP, below the bottom frame line at
			// bP[1] + 5.
			newBP[0] = bP[0] + width - 7 - 30;
			newBP[1] = bP[1] + 0.6;
			
			id = bCAD.createText2D(newBP, format, fH, fW, angle, ital, FONT_NAME);
			idObject.Add(id);
			
			bCAD.setTextLineWidth(saveFontWidth);
		}
		
		/// <summary>
		/// Fills the 15-high inscription of later drawing sheets and writes the document into the
		/// designation cell.
		/// </summary>
		public virtual void drawSecondPageDrawingString(double[] bP, int width, int height)
		{
			double[] newBP = {bP[0], bP[1], bP[2]};
			
			double fH = 2.5;
			double fW = 3.5;
			//документ
			fontID = findFontHeight(dataFormatINI.document, 120, 15);
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			double saveFontWidth = bCAD.setTextLineWidth(fH * fontStandardLW/14);

			double data2L = bCAD.textLength(dataFormatINI.document, FONT_NAME, fH) + delta(fW, ital);
			
			// The document is centered in 110 units from width − 125, which is the column between
			// x+65 and x+175 of the 15-high inscription, around bP[1] + 12.5.
			newBP[0] = bP[0] + width - 125 + (110 - data2L) / 2;
			newBP[1] = bP[1] + 20 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.document, fH, fW);
			
			//документ в ячейке для обозначения
			fontID = findFontHeight(dataFormatINI.document, 70, 14);
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			data2L = bCAD.textLength(dataFormatINI.document, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + 90 - (70 - data2L) / 2;
			newBP[1] = bP[1] + height - 19+ 7 + fW/2;

			id = bCAD.createText2D(newBP, dataFormatINI.document, fH, fW, Math.PI + angle, ital, FONT_NAME);
			idObject.Add(id);
			
			// The page number has to fit 10 × 10 and is centered in the last column from width −
			// 15, around bP[1] + 10.
			fontID = findFontHeight(dataFormatINI.currentPage, 10, 10);
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			data2L = bCAD.textLength(dataFormatINI.currentPage, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 15 + (10 - data2L) / 2;
			newBP[1] = bP[1] + 10 - fW/2;

			drawDataString(newBP, dataFormatINI.currentPage, fH, fW);
			
			//формат
			string format = FORMAT_A + (6 - dataFormatINI.format);
			
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			//кратность
			if (dataFormatINI.formatFactor != 0 && dataFormatINI.formatType != 6)
			    format +=  "х" + (dataFormatINI.formatFactor + 1);
			
			newBP[0] = bP[0] + width - 7 - 30;
			newBP[1] = bP[1] + 0.6;
			
			id = bCAD.createText2D(newBP, format, fH, fW, angle, ital, FONT_NAME);
			idObject.Add(id);
			
			bCAD.setTextLineWidth(saveFontWidth);
		}
		
		/// <summary>
		/// Fills the 40-high inscription of first text sheets; drawFormat also uses it for first
		/// specification sheets, with a fixed 210 × 297 size.
		/// </summary>
		public virtual void drawFirstPageTextString(double[] bP, int width, int height)
		{
			double[] newBP = {bP[0] + width - 190 + 18, bP[1] + 25 + 0.6, bP[2]};
			
			//1 страница основной надписи
			double fH = 2.5;
			double fW = 3.5;
			double saveFontWidth = bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			// Names sit at y offsets 25.6, 20.6, 10.6 and 5.6; this layout has no row for
			// tControl.
			drawDataString(newBP, dataFormatINI.develop, fH, fW);
			newBP[1] -= 5;
			drawDataString(newBP, dataFormatINI.check, fH, fW);
			newBP[1] -= 10;
			drawDataString(newBP, dataFormatINI.nControl, fH, fW);
			newBP[1] -= 5;
			drawDataString(newBP, dataFormatINI.confirme, fH, fW);
			
			newBP[0] = bP[0] + width - 125;
			// The product cell spans bP[1]+5 to bP[1]+30, which is the 70 × 25 cell between x+65
			// and x+135 of this inscription.
			newBP[1] = bP[1] + 5;
			drawProductString(newBP, dataFormatINI.product, fH, fW);
			
			//документ
			fontID = findFontHeight(dataFormatINI.document, 120, 15);
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);

			double data2L = bCAD.textLength(dataFormatINI.document, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 125 + (120 - data2L) / 2;
			// The document is centered around bP[1] + 37.5, the middle of the 15-high top band.
			newBP[1] = bP[1] + 45 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.document, fH, fW);
			
			//наименование предприятия
			fontID = findFontHeight(dataFormatINI.factory, 50, 15);
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			data2L = bCAD.textLength(dataFormatINI.factory, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 55 + (50 - data2L) / 2;
			newBP[1] = bP[1] + 20 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.factory, fH, fW);
			
			//лист
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			data2L = bCAD.textLength(dataFormatINI.currentPage, FONT_NAME, fH) + delta(fW, ital);
			
			// The sheet number is centered in the 15-wide column from width − 40 and the count in
			// the 20-wide column from width − 25, both on the row at bP[1] + 20.6.
			newBP[0] = bP[0] + width - 40 + (15 - data2L) / 2;
			newBP[1] = bP[1] + 20 + 0.6;
			
			drawDataString(newBP, dataFormatINI.currentPage, fH, fW);
			
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			//листов:
			data2L = bCAD.textLength(dataFormatINI.numberPages, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 25 + (20 - data2L) / 2;
			newBP[1] = bP[1] + 20 + 0.6;
			
			drawDataString(newBP, dataFormatINI.numberPages, fH, fW);
			//формат
			string format = FORMAT_A + (6 - dataFormatINI.format);
			
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			//кратность
			if (dataFormatINI.formatFactor != 0 && dataFormatINI.formatType != 5)
			    format +=  "х" + (dataFormatINI.formatFactor + 1);
			
			newBP[0] = bP[0] + width - 7 - 30;
			newBP[1] = bP[1] + 0.6;
			id = bCAD.createText2D(newBP, format, fH, fW, angle, ital, FONT_NAME);
			idObject.Add(id);
			
			bCAD.setTextLineWidth(saveFontWidth);
		}
		
		/// <summary>
		/// Later text and specification sheets: the document within 110 units, the page number,
		/// then the format label.
		/// </summary>
		public virtual void drawSecondPageTextString(double[] bP, int width, int height)
		{
			double[] newBP = {bP[0], bP[1], bP[2]};
			
			double fH = 2.5;
			double fW = 3.5;

			//документ
			fontID = findFontHeight(dataFormatINI.document, 110, 15);
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			double saveFontWidth = bCAD.setTextLineWidth(fH * fontStandardLW/14);

			double data2L = bCAD.textLength(dataFormatINI.document, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 125 + (110 - data2L) / 2;
			newBP[1] = bP[1] + 20 - 7.5 - fW/2;

			drawDataString(newBP, dataFormatINI.document, fH, fW);
			
			fontID = findFontHeight(dataFormatINI.currentPage, 10, 10);
			fH = fontMetr[fontID][1];
			fW = fontMetr[fontID][0];
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			
			data2L = bCAD.textLength(dataFormatINI.currentPage, FONT_NAME, fH) + delta(fW, ital);
			
			newBP[0] = bP[0] + width - 15 + (10 - data2L) / 2;
			newBP[1] = bP[1] + 10 - fW/2;

			drawDataString(newBP, dataFormatINI.currentPage, fH, fW);
			
			//формат
			string format = FORMAT_A + (6 - dataFormatINI.format);
			
			fH = 2.5;
			fW = 3.5;
			bCAD.setTextLineWidth(fH * fontStandardLW/14);
			//кратность
			if (dataFormatINI.formatFactor != 0 && dataFormatINI.formatType != 6)
			    format +=  "х" + (dataFormatINI.formatFactor + 1);
			
			newBP[0] = bP[0] + width - 7 - 30;
			newBP[1] = bP[1] + 0.6;
			
			id = bCAD.createText2D(newBP, format, fH, fW, angle, ital, FONT_NAME);
			idObject.Add(id);
			
			bCAD.setTextLineWidth(saveFontWidth);
		}
		#endregion
		
		/// <summary>
		/// Stores d for all helpers and takes angle as the negated z rotation that
		/// Vectmatr.matr_z_angle reports for bCAD's current transform. It then draws one frame and
		/// one field set and groups all the created objects.
		/// </summary>
		public virtual int drawFormat(double[] bP, int width, int height, FormatINI.DataFormatINI d)
		{
			dataFormatINI = d;
			
			int result = -1;
			angle = -Vectmatr.matr_z_angle(bCAD.getTform());
			
			// Specification types force formatFactor to 0 before anything is drawn.
			if(d.formatType == 5 || d.formatType == 6)
				d.formatFactor = 0;
			
			// Any other formatType draws nothing and leaves idObject as the previous call left it.
			switch (d.formatType)
			{
				//чертеж 1 страница
				case 1:
					drawForm1_Format(bP, width, height);
					drawFirstPageDrawingString(bP, width, height);
				break;
				//чертеж >1 страницы
				case 2:
					drawForm2a_Format(bP, width, height);
					drawSecondPageDrawingString(bP, width, height);
				break;
				//первый лист текста/спецификации
				case 3:
					drawForm2_Format(bP, width, height);
					drawFirstPageTextString(bP, width, height);
				break;
				//последующие листы текста/спецификации
				case 4:
					drawForm2a_Text_Format(bP, width, height);
					drawSecondPageTextString(bP, width, height);
				break;
				//спецификации
				//1
				case 5:
					// Specification cases use row pitch 8 and the fixed 210 × 297 size for the
					// fields.
					drawSpecification(bP, 8);
					drawFirstPageTextString(bP, 210, 297);
				break;
				case 6:
					drawSpecification_Page2(bP, 8);
					drawSecondPageTextString(bP, 210, 297);
				break;
			}
			
			// Grouping has to come after the drawing so that idObject holds every id, and an empty
			// list gives -1. The group then gets the serialized parameters under EskdFormatGuid
			// and bP as its vertex under guidVert.
			result = makeNamedGroup(idObject, string.Empty);
			bCAD.setObjectData(result, StdGuids.EskdFormatGuid, getBytes());
			bCAD.setObjectVertices(result, guidVert, bP);
			
			return result;
		}
	}
}
