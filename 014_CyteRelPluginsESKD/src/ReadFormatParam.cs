/*
 * Reads sheet-format and title-block parameters that are stored as binary object data in a drawing
 * and returns them as a DataFormatINI. readDataFromDrawing picks the layout. Objects carrying
 * vertex data under EskdFormatVertexGuid go to readDataFromDrawing_1, which parses a stream of
 * integer tags, each followed by its value. Other objects use a fixed byte layout whose text
 * fields live in separate objects referenced by id and fetched through getField. byte_to_int
 * decodes the big-endian 4-byte numbers and ids of that fixed layout. All methods write into the
 * one static dataINI, which each read replaces with a fresh instance, so getField fills whatever
 * instance the current read created.
 */
using System;
using System.Globalization;
using drarebex.sys;
using drarebex.util;
using CyteRel.bCAD4;
using FormatINI;

namespace CyteRel.Plugins.ESKD
{
    public class ReadFormatParam
    {
        /// <summary>
        /// Shared result of the current read; recreated at the start of each readDataFromDrawing
        /// call and filled in place by getField.
        /// </summary>
        private static DataFormatINI dataINI;
        /// <summary>
        /// Object id of the record being resolved, set just before each getField call in the fixed
        /// layout.
        /// </summary>
        private static int id;

        /// <summary>
        /// Only static members are used, so the constructor is private and the class is never
        /// instantiated.
        /// </summary>
        private ReadFormatParam()
        {
        }

        /// <summary>
        /// Преобразование байтов в целое число
        /// </summary>
        /// <param name="value">Последовательность байт</param>
        /// <returns>Целое число</returns>
        private static int byte_to_int(byte[] value)
        {
            int result = 0;
            // Input shorter than 4 bytes is right-aligned, so the missing high bytes stay zero:
            // {0x01, 0x02} becomes 00 00 01 02. Longer input keeps only its first 4 bytes.
            byte[] value2 = new byte[4];
            int i;
            if (value.Length < 4)
            {
                for (i = 0; i < value.Length; i++)
                {
                    value2[value2.Length - value.Length + i] = value[i];
                }
            }
            else
            {
                for (i = 0; i < value2.Length; i++)
                {
                    value2[i] = value[i];
                }
            }
            string s = string.Empty;
            string st = string.Empty;
            // Each byte becomes two hex digits, most significant first, so 00 00 01 02 yields the
            // string 00000102, which parses below to 258.
            for (int j = 0; j < 4; j++)
            {
                st = Convert.ToString(value2[j], 16);
                // Padding single-digit bytes keeps every byte at two characters, so each byte
                // keeps its place in the 8-digit string.
                if (st.Length == 1)
                {
                    st = "0" + st;
                }
                else if (st.Length > 2)
                {
                    st = st.Substring(st.Length - 2, st.Length - (st.Length - 2));
                }
                s += st;
            }
            // Вычисление целого числа из последовательности байт
            try
            {
                result = int.Parse(s, NumberStyles.HexNumber);
            }
            catch (FormatException)
            {
                // If the hex parse throws, the top bit of the first byte is toggled and 2^31 is
                // subtracted, reading the 32 bits as two's complement: 80000001 becomes 00000001,
                // and 1 - 2147483648 = -2147483647.
                int first_byte = int.Parse(s.Substring(0, 2), NumberStyles.HexNumber) ^ 128;
                s = Convert.ToString(first_byte, 16) + s.Substring(2);
                result = int.Parse(s, NumberStyles.HexNumber) - int.MaxValue - 1;
            }
            return result;
        }

        /// <summary>
        /// Определение данных спецификации
        /// </summary>
        /// <param name="idObj">id внедрённого объекта</param>
        /// <param name="value">Искомое поле</param>
        /// <returns>-1</returns>
        private static int getField(int idObj, int value)
        {
            // An object without data under the format GUID contributes nothing. Every path through
            // this method returns -1, and the caller ignores the result.
            if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) != 1)
            {
                return -1;
            }
            byte[] bi = bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid);
            // The whole data block is taken as text. The code from the record, 1 to 15, picks
            // which field receives it, and any other code sets nothing.
            string ss = new string(SupportClass.ToCharArray(bi));
            switch (value)
            {
                case 1:
                    dataINI.develop = ss;
                    break;
                case 2:
                    dataINI.check = ss;
                    break;
                case 3:
                    dataINI.tControl = ss;
                    break;
                case 4:
                    dataINI.nControl = ss;
                    break;
                case 5:
                    dataINI.confirme = ss;
                    break;
                case 6:
                    {
                        // The product text may span several objects. Each block starts with the
                        // 4-byte big-endian id of the next object, followed by text that is
                        // appended here. The first object is read again inside the loop, so ss
                        // starts empty.
                        ss = string.Empty;
                        int i, j;
                        do
                        {
                            if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) == 1)
                            {
                                bi = bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid);
                                byte[] bi1 = new byte[4];
                                byte[] bi2 = new byte[bi.Length - 4];
                                for (i = 0; i < 4; i++)
                                {
                                    bi1[i] = bi[i];
                                }
                                for (j = 4; j < bi.Length; j++)
                                {
                                    bi2[j - 4] = bi[j];
                                }
                                // The chain ends when the stored next id decodes to -1, or when
                                // the next object has no data under the GUID, which sets idObj to
                                // -1 in the else branch.
                                idObj = byte_to_int(bi1);
                                ss += new string(SupportClass.ToCharArray(bi2));
                            }
                            else
                            {
                                idObj = -1;
                            }
                        } while (idObj != -1);
                        dataINI.product = ss;
                        break;
                    }
                case 7:
                    dataINI.material1 = ss;
                    break;
                case 8:
                    dataINI.material2 = ss;
                    break;
                case 9:
                    dataINI.material3 = ss;
                    break;
                case 10:
                    dataINI.document = ss;
                    break;
                case 11:
                    dataINI.factory = ss;
                    break;
                case 12:
                    dataINI.mass = ss;
                    break;
                case 13:
                    dataINI.scale = ss;
                    break;
                case 14:
                    dataINI.currentPage = ss;
                    break;
                case 15:
                    dataINI.numberPages = ss;
                    break;
            }
            return -1;
        }

        /// <summary>
        /// Чтение данных про формат чертежа
        /// </summary>
        /// <param name="idObj">id объекта</param>
        /// <param name="full">Все данные штампа/только параметры формата</param>
        /// <returns>Данные формата</returns>
        public static DataFormatINI readDataFromDrawing(int idObj, bool full)
        {
            // Objects with vertex data under EskdFormatVertexGuid use the tagged stream layout;
            // every other object falls through to the fixed byte layout below.
            if (bCAD.chkObjectVertices(idObj, StdGuids.EskdFormatVertexGuid) == 1)
            {
                return readDataFromDrawing_1(idObj, full);
            }

            dataINI = new DataFormatINI();
            // format = -1 marks a result with no format read, and each early return below hands it
            // back that way.
            dataINI.format = -1;
            if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) != 1)
            {
                return dataINI;
            }
            byte[] bi = bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid);
            // The first byte n must be 1 or 2; the signature that follows takes 3 * n bytes and
            // must read CHD as an ordinal match.
            if (bi == null || bi.Length < 4 || bi[0] < 1 || bi[0] > 2)
            {
                return dataINI;
            }
            int k = 1;
            int n = bi[0];
            byte[] bi1 = new byte[3 * n];
            int j;
            for (j = k; j < k + 3 * n; j++)
            {
                bi1[j - k] = bi[j];
            }
            k += 3 * n;
            string st = new string(SupportClass.ToCharArray(bi1));
            if (string.CompareOrdinal(st, "CHD") != 0)
            {
                return dataINI;
            }
            // For n = 1 the signature fills bytes 1 to 3, so format, type, factor and orientation
            // are read as big-endian ints at offsets 4, 8, 12 and 16, and k ends at 20.
            byte[] bi2 = new byte[4];
            for (j = k; j < k + 4; j++)
            {
                bi2[j - k] = bi[j];
            }
            k += 4;
            dataINI.format = byte_to_int(bi2);
            for (j = k; j < k + 4; j++)
            {
                bi2[j - k] = bi[j];
            }
            k += 4;
            dataINI.formatType = byte_to_int(bi2);
            for (j = k; j < k + 4; j++)
            {
                bi2[j - k] = bi[j];
            }
            k += 4;
            dataINI.formatFactor = byte_to_int(bi2);
            for (j = k; j < k + 4; j++)
            {
                bi2[j - k] = bi[j];
            }
            k += 4;
            dataINI.formatOrientation = byte_to_int(bi2);
            // Without full, only the four format numbers are filled in and the title-block text is
            // skipped.
            if (!full)
            {
                return dataINI;
            }
            // A data block that ends before all 15 records raises IndexOutOfRangeException, which
            // is caught, so reading stops silently and keeps the fields already filled.
            try
            {
                int p;
                // Each record is one code byte and a 4-byte object id, so for n = 1 record i
                // starts at offset 20 + 5i. getField loads that object's text into the field
                // picked by the code.
                for (int i = 0; i < 15; i++)
                {
                    p = bi[k];
                    k++;
                    for (j = k; j < k + 4; j++)
                    {
                        bi2[j - k] = bi[j];
                    }
                    k += 4;
                    id = byte_to_int(bi2);
                    getField(id, p);
                }
            }
            catch (IndexOutOfRangeException) { }
            return dataINI;
        }

        /// <summary>
        /// Reads the tagged layout from the object's data stream into a fresh dataINI, with format
        /// left at -1 until tag 0 sets it.
        /// </summary>
        private static DataFormatINI readDataFromDrawing_1(int idObj, bool full)
        {
            dataINI = new DataFormatINI();
            dataINI.format = -1;
            if (bCAD.chkObjectData(idObj, StdGuids.EskdFormatGuid) != 1)
            {
                return dataINI;
            }
            SupportClass.MemoryStream stream = new SupportClass.MemoryStream(bCAD.getObjectData(idObj, StdGuids.EskdFormatGuid));
            // The stream is read from its start, and the first int must equal the layout's header
            // value, otherwise the result keeps format = -1.
            stream.Position = 0;
            if (stream.ReadInt() != 0x2022001)
            {
                return dataINI;
            }
            int i;
            // Reading stops at tag -1 when full is set, or at tag 4 otherwise, so a partial read
            // ends before the scale value and everything stored after it.
            int last = full ? -1 : 4;
            while ((i = stream.ReadInt()) != last)
            {
                // Tags 0 to 3 carry ints, 4 and 25 to 27 doubles, 5 to 19 strings, and 20 to 24
                // booleans; a tag outside 0 to 27 reads no value, so the next int is taken as a
                // tag.
                switch (i)
                {
                    case 0:
                        dataINI.format = stream.ReadInt();
                        break;
                    case 1:
                        dataINI.formatType = stream.ReadInt();
                        break;
                    case 2:
                        dataINI.formatFactor = stream.ReadInt();
                        break;
                    case 3:
                        dataINI.formatOrientation = stream.ReadInt();
                        break;
                    case 4:
                        dataINI.formatScale = stream.ReadDouble();
                        break;
                    case 5:
                        dataINI.develop = stream.ReadString();
                        break;
                    case 6:
                        dataINI.check = stream.ReadString();
                        break;
                    case 7:
                        dataINI.tControl = stream.ReadString();
                        break;
                    case 8:
                        dataINI.nControl = stream.ReadString();
                        break;
                    case 9:
                        dataINI.confirme = stream.ReadString();
                        break;
                    case 10:
                        dataINI.product = stream.ReadString();
                        break;
                    case 11:
                        dataINI.material1 = stream.ReadString();
                        break;
                    case 12:
                        dataINI.material2 = stream.ReadString();
                        break;
                    case 13:
                        dataINI.material3 = stream.ReadString();
                        break;
                    case 14:
                        dataINI.document = stream.ReadString();
                        break;
                    case 15:
                        dataINI.factory = stream.ReadString();
                        break;
                    case 16:
                        dataINI.mass = stream.ReadString();
                        break;
                    case 17:
                        dataINI.scale = stream.ReadString();
                        break;
                    case 18:
                        dataINI.currentPage = stream.ReadString();
                        break;
                    case 19:
                        dataINI.numberPages = stream.ReadString();
                        break;
                    case 20:
                        dataINI.secondVert = stream.ReadBoolean();
                        break;
                    case 21:
                        dataINI.inscriptionUp = stream.ReadBoolean();
                        break;
                    case 22:
                        dataINI.inscriptionAdd = stream.ReadBoolean();
                        break;
                    case 23:
                        dataINI.topFrame = stream.ReadBoolean();
                        break;
                    case 24:
                        dataINI.mainFrame = stream.ReadBoolean();
                        break;
                    case 25:
                        dataINI.mainLW = stream.ReadDouble();
                        break;
                    case 26:
                        dataINI.thinLW = stream.ReadDouble();
                        break;
                    case 27:
                        dataINI.fontLW = stream.ReadDouble();
                        break;
                }
            }
            return dataINI;
        }
    }
}
