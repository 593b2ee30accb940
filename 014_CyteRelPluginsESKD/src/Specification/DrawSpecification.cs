/*
 * Draws a parts-list table into the drawing from a list of entries, either as one table with its
 * own header or spread over sheets that get formats drawn around them. createSpecification picks
 * one of these two layouts, and each layout walks the list row by row. Partition headers are
 * placed as centred, underlined captions, and items are spread over seven columns. Three of those
 * columns can wrap or squeeze over several rows, and the others are compressed onto one row. Row
 * positions come from a running entry count plus an offset for extra wrapped rows, and getCompess
 * leaves a measured width in lenString that callers read straight after it. Unless preview is on,
 * the created objects are tagged with a shared key.
 */
using System;
using System.Collections.Generic;

using drarebex.util;
using drarebex.geom;

using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Specification;
using FormatINI;

namespace CyteRel.Plugins.ESKD.Specification
{
	public class DrawSpecification
	{
		/// <summary>
		/// This key is used in createSpecification to attach object data.
		/// </summary>
		private readonly System.Guid guid = drarebex.sys.StdGuids.EskdSpecGuid;
		private readonly System.Guid guidVert = drarebex.sys.StdGuids.EskdSpecVertexGuid;
		private string fontName;
		private double fontWidth;
		private double fontHeight;
		private double fontLW;
		private double delta;
		private double cellHeight;
		private double cellDelta;
		private double ital;
		private double lenString;
		private double angle;

		private CyteRel.bCAD4.bCAD ctxt;
		private bool preview;

        #region Constant

        /// <summary>
        /// These are the column left edges in mm, paired with the widths in col, and each edge plus
        /// its width gives the next edge (0+6=6, up to 163+22=185, which is the table width wTab).
        /// </summary>
        private double[] colLen = new double[] { 0, 6, 12, 20, 90, 153, 163 };
		private double[] col = new double[] { 6, 6, 8, 70, 63, 10, 22 };
		/// <summary>
		/// These are the indices of the designation, name and comment columns (edges 20, 90 and
		/// 163), the only columns that may take several rows.
		/// </summary>
		private int[] ctItem = new int[] { 3, 4, 6 };

		#endregion

		// constructor
		public DrawSpecification( CyteRel.bCAD4.bCAD ctxt )
		{
			this.ctxt = ctxt;

			fontWidth = 3.5;
			fontHeight = 5.0;
			fontLW = fontHeight / 20.0;
			ital = drarebex.geom.Vectmatr.DegToRad( 15.0 );
			// This is the horizontal overhang of text slanted by ital: 5 × tan 15° ≈ 1.34 mm,
			// which is added to measured widths.
			delta = fontHeight * Math.Tan( ital );

			cellHeight = 8.0;
			// This is the vertical offset of text in a row: (8 − 5) / 2 = 1.5 mm, which centres 5
			// mm text in an 8 mm row.
			cellDelta = ( cellHeight - fontHeight ) / 2.0;

			fontName = "DEFAULT";
		}

		private String[] getString( string data )
		{
			// Splits on the two-character sequence backslash-n, not on a newline, so text without
			// it comes back as one element.
			String[] str = data.Split( new string[] { "\\n" }, StringSplitOptions.None );
			for ( int i = 0; i < str.Length; i++ )
				if ( str[i] == null )
					str[i] = String.Empty;
			return str;
		}

		/// <summary>
		/// Returns a width scale: len divided by the measured width when the text is too wide,
		/// otherwise the width itself, and in both cases clamped to the range 0.75 to 1.0. For
		/// example, 9 mm of text in 7.9 mm gives 0.878, and 12 mm gives 0.658, which is raised to
		/// 0.75. It also stores the unscaled width, including the slant, in lenString.
		/// </summary>
		private double getCompess( string data, double len )
		{
			double strLen = lenString = bCAD4.bCAD.textLength( data, fontName, fontWidth ) + delta;
			if ( strLen > len )
				strLen = len / strLen;
			strLen = strLen < 0.75 ? 0.75 : strLen;
			strLen = strLen > 1.0 ? 1.0 : strLen;

			return strLen;
		}

		/// <summary>
		/// Offset that centres a text of width lStr in a cell of width lCell: 4 mm in 8 mm gives 2,
		/// and the result is negative when the text is wider than the cell.
		/// </summary>
		private double getCenterDelta( double lStr, double lCell )
		{
			return ( lCell - lStr ) / 2.0;
		}

		/// <summary>
		/// Word-wraps each backslash-n line to width len at the current fontWidth, breaking only at
		/// spaces. A word wider than len stays whole on a line of its own, and a blank line gives
		/// an empty entry, so it still takes up a row.
		/// </summary>
		private String[] getDrawString( string cellData, double len )
		{
			List<String> list = new List<string>();
			SupportClass.Tokenizer token;  // стр.="", пробелы рассматриваются как отдельные сроки!
			string tmpStr, tmpStrPlus;
			string[] strArray = getString( cellData );
			bool nextLine;

			for ( int j = 0; j < strArray.Length; j++ )
			{
				nextLine = true;
				token = new SupportClass.Tokenizer( strArray[j], " " );
				if ( token.Count != 0 )
				{
					tmpStr = token.NextToken();  // string with no spaces
					if ( bCAD4.bCAD.textLength( tmpStr, fontName, fontWidth ) > len )
					{
						list.Add( tmpStr );
						tmpStr = String.Empty;
					}
					else
					{
						tmpStr += ' ';
						nextLine = false;
					}

					while ( token.HasMoreTokens() )
					{
						tmpStrPlus = token.NextToken();
						nextLine = false;
						if ( bCAD4.bCAD.textLength( tmpStr + tmpStrPlus, fontName, fontWidth ) > len )
						{
							list.Add( tmpStr.Trim() );
							tmpStr = tmpStrPlus + ' ';
							nextLine = false;
						}
						else
							tmpStr += tmpStrPlus + ' ';
					}
					// nextLine is still true only when the first word was too long and nothing
					// followed it, and that word has already been added.
					if ( !nextLine )
						list.Add( tmpStr.Trim() );
				}
				else  // dlina stroki=0
					list.Add( String.Empty );
			}

			if ( list.Count == 0 )
				return null;
			return list.ToArray();
		}

		// draw title
		public virtual int drawSpecNoInsc( double[] bP, int count, double lw, double lw2 )
		{
			double lenCell = cellHeight;
			// The table is a 15 mm header plus count rows of 8 mm each, so 20 rows make it 175 mm
			// tall.
			double lenTab = 15 + 8 * count;
			double wTab = 185.0;
			int res;
			// This is the top-left corner, while bP is the bottom-left corner.
			double[] basePoint = { bP[0], bP[1] + lenTab, bP[2] };
			List<int> ids = new List<int>();

			// create frame
			bCAD.setLineWidth( lw );
			bCAD.setLinePattern( "Solid" );
			res = bCAD.createRect( bP, wTab, lenTab );
			ids.Add( res );
			double[] p1 = { basePoint[0], basePoint[1], basePoint[2] };
			double[] p2 = { bP[0], bP[1], bP[2] };
			// Vertical separators are drawn at every column edge except 0, running the full table
			// height.
			for ( int i = 1; i < colLen.Length; i++ )
			{
				p1[0] = p2[0] = basePoint[0] + colLen[i];
				res = bCAD.createLine( p1, p2 );
				ids.Add( res );
			}
			p1[0] = basePoint[0]; p2[0] = basePoint[0] + wTab;
			// This line separates the header from the body, 15 mm below the top.
			p1[1] = p2[1] = basePoint[1] - 15.0;
			res = bCAD.createLine( p1, p2 );
			ids.Add( res );

			// draw cell columns
			bCAD.setLineWidth( lw2 );
			// These count − 1 thin lines split the body into count rows, stepping 8 mm down from
			// the header line.
			for ( int i = 0; i < count - 1; i++ )
			{
				p1[1] = p2[1] -= lenCell;
				res = bCAD.createLine( p1, p2 );
				ids.Add( res );
			}

			// draw text
			fontWidth = 3.0;
			bCAD.setTextLineWidth( fontLW );
			// This is the bottom of the header, 0.5 mm lower, and the vertical captions are
			// centred in the 15 mm height from here.
			p2[1] = basePoint[1] - 15 - 0.5;

			// 1-st row
			p1[0] = basePoint[0] + 5.5;
			p1[1] = p2[1] + ( 15.0 - bCAD.textLength( SpecColumnName.FORMATCOLUMN, fontName, fontWidth ) ) / 2.0;
			// The caption is turned a quarter turn plus angle so it reads upwards, and x values
			// 5.5, 11.5 and 18.5 fall inside the columns starting at 0, 6 and 12.
			res = bCAD.createText2D( p1, SpecColumnName.FORMATCOLUMN, fontWidth, fontHeight, Math.PI / 2.0 + angle, ital, fontName );
			ids.Add( res );
			fontWidth = 3.5;

			p1[0] += 6.0;
			p1[1] = p2[1] + ( 15.0 - bCAD.textLength( SpecColumnName.ZONECOLUMN, fontName, fontWidth ) ) / 2.0;
			res = bCAD.createText2D( p1, SpecColumnName.ZONECOLUMN, fontWidth, fontHeight, Math.PI / 2.0 + angle, ital, fontName );
			ids.Add( res );

			p1[0] += 7.0;
			p1[1] = p2[1] + ( 15.0 - bCAD.textLength( SpecColumnName.POSITIONCOLUMN, fontName, fontWidth ) ) / 2.0;
			res = bCAD.createText2D( p1, SpecColumnName.POSITIONCOLUMN, fontWidth, fontHeight, Math.PI / 2.0 + angle, ital, fontName );
			ids.Add( res );

			// 185 − 24 = 161, which lies inside the column spanning 153 to 163.
			p1[0] = basePoint[0] + wTab - 24.0;
			p1[1] = p2[1] + ( 15.0 - bCAD.textLength( SpecColumnName.QUANTITYCOLUMN, fontName, fontWidth ) ) / 2.0;
			res = bCAD.createText2D( p1, SpecColumnName.QUANTITYCOLUMN, fontWidth, fontHeight, Math.PI / 2.0 + angle, ital, fontName );
			ids.Add( res );

			// 2-nd row
			p1[1] = basePoint[1] - 10;
			p1[0] = basePoint[0] + 20.0 + ( 70.0 - bCAD.textLength( SpecColumnName.DESIGNATIONCOLUMN, fontName, fontWidth ) ) / 2.0;
			res = bCAD.createText2D( p1, SpecColumnName.DESIGNATIONCOLUMN, fontWidth, fontHeight, angle, ital, fontName );
			ids.Add( res );

			p1[0] = basePoint[0] + 90.0 + ( 63.0 - bCAD.textLength( SpecColumnName.NAMECOLUMN, fontName, fontWidth ) ) / 2.0;
			res = bCAD.createText2D( p1, SpecColumnName.NAMECOLUMN, fontWidth, fontHeight, angle, ital, fontName );
			ids.Add( res );

			// comment box
			p1[1] = p1[1] = basePoint[1] - 10 + 2.5;
			p1[0] = basePoint[0] + wTab - 22.0 + ( 22.0 - bCAD.textLength( SpecColumnName.COMMENTCOLUMN1, fontName, fontWidth ) ) / 2.0;
			res = bCAD.createText2D( p1, SpecColumnName.COMMENTCOLUMN1, fontWidth, fontHeight, angle, ital, fontName );
			ids.Add( res );
			p1[1] = p1[1] = basePoint[1] - 10 - 2.5;
			res = bCAD.createText2D( p1, SpecColumnName.COMMENTCOLUMN2, fontWidth, fontHeight, angle, ital, fontName );
			ids.Add( res );

			return bCAD.makeGroup( ids );
		}

		// create partition header
		public virtual int drawPartitionHeader( double[] bp, string header )
		{
			int[] group = new int[2];
			double[] pnt = { bp[0], bp[1] + cellDelta, bp[2] };
			// l is the caption width plus the slant overhang, and the caption is centred in the 63
			// mm name column. The underline runs over l − delta, so 30 mm of text gives l ≈ 31.34,
			// an x shift of ≈ 15.83 and a 30 mm line. bp must already be at the column's left
			// edge.
			double l = bCAD.textLength( header, fontName, fontWidth ) + delta;
			pnt[0] += ( 63.0 - l ) / 2.0;
			group[0] = bCAD.createText2D( pnt, header, fontWidth, fontHeight, angle, ital, fontName );

			double[] pnt1 = { pnt[0] + l - delta, pnt[1], pnt[2] };
			group[1] = bCAD.createLine( pnt, pnt1 );

			return bCAD.makeGroup( group );
		}

		/// <summary>
		/// A scale of 1.0 means the wrapped lines are drawn without squeezing.
		/// </summary>
		private void reInitArray( double[] cellCompress ) // fill with 1.0
		{
			for ( int i = 0; i < cellCompress.Length; i++ )
				cellCompress[i] = 1.0;
		}

		/// <summary>
		/// Returns the largest element, so masiv must hold at least one.
		/// </summary>
		private int getMaxValue( int[] masiv )
		{
			int count = masiv[0];
			for ( int i = 1; i < masiv.Length; i++ )
				if ( masiv[i] > count )
					count = masiv[i];

			return count;
		}

		private List<int> createSpecNoInsc( double[] bp, SpecList list, SpecOption opt )
		{
			// Everything is drawn in colour 0, and the previous colour is restored at the end.
			int oldColor = bCAD.setColor( 0 );

			List<int> ids = new List<int>();
			// count is the row of the next entry, starting at 2, and offset adds the extra rows
			// used by wrapped items. The text of row n sits 8n mm below bpItem, the header line,
			// plus cellDelta.
			int count = 2;
			int offset = 0;
			int res;
			// Holds the extra rows beyond the first that each ctItem column needs.
			int[] columnString = new int[3];

			// draw title
			res = drawSpecNoInsc( bp, opt.rows, opt.thickLineWidth, opt.thinLineWidth );
			ids.Add( res );

            double[] bpItem = new double[] {bp[0], bp[1] + opt.rows * cellHeight, bp[2]};
            double[] pos = new double[] { bp[0], bp[1] + opt.rows * cellHeight, bp[2] };

			for ( int i =0; i < list.Count; count++, i++ )
			{
				// Entries that no longer fit in opt.rows rows are left out.
				if ( ( count + offset ) > opt.rows ) // закончились строки в фреймовой форме
                    break;
				SpecListItem item = list[i];
				switch ( item.Type )
				{
					case SpecListItemType.PartitionHeader:
						pos[0] = bpItem[0] + colLen[4];
						pos[1] = bpItem[1] - ( count + offset ) * cellHeight;
						res = drawPartitionHeader( pos, item.Name );
						ids.Add( res );
						break;
					case SpecListItemType.Item:
						// Every path through the body ends in break, so it runs once per item.
						for ( int pass = 0; pass < ctItem.Length; pass++ )
						{
							columnString[0] = columnString[1] = columnString[2] = 0;
							pos[1] = bpItem[1] - ( count + offset ) * cellHeight + cellDelta;
							for ( int c = 0; c < 3; c++ )
								if ( item.column[c] != null && item.column[c].Length > 0 )
								{
									// Columns 0 to 2 take one row each, squeezed to their width
									// less 0.1 and centred using the lenString from this call.
									double sc = getCompess( item.column[c], col[c] - 0.1 );
									pos[0] = bpItem[0] + colLen[c] + getCenterDelta( lenString, col[c] );
									res = bCAD.createText2D( pos, item.column[c], fontWidth * sc, fontHeight, angle, ital, fontName );
									ids.Add( res );
								}
							int maxItem = getMaxValue( columnString );
							if ( maxItem < 20 )
							{
								int sh = getShift( count + offset, count + offset + maxItem );
								if ( sh > 0 )
									offset += sh;
							}
							for ( int id = 0; id < ctItem.Length; id++ )
								if ( item.column[ctItem[id]] != null && item.column[ctItem[id]].Length > 0 )
								{
									string[] columnData;
									double[] columnCompress;

									// The text either keeps its given lines, each one squeezed to
									// fit, or is word-wrapped at full width.
									if ( opt.squeezeText )
									{
										columnData = getString( item.column[ctItem[id]] );
										columnCompress = new double[columnData.Length];
										for ( int k = 0; k < columnCompress.Length; k++ )
											columnCompress[k] = getCompess( columnData[k], col[ctItem[id]] - 1 );
									}
									else
									{
										columnData = getDrawString( item.column[ctItem[id]], col[ctItem[id]] - 1.0 );
										columnCompress = new double[columnData.Length];
										reInitArray( columnCompress );
									}

									int k2 = columnData.Length;
									columnString[id] = k2 - 1;

									// Lines past the last row are cut off, so with 20 rows and
									// count + offset at 18, a 5-line cell draws 20 − 18 + 1 = 3
									// lines.
									if ( ( count + columnString[id] + offset ) > opt.rows )  // +header+
										k2 = opt.rows - count - offset + 1;
									for ( int j = 0; j < k2; j++ )
									{
										pos[1] = bpItem[1] - ( count + offset + j ) * cellHeight + cellDelta;
										// Multi-row columns are drawn left-aligned 1 mm inside the
										// edge, not centred.
										pos[0] = bpItem[0] + colLen[ctItem[id]] + 1.0;
										res = bCAD.createText2D( pos, columnData[j], fontWidth * columnCompress[j], fontHeight, angle, ital, fontName );
										ids.Add( res );
									}
								}

							// The item takes as many extra rows as its tallest column.
							offset += getMaxValue( columnString );
							// The quantity (column 5) goes on the item's last row, and is skipped
							// if that row is past the table.
							if ( item.column[5] == null || item.column[5].Length <= 0 || count + offset > opt.rows )
								break;
							pos[1] = bpItem[1] - ( count + offset ) * cellHeight + cellDelta;
							double sc5 = getCompess( item.column[5], col[5] - 0.1 );
							pos[0] = bpItem[0] + colLen[5] + getCenterDelta( lenString, col[5] );
							res = bCAD.createText2D( pos, item.column[5], fontWidth * sc5, fontHeight, angle, ital, fontName );
							ids.Add( res );
							break;
						}
						break;
				}
			}
			bCAD.setColor( oldColor );

			return ids;
		}

		private double[] getItemBP( double[] sBP, int itemRow )
		{
			double[] pnt = new double[3];
			pnt[2] = sBP[2];
			int page = (int) ( ( itemRow - 30 ) / 32.0 + 1.0 );
			pnt[0] = sBP[0] + 210.0 * page + 20.0;

			int ir = itemRow;
			if ( ir > 29 )
				ir = itemRow - ( 29 + ( page - 1 ) * 32 );
			pnt[1] = sBP[1] + 277.0 - ir * 8;

			return pnt;
		}

		private int getPage( int row )
		{
			// Gives the same sheet index as getItemBP: 0 below row 30, 1 for rows 30 to 61, and 2
			// for rows 62 to 93.
			if ( row < 30 )
				return 0;
			return (int) ( ( row - 30 ) / 32.0 + 1.0 );
		}

		private int getShift( int rowBeg, int rowEnd )
		{
			// Returns −1 for a reversed or negative range, or for one spanning more than 30 rows,
			// and callers act only on positive results.
			if ( rowEnd < rowBeg || rowEnd < 0 || rowBeg < 0 || ( rowEnd - rowBeg ) > 30 )
				return -1;

			int p1 = getPage( rowBeg );
			int p2 = getPage( rowEnd );
			if ( p1 == p2 )
				return 0;

			// maxRow is the first row of rowEnd's sheet, and the result is how far rowBeg must
			// move to start there. For example, rows 27 to 33 give a shift of 3.
			int maxRow = 30 + ( p2 - 1 ) * 32;

			return maxRow - rowBeg;
		}

		private List<int> createSpecWithInsc( double[] bp, SpecList list, DataFormatINI format, SpecOption opt )
		{
			bCAD.setColor( 0 );
			List<int> ids = new List<int>();
			// Rows are numbered as in createSpecNoInsc, but here they are mapped to sheets by
			// getItemBP and nothing is cut off.
			int res, count = 2, offset = 0;
			double[][] compress = new double[3][];
			int[] columnSimbol = new int[ctItem.Length];
			string[][] columnString = new string[ctItem.Length][]; // текст в ячейке по строкам
			double[] pnt = new double[3];

			bCAD.setTextLineWidth( fontLW );
			bCAD.setLinePattern( "Solid" );
			// parse
            for ( int a = 0; a < list.Count; a++ )
			{
                SpecListItem item = list[a];

				switch ( item.Type )
				{
					case SpecListItemType.PartitionHeader:
						pnt = getItemBP( bp, count + offset );
						pnt[0] += colLen[4];
						res = drawPartitionHeader( pnt, item.Name );
						ids.Add( res );
						count++;
						break;
					case SpecListItemType.Item:
					// Any other entry type is laid out as an item.
					default:
						columnSimbol[0] = columnSimbol[1] = columnSimbol[2] = 0;
						for ( int j = 0; j < ctItem.Length; j++ ) // читаем данные и считаем сжатие 
							if ( item.column[ctItem[j]] != null && item.column[ctItem[j]].Length > 0 )
							{
								if ( opt.squeezeText )
								{
									columnString[j] = getString( item.column[ctItem[j]] );
									compress[j] = new double[columnString[j].Length];
									for ( int k = 0; k < compress[j].Length; k++ )
										compress[j][k] = getCompess( columnString[j][k], col[ctItem[j]] - 1 );
								}
								else
								{
									columnString[j] = getDrawString( item.column[ctItem[j]], col[ctItem[j]] - 1.0 );
									compress[j] = new double[columnString[j].Length];
									reInitArray( compress[j] );
								}

								columnSimbol[j] = columnString[j].Length - 1;
							}

						int sh;
						int maxItem = getMaxValue( columnSimbol );

						// An item with fewer than 20 extra rows that would cross a sheet boundary
						// is moved to the top of the next sheet.
						if ( maxItem < 20 )
						{
							sh = getShift( count + offset, count + offset + maxItem );
							if ( sh > 0 )
								offset += sh;
						}

						// xx keeps the item's sheet-adjusted x for the single-row columns.
						pnt = getItemBP( bp, count + offset );
						double xx = pnt[0];
						pnt[1] += cellDelta;
						for ( int j = 0; j < 3; j++ ) // графы 1-3 только 1 строка
							if ( item.column[j] != null && item.column[j].Length > 0 )
							{
								double sc = getCompess( item.column[j], col[j] - 0.1 );
								pnt[0] = xx + colLen[j] + getCenterDelta( lenString, col[j] );
								res = bCAD.createText2D( pnt, item.column[j], fontWidth * sc, fontHeight, angle, ital, fontName );
								ids.Add( res );
							}

						for ( int j = 0; j < ctItem.Length; j++ )
							if ( item.column[ctItem[j]] != null && item.column[ctItem[j]].Length > 0 )
							{
								for ( int k = 0; k < columnSimbol[j] + 1; k++ )
								{
									// Each line gets its own row position, so a tall item may
									// continue on the next sheet.
									pnt = getItemBP( bp, count + offset + k );
									pnt[1] += cellDelta;
									pnt[0] += colLen[ctItem[j]] + 1.0;
									res = bCAD.createText2D( pnt, columnString[j][k], fontWidth * compress[j][k], fontHeight, angle, ital, fontName );
									ids.Add( res );
								}
							}
						// offset now points at the item's last row, where the quantity goes.
						offset += maxItem;
						if ( item.column[5] != null && item.column[5].Length > 0 )
						{
							pnt = getItemBP( bp, count + offset );
							pnt[1] += cellDelta;
							double sc = getCompess( item.column[5], col[5] - 0.1 );
							pnt[0] += colLen[5] + getCenterDelta( lenString, col[5] );
							res = bCAD.createText2D( pnt, item.column[5], fontWidth * sc, fontHeight, angle, ital, fontName );
							ids.Add( res );
						}
						count++;
						break;
				}
			}
			// A trailing EmptyEnd or EmptyHeader still advanced count, so that row is taken back
			// before sizing the sheets, and list must not be empty.
			if ( ( list[(list.Count - 1)].Type == SpecListItemType.EmptyEnd || list[(list.Count - 1)].Type == SpecListItemType.EmptyHeader ) )
				count--;

			if ( count == 0 )
				return null;

			List<int> ids2 = new List<int>();
			// All the text becomes one group and is the first id returned, with the sheet formats
			// following it.
			ids2.Add( bCAD.makeGroup( ids ) );
			DrawFormats f = new DrawFormats( opt.thickLineWidth, opt.thinLineWidth, 0 );
			format.formatType = 5;
			format.mainLW = opt.thickLineWidth;
			format.thinLW = opt.thinLineWidth;
			format.mainFrame = opt.drawFrame;
			// The sheet count comes from the next free row: 20 gives 1 sheet, 40 gives 2, and 62
			// gives 3, which matches how getItemBP splits the rows.
			int pages = (int) ( ( count + offset - 30 ) / 32.0 + 2.0 );
			format.currentPage = "1";
			format.numberPages = pages.ToString();

			// создаем первый лист
			pnt[0] = bp[0];
			pnt[1] = bp[1];
			pnt[2] = bp[2];
			res = f.drawFormat( pnt, -1, -1, format );
			ids2.Add( res );

			// The first sheet is drawn with format type 5, and every later sheet with type 6.
			format.formatType = 6;

			// создаем следующие листы
			for ( int i = 1; i < pages; i++ )
			{
				// Uses the same 210 mm step as getItemBP.
				pnt[0] += 210.0;
				format.currentPage = ( i + 1 ).ToString();
				res = f.drawFormat( pnt, -1, -1, format );
				ids2.Add( res );
			}

			return ids2;
		}

		public virtual void setPreview( bool preview )
		{
			// When preview is true, createSpecification attaches no object data.
			this.preview = preview;
		}

		public virtual List<int> createSpecification( double[] bp, SpecListPart[] partition, SpecList list, DataFormatINI format, SpecOption opt )
		{
			// The text angle for all methods comes from the current transform's rotation about z,
			// negated.
			angle = -drarebex.geom.Vectmatr.matr_z_angle( bCAD.getTform() );
			List<int> ids;
			if ( opt.withoutMainInsc )
				ids = createSpecNoInsc( bp, list, opt );
			else
				ids = createSpecWithInsc( bp, list, format, opt );

			if ( ids[0] != -1 && !this.preview )
			{
				SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
				ms.SetLength( 0 );
				// Gives local time in milliseconds since the Unix epoch: the constant is the
				// epoch's tick count, and ticks are 100 ns, hence the division by 10000.
				long time = ( DateTime.Now.Ticks - 621355968000000000L ) / 10000; // Перевод системного времени: 100 нано в 1 миллисекунду
				Random r = new Random();
				long u = r.Next(); // Случайное число

				// The time and random number form a key that links all created objects as one
				// specification.
				ms.WriteLong( time );
				ms.WriteLong( u );

				// setting specification data
				for ( int i = 1; i < ids.Count; i++ )
				{
					// The stream is rewound so the whole of it is read each time.
					ms.Position = 0;
					bCAD.setObjectData( ids[i], this.guid, ms.ReadBytes( (int) ms.Length ) );
				}

				// specification data
				ms.WriteBytes( ReadWriteSpec.writeSpecification( partition ) );

				ms.Position = 0;
				bCAD.setObjectData( ids[0], this.guid, ms.ReadBytes( (int) ms.Length ) );
				bCAD.setObjectVertices( ids[0], guidVert, bp );
			}

			return ids;
		}
	}
}
