/*
 * Shared helpers for the board-to-DXF exporters, all working on the document in ConstDXF.DXF_DOC.
 * They create layers, place polylines, compute board side lengths net of corner sizes, and build
 * strings for layer names. CyrToLat transliterates Cyrillic through two case-specific tables and
 * passes every other character through. The padding and replacement helpers finish the name.
 * ConstDXF.DXF_DOC must be assigned before any layer or geometry method runs.
 */
using System;
using CyteRel.Plugins.Furniture.paneldrawing;

namespace CyteRel.Plugins.Furniture.BoardDXF.bdxf
{
	public class BoardBase 
	{
		/// <summary>
		/// Creates the layer and then makes it current, so entities tied to the document afterwards
		/// land on it until another layer is made current.
		/// </summary>
		protected internal virtual  void createLayer(string name, int color)
		{
			ConstDXF.DXF_DOC.createLayer(name, color);
			ConstDXF.DXF_DOC.setCurrentLayer(name);
		}

		protected internal virtual  void createLayer(string name)
		{
			createLayer(name, 7);
		}


		/// <summary>
		/// The layer is made current before tieObject, so the polyline is attached while the
		/// requested layer is active. Callers that want to keep an elevation already set pass
		/// prim.Elevation back in.
		/// </summary>
		protected internal static  void  setDXFGeomParam(drarebex.dxf.entities.POLYLINE prim, System.String layerName, double elevation)
		{

			ConstDXF.DXF_DOC.setCurrentLayer(layerName);
			ConstDXF.DXF_DOC.tieObject(prim);
			prim.Elevation = elevation;
		}


		protected internal virtual double getHorzSideLen(fo.SmpBoardData data, fo.Corner l, fo.Corner r)
		{
			// Length between the left and right corners, e.g. aSize 600 with corner Hsize 20 and
			// 30 gives 550; oversize corners give zero or a negative value.
			return data.aSize - l.Hsize - r.Hsize;
		}

		protected internal virtual double getVertSideLen(fo.SmpBoardData data, fo.Corner t, fo.Corner b)
		{
			return data.bSize - t.Vsize - b.Vsize;
		}

		protected internal virtual string changeChar(string dst, char oldCh, char newCh)
		{
			// Replaces every occurrence of oldCh, e.g. spaces with underscores in layer names.
			char[] chs = dst.ToCharArray();
			for (int i = 0; i < chs.Length; i++)
			{
				if (chs[i] == oldCh)
					chs[i] = newCh;
			}
			return new string(chs);
		}

		protected internal virtual string getNumberString(int index, int charCount)
		{
			// Left-pads the decimal form of index with zeros: index 7 and charCount 3 give "007";
			// an index already that long, such as 1234, is returned as is.
			string s = string.Empty + index;
			while (s.Length < charCount)
				s = '0' + s;
			return s;
		}

		bool isLowerCaseCyr(char ch)
		{
			// Unicode lowercase Cyrillic block 0x430–0x44F plus the separate code point 0x451,
			// which the lowercase table maps like 0x435.
			return (ch >= 0x430 && ch <= 0x44f) || ch == 0x451;
		}

		bool isUpperCaseCyr(char ch)
		{
			return (ch >= 0x410 && ch <= 0x42f) || ch == 0x401;
		}

		char[] CyrToLatLowerCase(char ch)
		{
			// Returns the Latin spelling of one lowercase letter, one or two characters long; a
			// null result means the letter is dropped, which two table entries return.
			char[] chs = null;
			switch ( (int)ch )
			{
				case 0x430: chs = new char[] { 'a' }; break;
				case 0x431: chs = new char[] { 'b' }; break;
				case 0x432: chs = new char[] { 'v' }; break;
				case 0x433: chs = new char[] { 'g' }; break;
				case 0x434: chs = new char[] { 'd' }; break;
				case 0x435: chs = new char[] { 'e' }; break;
				case 0x451: chs = new char[] { 'e' }; break;
				case 0x436: chs = new char[] { 'g', 'h' }; break;
				case 0x437: chs = new char[] { 'z' }; break;
				case 0x438: chs = new char[] { 'i' }; break;
				case 0x439: chs = new char[] { 'i' }; break;
				case 0x43a: chs = new char[] { 'k' }; break;
				case 0x43b: chs = new char[] { 'l' }; break;
				case 0x43c: chs = new char[] { 'm' }; break;
				case 0x43d: chs = new char[] { 'n' }; break;
				case 0x43e: chs = new char[] { 'o' }; break;
				case 0x43f: chs = new char[] { 'p' }; break;
				case 0x440: chs = new char[] { 'r' }; break;
				case 0x441: chs = new char[] { 's' }; break;
				case 0x442: chs = new char[] { 't' }; break;
				case 0x443: chs = new char[] { 'u' }; break;
				case 0x444: chs = new char[] { 'f' }; break;
				case 0x445: chs = new char[] { 'h' }; break;
				case 0x446: chs = new char[] { 'c' }; break;
				case 0x447: chs = new char[] { 'c', 'h' }; break;
				case 0x448: chs = new char[] { 's', 'h' }; break;
				case 0x449: chs = new char[] { 's', 'h' }; break;
				case 0x44a: chs = null; break;
				case 0x44b: chs = new char[] { 'i' }; break;
				case 0x44c: chs = null; break;
				case 0x44d: chs = new char[] { 'e' }; break;
				case 0x44e: chs = new char[] { 'j', 'u' }; break;
				case 0x44f: chs = new char[] { 'j', 'a' }; break;
			}
			return chs;

		}

		char[] CyrToLatUpperCase(char ch)
		{
			char[] chs = null;
			switch ( (int)ch )
			{
				case 0x410: chs = new char[] { 'A' }; break;
				case 0x411: chs = new char[] { 'B' }; break;
				case 0x412: chs = new char[] { 'V' }; break;
				case 0x413: chs = new char[] { 'G' }; break;
				case 0x414: chs = new char[] { 'D' }; break;
				case 0x415: chs = new char[] { 'E' }; break;
				case 0x401: chs = new char[] { 'E' }; break;
				case 0x416: chs = new char[] { 'G', 'H' }; break;
				case 0x417: chs = new char[] { 'Z' }; break;
				case 0x418: chs = new char[] { 'I' }; break;
				case 0x419: chs = new char[] { 'I' }; break;
				case 0x41a: chs = new char[] { 'K' }; break;
				case 0x41b: chs = new char[] { 'L' }; break;
				case 0x41c: chs = new char[] { 'M' }; break;
				case 0x41d: chs = new char[] { 'N' }; break;
				case 0x41e: chs = new char[] { 'O' }; break;
				case 0x41f: chs = new char[] { 'P' }; break;
				case 0x420: chs = new char[] { 'R' }; break;
				case 0x421: chs = new char[] { 'S' }; break;
				case 0x422: chs = new char[] { 'T' }; break;
				case 0x423: chs = new char[] { 'U' }; break;
				case 0x424: chs = new char[] { 'F' }; break;
				case 0x425: chs = new char[] { 'H' }; break;
				case 0x426: chs = new char[] { 'C' }; break;
				case 0x427: chs = new char[] { 'C', 'H' }; break;
				case 0x428: chs = new char[] { 'S', 'H' }; break;
				case 0x429: chs = new char[] { 'S', 'H' }; break;
				case 0x42a: chs = null; break;
				case 0x42b: chs = new char[] { 'I' }; break;
				case 0x42c: chs = null; break;
				case 0x42d: chs = new char[] { 'E' }; break;
				case 0x42e: chs = new char[] { 'J', 'U' }; break;
				case 0x42f: chs = new char[] { 'J', 'A' }; break;
			}
			return chs;
		}



		protected internal virtual string CyrToLat(string str)
		{
			// Null or empty input gives null, not an empty string.
			if (string.IsNullOrEmpty(str))
				return null;

			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();			
			char[] chs = str.ToCharArray();
			char[] c;
			for (int i = 0; i < chs.Length; i++)
			{
				// Cyrillic letters go through the table for their case; anything else is written
				// unchanged and c is reset so nothing extra is written.
				if (isLowerCaseCyr(chs[i]))
					c = this.CyrToLatLowerCase(chs[i]);
				else if (isUpperCaseCyr(chs[i]))
					c = this.CyrToLatUpperCase(chs[i]);
				else
				{
					ms.WriteChar(chs[i]);
					c = null;
				}
				if (c != null)	
					ms.WriteChars(c);
			}
			
			// Rewinds before reading, since reading starts at the current position, which is at
			// the end after writing.
			ms.Position = 0;			
			chs = ms.ReadChars((int)ms.Length);			
			return new string(chs);
			
		}
	}
}
