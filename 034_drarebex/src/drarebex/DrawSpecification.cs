/*
 * Draws a parts specification table in bCAD from partitions of items and stores the source data on
 * the result. createSpecification picks one of two layouts. createSpecNoInsc draws a single frame
 * of opt.rows rows and cuts off what does not fit. createSpecWithInsc spreads rows over page
 * sheets, rows below 30 on the first and 32 on each next, and adds sheet frames through
 * DrawFormats. Both use getCompess, which narrows a line to fit its column and leaves its measured
 * length in lenString for the centring step right after. Unless preview is set, the first group
 * gets a time stamp, a random value and the serialized partitions.
 */
using System;
using System.Collections.Generic;
using drarebex.sys;
using drarebex.util;
using CyteRel.bCAD4;

namespace drarebex
{
 namespace format
 {
  public class DrawSpecification
  {
   private string fontName;
   private double fontWidth;
   private double fontHeight;
   private double fontLW;
   private double delta;
   private double cellHeight;
   private double cellDelta;
   private double ital;
   /// <summary>
   /// Text length plus slant, left here by getCompess as a side result; callers read it straight
   /// after to centre the text, so no other getCompess call may come in between.
   /// </summary>
   private double lenString;
   private double angle;
   /// <summary>
   /// Context number handed to bCAD.makeGroup and to DrawFormats.
   /// </summary>
   private int ctxt;
   private readonly Guid guid = StdGuids.EskdSpecGuid;
   private readonly Guid guidVert = StdGuids.EskdSpecVertexGuid;
   /// <summary>
   /// Left edge of each column, measured from the table's left side; each entry is the previous one
   /// plus the matching width in col, e.g. 20 + 70 = 90, and 163 + 22 gives the 185 frame width.
   /// </summary>
   private double[] colLen = {0, 6, 12, 20, 90, 153, 163}; //!начало колонок
   private double[] col = {6, 6, 8, 70, 63, 10, 22}; //!дистанции текста
   /// <summary>
   /// When true, no specification data is attached to the drawn groups.
   /// </summary>
   private bool preview = false;
   private int[] ctItem = {3, 4, 6}; //!только эти колонки для Multytext - (3 - обозначение, 4 - наименование, 6 - примечание)

   /// <summary>
   /// Fixes the text metrics: line width 5/20 = 0.25, slant π/12 (15 degrees), slant overhang delta
   /// = 5·tan 15° ≈ 1.34, and cellDelta = (8 − 5)/2 = 1.5, which sets text vertically inside an 8
   /// high row.
   /// </summary>
   public DrawSpecification(int ctxt)
   {
    this.ctxt = ctxt;
    fontWidth = 3.5;
    fontHeight = 5.0;
    fontLW = fontHeight/20.0;
    ital = Math.PI/12;
    delta = fontHeight*Math.Tan(ital);
    cellHeight = 8;
    cellDelta = (cellHeight - fontHeight)/2;
    fontName = "DEFAULT";
   }

   private string[] getString(string data)
   {
    string[] masiv;
    // The text is split at each line break mark, the two characters backslash and n that the
    // specification's new line button types, and each line produces its own piece.
    masiv = data.Split(new string[] { "\\n" }, StringSplitOptions.None);
    int i;
    for (i = 0; i < masiv.Length; i++)
    {
     if (masiv[i] == null)
     {
      masiv[i] = "";
     }
    }
    return masiv;
   }

   private double getCompess(string data, double len)
   {
    double rk;
    // The measured length includes delta, the extra width the slant adds at the top of the glyphs.
    rk = lenString = bCAD.textLength(data, fontName, fontWidth) + delta;
    // Text 80 long for a 62.9 column gives 62.9/80 ≈ 0.79; text 100 long gives 0.63, lifted to the
    // 0.75 floor. A text that fits keeps its own length in rk, which the upper clamp turns into 1
    // for lengths of 1 or more.
    if (rk > len)
    {
     rk = len/rk;
    }
    rk = (rk < 0.75) ? 0.75 : rk;
    rk = (rk > 1.0) ? 1 : rk;
    return rk;
   }

   /// <summary>
   /// Left offset that centres a text of length lStr in a cell of width lCell, e.g. (70 − 50)/2 =
   /// 10; it is negative when the text is wider.
   /// </summary>
   private double getCenterDelta(double lStr,
                                 double lCell)
   {
    return (lCell - lStr)/2;
   }

   /// <summary>
   /// Word-wraps each text line into pieces no longer than len, breaking only at spaces. A single
   /// word longer than len is kept whole as its own piece, and an empty line stays an empty piece.
   /// Returns null when nothing was collected.
   /// </summary>
   private string[] getDrawString(string cellData, double len)
   {
    List<string> res = new List<string>();
    string tmpStr = "";
    string token;
    string[] incoming;
    incoming = getString(cellData);
    int i;
    for (i = 0; i < incoming.Length; i++)
    {
     #region

     // restore stays true only when the first word was put out alone and no word followed, so the
     // final add below does not repeat it.
     bool restore = true;
     SupportClass.Tokenizer tknz = new SupportClass.Tokenizer(incoming[i], " ");
     if (tknz.Count == 0)
     {
      res.Add("");
     }
     else
     {
      token = tknz.NextToken();
      if (bCAD.textLength(token, fontName, fontWidth) > len)
      {
       res.Add(token);
       tmpStr = "";
      }
      else
      {
       tmpStr = token + ' ';
       restore = false;
      }
      while (tknz.HasMoreTokens())
      {
       #region

       token = tknz.NextToken();
       // When adding this word would pass len, the line built so far is put out and the word
       // starts the next one.
       if (bCAD.textLength(tmpStr + token, fontName, fontWidth) > len)
       {
        res.Add(tmpStr.Trim());
        tmpStr = token + ' ';
        restore = false;
       }
       else
       {
        tmpStr += token + ' ';
        restore = false;
       }
       #endregion
      }
      if (restore == false)
      {
       res.Add(tmpStr.Trim());
      }
     }
     #endregion
    }
    if (res.Count != 0)
    {
     return res.ToArray();
    }
    return null;
   }

    /// <summary>
    /// заголовок таблицы спецификации
    /// </summary>
    /// <param name="bP">базовая точка</param>
    /// <param name="count">количество ячеек</param>
   public virtual int drawSpecNoInsc(double[] bP,
                             int count, double lw, double lw2)
   {
    // The frame is 185 wide and 15 + 8·count high: a 15 high caption row above count rows of 8,
    // e.g. count 20 gives 175. bP is the lower left corner and sp the upper left.
    double rcH = cellHeight;
    double hFrame = 15 + 8 * count;
    double lenFrame = 185;
    int objId;
    double[] sp = {bP[0], bP[1] + hFrame, bP[2]};
    List<int> ids = new List<int>();
    bCAD.setLineWidth(lw);
    bCAD.setLinePattern("Solid");
    objId = bCAD.createRect(bP, lenFrame, hFrame);
    ids.Add(objId);

    double[] pOb = {sp[0], sp[1], sp[2]};
    double[] pOe = {bP[0], bP[1], bP[2]};
    // Dividers start at index 1 because colLen[0] is the frame's left edge; each runs the full
    // frame height.
    for (int i = 1; i < colLen.Length; i++)
    {
     pOb[0] = pOe[0] = sp[0] + colLen[i];
     objId = bCAD.createLine(pOb, pOe);
     ids.Add(objId);
    }

    pOb[0] = sp[0];
    pOe[0] = sp[0] + lenFrame;
    pOb[1] = pOe[1] = sp[1] - 15;
    objId = bCAD.createLine(pOb, pOe);
    ids.Add(objId);

    // Row dividers use the thin width lw2; count − 1 lines separate count rows, each 8 lower than
    // the last because pOb and pOe share one y value.
    bCAD.setLineWidth(lw2);
    for (int i = 0; i < count - 1; i++)
    {
     pOb[1] = pOe[1] -= rcH;
     objId = bCAD.createLine(pOb, pOe);
     ids.Add(objId);
    }
    // This changes the shared fontWidth for the first caption only; it is set back to 3.5 below,
    // the width later item texts use.
    fontWidth = 3.0;
    double prevLW = bCAD.setTextLineWidth(fontLW);
    pOe[1] = sp[1] - 15.5;
    pOb[0] = sp[0] + 5.5;
    // Captions turned by 90 degrees run upward, so they are centred in the 15 high caption row by
    // their length along y, counted from 15.5 below the top.
    pOb[1] = pOe[1] + (15 - bCAD.textLength("Формат", fontName, fontWidth))/2;
    objId = bCAD.createText2D(pOb, "Формат", fontWidth, fontHeight,
                              Math.PI/2 + angle, ital, fontName);
    ids.Add(objId);

    fontWidth = 3.5;
    pOb[0] += 6;
    pOb[1] = pOe[1] + (15 - bCAD.textLength("Зона", fontName, fontWidth))/2;
    objId = bCAD.createText2D(pOb, "Зона", fontWidth, fontHeight,
                              Math.PI/2 + angle, ital, fontName);
    ids.Add(objId);

    pOb[0] += 7;
    pOb[1] = pOe[1] + (15 - bCAD.textLength("Поз.", fontName, fontWidth))/2;
    objId = bCAD.createText2D(pOb, "Поз.", fontWidth, fontHeight,
                              Math.PI/2 + angle, ital, fontName);
    ids.Add(objId);

    pOb[0] = sp[0] + lenFrame - 24;
    pOb[1] = pOe[1] + (15 - bCAD.textLength("Кол.", fontName, fontWidth))/2;
    objId = bCAD.createText2D(pOb, "Кол.", fontWidth, fontHeight,
                              Math.PI/2 + angle, ital, fontName);
    ids.Add(objId);

    // The flat captions are centred in their columns, 70 wide starting at 20 and 63 wide starting
    // at 90.
    pOb[1] = sp[1] - 10;
    pOb[0] = sp[0] + 20 + (70 - bCAD.textLength("Обозначение", fontName, fontWidth))/2;
    objId = bCAD.createText2D(pOb, "Обозначение", fontWidth, fontHeight, angle, ital,
                              fontName);
    ids.Add(objId);

    pOb[0] = sp[0] + 90 + (63 - bCAD.textLength("Наименование", fontName, fontWidth))/2;
    objId = bCAD.createText2D(pOb, "Наименование", fontWidth, fontHeight, angle, ital,
                              fontName);
    ids.Add(objId);

    pOb[1] = pOb[1] = sp[1] - 7.5;
    // The last column's caption is split over two lines, at 7.5 and 12.5 below the top.
    pOb[0] = sp[0] + lenFrame - 22 + (22 - bCAD.textLength("Приме-", fontName, fontWidth))/2;
    objId = bCAD.createText2D(pOb, "Приме-", fontWidth, fontHeight, angle, ital, fontName);
    ids.Add(objId);
    pOb[1] = pOb[1] = sp[1] - 12.5;
    objId = bCAD.createText2D(pOb, "чание", fontWidth, fontHeight, angle, ital, fontName);
    ids.Add(objId);
    // Restores the text line width saved before the captions.
    bCAD.setTextLineWidth(prevLW);
    return bCAD.makeGroup(ctxt, ids);
   }

   /// <summary>
   /// начало раздела
   /// </summary>
   public virtual int drawPartitionHeader(double[] bp, string header)
   {
    // bp is the left edge of the 63 wide name column at the row's bottom. The header is lifted by
    // cellDelta, centred by its slanted length lg, and underlined from its start over lg − delta,
    // the length without the slant overhang.
    int[] ids = new int[2];
    double[] bs = {bp[0], bp[1] + cellDelta, bp[2]};
    double lg = bCAD.textLength(header, fontName, fontWidth) + delta;
    bs[0] += (63 - lg)/2;
    ids[0] = bCAD.createText2D(bs, header, fontWidth, fontHeight, angle, ital, fontName);
    double[] es = {bs[0] + lg - delta, bs[1], bs[2]};
    ids[1] = bCAD.createLine(bs, es);
    return bCAD.makeGroup(ctxt, ids);
   }

   /// <summary>
   /// Sets every compression factor to 1, the full width used for word-wrapped lines.
   /// </summary>
   private void reInitArray(double[] cellCompress)
   {
    for (int i = 0; i < cellCompress.Length; i++)
    {
     cellCompress[i] = 1;
    }
   }

   /// <summary>
   /// Largest value of the array; masiv[0] is read first, so the array must not be empty.
   /// </summary>
   private int getMaxValue(int[] masiv)
   {
    int max = masiv[0];
    for (int i = 1; i < masiv.Length; i++)
    {
     if (masiv[i] > max)
     {
      max = masiv[i];
     }
    }
    return max;
   }

   /// <summary>
   /// Rows are numbered from 1 downward from sp, the top of the row area just under the caption; a
   /// text in row n sits at sp − 8n + cellDelta. width counts the extra rows that multi-line items
   /// have already taken, and every later position is pushed down by it.
   /// </summary>
   private int[] createSpecNoInsc(double[] bp,
                                  SpecPartition[] partition,
                                  SpecOption opt)
   {
    bCAD.setColor(0);
    List<int> ids = new List<int>();
    int i, jj, jl;
    int width = 0;
    int n, j, itemCount;
    int partitionCount = partition.Length;
    double lenCol;
    double[] coord;
    int[] shift = new int[3];
    string[] splitString;
    int objId = drawSpecNoInsc(bp, opt.rows, opt.thickLineWidth, opt.thinLineWidth);
    ids.Add(objId);
    double[] sp = {bp[0], bp[1] + opt.rows*cellHeight, bp[2]};
    double[] pos = {bp[0], bp[1] + opt.rows*cellHeight, bp[2]};
    for (i = 0; i < partitionCount; i++)
    {
     #region
     if (partition[i].Active)
     {
      n = partition[i].Position;
      // A partition header past the last row ends the whole table; an item past it below ends only
      // that partition's items.
      if (n + width > opt.rows)
      {
       break;
      }
      pos[0] = sp[0] + colLen[4];
      pos[1] = sp[1] - ((n + width)*cellHeight);

      objId = drawPartitionHeader(pos, partition[i].Header);
      ids.Add(objId);
      for (itemCount = partition[i].ItemCount, j = 0; j < itemCount; j++)
      {
       #region
       SpecPartitionItem item = partition[i].getItem(j);
       n = item.position;
       if (n + width > opt.rows)
       {
        break;
       }
       pos[1] = sp[1] - ((n + width)*cellHeight) + cellDelta;
       // Columns 0 to 2 hold single-line texts, narrowed to their width less 0.1 and centred.
       // getCenterDelta must come straight after getCompess because it reads the lenString that
       // call left.
       for (int k = 0; k < 3; k++)
       {
        #region
        if (item.column[k] != null && item.column[k].Length > 0)
        {
         lenCol = getCompess(item.column[k], col[k] - 0.1);
         pos[0] = sp[0] + colLen[k] + getCenterDelta(lenString, col[k]);
         objId = bCAD.createText2D(pos, item.column[k],
                                   fontWidth*lenCol, fontHeight,
                                   angle, ital, fontName);
         ids.Add(objId);
        }
        #endregion
       }
       // shift[jj] is the number of extra lines column ctItem[jj] needs; the item's extra row
       // count is their maximum, taken after all three columns.
       shift[0] = shift[1] = shift[2] = 0;
       for (jj = 0; jj < ctItem.Length; jj++)
       {
        #region
        if (item.column[ctItem[jj]] != null && item.column[ctItem[jj]].Length > 0)
        {
         // With squeezeText, each line the user typed is kept and narrowed to the column width
         // less 1; otherwise the text is word-wrapped at full width.
         if (opt.squeezeText)
         {
          splitString = getString(item.column[ctItem[jj]]);
          coord = new double[splitString.Length];
          for (jl = 0; jl < coord.Length; jl++)
          {
           coord[jl] = getCompess(splitString[jl], col[ctItem[jj]] - 1);
          }
         }
         else
         {
          splitString = getDrawString(item.column[ctItem[jj]], col[ctItem[jj]] - 1);
          coord = new double[splitString.Length];
          reInitArray(coord);
         }
         n = splitString.Length;
         shift[jj] = n - 1;
         // Lines past the last row are cut off. With 20 rows, width 2, position 17 and 4 lines, 17
         // + 3 + 2 > 20, so n = 20 − 2 − 17 + 1 = 2 lines are drawn, in rows 19 and 20.
         if (item.position + shift[jj] + width > opt.rows)
         {
          n = opt.rows - width - item.position + 1;
         }
         for (jl = 0; jl < n; jl++)
         {
          pos[1] = sp[1] - ((item.position + jl + width)*cellHeight) + cellDelta;
          // Multi-line columns are left aligned, 1 unit from the column's left edge.
          pos[0] = sp[0] + colLen[ctItem[jj]] + 1;
          objId = bCAD.createText2D(pos, splitString[jl],
                                    fontWidth*coord[jl], fontHeight,
                                    angle, ital, fontName);
          ids.Add(objId);
         }
        }
        #endregion
       }
       // Column 5 is drawn after width grows, so it sits on the item's last line.
       width += getMaxValue(shift);
       if (item.column[5] != null && item.column[5].Length > 0)
       {
        if (item.position + width > opt.rows)
        {
         break;
        }
        pos[1] = sp[1] - ((item.position + width)*cellHeight) + cellDelta;
        lenCol = getCompess(item.column[5], col[5] - 0.1);
        pos[0] = sp[0] + colLen[5] + getCenterDelta(lenString, col[5]);
        objId = bCAD.createText2D(pos, item.column[5],
                                  fontWidth*lenCol, fontHeight,
                                  angle, ital, fontName);
        ids.Add(objId);
       }
       #endregion
      }
     }
     #endregion
    }
    int[] groupId = {bCAD.makeGroup(ctxt, ids)};
    // The stored stream holds the current time as milliseconds since the Unix epoch (taken from
    // local time), a random number and the serialized partitions. It is stored under guid, and the
    // base point is kept as vertices under guidVert.
    if (groupId[0] != -1 && !preview)
    {
     SupportClass.MemoryStream str = new SupportClass.MemoryStream();
     long DeltaTicks =
      (DateTime.Now.Ticks - new DateTime(1970, 1, 1, 0, 0, 0).Ticks)/TimeSpan.TicksPerMillisecond;
     str.WriteLong(DeltaTicks);
     int rnd = new Random().Next();
     DeltaTicks = rnd;
     str.WriteLong(DeltaTicks);
     str.WriteBytes(ReadWriteSpec.writeSpecification(partition));
     str.Position = 0;
     bCAD.setObjectData(groupId[0], guid, str.ReadBytes((int) (str.Length)));
     bCAD.setObjectVertices(groupId[0], guidVert, bp);
    }
    // The single group is returned as a one-element array, the same result shape as
    // createSpecWithInsc.
    return groupId;
   }

   /// <summary>
   /// Maps a global row number to a text base point on its sheet. Sheets sit 210 apart, columns
   /// start 20 from a sheet's edge, and y is 277 − 8·(row on that sheet). Row 10 gives sheet 0 and
   /// y = 197; row 30 gives sheet 1, first row, y = 269; row 62 starts sheet 2.
   /// </summary>
   private double[] getItemBP(double[] sBP, int itemRow)
   {
    double[] retVal = new double[3];
    retVal[2] = sBP[2];
    int idPage = (int) (((itemRow - 30)/32.0) + 1);
    retVal[0] = sBP[0] + (210*idPage) + 20;
    int hFrame = itemRow;
    if (hFrame > 29)
    {
     hFrame = itemRow - (29 + (idPage - 1)*32);
    }
    retVal[1] = sBP[1] + 277 - (hFrame*8);
    return retVal;
   }

   /// <summary>
   /// Sheet of a row, using the same split as getItemBP: 29 gives 0, 30 to 61 give 1, 62 gives 2.
   /// </summary>
   private int getPage(int row)
   {
    if (row < 30)
    {
     return 0;
    }
    return (int) (((row - 30)/32) + 1);
   }

   /// <summary>
   /// Rows to skip so a block from rowBeg to rowEnd starts on the sheet where it would end, rather
   /// than crossing a sheet edge. Returns 0 when both rows are on one sheet, and -1 for a reversed
   /// or negative range or one spanning more than 30 rows. Rows 27 to 31 lie on sheets 0 and 1, so
   /// the result is 30 − 27 = 3.
   /// </summary>
   private int getShift(int rowBeg,
                        int rowEnd)
   {
    if (rowEnd < rowBeg || rowEnd < 0 || rowBeg < 0 || rowEnd - rowBeg > 30)
    {
     return -1;
    }
    int page1 = getPage(rowBeg);
    int page2 = getPage(rowEnd);
    if (page1 == page2)
    {
     return 0;
    }
    int retVal = (30 + (page2 - 1)*32) - rowBeg;
    return retVal;
   }

   private int makeGroup(SupportClass.MemoryStream id)
   {
    id.Position = 0;
    if (id.Length > 0)
    {
     return bCAD.makeGroup(ctxt, (id.ReadInts((int) (id.Length/4))));
    }
    else
    {
     return -1;
    }
   }

   /// <summary>
   /// supP is the running count of rows added on top of the stored positions, from page skips and
   /// from the extra lines of multi-line items. Every row is placed through getItemBP(bp, row +
   /// supP). j ends as the last partition or item row handled, and together with supP it gives the
   /// number of sheets.
   /// </summary>
   private int[] createSpecWithInsc(double[] bp,
                                    SpecPartition[] partition,
                                    FormatData format,
                                    SpecOption opt)
   {
    bCAD.setColor(0);
    List<int> ids = new List<int>();
    int objId;
    int width = 0;
    int n, jj, first;
    int j = 0, jp;
    int partitionCount = partition.Length;
    double lenCol, supX;
    double[][] coord = new double[3][];
    int[] shift = new int[ctItem.Length];
    string[][] splitString = new string[ctItem.Length][];
    SpecPartitionItem item;

    double[] ps = new double[3];
    double prevLW = bCAD.setTextLineWidth(fontLW);
    bCAD.setLinePattern("Solid");
    int supP = 0;
    for (jp = 0; jp < partitionCount; jp++)
    {
     #region
     if (partition[jp].Active)
     {
      jj = partition[jp].ItemCount;
      j = partition[jp].Position;
      if (jj > 0)
      {
       item = partition[jp].getItem(0);
       // If the first item is more than two rows below the header, the header is drawn alone and
       // every item goes through the common loop. Otherwise the first item is laid out here, so
       // the header and the item move to a new sheet together.
       if (item.position > j + 2)
       {
        ps = getItemBP(bp, j + supP);
        ps[0] += colLen[4];
        objId = drawPartitionHeader(ps, partition[jp].Header);
        ids.Add(objId);
        first = 0;
       }
       else
       {
        first = 1;
        shift[0] = shift[1] = shift[2] = 0;
        for (int jn = 0; jn < ctItem.Length; jn++)
        {
         #region
         if (item.column[ctItem[jn]] != null && item.column[ctItem[jn]].Length > 0)
         {
          if (opt.squeezeText)
          {
           splitString[jn] = getString(item.column[ctItem[jn]]);
           coord[jn] = new double[splitString[jn].Length];
           for (int i = 0; i < coord[jn].Length; i++)
           {
            coord[jn][i] = getCompess(splitString[jn][i], col[ctItem[jn]] - 1);
           }
          }
          else
          {
           splitString[jn] = getDrawString(item.column[ctItem[jn]], col[ctItem[jn]] - 1);
           coord[jn] = new double[splitString[jn].Length];
           reInitArray(coord[jn]);
          }
          shift[jn] = splitString[jn].Length - 1;
         }
         #endregion
        }
        width = getMaxValue(shift);
        // Blocks with 20 or more extra lines are not moved. For the header with its first item the
        // skip is n + 1 rows, one more than for a lone item below.
        if (width < 20)
        {
         n = getShift(j + supP, item.position + supP + width);
         if (n > 0)
         {
          supP += n + 1;
         }
        }
        ps = getItemBP(bp, j + supP);
        ps[0] += colLen[4];
        objId = drawPartitionHeader(ps, partition[jp].Header);
        ids.Add(objId);
        j = item.position; //!текущая строка, первого в карточке, элемента
        ps = getItemBP(bp, j + supP);
        supX = ps[0];
        // supX keeps the row's x because ps[0] is overwritten for each centred column.
        ps[1] += cellDelta;
        for (int k = 0; k < 3; k++)
        {
         #region
         if (item.column[k] != null && item.column[k].Length > 0)
         {
          lenCol = getCompess(item.column[k], col[k] - 0.1);
          ps[0] = supX + colLen[k] + getCenterDelta(lenString, col[k]);
          objId = bCAD.createText2D(ps, item.column[k],
                                    fontWidth*lenCol, fontHeight,
                                    angle, ital, fontName);
          ids.Add(objId);
         }
         #endregion
        }
        for (int jn = 0; jn < ctItem.Length; jn++)
        {
         #region
         if (item.column[ctItem[jn]] != null && item.column[ctItem[jn]].Length > 0)
         {
          // Each of the shift[jn] + 1 lines gets its own getItemBP call, so every line is placed
          // by its own row number.
          for (int jl = 0; jl < shift[jn] + 1; jl++)
          {
           ps = getItemBP(bp, j + supP + jl);
           ps[1] += cellDelta;
           ps[0] += colLen[ctItem[jn]] + 1;
           objId = bCAD.createText2D(ps, splitString[jn][jl],
                                     fontWidth*coord[jn][jl], fontHeight,
                                     angle, ital, fontName);
           ids.Add(objId);
          }
         }
         #endregion
        }
        // supP grows by the extra lines, so column 5 and all later rows land below them.
        supP += width;
        if (item.column[5] != null && item.column[5].Length > 0)
        {
         ps = getItemBP(bp, j + supP); //!текущая строка, последнего в карточке, элемента
         ps[1] += cellDelta;
         lenCol = getCompess(item.column[5], col[5] - 0.1);
         ps[0] += colLen[5] + getCenterDelta(lenString, col[5]);
         objId = bCAD.createText2D(ps, item.column[5],
                                   fontWidth*lenCol, fontHeight,
                                   angle, ital, fontName);
         ids.Add(objId);
        }
       }
       // The remaining items start from index 1 when the first was drawn with the header,
       // otherwise from 0; they use the same steps, with a page skip of n rows.
       for (int ji = first; ji < jj; ji++)
       {
        item = partition[jp].getItem(ji);
        j = item.position; //!текущая строка элемента
        shift[0] = shift[1] = shift[2] = 0;
        for (int j_ct_item = 0; j_ct_item < ctItem.Length; j_ct_item++)
        {
         #region
         if (item.column[ctItem[j_ct_item]] != null && item.column[ctItem[j_ct_item]].Length > 0)
         {
          if (opt.squeezeText)
          {
           splitString[j_ct_item] = getString(item.column[ctItem[j_ct_item]]);
           coord[j_ct_item] = new double[splitString[j_ct_item].Length];
           for (int i = 0; i < coord[j_ct_item].Length; i++)
           {
            coord[j_ct_item][i] = getCompess(splitString[j_ct_item][i],
                                             col[ctItem[j_ct_item]] - 1);
           }
          }
          else
          {
           splitString[j_ct_item] = getDrawString(item.column[ctItem[j_ct_item]], col[ctItem[j_ct_item]] - 1);
           coord[j_ct_item] = new double[splitString[j_ct_item].Length];
           reInitArray(coord[j_ct_item]);
          }
          shift[j_ct_item] = splitString[j_ct_item].Length - 1;
         }
         #endregion
        }
        width = getMaxValue(shift);
        if (width < 20)
        {
         n = getShift(j + supP, j + supP + width);
         if (n > 0)
         {
          supP += n;
         }
        }
        ps = getItemBP(bp, j + supP);
        supX = ps[0];
        ps[1] += cellDelta;
        for (int k = 0; k < 3; k++)
        {
         #region
         if (item.column[k] != null && item.column[k].Length > 0)
         {
          lenCol = getCompess(item.column[k], col[k] - 0.1);
          ps[0] = supX + colLen[k] + getCenterDelta(lenString, col[k]);
          objId = bCAD.createText2D(ps, item.column[k],
                                    fontWidth*lenCol, fontHeight,
                                    angle, ital, fontName);
          ids.Add(objId);
         }
         #endregion
        }
        for (int j_ct_item = 0; j_ct_item < ctItem.Length; j_ct_item++)
        {
         #region
         if (item.column[ctItem[j_ct_item]] != null && item.column[ctItem[j_ct_item]].Length > 0)
         {
          for (int jl = 0; jl < shift[j_ct_item] + 1; jl++)
          {
           ps = getItemBP(bp, j + supP + jl);
           ps[1] += cellDelta;
           ps[0] += colLen[ctItem[j_ct_item]] + 1;
           objId = bCAD.createText2D(ps, splitString[j_ct_item][jl],
                                     fontWidth*coord[j_ct_item][jl], fontHeight,
                                     angle, ital, fontName);
           ids.Add(objId);
          }
         }
         #endregion
        }
        supP += width;
        if (item.column[5] != null && item.column[5].Length > 0)
        {
         ps = getItemBP(bp, j + supP);
         ps[1] += cellDelta;
         lenCol = getCompess(item.column[5], col[5] - 0.1);
         ps[0] += colLen[5] + getCenterDelta(lenString, col[5]);
         objId = bCAD.createText2D(ps, item.column[5],
                                   fontWidth*lenCol, fontHeight,
                                   angle, ital, fontName);
         ids.Add(objId);
        }
       }
      }
      else
      {
       // A partition without items draws only its header at row j + supP, with no sheet check.
       ps = getItemBP(bp, j + supP);
       ps[0] += colLen[4];
       objId = drawPartitionHeader(ps, partition[jp].Header);
       ids.Add(objId);
      }
     }
     #endregion
    }
    // j is set only by active partitions and their items, so it stays 0 when none was handled.
    if (j == 0)
    {
     return null; //если вообще нет элементов
    }
    List<int> grps = new List<int>();

    // The table texts become one group; each sheet frame adds its own group after it.
    grps.Add(bCAD.makeGroup(ids));
    DrawFormats draw = new DrawFormats(ctxt, opt.thickLineWidth, opt.thinLineWidth, 0);
    // The first sheet frame uses format type 5 and later ones type 6; line widths and the frame
    // flag come from opt.
    format.formatType = 5;
    format.mainLW = opt.thickLineWidth;
    format.thinLW = opt.thinLineWidth;
    format.mainFrame = opt.drawFrame;
    // Sheet count from the last row used: row 20 gives (int)1.69 = 1, row 40 gives (int)2.31 = 2,
    // and row 62 gives 3, always one more than getPage.
    int frmCount = (int) (((j + supP - 30)/32.0) + 2);
    format.currentPage = "1";
    format.numberPages = "" + frmCount;
    // ps is reset to the table base point and then moved 210 per sheet, the same sheet spacing
    // getItemBP uses.
    ps[0] = bp[0];
    ps[1] = bp[1];
    ps[2] = bp[2];

    objId = draw.drawFormat(ps, -1, -1, format);
    grps.Add(objId);
    format.formatType = 6;
    for (jj = 1; jj < frmCount; jj++)
    {
     ps[0] += 210;
     format.currentPage = "" + (jj + 1);
     objId = draw.drawFormat(ps, -1, -1, format);
     grps.Add(objId);
    }
    int[] groupId = grps.ToArray();
    if (groupId[0] != -1 && !preview)
    {
     SupportClass.MemoryStream str = new SupportClass.MemoryStream();
     long DeltaTicks =
      (DateTime.Now.Ticks - new DateTime(1970, 1, 1, 0, 0, 0).Ticks)/TimeSpan.TicksPerMillisecond;
     str.WriteLong(DeltaTicks);
     int rnd = new Random().Next();
     DeltaTicks = rnd;
     str.WriteLong(DeltaTicks);
     // Each frame group gets only the time and random values; the main group gets those values
     // followed by the serialized partitions, plus the base point.
     for (jj = 1; jj < groupId.Length; jj++)
     {
      str.Position = 0;
      bCAD.setObjectData(groupId[jj], guid, str.ReadBytes((int) (str.Length)));
     }
     bCAD.setTextLineWidth(prevLW);
     str.WriteBytes(ReadWriteSpec.writeSpecification(partition));
     str.Position = 0;
     bCAD.setObjectData(groupId[0], guid, str.ReadBytes((int) (str.Length)));

     bCAD.setObjectVertices(groupId[0], guidVert, bp);
    }
    return groupId;
   }

   /// <summary>
   /// Set before createSpecification to draw without attaching specification data.
   /// </summary>
   public virtual void setPreview(bool preview)
   {
    this.preview = preview;
   }

   /// <summary>
   /// opt.withoutMainInsc selects the single-frame table; otherwise the multi-sheet layout is used,
   /// which fills type, page and line fields in the passed format.
   /// </summary>
   public virtual int[] createSpecification(double[] bp,
                                    SpecPartition[] partition,
                                    FormatData format,
                                    SpecOption opt)
   {
    angle = 0; //!!для отладки
    if (opt.withoutMainInsc)
    {
     return createSpecNoInsc(bp, partition, opt);
    }
    else
    {
     return createSpecWithInsc(bp, partition, format, opt);
    }
   }
  }
 }
}
