/*
 * Fills a FormatData with a drawing's format data, taken from data blocks attached to drawing
 * objects. readDataFromDrawing is the entry point. An object with a vertex block under
 * EskdFormatVertexGuid goes to readDataFromDrawing_1, which reads a tagged stream. Any other
 * object is parsed as a fixed byte layout whose text fields live in other objects; getField loads
 * those, and byte_to_int decodes the layout's 4-byte groups. The FormatData being filled sits in a
 * static field, so getField writes into whatever object the latest read created.
 */
using System;
using System.IO;

using drarebex.sys;
using drarebex.util;
using CyteRel.bCAD4;

namespace drarebex.format
{
	public class ReadFormatParam
	{
		/// <summary>
		/// Replaced at the start of each read and filled by getField, so reads must not overlap.
		/// </summary>
		private static FormatData d;
		private static int id;
		
		private ReadFormatParam()
		{
		}
		/// <summary>
		/// Turns up to four bytes into a big-endian int by building an eight-digit hex string and
		/// parsing it. Shorter arrays are right-aligned after leading zeros, and longer ones use
		/// only their first four bytes. Example: {0x01, 0x02} gives ival {0,0,1,2}, hex "00000102",
		/// result 258.
		/// </summary>
		private static int byte_to_int(byte[] value_Renamed)
		{
			int ret = 0;
			byte[] ival = new byte[4];
			int i;
			
			if (value_Renamed.Length < 4)
				for (i = 0; i < value_Renamed.Length; i++)
					ival[ival.Length - value_Renamed.Length + i] = value_Renamed[i];
			else
				for (int j = 0; j < ival.Length; j++)
					ival[j] = value_Renamed[j];
			
			System.String hs = "", s = "";
			// Each byte becomes exactly two hex digits, so byte positions stay fixed in the
			// string.
			for (i = 0; i < 4; i++)
			{
				s = Convert.ToString(ival[i], 16);
				if (s.Length == 1) s = "0" + s;
				else if (s.Length > 2) s = s.Substring(s.Length - 2, s.Length - (s.Length - 2));
				hs += s;
			}
			try
			{
				ret = System.Int32.Parse(hs, System.Globalization.NumberStyles.HexNumber);
			}
			catch (System.FormatException)
			{
				// Fallback parse that flips the top bit and subtracts 2^31. Example: "ffffffff"
				// becomes "7fffffff", and 2147483647 - 2147483647 - 1 = -1.
				int val1 = System.Int32.Parse(hs.Substring(0, 2), System.Globalization.NumberStyles.HexNumber) ^ 0x80;
				hs = Convert.ToString(val1, 16) + hs.Substring(2);
				ret = System.Int32.Parse(hs, System.Globalization.NumberStyles.HexNumber) - System.Int32.MaxValue - 1;
			}

			return ret;
		}

        /// <summary>
        /// Stores the text held under EskdFormatGuid in object idObj into the field of d chosen by
        /// code value_Renamed (1-15). Other codes are ignored, and an object without that data
        /// leaves d unchanged.
        /// </summary>
        private static int getField(int ctxt, int idObj, int value_Renamed)
		{
			if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) != 1)
				return - 1;
			
			var dat = bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid);
			System.String s = new System.String(SupportClass.ToCharArray(dat));
			
			switch (value_Renamed)
			{
				case 1:  d.develop = s; break;
				case 2:  d.check = s; break;
				case 3:  d.tControl = s; break;
				case 4:  d.nControl = s; break;
				case 5:  d.confirme = s; break;
				// Product text can span several objects. Each object's data starts with the 4-byte
				// id of the next object, followed by a piece of text. Pieces are appended until an
				// object has no data or the next id is -1. The text read above is discarded and
				// read again as the first link.
				case 6:
					s = "";
					do
					{
						if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) == 1)
						{
							dat = bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid);
							byte[] t1 = new byte[4], t2 = new byte[dat.Length - 4];
							for (int j = 0; j < 4; j++)
								t1[j] = dat[j];
							for (int j = 4; j < dat.Length; j++)
								t2[j - 4] = dat[j];
							idObj = byte_to_int(t1);
							s += new System.String(SupportClass.ToCharArray(t2));
						}
						else
							idObj = - 1;
					}
					while (idObj != - 1);
					d.product = s;
					break;
				case 7:  d.material1 = s; break;
				case 8:  d.material2 = s; break;
				case 9:  d.material3 = s; break;
				case 10: d.document = s; break;
				case 11: d.factory = s; break;
				case 12: d.mass = s; break;
				case 13: d.scale = s; break;
				case 14: d.currentPage = s; break;
				case 15: d.numberPages = s; break;
			}
			return - 1;
		}
		
		/// <summary>
		/// The result's format stays -1 when no usable format data is found.
		/// </summary>
		public static FormatData readDataFromDrawing(int ctxt, int idObj, bool full)
        {
			/// <summary> Function: readDataFromDrawing
			/// Назначение: получение данных о формате чертежа
			/// Parameters:
			/// ctxt - тип чертежа
			/// idObj - ид. объекта, содержащего информацию о формате чертежа
			/// full - "истина", если полное чтение объекта
			/// </summary>
            if (bCAD.chkObjectVertices(idObj, StdGuids.EskdFormatVertexGuid) == 1)
                return readDataFromDrawing_1(ctxt, idObj, full);

            // точка вставки формата отсутствует
            d = new FormatData();
            d.format = -1;
            // информация о формате отсутствует
            if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) != 1)
                return d;

            byte[] dat = bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid);
            // длина данных о формате слишком мала
            if (dat == null || dat.Length < 4 || dat[0] < 1 || dat[0] > 2) return d;

            // Legacy layout: byte 0 is a count jj (1 or 2), then 3*jj signature bytes that must
            // read as "CHD", then four 4-byte ints giving format, type, factor and orientation.
            // With jj = 1 the ints start at offsets 4, 8, 12 and 16, leaving ii = 20.
            int ii = 1;
            int i;
            int jj = dat[0];
            byte[] t = new byte[3 * jj];
            for (i = ii; i < ii + 3 * jj; i++) t[i - ii] = dat[i];
            ii += 3 * jj;
            // идентификатор формата не совпадает
            if (System.String.CompareOrdinal(new System.String(SupportClass.ToCharArray(t)), "CHD") != 0) return d;

            byte[] buf = new byte[4];
            for (i = ii; i < ii + 4; i++) buf[i - ii] = dat[i];
            ii += 4;
            d.format = byte_to_int(buf);
            for (i = ii; i < ii + 4; i++) buf[i - ii] = dat[i];
            ii += 4;
            d.formatType = byte_to_int(buf);
            for (i = ii; i < ii + 4; i++) buf[i - ii] = dat[i];
            ii += 4;
            d.formatFactor = byte_to_int(buf);
            for (i = ii; i < ii + 4; i++) buf[i - ii] = dat[i];
            ii += 4;
            d.formatOrientation = byte_to_int(buf);
            // A short read stops here, so the text fields keep their FormatData defaults.
            if (!full)
                return d;

            // Fifteen records follow, each a 1-byte field code and a 4-byte object id; getField
            // loads that object's text into d. With jj = 1 the records start at offsets 20, 25 and
            // so on.
            try
            {
                int cmunda;
                for (int j = 0; j < 15; j++)
                {
                    cmunda = dat[ii];
                    ii++;
                    for (i = ii; i < ii + 4; i++) buf[i - ii] = dat[i];
                    ii += 4;
                    id = byte_to_int(buf);
                    getField(ctxt, id, cmunda);
                }
            }
            catch (System.IndexOutOfRangeException)
            {
                // Data that ends early keeps the fields read so far.
                return d;
            }
            return d;
        }

        /// <summary>
        /// Tagged layout: a header int that must equal 0x02022001, then pairs of an int tag and a
        /// value. The value is an int for tags 0-3, a double for 4 and 25-27, a string for 5-19 and
        /// a bool for 20-24. Text is held inline here, and the tag numbers differ from getField's
        /// codes.
        /// </summary>
        private static FormatData readDataFromDrawing_1(int ctxt, int idObj, bool full)
        {
            d = new FormatData();
            d.format = -1;
            // информация о формате отсутствует
            if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) != 1) return d;
            var stream = new SupportClass.MemoryStream(bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid));
            stream.Position = 0;
            if (stream.ReadInt() != 0x02022001) return d;   // это не формат данных
            int tcode;
            // A full read runs until tag -1. A short read stops as soon as tag 4 is read, before
            // its value: tags 0,1,2,3,4 give format, type, factor and orientation, but no
            // formatScale.
            int lastTCode = full ? -1 : 4;
            while ((tcode = stream.ReadInt()) != lastTCode)
                switch (tcode)
                {
                    case 0: d.format = stream.ReadInt(); break;
                    case 1: d.formatType = stream.ReadInt(); break;
                    case 2: d.formatFactor = stream.ReadInt(); break;
                    case 3: d.formatOrientation = stream.ReadInt(); break;
                    case 4: d.formatScale = stream.ReadDouble(); break;
                    case 5: d.develop = stream.ReadString(); break;
                    case 6: d.check = stream.ReadString(); break;
                    case 7: d.tControl = stream.ReadString(); break;
                    case 8: d.nControl = stream.ReadString(); break;
                    case 9: d.confirme = stream.ReadString(); break;
                    case 10: d.product = stream.ReadString(); break;
                    case 11: d.material1 = stream.ReadString(); break;
                    case 12: d.material2 = stream.ReadString(); break;
                    case 13: d.material3 = stream.ReadString(); break;
                    case 14: d.document = stream.ReadString(); break;
                    case 15: d.factory = stream.ReadString(); break;
                    case 16: d.mass = stream.ReadString(); break;
                    case 17: d.scale = stream.ReadString(); break;
                    case 18: d.currentPage = stream.ReadString(); break;
                    case 19: d.numberPages = stream.ReadString(); break;
                    case 20: d.secondVert = stream.ReadBoolean(); break;
                    case 21: d.inscriptionUp = stream.ReadBoolean(); break;
                    case 22: d.inscriptionAdd = stream.ReadBoolean(); break;
                    case 23: d.topFrame = stream.ReadBoolean(); break;
                    case 24: d.mainFrame = stream.ReadBoolean(); break;
                    case 25: d.mainLW = stream.ReadDouble(); break;
                    case 26: d.thinLW = stream.ReadDouble(); break;
                    case 27: d.fontLW = stream.ReadDouble(); break;
                }
            return d;
        }

    }
}
