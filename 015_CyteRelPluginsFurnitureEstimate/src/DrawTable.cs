using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Estimate
{
	public class DrawTable
	{
		private string[][] _table;
		private List<int> _idObject = new List<int>();

		private Double horGap = 2.5; //горизонтальный интервал
		private Double vertGap = 1.5; //вертикальный интервал
		private Double headDelta = 5.0; //приращение для заголовка
		private Double koeff = 1.5;
		
		//шрифт
		private FontParam _fp = new FontParam();

		//конструктор
		public DrawTable(string[][] table)
		{
            // Pen state is set once here for all lines and text the table creates.
            bCAD.setLinePattern("Solid"); //тип линии не важен, главное, текст не был подчеркнут :) 
            bCAD.setLineScale(1);
            bCAD.setColor(0);
			_table = table;   
		}

		
		
		//перевод из градусов в радианы
		private Double DegToRad(Double x)
		{
			// 360 maps straight to 2π.
			if(x==360.0) //это значит полный круг, выходим так как получим 0 градусов
			{
				return 2.0*Math.PI;
			}
			return x*Math.PI/180.0;
		}

		//рисуем строку данных
		private void drawDataString(Double[] bP, string data, Double fW, Double fH)
		{
			Double angle = DegToRad(_fp.fontItalic);
            int idObject = bCAD.createText2D(bP, data, fW, fH, 0.0,angle , _fp.fontName);
			_idObject.Add(idObject);
		}

		//расчет положения вершин таблицы
		private Double[] CalcSize(Double fW, Double fH)
		{
			// Rows may be ragged; the column count is the longest row, so shorter rows leave
			// trailing columns empty.
			int maxParam = 0; //максимальное число колонок
			
			//определяем максимальное число колонок фактически
			for (int i = 0; i < _table.Length; i++)
			{
				if (_table[i].Length > maxParam)
				{
					maxParam = _table[i].Length;
				}
			}

			//создаем массив хранения ширин колонок
			
			Double[] colSize = new Double[maxParam];
			//обнуляем его
			for (int i = 0; i < colSize.Length; i++ )
			{
				colSize[i] = 0.0;
			}

			//перебираем всю таблицу и определяем ширину каждой колонки
			//как максимальную длину строки этой колонки + отступ
			
			Double angle = DegToRad(_fp.fontItalic);
			Double value = Math.Sin(angle);
			

			for(int i = 0; i<_table.Length; i++)
			{
				string[] line = _table[i];
				
				for(int j = 0; j<line.Length; j++)
				{
					Double coeff = i==0 ? koeff : 1;
					// A null cell adds no width; the column keeps the widest of the other rows.
					if(line[j]==null)
					{
						continue;
					}
					// Slant adds height times sin(italic angle) to the text length; the header row
					// is measured at koeff scale, e.g. 1.5 times the width and height.
					Double size = bCAD.textLength(line[j], _fp.fontName, fW*coeff)+fH*coeff*value;

					// A column keeps the widest cell seen so far plus a gap on each side, e.g.
					// length 40 with gap 2.5 gives 45.
					if(colSize[j]<size+horGap*2)
					{
						colSize[j] = size+horGap*2;
					}
				}
			}
			

			return colSize;

		}


		//рисуем наборы линий
		private void drawLines(Double[] bP, Double fW, Double fH, Double[] cells)
		 {
             Double width = 0;
			//ширина таблицы
			for (int i = 0; i < cells.Length; i++ )
			{
				width += cells[i];
			}

			//начинаем рисовать таблицу с верхней левой точки

			//рисуем горизонтальную границу над головой

			Double[] start = new Double[3] { bP[0], bP[1] + headDelta, bP[2] };
		    // The top border sits headDelta above bP, because row 0 is the enlarged header and it
		    // grows upward from the base point.
		    Double[] end = new Double[3] { bP[0] + width, bP[1] + headDelta, bP[2] };

            int idObject = bCAD.createLine(start, end);
			_idObject.Add(idObject);


			//рисуем горизонтальные линии по строкам
            for (int i = 0; i < _table.Length; i++)
            {
                Double[] begin = new Double[3] { bP[0], bP[1], bP[2] };
                // Each row steps down by text height plus vertGap; line i is the baseline of row
                // i.
                begin[1] -= (fH + vertGap) * i;
                Double[] finish = new Double[3] { begin[0] + width, begin[1], begin[2] };

                idObject = bCAD.createLine(begin, finish);
                _idObject.Add(idObject);
            }

			//рисуем вертикальные линии

			//верхняя левая точка

            Double[] beginLine = new Double[3] { bP[0], bP[1] + headDelta, bP[2] };

			//нижняя левая точка
            Double[] endLine = new Double[3] { bP[0], bP[1] - (fH + vertGap)*(_table.Length-1), bP[2] };
		    // The vertical lines run from the top border to the last row's line, so nothing is
		    // drawn below the last row's text.
		    idObject = bCAD.createLine(beginLine, endLine);
			_idObject.Add(idObject);

			//теперь рисуем прочие линии 
			for(int i = 0; i<cells.Length; i++)
			{
				//сместиться на ширину колонки

				beginLine[0] += cells[i];

				endLine[0] += cells[i];

                idObject = bCAD.createLine(beginLine, endLine);
				_idObject.Add(idObject);
			}
			 
		 }



		//публичная функция рисования
		public int drawTable(Double[] bP)
        {
			// The previous text line width is saved here and restored after grouping, so the
			// caller's setting is left unchanged.
			Double width = bCAD.setTextLineWidth(_fp.fontLineWidth);

			//горизонтальный отступ устанавливаем в 1/4 от ширины текста
			horGap = _fp.fontWidth/4.0;

			//вертикальный отступ устанавливаем в 1/4 от высоты текста
			vertGap = _fp.fontHeight/4.0;

			//приращение для головы - в соответствии с ее размером и вертикальным интервалом
			headDelta = _fp.fontHeight*koeff + vertGap;
				
			//определяем, какие ширины колонок оптимально подходят для этой таблицы
			Double[] cols = CalcSize(_fp.fontWidth, _fp.fontHeight);


			//рисуем границы таблицы
			drawLines(bP, _fp.fontWidth, _fp.fontHeight, cols);

			//рисуем данные таблицы
			for(int i = 0; i<_table.Length; i++)
			{
				Double[] lineStart = new Double[3] { bP[0], bP[1], bP[2] };

				//начинать рисовать будем с верхней левой точки
				//(с учетом того, что надо начинать с интервала)
				lineStart[1] -= (_fp.fontHeight+vertGap)*i;
				
				//строка данных
				string[] line = _table[i];

				//рисуем каждый элемент
				//с учетом, что у нас может быть меньше ячеек, чем указано в заголовке
				lineStart[0] += horGap;
				for (int j = 0; j<line.Length; j++)
				{
					//первая строка - заголовок, выводим ее увеличенным шрифтом
					if(i==0)
						drawDataString(lineStart, line[j], _fp.fontWidth*koeff, _fp.fontHeight*koeff);
					else
						drawDataString(lineStart, line[j], _fp.fontWidth, _fp.fontHeight);

					// A row longer than the column list stops advancing, so the extra cells draw
					// on top of one another.
					if(j<cols.Length)
					//сдвигаем на ширину колонки
						lineStart[0]+=cols[j];
				}

			}

            // Every line and text id collected in _idObject is grouped here, so the table moves as
            // a single object.
            int idGroup = bCAD.makeGroup(_idObject);

			bCAD.setTextLineWidth(width);

			//возвращаем идентификатор таблицы
			return idGroup;
        }
	}

}
