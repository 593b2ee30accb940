/*
 * Loads and saves named room presets for the current user. ReadSaved uses room.xml when it exists
 * and otherwise the line-based room.ini. Either path builds RoomSet objects and passes them to the
 * shared sets collection through AddSet, which renames duplicate names. The XML reader clears sets
 * first and sorts the list with SetsComparer afterwards, while the ini reader only appends and
 * does not sort. OnRoomWriteXml writes the same attribute names that ReadPropertySettings looks
 * for, so the two must be changed together. Errors while opening or reading a file, and any error
 * during the XML read or write, are caught and traced rather than rethrown.
 */
using System;
using System.IO;
using System.Xml;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.util;
using drarebex.ui;
using System.Collections.Generic;
using CyteRel.Works.Core;

namespace RoomCreator
{
    public class RoomFiles
    {
        /// <summary>
        /// Both paths are built by appending the file name directly to baseDir.getUserProfile(); no
        /// separator is added here.
        /// </summary>
        string iniFileName = baseDir.getUserProfile() + "room.ini";
        string xmlFileName = baseDir.getUserProfile() + "room.xml";
        /// <summary>
        /// Filled by the read methods and exposed publicly. OnRoomReadXml empties it first, while
        /// the ini path only appends to it.
        /// </summary>
        public RoomSets sets = new RoomSets();

        /// <summary>
        /// Splits text into lines for the ini reader. Characters are gathered until a '\r' or '\n',
        /// and then the count is advanced once more, so the character after the break is skipped
        /// too; this makes a "\r\n" pair end a single line. For example, "a b\r\ncd" yields "a b"
        /// and "cd". Empty lines are dropped, and null or empty input returns an empty list.
        /// </summary>
        List<string> collectStrings(string all)
        {
            List<string> strings = new List<string>();
            if (String.IsNullOrEmpty(all))
            {
                return strings;
            }

            int count = 0;
            while (count < all.Length)
            {
                string curr = string.Empty;
                char ch;
                bool done = false;
                while (!done && count < all.Length)
                {
                    ch = all[count++];
                    switch (ch)
                    {
                        case '\n':
                        case '\r':
                            done = true;
                            ++count;
                            break;
                        default:
                            curr += ch;
                            break;
                    }
                }

                if (!String.IsNullOrEmpty(curr))
                {
                    strings.Add(curr);
                }
            }

            return strings;
        }

        /// <summary>
        /// Takes the first space-separated token from curr: with "2 0 5000" it returns "2" and
        /// leaves "0 5000" in curr. With no space, or a space as the first character, the whole
        /// string is returned and curr is unchanged. curr is also unchanged when the space is its
        /// last character, so the last token of a line is returned while still remaining in curr.
        /// </summary>
        string next(ref string curr)
        {
            int nextSpace = curr.IndexOf(" ");
            if (nextSpace > 0)
            {
                string res = curr.Substring(0, nextSpace);
                if (curr.Length > nextSpace + 1)
                {
                    curr = curr.Substring(nextSpace + 1);
                }
                return res;
            }
            else
            {
                return curr;
            }
        }

        /// <summary>
        /// Consumes the next token through next and converts it with ArithmeticParser.Parse. What
        /// happens for a token that does not parse depends on that parser.
        /// </summary>
        double getDouble(ref string curr)
        {
            ArithmeticParser parser = new ArithmeticParser();
            string nextNumbStr = next(ref curr);
            double value = parser.Parse(nextNumbStr);
            return value;
        }

        /// <summary>
        /// Maps the ini type mode to the stored roomType value: 0 gives 2, 1 gives 4, and every
        /// other value, including negatives, gives 6. The XML format stores the mapped value
        /// directly.
        /// </summary>
        int roomType(int mode)
        {
            if (mode == 0)
            {
                return 2;
            }
            if (mode == 1)
            {
                return 4;
            }
            return 6;
        }


        /// <summary>
        /// Turns each ini line into one RoomSet. A line holds a quoted name followed by
        /// space-separated values: type mode, units, then length, height, width, lTop, lBot, wall
        /// step and floor step. For example, "\"Hall\" 1 0 5000 2700 3000 2400 1500 50 250" gives
        /// RoomName "Hall", roomType 4 and units 0. Fields absent from this format (top, bot,
        /// floor, materials, colors) keep the RoomSet defaults.
        /// </summary>
        void collectRoomSets(List<string> strings)
        {
            for (int i = 0; i < strings.Count; ++i)
            {
                RoomSet curr = new RoomSet();
                string val = strings[i];
                // Drops the opening quote character. An empty line cannot reach here because
                // collectStrings removes them.
                val = val.Substring(1);
                int closing = val.IndexOf("\"");
                if (closing >= 0)
                {
                    string roomName = val.Substring(0, closing);
                    curr.RoomName = string.Copy(roomName);
                    val = val.Substring(closing + 1);
                }
                // Drops the single separator after the closing quote. If no closing quote was
                // found, the name stays empty and this removes the second character of the line
                // instead.
                val = val.Substring(1);

                string elem = next(ref val);
                // int.Parse throws on a non-numeric token, and on the ini path no caller in this
                // class catches it.
                int roomTypeMode = int.Parse(elem);
                curr.roomType = roomType(roomTypeMode);

                elem = next(ref val);
                int units = int.Parse(elem);
                curr.units = units;

                curr.room_l = getDouble(ref val);
                curr.room_h = getDouble(ref val);
                curr.room_w = getDouble(ref val);
                curr.lTop = getDouble(ref val);
                curr.lBot = getDouble(ref val);
                curr._wallStep = getDouble(ref val);
                curr.floorStep = getDouble(ref val);

                sets.AddSet(curr);
            }
        }

        /// <summary>
        /// Reads room.ini as a whole using the ANSI encoding reported by bCAD, then parses it line
        /// by line. An error while opening or reading is traced and leaves content empty; in that
        /// case nothing is added and the existing entries in sets are kept.
        /// </summary>
        void OnRoomReadIniFile()
        {
            SupportClass.File file = null;
            string content = string.Empty;
            try
            {
                file = SupportClass.File.OpenRead(iniFileName);
                file.EncodingAnsi = bCAD.encodingAnsi();
                content = file.ReadStringCharsAnsi((int)file.Length);
            }
            catch (Exception e)
            {
                baseDir.traceErrorMessage(e);
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
            }

            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            List<string> strings = collectStrings(content);
            collectRoomSets(strings);
        }

        /// <summary>
        /// Each Read helper assigns val only when the attribute exists on the current element. A
        /// missing attribute therefore keeps the value val already had, which here is the RoomSet
        /// default. MoveToAttribute leaves the reader on that attribute, and the next helper can
        /// still find a sibling attribute by name.
        /// </summary>
        void ReadBool(XmlReader reader, string code, ref bool val)
        {
            if (reader.MoveToAttribute(code))
            {
                val = reader.ReadContentAsBoolean();
            }
        }

        void ReadInt(XmlReader reader, string code, ref int val)
        {
            if (reader.MoveToAttribute(code))
            {
                val = reader.ReadContentAsInt();
            }
        }

        void ReadDouble(XmlReader reader, string code, ref double val)
        {
            if (reader.MoveToAttribute(code))
            {
                val = reader.ReadContentAsDouble();
            }
        }

        /// <summary>
        /// Passes the attribute text through StringToXML.StringFromXML; WriteString and
        /// WritePropertySettings pass values through StringToXML.stringToXML.
        /// </summary>
        void ReadString(XmlReader reader, string code, ref string val)
        {
            if (reader.MoveToAttribute(code))
            {
                string strInXml = reader.ReadContentAsString();
                val = StringToXML.StringFromXML(strInXml);
            }
        }

        /// <summary>
        /// Writes "true" or "false" in lower case, the form that ReadContentAsBoolean accepts when
        /// ReadBool reads it back.
        /// </summary>
        void WriteBool(XmlWriter writer, string str, bool val)
        {
            writer.WriteStartAttribute(str);
            writer.WriteValue(val.ToString().ToLower());
            writer.WriteEndAttribute();
        }

        void WriteInt(XmlWriter writer, string str, int val)
        {
            writer.WriteStartAttribute(str);
            writer.WriteValue(val);
            writer.WriteEndAttribute();
        }

        void WriteDouble(XmlWriter writer, string str, double val)
        {
            writer.WriteStartAttribute(str);
            writer.WriteValue(val);
            writer.WriteEndAttribute();
        }

        void WriteString(XmlWriter writer, string str, string val)
        {
            writer.WriteStartAttribute(str);
            string inXml = StringToXML.stringToXML(val);
            writer.WriteValue(inXml);
            writer.WriteEndAttribute();
        }

        /// <summary>
        /// Expects the reader on an "element" node and reads every deeper node until the reader
        /// returns to that depth, leaving it on the closing tag. Attributes are taken only from
        /// nested elements, such as the "Settings" child written by WritePropertySettings, not from
        /// "element" itself. Exactly one RoomSet is added per call, even when no attributes are
        /// found. If several nested elements carry attributes, later values overwrite earlier ones.
        /// </summary>
        void ReadPropertySettings(XmlReader reader)
        {
            RoomSet curr = new RoomSet();

            int readDepth = reader.Depth;
            while (reader.Read() && reader.Depth > readDepth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    ReadString(reader, "element_name", ref curr.RoomName);
                    ReadInt(reader, "roomType", ref curr.roomType);
                    ReadInt(reader, "units", ref curr.units);
                    ReadDouble(reader, "room_l", ref curr.room_l);
                    ReadDouble(reader, "room_h", ref curr.room_h);
                    ReadDouble(reader, "room_w", ref curr.room_w);
                    ReadBool(reader, "top", ref curr.top);
                    ReadBool(reader, "bot", ref curr.bot);
                    ReadDouble(reader, "lTop", ref curr.lTop);
                    ReadDouble(reader, "lBot", ref curr.lBot);
                    ReadDouble(reader, "wallStep", ref curr._wallStep);
                    ReadBool(reader, "floor", ref curr.floor);
                    ReadDouble(reader, "floorStep", ref curr.floorStep);
                    ReadString(reader, "leftWallMaterial", ref curr._leftWallMaterial);
                    ReadString(reader, "rightWallMaterial", ref curr._rightWallMaterial);
                    ReadString(reader, "rearWallMaterial", ref curr._rearWallMaterial);
                    ReadString(reader, "floorMaterial", ref curr._floorMaterial);
                    ReadInt(reader, "floorColor", ref curr._floorColor);
                    ReadInt(reader, "wallColor", ref curr._wallColor);
                }
            }

            sets.AddSet(curr);
        }

        /// <summary>
        /// Replaces the contents of sets with the presets in room.xml. The root element must be
        /// "room_settings"; otherwise an XmlException is thrown and, like any other error here, is
        /// caught and traced. Each "element" child is parsed by ReadPropertySettings, and other
        /// children are skipped by reading their content.
        /// </summary>
        void OnRoomReadXml()
        {
            if (!File.Exists(xmlFileName))
            {
                return;
            }

            FileStream file = null;
            // Cleared before the file is opened, so the earlier list is lost even when the read
            // fails and sets holds only what was read before the failure.
            sets.Clear();
            try
            {
                file = File.Open(xmlFileName, FileMode.Open);
                if (file != null)
                {
                    using (file)
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.CloseInput = true;
                        using (XmlReader reader = XmlReader.Create(file, settings))
                        {
                            if (!reader.IsStartElement(XML.settings))
                            {
                                throw new XmlException(@"NOLOC:Некорректное определение типа документа в исходном xml.");
                            }
                            reader.MoveToContent();
                            int readDepth = reader.Depth;

                            while (reader.Read() && reader.Depth > readDepth)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if (reader.Name == XML.element)
                                    {
                                        ReadPropertySettings(reader);
                                    }
                                    else
                                    {
                                        reader.ReadElementContentAsString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                bCAD.traceMessage(Strings.FileReadError + "<" + e.Message + ">");
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
                file = null;
            }

            // Sorting runs whether or not the read succeeded; the resulting order comes from
            // SetsComparer.
            SetsComparer comparator = new SetsComparer();
            sets._roomList.Sort(comparator);
        }

        /// <summary>
        /// Writes one "Settings" element whose attribute names match the keys ReadPropertySettings
        /// looks for. Renaming an attribute on only one side makes that value fall back to its
        /// default on the next read.
        /// </summary>
        void WritePropertySettings(XmlWriter writer, RoomSet val)
        {
            writer.WriteStartElement("Settings");
            {//Имя элемента
                writer.WriteStartAttribute("element_name");
                string inXml = StringToXML.stringToXML(val.RoomName);
                writer.WriteValue(inXml);
                writer.WriteEndAttribute();
            }
            WriteInt(writer, "roomType", val.roomType);
            WriteInt(writer, "units", val.units);
            WriteDouble(writer, "room_l", val.room_l);
            WriteDouble(writer, "room_h", val.room_h);
            WriteDouble(writer, "room_w", val.room_w);
            WriteBool(writer, "top", val.top);
            WriteBool(writer, "bot", val.bot);
            WriteDouble(writer, "lTop", val.lTop);
            WriteDouble(writer, "lBot", val.lBot);
            WriteDouble(writer, "wallStep", val._wallStep);
            WriteBool(writer, "floor", val.floor);
            WriteDouble(writer, "floorStep", val.floorStep);
            WriteString(writer, "leftWallMaterial", val._leftWallMaterial);
            WriteString(writer, "rightWallMaterial", val._rightWallMaterial);
            WriteString(writer, "rearWallMaterial", val._rearWallMaterial);
            WriteString(writer, "floorMaterial", val._floorMaterial);
            WriteInt(writer, "floorColor", val._floorColor);
            WriteInt(writer, "wallColor", val._wallColor);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Overwrites room.xml with the given list as room_settings, then element, then Settings,
        /// one element per RoomSet in list order. File.Create truncates an existing file first, so
        /// an error during writing, which is only traced, can leave the file partial or empty.
        /// </summary>
        public void OnRoomWriteXml(List<RoomSet> roomList)
        {
            try
            {
                FileStream file = File.Create(xmlFileName);
                if (file != null)
                {
                    using (file)
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = (" ");
                        using (XmlWriter writer = XmlWriter.Create(file, settings))
                        {
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement(XML.settings);
                            foreach (RoomSet val in roomList)
                            {
                                writer.WriteStartElement(XML.element);
                                WritePropertySettings(writer, val);
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                bCAD.traceMessage(Strings.FileWriteError + "<" + e.Message + ">");
            }
        }

        /// <summary>
        /// Entry point for loading. room.xml is used whenever it exists, even if room.ini also
        /// exists; room.ini is read only when the XML file is absent.
        /// </summary>
        public void ReadSaved()
        {
            if (File.Exists(xmlFileName))
            {
                OnRoomReadXml();
            }
            else
            {
                OnRoomReadIniFile();
            }
        }

        /// <summary>
        /// Element names shared by the XML reader and writer.
        /// </summary>
        static class XML
        {
            public const string settings = "room_settings";
            public const string element = "element";
            public const string Name = "element_name";
        }
    }
}
