/*
 * Draws title-block frames for drawing, text and specification sheets into bCAD, then tags the
 * result with the sheet settings. drawFormat is the entry point. It stores the FormatData, derives
 * a text rotation from the current transform, and picks a frame method and a matching fill-in
 * method by formatType. It then groups every object id collected in idObject and attaches the
 * serialized settings. The frame methods clear idObject and the fill-in methods only add to it, so
 * the frame must be drawn first. All methods share the pen state in bCAD, the angle and ital
 * fields and the fontMetr size table.
 */
namespace drarebex.format
{
	using System;
	using drarebex;
	using drarebex.sys;
	using drarebex.util;
	using CyteRel.bCAD4;
	
	/// <summary>
	/// Holds pen widths, colour and the current FormatData for a series of drawFormat calls. Every
	/// shape is placed by fixed offsets from a base point array of X, Y and Z.
	/// </summary>
	public class DrawFormats
	{
		/// <summary>
		/// formatType values that drawFormat dispatches on. Any other value creates no objects. The
		/// two specification values also force formatFactor to 0.
		/// </summary>
		public const int FIRST_PAGE_DRAWING        = 1;
		public const int SECOND_PAGE_DRAWING       = 2;
		public const int FIRST_PAGE_TEXT           = 3;
		public const int SECOND_PAGE_TEXT          = 4;
		public const int FIRST_PAGE_SPECIFICATION  = 5;
		public const int SECOND_PAGE_SPECIFICATION = 6;

		/// <summary>
		/// Alignment codes for getDeltaText. Any other code gives a zero offset, which is left
		/// alignment.
		/// </summary>
		private const int TEXT_ALIGN_CENTER = 2;
		private const int TEXT_ALIGN_RIGHT  = 3;

		/// <summary>
		/// Passed to every textLength and createText2D call, so measured widths and drawn text use
		/// the same font.
		/// </summary>
		private string FONT_NAME =
			"DEFAULT";

		/// <summary>
		/// Label texts drawn into the title blocks. They are static and not readonly, so a value
		/// assigned at run time changes every frame drawn afterwards, including where the labels
		/// centred by their own length land.
		/// </summary>
		public static System.String MODIFY     = "Изм.";
		public static System.String SHEET      = "Лист";
		public static System.String DOC_NUM    = "N°докум.";
		public static System.String SIGNATURE  = "Подп.";
		public static System.String DATE       = "Дата";

		public static System.String CONFIRME   = "Утв.";
		public static System.String NCTRL      = "Н.контр.";
		public static System.String TCTRL      = "Т.контр.";
		public static System.String CHECK      = "Пров.";
		public static System.String DEVELOP    = "Разраб.";
		public static System.String CHAR       = "Лит.";
		public static System.String MASS       = "Масса";
		public static System.String SCALE      = "Масштаб";
		public static System.String SHEETS     = "Листов";

		/// <summary>
		/// Labels for the cells of the strip drawn by drawMainInscriptionVert. INQUIRY_NUM and
		/// FIRST_USE are drawn by drawMainInscriptionVert2.
		/// </summary>
		public static System.String NUM_SIGN   = "Инв. N° подп.";
		public static System.String SIGN_DATE  = "Подп. и дата";
		public static System.String INSTEAD_OF_NUM = "взам. инв. N°";
		public static System.String NUM_DUPL   = "Инв. N° дубл.";
		public static System.String INQUIRY_NUM = "Справ. N°";
		public static System.String FIRST_USE  = "Перв. прим.";

		/// <summary>
		/// Column headers for the specification tables.
		/// </summary>
		public static System.String ZONE       = "Зона";
		public static System.String FORMAT     = "Формат";
		public static System.String POS        = "Поз.";
		public static System.String QTY        = "Кол.";
		public static System.String DESIGNATION = "Обозначение";
		public static System.String NAME       = "Название";

		/// <summary>
		/// Both halves of one header broken over two lines, drawn one under the other in the
		/// specification note column.
		/// </summary>
		public static System.String NOTICE_P1  = "Приме-";
		public static System.String NOTICE_P2  = "чание";

		public static System.String FORMAT_A   = "Формат A";

		/// <summary>
		/// Id of the last object created. It is a shared scratch field that each drawing step
		/// overwrites just before recording it in idObject.
		/// </summary>
		private int id;
		/// <summary>
		/// Collects the ids of everything drawn for one format. The frame methods and drawFormat
		/// clear it, and drawFormat turns its contents into one group.
		/// </summary>
		private IdObjectStore idObject = new IdObjectStore();

		private int color;
		/// <summary>
		/// mainLW is used for outlines and thick dividers, thinLW for inner row lines.
		/// fontStandardLW scales the text line width, which is computed as fW * fontStandardLW /
		/// 14.
		/// </summary>
		private double mainLW;
		private double thinLW;
		private double fontStandardLW;
		/// <summary>
		/// Added to every text rotation. It is 0 until drawFormat sets it from the current
		/// transform.
		/// </summary>
		private double angle;
		/// <summary>
		/// Slant passed to createText2D: 15 degrees in radians, about 0.2618. delta uses it to
		/// widen measured text by fH * tan(15°), so fH 3.5 adds about 0.94.
		/// </summary>
		private double ital = 15 * Math.PI / 180;

		/// <summary>
		/// fontMetr index last returned by findFontHeight. The fill-in methods reuse it as a
		/// scratch value.
		/// </summary>
		private int fontID;
		/// <summary>
		/// Four size steps, smallest first. Column 0 is used as fH, which also spaces wrapped
		/// lines, and column 1 as fW; the rows run from {3.5, 2.5} to {10, 7}. findFontHeight and
		/// drawProductString search from index 3 down.
		/// </summary>
		private double[][] fontMetr = 
			new double[][] { new Double[] { 3.5, 2.5 },
						   new Double[] { 5.0, 3.5 },
						   new Double[] { 7.0, 5.0 },
						   new Double[] { 10.0, 7.0 } 
						   };
        
		/// <summary>
		/// Settings read by the frame and fill-in methods. They are replaced by setFormatData or by
		/// drawFormat's argument.
		/// </summary>
		private FormatData _data;

		/// <summary>
		/// Sets the bCAD pen right away, so constructing the object changes the current pattern,
		/// width and colour. thinLW defaults to half of mainLW (0.5 gives 0.25), and fontStandardLW
		/// defaults to 1.
		/// </summary>
		public DrawFormats(double mainLW, int color)
		{
			this.mainLW = mainLW;
			this.color = color;
			thinLW = mainLW/2;

			fontStandardLW = 1;

			bCAD.setLinePattern("Solid");
			bCAD.setLineScale(1);
			bCAD.setLineWidth(mainLW);
			bCAD.setColor(color);

			_data = new FormatData();
		}

		/// <summary>
		/// Replaces the halved thin width with an explicit value after the base constructor has
		/// run.
		/// </summary>
		public DrawFormats(double mainLW, double thinLW, int color) : this(mainLW, color)
		{
			this.thinLW = thinLW;
		}

		/// <summary>
		/// Adds a factor for the text line width. With fontLW 2 and fW 2.5, the width becomes 2.5 *
		/// 2 / 14 ≈ 0.357.
		/// </summary>
		public DrawFormats(double mainLW, double thinLW, double fontLW, int color) : this(mainLW, thinLW, color)
		{
			fontStandardLW = fontLW;
		}

		/// <summary>
		/// drawFormat overwrites this with its own argument, so it only affects direct calls to the
		/// public draw methods.
		/// </summary>
		public void setFormatData(FormatData data)
		{
			_data = data;
		}



		/// <summary>
		/// Returns -1 without calling bCAD when the list is empty. Otherwise it groups the ids and
		/// sets the group's kind to name.
		/// </summary>
		private int makeNamedGroup(System.Collections.Generic.List<System.Int32> objects, String name)
		{
			if (objects.Count == 0)
				return -1;
			int id = bCAD.makeGroup(objects);
			bCAD.setObjectKind(id, name);
			return id;
		}

		/// <summary>
		/// Serializes the current FormatData: a fixed leading int, then each field preceded by its
		/// own int tag from 0 to 27 in this order, then -1 to close the list. Changing a tag, the
		/// order or a field's write type changes the layout drawFormat stores on the group.
		/// </summary>
		private byte[] getBytes() 
		{
			SupportClass.MemoryStream s = new SupportClass.MemoryStream(); 
			s.WriteInt(0x02022001);
			s.WriteInt(0);
			s.WriteInt(_data.format);
			s.WriteInt(1);
			s.WriteInt(_data.formatType);
			s.WriteInt(2);
			s.WriteInt(_data.formatFactor);
			s.WriteInt(3);
			s.WriteInt(_data.formatOrientation);
			s.WriteInt(4);
			s.WriteDouble(_data.formatScale);
			s.WriteInt(5);
			s.WriteString(_data.develop);
			s.WriteInt(6);
			s.WriteString(_data.check);
			s.WriteInt(7);
			s.WriteString(_data.tControl);
			s.WriteInt(8);
			s.WriteString(_data.nControl);
			s.WriteInt(9);
			s.WriteString(_data.confirme);
			s.WriteInt(10);
			s.WriteString(_data.product);
			s.WriteInt(11);
			s.WriteString(_data.material1);
			s.WriteInt(12);
			s.WriteString(_data.material2);
			s.WriteInt(13);
			s.WriteString(_data.material3);
			s.WriteInt(14);
			s.WriteString(_data.document);
			s.WriteInt(15);
			s.WriteString(_data.factory);
			s.WriteInt(16);
			s.WriteString(_data.mass);
			s.WriteInt(17);
			s.WriteString(_data.scale);
			s.WriteInt(18);
			s.WriteString(_data.currentPage);
			s.WriteInt(19);
			s.WriteString(_data.numberPages);
			s.WriteInt(20);
			s.WriteBoolean(_data.secondVert);
			s.WriteInt(21);
			s.WriteBoolean(_data.inscriptionUp);
			s.WriteInt(22);
			s.WriteBoolean(_data.inscriptionAdd);
			s.WriteInt(23);
			s.WriteBoolean(_data.topFrame);
		    s.WriteInt(24);
			s.WriteBoolean(_data.mainFrame);
			s.WriteInt(25);
			s.WriteDouble(_data.mainLW);
			s.WriteInt(26);
			s.WriteDouble(_data.thinLW);
			s.WriteInt(27);
			s.WriteDouble(_data.fontLW);			
			s.WriteInt(-1);
			// Rewinds the stream so ReadBytes returns everything written from the start.
			s.Position = 0;
			return s.ReadBytes((int)s.Length);
		}

		/// <summary>
		/// Resets to solid pattern, scale 1, mainLW and the colour. Frame methods call it first
		/// because earlier sections leave the width at thinLW or a text value.
		/// </summary>
		private void setSolidLine()
		{
			bCAD.setLinePattern("Solid");
			bCAD.setLineScale(1);
			bCAD.setLineWidth(mainLW);
			bCAD.setColor(color);
		}

		/// <summary>
		/// Horizontal shift of the top of a line of height fH slanted by angel. Text widths add it
		/// so slanted runs are not under-measured; with ital and fH 5 it is about 1.34.
		/// </summary>
		protected internal virtual double delta(double fH, double angel)
		{
			return fH * Math.Tan(angel);
		}


		/// <summary>
		/// Draws the five header labels of the change row, raised 0.6 above bP. Cells start at
		/// offsets 0, 7, 17, 40 and 55, matching the column lines of the main inscriptions. All
		/// labels but the first are centred as (cellWidth - textLength) / 2, so width 10 and length
		/// 6 gives offset 2.
		/// </summary>
		private void drawIzm_Data_String(double[] bP, double fW, double fH)
		{
			double[] p = { bP[0] + 0.5, bP[1] + 0.6, bP[2] };
			p[0] = bP[0] + 0.5;
			id = bCAD.createText2D(p, MODIFY, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p[0] = bP[0] + 7 + ((double)10 - bCAD.textLength(SHEET, FONT_NAME, fW))/2;
			id = bCAD.createText2D(p, SHEET, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			// This label and the next are centred by the length of a literal string rather than of
			// the constant drawn. Editing DOC_NUM or SIGNATURE therefore does not move them.
			p[0] = bP[0] + 17 + ((double)23 - bCAD.textLength("N° докум", FONT_NAME, fW))/2;
			id = bCAD.createText2D(p, DOC_NUM, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p[0] = bP[0] + 40 + (15 - bCAD.textLength("Подп", FONT_NAME, fW))/2;
			id = bCAD.createText2D(p, SIGNATURE, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p[0] = bP[0] + 55 + ((double)10 - bCAD.textLength(DATE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(p, DATE, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);
		}


		//
		//	Нижний основной блок (55x185)
		//
		public virtual void drawMainInscription55(double[] bP)
		{
			// Draws the 185 x 55 main inscription with its lower-left corner at bP: outline and
			// column lines first, then thin rows, then labels. Change-table columns are at X+7,
			// +17, +40, +55 and +65. The X+7 line spans only Y+30 to Y+55, because the signature
			// rows below use the full 0 to 17 width for their labels.
			setSolidLine();
			//  Линии утолщения
			int i;
			double[]
				p1 = { bP[0], bP[1], bP[2]},
				p2 = { bP[0] + 7, bP[1] + 30, bP[2]};

			id = bCAD.createRect(p1, 185, 55);
			idObject.writeInt(id);

			p1[0] += 7;
			p1[1] += 55;

			// This first column line runs from Y+55 down to Y+30 only.
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			// From here p2 sits on the bottom edge, so the lines at X+17, +40, +55 and +65 cross
			// the full height.
			p2[0] = p1[0] += 10;
			p2[1] = bP[1];

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 23;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 15;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);


			p2[0] = p1[0] += 10;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);


			//  Смещённые линии
			p1[0] = p2[0] = bP[0] + 185 - 50;
			// p1 drops to Y+40 while p2 stays at Y, giving the X+135 line that bounds the
			// right-hand cells.
			p1[1] -= 15;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 15;
			// Lines at X+150 and X+167 run from Y+40 to Y+20. The short one at X+155 (167 - 12)
			// then spans Y+15 to Y+20.
			p2[1] += 20;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 17;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] -= 12;
			p1[1] = bP[1] + 15;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			// Horizontals at Y+40 and Y+15 run from X+65 to X+185. Moving p2 to the left edge then
			// gives Y+30 and Y+35 from X to X+65.
			p1[0] = bP[0] + 65;
			p2[0] = bP[0] + 185;
			p1[1] = p2[1] = bP[1] + 40;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1] -= 25;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = bP[0];
			p2[1] = p1[1] += 15;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1] += 5;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);




			// Right-hand horizontals at Y+35 and Y+20, from X+135 to X+185.
			p1[0] = p2[0] = bP[0] + 185 - 50;
			p2[0] = bP[0] + 185;
			p1[1] = p2[1] = bP[1] + 35;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1] -= 15;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);




			// Thin rows left of X+65. The first loop draws Y+5 to Y+25, the jump of 10 passes the
			// thick Y+30 and Y+35 lines, and the second loop draws Y+40, +45 and +50.
			bCAD.setLineWidth(thinLW);

			p1[0] = bP[0];
			p2[0] = bP[0] + 65;
			p1[1] = p2[1] = bP[1];

			for (i = 1; i < 6; i++)
			{
				p1[1] = p2[1] += 5;

				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);
			}

			p1[1] = p2[1] += 10;
			for (i = 1; i < 4; i++)
			{
				p1[1] = p2[1] += 5;

				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);
			}

			// Thin dividers at X+140 and X+145 between Y+20 and Y+35.
			p1[1] = bP[1] + 20;
			p2[1] = bP[1] + 35;
			p1[0] = p2[0] = bP[0] + 185 - 45;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 5;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			double fW = 2.5;
			double fH = 3.5;
			// With fW 2.5 and fontStandardLW 1 the text width is 2.5 / 14 ≈ 0.179. The returned
			// value is handed back to setTextLineWidth at the end.
			double fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);


			// Signature labels sit at X+2 on baselines 0.6 above their row lines: Y+0.6, +5.6,
			// +15.6, +20.6 and +25.6. The 10 step skips one row.
			p1[0] = bP[0] + 2; p1[1] = bP[1] + 0.6;

			id = bCAD.createText2D(p1, CONFIRME, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] +=  5;
			id = bCAD.createText2D(p1, NCTRL, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] +=  10;
			id = bCAD.createText2D(p1, TCTRL, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] +=  5;
			id = bCAD.createText2D(p1, CHECK, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] +=  5;
			id = bCAD.createText2D(p1, DEVELOP, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);


			// The change-table header row sits on Y+30.
			p1[1] = bP[1] + 30.0;
			p1[0] = bP[0];
			drawIzm_Data_String(p1, fW, fH);


			// Labels in the Y+35 to Y+40 band, centred in cells starting at X+135 (15 wide), X+150
			// (17) and X+167 (18).
			p1[1] = bP[1] + 35  + 0.6;
			p1[0] =	bP[0] + 135 + ((double)15 -  bCAD.textLength(CHAR, FONT_NAME, fW))/2; 

			id = bCAD.createText2D(p1, CHAR, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[0] = bP[0] + 150 + ((double)17 - bCAD.textLength(MASS, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, MASS, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[0] = bP[0] + 167 + ((double)18 - bCAD.textLength(SCALE, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, SCALE, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);



			// Labels in the Y+15 to Y+20 band, placed at fixed offsets X+137 and X+157 rather than
			// centred.
			p1[1] = bP[1] + 15   + 0.6;
			p1[0] = bP[0] + 137;

			id = bCAD.createText2D(p1, SHEET, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[0] = bP[0] + 157;
			id = bCAD.createText2D(p1, SHEETS, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			bCAD.setTextLineWidth(fontW);
		}

		//
		//	Нижний основной блок (15x185)
		//
		public virtual void drawMainInscription15(double[] bP)
		{
			// Draws the 185 x 15 inscription for following sheets at bP. Column lines X+7 to X+65
			// cross the full height, and a sheet cell from X+175 to X+185 is split at Y+10. A
			// thick line at Y+5 and a thin one at Y+10 run left of X+65, and the change-table
			// header fills the bottom row.
			setSolidLine();
			//  Линии утолщения
			double fW;
			double fH, fontW;
			double[]
				p1 = { bP[0], bP[1], bP[2]},
				p2 = { bP[0] + 7, bP[1] + 15, bP[2]};

			id = bCAD.createRect(p1, 185, 15);
			idObject.writeInt(id);

			p1[0] +=   7;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 10;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 23;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 15;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 10;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);


			//  Смещённые линии
			p1[0] = p2[0] = bP[0] + 185 - 10;
			
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			//  Утолщённая линия для графы 1
			p1[0] =		bP[0];
			p2[0] =		bP[0] + 65;
			p1[1] = p2[1] = bP[1] + 5;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[1] = p2[1] += 5;
			p1[0] =	bP[0] + 185 - 10;
			p2[0] = p1[0] + 10;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			bCAD.setLineWidth(thinLW);


			p1[0] = bP[0];
			p2[0] = bP[0] + 65;
			p1[1] = p2[1] = bP[1] + 10;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[1] = bP[1];
			p1[0] = bP[0];
			fW = 2.5;
			fH = 3.5;
			bCAD.setLineWidth( fW * fontStandardLW / 14);
			
			drawIzm_Data_String(p1, fW, fH);

			fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			p1[1] = bP[1] + 10 + 0.6;
			// The sheet label is centred on X+180, the middle of the 10-wide cell, by subtracting
			// half its length.
			p1[0] = bP[0] + 185 - 5  - bCAD.textLength(SHEET, FONT_NAME, fW)/2; 

			id = bCAD.createText2D(p1, SHEET, fW, fH, angle, ital, FONT_NAME);		

			bCAD.setTextLineWidth(fontW);

			idObject.writeInt(id);
		}

		//
		//	Нижний основной блок (40x185)
		//
		public virtual void drawMainInscription40(double[] bP)
		{
			// Draws the 185 x 40 inscription for first text sheets. The X+7 column line starts at
			// Y+25 while the others span the full height. The right-hand cells lie between X+135
			// and X+185 below Y+25, and labels fill the rows.
			setSolidLine();
			//  Линии утолщения
			double fW;
			double fH, fontW;
			int i;
			double[]
				p1 = { bP[0], bP[1], bP[2]},
				p2 = { bP[0] + 7, bP[1] + 25, bP[2]};

			id = bCAD.createRect(p1, 185, 40);
			idObject.writeInt(id);

			// p1 moves to (X+7, Y+40), so the first column line spans only Y+25 to Y+40.
			p1[1] += 40;
			p1[0] = p2[0];

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 10;
			p2[1] = bP[1];

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 23;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 15;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 10;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);


			//  Смещённые линии
			p1[0] = p2[0] = bP[0] + 185 - 50;
			// The X+135 line runs from Y+25 to the base, since p2 is still on Y.
			p1[1] = bP[1] + 25;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 15;
			// X+150 and X+165 span Y+15 to Y+25. X+140 and X+145 (165 - 25, then + 5) span Y+15 to
			// Y+20.
			p2[1] = bP[1] + 15;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 15;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[1] -= 5;
			p1[0] = p2[0] -= 25;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[0] = p1[0] += 5;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);




			// Horizontals at Y+20 and Y+15 run from X+135 to X+185. Y+25 is full width, and Y+30
			// runs from X to X+65.
			p1[0] = bP[0] + 185 - 50;
			p2[0] = bP[0] + 185;
			p2[1] = p1[1];

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1] -= 5;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1] += 10;
			p1[0] = bP[0];
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1] += 5;
			p2[0] = bP[0] + 65;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);




			// Thin rows left of X+65 at Y+5 to Y+20, then Y+35. The +15 step passes the thick Y+25
			// and Y+30 lines.
			bCAD.setLineWidth(thinLW);
			p2[1] = p1[1] = bP[1];
			for (i = 1;i < 5;i ++)
			{
				p2[1] = p1[1] += 5;
				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);
			}
			p2[1] = p1[1] += 15;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);




			// Labels at X+2 on baselines Y+0.6, +5.6, +15.6 and +20.6, the 10 step skipping one
			// row.
			p1[0] = bP[0] + 2;
			p1[1] = bP[1] + 0.6;

			fW = 2.5;
			fH = 3.5;

			fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);


			id = bCAD.createText2D(p1, CONFIRME, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] +=  5;
			
			id = bCAD.createText2D(p1, NCTRL, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] +=  10;
			id = bCAD.createText2D(p1, CHECK, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] +=  5;
			id = bCAD.createText2D(p1, DEVELOP, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);


			p1[0] = bP[0];
			p1[1] = bP[1] + 25;
			drawIzm_Data_String(p1, fW, fH);


			// Labels in the Y+20 to Y+25 band, centred in cells from X+135 and X+150 (both 15
			// wide) and X+165 (18).
			p1[1] = bP[1] + 20 + 0.6;
			p1[0] =bP[0] + 135 +  ((double)15 - bCAD.textLength(CHAR, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, CHAR, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);


			p1[0] = bP[0] + 150 + ((double)15 - bCAD.textLength(SHEET, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, SHEET, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[0] = bP[0] + 165 + ((double)18 - bCAD.textLength(SHEETS, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, SHEETS, fW, fH, angle, ital, FONT_NAME);


			bCAD.setTextLineWidth(fontW);

			idObject.writeInt(id);
		}

		/// <summary>
		/// Draws the strip in its vertical form.
		/// </summary>
		virtual public void drawMainInscriptionVert(double[] bP) {
			drawMainInscriptionVert(bP,false);
		}

		virtual public void drawMainInscriptionVert(double[] bP, bool horiz) 
		{
			int a1=horiz?1:0, a2=horiz?0:1;
			setSolidLine();
			//  Линии утолщения
			double[]
				p1 = new double[3],
				p2 = new double[3];

			p1[a1] = bP[a1];
			p1[a2] = bP[a2];
			p1[2] = bP[2];

			// Subtracting (horiz ? -7 : 7) moves +7 along a1 when horizontal and -7 when vertical.
			// The same pattern repeats below.
			p2[a1] = bP[a1] - (horiz?-7:7);
			p2[a2] = bP[a2];
			p2[2] = bP[2];

			// The negative width in the vertical case makes the rectangle extend to smaller X from
			// bP.
			if (!horiz)
				id = bCAD.createRect(p1, -12, 145);
			else
				id = bCAD.createRect(p1, 145, 12);

			idObject.writeInt(id);

			p1[a1] -= horiz?-7:7;
			p1[a2] += 145;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			//  Линии с основной шириной
			p1[a1] -= horiz?-5:5;
			p2[a1] += horiz?-7:7;
			p1[a2] = p2[a2];

			double[] size = new double[4] {25, 35, 25, 25 };

			for (int i = 0;i < size.Length;i ++)
			{
				p1[a2] = p2[a2] += size[i];
				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);
			}

			// 0.6 past the 7 line into the 5-wide part, so text of fH 3.5 ends at 11.1 and stays
			// inside the 12 width.
			p1[a1] = bP[a1] -(horiz?-7.6:7.6); // Слегка ушли в рамку
			p1[a2] = bP[a2] + 0.6;

			double fW = 2.5;
			double fH = 3.5;
			double angle_ = horiz?angle:(Math.PI/2 + angle);

			double fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			// Each label is centred in its cell along a2 as start + (cellLength - textLength) / 2;
			// length 15 in a 25 cell gives offset 5.
			p1[a2] = bP[a2] + (25 - bCAD.textLength(NUM_SIGN, FONT_NAME, fW))/2; 

			id = bCAD.createText2D(p1, NUM_SIGN, fW, fH, angle_, ital, FONT_NAME);
			idObject.writeInt(id);


			p1[a2] = bP[a2] + 25 + (35 - bCAD.textLength(SIGN_DATE, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, SIGN_DATE, fW, fH, angle_, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[a2] = bP[a2] + 60 + (25 - bCAD.textLength(INSTEAD_OF_NUM, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, INSTEAD_OF_NUM, fW, fH, angle_, ital, FONT_NAME);
			idObject.writeInt(id);


			p1[a2] = bP[a2] + 85 + (25 - bCAD.textLength(NUM_DUPL, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, NUM_DUPL, fW, fH, angle_, ital, FONT_NAME);
			idObject.writeInt(id);


			p1[a2] = bP[a2] + 110 + (35 - bCAD.textLength(SIGN_DATE, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, SIGN_DATE, fW, fH, angle_, ital, FONT_NAME);
			bCAD.setTextLineWidth(fontW);

			idObject.writeInt(id);
		}

		/// <summary>
		/// Draws a second archive strip, 12 x 120, extending to smaller X from bP. It is split
		/// lengthwise at X-7 and across at Y+60, with one turned label centred in each 60-long
		/// half.
		/// </summary>
		public virtual void drawMainInscriptionVert2(double[] bP) 
		{
			setSolidLine();
			//  Линии утолщения

			double[]
				p1 = new double[3],
				p2 = new double[3];

			p1[0] = bP[0];
			p1[1] = bP[1];
			p1[2] = bP[2];

			p2[0] = bP[0]  - 7;
			p2[1] = bP[1];
			p2[2] = bP[2];

			id = bCAD.createRect(p1, -12, 120);
			idObject.writeInt(id);

			p1[0] -= 7;
			p1[1] += 120;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			//  Линии с основной шириной
			p1[0] -= 5;
			p2[0] = bP[0];
			p1[1] = p2[1] = bP[1] + 60;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = bP[0] - 7.6; // Слегка ушли в рамку

			double fW = 2.5;
			double fH = 3.5;

			double fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			p1[1] = bP[1] + (60 -  bCAD.textLength(INQUIRY_NUM, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p1, INQUIRY_NUM, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] = bP[1] + 60 + (60 -  bCAD.textLength(FIRST_USE, FONT_NAME, fW))/2;
			id = bCAD.createText2D(p1, FIRST_USE, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);

			bCAD.setTextLineWidth(fontW);

			idObject.writeInt(id);
		}

		//
		//	Верхний блок (8x---)
		//
		public virtual void drawTopInscription(double[] bP, bool text)
		{
			// Draws the 120 x 8 box at bP. When text is true, a row from Y+8 to Y+15 is added
			// above it, with verticals at X, X+14 and X+67 and a top line to X+120.
			setSolidLine();
			//	Рисуем прямоугольник высоты 8
			//	Рисуем дополнительные линии для графы 24, если требуется

			id = bCAD.createRect(bP, 120, 8);
			idObject.writeInt(id);

			if (text)
			{
				double[] p1 = new double[3];
				double[] p2 = new double[3];

				p1[0] = bP[0];
				p1[1] = bP[1] + 8;
				p1[2] = bP[2];

				p2[0] = bP[0];
				p2[1] = bP[1] + 15;
				p2[2] = bP[2];

				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);

				p2[0] = p1[0] += 14;
			
				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);

				p2[0] = p1[0] += 53;
			
				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);

				p1[0] = bP[0];
				p2[0] = bP[0] + 120;
				p1[1] = p2[1] = bP[1] + 15;

				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);
			}
		}

		public virtual void drawTopFrame(double[] bP)
		{
			// Draws cells hanging down from the line through bP. A line at Y-24 runs from X to
			// X+70, steps up at X+70 to Y-14, and runs on to X+137 and up to Y. A 53-wide cell
			// from X+84 to X+137 is split at Y-7.
			setSolidLine();
			//	Рисуем линии продолжения строк и заголовков строк, отсчитывая от правой стороны

			double[]
				p1 = { bP[0], bP[1] - 24, bP[2]},
				p2 = { bP[0] + 70, bP[1] - 24, bP[2]};

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = p2[0];
			p1[1] = bP[1] - 14;
			
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1];
			p2[0] += 67;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = p2[0];
			p1[1] = bP[1];
			
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = p2[0] -= 53;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p2[1] = p1[1] -= 7;
			p2[0] += 53;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);
		}

		public virtual void drawDrawingMainInscriptionAdd(double[] bP)
		{
			// Draws a 20-wide column of five 5-high cells to the left of bP, from Y-25 to Y. The
			// left and bottom lines are thick, the inner lines at Y-20 to Y-5 thin, and the top
			// line thick again. Only the width is set, so pattern and colour stay as last set.
			bCAD.setLineWidth(mainLW);
			//  Линии утолщения
			double fontW;
			int i;
			double[]
				p1 = { bP[0] - 20, bP[1], bP[2]},
				p2 = { bP[0] - 20, bP[1] - 25, bP[2]};

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] += 20;
			p1[1] = p2[1];

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			bCAD.setLineWidth(thinLW);

			for (i = 1; i < 5; i++)
			{
				p1[1] = p2[1] += 5;

				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);
			}

			bCAD.setLineWidth(mainLW);
			p1[1] = p2[1] += 5;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			double fW = 2.5;
			double fH = 3.5;
			fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			
			// The ZONE label is centred in the 20 width of the lowest cell.
			p1[0] = bP[0] - 20 + ((double)20 - bCAD.textLength(ZONE, FONT_NAME, fW))/2;
			p1[1] = bP[1] - 25 + 0.6;

			id = bCAD.createText2D(p1, ZONE, fW, fH, angle, ital, FONT_NAME);

			bCAD.setTextLineWidth(fontW);

			idObject.writeInt(id);
		}

		//
		//	Рисование формата
		//
		public virtual void drawMainFrame(double[] bP, double width, double height)
		{
			// The outer sheet outline is drawn with line width 0, and only when mainFrame is set.
			if (_data.mainFrame)
			{
				bCAD.setLineWidth(0);
				id = bCAD.createRect(bP, width, height);
				idObject.writeInt(id);
			}

			// The inner frame is inset 20 on the left and 5 elsewhere: for 210 x 297 it is 185 x
			// 287 from (X+20, Y+5). The main inscriptions are placed against it at X+width-190,
			// Y+5.
			double[] p1 = {bP[0]+20,bP[1]+5,bP[2]};
			bCAD.setLineWidth(mainLW);
			id = bCAD.createRect(p1, width - 25, height - 10);
			idObject.writeInt(id);
		}

		/// <summary>
		/// Draws the frame for a first drawing sheet. It clears idObject, so it must run before the
		/// fill-in method that adds text to the same group.
		/// </summary>
		public virtual void drawForm1_Format(double[] bP, double width, double height)
		{
			idObject.Clear();
			setSolidLine();
			double[] p = new double[] { bP[0], bP[1], bP[2]};

			drawMainFrame(bP, width, height);
			// 70 x 14 box in the top-left corner, with its top on the inner frame: height - 19 +
			// 14 = height - 5.
			p[0] = bP[0] + 20;
			p[1] = bP[1] + height - 19;
			id = bCAD.createRect(p, 70, 14);
			idObject.writeInt(id);
			
			// The inscription's right edge meets the inner frame: X + width - 190 + 185 = X +
			// width - 5.
			p[0] = bP[0] + width - 190;
			p[1] = bP[1] + 5;
			drawMainInscription55(p);
			
			p[0] = bP[0] + 20;

			// The strip runs from Y+5 to Y+150, inside the inner frame only when height ≥ 155. The
			// second strip runs from Y+172 to Y+292, so it also needs height 297 as well as
			// secondVert.
			if (height >= 155)
			{
				drawMainInscriptionVert(p);

				if (_data.secondVert) 
					if (height >= 297) 
					{
						p[1] = bP[1] + 172;
						drawMainInscriptionVert2(p);
					}
			}
		
			if (_data.topFrame) 
			{	
				p[1] = bP[1] + height - 5;
				drawTopFrame(p);
			}	

			// Both additions sit on top of the 55 block at Y+60. The extra column needs width ≥
			// 230 and is drawn at the inscription's left edge, reaching 20 further left.
			if (_data.inscriptionUp) 
			{
				p[1] = bP[1] + 60;
				p[0] = bP[0] + width - 125; 
				drawTopInscription(p, false);
			}

			if (_data.inscriptionAdd && width >= 230) 
			{
				p[1] = bP[1] + 60;
				p[0] = bP[0] + width - 190; 
				drawDrawingMainInscriptionAdd(p);
			}
		}

		/// <summary>
		/// Frame for a first text sheet: the 40 block, the side strips under the same height rules,
		/// and the top box at Y+45 with its extra row. It has no top-left box and no top frame.
		/// </summary>
		public virtual void drawForm2_Format(double[] bP, double width, double height)
		{
			idObject.Clear();
			setSolidLine();
			double[]
				p = { bP[0], bP[1], bP[2]};

			drawMainFrame(bP, width, height);
			p[0] = bP[0] + width - 190;
			p[1] = bP[1] + 5;
			drawMainInscription40(p);

			p[0] = bP[0] + 20;

			if (height >= 155)
			{
				drawMainInscriptionVert(p);

				if (_data.secondVert)
			        if (height >= 297) 
					{
						p[1] = bP[1] + 172;
						drawMainInscriptionVert2(p);
					}
			}
			
			if (_data.inscriptionUp) 
			{
				p[1] = bP[1] + 45;
				p[0] = bP[0] + width - 125;
				drawTopInscription(p, true);
			}

			
		}

		/// <summary>
		/// Frame for a following drawing sheet: the top-left box, the 15 block and one side strip,
		/// with no second strip.
		/// </summary>
		public virtual void drawForm2a_Format(double[] bP, double width, double height)
		{
			idObject.Clear();
			setSolidLine();
			double[]
				p = { bP[0], bP[1], bP[2]};

			drawMainFrame(bP, width, height);
			p[0] = bP[0] + 20;
			p[1] = bP[1] + height - 19;
			
			id = bCAD.createRect(p, 70, 14);
			idObject.writeInt(id);

			p[0] = bP[0] + width - 190;
			p[1] = bP[1] + 5;
			drawMainInscription15(p);

			p[0] = bP[0] + 20;

			if (height >= 155)
				drawMainInscriptionVert(p);
		}

		/// <summary>
		/// Same as drawForm2a_Format without the top-left box, for following text sheets.
		/// </summary>
		public virtual void drawForm2a_Text_Format(double[] bP, double width, double height)
		{
			idObject.Clear();
			setSolidLine();
			double[]
				p = { bP[0], bP[1], bP[2]};

			drawMainFrame(bP, width, height);
			p[0] = bP[0] + width - 190;
			p[1] = bP[1] + 5;
			drawMainInscription15(p);

			p[0] = bP[0] + 20;

			if (height >= 155)
				drawMainInscriptionVert(p);
		}

		/// <summary>
		/// Draws a first specification sheet, fixed at 210 x 297 with the 40 block. step sets the
		/// row pitch: thin lines go down from Y+277 while i &lt; 232 / step, so step 8 gives 28
		/// lines down to Y+53. Thick columns at cumulative 6, 12, 20, 90, 153 and 163 from X+20
		/// span Y+45 to Y+292. The header is closed at Y+277 and labelled.
		/// </summary>
		public virtual void drawSpecification(double[] bP, double step)
		{
			idObject.Clear();
			setSolidLine();
			double[]
				p1 = { bP[0] + 210 - 5, bP[1] + 297 - 20, bP[2]},
				p2 = new double[] { 0, 0, bP[2]};

			int i;
			double[] values = {6, 6, 8, 70, 63, 10};

			drawMainFrame(bP, 210, 297);
			p2[0] = bP[0] + 210 - 190;
			p2[1] = bP[1] + 5;
			drawMainInscription40(p2);

			p2[0] = bP[0] + 20;
			drawMainInscriptionVert(p2);

			bCAD.setLineWidth(thinLW);
			// p2 keeps X+20 from the strip's base point and p1 is at X+205, so each line spans the
			// table width; both move down together.
			for(i = 1; i < 232.0/step; i++) 
			{
				p2[1] = p1[1] -= step;
				id = bCAD.createLine(p2, p1);
				idObject.writeInt(id);
			}

			bCAD.setLineWidth(mainLW);

			p2[0] = p1[0] = bP[0] + 20;

			p2[1] = bP[1] + 297 - 5;
			p1[1] = bP[1] + 45;

			for (i = 0; i < values.Length; i++) 
			{
				p2[0] = p1[0] += values[i];
				id = bCAD.createLine(p2, p1);
				idObject.writeInt(id);
			}

			p2[0] = bP[0] + 20;
			p1[0] = bP[0] + 210 - 5;
			p2[1] = p1[1] = bP[1] + 297 - 20;
			id = bCAD.createLine(p2, p1);
			idObject.writeInt(id);

			double fW = 3;
			double fH = 5;
			double fontW =  bCAD.setTextLineWidth(fW*fontStandardLW/14);
			
			// Turned headers are centred along the 15-high header band that starts just below
			// Y+277.
			p1[1] = bP[1] + 297 - 20.2; 
			p2[0] = bP[0] + 25.5;
			p2[1] = (p1[1] + ((double)15 - bCAD.textLength (FORMAT, FONT_NAME, fW))/2);

			id = bCAD.createText2D(p2, FORMAT, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 3.5;

			p2[0] += 6;
			p2[1] = (p1[1] + ((double)15 - bCAD.textLength(ZONE, FONT_NAME, fW))/2);

			id = bCAD.createText2D(p2, ZONE, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] += 7;
			p2[1] = (p1[1] + ((double)15 - bCAD.textLength(POS, FONT_NAME, fW))/2);

			id = bCAD.createText2D(p2, POS, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] = bP[0] + 210 - 29;
			p2[1] = (p1[1] + ((double)15 -bCAD.textLength(QTY, FONT_NAME, fW))/2);
			id = bCAD.createText2D(p2, QTY, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[1] = bP[1] + 297 - 15;
			p2[0] = bP[0] + 40 + ((double)70 - bCAD.textLength(DESIGNATION, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p2, DESIGNATION, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] = bP[0] + 110 + ((double)63 - bCAD.textLength("Наименование", FONT_NAME, fW))/2;
			id = bCAD.createText2D(p2, "Наименование", fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[1] = bP[1] + 297 - 12.5;
			// The note header is split over two lines in the 22-wide last column, which starts at
			// X+183.
			p2[0] = bP[0] + 210 - 27 + ((double)22 - bCAD.textLength(NOTICE_P1, FONT_NAME, fW))/2;
			id = bCAD.createText2D(p2, NOTICE_P1, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[1] = bP[1] + 297 - 17.5;
			id = bCAD.createText2D(p2, NOTICE_P2, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			bCAD.setTextLineWidth(fontW);
		}

		/// <summary>
		/// Draws a following specification sheet with the 15 block. Rows are drawn while i &lt; 257
		/// / step (step 8 gives 32 lines down to Y+21), and column lines reach Y+20. The header
		/// matches the first sheet.
		/// </summary>
		public virtual void drawSpecification_Page2(double[] bP, double step)
		{
			idObject.Clear();
			setSolidLine();
			double[]
				p1 = { bP[0] + 210 - 5, bP[1] + 297 - 20, bP[2]},
				p2 = new double[] { 0, 0, bP[2]};

			int i;
			double[] values = {6, 6, 8, 70, 63, 10};

			
			drawMainFrame(bP, 210, 297);
			p2[0] = bP[0] + 210 - 190;
			p2[1] = bP[1] + 5;
			drawMainInscription15(p2);

			p2[0] = bP[0] + 20;
			drawMainInscriptionVert(p2);

			bCAD.setLineWidth(thinLW);
			for(i = 1; i < 257.0/step; i++) 
			{
				p2[1] = p1[1] -= step;
				id = bCAD.createLine(p2, p1);
				idObject.writeInt(id);
			}

			bCAD.setLineWidth(mainLW);
			p2[0] = p1[0] = bP[0] + 20;

			p2[1] = bP[1] + 297 - 5;
			p1[1] = bP[1] + 20;
			for (i = 0; i < values.Length; i++) 
			{
				p2[0] = p1[0] += values[i];
				id = bCAD.createLine(p2, p1);
				idObject.writeInt(id);
			}

			p2[0] = bP[0] + 20;
			p1[0] = bP[0] + 210 - 5;

			p2[1] = p1[1] = bP[1] + 297 - 20;
			id = bCAD.createLine(p2, p1);
			idObject.writeInt(id);

			double fW = 3;
			double fH = 5;
			double fontW =  bCAD.setTextLineWidth(fW*fontStandardLW/14);
			
			p1[1] = bP[1] + 297 - 20.2; 
			p2[0] = bP[0] + 25.5;
			p2[1] = (p1[1] + ((double)15 - bCAD.textLength(FORMAT, FONT_NAME, fW))/2);

			id = bCAD.createText2D(p2, FORMAT, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 3.5;
			p2[0] += 6;
			p2[1] = (p1[1] + ((double)15 - bCAD.textLength(ZONE, FONT_NAME, fW))/2);

			id = bCAD.createText2D(p2, ZONE, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] += 7;
			p2[1] = (p1[1] + ((double)15 - bCAD.textLength(POS, FONT_NAME, fW))/2);

			id = bCAD.createText2D(p2, POS, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] = bP[0] + 210 - 29;
			p2[1] = (p1[1] + ((double)15 - bCAD.textLength(QTY, FONT_NAME, fW))/2);

			id = bCAD.createText2D(p2, QTY, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[1] = bP[1] + 297 - 15;
			p2[0] = bP[0] + 40 + ((double)70 - bCAD.textLength(DESIGNATION, FONT_NAME, fW))/2;

			id = bCAD.createText2D(p2, DESIGNATION, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] = bP[0] + 110 + ((double)63 - bCAD.textLength("Наименование", FONT_NAME, fW))/2;
			id = bCAD.createText2D(p2, "Наименование", fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[1] = bP[1] + 297 - 12.5;
			p2[0] = bP[0] + 210 - 27 + ((double)22 - bCAD.textLength(NOTICE_P1, FONT_NAME, fW))/2;
			id = bCAD.createText2D(p2, NOTICE_P1, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[1] = bP[1] + 297 - 17.5;
			id = bCAD.createText2D(p2, NOTICE_P2, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			bCAD.setTextLineWidth(fontW);
		}

		/// <summary>
		/// Offset from a cell's start for text of the given fW. Centre gives (frameWidth -
		/// textWidth) / 2 and right gives frameWidth - textWidth; text wider than the cell yields a
		/// negative offset.
		/// </summary>
		double getDeltaText(String text, double frameWidth, double fontWidth, int align) 
		{
			double textWidth = bCAD.textLength(text, FONT_NAME, fontWidth);

			switch(align) 
			{
				case TEXT_ALIGN_CENTER :
					return (frameWidth-textWidth)/2;
				case TEXT_ALIGN_RIGHT :
					return frameWidth-textWidth;
				default :
					return 0;
			}
		}

		/// <summary>
		/// Draws a 407 x 210 landscape table at bp. The left block is built from value (X+5 to
		/// X+292) and the right block from value1 (X+297 to X+402), both heightTable high below
		/// Y+190. It adds thin rows every step in both blocks, a horizontal archive strip above the
		/// left block, and header captions.
		/// </summary>
		private void draw_MILELOR_Spec_main(double[] bp, double step, double heightTable)
		{
			setSolidLine();
			// Ширина колонок в графах 1-9
			double[] value = {6, 6, 8, 70, 75, 10, 10, 70, 32};
			
			// Right-block column widths. The lines at indexes 0, 2, 4 and 9 start 5 higher, at
			// Y+190, to bound the grouped headers above them.
			double[] value1 = {10, 10, 10, 10, 10, 10, 10, 10, 10, 15 };

			double[]
				p1 = { bp[0] + 5, bp[1] + 5, bp[2]},
				p2 = new double[3];

			double heightPage = 210, widthPage = 407; // width горизонт

			int i, j;

			// Captions for value1[0] to value1[7], drawn left to right.
			String[] sign1 = {"кол.", MASS, "изг.", "потр.", "ток.", "фр.", "строг.", "слес."};

			if (_data.mainFrame) 
			{
				bCAD.setLineWidth(thinLW);
				id = bCAD.createRect(bp, widthPage, heightPage);
				idObject.writeInt(id);
			}


			bCAD.setLineWidth(mainLW);

	
			// Each line is drawn before p advances, so the loop covers the left edges of all nine
			// columns. The line after it is the right edge at X+292 (5 + 287).
			p1[0] = p2[0] = bp[0] + 5;
			p1[1] = bp[1] + heightPage - 20;
			p2[1] = bp[1] + heightPage - 20 - heightTable;

			// Графы 1-9 - вертикальные линии
			for (i = 0; i < value.Length; i++) 
			{
				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);
				p1[0] = p2[0] += value[i];
			}
	
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);
	
			// The right block starts 5 further on, at X+297. Lowering p1[1] to Y+185 sets the
			// default top of its lines.
			p1[0] = p2[0] += 5;
	
			p1[1] -= 5;	
	
			// Графы 10-?? - вертикальные линии

			for (i = 0; i < value1.Length; i++) 
			{
				switch(i) 
				{
					case 0 :
					case 2 :
					case 4 :
					case 9 :
						p1[1] += 5;
						id = bCAD.createLine(p1, p2);
						p1[1] -= 5;
						break;
					default :
						id = bCAD.createLine(p1, p2);
						break;
				}
				idObject.writeInt(id);
				p1[0] = p2[0] += value1[i];
			}

			p1[1] += 5;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);


			// Line under the grouped headers at Y+185, from X+387 back to X+297.
			p1[0] -= value1[value1.Length-1];
			p2[0] = bp[0] + 297;
			p2[1] = p1[1] -= 5;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			/// Горизонтальные линии!!!

			// Линия сверху графы 1-9

			p1[0] = bp[0] + 5;
			// Top line at Y+190 across both blocks. It is followed by the header bottom at Y+175
			// and the table bottom on the left, and the base line at Y+5 across the page.
			p2[0] = bp[0] + widthPage - 5;
			p1[1] = p2[1] = bp[1] + heightPage - 20;
	
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			// Горизонтальная линия графы 1-2
			p2[0] = bp[0] + 292;
			p1[1] = p2[1] -= 15;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[1] = p2[1]   = bp[1] + heightPage - 20 - heightTable;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);
	
			p2[0] = bp[0] + widthPage - 5;
			p1[1] = p2[1] = bp[1] + 5;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			// Header bottom at Y+175 and table bottom for the right block.
			p1[0] = bp[0] + 297;
			p1[1] = p2[1]= bp[1] + heightPage - 35;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[1] = p2[1]= bp[1] + heightPage - 20 - heightTable;

			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			// Verticals from the table bottom down to Y+5 at X+5, X+292, X+297 and X+402.
			p1[1] = bp[1] + heightPage - 20 - heightTable;
			p2[1] = bp[1] + 5;

			p1[0] =  p2[0] = bp[0] + 5;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = p2[0] += 287;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = p2[0] += 5;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = p2[0] += 105;
			id = bCAD.createLine(p1, p2);
			idObject.writeInt(id);

			p1[0] = bp[0] + 5;
			p2[0] = bp[0] + 292;

			double[]
				p1b = { bp[0] + 297, bp[1] + heightPage- 20 - 15, bp[2]},
				p2b = { bp[0] + widthPage - 5, bp[1] + heightPage- 20 - 15, bp[2]};

			p1[1] = p2[1] = p1b[1];

			bCAD.setLineWidth(thinLW);

			// Thin rows every step below Y+175 in both blocks. The count is (heightTable - 15) /
			// step truncated, so 150 and 8 give 16.
			for (i = 0; i < (int) ((heightTable - 15)/step); i++)
			{
				p1[1] = p2[1] = p1b[1] = p2b[1] -= step;
				id = bCAD.createLine(p1, p2);
				idObject.writeInt(id);

				id = bCAD.createLine(p1b, p2b);
				idObject.writeInt(id);
			}

			p1[0] = bp[0] + 5;
			p1[1] = bp[1] + heightPage - 20;

			// The archive strip lies horizontally on top of the left block, starting at (X+5,
			// Y+190).
			drawMainInscriptionVert(p1, true);

			double fW = 3;
			double fH = 5;
			String text = FORMAT;
			double fontW =  bCAD.setTextLineWidth(fW*fontStandardLW/14);
			
			// Header band bottom is Y+175, lowered by 0.2. Turned captions are centred within its
			// 15 height.
			p2[1] = bp[1] + heightPage - 35.2; // ! СДВИГ - 20 - 15
			p1[0] = bp[0] + 4.5 + value[0];
			p1[1] = (p2[1] + getDeltaText(text, 15, fW, TEXT_ALIGN_CENTER));

			id = bCAD.createText2D(p1, text, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 3.5;
			p1[0] += value[1];
			text = ZONE;
			p1[1] = (p2[1] + getDeltaText(text, 15, fW, TEXT_ALIGN_CENTER));

			id = bCAD.createText2D(p1, text, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[0] += value[2];
			text = POS;
			p1[1] = (p2[1] + getDeltaText(text, 15, fW, TEXT_ALIGN_CENTER));

			id = bCAD.createText2D(p1, text, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 3.5; fH = 5;
			bCAD.setTextLineWidth(fW*fontStandardLW/14);

			// Upright captions are centred vertically in the 15 band as bottom + 7.5 - fH / 2.
			p1[1] = (p2[1] +7.5 - fH/2);
			p2[0] = p1[0];
			text = "ОБОЗНАЧЕНИЕ";
			p1[0] = p2[0] + getDeltaText(text, value[3], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] += value[3];
			text = "НАИМЕНОВАНИЕ";
			p1[0] = p2[0] + getDeltaText(text, value[4], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 2.5; fH = 3.5;

			// Two-line turned caption: the first line in the middle of value[5], the second fH
			// further right.
			p2[0] += value[4] + value[5]/2;
			text = "Кол." ;
			p1[0] = (p2[0]);
			p1[1] = (p2[1] + getDeltaText(text, 15, fW, TEXT_ALIGN_CENTER));

			id = bCAD.createText2D(p1, text, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			text = "на сб.ед." ;
			p1[0] += fH;
			p1[1] = (p2[1] + getDeltaText(text, 15, fW, TEXT_ALIGN_CENTER));

			id = bCAD.createText2D(p1, text, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] += (value[5] + value[6]) / 2;
			text = MASS;
			p1[0] = p2[0];
			p1[1] = (p2[1] + getDeltaText(text, 15, fW, TEXT_ALIGN_CENTER));

			id = bCAD.createText2D(p1, text, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			text = "1 шт.";
			p1[0] += fH;
			p1[1] = (p2[1] + getDeltaText(text, 15, fW, TEXT_ALIGN_CENTER));

			id = bCAD.createText2D(p1, text, fW, fH, Math.PI / 2 + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 3.5; fH = 5;

			p2[0] += value[6]/2;
			p1[1] = (p2[1] +7.5 - fH/2);
			text = "МАТЕРИАЛ";
			p1[0] = p2[0] + getDeltaText(text, value[7], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p2[0] += value[7];
			text = "ПРИМЕЧАНИЕ";
			p1[0] = p2[0] + getDeltaText(text, value[8], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 2.5; fH = 3.5;

			// Group headers sit at band bottom + 11 over the right block, each centred across the
			// columns it spans.
			p2[0] += value[8] + 5;
			p1[1] = (p2[1] + 11);
			text = "На изделие" ;
			p1[0] = p2[0] + getDeltaText(text, value1[0] + value1[1], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			text = "Расцеховк.";
			p2[0] += (value1[0] + value1[1]);
			p1[0] = p2[0] + getDeltaText(text, value1[2] + value1[3], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			text = "Нормированное время";
			p2[0] += (value1[2] + value1[3]);
			p1[0] = p2[0] + getDeltaText(text, value1[4] + value1[5] + value1[6] + value1[7] +  value1[8], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			// Steps back to X+297 for the per-column captions, placed at band bottom + 5 - fH / 2.
			p2[0] -= (value1[0] + value1[1] + value1[2] + value1[3]);
			p1[1] = (p2[1] + 5 - fH/2);
		
		
			for (j = 0; j < sign1.Length; j++) 
			{
				p1[0] = p2[0] + getDeltaText(sign1[j], value1[j], fW, TEXT_ALIGN_CENTER);
				id = bCAD.createText2D(p1, sign1[j], fW, fH, angle, ital, FONT_NAME);
				idObject.writeInt(id);

				p2[0] += value1[j];
			}

			// Two-line caption in value1[8], then the note caption in the last column.
			p1[1] +=  fH/2;

			text = "итого";
			p1[0] = p2[0] + getDeltaText(text, value1[value1.Length-2], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);
	
			p1[1] -=  fH;

			fW = 2;

			text = "на дет." ;
			p1[0] = p2[0] + getDeltaText(text, value1[value1.Length-2], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1,text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);
			
			fW = 2.5;

			p2[0]  += value1[value1.Length-2];
			p1[1] = p2[1] + 7.5;
			text = "Приме-";
			p1[0] = p2[0] + getDeltaText(text, value1[value1.Length-1], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1,text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			p1[1] -= fH;
			text = "чание";
			p1[0] = p2[0] + getDeltaText(text, value1[value1.Length-1], fW, TEXT_ALIGN_CENTER);

			id = bCAD.createText2D(p1,text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			fW = 2.5; fH = 3.5;

			bCAD.setTextLineWidth(fW*fontStandardLW/14);
			
			// Text on the bottom row at X+147, 0.6 above Y.
			p1[1] = bp[1] + 0.6;
			p1[0] = bp[0] + .0 + 297 - 5 - 145; 

			text = "Копировал";
			
			id = bCAD.createText2D(p1, text, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			bCAD.setTextLineWidth(fontW);
		}

		/// <summary>
		/// Returns the largest fontMetr index, scanning 3 down to 0, where the fW length of data
		/// plus fH * 0.7 * tan(ital) fits in maxLen and fH is at most maxHeight. It returns 0 if
		/// none fits. For example, maxHeight 7.5 excludes index 3 (fH 10) but allows index 2 (fH 7)
		/// if the text fits.
		/// </summary>
		private int findFontHeight(String data, double maxLen, double maxHeight) 
		{
			for (int i=fontMetr.Length-1;i>-1;i--) 
			{
				if (bCAD.textLength(data, FONT_NAME, fontMetr[i][1])+
					fontMetr[i][0]*0.7*Math.Tan(ital)<=maxLen && maxHeight>=fontMetr[i][0])
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// Word-wraps the product name into the 70 wide, 25 high name cell. It tries font sizes
		/// from largest (index 3) to smallest. A size is accepted once all lines fit within 24 in
		/// height and every line within maxWidth. At index 0 it stops even if the text still
		/// does not fit.
		/// </summary>
		private void drawProductString(double[] bP, String product, double fW, double fH)
		{
			SupportClass.Tokenizer st;
			System.Collections.Generic.List<string> vect = new System.Collections.Generic.List<string>();
			int span=0;
			bool constflag = true;
			String buf="", buf2="";
			int j=0;
			double textWidth = 0, textWidth2 = 0, maxWidth = 0;

			for (int i=3; (i>=0) && constflag; i--) 
			{

				fW = fontMetr[i][1];
				fH = fontMetr[i][0];

				buf2 = buf = "";
				// 68 leaves 1 on each side of the 70-wide cell.
				maxWidth = 68;

				// Splits on spaces. Each pass re-wraps the whole text at the current size.
				st = new SupportClass.Tokenizer(product, " ");
				span = st.Count;

				textWidth2=textWidth=0;

				vect.Clear();

				for (j=0;j<span;j++) 
				{
					buf2 = st.NextToken();
					// Greedy wrap: a word joins the line while the slanted length stays under 68.
					// Otherwise the line is stored, its width is tracked in textWidth2, and the
					// word starts a new line. Lines keep a trailing space.
					if (bCAD.textLength(buf + buf2, FONT_NAME, fW) + delta(fH, ital)<maxWidth) 
						buf=buf + buf2 + " ";
					else 
					{
						textWidth = bCAD.textLength(buf, FONT_NAME, fW) + delta(fH, ital);
						if (textWidth>textWidth2)
							textWidth2 = textWidth;
						vect.Add(buf);
						buf=buf2 + " ";
					}
				}
				textWidth = bCAD.textLength(buf, FONT_NAME, fW) + delta(fH, ital);
				vect.Add(buf);
				if (textWidth>textWidth2)
					textWidth2 = textWidth;			
				// The check uses textWidth2, the widest line, which is also used for centring
				// below.
				if (vect.Count*fH > 24 || textWidth2 > maxWidth) 
				{
					if (i==0) constflag = false;
				} else
					constflag=false;
			}

			// The block is centred in the 70-wide cell from X+2 and in the 25 height, first
			// baseline at the top. With fH 5 and 3 lines it starts at Y + 25 - 5 - 5 = Y+15, then
			// Y+10 and Y+5.
			double[] p1 = {bP[0]+2+((double)70-textWidth2)/2, bP[1]+25-((double)25 - fH*vect.Count)/2-fH, bP[2]};

			int[] productid = new int[vect.Count];
			double fontW = bCAD.setTextLineWidth(fW*fontStandardLW/14);
			for (int i=0;i<vect.Count;i++) 
			{
				productid[i] = bCAD.createText2D(p1, (String)vect[i], fW, fH, angle, ital, FONT_NAME);
				idObject.writeInt(productid[i]);
				p1[1] -= fH;
			}
			
			bCAD.setTextLineWidth(fontW);

			byte[] productByte;
			byte[] bufferBytes;
			
			// Each line's text is also stored on its text object under EskdFormatGuid. The data is
			// four zero bytes followed by the bytes SupportClass.ToByteArray returns, in a buffer
			// sized by the string's length.
			for (int i=0;i<vect.Count;i++)
			{
				productByte = SupportClass.ToByteArray((String)vect[i]);
				bufferBytes = new byte[4 + ((String)vect[i]).Length];
				for (int l=4;l<bufferBytes.Length;l++)
				{
					bufferBytes[l] = productByte[l-4];
				}

				// Objects whose create call returned -1 get no data.
				if (productid[i]!=-1)
				{
					bCAD.setObjectData(productid[i], StdGuids.EskdFormatGuid, bufferBytes);
				}
			}
		}

		/// <summary>
		/// Draws one text at bP with the shared angle and slant and records its id.
		/// </summary>
		private void drawDataString(double[] bP, String dataString, double fW, double fH)
		{
			id = bCAD.createText2D(bP, dataString, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);
		}


		/// <summary>
		/// Fills the 55 block placed by drawForm1_Format from _data and adds the document text in
		/// the top-left box. width and height must match those given to the frame, because every
		/// position is taken from the sheet corners.
		/// </summary>
		public virtual void drawFirstPageDrawingString(double[] bP, int width, int height)
		{
			// Name column at block left + 18. Baselines run from Y+30.6 down to Y+5.6 and skip
			// Y+15.6 with the 10 step, matching the label rows.
			double[] p = { bP[0] + width - 190 + 18, bP[1] + 30 + 0.6, bP[2]};
			double[] p2;
			double fW = 2.5;
			double fH = 3.5;
			double tlmax;

			bCAD.setLineWidth(fW * fontStandardLW / 14);

			drawDataString(p, _data.develop, fW, fH);

			p[1] -= 5;
			drawDataString(p, _data.check, fW, fH);
			p[1] -= 5;
			drawDataString(p, _data.tControl, fW, fH);
			p[1] -= 10;
			drawDataString(p, _data.nControl, fW, fH);
			p[1] -= 5;
			drawDataString(p, _data.confirme, fW, fH);

			// The product cell starts at X+width-125, Y+20, the 70 x 25 area above the material
			// band.
			p[0] = bP[0] + width - 125;
			p[1] = bP[1] + 20;
			drawProductString(p, _data.product, fW, fH);
			
			// По поводу материалов!!!
			string res;
			double buf2;

			// res joins material1 with whichever of material2 and material3 measures longer at fW
			// 2.5. If that leaves res unchanged, the search allows any size; otherwise it caps fH
			// at 7.5 (indexes 0 to 2), since two lines must then share the 15-high band.
			res = _data.material1;
			fW = 2.5;
			fH = 3.5;

			buf2 = bCAD.textLength(_data.material2, FONT_NAME, fW) + delta(fH, ital);
			tlmax = bCAD.textLength(_data.material3, FONT_NAME, fW) + delta(fH, ital);

			if (tlmax > buf2) 
			{
				buf2 = tlmax;
				res += _data.material3;
			} else
				res += _data.material2;

			if (String.CompareOrdinal(res, _data.material1) == 0)
				fontID = findFontHeight(res, 69, 15);
			else
				fontID = findFontHeight(res, 69, 7.5);

			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			double fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			// Widths are re-measured at the chosen size: buf2 is the longer of material2 and
			// material3, and tlmax is the whole run including material1.
			buf2 = bCAD.textLength(_data.material2, FONT_NAME, fW) + delta(fH, ital);
			tlmax = bCAD.textLength(_data.material3, FONT_NAME, fW) + delta(fH, ital);

			if (tlmax > buf2)
				buf2 = tlmax;

			tlmax = bCAD.textLength(_data.material1, FONT_NAME, fW) + delta(fH, ital);
			tlmax = tlmax + buf2;

			// The run is centred in 70 from X+width-125 and vertically in the band Y+5 to Y+20, at
			// 12.5 - fH / 2.
			p[0] = bP[0] + width - 125 + ((double)70 - tlmax)/2;
			p[1] = bP[1] + 5 + 7.5 -  fH/2;

			drawDataString(p, _data.material1, fW, fH);

			// material2 and material3 start 1 past material1, stacked fH / 2 above and below its
			// baseline.
			p[0] += tlmax - buf2 + 1;
			p[1] += fH/2;

			drawDataString(p, _data.material2, fW, fH);

			p[1] -=  fH;

			drawDataString(p, _data.material3, fW, fH);

			// Runs when material2 or material3 has any length beyond the slant allowance. A line
			// buf2 long is then drawn at material2's baseline between the two; the p[1] += fH
			// inside the initializer moves p back up before createLine reads it.
			if (buf2 > delta(fH, ital)) 
			{
				p2 = new double[] { p[0] + buf2, (p[1] += fH), p[2]};
				id = bCAD.createLine(p, p2);
				idObject.writeInt(id);
			}

			// Document text is sized for 120 x 15 and centred at X+width-125 within the band Y+45
			// to Y+60.
			fontID = findFontHeight(_data.document, 120, 15);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.document, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 125 + ((double)120 - tlmax)/2;
			p[1] = bP[1] + 60 - 7.5 - fH/2;

			drawDataString(p, _data.document, fW, fH);

			// The same text again in the top-left 70 x 14 box, turned by π. A turned run extends
			// left and down from its anchor. The anchor is therefore the box's right edge X+90
			// less half the spare width, with the baseline at the box middle (height - 12) plus fH
			// / 2.
			fontID = findFontHeight(_data.document, 70, 14);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.document, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + 90 - ((double)70 - tlmax)/2;
			p[1] = bP[1] + height - 19 + 7 + fH/2;

			id = bCAD.createText2D(p, _data.document, fW, fH, Math.PI + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			// Factory text is centred in the 50-wide cell from X+width-55, in the band Y+5 to
			// Y+20.
			fontID = findFontHeight(_data.factory, 50, 15);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			tlmax = bCAD.textLength(_data.factory, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 55 + ((double)50 - tlmax)/2;
			p[1] = bP[1] + 20 - 7.5 - fH/2;
			drawDataString(p, _data.factory, fW, fH);

			// Mass and scale share the smaller of their two found indexes, so both use the same fW
			// and fH. Scale is trimmed before measuring and drawing.
			fontID   = findFontHeight(_data.mass, 17, 15);
			int supplID = findFontHeight(_data.scale.Trim(), 17, 15);
			if (fontID>=supplID) 
			{
				fW = fontMetr[supplID][1];
				fH = fontMetr[supplID][0];
			} 
			else 
			{
				fW = fontMetr[fontID][1];
				fH = fontMetr[fontID][0];
			}

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			tlmax = bCAD.textLength(_data.mass, FONT_NAME, fW) + delta(fH, ital);
			// Mass is centred in 17 from X+width-40 and scale in 18 from X+width-23, both in the
			// band Y+25 to Y+40.
			p[0] = bP[0] + width - 40 + ((double)17 - tlmax)/2;
			p[1] = bP[1] + 40 - 7.5 - fH/2;
			drawDataString(p, _data.mass, fW, fH);
			tlmax = bCAD.textLength(_data.scale.Trim(), FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 23 + ((double)18 - tlmax)/2;
			p[1] = bP[1] + 40 - 7.5 - fH/2;
			drawDataString(p, _data.scale.Trim(), fW, fH);

			fW = 2.5;
			fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			// The sheet number goes 4 past the measured SHEET label width from X+width-55; the
			// total goes likewise after SHEETS from X+width-35.
			tlmax = bCAD.textLength(SHEET, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 55 + tlmax + 4;
			p[1] = bP[1] + 20 + 0.6;
			drawDataString(p, _data.currentPage, fW, fH);
			fW = 2.5;
			fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			tlmax = bCAD.textLength(SHEETS, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 35 + tlmax + 4;
			p[1] = bP[1] + 20 + 0.6;
			drawDataString(p, _data.numberPages, fW, fH);

			// The format label is followed by 6 - format, plus "х" and formatFactor + 1 when
			// formatFactor is not 0. For example, format 2 with factor 2 ends in 4х3.
			res = "Формат А" + (6 - _data.format);
			fW = 2.5;
			fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			if (_data.formatFactor!=0)
				res += "х" + (_data.formatFactor + 1);

			// Written in the bottom margin under the inner frame, from X+width-37 at Y+0.6.
			p[0] = bP[0] + width - 7 - 30;
			p[1] = bP[1] + 0.6;

			id = bCAD.createText2D(p, res, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			bCAD.setTextLineWidth(fontW);
		}

		/// <summary>
		/// Fills a following drawing sheet: the document text in the 15 block, its turned copy in
		/// the top-left box, the sheet number and the format text. Only the top-left copy depends
		/// on height.
		/// </summary>
		public virtual void drawSecondPageDrawingString(double[] bP, int width, int height)
		{
			double[] p = { bP[0], bP[1], bP[2]};
			double fW = 2.5;
			double fH = 3.5;
			double tlmax;

			// The size search allows 120, but the text is centred in 110 from X+width-125 and
			// vertically in Y+5 to Y+20.
			fontID = findFontHeight(_data.document, 120, 15);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			double fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.document, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 125 + ((double)110 - tlmax)/2;
			p[1] = bP[1] + 20 - 7.5 - fH/2;

			drawDataString(p, _data.document, fW, fH);

			fontID = findFontHeight(_data.document, 70, 14);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.document, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + 90 - ((double)70 - tlmax)/2;
			p[1] = bP[1] + height - 19 + 7 + fH /2;

			id = bCAD.createText2D(p, _data.document, fW, fH, Math.PI + angle, ital, FONT_NAME);
			idObject.writeInt(id);

			// The sheet number is sized to fit 10 x 10 and centred in the cell from X+width-15,
			// around Y+10.
			fontID = findFontHeight(_data.currentPage, 10, 10);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			
			tlmax = bCAD.textLength(_data.currentPage, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 15 + ((double)10 - tlmax)/2;
			p[1] = bP[1] + 10 - fH/2;
			drawDataString(p, _data.currentPage, fW, fH);

			string res = "Формат А" + (6 - _data.format);
			fW = 2.5;
			fH = 3.5;
			bCAD.setTextLineWidth(fW * fontStandardLW / 14);
			// The factor suffix is also skipped for SECOND_PAGE_SPECIFICATION, whose formatFactor
			// drawFormat has already set to 0.
			if (_data.formatFactor!=0 && _data.formatType!=Convert.ToInt32(SECOND_PAGE_SPECIFICATION))
				res += "х" + (_data.formatFactor + 1);

			p[0] = bP[0] + width - 7 - 30;
			p[1] = bP[1] + 0.6;
			id = bCAD.createText2D(p, res, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);
			bCAD.setTextLineWidth(fontW);
		}

		/// <summary>
		/// Fills the 40 text block; drawFormat also uses it for the first specification sheet at
		/// 210 x 297. Names go at block + 18 from Y+25.6 down and the product cell starts at Y+5.
		/// The document fills Y+30 to Y+45 and the factory Y+5 to Y+20, and the sheet counts are
		/// centred in 15 and 20 at Y+20.6.
		/// </summary>
		public virtual void drawFirstPageTextString(double[] bP, int width, int height)
		{
			double[] p = { bP[0] + width - 190 + 18, bP[1] + 25 + 0.6, bP[2]};
			double fW = 2.5, fH = 3.5, tlmax;

			double fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			drawDataString(p, _data.develop, fW, fH);

			p[1] -= 5;
			drawDataString(p, _data.check, fW, fH);
			p[1] -= 10;
			drawDataString(p, _data.nControl, fW, fH);
			p[1] -= 5;
			drawDataString(p, _data.confirme, fW, fH);
			p[0] = bP[0] + width - 125;
			p[1] = bP[1] + 5;
			drawProductString(p, _data.product, fW, fH);

			fontID = findFontHeight(_data.document, 120, 15);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.document, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 125 + ((double)120 - tlmax)/2;
			p[1] = bP[1] + 45 - 7.5 - fH/2;

			drawDataString(p, _data.document, fW, fH);

			fontID = findFontHeight(_data.factory, 50, 15);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.factory, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 55 + ((double)50 - tlmax)/2;
			p[1] = bP[1] + 20 - 7.5 - fH/2;
			drawDataString(p, _data.factory, fW, fH);

			fW = 2.5;
			fH = 3.5;

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.currentPage, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 40 + ((double)15 - tlmax)/2;
			p[1] = bP[1] + 20 + 0.6;
			drawDataString(p, _data.currentPage, fW, fH);

			fW = 2.5;
			fH = 3.5;

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.numberPages, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 25 + ((double)20 - tlmax)/2;
			p[1] = bP[1] + 20 + 0.6;
			drawDataString(p, _data.numberPages, fW, fH);

			String res = "Формат А" + (6 - _data.format);
			fW = 2.5;
			fH = 3.5;

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			// The suffix is skipped for FIRST_PAGE_SPECIFICATION, matching the zeroed factor set
			// by drawFormat.
			if (_data.formatFactor != 0)
				if (_data.formatType != Convert.ToInt32(FIRST_PAGE_SPECIFICATION))
					res += ("х" + (_data.formatFactor + 1));

			p[0] = bP[0] + width - 7 - 30;
			p[1] = bP[1] + 0.6;

			id = bCAD.createText2D(p, res, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			bCAD.setTextLineWidth(fontW);
		}

		/// <summary>
		/// Fills the 15 text block: the document centred in 110, the sheet number in the 10 x 10
		/// cell, then the format text.
		/// </summary>
		public virtual void drawSecondPageTextString(double[] bP, int width, int height)
		{
			double[] p = { bP[0], bP[1], bP[2]};
			double fW = 2.5, fH = 3.5, tlmax;

			fontID = findFontHeight(_data.document, 110, 15);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			double fontW = bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.document, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 125 + ((double)110 - tlmax)/2;
			p[1] = bP[1] + 20 - 7.5 - fH/2;
			drawDataString(p, _data.document, fW, fH);

			fontID = findFontHeight(_data.currentPage, 10, 10);
			fW = fontMetr[fontID][1];
			fH = fontMetr[fontID][0];

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			tlmax = bCAD.textLength(_data.currentPage, FONT_NAME, fW) + delta(fH, ital);
			p[0] = bP[0] + width - 15 + ((double)10 - tlmax)/2;
			p[1] = bP[1] + 10 - fH/2;
			drawDataString(p, _data.currentPage, fW, fH);

			String res = "Формат А" + (6 - _data.format);
			 fW = 2.5;
			 fH = 3.5;

			bCAD.setTextLineWidth(fW * fontStandardLW / 14);

			if (_data.formatFactor!=0)
				if (_data.formatType!=Convert.ToInt32(SECOND_PAGE_SPECIFICATION))
					res += ("х" + (_data.formatFactor + 1));

			p[0] = bP[0] + width - 7 - 30;
			p[1] = bP[1] + 0.6;

			id = bCAD.createText2D(p, res, fW, fH, angle, ital, FONT_NAME);
			idObject.writeInt(id);

			bCAD.setTextLineWidth(fontW);
		}
		

		/// <summary>
		/// Writes into n the transformed (0, 0, 1) minus the transformed origin, both mapped by
		/// t.tformVector with the true flag.
		/// </summary>
		private void VECT_get_normal(Tform t, double[] n)
		{
			double[] from;
			double[] to;
			from = new double[3];
			to = new double[] {0, 0, 1};

			t.tformVector(from, from, true);
			t.tformVector(to, to, true);
			n[0] = to[0] - from[0];
			n[1] = to[1] - from[1];
			n[2] = to[2] - from[2];
		}

		/// <summary>
		/// Derives an angle from tf. It maps (1, 0, 0) and the origin, gets the normal from
		/// VECT_get_normal, and fills itf from plane_point and the normal with Tform.matrNmatr. It
		/// then maps the points through itf and takes Math.Acos of the X difference. A Y difference
		/// of 0 or more negates the result, so results lie between -π and π.
		/// </summary>
		private double matr_z_angle(Tform tf)
		{
			Tform itf = new Tform();
			double[] x_axis;
			double[] x_z_plane;
			double[] plane_point;
			double[] normal;
			x_axis = new double[3];
			x_z_plane = new double[] {1, 0, 0};
			plane_point = new double[3];
			tf.tformVector(x_z_plane, x_z_plane, true);
			tf.tformVector(x_axis, x_axis, true);
			normal = new double[3];
			VECT_get_normal(tf, normal);
			Tform.matrNmatr(itf.inv, plane_point, normal[0], normal[1], normal[2], true);
			itf.tformVector(plane_point, x_z_plane, true);
			itf.tformVector(x_z_plane, x_axis, true);
			plane_point[0] -= x_z_plane[0];
			plane_point[1] -= x_z_plane[1];
			if (plane_point[1] >= 0)
				return -Math.Acos(plane_point[0]);
			else
				return Math.Acos(plane_point[0]);
		}

//
//	Вывод формата
//
		public virtual int drawFormat(double[] bP, int width, int height, FormatData d)
		{
			// Clearing here, and again in the frame methods, keeps objects from earlier calls out
			// of the new group.
			idObject.Clear();
			_data = d;
			int resID = -1;

			// angle is added to every text rotation in the class, so all labels turn by the value
			// derived from the current bCAD transform.
			angle = -matr_z_angle(bCAD.getTform());

			// Specification sheets never carry a size multiplier. This also writes into the
			// caller's FormatData object.
			if ((d.formatType == SECOND_PAGE_SPECIFICATION) 
				|| (d.formatType == FIRST_PAGE_SPECIFICATION))
				d.formatFactor = 0;

			// The frame is drawn before the fill-in text because the frame methods clear idObject
			// and the text methods only add to it.
			switch (d.formatType) 
			{
				case FIRST_PAGE_DRAWING: 
					drawForm1_Format(bP, width, height);
					drawFirstPageDrawingString(bP, width, height);
					break;
				case SECOND_PAGE_DRAWING:
					drawForm2a_Format(bP, width, height);
					drawSecondPageDrawingString(bP, width, height);
					break;
				case FIRST_PAGE_TEXT: 
					drawForm2_Format(bP, width, height);
					drawFirstPageTextString(bP, width, height);
				break;
				case SECOND_PAGE_TEXT:
					drawForm2a_Text_Format(bP, width, height);
					drawSecondPageTextString(bP, width, height);
					break;
				case FIRST_PAGE_SPECIFICATION:
					drawSpecification(bP, 8);
					drawFirstPageTextString(bP, 210, 297);
					break;
				case SECOND_PAGE_SPECIFICATION:
					drawSpecification_Page2(bP, 8);
					drawSecondPageTextString(bP, 210, 297);
					break;
			}

			// All ids from frame and text become one group with an empty kind name; the result is
			// -1 when nothing was collected.
			resID = makeNamedGroup(idObject.getList(),"");

			if (resID != -1)
			{
				// The serialized settings from getBytes are stored on the group under
				// EskdFormatGuid.
				bCAD.setObjectData(resID, StdGuids.EskdFormatGuid, getBytes());
			}

			// bP is stored on the returned id as vertex data under EskdFormatVertexGuid.
			bCAD.setObjectVertices(resID,StdGuids.EskdFormatVertexGuid, bP);

			return resID;
		}
	}
}
