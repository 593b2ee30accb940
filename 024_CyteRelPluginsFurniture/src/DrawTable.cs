/*
 * Renders a jagged array of strings in bCAD as a grid of lines with text in the cells, and returns
 * the id of one group holding every created object. drawTable drives the work: it derives the gaps
 * from the font sizes, then CalcSize measures column widths and drawLines draws the grid, both
 * reading those gaps, and finally each cell's text is placed. Row 0 is drawn at koeff times the
 * font width and height.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
	/// <summary> отрисовка таблицы строк (не обязательно прямоугольной)
	/// для удобства строки, ячейки нумеруются с нуля
	/// номер строки 0 - шапка таблицы
	/// </summary>
	
	public class DrawTable
	{
		// объекты-результаты отрисовки
		private System.Collections.Generic.List<int> _idObject = new System.Collections.Generic.List<int>();
		// данные
		private string[][] _table;
		// зазор по x
		private double horGap = 2.5;
		// зазор по y
		private double vertGap = 1.5;
		// зазор для заголовка таблицы
		private double headDelta = 5.0;
		// коэффициент для высота/ширина заголовка таблицы
		private double koeff = 1.5;

		/// <summary>
		/// Font settings read by every drawing step: name, slant in degrees, width, height and text
		/// line width.
		/// </summary>
		private FontParam _fp = new FontParam();

		/// <summary>
		/// Solid pattern, scale 1 and color 0 are set in bCAD here, so they apply to the lines
		/// drawn later unless changed in between.
		/// </summary>
		public DrawTable(string[][] table)
		{
			bCAD.setLinePattern("Solid");
			bCAD.setLineScale(1.0);
			bCAD.setColor(0);
			this._table = table;
		}
        private double DegToRad(double x)
        {
            // 360 maps to exactly 2π; any other value uses x·π/180, e.g. 90 gives π/2.
            if (x == 360.0)
                return 2*Math.PI;
            return x * Math.PI / 180.0;
        }
		private void drawDataString(double[] bP, string data, double fW, double fH)
        {
            double fAng = DegToRad(_fp.fontItalic);
			int res = bCAD.createText2D(bP, data, fW, fH, 0.0, fAng, _fp.fontName);
			_idObject.Add(res);
		}
		// подсчет размеров колонок
        private double[] CalcSize(double fW, double fH)
		{
            // Column count comes from the header row; cells of longer rows past that count are
            // measured but not stored.
            double[] cells = new double[_table[0].Length];
            double fAng = DegToRad(_fp.fontItalic);
            // The sine of the slant adds the horizontal lean of a glyph of height fH to each
            // measured width.
            double fSina = Math.Sin(fAng);
            for (int i = 0; i < cells.Length; i++)
                cells[i] = 0;
			// длины в колонках
			for (int i = 0; i < _table.Length; i++)
            {
				string[] s = _table[i];
				for (int j = 0; j < s.Length; j++)
				{
                    double fF = i == 0 ? koeff : 1.0;
					if (s[j] == null)
					{
						if (j < cells.Length)
							cells[j] = Math.Max(cells[j], 0);
					}
					else
                    {
						// Example: text length 20, fH 4, no slant, horGap 1 gives 20 + 0 + 2 = 22,
						// kept only if wider than the column so far; null cells add nothing.
						double len = bCAD.textLength(s[j], _fp.fontName, fW * fF) + fH * fF * fSina;
						if (j < cells.Length && cells[j] < (len + horGap * 2))
                            cells[j] = len + horGap * 2;
                    }
                }
            }
            return cells;
		}
        private void drawLines(double[] bP, double fW, double fH, double [] cells)
        {
			double len = 0;
			for (int i = 0; i < cells.Length; i++)
            {
                len += cells[i];
            }
            // линия под шапкой таблицы
            double[] tPointF =
            {
                bP[0],
                bP[1] + headDelta,
                bP[2]
            };
            double[] tPointS =
            {
                bP[0] + len,
                bP[1] + headDelta,
                bP[2]
            };
			// Top border sits headDelta above the insertion point, above the header text whose
			// baseline is at bP[1].
			int res = bCAD.createLine(tPointF, tPointS);
			_idObject.Add(res);
            // горизонтальные линии
            for (int i = 0; i < _table.Length; i++)
            {
                double[] tP = {
                    bP[0],
                    bP[1],
                    bP[2]
                };
                // Row i's line is (fH + vertGap)·i below the insertion point, the same step
                // drawTable uses for text baselines.
                tP[1] -= (fH + vertGap) * i;
                double[] tS = {
                    tP[0] + len,
                    tP[1],
                    tP[2]
                };

                res = bCAD.createLine(tP, tS);
                _idObject.Add(res);
            }
            double[] tP1 =
            {
                bP[0],
                bP[1] + headDelta,
                bP[2]
            };
			double[] tP2 =
			{
                bP[0] ,
				bP[1] - (fH + vertGap) * (_table.Length - 1),
                bP[2]
			};
            res = bCAD.createLine(tP1, tP2);
			_idObject.Add(res);
            
			// вертикальные линии
			for (int i = 0; i < cells.Length; i++)
			{
				// tP1 and tP2 are shifted in place, so each vertical line lands at the running sum
				// of column widths.
				tP1[0] += cells[i];
				tP2[0] += cells[i];
				res = bCAD.createLine(tP1, tP2);
				_idObject.Add(res);
			}
        }
		/// <summary> простановка таблицы на плане
		/// bp - точка вставки
		/// </summary>
        public int drawTable(double [] bP)
        {
			// ширина линии в строках, запоминается предыдущее значение
			double oldWidth = bCAD.setTextLineWidth(_fp.fontLineWidth);
			// Gaps are recomputed from the font on every call, before sizing. Example: fontHeight
			// 4 gives vertGap 1, headDelta 4·1.5 + 1 = 7 and a row pitch of 5.
			horGap = _fp.fontWidth / 4.0;
			vertGap = _fp.fontHeight / 4.0;
			headDelta = _fp.fontHeight * koeff + vertGap;
            // длины в колонках
            double [] cells = CalcSize(_fp.fontWidth, _fp.fontHeight);
			// рисуем линии
			drawLines(bP,_fp.fontWidth,_fp.fontHeight,cells);
			// привязываем к линии - отрисовка
            for (int i = 0; i < _table.Length; i++)
            {
                double[] tP =
                {
                    bP[0],
                    bP[1],
                    bP[2]
                };
				tP[1] -= (_fp.fontHeight + vertGap) * i;
				string[] s = _table[i];
				// сразу выравнять на зазор
				tP[0] += horGap;
                for (int j = 0; j < s.Length; j++)
                {
                    // шапка таблицы
                    if (i == 0)
                        drawDataString(tP, s[j], _fp.fontWidth * koeff, _fp.fontHeight * koeff);
                    else
                    	drawDataString(tP, s[j], _fp.fontWidth, _fp.fontHeight);
                    // Text of cells past the header's column count gets no further advance, so it
                    // piles up just past the last column.
                    if (j < cells.Length)
					    tP[0] += cells[j];
				}
            }
            // Lines and texts recorded in _idObject all go into one group; the previous text line
            // width is restored after grouping.
            int gr = bCAD.makeGroup(_idObject);
            bCAD.setTextLineWidth(oldWidth);
            return gr;
        }
	}
}
