/*
 * Draws a drawing-sheet frame through the bCAD API: four corner marks at the sheet edges, the main
 * rectangle inset by the FormatData margins, and a 170 by 30 title block whose ruled cells are
 * filled with captions and the FormatData text fields. drawFormat is the entry point. It collects
 * the object handles returned by the corner, rectangle and title-block builders and groups them
 * into one bCAD object. setFormatData has to run before drawing, because every drawing method
 * reads m_data directly. Each primitive takes whatever pen was set last, so each builder sets its
 * own line style first.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom;

namespace drarebex.format
{
  public class Formats
  {
    /// <summary>
    /// Color indices used when the default constructor is used; setFormatData overwrites all four
    /// with the values from FormatData.
    /// </summary>
    private int CORNER_COLOR = 8;       // белый - уголки
    private int TABLE_FONT_COLOR;
    private int MAIN_COLOR = 13;        // коричневый - основная рамка
    private int ZONE_COLOR = 6;         // фиолетовый - зоны форматки
    private FormatData m_data;

    private double m_zoneW = 0.5;
    private double m_mainW = 0.5;
    private double m_cornerW = 0.25;

    /// <summary>
    /// A value of -1 turns off the matching minimum-size check in createMainRect; any other value
    /// rejects sizes below it.
    /// </summary>
    private double minWidth = -1;
    private double minHeight = -1;

    /// <summary>
    /// Font table indexed by font number, with rows in ascending size. Column 0 is used as the line
    /// pitch and vertical offset. Column 1 is the size measured by textLength and scaled in
    /// createText2D. Column 2 is the line width set for the text.
    /// </summary>
    private double[][] m_fontMetr = {
      new double[] { 3.5, 2.5, 0.175 },
      new double[] { 5.0, 3.5, 0.200 },
      new double[] { 7.0, 5.0, 0.280 },
      new double[] { 10.0, 7.0, 0.400 },
      new double[] { 14.0, 10.0, 0.560 }
      };

    public Formats()
    {
    }

    public Formats(FormatData data)
      : this()
    {
      setFormatData(data);
    }

    public virtual void setFormatData(FormatData data)
    {
      // A null argument raises NullReferenceException here, before any field changes.
      if (data == null)
      {
        throw new NullReferenceException();
      }
      m_data = data;
      // Colors and widths are copied by value, so later changes to those fields of data take
      // effect only on another setFormatData call. Margins and text, by contrast, are read from
      // m_data at draw time.
      CORNER_COLOR = m_data.corner_color;
      TABLE_FONT_COLOR = m_data.table_font_color;
      ZONE_COLOR = m_data.zone_color;
      MAIN_COLOR = m_data.main_color;
      m_zoneW = m_data.m_zoneW;
      m_mainW = m_data.m_mainW;
      m_cornerW = m_data.m_cornerW;
    }

    public virtual FormatData getFormatData()
    {
      return m_data;
    }

    /// <summary>
    /// Устанавливает стиль линий
    /// </summary>
    /// <param name="lw">Ширина линии</param>
    /// <param name="color">Индекс цвета</param>
    /// <param name="pattern">Наименование стиля линии (DEFAULT - Непрерывная, Solid - Сплошная)</param>
    /// <param name="scale">Масштаб стиля линии</param>
    private void setLineStyle(double lw, int color, string pattern, double scale)
    {
      // Sets the current bCAD pen; every object created afterwards takes this width, color,
      // pattern and scale.
      bCAD.setLineWidth(lw);
      bCAD.setColor(color);
      bCAD.setLinePattern(pattern);
      bCAD.setLineScale(scale);
    }

    /// <summary>
    /// Создание уголков
    /// </summary>
    /// <param name="bp">Точка вставки рамки (левый нижний угол)</param>
    /// <param name="width">Ширина формата</param>
    /// <param name="height">Высота формата</param>
    /// <param name="sideSize">Размер стороны рамки в формате</param>
    /// <returns>В случае успеха массив указателей на созданные объекты. NULL - при неудаче</returns>
    private int[] createCorner(double[] bp, double width, double height, int sideSize)
    {
      setLineStyle(m_cornerW, CORNER_COLOR, "Solid", 1.0);
      int[] arrayOfPtr = new int[4];
      // Three-point L at the lower-left corner: from sideSize up the left edge, down to bp, then
      // sideSize to the right.
      double[] uPort = {
          bp[0], bp[1] + sideSize,      bp[2],
          bp[0], bp[1],                 bp[2],
          bp[0] + sideSize, bp[1],      bp[2]
        };

      // createPLine reports failure as -1; the method returns null at the first failure.
      if ((arrayOfPtr[0] = bCAD.createPLine(uPort)) == -1)
        return null;

      int i = 0;
      for (; i < 3; i++)
      {
        // Mirrors X about the sheet's vertical center line x = bp[0] + width/2. With bp[0] = 0,
        // width = 420 and sideSize = 20, the X values 0, 0, 20 become 420, 420, 400, giving the
        // lower-right mark.
        uPort[i * 3] = width - uPort[i * 3] + 2 * bp[0];
      }
      if ((arrayOfPtr[1] = bCAD.createPLine(uPort)) == -1)
        return null;


      for (i = 0; i < 3; i++)
      {
        // Mirrors Y about the horizontal center line. With bp[1] = 0 and height = 297, the Y
        // values 20, 0, 0 become 277, 297, 297, giving the upper-right mark.
        uPort[i * 3 + 1] = height - uPort[i * 3 + 1] + 2 * bp[1];
      }
      if ((arrayOfPtr[2] = bCAD.createPLine(uPort)) == -1)
        return null;

      for (i = 0; i < 3; i++)
      {
        // Mirroring X again brings the points back to the left edge for the upper-left mark, so
        // the handles come out ordered lower-left, lower-right, upper-right, upper-left.
        uPort[i * 3] = width - uPort[i * 3] + 2 * bp[0];
      }
      if ((arrayOfPtr[3] = bCAD.createPLine(uPort)) == -1)
        return null;
      return arrayOfPtr;
    }

    /// <summary>
    /// Создание основной рамки (высчитывается смещение от центра фале, так как полилиния центральная
    /// </summary>
    /// <param name="bp">Точка вставки</param>
    /// <param name="formatW">Ширина формата</param>
    /// <param name="formatH">Высота формата</param>
    /// <param name="rectW">Ширина основной рамки</param>
    /// <param name="rectH">Высота основной рамки</param>
    /// <returns>В случае успеха массив указателей на созданные объекты. NULL - при неудаче</returns>
    private int[] createMainRect(double[] bp, double formatW, double formatH, double rectW, double rectH)
    {
      // Rejects a frame larger than the sheet, or smaller than a set minimum, by returning null;
      // drawFormat then groups the other parts without it.
      if (minHeight != -1)
        if (formatH < minHeight || rectH < minHeight)
          return null;
      if (formatH < rectH)
        return null;
      if (minWidth != -1)
        if (formatW < minWidth || rectW < minWidth)
          return null;
      if (formatW < rectW)
        return null;
      // The lower-left corner is offset by the left and bottom margins. drawFormat derives rectW
      // and rectH from the same margins, so the rectangle ends deltaRight and deltaTop inside the
      // sheet edges.
      double[] uBasePoint = { bp[0] + m_data.deltaLeft,
                              bp[1] + m_data.deltaBottom, bp[2] };
      setLineStyle(m_mainW, MAIN_COLOR, "Solid", 1.0);
      int[] arrayOfPtr = new int[1];       //Массив указателей на созданные объекты
      arrayOfPtr[0] = bCAD.createRect(uBasePoint, rectW, rectH);
      return arrayOfPtr;
    }

    private void drawLine(double[] start, double[] end, List<int> list)
    {
      list.Add(bCAD.createLine(start, end));
    }

    /// <summary>
    /// Создание основной надписи
    /// </summary>
    /// <param name="bp">Точка вставки надписи (указывается в мировых координатах). Precondition: bp!=NULL</param>
    /// <returns>В случае успеха массив указателей на созданные объекты. NULL - при неудаче</returns>
    private int[] createISO_Inscription(double[] bp)
    {
      // bp is the block's lower-right corner, and the block extends 170 units left and 30 up. Its
      // right and bottom sides are not drawn here, because drawFormat places it on the lower-right
      // corner of the main rectangle.
      setLineStyle(m_mainW, MAIN_COLOR, "Solid", 1.0);

      double[] Up1 = { bp[0] - 170.0, bp[1] + 0.0, bp[2] };
      double[] Up2 = { bp[0] - 170.0, bp[1] + 30.0, bp[2] };

      List<int> createList = new List<int>();
      // Left edge, then the top edge across the full width, then a full-width rule at height 20.
      drawLine(Up1, Up2, createList);
      Up1[1] = Up2[1];
      Up1[0] = bp[0]; drawLine(Up1, Up2, createList);
      Up1[1] = Up2[1] -= 10.0; drawLine(Up1, Up2, createList);
      // Rule at height 10 running from x = bp[0] - 95 to the right edge.
      Up2[0] += 75.0; Up1[1] = Up2[1] -= 10.0; drawLine(Up1, Up2, createList);
      // Top-row dividers between heights 20 and 30 at bp[0] - 138, -113, -75 and -20, giving
      // columns 32, 25, 38, 55 and 20 wide.
      Up1[0] = Up2[0] = bp[0] - 170.0 + 32.0; Up1[1] = bp[1] + 30.0; Up2[1] = Up1[1] - 10.0; drawLine(Up1, Up2, createList);
      Up1[0] = Up2[0] += 25.0; drawLine(Up1, Up2, createList);
      Up1[0] = Up2[0] += 38.0; drawLine(Up1, Up2, createList);
      Up1[0] = Up2[0] += 55.0; drawLine(Up1, Up2, createList);
      // Dividers reaching the bottom: at bp[0] - 95 from height 0 to 20, then at bp[0] - 35 and
      // bp[0] - 20 from 0 to 10. These split the lower-right row into cells 60, 15 and 20 wide.
      Up1[1] = bp[1] + 0.0;
      Up1[0] = Up2[0] = bp[0] - 170.0 + 75.0; drawLine(Up1, Up2, createList);
      Up2[1] -= 10.0; Up1[0] = Up2[0] += 60.0; drawLine(Up1, Up2, createList);
      Up1[0] = Up2[0] += 15.0; drawLine(Up1, Up2, createList);

      createISO_String(bp, createList);
      if (createList.Count <= 0)
        return null; ;
      return createList.ToArray();
    }

    private void drawString(double[] base_, string data, int fontNumber, double mul, List<int> list)
    {
      // The column-1 size is multiplied by mul so drawStringInCell can narrow an overlong line;
      // the sixth argument is 15 degrees converted to radians.
      list.Add(
      bCAD.createText2D(base_, data, mul * m_fontMetr[fontNumber][1], m_fontMetr[fontNumber][0],
          0.0, 15.0 * Math.PI / 180, "DEFAULT"));
    }

    /// <summary>
    /// Создание текста основной надписи
    /// </summary>
    /// <param name="bp">Точка вставки надписи (указывается в мировых координатах). Precondition: bp!=NULL</param>
    /// <param name="list">Список указателей созданных объектов. Precondition: list!=NULL</param>
    private void createISO_String(double[] bp, List<int> list)
    {
      // Captions use font 0 and start 2 units right of each divider, at Y = 30 - 3.5 - 1 = 25.5
      // above bp. The X steps 32, 25, 38 and 55 match the column widths drawn in
      // createISO_Inscription.
      setLineStyle(m_fontMetr[0][2], TABLE_FONT_COLOR, "Solid", 1.0);
      double[] Basc = { bp[0] - 170.0 + 2, bp[1] + 30.0 - m_fontMetr[0][0] - 1, bp[2] };

      drawString(Basc, FormatString.ISO_Design_by, 0, 1.0, list); Basc[0] += 32.0;
      drawString(Basc, FormatString.ISO_Checked_by, 0, 1.0, list); Basc[0] += 25.0;
      drawString(Basc, FormatString.ISO_Approved_by, 0, 1.0, list); Basc[0] += 38.0;
      drawString(Basc, FormatString.ISO_Factory, 0, 1.0, list); Basc[0] += 55.0;
      drawString(Basc, FormatString.ISO_Scale, 0, 1.0, list);

      // The sheet and sheet-count captions sit in the 15- and 20-wide cells starting at bp[0] - 35
      // and bp[0] - 20, offset 2 units in.
      Basc[0] = bp[0] - 35.0 + 2; Basc[1] = bp[1] + 10.0 - m_fontMetr[0][0] - 1;
      drawString(Basc, FormatString.ISO_Sheet, 0, 1.0, list); Basc[0] += 15.0; drawString(Basc, FormatString.ISO_Sheets, 0, 1.0, list);

      // Values go into the band between heights 20 and 30 at Y = 20.5, each cell a little narrower
      // than its column. The step of 53 after the factory field puts the scale cell at bp[0] - 20,
      // the left edge of the last column.
      Basc[0] = bp[0] - 170.0 + 2; Basc[1] = bp[1] + 20.5; drawStringInCell(Basc, m_data.develop, 30.0, 5.0, 1, 0, false, list); Basc[0] += 32.0;
      drawStringInCell(Basc, m_data.check, 23.0, 5.0, 1, 0, false, list); Basc[0] += 25.0;
      drawStringInCell(Basc, m_data.confirme, 36.0, 5.0, 1, 0, false, list); Basc[0] += 38.0;
      drawStringInCell(Basc, m_data.factory, 53.0, 5.0, 1, 0, false, list); Basc[0] += 53.0;
      drawStringInCell(Basc, m_data.scale, 20.0, 5.0, 2, 0, false, list);

      // The product name fills the 74 by 20 block at the lower left with word wrapping from font 0
      // upward, so a larger font is used when the text fits.
      Basc[0] = bp[0] - 170.0 + 1; Basc[1] = bp[1] + 0.0; drawStringInCell(Basc, m_data.product, 74.0, 20.0, 2, 0, true, list); Basc[0] += 75.0;
      drawStringInCell(Basc, m_data.document, 59.0, 10.0, 2, 1, false, list); Basc[0] += 60.0;
      drawStringInCell(Basc, m_data.currentPage, 14.0, 5.0, 2, 0, false, list); Basc[0] += 14.0;
      drawStringInCell(Basc, m_data.numberPages, 20.0, 5.0, 2, 0, false, list);

      // material1 occupies the 94 by 10 cell between heights 10 and 20, above the document cell.
      Basc[1] += 10.0; Basc[0] = bp[0] - 170.0 + 76.0; drawStringInCell(Basc, m_data.material1, 94.0, 10.0, 2, 1, false, list);

    }

    /// <summary>
    /// Splits on spaces but keeps them: each run of spaces is prefixed to the word after it, so "ab
    /// cd e" gives "ab", "  cd", " e", and joining the tokens restores the text. Trailing spaces
    /// form a last token, and an empty string yields null.
    /// </summary>
    private string[] getAllWords(string data)
    {
      List<string> words = new List<string>();
      string tmp_string = string.Empty;
      for (int i = 0, length = data.Length; i < length; i++)
      {
        if (data[i] != ' ')
        {
          tmp_string += data[i];
        }
        else
        {
          if (tmp_string.Length > 0)
          {
            words.Add(tmp_string);
            tmp_string = string.Empty;
          }
          while ((i < length) && (data[i] == ' '))
          {
            tmp_string += data[i];
            i++;
          }
          // Steps back one so that the loop increment lands on the first character after the
          // spaces.
          i--;
        }
      }
      if (tmp_string.Length > 0)
      {
        words.Add(tmp_string);
      }
      if (words.Count == 0)
        return null;
      return words.ToArray();
    }


    /// <summary>
    /// Создание в ячейкe таблицы строкu
    /// </summary>
    /// <param name="bp">Точка вставки</param>
    /// <param name="data">Текст строки</param>
    /// <param name="w">Ширина ячейки</param>
    /// <param name="h">Высота ячейки</param>
    /// <param name="align">Выравнивание (1 - влево, 2 - по центру, 3 - по правому краю</param>
    /// <param name="font">Номер шрифта</param>
    /// <param name="division_of_word">Разбивать текст на строки по словам</param>
    /// <param name="list">Список указателей созданных текстовых объектов</param>
    private void drawStringInCell(double[] bp, string data, double w, double h, int align, int font, bool division_of_word, List<int> list)
    {
      string[] strings = null;
      int number_font = font;
      if (!division_of_word)
      {
        strings = new string[] { data };
      }
      else
      {
        int maxCountLines = 0;
        string[] words = getAllWords(data);
        if (words == null)
          return;
        string curLine_string = null;
        List<string> lines = new List<string>();
        // Tries fonts from the largest down to the requested one, filling each line while
        // textLength stays within w. It keeps the first font whose line count is below floor(h /
        // pitch). For the product cell (h = 20), font 4 allows 1 line and never passes, fonts 3
        // and 2 pass only with one line, and font 1 passes with up to 3 lines.
        for (int i = m_fontMetr.Length - 1; i >= font; i--)
        {
          number_font = i;
          lines.Clear();
          curLine_string = words[0];
          maxCountLines = (int)(h / m_fontMetr[i][0]);
          for (int k = 1; k < words.Length; k++)
          {
            if (bCAD.textLength(curLine_string + words[k], "DEFAULT", m_fontMetr[number_font][1]) > w)
            {
              lines.Add(curLine_string);
              // A word that starts a new line drops its leading spaces.
              curLine_string = words[k].Trim();
            }
            else
            {
              curLine_string += words[k];
            }
          }
          if (curLine_string.Trim().Length != 0)
          {
            lines.Add(curLine_string);
          }
          if (lines.Count < maxCountLines)
            break;
        }
        // If even the requested font leaves more lines than fit, nothing is drawn. At that font a
        // count equal to the limit is accepted, unlike inside the loop.
        if (lines.Count > maxCountLines || lines.Count == 0)
          return;
        strings = lines.ToArray();
      }
      // The first baseline is mid-height plus pitch times (n/2 - 1), and each further line is one
      // pitch lower. With h = 20, pitch 7 and two lines, the baselines sit 10 and 3 above bp.
      double[] loc_bp = { bp[0], bp[1] + h / 2 + (m_fontMetr[number_font][0] * ((double)strings.Length / 2 - 1)), bp[2] };
      // Despite its name, this ends up holding the widest measured line capped at w, which sets
      // the alignment offset.
      double min = -1;
      double[] lens = new double[strings.Length];
      for (int i = 0; i < strings.Length; i++)
      {
        lens[i] = bCAD.textLength(strings[i], "DEFAULT", m_fontMetr[number_font][1]);
        if (lens[i] > min)
          min = lens[i] > w ? w : lens[i];
      }
      setLineStyle(m_fontMetr[number_font][2], TABLE_FONT_COLOR, "Solid", 1.0);
      // All lines share one X, so alignment places the widest line and the others start at the
      // same point; centering a 40-long line in w = 59 shifts it by 9.5. Any align value other
      // than 2 or 3 leaves the text at the left.
      switch (align)
      {
        case 2: loc_bp[0] += (w - min) / 2; break;
        case 3: loc_bp[0] += w - min; break;
        case 1: break;
      }
      for (int i = 0; i < strings.Length; i++)
      {
        double scale;
        // A line longer than the cell is drawn with its size scaled by w / length; for example, 80
        // in a 59 cell gives 0.7375.
        if (lens[i] > w)
          scale = w / lens[i];
        else
          scale = 1.0;
        drawString(loc_bp, strings[i], number_font, scale, list);
        loc_bp[1] -= m_fontMetr[number_font][0];
      }
    }



    /// <summary>
    /// Needs setFormatData first. The corner marks span the full sheet with 20-unit legs, and the
    /// title block is anchored at the main rectangle's lower-right corner.
    /// </summary>
    public virtual int drawFormat(double[] bp)
    {
      double[] sizes = m_data.getFormatSize();
      double width = sizes[0];
      double height = sizes[1];

      int[] corners = createCorner(bp, width, height, 20);
      int[] rect = createMainRect(bp, width, height,
        width - m_data.deltaLeft - m_data.deltaRight, height - m_data.deltaTop - m_data.deltaBottom);
      double[] bp2 = { bp[0] + width - m_data.deltaRight, bp[1] + m_data.deltaBottom, bp[2] };
      int[] inscr = createISO_Inscription(bp2);
      // Parts that returned null are left out. The rest are packed into one array in the order
      // corners, rectangle, title block, and makeGroup's result is returned.
      int size = 0;
      if (corners != null) size += corners.Length;
      if (rect != null) size += rect.Length;
      if (inscr != null) size += inscr.Length;
      int[] allObj = new int[size];
      size = 0;
      if (corners != null)
      {
        drarebex.geom.Vectmatr.vectCopy(allObj, corners, size, 0, corners.Length);
        size += corners.Length;
      }
      if (rect != null)
      {
        drarebex.geom.Vectmatr.vectCopy(allObj, rect, size, 0, rect.Length);
        size += rect.Length;
      }
      if (inscr != null)
      {
        drarebex.geom.Vectmatr.vectCopy(allObj, inscr, size, 0, inscr.Length);
      }
      return bCAD.makeGroup(allObj);
    }
  }

}
